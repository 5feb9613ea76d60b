// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.ToolTypeID that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class ToolTypeID
	{
		public static global::Infragistics.Win.UltraWinToolbars.ToolTypeID GetToolTypeIDFromType(global::System.Type p0) {  return default(global::Infragistics.Win.UltraWinToolbars.ToolTypeID); }
		public static global::Infragistics.Win.UltraWinToolbars.ToolTypeID GetToolTypeIDFromString(string underlyingToolTypeIDStr) {  return default(global::Infragistics.Win.UltraWinToolbars.ToolTypeID); }
	}
}
