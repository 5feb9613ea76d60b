/*
 * Writes client records as Excellence elements under an XMLExcellence root in the
 * xsdXMLExcellenceSchema namespace, each keyed by a clientID attribute, using CalrinixXmlWriter's
 * shared writer and its open and close sequence. The public methods take typed values and turn
 * them into text before writing: dates in the universal sortable format or as empty text, and
 * numbers and the flag through ToString. addElement writes into a file already opened with
 * openWriter. appendElement reads the existing records through XmlExcellenceParser, rewrites the
 * file with them followed by the new record, and closes it.
 */
using System;
using System.Diagnostics;
using System.Xml;

namespace Calrinix.Xml
{
	public class XmlExcellenceWriter : CalrinixXmlWriter
	{
		#region Constructors/Destructors

		public XmlExcellenceWriter()
		{
			setProperties();
		}

		public XmlExcellenceWriter(string filename)
		{
			xmlDocument = filename;
			setProperties();
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Sets the root name, namespace and schemaLocation that openWriter writes; both
		/// constructors call it so these are in place before a file is opened.
		/// </summary>
		private void setProperties()
		{
			localName = "XMLExcellence";
			ns = "xsdXMLExcellenceSchema";
			attributeValue = "xsdXMLExcellenceSchema ExcellenceManifest.xsd";
		}

		/// <summary>
		/// Writes one Excellence element with clientID as a prefixed attribute and one child per
		/// field in a fixed order. The last WriteEndElement closes the record, so the next record
		/// starts as a sibling under the root.
		/// </summary>
		private void writeElement(string clientID,
			string status,
			string dateApplied,
			string dateAccepted,
			string email,
			string employees,
			string withoutContracts,
			string withoutAppraisalScheduled,
			string certifyUpdates,
			string startersWithoutProcess)
		{
			if (xmlTextWriter != null)
			{
				xmlTextWriter.WriteStartElement(prefix, "Excellence", ns);

				xmlTextWriter.WriteStartAttribute(prefix, "clientID", ns);
				xmlTextWriter.WriteString(clientID);
				xmlTextWriter.WriteEndAttribute();

				xmlTextWriter.WriteStartElement(prefix, "status", ns);
				xmlTextWriter.WriteString(status);
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement(prefix, "dateApplied", ns);
				xmlTextWriter.WriteString(dateApplied);
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement(prefix, "dateAccepted", ns);
				xmlTextWriter.WriteString(dateAccepted);
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement(prefix, "email", ns);
				xmlTextWriter.WriteString(email);
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement(prefix, "employees", ns);
				xmlTextWriter.WriteString(employees);
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement(prefix, "withoutContracts", ns);
				xmlTextWriter.WriteString(withoutContracts);
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement(prefix, "withoutAppraisalScheduled", ns);
				xmlTextWriter.WriteString(withoutAppraisalScheduled);
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement(prefix, "certifyUpdates", ns);
				xmlTextWriter.WriteString(certifyUpdates);
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement(prefix, "startersWithoutProcess", ns);
				xmlTextWriter.WriteString(startersWithoutProcess);
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteEndElement();
			}
		}

		#endregion

		#region Public Methods

		public bool addElement(string clientID,
			string status,
			DateTime dateApplied,
			DateTime dateAccepted,
			string email,
			int employees,
			int withoutContracts,
			int withoutAppraisalScheduled,
			bool certifyUpdates,
			int startersWithoutProcess)
		{
			bool success = false;
			try
			{
				if (xmlTextWriter != null)
				{
					// DateTime.MinValue means no date and is written as an empty element. Any
					// other value uses format "u", yyyy-MM-dd HH:mm:ssZ, which formats the value
					// as given without converting it to UTC.
					string applied = dateApplied == DateTime.MinValue ? string.Empty : dateApplied.ToString("u");
					string accepted = dateAccepted == DateTime.MinValue ? string.Empty : dateAccepted.ToString("u");

					// The int counts become decimal text, so 5 gives "5", and certifyUpdates gives
					// "True" or "False".
					writeElement(clientID,
						status,
						applied,
						accepted,
						email,
						employees.ToString(),
						withoutContracts.ToString(),
						withoutAppraisalScheduled.ToString(),
						certifyUpdates.ToString(),
						startersWithoutProcess.ToString());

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
		/// Needs no openWriter or closeWriter around it, because it opens, rewrites and closes the
		/// file itself; a writer already opened through openWriter is replaced.
		/// </summary>
		public bool appendElement(string clientID,
			string status,
			DateTime dateApplied,
			DateTime dateAccepted,
			string email,
			int employees,
			int withoutContracts,
			int withoutAppraisalScheduled,
			bool certifyUpdates,
			int startersWithoutProcess)
		{
			bool success = false;
			try
			{
				// Read the current list of elements back.
				XmlExcellenceParser parser = new XmlExcellenceParser();
				// Reading must finish before openWriter, which recreates the file and would
				// otherwise discard the existing records.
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
							// Existing values are written back as the text the parser returns, so
							// earlier dates and flags are not reformatted.
							writeElement(parser.getClientID(element),
								parser.getStatus(element),
								parser.getDateApplied(element),
								parser.getDateAccepted(element),
								parser.getEmail(element),
								parser.getEmployees(element),
								parser.getWithoutContracts(element),
								parser.getWithoutAppraisalScheduled(element),
								parser.getCertifyUpdates(element),
								parser.getStartersWithoutProcess(element));
						}
					}

					// Append the new node here.
					string applied = dateApplied == DateTime.MinValue ? string.Empty : dateApplied.ToString("u");
					string accepted = dateAccepted == DateTime.MinValue ? string.Empty : dateAccepted.ToString("u");

					writeElement(clientID,
						status,
						applied,
						accepted,
						email,
						employees.ToString(),
						withoutContracts.ToString(),
						withoutAppraisalScheduled.ToString(),
						certifyUpdates.ToString(),
						startersWithoutProcess.ToString());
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
