/*
 * Writes record files as indented UTF-8 XML: a root element in a subclass's namespace, carrying an
 * xsi:schemaLocation attribute, followed by one child element per record. The base class holds the
 * shared writer and the root's name, namespace and schema location, which each subclass fills in
 * through setProperties in its constructors before anything is written. Callers open the file with
 * openWriter, add records, then call closeWriter, which ends the root element and closes the file.
 * The company subclass's appendElement instead reads the existing records back through a parser,
 * reopens the file, rewrites those records plus the new one, and closes it itself.
 */
using System;
using System.Text;
using System.Xml;
using System.Diagnostics;

namespace Calrinix.Xml
{
	/// <summary>
	/// XmlWriter base class.
	/// </summary>
	public class CalrinixXmlWriter
	{
		#region Declarations

		/// <summary>
		/// Elements and the id attribute are written with this prefix bound to ns, so for the
		/// company writer the root comes out as xf:XMLCalrinixCompany.
		/// </summary>
		protected const string prefix = "xf";
		/// <summary>
		/// Stays null until openWriter creates it; the write methods check for null and write
		/// nothing, returning false where they return a result.
		/// </summary>
		protected XmlTextWriter xmlTextWriter;
		/// <summary>
		/// Path of the output file; when it is empty, openWriter creates no writer.
		/// </summary>
		protected string xmlDocument = string.Empty;
		/// <summary>
		/// Root element name, namespace URI and schemaLocation value are empty here and set by
		/// subclasses, because writeStartDocument builds the root element from them.
		/// </summary>
		protected string localName = string.Empty;
		protected string ns = string.Empty;
		protected string attributeValue = string.Empty;

		#endregion

		#region Constructors/Destructors

		public CalrinixXmlWriter()
		{
		}

