// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.QatCustomizeHeaderMenuItem that they use and the part's own files do
// not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	partial class QatCustomizeHeaderMenuItem
	{
		internal virtual bool DrawAsActive { get; set; }
		public virtual global::System.Drawing.Size MeasureString(ref global::Infragistics.Win.AppearanceData appearance, object p1, string text) {  return default(global::System.Drawing.Size); }
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager { get; set; }
	}
}
