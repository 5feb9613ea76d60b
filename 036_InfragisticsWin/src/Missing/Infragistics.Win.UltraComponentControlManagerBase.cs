// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraComponentControlManagerBase that they use and the part's own files do not hold.
namespace Infragistics.Win
{
	public partial class UltraComponentControlManagerBase : System.ComponentModel.Component
	{
		protected global::System.ComponentModel.Design.IDesignerHost DesignerHost { get { return this.GetService( typeof( global::System.ComponentModel.Design.IDesignerHost ) ) as global::System.ComponentModel.Design.IDesignerHost; } }
	}
}
