// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.ApplicationMenuFooterToolbarSettings that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class ApplicationMenuFooterToolbarSettings : global::Infragistics.Win.UltraWinToolbars.SettingsBase
	{
	}
}
