// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.DockRow that the part's own
// files call and the component family's absent base would supply.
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
