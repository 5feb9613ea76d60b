// Missing piece written from its callers: the members of the class
// Infragistics.Win.AccessibleObjectWrapper that they use and the part's own files do not hold.
namespace Infragistics.Win
{
	public partial class AccessibleObjectWrapper : System.Windows.Forms.AccessibleObject
	{
		protected virtual global::System.Windows.Forms.Control GetMarshallingControl() {  return default(global::System.Windows.Forms.Control); }
		protected virtual bool CanPerformDefaultAction { get { return default(bool); } }
	}
}
