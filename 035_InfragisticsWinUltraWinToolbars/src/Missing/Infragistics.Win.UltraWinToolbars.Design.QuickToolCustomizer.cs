// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.Design.QuickToolCustomizer that they use and the part's own files do
// not hold.
namespace Infragistics.Win.UltraWinToolbars.Design
{
	/// <summary>
	/// The dialog of the designer's quick tool customization.
	/// </summary>
	public partial class QuickToolCustomizer : global::System.Windows.Forms.Form
	{
	}
}
