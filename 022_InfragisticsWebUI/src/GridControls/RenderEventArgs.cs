using System;
using System.Web.UI;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Provides data for the RenderingXslEvent and RenderingHtml event.
    /// </summary>
    public class RenderEventArgs : EventArgs
    {
        /// <summary>
        /// Holds the writer passed in by the caller, with no null check. The same instance is
        /// returned by Writer.
        /// </summary>
        private HtmlTextWriter _writer;
        /// <summary>
        /// Initializes a new instance of RenderEventArgs.
        /// </summary>
        /// <param name="writer">The Html text writer associated with the grid.</param>
        public RenderEventArgs(HtmlTextWriter writer)
        {
            _writer = writer;
        }
        /// <summary>
        /// Gets the writer.
        /// </summary>
        public HtmlTextWriter Writer
        {
            get { return this._writer; }
        }
    }
}