		public CalrinixXmlWriter(string filename)
		{
			xmlDocument = filename;
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Writes the XML declaration and opens the root element. The root stays open while records
		/// are added, until closeWriter's WriteEndDocument closes it. The xsi prefix is bound to
		/// the XML Schema instance namespace, so attributeValue, a namespace and schema file pair,
		/// is read as a schemaLocation hint.
		/// </summary>
		protected void writeStartDocument()
		{
			if (xmlTextWriter != null)
			{
				xmlTextWriter.Formatting = Formatting.Indented;
				xmlTextWriter.WriteStartDocument();
				xmlTextWriter.WriteStartElement(prefix, localName, ns);
				xmlTextWriter.WriteAttributeString("xsi", "schemaLocation", "http://www.w3.org/2001/XMLSchema-instance", attributeValue);
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Creates the writer over xmlDocument and writes the document start. The XmlTextWriter
		/// file constructor creates the file or truncates an existing one, so records already in it
		/// are lost unless they were read first, as appendElement does.
		/// </summary>
		public bool openWriter()
		{
			bool success = false;
			try
			{
				if (xmlDocument.Length > 0)
					xmlTextWriter = new XmlTextWriter(xmlDocument, Encoding.UTF8);

				if (xmlTextWriter != null)
				{
					writeStartDocument();
					success = true;
				}
			}
			catch (Exception exc)
			{
				throw exc;
			}
			return success;
		}

		/// <summary>
		/// WriteEndDocument closes the root and any element still open, then Close flushes the
		/// output to the file; call it once, after the last record.
		/// </summary>
		public void closeWriter()
		{
			try
			{
				if (xmlTextWriter != null)
				{
					xmlTextWriter.WriteEndDocument();
					xmlTextWriter.Close();
				}
			}
			catch (Exception exc)
			{
				throw exc;
			}
		}

		#endregion
	}

	/// <summary>
	/// Writes company records under the root element, one CalrinixCompany element per record with
	/// its id as an attribute.
	/// </summary>
	public class XmlCalrinixCompanyWriter : CalrinixXmlWriter
	{
		#region Constructors/Destructors

		public XmlCalrinixCompanyWriter()
		{
			setProperties();
		}

		public XmlCalrinixCompanyWriter(string filename)
		{
			xmlDocument = filename;
			setProperties();
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Names the root XMLCalrinixCompany in the xsdXMLCalrinixCompanySchema namespace; both
		/// constructors call this so the values are set before openWriter uses them.
		/// </summary>
		private void setProperties()
		{
			localName = "XMLCalrinixCompany";
			ns = "xsdXMLCalrinixCompanySchema";
			attributeValue = "xsdXMLCalrinixCompanySchema CalrinixCompanyManifest.xsd";
		}

		/// <summary>
		/// Writes one CalrinixCompany element: the id as a prefixed attribute in ns, then one child
		/// per field in a fixed order, with WriteString escaping markup characters. The final
		/// WriteEndElement closes the record, so the next one is written as a sibling under the
		/// root.
		/// </summary>
		private void writeElement(string id,
			string name,
			string address1,
			string address2,
			string address3,
			string address4,
			string postcode,
			string telephone,
			string fax,
			string email,
			string www)
		{
			if (xmlTextWriter != null)
			{
				xmlTextWriter.WriteStartElement(prefix, "CalrinixCompany", ns);

				xmlTextWriter.WriteStartAttribute(prefix, "id", ns);
				xmlTextWriter.WriteString(id);
				xmlTextWriter.WriteEndAttribute();

				xmlTextWriter.WriteStartElement(prefix, "name", ns);
				xmlTextWriter.WriteString(name);
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement(prefix, "address1", ns);
				xmlTextWriter.WriteString(address1);
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement(prefix, "address2", ns);
				xmlTextWriter.WriteString(address2);
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement(prefix, "address3", ns);
				xmlTextWriter.WriteString(address3);
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement(prefix, "address4", ns);
				xmlTextWriter.WriteString(address4);
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement(prefix, "postcode", ns);
				xmlTextWriter.WriteString(postcode);
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement(prefix, "telephone", ns);
				xmlTextWriter.WriteString(telephone);
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement(prefix, "fax", ns);
				xmlTextWriter.WriteString(fax);
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement(prefix, "email", ns);
				xmlTextWriter.WriteString(email);
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement(prefix, "www", ns);
				xmlTextWriter.WriteString(www);
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteEndElement();
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Writes one record into the file opened by openWriter; the long id becomes text, so 42 is
		/// written as "42". It returns false without writing when no file is open, and write errors
		/// are traced and rethrown.
		/// </summary>
		public bool addElement(long id,
			string name,
			string address1,
			string address2,
			string address3,
			string address4,
			string postcode,
			string telephone,
			string fax,
			string email,
			string www)
		{
			bool success = false;
			try
			{
				if (xmlTextWriter != null)
				{
					writeElement(id.ToString(), name, address1, address2, address3, address4, postcode, telephone, fax, email, www);
					success = true;
				}
			}
			catch (Exception exc)
			{
				Trace.WriteLine(exc.Message);
				throw exc;
			}
			return success;
		}

		/// <summary>
		/// Opens, rewrites and closes the file itself, so it needs no openWriter or closeWriter
		/// around it; any writer already opened through openWriter is replaced.
		/// </summary>
		public bool appendElement(long id,
			string name,
			string address1,
			string address2,
			string address3,
			string address4,
			string postcode,
			string telephone,
			string fax,
			string email,
			string www)
		{
			bool success = false;
			try
			{
				// Read the current list of elements back.
				XmlCalrinixCompanyParser parser = new XmlCalrinixCompanyParser();
				// The file is read before openWriter, because opening the writer truncates the
				// file and the existing records would be gone.
				parser.getXml(xmlDocument);
				XmlNodeList list = parser.getElementList();

				// Add them to the file first.
				openWriter();
				if (xmlTextWriter != null)
				{
					// Add all the original nodes to the file.
					if (list != null)
					{
						foreach (XmlElement element in list)
						{
							// Existing values are copied as the text the parser returns, so
							// earlier records keep their stored form.
							writeElement(parser.getID(element),
								parser.getName(element),
								parser.getAddress1(element),
								parser.getAddress2(element),
								parser.getAddress3(element),
								parser.getAddress4(element),
								parser.getPostcode(element),
								parser.getTelephone(element),
								parser.getFax(element),
								parser.getEmail(element),
								parser.getWWW(element));
						}
					}

					// Append the new node here.
					writeElement(id.ToString(), name, address1, address2, address3, address4, postcode, telephone, fax, email, www);
					closeWriter();
					success = true;
				}
			}
			catch (Exception exc)
			{
				Trace.WriteLine(exc.Message);
				throw exc;
			}
			return success;
		}

		#endregion
	}
}
