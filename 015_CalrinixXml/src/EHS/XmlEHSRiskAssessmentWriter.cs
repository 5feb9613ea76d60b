using System;
using System.Diagnostics;
using System.Xml;

namespace Calrinix.Xml.EHS
{
	/// <summary>
	/// Write XML File with Calrinix/EHS/RiskAssessment.cs information.
	/// </summary>
	public class XmlEHSRiskAssessmentWriter : CalrinixXmlWriter
	{
		public XmlEHSRiskAssessmentWriter()
		{
			setProperties();
		}

		/// <summary>
		/// The file name is passed to the base class here.
		/// </summary>
		public XmlEHSRiskAssessmentWriter( String filename ) : base( filename )
		{
			setProperties();
		}

		/// <summary>
		/// Set properties for writing XML information into the file.
		/// </summary>
		private void setProperties()
		{
			// The namespace must match the one XmlEHSRiskAssessmentParser searches, or
			// appendElement keeps no existing records.
			localName = "XMLEHSRiskAssessment";
			ns = "xsdXMLEHSRiskAssessmentSchema";
			attributeValue = "xsdXMLEHSRiskAssessmentSchema EHSRiskAssessmentManifest.xsd";
		}

		/// <summary>
		/// Write information to the XML file.
		/// </summary>
		/// <param name="riskID">long - identifier of a EHSRiskAssessment.cs.</param>
		/// <param name="subject">String - subject.</param>
		/// <param name="locationID">long - identifier of a Location</param>
		/// <param name="categoryID">long - identifier of a EHSCategory</param>
		/// <param name="dateAssessed">DateTime - the date the task is due.</param>
		/// <param name="employees">bool - employees</param>
		/// <param name="youngPersons">bool - youngPersons</param>
		/// <param name="contractorsVisitors">bool - contractorsVisitors</param>
		/// <param name="pregnantWorkers">bool - pregnantWorkers</param>
		/// <param name="generalPublic">bool - generalPublic</param>
		/// <param name="others">String - others</param>
		/// <param name="likelihood">int - likelihood</param>
		/// <param name="severity">int - severity</param>
		/// <param name="progress">int - progress</param>
		/// <param name="reassessmentDate">DateTime - reassessmentDate</param>
		/// <param name="scheduleForID">long - SRAHazardID.</param>
		private void writeElement( String riskID, String subject, String locationID, String categoryID, String dateAssessed,
								   String employees, String youngPersons, String contractorsVisitors, String pregnantWorkers,
								   String generalPublic, String others, String likelihood, String severity, String progress,
								   String reassessmentDate, String scheduleForID )
		{
			if( xmlTextWriter != null )
			{
				// riskID is the only attribute; every other field is a child element.
				xmlTextWriter.WriteStartElement( prefix, "EHSRiskAssessment", ns );
				xmlTextWriter.WriteStartAttribute( prefix, "riskID", ns );
				xmlTextWriter.WriteString( riskID );
				xmlTextWriter.WriteEndAttribute();

				xmlTextWriter.WriteStartElement( prefix, "subject", ns );
				xmlTextWriter.WriteString( subject );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "locationID", ns );
				xmlTextWriter.WriteString( locationID );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "categoryID", ns );
				xmlTextWriter.WriteString( categoryID );
				xmlTextWriter.WriteEndElement();

				// dateAssessed and reassessmentDate are written as preformatted strings.
				xmlTextWriter.WriteStartElement( prefix, "dateAssessed", ns );
				xmlTextWriter.WriteString( dateAssessed );
				xmlTextWriter.WriteEndElement();

