using System;
using System.Diagnostics;
using System.Xml;

namespace Calrinix.Xml
{
	/// <summary>
	/// Write XML File with login information.
	/// </summary>
	public class XmlCalrinixLoginWriter : CalrinixXmlWriter
	{
		public XmlCalrinixLoginWriter()
		{
			// Without a file name appendElement cannot read prior logins.
			setProperties();
		}

		public XmlCalrinixLoginWriter( String filename )
		{
			xmlDocument = filename;
			setProperties();
		}

		/// <summary>
		/// Set properties for writing XML information into the file.
		/// </summary>
		private void setProperties()
		{
			localName = "XMLCalrinixLogin";
			ns = "xsdXMLCalrinixLoginSchema";
			attributeValue = "xsdXMLCalrinixLoginSchema CalrinixLoginManifest.xsd";
		}

		/// <summary>
		/// Write information to the XML file.
		/// </summary>
		/// <param name="userID">String - User ID</param>
		/// <param name="lastLogin">String - Last Login</param>
		private void writeElement( String userID, String lastLogin )
		{
			// A null writer makes this a silent no-op.
			if( xmlTextWriter != null )
			{
				xmlTextWriter.WriteStartElement( prefix, "CalrinixLogin", ns );
				xmlTextWriter.WriteStartAttribute( prefix, "userID", ns );
				xmlTextWriter.WriteString( userID );
				xmlTextWriter.WriteEndAttribute();

				xmlTextWriter.WriteStartElement( prefix, "LastLogin", ns );
				xmlTextWriter.WriteString( lastLogin );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteEndElement();
			}
		}

		/// <summary>
		/// Add an element as the root element to a XML file.
		/// </summary>
		/// <param name="userID">String - User ID</param>
		/// <param name="lastLogin">String - Last Login</param>
		/// <returns>bool - true upon success, otherwise false.</returns>
		// This function assumes that <topic id ="idName"> is the root element of the XML file.
		public bool addElement( String userID, String lastLogin )
		{
			bool rc = false;

			try
			{
				if( xmlTextWriter != null )
				{
					// Both values are written exactly as given, so the caller fixes the format of
					// lastLogin.
					writeElement( userID, lastLogin );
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
		/// <param name="userID">String - User ID</param>
		/// <param name="lastLogin">String - Last Login</param>
		/// <returns>bool - true upon success, otherwise false.</returns>
		// Note that this will delete any xml markup that is not considered part of the calrinix landscape and may
		// overwrite any calrinix attribute settings again unless they are looked for within each element (e.g. id?).
		public bool appendElement( String userID, String lastLogin )
		{
			bool rc = false;
			try
			{
				XmlCalrinixLoginParser xmlLoginParser = new XmlCalrinixLoginParser();
				// Prior logins are read before the writer is opened on the same file.
				xmlLoginParser.getXml( xmlDocument );
				XmlNodeList elementNodeList = xmlLoginParser.getElementList();
				openWriter();
				if( xmlTextWriter != null )
				{
					if( elementNodeList != null )
					{
						foreach( XmlElement element in elementNodeList )
						{
							// Each existing login is rewritten in file order, and the new one is
							// added after them; duplicate user IDs are not merged.
							writeElement( xmlLoginParser.getUserID(element),
										  xmlLoginParser.getLastLogin(element) );
						}
					}
					writeElement( userID,
								  lastLogin );

					// True is returned only once the file has been closed after the full rewrite.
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
