/*
 * Reads EHSHazardRisk records from a file path or an XML string through the XmlParser base and
 * stores them in the shared elementList. It then exposes one accessor per field. One of the two
 * load methods must run first. The string overloads then pass the caller's value, with id as the
 * key attribute, to getText. The XmlElement overloads read a child of an element already taken
 * from the list.
 */
using System;
using System.IO;
using System.Xml;

namespace Calrinix.Xml.EHS {
    public class XmlEHSHazardRiskParser : XmlParser {

		#region private constants

		/// <summary>
		/// Key attribute, used by getID and passed by every string overload as the attribute
		/// argument of getText.
		/// </summary>
		private const string attributeName = "id";
		private const string namespaceURI = "xsdXMLEHSHazardRiskSchema";
		private const string name = "EHSHazardRisk";

		#endregion private constants

        #region Constructors 
        public XmlEHSHazardRiskParser() {}
        #endregion Constructors

        #region public methods
        
        public void getXml(string xmlFile) { elementList = getElementList(xmlFile,namespaceURI,name); }

        public void getXmlFromString(string xmlData) {
            // The text is encoded as UTF-8 bytes so it can reach getElementList as a stream
            // instead of a file path.
            Byte[] data = System.Text.Encoding.UTF8.GetBytes(xmlData);

            // The stream is disposed as soon as getElementList returns, so the loaded list must
            // not rely on reading from it later.
            using (MemoryStream ms = new MemoryStream(data)) {
                elementList = getElementList(ms, namespaceURI, name);
            }
        }

        public string getID(XmlElement element)                         { return getAttribute(element, attributeName); }
        /// <summary>
        /// The parameter name hides the private constant name here, so the caller's key value
        /// reaches getText, not the element name.
        /// </summary>
        public string getRiskAssessmentID(string name)                  { return getText(name, attributeName, "riskAssessmentID"); }
        public string getRiskAssessmentID(XmlElement element)           { return getText(element, "riskAssessmentID"); }
        public string getOrderNumber(string name)                       { return getText(name, attributeName, "orderNumber"); }
        public string getOrderNumber(XmlElement element)                { return getText(element, "orderNumber"); }
        public string getHazard(string name)                            { return getText(name, attributeName, "hazard"); }
        public string getHazard(XmlElement element)                     { return getText(element, "hazard"); }
        public string getRisk(string name)                              { return getText(name, attributeName, "risk"); }
        public string getRisk(XmlElement element)                       { return getText(element, "risk"); }
        public string getDocument(string name)                          { return getText(name, attributeName, "document"); }
        public string getDocument(XmlElement element)                   { return getText(element, "document"); }
        #endregion public methods
    }
}
