using System.Xml;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Provides data for the RenderingRowSelectorXsl event.
    /// </summary>
    public class RenderingRowSelectorXslEventArgs : RenderingXslEventArgs
    {
        /// <summary>
        /// This field hides the base class's _writer. Both are set to the same writer, so code
        /// that reads through the base type gets the same Writer.
        /// </summary>
        private XmlTextWriter _writer;
        private string _cssClass;
        /// <summary>
        /// Initializes a new instance of RenderingRowSelectorXslEventArgs
        /// </summary>
        /// <param name="writer">The XmlTextWriter associated with the rendering.</param>
        /// <param name="cssClass">The CSS class used for the row selector cell.</param>
        public RenderingRowSelectorXslEventArgs(XmlTextWriter writer, string cssClass) : base(writer)
        {
            _writer = writer;
            _cssClass = cssClass;
        }
        /// <summary>
        /// Gets the XmlTextWriter.
        /// </summary>
        public XmlTextWriter Writer
        {
            // This hides the base Writer property rather than overriding it; both return the same
            // writer whichever static type is used.
            get { return this._writer; }
        }
        /// <summary>
        /// Gets the css class.
        /// </summary>
        public string CssClass
        {
            get { return _cssClass; }
        }
    }
}
