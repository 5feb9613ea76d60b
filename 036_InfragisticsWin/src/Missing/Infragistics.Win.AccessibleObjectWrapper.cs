namespace Infragistics.Win
{
	public partial class AccessibleObjectWrapper : System.Windows.Forms.AccessibleObject
	{
		protected virtual global::System.Windows.Forms.Control GetMarshallingControl() {  return default(global::System.Windows.Forms.Control); }
		protected virtual bool CanPerformDefaultAction { get { return default(bool); } }
	}
}
