// Missing piece written from its callers: the members of the class Infragistics.Win.DrawUtility that
// they use and the part's own files do not hold.
namespace Infragistics.Win
{
	public partial class DrawUtility
	{
		public static global::System.Drawing.Color CombineRgbColors(global::System.Drawing.Color blendedColor, decimal p1, global::System.Drawing.Color ribbonCaptionAreaInactive, decimal p3) {  return default(global::System.Drawing.Color); }
		public static void DrawRounded1Border(object graphics, global::System.Windows.Forms.Border3DSide all, global::System.Drawing.Pen pen, global::System.Drawing.Rectangle rect, object invalidRect, object p5, bool p6) {  }
		public static void DrawGlowGradient(global::System.Drawing.Rectangle rect, object bottom, object graphics, global::System.Drawing.Color glowColor, global::System.Drawing.Color outerGlowColor, int p5, int p6, int p7) {  }
		public static global::System.Drawing.Region CreateBorderRegion(global::System.Drawing.Rectangle rect, global::Infragistics.Win.UIElementBorderStyle borderStyle, object p2) {  return default(global::System.Drawing.Region); }
		public static void DrawOffice2007RibbonButtonBorders(ref global::Infragistics.Win.UIElementDrawParams drawParams, global::Infragistics.Win.UIElementButtonState state, bool enabledResolved, global::Infragistics.Win.Corners roundedCorners) {  }
		public static void DrawOffice2007RibbonButtonBorders(ref global::Infragistics.Win.UIElementDrawParams drawParams, global::Infragistics.Win.Corners roundedCorners, global::System.Drawing.Color buttonBorderColor, global::System.Drawing.Color buttonBorderColor3, global::System.Drawing.Color transparent) {  }
		public static void AdjustHAlign(object center, ref global::System.Drawing.Rectangle containerRect, global::System.Drawing.Rectangle textRect) {  }
		public static void AdjustVAlign(object middle, ref global::System.Drawing.Rectangle containerRect, global::System.Drawing.Rectangle textRect) {  }
		public static global::System.Drawing.Region CreateBorderRegion(global::System.Drawing.Rectangle rect, object rounded1) {  return default(global::System.Drawing.Region); }
		public static global::Infragistics.Win.UIElementBorderWidths CalculateBorderWidths(global::Infragistics.Win.UIElementBorderStyle style, global::System.Windows.Forms.Border3DSide sides) {  return default(global::Infragistics.Win.UIElementBorderWidths); }
		public static global::System.Drawing.SizeF MeasureString(global::System.Drawing.Graphics g, string text, global::System.Drawing.Font font, int width, global::System.Drawing.StringFormat format) {  return g.MeasureString(text, font, width, format); }
		public static global::Infragistics.Win.UIElementBorderWidths CalculateButtonBorderWidths(global::Infragistics.Win.UIElementButtonStyle dialogBoxLauncherStyle, object normal, global::System.Windows.Forms.Border3DSide all, object p3, bool p4) {  return default(global::Infragistics.Win.UIElementBorderWidths); }
		public static object GetGdiDrawStringFlags(object tbm) {  return default(object); }
		public static global::System.Drawing.SizeF MeasureString(global::System.Drawing.Graphics g, string text, global::System.Drawing.Font font) {  return g.MeasureString(text, font); }
		public static global::System.Drawing.SizeF MeasureString(global::System.Drawing.Graphics g, string text, global::System.Drawing.Font font, int maxWidth) {  return g.MeasureString(text, font, maxWidth); }
	}
}
