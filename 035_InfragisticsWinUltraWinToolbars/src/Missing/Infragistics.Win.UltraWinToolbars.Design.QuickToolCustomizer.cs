// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.Design.QuickToolCustomizer that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars.Design
{
	/// <summary>
	/// The dialog of the designer's quick tool customization.
	/// </summary>
	public partial class QuickToolCustomizer : global::System.Windows.Forms.Form
	{
	}
}
