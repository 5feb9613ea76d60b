// Missing piece written from its callers: the members of the class
// Infragistics.Win.ImageAndTextUIElement that they use and the part's own files do not hold.
namespace Infragistics.Win
{
	public partial class ImageAndTextUIElement : global::Infragistics.Win.UIElement
	{
		public static global::System.Drawing.Size CalculateImageSize(global::System.Drawing.Image img, global::Infragistics.Win.ScaleImage resolveMode, global::System.Drawing.Size sizeResolved, bool officeXPStyle) {  return default(global::System.Drawing.Size); }
		public static global::System.Drawing.Size CalculateTextSize(string text, global::System.Drawing.Text.HotkeyPrefix hotkeyPrefix, bool p2, global::System.Windows.Forms.Control control, ref global::Infragistics.Win.AppearanceData appData) {  return default(global::System.Drawing.Size); }
		public static global::System.Drawing.Size CalculateImageAndTextSize(global::System.Drawing.Size imageSize, global::System.Drawing.Size textSize, global::System.Drawing.Size empty, global::System.Drawing.Size empty3, global::System.Drawing.Size empty4, bool p5, object none, int p7, global::System.Drawing.ContentAlignment contentAlign) {  return default(global::System.Drawing.Size); }
		public ImageAndTextUIElement(global::Infragistics.Win.UIElement parent) : base( parent ) {  }
		public virtual string Text { get; set; }
		public virtual bool UseTextPlacement { get; set; }
		public virtual global::Infragistics.Win.HAlign TextHAlign { get; set; }
		public virtual global::Infragistics.Win.VAlign TextVAlign { get; set; }
		public virtual global::Infragistics.Win.HAlign ImageHAlign { get; set; }
		public virtual global::Infragistics.Win.VAlign ImageVAlign { get; set; }
		public virtual bool TranslateAlignments { get; set; }
		public virtual global::Infragistics.Win.ImageUIElement ImageElement
		{
			get
			{
				if ( this.imageElement == null )
				{
					this.imageElement = new global::Infragistics.Win.ImageUIElement( this, null );
					this.ChildElements.Add( this.imageElement );
				}
				return this.imageElement;
			}
		}
		private global::Infragistics.Win.ImageUIElement imageElement;
	}
}
