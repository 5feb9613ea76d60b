/*
 * Holds the resource path strings for the image viewer's two hand cursors and its two client
 * script files, so other code can refer to them by constant name.
 */
namespace Infragistics.Web.UI.ListControls
{
    #region ImageViewerAssemblyRef

    internal class ImageViewerAssemblyRef
    {
        // Cursors
        internal const string OpenHandCursor = "Infragistics.Web.UI.ListControls.WebImageViewer.cursors.openHand.cur";
        internal const string CloseHandCursor = "Infragistics.Web.UI.ListControls.WebImageViewer.cursors.closeHand.cur";
        // JS
        internal const string ImageView = "Infragistics.Web.UI.ListControls.WebImageViewer.js.igImageViewer.js";
        /// <summary>
        /// Uses the same file name as ImageView but a different folder, so the two constants name
        /// separate resources.
        /// </summary>
        internal const string ImageView_release = "Infragistics.Web.UI.ListControls.WebImageViewer.js_obf.igImageViewer.js";
    }

    #endregion // ImageViewerAssemblyRef
}
