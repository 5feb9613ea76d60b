/*
 * Reads risk assessment records, EHSRiskAssessment elements in the xsdXMLEHSRiskAssessmentSchema
 * namespace, from a file or a string through the XmlParser base. A load call stores the matching
 * elements in the shared elementList and sets the namespace prefix that later lookups use, so a
 * load must come before any getter that takes a key. Each child field has two getters: one finds a
 * record by its riskID attribute value in the loaded list, and the other reads from an element the
 * caller already holds. Both return an empty string when the record or field is missing.
 */
using System.Text;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Xml.Schema;

namespace Calrinix.Xml.EHS
{
	public class XmlEHSRiskAssessmentParser : XmlParser
	{
		#region Declarations

		/// <summary>
		/// Key attribute of each record; the getters that take a string compare its value against
		/// this attribute.
		/// </summary>
		private const string attributeName = "riskID";
		private const string namespaceURI = "xsdXMLEHSRiskAssessmentSchema";
		private const string name = "EHSRiskAssessment";

		#endregion

		#region Constructors/Destructors

		public XmlEHSRiskAssessmentParser()
		{
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Replaces elementList with the file's records; the base method also tries a relative name
		/// in the application's folder and rethrows load errors after tracing them.
		/// </summary>
		public void getXml(string xmlFile)
		{
			elementList = getElementList(xmlFile, namespaceURI, name);
		}

		/// <summary>
		/// Encodes the text as UTF-8 and parses it from memory. Disposing the stream afterwards
		/// does not affect the result, because the node list refers to the loaded document and not
		/// to the stream.
		/// </summary>
		public void getXmlFromString(string xmlData)
		{
			byte[] encodedXmlData = Encoding.UTF8.GetBytes(xmlData);
			using (MemoryStream stream = new MemoryStream(encodedXmlData))
			{
				elementList = getElementList(stream, namespaceURI, name);
			}
		}

		/// <summary>
		/// Reads riskID in the element's own namespace, so it finds the prefixed attribute, for
		/// example xf:riskID on an xf:EHSRiskAssessment element; getID returns the same value.
		/// </summary>
		public string getRiskID(XmlElement element)
		{
			return getAttribute(element, attributeName);
		}

		/// <summary>
		/// The name parameter shadows the element-name constant and holds the riskID value to look
		/// up, so "12" returns the subject text of the first record whose riskID is 12.
		/// </summary>
		public string getSubject(string name)
		{
			return getText(name, attributeName, "subject");
		}

		public string getSubject(XmlElement element)
		{
			return getText(element, "subject");
		}
		public string getLocationID(string name)
		{
			return getText(name, attributeName, "locationID");
		}

		public string getLocationID(XmlElement element)
		{
			return getText(element, "locationID");
		}

		public string getID(XmlElement element)
		{
			return getAttribute(element, attributeName);
		}

		public string getCategoryID(string name)
		{
			return getText(name, attributeName, "categoryID");
		}

		public string getCategoryID(XmlElement element)
		{
			return getText(element, "categoryID");
		}

		/// <summary>
		/// Returns the dateAssessed text as stored; no date parsing is done, so the caller gets
		/// whatever format the file holds.
		/// </summary>
		public string getDateAssessed(string name)
		{
			return getText(name, attributeName, "dateAssessed");
		}

		public string getDateAssessed(XmlElement element)
		{
			return getText(element, "dateAssessed");
		}

		public string getEmployees(string name)
		{
			return getText(name, attributeName, "employees");
		}

		public string getEmployees(XmlElement element)
		{
			return getText(element, "employees");
		}

		public string getYoungPersons(string name)
		{
			return getText(name, attributeName, "youngPersons");
		}

		public string getYoungPersons(XmlElement element)
		{
			return getText(element, "youngPersons");
		}

		public string getContractorsVisitors(string name)
		{
			return getText(name, attributeName, "contractorsVisitors");
		}

		public string getContractorsVisitors(XmlElement element)
		{
			return getText(element, "contractorsVisitors");
		}

		public string getPregnantWorkers(string name)
		{
			return getText(name, attributeName, "pregnantWorkers");
		}

		public string getPregnantWorkers(XmlElement element)
		{
			return getText(element, "pregnantWorkers");
		}

		public string getGeneralPublic(string name)
		{
			return getText(name, attributeName, "generalPublic");
		}

		public string getGeneralPublic(XmlElement element)
		{
			return getText(element, "generalPublic");
		}
			
		public string getOthers(string name)
		{
			return getText(name, attributeName, "others");
		}

		public string getOthers(XmlElement element)
		{
			return getText(element, "others");
		}

		/// <summary>
		/// Likelihood and severity come back as raw text; no conversion to numbers is done here.
		/// </summary>
		public string getLikelihood(string name)
		{
			return getText(name, attributeName, "likelihood");
		}

		public string getLikelihood(XmlElement element)
		{
			return getText(element, "likelihood");
		}

		public string getSeverity(string name)
		{
			return getText(name, attributeName, "severity");
		}

		public string getSeverity(XmlElement element)
		{
			return getText(element, "severity");
		}

		public string getProgress(string name)
		{
			return getText(name, attributeName, "progress");
		}

		public string getProgress(XmlElement element)
		{
			return getText(element, "progress");
		}

		public string getReassessmentDate(string name)
		{
			return getText(name, attributeName, "reassessmentDate");
		}

		public string getReassessmentDate(XmlElement element)
		{
			return getText(element, "reassessmentDate");
		}
		public string getScheduleForID(string name)
		{
			return getText(name, attributeName, "scheduleForID");
		}

		public string getScheduleForID(XmlElement element)
		{
			return getText(element, "scheduleForID");
		}

		#endregion
	}
}
