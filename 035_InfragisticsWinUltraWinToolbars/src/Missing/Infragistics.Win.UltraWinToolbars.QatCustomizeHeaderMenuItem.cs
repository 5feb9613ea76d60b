// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.QatCustomizeHeaderMenuItem that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	partial class QatCustomizeHeaderMenuItem
	{
		internal virtual bool DrawAsActive { get; set; }
		public virtual global::System.Drawing.Size MeasureString(ref global::Infragistics.Win.AppearanceData appearance, object p1, string text) {  return default(global::System.Drawing.Size); }
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager { get; set; }
	}
}
