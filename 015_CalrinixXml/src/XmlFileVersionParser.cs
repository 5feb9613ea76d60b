/*
 * Loads FileVersion records, keyed by a filename attribute, from a file path or an XML string into
 * the XmlParser base's elementList, and reads their version parts.
 * XmlFileVersionWriter.appendElement copies stored records through the XmlElement accessors before
 * adding a new one. The string overloads instead pass filename as the key attribute to getText,
 * together with the caller's value.
 */
using System;
using System.IO;
using System.Xml;

namespace Calrinix.Xml {
    public class XmlFileVersionParser : XmlParser {

		#region private constants

		/// <summary>
		/// Records are keyed by filename, not id; getFilename and every string overload use this
		/// constant.
		/// </summary>
		private const string attributeName = "filename";
		private const string namespaceURI = "xsdXMLFileVersionSchema";
		private const string name = "FileVersion";

		#endregion private constants

        #region Constructors 
        public XmlFileVersionParser() {}
        #endregion Constructors

        #region public methods
        
        public void getXml(string xmlFile) { elementList = getElementList(xmlFile,namespaceURI,name); }

        public void getXmlFromString(string xmlData) {
            // The string is encoded as UTF-8 and read from a memory stream that is disposed once
            // getElementList returns.
            Byte[] data = System.Text.Encoding.UTF8.GetBytes(xmlData);

            using (MemoryStream ms = new MemoryStream(data)) {
                elementList = getElementList(ms, namespaceURI, name);
            }
        }

        public string getFilename(XmlElement element)       { return getAttribute(element, attributeName); }
        /// <summary>
        /// The four parts come back as text, such as "1", "2", "0" and "15" for 1.2.0.15. Comparing
        /// versions needs numeric parsing by the caller, because as text "10" sorts before "9".
        /// </summary>
        public string getMajor(string name)                 { return getText(name, attributeName, "major"); }
        public string getMajor(XmlElement element)          { return getText(element, "major"); }
        public string getMinor(string name)                 { return getText(name, attributeName, "minor"); }
        public string getMinor(XmlElement element)          { return getText(element, "minor"); }
        public string getBuild(string name)                 { return getText(name, attributeName, "build"); }
        public string getBuild(XmlElement element)          { return getText(element, "build"); }
        public string getRevision(string name)              { return getText(name, attributeName, "revision"); }
        public string getRevision(XmlElement element)       { return getText(element, "revision"); }

        #endregion public methods
    }
}
