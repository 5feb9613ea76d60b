namespace Infragistics.Win.UltraWinToolbars
{
	public partial class StateButtonTool : global::Infragistics.Win.UltraWinToolbars.ButtonTool
	{
		public virtual bool Checked { get; set; }
	}
}
