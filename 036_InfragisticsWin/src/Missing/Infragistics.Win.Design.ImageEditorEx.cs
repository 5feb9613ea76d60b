namespace Infragistics.Win.Design
{
	public partial class ImageEditorEx
	{
	}
}
