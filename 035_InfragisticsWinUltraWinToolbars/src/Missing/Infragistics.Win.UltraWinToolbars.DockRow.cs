namespace Infragistics.Win.UltraWinToolbars
{
	public partial class DockRow
	{
		public virtual int Padding { get; set; }
		public virtual int CachedLogicalHeight { get; set; }
		public virtual global::System.Drawing.Rectangle[] CachedToolbarPositions { get; set; }
		public virtual dynamic Toolbars { get; set; }
	}
}
