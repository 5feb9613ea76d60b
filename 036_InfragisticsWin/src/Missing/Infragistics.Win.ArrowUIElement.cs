// Missing piece written from its callers: the members of the class Infragistics.Win.ArrowUIElement that
// they use and the part's own files do not hold, and the types declared with it.
namespace Infragistics.Win
{
	public partial class ArrowUIElement : global::Infragistics.Win.UIElement
	{
		public ArrowUIElement(global::Infragistics.Win.UIElement uiElement, object toolbarsManager, global::Infragistics.Win.ArrowUIElement.ArrowOrientation orientation, object arrowSize) {  }
		public virtual void Initialize(global::Infragistics.Win.ArrowUIElement.ArrowOrientation orientation, object arrowSize) {  }
		public virtual global::System.Drawing.Image Image { get; set; }
		public enum ArrowOrientation
		{
			Down = 0,
			Up = 1,
			Left = 2,
		}
	}
}
