// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.PopupColorPickerTool that they use and the part's own files do not
// hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class PopupColorPickerTool : global::Infragistics.Win.UltraWinToolbars.PopupToolBase
	{
		public PopupColorPickerTool(string key) : base( key ) {  }
	}
}
