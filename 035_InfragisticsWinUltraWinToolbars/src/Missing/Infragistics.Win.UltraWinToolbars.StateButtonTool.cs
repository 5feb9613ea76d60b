namespace Infragistics.Win.UltraWinToolbars
{
	public partial class StateButtonTool : global::Infragistics.Win.UltraWinToolbars.ButtonTool
	{
		public StateButtonTool(string key) : base( key ) {  }
		public virtual bool Checked { get; set; }
	}
}
