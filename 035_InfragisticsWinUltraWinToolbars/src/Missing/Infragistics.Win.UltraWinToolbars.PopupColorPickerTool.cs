namespace Infragistics.Win.UltraWinToolbars
{
	public partial class PopupColorPickerTool : global::Infragistics.Win.UltraWinToolbars.PopupToolBase
	{
		public PopupColorPickerTool(string key) : base( key ) {  }
	}
}
