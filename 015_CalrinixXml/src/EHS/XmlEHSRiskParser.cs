/*
 * Reads EHSRisk records from a file path or an XML string into the shared elementList through the
 * XmlParser base, then reads each record's fields. The string overloads pass riskName as the key
 * attribute to getText. The XmlElement overloads read a capitalised child straight from an
 * element. XmlEHSRiskWriter.appendElement uses those overloads to copy stored records.
 */
using System;
using System.IO;
using System.Xml;

namespace Calrinix.Xml.EHS {
    public class XmlEHSRiskParser : XmlParser {

		#region private constants

		/// <summary>
		/// These are the same namespace and element name XmlEHSRiskWriter writes each record with,
		/// so the files it produces are searched here.
		/// </summary>
		private const string namespaceURI = "xsdXMLEHSRiskSchema";
		private const string name = "EHSRisk";

		#endregion private constants

        #region Constructors 
        public XmlEHSRiskParser() {}
        #endregion Constructors

        #region public methods
        
        public void getXml(string xmlFile) { elementList = getElementList(xmlFile,namespaceURI,name); }

        public void getXmlFromString(string xmlData) {
            Byte[] data = System.Text.Encoding.UTF8.GetBytes(xmlData);

            using (MemoryStream ms = new MemoryStream(data)) {
                elementList = getElementList(ms, namespaceURI, name);
            }
        }

        /// <summary>
        /// The key attribute is written inline as riskName rather than through a constant. Child
        /// names start with a capital letter, matching the element names the writer emits.
        /// </summary>
        public string getGroup(string name)                 { return getText(name, "riskName", "Group"); }
        public string getHazard(string name)                { return getText(name, "riskName", "Hazard"); }
        public string getRisk(string name)                  { return getText(name, "riskName", "Risk"); }
        public string getDocument(string name)              { return getText(name, "riskName", "Document"); }

        public string getRiskName(XmlElement element)       { return getAttribute(element, "riskName"); }
        public string getGroup(XmlElement element)          { return getText(element, "Group"); }
        public string getHazard(XmlElement element)         { return getText(element, "Hazard"); }
        public string getRisk(XmlElement element)           { return getText(element, "Risk"); }
        public string getDocument(XmlElement element)       { return getText(element, "Document"); }
        #endregion public methods
    }
}
