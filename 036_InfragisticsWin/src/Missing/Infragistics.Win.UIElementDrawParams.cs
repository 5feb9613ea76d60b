// Missing piece written from its callers: the members of the struct Infragistics.Win.UIElementDrawParams
// that they use and the part's own files do not hold.
namespace Infragistics.Win
{
	public partial struct UIElementDrawParams
	{
		public global::Infragistics.Win.AppearanceData AppearanceData;
		public void DrawImage(global::System.Drawing.Image image, global::System.Drawing.Rectangle imageRect, bool p2, global::System.Drawing.Imaging.ImageAttributes attr) {  }
		public global::System.Drawing.Graphics Graphics { get; set; }
		public global::System.Drawing.Rectangle InvalidRect { get; set; }
		public void DrawBackColor(ref global::Infragistics.Win.AppearanceData appearanceData, global::System.Drawing.Rectangle rect, global::System.Drawing.Rectangle invalidRect, bool enabled) {  }
		public global::System.Drawing.Pen GetPen(global::Infragistics.Win.DrawCache.PenType penType, global::System.Drawing.Color color) {  return default(global::System.Drawing.Pen); }
		public void DrawBorders() {  }
		public global::Infragistics.Win.UIElement Element { get; set; }
	}
}
