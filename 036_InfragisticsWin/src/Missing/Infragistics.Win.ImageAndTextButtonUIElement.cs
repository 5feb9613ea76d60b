// Missing piece written from its callers: the members of the class
// Infragistics.Win.ImageAndTextButtonUIElement that they use and the part's own files do not hold.
namespace Infragistics.Win
{
	public partial class ImageAndTextButtonUIElement : global::Infragistics.Win.UIElement
	{
		public virtual global::System.Windows.Forms.Border3DSide BorderSides { get { return default(global::System.Windows.Forms.Border3DSide); } }
		protected virtual bool ButtonClick() {  return default(bool); }
		public virtual global::Infragistics.Win.UIElementButtonState ButtonState { get { return default(global::Infragistics.Win.UIElementButtonState); } set { } }
		public virtual global::Infragistics.Win.UIElementButtonStyle ButtonStyle { get { return default(global::Infragistics.Win.UIElementButtonStyle); } }
		protected virtual void DrawBackColor(ref global::Infragistics.Win.UIElementDrawParams drawParams) {  }
		protected virtual void DrawImageBackground(ref global::Infragistics.Win.UIElementDrawParams drawParams) {  }
		protected virtual void DrawForeground(ref global::Infragistics.Win.UIElementDrawParams drawParams) {  }
		protected virtual bool DrawTheme(ref global::Infragistics.Win.UIElementDrawParams drawParams) {  return default(bool); }
		protected virtual void InitAppearance(ref global::Infragistics.Win.AppearanceData appearance, ref global::Infragistics.Win.AppearancePropFlags requestedProps) {  }
		protected virtual bool IsShadowImageSupported { get { return default(bool); } }
		protected virtual void OnButtonStateChange() {  }
		protected virtual bool OnMouseUp(global::System.Windows.Forms.MouseEventArgs e) {  return default(bool); }
		public ImageAndTextButtonUIElement(global::Infragistics.Win.UIElement parent, global::Infragistics.Win.UIElementButtonType buttonType) {  }
		public virtual bool IsMouseDownAndOver { get; set; }
		protected ImageAndTextButtonUIElement() { }
		public virtual global::Infragistics.Win.ImageAndTextUIElement ImageAndTextElement
		{
			get
			{
				if ( this.imageAndTextElement == null )
				{
					this.imageAndTextElement = new global::Infragistics.Win.ImageAndTextUIElement( this );
					this.ChildElements.Add( this.imageAndTextElement );
				}
				return this.imageAndTextElement;
			}
		}
		private global::Infragistics.Win.ImageAndTextUIElement imageAndTextElement;
	}
}
