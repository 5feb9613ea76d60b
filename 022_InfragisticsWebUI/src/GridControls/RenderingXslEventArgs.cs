using System;
using System.Xml;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Provides data for the RenderingXsl event.
    /// </summary>
    public class RenderingXslEventArgs : EventArgs
    {
        private XmlTextWriter _writer;
        /// <summary>
        /// This constructor leaves the base writer null; RenderingRowSelectorXslEventArgs passes
        /// its writer to the other one.
        /// </summary>
        protected RenderingXslEventArgs() { _writer = null; }
        /// <summary>
        /// Initializes a new instance of RenderingXslEventArgs
        /// </summary>
        /// <param name="writer">The XmlTextWriter associated with the rendering.</param>
        public RenderingXslEventArgs(XmlTextWriter writer)
        {
            _writer = writer;
        }
        /// <summary>
        /// Gets the XmlTextWriter.
        /// </summary>
        public XmlTextWriter Writer
        {
            get { return this._writer; }
        }
    }
}
