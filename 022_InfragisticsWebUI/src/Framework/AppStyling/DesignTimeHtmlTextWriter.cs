using System;
using System.IO;
using System.Web.UI;

namespace Infragistics.Web.UI.Framework.AppStyling
{
    /// <summary>
    /// Derived from <see cref="System.Web.UI.HtmlTextWriter"/> this class allows us to overwrite custom attributes
    /// used to resolve Web Forms Uri elements in design time.
    /// </summary>
    /// <seealso cref="System.Web.UI.HtmlTextWriter"/>  
    internal class DesignTimeHtmlTextWriter : HtmlTextWriter
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="writer"></param>
        public DesignTimeHtmlTextWriter(TextWriter writer) : base(writer)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="tabString"></param>
        public DesignTimeHtmlTextWriter(TextWriter writer, string tabString) : base(writer, tabString)
        {
        }

        /// <summary>
        /// Overridden to support the addition of original attribute names to Src, Href, Background values for Designer resolution.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public override void AddAttribute(HtmlTextWriterAttribute key, string value)
        {
            // Only Src, Href and Background go through the overload that takes a name string
            // together with the key. The enum name (for example "Src") is written out as the
            // attribute name, so the designer can still tell which kind of URI it was. Every other
            // key keeps the default handling.
            if (key == HtmlTextWriterAttribute.Src ||
                key == HtmlTextWriterAttribute.Href ||
                key == HtmlTextWriterAttribute.Background)
                base.AddAttribute(key.ToString(), value, key);
            else
                base.AddAttribute(key, value);
        }
    }
}
