// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.ImageAndTextButtonExUIElement that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win
{
	public partial class ImageAndTextButtonExUIElement : global::Infragistics.Win.ImageAndTextButtonUIElement
	{
		public virtual global::Infragistics.Win.UIElementButtonStyle Style { get; set; }
		public virtual global::Infragistics.Win.UIElementButtonState ButtonState { get; set; }
	}
}
