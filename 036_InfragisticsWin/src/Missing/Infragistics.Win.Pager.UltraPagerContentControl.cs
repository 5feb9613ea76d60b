namespace Infragistics.Win.Pager
{
	public partial class UltraPagerContentControl : System.Windows.Forms.Control
	{
	}
}
