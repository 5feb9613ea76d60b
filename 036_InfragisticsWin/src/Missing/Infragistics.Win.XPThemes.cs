// Missing piece written from its callers: the members of the class Infragistics.Win.XPThemes that they
// use and the part's own files do not hold.
namespace Infragistics.Win
{
	public partial class XPThemes
	{
		public static global::Infragistics.Win.ThemedWindow Window { get { return XPThemes.window; } }
		private static readonly global::Infragistics.Win.ThemedWindow window = new global::Infragistics.Win.ThemedWindow();
		public static bool IsThemeActive { get; set; }
		public static bool NonClientAreaThemed { get; set; }
	}
}
