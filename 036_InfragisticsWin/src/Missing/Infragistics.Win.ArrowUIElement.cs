// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.ArrowUIElement that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win
{
	public partial class ArrowUIElement : global::Infragistics.Win.UIElement
	{
		public ArrowUIElement(global::Infragistics.Win.UIElement p0, object toolbarsManager, global::Infragistics.Win.ArrowUIElement.ArrowOrientation orientation, object arrowSize) {  }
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
