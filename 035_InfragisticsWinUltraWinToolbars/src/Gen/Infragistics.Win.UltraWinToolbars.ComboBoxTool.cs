namespace Infragistics.Win.UltraWinToolbars
{
	public partial class ComboBoxTool : global::Infragistics.Win.UltraWinToolbars.TextBoxTool
	{
		public virtual object Value { get; set; }
		public virtual bool AutoComplete { get; set; }
	}
}
