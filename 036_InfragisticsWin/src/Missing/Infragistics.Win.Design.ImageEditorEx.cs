// Missing piece written from its callers: the members of the class Infragistics.Win.Design.ImageEditorEx
// that they use and the part's own files do not hold.
namespace Infragistics.Win.Design
{
	public partial class ImageEditorEx
	{
	}
}
