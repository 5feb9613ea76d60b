/*
 * Loads CalrinixCompany records from a file path or an XML string into the XmlParser base's
 * elementList, then reads one field per accessor. Every string overload passes id as the key
 * attribute to getText, together with the caller's value and a child name. Every XmlElement
 * overload reads that child from an element already taken from the list. A load method must
 * therefore run before any accessor.
 */
using System;
using System.IO;
using System.Xml;

namespace Calrinix.Xml {
    /// <summary>
    /// Reads CalrinixCompany elements keyed by their id attribute.
    /// </summary>
    public class XmlCalrinixCompanyParser : XmlParser {

		#region private constants

		/// <summary>
		/// Key attribute shared by getID and all string overloads. The namespace and element name
		/// choose which elements getElementList collects.
		/// </summary>
		private const string attributeName = "id";
		private const string namespaceURI = "xsdXMLCalrinixCompanySchema";
		private const string name = "CalrinixCompany";

		#endregion private constants

        #region Constructors 
        public XmlCalrinixCompanyParser() { }
        #endregion Constructors

        #region public methods
        
        public void getXml(string xmlFile) { elementList = getElementList(xmlFile,namespaceURI,name); }

        public void getXmlFromString(string xmlData) {
            // The text becomes UTF-8 bytes so getElementList can read it as a stream.
            Byte[] data = System.Text.Encoding.UTF8.GetBytes(xmlData);

            // The stream is disposed once getElementList returns, so elementList must not depend
            // on it afterwards.
            using (MemoryStream ms = new MemoryStream(data)) {
                elementList = getElementList(ms, namespaceURI, name);
            }
        }

        /// <summary>
        /// Only the key is an attribute; every other field is a child element read through getText.
        /// </summary>
        public string getID(XmlElement element)             { return getAttribute(element, attributeName); }
        /// <summary>
        /// The parameter name hides the private constant name inside these overloads, so the
        /// caller's key value reaches getText, not the element name.
        /// </summary>
        public string getName(string name)                  { return getText(name, attributeName, "name"); }
        public string getName(XmlElement element)           { return getText(element, "name"); }
        /// <summary>
        /// The four address lines are separate children, address1 to address4, each read on its
        /// own.
        /// </summary>
        public string getAddress1(string name)              { return getText(name, attributeName, "address1"); }
        public string getAddress1(XmlElement element)       { return getText(element, "address1"); }
        public string getAddress2(string name)              { return getText(name, attributeName, "address2"); }
        public string getAddress2(XmlElement element)       { return getText(element, "address2"); }
        public string getAddress3(string name)              { return getText(name, attributeName, "address3"); }
        public string getAddress3(XmlElement element)       { return getText(element, "address3"); }
        public string getAddress4(string name)              { return getText(name, attributeName, "address4"); }
        public string getAddress4(XmlElement element)       { return getText(element, "address4"); }
        public string getPostcode(string name)              { return getText(name, attributeName, "postcode"); }
        public string getPostcode(XmlElement element)       { return getText(element, "postcode"); }
        public string getTelephone(string name)             { return getText(name, attributeName, "telephone"); }
        public string getTelephone(XmlElement element)      { return getText(element, "telephone"); }
        public string getFax(string name)                   { return getText(name, attributeName, "fax"); }
        public string getFax(XmlElement element)            { return getText(element, "fax"); }
        public string getEmail(string name)                 { return getText(name, attributeName, "email"); }
        public string getEmail(XmlElement element)          { return getText(element, "email"); }
        public string getWWW(string name)                   { return getText(name, attributeName, "www"); }
        public string getWWW(XmlElement element)            { return getText(element, "www"); }

        #endregion public methods
    }
}
