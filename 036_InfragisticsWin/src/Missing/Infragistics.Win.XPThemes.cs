namespace Infragistics.Win
{
	public partial class XPThemes
	{
		public static dynamic Window { get; set; }
		public static bool IsThemeActive { get; set; }
		public static bool NonClientAreaThemed { get; set; }
	}
}
