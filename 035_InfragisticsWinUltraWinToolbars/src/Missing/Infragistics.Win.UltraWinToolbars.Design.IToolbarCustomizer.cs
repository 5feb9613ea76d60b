namespace Infragistics.Win.UltraWinToolbars.Design
{
	public partial interface IToolbarCustomizer
	{
		bool ShouldDisplayNewToolPlaceHolder { get; set; }
		void OnEnterCustomizeMode(global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager p0);
		void OnExitCustomizeMode();
	}
}
