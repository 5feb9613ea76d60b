using System.ComponentModel;
using System.Web.UI;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Provides data for the RenderingHtml event.
    /// </summary>
    public class RenderingEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Because this derives from CancelEventArgs, handlers can set Cancel to true. The writer
        /// is exposed as it was given.
        /// </summary>
        private HtmlTextWriter _writer;
        /// <summary>
        /// Initializes a new instance of RenderingEventArgs.
        /// </summary>
        /// <param name="writer">The Html text writer associated with the grid.</param>
        public RenderingEventArgs(HtmlTextWriter writer)
        {
            _writer = writer;
        }
        /// <summary>
        /// Gets the Html text Writer being used to render the grid.
        /// </summary>
        public HtmlTextWriter Writer
        {
            get { return this._writer; }
        }
    }
}
