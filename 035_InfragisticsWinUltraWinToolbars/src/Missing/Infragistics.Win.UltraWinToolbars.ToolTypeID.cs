// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.ToolTypeID that they use and the part's own files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class ToolTypeID
	{
		public static global::Infragistics.Win.UltraWinToolbars.ToolTypeID GetToolTypeIDFromType(global::System.Type p0) {  return default(global::Infragistics.Win.UltraWinToolbars.ToolTypeID); }
		public static global::Infragistics.Win.UltraWinToolbars.ToolTypeID GetToolTypeIDFromString(string underlyingToolTypeIDStr) {  return default(global::Infragistics.Win.UltraWinToolbars.ToolTypeID); }
	}
}
