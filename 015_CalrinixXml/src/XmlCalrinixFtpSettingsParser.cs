/*
 * Loads CalrinixFtpSettings records from a file path or an XML string into the XmlParser base's
 * elementList and reads their fields. XmlCalrinixFtpSettingsWriter.appendElement copies each
 * stored record through the XmlElement accessors before writing a new one. The namespace and
 * element name here must therefore match what that writer emits.
 */
using System;
using System.IO;
using System.Xml;

namespace Calrinix.Xml {
    /// <summary>
    /// Reads CalrinixFtpSettings elements keyed by their id attribute.
    /// </summary>
    public class XmlCalrinixFtpSettingsParser : XmlParser {

        #region private constants

        private const string namespaceURI = "xsdXMLCalrinixFtpSettingsSchema";
		private const string name = "CalrinixFtpSettings";
		private const string attributeName = "id";

		#endregion private constants

        #region Constructors 
        public XmlCalrinixFtpSettingsParser() { }
        #endregion Constructors

        #region public methods
        
        public void getXml(string xmlFile) { elementList = getElementList(xmlFile,namespaceURI,name); }

        public void getXmlFromString(string xmlData) {
            // The string is encoded as UTF-8 and read from a memory stream, which is disposed once
            // getElementList returns.
            Byte[] data = System.Text.Encoding.UTF8.GetBytes(xmlData);

            using (MemoryStream ms = new MemoryStream(data)) {
                elementList = getElementList(ms, namespaceURI, name);
            }
        }

        public string getID(XmlElement element)                 { return getAttribute(element, attributeName); }
        /// <summary>
        /// The parameter name hides the constant name, so the caller's key value goes to getText.
        /// </summary>
        public string getClientID(string name)                  { return getText(name, attributeName, "clientID"); }
        public string getClientID(XmlElement element)           { return getText(element, "clientID"); }
        /// <summary>
        /// lastUpload comes back as the text the writer stored, in the universal sortable form
        /// yyyy-MM-dd HH:mm:ssZ, and allowUpload as "True" or "False". Nothing is converted here.
        /// </summary>
        public string getLastUpload(string name)                { return getText(name, attributeName, "lastUpload"); }
        public string getLastUpload(XmlElement element)         { return getText(element, "lastUpload"); }
        public string getAllowUpload(string name)               { return getText(name, attributeName, "allowUpload"); }
        public string getAllowUpload(XmlElement element)        { return getText(element, "allowUpload"); }

        #endregion public methods
    }
}
