// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.XPThemes that the part's own
// files call and the component family's absent base would supply.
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
