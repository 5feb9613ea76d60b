namespace Infragistics.Win.UltraWinToolbars.Design
{
	/// <summary>
	/// The dialog of the designer's quick tool customization.
	/// </summary>
	public partial class QuickToolCustomizer : global::System.Windows.Forms.Form
	{
	}
}
