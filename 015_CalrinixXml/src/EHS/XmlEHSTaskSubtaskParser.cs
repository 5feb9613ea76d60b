using System;
using System.IO;
using System.Xml;

namespace Calrinix.Xml.EHS
{
	/// <summary>
	/// XmlEHSTaskSubtaskParser gets the EHSTaskSubtask XML file and parses out its contents.
	/// </summary>
	public class XmlEHSTaskSubtaskParser : XmlParser
	{
		/// <summary>
		/// Attribute name.
		/// </summary>
		private const string attributeName = "id";

		/// <summary>
		/// XML namespace.
		/// </summary>
		private const string namespaceURI = "xsdXMLEHSTaskSubtaskSchema";

		/// <summary>
		/// Element name.
		/// </summary>
		private const string name = "EHSTaskSubtask";

		/// <summary>
		/// No state is set until getXml or getXmlFromString is called.
		/// </summary>
		public XmlEHSTaskSubtaskParser()
		{
		}

		/// <summary>
		/// Get the list of elements in the specified XML file.
		/// </summary>
		/// <param name="xmlFile">String - the URI of the downloaded XML file.</param>
		public void getXml( string xmlFile )
		{
			// Overwrites any list loaded earlier.
			elementList = getElementList( xmlFile, namespaceURI, name );
		}

		/// <summary>
		/// Get the list of elements in the specified XML string data.
		/// </summary>
		/// <param name="xmlData">String - the URI containing the XML element.</param>
		public void getXmlFromString( string xmlData )
		{
			// The data is encoded as UTF-8 before parsing.
			byte[] encodedBytes = System.Text.Encoding.UTF8.GetBytes( xmlData );
			using( MemoryStream memStream = new MemoryStream(encodedBytes) )
			{
				// Parsing finishes before the stream is disposed at the end of the block.
				elementList = getElementList( memStream, namespaceURI, name );
			}
		}

		/// <summary>
		/// Get the Attribute value associated with the XmlElement element.
		/// </summary>
		/// <param name="element">XmlElement - get the Attribute value associated with the XmlElement element</param>
		/// <returns>A string containing the Attribute value associated with the XmlElement element.</returns>
		public string getID( XmlElement element )
		{
			// The id attribute identifies the subtask.
			return getAttribute( element, attributeName );
		}

		/// <summary>
		/// Return the value contained in the taskID element with the specified instance of item.
		/// </summary>
		/// <param name="name">String - the label of the field.</param>
		/// <returns>taskID.</returns>
		public string getTaskID( string name)
		{
			// Finds the record whose id attribute equals name and returns its taskID text.
			return( getText( name, attributeName, "taskID") );
		}

		/// <summary>
		/// Return the value contained in the taskID element with the specified element.
		/// </summary>
		/// <param name="element">XmlElement - element of the Occurrence xml file.</param>
		/// <returns>taskID.</returns>
		public string getTaskID( XmlElement element )
		{
			// Returns taskID text from the given element; names must match what the writer emits.
			return( getText( element, "taskID" ) );
		}

		/// <summary>
		/// Return the value contained in the description element with the specified instance of item.
		/// </summary>
		/// <param name="name">String - the label of the field.</param>
		/// <returns>description.</returns>
		public string getDescription( string name)
		{
			return( getText( name, attributeName, "description") );
		}

		/// <summary>
		/// Return the value contained in the description element with the specified element.
		/// </summary>
		/// <param name="element">XmlElement - element of the Occurrence xml file.</param>
		/// <returns>description.</returns>
		public string getDescription( XmlElement element )
		{
			return( getText( element, "description" ) );
		}

		/// <summary>
		/// Return the value contained in the completed element with the specified instance of item.
		/// </summary>
		/// <param name="name">String - the label of the field.</param>
		/// <returns>completed.</returns>
		public string getCompleted( string name)
		{
			return( getText( name, attributeName, "completed") );
		}

		/// <summary>
		/// Return the value contained in the completed element with the specified element.
		/// </summary>
		/// <param name="element">XmlElement - element of the Occurrence xml file.</param>
		/// <returns>completed.</returns>
		public string getCompleted( XmlElement element )
		{
			return( getText( element, "completed" ) );
		}
	}
}
