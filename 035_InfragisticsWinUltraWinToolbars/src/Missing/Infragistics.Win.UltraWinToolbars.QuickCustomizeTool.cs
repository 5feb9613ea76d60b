namespace Infragistics.Win.UltraWinToolbars
{
	public partial class QuickCustomizeTool : global::Infragistics.Win.UltraWinToolbars.QuickCustomizeToolBase
	{
		public QuickCustomizeTool(string key) : base( key ) {  }
	}
}
