// Missing piece written from its callers: the members of the class
// Infragistics.Win.ImageAndTextButtonExUIElement that they use and the part's own files do not hold.
namespace Infragistics.Win
{
	public partial class ImageAndTextButtonExUIElement : global::Infragistics.Win.ImageAndTextButtonUIElement
	{
		public virtual global::Infragistics.Win.UIElementButtonStyle Style { get; set; }
		public virtual global::Infragistics.Win.UIElementButtonState ButtonState { get; set; }
	}
}
