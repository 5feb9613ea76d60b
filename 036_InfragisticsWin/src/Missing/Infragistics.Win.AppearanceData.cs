// Missing piece written from its callers: the members of the struct Infragistics.Win.AppearanceData that
// they use and the part's own files do not hold.
namespace Infragistics.Win
{
	public partial struct AppearanceData
	{
		public bool HasPropertyBeenSet(object backColor) {  return default(bool); }
		public global::System.Drawing.Color BackColor { get; set; }
		public global::System.Drawing.Color BackColor2 { get; set; }
		public global::Infragistics.Win.GradientStyle BackGradientStyle { get; set; }
		public global::System.Drawing.Color BorderColor { get; set; }
		public global::System.Drawing.Color BorderColor2 { get; set; }
		public global::System.Drawing.Color ForeColor { get; set; }
		public global::System.Drawing.Image Image { get; set; }
		public global::Infragistics.Win.TextTrimming TextTrimming { get; set; }
		public global::Infragistics.Win.HAlign TextHAlign { get; set; }
		public global::Infragistics.Win.VAlign TextVAlign { get; set; }
		public global::Infragistics.Win.HAlign ImageHAlign { get; set; }
		public global::Infragistics.Win.VAlign ImageVAlign { get; set; }
		public global::Infragistics.Win.FontData FontData
		{
			get
			{
				if ( this.fontData == null )
					this.fontData = new global::Infragistics.Win.FontData();
				return this.fontData;
			}
			set { this.fontData = value; }
		}
		private global::Infragistics.Win.FontData fontData;
		public global::Infragistics.Win.Alpha ThemedElementAlpha { get; set; }
		public global::Infragistics.Win.BackHatchStyle BackHatchStyle { get; set; }
		public global::Infragistics.Win.Alpha BackColorAlpha { get; set; }
		public global::System.Drawing.Image GetImage(global::System.Windows.Forms.ImageList imageList) {  return default(global::System.Drawing.Image); }
		public static global::System.Drawing.ContentAlignment ContentAlignmentFromHVAlign(object imageHAlign, object imageVAlign) {  return default(global::System.Drawing.ContentAlignment); }
		public global::Infragistics.Win.Alpha ForegroundAlpha { get; set; }
		public global::System.Drawing.Color ForeColorDisabled { get; set; }
		public object ImageBackground { get; set; }
		public object ImageBackgroundDisabled { get; set; }
	}
}
