// Missing piece written from its callers: the members of the class Infragistics.Win.Utilities that they
// use and the part's own files do not hold.
namespace Infragistics.Win
{
	static partial class Utilities
	{
		public static bool IsPressed(global::Infragistics.Win.UIElementButtonState state) {  return default(bool); }
		public static bool IsHotTracked(global::Infragistics.Win.UIElementButtonState state) {  return default(bool); }
		public static global::System.Drawing.Pen CreatePen(global::System.Drawing.Color controlText, float p1) {  return default(global::System.Drawing.Pen); }
		public static string StripMnemonics(string tooltipText) {  return default(string); }
		public static global::System.Drawing.Font CreateLargestFont(AppearanceData[] appearances, global::System.Drawing.Font font, object p2) {  return default(global::System.Drawing.Font); }
		public static global::System.Windows.Forms.Timer CreateTimer() {  return default(global::System.Windows.Forms.Timer); }
		public static char GetFirstMnemonicChar(object caption) {  return default(char); }
	}
}
