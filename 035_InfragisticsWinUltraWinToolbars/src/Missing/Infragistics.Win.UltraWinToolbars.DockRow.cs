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