				// The five people-at-risk flags hold "True" or "False" when written by this class.
				xmlTextWriter.WriteStartElement( prefix, "employees", ns );
				xmlTextWriter.WriteString( employees );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "youngPersons", ns );
				xmlTextWriter.WriteString( youngPersons );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "contractorsVisitors", ns );
				xmlTextWriter.WriteString( contractorsVisitors );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "pregnantWorkers", ns );
				xmlTextWriter.WriteString( pregnantWorkers );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "generalPublic", ns );
				xmlTextWriter.WriteString( generalPublic );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "others", ns );
				xmlTextWriter.WriteString( others );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "likelihood", ns );
				xmlTextWriter.WriteString( likelihood );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "severity", ns );
				xmlTextWriter.WriteString( severity );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "progress", ns );
				xmlTextWriter.WriteString( progress );
				xmlTextWriter.WriteEndElement();

				// May be an empty element when no reassessment date was given.
				xmlTextWriter.WriteStartElement( prefix, "reassessmentDate", ns );
				xmlTextWriter.WriteString( reassessmentDate );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "scheduleForID", ns );
				xmlTextWriter.WriteString( scheduleForID );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteEndElement();
			}
		}

		/// <summary>
		/// Add an element as the root element to a XML file.
		/// </summary>
		/// <param name="riskID">long - identifier of a EHSRiskAssessment.cs.</param>
		/// <param name="subject">String - subject.</param>
		/// <param name="locationID">long - identifier of a Location</param>
		/// <param name="categoryID">long - identifier of a EHSTaskCategory</param>
		/// <param name="dateAssessed">DateTime - the date the task is due.</param>
		/// <param name="employees">bool - employees</param>
		/// <param name="youngPersons">bool - youngPersons</param>
		/// <param name="contractorsVisitors">bool - contractorsVisitors</param>
		/// <param name="pregnantWorkers">bool - pregnantWorkers</param>
		/// <param name="generalPublic">bool - generalPublic</param>
		/// <param name="others">String - others</param>
		/// <param name="likelihood">int - likelihood</param>
		/// <param name="severity">int - severity</param>
		/// <param name="progress">int - progress</param>
		/// <param name="reassessmentDate">DateTime - reassessmentDate</param>
		/// <param name="scheduleForID">long - SRAHazardID.</param>
		/// <returns>bool - true upon success, otherwise false.</returns>
		// This function assumes that <topic id ="idName"> is the root element of the XML file.
		public bool addElement( long riskID, String subject, long locationID, long categoryID, DateTime dateAssessed,
								bool employees, bool youngPersons, bool contractorsVisitors, bool pregnantWorkers,
								bool generalPublic, String others, int likelihood, int severity, int progress,
								DateTime reassessmentDate, long scheduleForID )
		{
			bool rc = false;

			try
			{
				// No writer open means false is returned and nothing is written.
				if( xmlTextWriter != null )
				{
					// dateAssessed is always formatted with "u", even when it is MinValue.
					writeElement( riskID.ToString(), subject, locationID.ToString(), categoryID.ToString(),
								  dateAssessed.ToString( "u" ), employees.ToString(), youngPersons.ToString(),
								  contractorsVisitors.ToString(), pregnantWorkers.ToString(), generalPublic.ToString(),
								  others, likelihood.ToString(),  severity.ToString(), progress.ToString(),
								  reassessmentDate == DateTime.MinValue ? String.Empty : reassessmentDate.ToString( "u" ), 
								  scheduleForID.ToString() );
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
		/// <param name="riskID">long - identifier of a EHSRiskAssessment.cs.</param>
		/// <param name="subject">String - subject.</param>
		/// <param name="locationID">long - identifier of a Location</param>
		/// <param name="categoryID">long - identifier of a EHSTaskCategory</param>
		/// <param name="dateAssessed">DateTime - the date the task is due.</param>
		/// <param name="employees">bool - employees</param>
		/// <param name="youngPersons">bool - youngPersons</param>
		/// <param name="contractorsVisitors">bool - contractorsVisitors</param>
		/// <param name="pregnantWorkers">bool - pregnantWorkers</param>
		/// <param name="generalPublic">bool - generalPublic</param>
		/// <param name="others">String - others</param>
		/// <param name="likelihood">int - likelihood</param>
		/// <param name="severity">int - severity</param>
		/// <param name="progress">int - progress</param>
		/// <param name="reassessmentDate">DateTime - reassessmentDate</param>
		/// <param name="scheduleForID">long - SRAHazardID.</param>
		/// <returns>bool - true upon success, otherwise false.</returns>
		// Note that this will delete any xml markup that is not considered part of the calrinix landscape and may
		// overwrite any calrinix attribute settings again unless they are looked for within each element (e.g. id?).
		public bool appendElement( long riskID, String subject, long locationID, long categoryID, DateTime dateAssessed,
								   bool employees, bool youngPersons, bool contractorsVisitors, bool pregnantWorkers,
								   bool generalPublic, String others, int likelihood, int severity, int progress,
								   DateTime reassessmentDate, long scheduleForID )
		{
			bool rc = false;
			try
			{
				XmlEHSRiskAssessmentParser xmlRiskAssessmentParser = new XmlEHSRiskAssessmentParser();
				// Existing assessments are read before the writer reopens the file.
				xmlRiskAssessmentParser.getXml( xmlDocument );
				XmlNodeList elementNodeList = xmlRiskAssessmentParser.getElementList();
				openWriter();
				if( xmlTextWriter != null )
				{
					if( elementNodeList != null )
					{
						foreach( XmlElement element in elementNodeList )
						{
							// Sixteen string arguments must stay in writeElement's order; swapping
							// two still compiles.
							writeElement( xmlRiskAssessmentParser.getRiskID(element),
										  xmlRiskAssessmentParser.getSubject(element),
										  xmlRiskAssessmentParser.getLocationID(element),
										  xmlRiskAssessmentParser.getCategoryID(element),
										  xmlRiskAssessmentParser.getDateAssessed(element),
										  xmlRiskAssessmentParser.getEmployees(element),
										  xmlRiskAssessmentParser.getYoungPersons(element),
										  xmlRiskAssessmentParser.getContractorsVisitors(element),
										  xmlRiskAssessmentParser.getPregnantWorkers(element),
										  xmlRiskAssessmentParser.getGeneralPublic(element),
										  xmlRiskAssessmentParser.getOthers(element),
										  xmlRiskAssessmentParser.getLikelihood(element),
										  xmlRiskAssessmentParser.getSeverity(element),
										  xmlRiskAssessmentParser.getProgress(element),
										  xmlRiskAssessmentParser.getReassessmentDate(element),
										  xmlRiskAssessmentParser.getScheduleForID(element) );
						}
					}
					writeElement( riskID.ToString(), subject, locationID.ToString(), categoryID.ToString(),
								  dateAssessed.ToString( "u" ), employees.ToString(), youngPersons.ToString(),
								  contractorsVisitors.ToString(), pregnantWorkers.ToString(), generalPublic.ToString(),
								  others, likelihood.ToString(),  severity.ToString(), progress.ToString(),
								  reassessmentDate == DateTime.MinValue ? String.Empty : reassessmentDate.ToString( "u" ), 
								  scheduleForID.ToString() );
					// Closed only on success.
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
