namespace Infragistics.Win
{
	public partial class UIElementDrawParams
	{
		public virtual global::Infragistics.Win.AppearanceData AppearanceData { get; set; }
		public virtual void DrawImage(global::System.Drawing.Image image, global::System.Drawing.Rectangle imageRect, bool p2, global::System.Drawing.Imaging.ImageAttributes attr) {  }
		public virtual global::System.Drawing.Graphics Graphics { get; set; }
		public virtual object InvalidRect { get; set; }
		public virtual void DrawBackColor(ref object appearanceData, global::System.Drawing.Rectangle rect, object invalidRect, object enabled) {  }
		public virtual global::System.Drawing.Pen GetPen(object solid, global::System.Drawing.Color buttonGroupSeparatorDark) {  return default(global::System.Drawing.Pen); }
		public virtual void DrawBorders() {  }
		public virtual dynamic Element { get; set; }
	}
}
