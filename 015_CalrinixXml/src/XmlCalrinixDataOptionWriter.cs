using System;
using System.Diagnostics;
using System.Xml;

namespace Calrinix.Xml
{
	/// <summary>
	/// Write XML File with DataOption information.
	/// </summary>
	public class XmlCalrinixDataOptionWriter : CalrinixXmlWriter
	{
		public XmlCalrinixDataOptionWriter()
		{
			setProperties();
		}

		/// <summary>
		/// The file name is kept so appendElement can reload existing options.
		/// </summary>
		public XmlCalrinixDataOptionWriter( String filename )
		{
			xmlDocument = filename;
			setProperties();
		}

		/// <summary>
		/// Set properties for writing XML information into the file.
		/// </summary>
		private void setProperties()
		{
			// The namespace must match XmlCalrinixDataOptionParser's namespaceURI or existing options
			// are dropped on append.
			localName = "XMLCalrinixDataOption";
			ns = "xsdXMLCalrinixDataOptionSchema";
			attributeValue = "xsdXMLCalrinixDataOptionSchema CalrinixDataOptionManifest.xsd";
		}

		/// <summary>
		/// Write information to the XML file.
		/// </summary>
		/// <param name="id">long - identifier of an CalrinixDataOption</param>
		/// <param name="typeID">long - identifier of an DataOption</param>
		/// <param name="name">String - name of option</param>
		/// <param name="inUse">bool - is the option in use</param>
		/// <param name="canDelete">bool - is the option in deletable?</param>
		private void writeElement( String id, String typeID, String name, String inUse, String canDelete )
		{
			if( xmlTextWriter != null )
			{
				// id is the attribute; the parser's getID reads it back by that name.
				xmlTextWriter.WriteStartElement( prefix, "CalrinixDataOption", ns );
				xmlTextWriter.WriteStartAttribute( prefix, "id", ns );
				xmlTextWriter.WriteString( id );
				xmlTextWriter.WriteEndAttribute();

				xmlTextWriter.WriteStartElement( prefix, "typeID", ns );
				xmlTextWriter.WriteString( typeID );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "name", ns );
				xmlTextWriter.WriteString( name );
				xmlTextWriter.WriteEndElement();

				// inUse and canDelete hold "True" or "False" when written by this class.
				xmlTextWriter.WriteStartElement( prefix, "inUse", ns );
				xmlTextWriter.WriteString( inUse );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "canDelete", ns );
				xmlTextWriter.WriteString( canDelete );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteEndElement();
			}
		}

		/// <summary>
		/// Add an element as the root element to a XML file.
		/// </summary>
		/// <param name="id">long - identifier of a CalrinixDataOptions</param>
		/// <param name="typeID">long - identifier of an DataOption</param>
		/// <param name="name">String - name of option</param>
		/// <param name="inUse">bool - is the option in use</param>
		/// <param name="canDelete">bool - is the option in deletable?</param>
		/// <returns>bool - true upon success, otherwise false.</returns>
		public bool addElement( long id, long typeID, String name, bool inUse, bool canDelete )
		{
			bool rc = false;

			try
			{
				if( xmlTextWriter != null )
				{
					// Writes only into an already open writer; false when none is open.
					writeElement( id.ToString(), typeID.ToString(), name, inUse.ToString(), canDelete.ToString() );
					rc = true;
				}
			}
			catch(Exception e)
			{
				Trace.WriteLine( e.Message );
				throw e;
			}

			return rc;
		}

		/// <summary>
		/// Append an element as the root element to a XML file.
		/// </summary>
		/// <param name="id">long - identifier of a CalrinixDataOptions</param>
		/// <param name="typeID">long - identifier of an DataOption</param>
		/// <param name="name">String - name of option</param>
		/// <param name="inUse">bool - is the option in use</param>
		/// <param name="canDelete">bool - is the option in deletable?</param>
		/// <returns>bool - true upon success, otherwise false.</returns>
		// Note that this will delete any xml markup that is not considered part of the calrinix landscape and may
		// overwrite any calrinix attribute settings again unless they are looked for within each element (e.g. id?).
		public bool appendElement( long id, long typeID, String name, bool inUse, bool canDelete )
		{
			bool rc = false;
			try
			{
				XmlCalrinixDataOptionParser xmlDataOptionParser = new XmlCalrinixDataOptionParser();
				// All existing options are loaded before openWriter.
				xmlDataOptionParser.getXml( xmlDocument );
				XmlNodeList elementNodeList = xmlDataOptionParser.getElementList();
				openWriter();
				if( xmlTextWriter != null )
				{
					if( elementNodeList != null )
					{
						foreach( XmlElement element in elementNodeList )
						{
							// Each existing option is rewritten unchanged; an existing option with
							// the same id is not replaced, so duplicates can result.
							writeElement( xmlDataOptionParser.getID(element),
										  xmlDataOptionParser.getTypeID(element),
										  xmlDataOptionParser.getName(element),
										  xmlDataOptionParser.getInUse(element),
										  xmlDataOptionParser.getCanDelete(element) );
						}
					}
					// The new option always goes last.
					writeElement( id.ToString(), typeID.ToString(), name, inUse.ToString(), canDelete.ToString() );
					// Closed only on success; an exception leaves the writer open.
					closeWriter();
					rc = true;
				}
			}
			catch(Exception e)
			{
				Trace.WriteLine( e.Message );
				throw e;
			}
			return rc;
		}
	}
}
