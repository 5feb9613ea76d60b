// Missing piece written from its callers: the enum
// Infragistics.Win.UltraWinToolbars.MultiRowSelectionStyle with the values they name.
namespace Infragistics.Win.UltraWinToolbars
{
	public enum MultiRowSelectionStyle
	{
		Default = 0,
	}
}
