namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonButtonGroupUIElement : global::Infragistics.Win.UIElement
	{
		public virtual bool HasOnlyButtons { get; set; }
	}
}
