// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.ImageUIElement that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win
{
	public partial class ImageUIElement : global::Infragistics.Win.UIElement
	{
		public virtual global::System.Drawing.Image Image { get; set; }
		public virtual global::System.Drawing.Imaging.ColorMap[] ColorMaps { get; set; }
		public ImageUIElement(global::Infragistics.Win.UIElement parent, global::System.Drawing.Image image) : base( parent ) { this.Image = image; }
	}
}
