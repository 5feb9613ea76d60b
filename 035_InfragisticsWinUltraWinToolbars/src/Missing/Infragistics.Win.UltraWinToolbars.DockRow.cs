// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.DockRow that they use and the part's own files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class DockRow
	{
		public virtual int Padding { get; set; }
		public virtual int CachedLogicalHeight { get; set; }
		public virtual global::System.Drawing.Rectangle[] CachedToolbarPositions { get; set; }
		private global::System.Collections.ArrayList toolbars;
		public virtual global::System.Collections.ArrayList Toolbars
		{
			get
			{
				if ( this.toolbars == null )
					this.toolbars = new global::System.Collections.ArrayList();
				return this.toolbars;
			}
		}
	}
}
