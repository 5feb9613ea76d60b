/*
 * Reads CalrinixLogin elements in the xsdXMLCalrinixLoginSchema namespace from a file or a UTF-8
 * string into the inherited elementList. It then returns the LastLogin text of a record, found by
 * its userID value or taken from an element the caller gives.
 */
using System.Xml;
using System.IO;

namespace Calrinix.Xml
{
	/// <summary>
	/// Reads CalrinixLogin records keyed by the userID attribute.
	/// </summary>
	public class XmlCalrinixLoginParser : XmlParser
	{
		#region Declarations

		private const string namespaceURI = "xsdXMLCalrinixLoginSchema";
		private const string name = "CalrinixLogin";

		#endregion

		#region Constructors/Destructors

		public XmlCalrinixLoginParser()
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

		/// <summary>
		/// The name parameter holds the userID value to search for and shadows the element-name
		/// constant; an unknown id gives an empty string.
		/// </summary>
		public string getLastLogin(string name)
		{
			return getText(name, "userID", "LastLogin");
		}

		public string getUserID(XmlElement element)
		{
			return getAttribute(element, "userID");
		}

		public string getLastLogin(XmlElement element)
		{
			return getText(element, "LastLogin");
		}

		#endregion
	}
}
