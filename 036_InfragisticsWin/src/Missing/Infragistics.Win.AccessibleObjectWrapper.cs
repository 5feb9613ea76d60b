// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.AccessibleObjectWrapper that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win
{
	public partial class AccessibleObjectWrapper : System.Windows.Forms.AccessibleObject
	{
		protected virtual global::System.Windows.Forms.Control GetMarshallingControl() {  return default(global::System.Windows.Forms.Control); }
		protected virtual bool CanPerformDefaultAction { get { return default(bool); } }
	}
}
