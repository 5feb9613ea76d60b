// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.UltraComponentControlManagerBase that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win
{
	public partial class UltraComponentControlManagerBase : System.ComponentModel.Component
	{
		protected global::System.ComponentModel.Design.IDesignerHost DesignerHost { get { return this.GetService( typeof( global::System.ComponentModel.Design.IDesignerHost ) ) as global::System.ComponentModel.Design.IDesignerHost; } }
	}
}
