namespace Infragistics.Win.UltraWinToolbars
{
	public partial class AppStylePropertyConverter : global::System.ComponentModel.TypeConverter
	{
	}
}
