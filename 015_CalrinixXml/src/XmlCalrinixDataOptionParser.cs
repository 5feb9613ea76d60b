using System;
using System.IO;
using System.Xml;

namespace Calrinix.Xml
{
	/// <summary>
	/// XmlCalrinixDataOptionParser gets the Data Option XML file and parses out its contents.
	/// </summary>
	public class XmlCalrinixDataOptionParser : XmlParser
	{
		/// <summary>
		/// Attribute name.
		/// </summary>
		private const string attributeName = "id";

		/// <summary>
		/// XML namespace.
		/// </summary>
		private const string namespaceURI = "xsdXMLCalrinixDataOptionSchema";

		/// <summary>
		/// Element name.
		/// </summary>
		private const string name = "CalrinixDataOption";

		public XmlCalrinixDataOptionParser()
		{
		}

		/// <summary>
		/// Get the list of elements in the specified XML file.
		/// </summary>
		/// <param name="xmlFile">String - the URI of the downloaded XML file.</param>
		public void getXml( string xmlFile )
		{
			// Replaces any earlier list, so a parser holds the elements of one source at a time.
			elementList = getElementList( xmlFile, namespaceURI, name );
		}

		/// <summary>
		/// Get the list of elements in the specified XML string data.
		/// </summary>
		/// <param name="xmlData">String - the URI containing the XML element.</param>
		public void getXmlFromString( string xmlData )
		{
			// The string is encoded as UTF-8 bytes before parsing, so a declared encoding other
			// than UTF-8 in the data would not match the bytes.
			byte[] encodedBytes = System.Text.Encoding.UTF8.GetBytes( xmlData );
			using( MemoryStream memStream = new MemoryStream(encodedBytes) )
			{
				// The element list is built while the stream is open; the stream is disposed on
				// leaving the block.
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
			// The id attribute is what the writer emits as the record identifier.
			return getAttribute( element, attributeName );
		}

		/// <summary>
		/// Return the value contained in the type element with the specified instance of item.
		/// </summary>
		/// <param name="name">String - the label of the field.</param>
		/// <returns>Type ID.</returns>
		public string getTypeID( string name)
		{
			// This overload looks a record up by its id attribute value rather than taking an
			// element.
			return( getText( name, attributeName, "typeID") );
		}

		/// <summary>
		/// Return the value contained in the type element with the specified element.
		/// </summary>
		/// <param name="element">XmlElement - element of the Occurrence xml file.</param>
		/// <returns>Type ID.</returns>
		public string getTypeID( XmlElement element )
		{
			// Element names here must match those written by XmlCalrinixDataOptionWriter exactly,
			// since lookup is by name.
			return( getText( element, "typeID" ) );
		}

		/// <summary>
		/// Return the value contained in the name element with the specified instance of item.
		/// </summary>
		/// <param name="name">String - the label of the field.</param>
		/// <returns>Name.</returns>
		public string getName( string name)
		{
			return( getText( name, attributeName, "name") );
		}

		/// <summary>
		/// Return the value contained in the name element with the specified element.
		/// </summary>
		/// <param name="element">XmlElement - element of the Occurrence xml file.</param>
		/// <returns>Name.</returns>
		public string getName( XmlElement element )
		{
			return( getText( element, "name" ) );
		}

		/// <summary>
		/// Return the value contained in the inUse element with the specified instance of item.
		/// </summary>
		/// <param name="name">String - the label of the field.</param>
		/// <returns>In Use Option.</returns>
		public string getInUse( string name)
		{
			return( getText( name, attributeName, "inUse") );
		}

		/// <summary>
		/// Return the value contained in the inUse element with the specified element.
		/// </summary>
		/// <param name="element">XmlElement - element of the Occurrence xml file.</param>
		/// <returns>In Use Option.</returns>
		public string getInUse( XmlElement element )
		{
			// Returns the text as stored, e.g. "True" or "False" from bool.ToString, not a parsed
			// bool.
			return( getText( element, "inUse" ) );
		}

		/// <summary>
		/// Return the value contained in the canDelete element with the specified instance of item.
		/// </summary>
		/// <param name="name">String - the label of the field.</param>
		/// <returns>Can DElete Option.</returns>
		public string getCanDelete( string name)
		{
			return( getText( name, attributeName, "canDelete") );
		}

		/// <summary>
		/// Return the value contained in the canDelete element with the specified element.
		/// </summary>
		/// <param name="element">XmlElement - element of the Occurrence xml file.</param>
		/// <returns>Can DElete Option.</returns>
		public string getCanDelete( XmlElement element )
		{
			return( getText( element, "canDelete" ) );
		}
	}
}
