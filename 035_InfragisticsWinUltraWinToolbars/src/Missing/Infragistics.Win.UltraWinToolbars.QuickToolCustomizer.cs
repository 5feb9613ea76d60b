namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// Runtime quick customization of tools (the designer's in-place tool editing); not offered at run time.
	/// </summary>
	internal static class QuickToolCustomizer
	{
		internal static bool EnterQuickCustomizeMode(global::Infragistics.Win.UltraWinToolbars.ToolBase tool) { return false; }
	}
}
