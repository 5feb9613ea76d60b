// Missing piece written from its callers: the members of the class Infragistics.Win.ImageUIElement that
// they use and the part's own files do not hold.
namespace Infragistics.Win
{
	public partial class ImageUIElement : global::Infragistics.Win.UIElement
	{
		public virtual global::System.Drawing.Image Image { get; set; }
		public virtual global::System.Drawing.Imaging.ColorMap[] ColorMaps { get; set; }
		public ImageUIElement(global::Infragistics.Win.UIElement parent, global::System.Drawing.Image image) : base( parent ) { this.Image = image; }
	}
}
