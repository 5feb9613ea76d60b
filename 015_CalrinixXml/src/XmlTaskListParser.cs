/*
 * Reads TaskList elements in the xsdXMLTaskListSchema namespace from a file or a UTF-8 string into
 * the inherited elementList. It then returns a record's taskID, taskType, description, dueDate or
 * taskWarning text, found by taskID value or taken from an element the caller gives.
 */
using System.Xml;
using System.IO;


namespace Calrinix.Xml
{
	public class XmlTaskListParser : XmlParser
	{
		#region Declarations
		
		private const string attributeName = "taskID";
		private const string namespaceURI = "xsdXMLTaskListSchema";
		private const string name = "TaskList";

		#endregion

		#region Constructors/Destructors

		public XmlTaskListParser()
		{
		}

		#endregion

		#region Public Methods

		public void getXml(string xmlFile)
		{
			elementList = getElementList(xmlFile, namespaceURI, name);
		}

		public void getXmlFromString(string xmlData)
		{
			byte[] encodedXmlData = System.Text.Encoding.UTF8.GetBytes(xmlData);
			using (MemoryStream stream = new MemoryStream(encodedXmlData))
			{
				elementList = getElementList(stream, namespaceURI, name);
			}
		}

		public string getTaskID(XmlElement element)
		{
			return getAttribute(element, attributeName);
		}

		/// <summary>
		/// The name parameter shadows the element-name constant and carries the taskID to look up;
		/// the first matching record is used, and an unknown id returns an empty string.
		/// </summary>
		public string getTaskType(string name)
		{
			return getText(name, attributeName, "taskType");
		}

		public string getTaskType(XmlElement element)
		{
			return getText(element, "taskType");
		}

		public string getDescription(string name)
		{
			return getText(name, attributeName, "description");
		}

		public string getDescription(XmlElement element)
		{
			return getText(element, "description");
		}

		public string getDueDate(string name)
		{
			return getText(name, attributeName, "dueDate");
		}

		public string getDueDate(XmlElement element)
		{
			return getText(element, "dueDate");
		}

		public string getTaskWarning(string name)
		{
			return getText(name, attributeName, "taskWarning");
		}

		public string getTaskWarning(XmlElement element)
		{
			return getText(element, "taskWarning");
		}

		#endregion
	}
}
