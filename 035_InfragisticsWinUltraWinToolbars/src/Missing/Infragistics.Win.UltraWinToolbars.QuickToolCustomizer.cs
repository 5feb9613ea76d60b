// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.QuickToolCustomizer that they use and the part's own files do not
// hold.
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
