// Missing piece written from its callers: the members of the class Infragistics.Win.TextUIElement that
// they use and the part's own files do not hold.
namespace Infragistics.Win
{
	public partial class TextUIElement : global::Infragistics.Win.UIElement
	{
		public virtual string Text { get; set; }
		public TextUIElement(global::Infragistics.Win.UIElement uiElement, object p1) {  }
		public virtual global::System.Drawing.Text.HotkeyPrefix HotkeyPrefix { get; set; }
		public virtual global::Infragistics.Win.HAlign TextHAlign { get; set; }
		public virtual bool Vertical { get; set; }
		public virtual object Rotated { get; set; }
	}
}
