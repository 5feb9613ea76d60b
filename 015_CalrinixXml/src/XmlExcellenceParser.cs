/*
 * Loads Excellence records from a file path or an XML string into the XmlParser base's elementList
 * and reads their fields. Records are keyed by a clientID attribute. getClientID reads that
 * attribute from an element. Every string overload passes it to getText with the caller's value
 * and a child name. The XmlElement overloads read a child from an element already taken from the
 * list, so a load method must be called first.
 */
using System;
using System.IO;
using System.Xml;

namespace Calrinix.Xml {
    public class XmlExcellenceParser : XmlParser {
		#region private constants

		/// <summary>
		/// The key attribute here is clientID rather than id, and getClientID and every string
		/// overload depend on it.
		/// </summary>
		private const string attributeName = "clientID";
		private const string namespaceURI = "xsdXMLExcellenceSchema";
		private const string name = "Excellence";

		#endregion private constants

        #region Constructors 
        public XmlExcellenceParser() { }
        #endregion Constructors

        #region public methods
        
        public void getXml(string xmlFile) { elementList = getElementList(xmlFile,namespaceURI,name); }

        public void getXmlFromString(string xmlData) {
            // The XML text is turned into UTF-8 bytes so getElementList can read it as a stream.
            Byte[] data = System.Text.Encoding.UTF8.GetBytes(xmlData);

            // The stream is disposed as soon as getElementList returns, so the loaded list must
            // not keep reading from it.
            using (MemoryStream ms = new MemoryStream(data)) {
                elementList = getElementList(ms, namespaceURI, name);
            }
        }

        /// <summary>
        /// The key attribute is the clientID the writer gives each record.
        /// </summary>
        public string getClientID(XmlElement element) { return getAttribute(element, attributeName); }
        /// <summary>
        /// String overloads select the record whose clientID attribute equals the argument.
        /// </summary>
        public string getStatus(string name)                            { return getText(name, attributeName, "status"); }
        /// <summary>
        /// Every field comes back as raw text, including dates and counts. Parsing them is left to
        /// the caller.
        /// </summary>
        public string getStatus(XmlElement element)                     { return getText(element, "status"); }
        /// <summary>
        /// The parameter name hides the constant name in the string overloads, so the caller's
        /// clientID value is what getText receives.
        /// </summary>
        public string getDateApplied(string name)                       { return getText(name, attributeName, "dateApplied"); }
        public string getDateApplied(XmlElement element)                { return getText(element, "dateApplied"); }
        public string getDateAccepted(string name)                     { return getText(name, attributeName, "dateAccepted"); }
        public string getDateAccepted(XmlElement element)               { return getText(element, "dateAccepted"); }
        public string getEmail(string name)                             { return getText(name, attributeName, "email"); }
        public string getEmail(XmlElement element)                      { return getText(element, "email"); }
        /// <summary>
        /// Counts such as employees, withoutContracts and startersWithoutProcess are separate
        /// children returned as strings, so numeric comparison needs a conversion by the caller.
        /// </summary>
        public string getEmployees(string name)                         { return getText(name, attributeName, "employees"); }
        public string getEmployees(XmlElement element)                  { return getText(element, "employees"); }
        public string getWithoutContracts(string name)                  { return getText(name, attributeName, "withoutContracts"); }
        public string getWithoutContracts(XmlElement element)           { return getText(element, "withoutContracts"); }
        public string getWithoutAppraisalScheduled(string name)         { return getText(name, attributeName, "withoutAppraisalScheduled"); }
        public string getWithoutAppraisalScheduled(XmlElement element)  { return getText(element, "withoutAppraisalScheduled"); }
        public string getCertifyUpdates(string name)                    { return getText(name, attributeName, "certifyUpdates"); }
        public string getCertifyUpdates(XmlElement element)             { return getText(element, "certifyUpdates"); }
        public string getStartersWithoutProcess(string name)            { return getText(name, attributeName, "startersWithoutProcess"); }
        public string getStartersWithoutProcess(XmlElement element)     { return getText(element, "startersWithoutProcess"); }

        #endregion public methods
    }
}
