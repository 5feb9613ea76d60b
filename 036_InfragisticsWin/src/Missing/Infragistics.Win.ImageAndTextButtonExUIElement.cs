namespace Infragistics.Win
{
	public partial class ImageAndTextButtonExUIElement : global::Infragistics.Win.ImageAndTextButtonUIElement
	{
		public virtual global::Infragistics.Win.UIElementButtonStyle Style { get; set; }
		public virtual global::Infragistics.Win.UIElementButtonState ButtonState { get; set; }
	}
}
