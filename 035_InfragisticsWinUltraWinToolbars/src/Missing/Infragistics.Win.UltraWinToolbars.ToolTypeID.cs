namespace Infragistics.Win.UltraWinToolbars
{
	public partial class ToolTypeID
	{
		public static global::Infragistics.Win.UltraWinToolbars.ToolTypeID GetToolTypeIDFromType(global::System.Type p0) {  return default(global::Infragistics.Win.UltraWinToolbars.ToolTypeID); }
		public static global::Infragistics.Win.UltraWinToolbars.ToolTypeID GetToolTypeIDFromString(string underlyingToolTypeIDStr) {  return default(global::Infragistics.Win.UltraWinToolbars.ToolTypeID); }
	}
}
