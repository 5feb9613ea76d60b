// Missing piece written from its callers: the members of the class
// Infragistics.Win.Pager.UltraPagerContentControl that they use and the part's own files do not hold.
namespace Infragistics.Win.Pager
{
	public partial class UltraPagerContentControl : System.Windows.Forms.Control
	{
	}
}
