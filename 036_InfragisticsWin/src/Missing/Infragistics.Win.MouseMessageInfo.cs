// Missing piece written from its callers: the members of the class Infragistics.Win.MouseMessageInfo
// that they use and the part's own files do not hold.
namespace Infragistics.Win
{
	public partial class MouseMessageInfo
	{
		public virtual global::System.Windows.Forms.MouseButtons Buttons { get; set; }
		public virtual int X { get; set; }
		public virtual int Y { get; set; }
	}
}
