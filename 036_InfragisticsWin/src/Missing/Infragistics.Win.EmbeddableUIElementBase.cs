namespace Infragistics.Win
{
	public partial class EmbeddableUIElementBase : global::Infragistics.Win.UIElement
	{
	}
}
