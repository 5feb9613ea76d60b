using System;
using System.Diagnostics;
using System.Xml;

namespace Calrinix.Xml
{
	/// <summary>
	/// Write XML File with Calrinix/TaskLIst.cs information.
	/// </summary>
	public class XmlTaskListWriter : CalrinixXmlWriter
	{
		public XmlTaskListWriter()
		{
			setProperties();
		}

		public XmlTaskListWriter( String filename )
		{
			// The file name is kept for appendElement to read back existing entries.
			xmlDocument = filename;
			setProperties();
		}

		/// <summary>
		/// Set properties for writing XML information into the file.
		/// </summary>
		private void setProperties()
		{
			// Root, namespace and schema name; the namespace must match XmlTaskListParser.
			localName = "XMLTaskList";
			ns = "xsdXMLTaskListSchema";
			attributeValue = "xsdXMLTaskListSchema TaskListManifest.xsd";
		}

		/// <summary>
		/// Write information to the XML file.
		/// </summary>
		/// <param name="taskID">long - identifier of a TaskList.cs.</param>
		/// <param name="taskType">String - task type.</param>
		/// <param name="description">String - description of the task.</param>
		/// <param name="dueDate">DateTime - the date the task is due.</param>
		/// <param name="taskWarning">int - number of days before task is due to warn.</param>
		private void writeElement( String taskID, String taskType, String description, String dueDate, String taskWarning )
		{
			if( xmlTextWriter != null )
			{
				// taskID is the attribute; the other four fields are child elements.
				xmlTextWriter.WriteStartElement( prefix, "TaskList", ns );
				xmlTextWriter.WriteStartAttribute( prefix, "taskID", ns );
				xmlTextWriter.WriteString( taskID );
				xmlTextWriter.WriteEndAttribute();

				xmlTextWriter.WriteStartElement( prefix, "taskType", ns );
				xmlTextWriter.WriteString( taskType );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "description", ns );
				xmlTextWriter.WriteString( description );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "dueDate", ns );
				xmlTextWriter.WriteString( dueDate );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "taskWarning", ns );
				xmlTextWriter.WriteString( taskWarning );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteEndElement();
			}
		}

		/// <summary>
		/// Add an element as the root element to a XML file.
		/// </summary>
		/// <param name="taskID">long - identifier of a TaskList.cs.</param>
		/// <param name="taskType">String - task type.</param>
		/// <param name="description">String - description of the task.</param>
		/// <param name="dueDate">DateTime - the date the task is due.</param>
		/// <param name="taskWarning">int - number of days before task is due to warn.</param>
		/// <returns>bool - true upon success, otherwise false.</returns>
		// This function assumes that <topic id ="idName"> is the root element of the XML file.
		public bool addElement( long taskID, String taskType, String description, DateTime dueDate, int taskWarning )
		{
			bool rc = false;

			try
			{
				if( xmlTextWriter != null )
				{
					// An unset due date (MinValue) is stored as an empty string; otherwise "u"
					// format, e.g. "2020-03-05 00:00:00Z".
					String dueDateString = dueDate == DateTime.MinValue ? String.Empty : dueDate.ToString( "u" );
					writeElement( taskID.ToString(), taskType, description, dueDateString, taskWarning.ToString() );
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
		/// <param name="taskID">long - identifier of a TaskList.cs.</param>
		/// <param name="taskType">String - task type.</param>
		/// <param name="description">String - description of the task.</param>
		/// <param name="dueDate">DateTime - the date the task is due.</param>
		/// <param name="taskWarning">int - number of days before task is due to warn.</param>
		/// <returns>bool - true upon success, otherwise false.</returns>
		// Note that this will delete any xml markup that is not considered part of the calrinix landscape and may
		// overwrite any calrinix attribute settings again unless they are looked for within each element (e.g. id?).
		public bool appendElement( long taskID, String taskType, String description, DateTime dueDate, int taskWarning )
		{
			bool rc = false;
			try
			{
				XmlTaskListParser xmlTaskListParser = new XmlTaskListParser();
				// Existing entries are read before the file is reopened for writing.
				xmlTaskListParser.getXml( xmlDocument );
				XmlNodeList elementNodeList = xmlTaskListParser.getElementList();
				openWriter();
				if( xmlTextWriter != null )
				{
					if( elementNodeList != null )
					{
						foreach( XmlElement element in elementNodeList )
						{
							// Stored strings are copied unchanged, so empty due dates stay empty.
							writeElement( xmlTaskListParser.getTaskID(element),
										  xmlTaskListParser.getTaskType(element),
										  xmlTaskListParser.getDescription(element),
										  xmlTaskListParser.getDueDate(element),
										  xmlTaskListParser.getTaskWarning(element) );
						}
					}
					{
						// Same MinValue rule as addElement.
						String dueDateString = dueDate == DateTime.MinValue ? String.Empty : dueDate.ToString( "u" );
						writeElement( taskID.ToString(), taskType, description, dueDateString, taskWarning.ToString() );

						// Closed only after the new entry is written; exceptions leave it open.
						closeWriter();
						rc = true;
					}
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
