// Missing piece written from its callers: the members of the interface
// Infragistics.Win.UltraWinToolbars.Design.IToolbarCustomizer that they use and the part's own files do
// not hold.
namespace Infragistics.Win.UltraWinToolbars.Design
{
	public partial interface IToolbarCustomizer
	{
		bool ShouldDisplayNewToolPlaceHolder { get; set; }
		void OnEnterCustomizeMode(global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager);
		void OnExitCustomizeMode();
		/// <summary>Whether toolbars grow to show all their tools while customizing.</summary>
		bool ExpandToolbarsToDisplayAllTools { get; }
		/// <summary>Whether a right click on a dock area shows the list of toolbars.</summary>
		bool ShouldDisplayToolbarList { get; }
		/// <summary>Shows the list of toolbars at the screen point.</summary>
		void DisplayToolbarList(global::System.Drawing.Point screenPoint);
		/// <summary>The object selected in the customizer.</summary>
		object SelectedObject { get; }
		/// <summary>A ribbon tab was clicked while customizing.</summary>
		void OnTabClicked(global::Infragistics.Win.UltraWinToolbars.RibbonTab tab);
	}
}
