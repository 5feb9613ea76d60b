/*
 * Declares the image item handler signature: an object sender plus ImageItemEventArgs.
 */
namespace Infragistics.Web.UI.ListControls
{
    public delegate void ImageItemEventHandler(object sender, ImageItemEventArgs e);
}
