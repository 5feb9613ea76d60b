namespace Infragistics.Win
{
	public partial class UltraComponentControlManagerBase : System.ComponentModel.Component
	{
		protected global::System.ComponentModel.Design.IDesignerHost DesignerHost { get { return this.GetService( typeof( global::System.ComponentModel.Design.IDesignerHost ) ) as global::System.ComponentModel.Design.IDesignerHost; } }
	}
}
