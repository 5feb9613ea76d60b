// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.QuickToolCustomizer that the part's own
// files call and the component family's absent base would supply.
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
