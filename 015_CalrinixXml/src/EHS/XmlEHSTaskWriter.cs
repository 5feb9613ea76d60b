using System;
using System.Diagnostics;
using System.Xml;

namespace Calrinix.Xml.EHS
{
	/// <summary>
	/// Write XML File with Calrinix/EHS/Task.cs information.
	/// </summary>
	public class XmlEHSTaskWriter : CalrinixXmlWriter
	{
		public XmlEHSTaskWriter()
		{
			setProperties();
		}

		/// <summary>
		/// Unlike the no-argument constructor, the base class receives the file name here.
		/// </summary>
		public XmlEHSTaskWriter( String filename ) : base( filename )
		{
			setProperties();
		}

		/// <summary>
		/// Set properties for writing XML information into the file.
		/// </summary>
		private void setProperties()
		{
			// The namespace set here must equal the one XmlEHSTaskParser searches, or
			// appendElement finds no existing tasks and rewrites the file with only the new one.
			localName = "XMLEHSTask";
			ns = "xsdXMLEHSTaskSchema";
			attributeValue = "xsdXMLEHSTaskSchema EHSTaskManifest.xsd";
		}

		/// <summary>
		/// Write information to the XML file.
		/// </summary>
		/// <param name="taskID">long - identifier of a EHSTask.cs.</param>
		/// <param name="status">long - status of the task.</param>
		/// <param name="subject">String - subject.</param>
		/// <param name="locationID">long - identifier of a Location</param>
		/// <param name="categoryID">long - identifier of a EHSTaskCategory</param>
		/// <param name="dueDate">DateTime - the date the task is due.</param>
		/// <param name="amberWarning">int - number of days before task is due to warn.</param>
		/// <param name="redWarning">int - number of days before task is due to warn.</param>
		/// <param name="assignTo">String - person the task is assigned to.</param>
		/// <param name="notes">String - notes of the task.</param>
		/// <param name="pattern">int - the pattern the task is based on (DAILY, WEEKLY, ...)</param>
		/// <param name="dailyOption">int - DailyOption</param>
		/// <param name="dailyDays">int - DailyDays</param>
		/// <param name="weeklyWeeks">int - WeeklyWeeks</param>
		/// <param name="weeklyDay">int - WeeklyDay</param>
		/// <param name="monthlyOption">int - MonthlyOption</param>
		/// <param name="monthlyDays">int - MonthlyDays</param>
		/// <param name="monthlyMonths1">int - MonthlyMonths1</param>
		/// <param name="monthlyTime">int - MonthlyTime</param>
		/// <param name="monthlyDayType">int - MonthlyDayType</param>
		/// <param name="monthlyMonths2">int - MonthlyMonths2</param>
		/// <param name="yearlyOption">int - YearlyOption</param>
		/// <param name="yearlyMonth1">int - YearlyMonth1</param>
		/// <param name="yearlyDay">int - YearlyDay</param>
		/// <param name="yearlyTime">int - YearlyTime</param>
		/// <param name="yearlyDayType">int - YearlyDayType</param>
		/// <param name="yearlyMonth2">int - YearlyMonth2</param>
		/// <param name="correctiveActions">String - corrective actions.</param>
		/// <param name="userID">String - userID</param>
		/// <param name="sraHazardID">long - SRAHazardID.</param>
		/// <param name="customerChecked">bool - customerChecked?</param>
		private void writeElement( String taskID, String status, String subject, String locationID, String categoryID, String dueDate,
								   String amberWarning, String redWarning, String assignTo, String notes, String pattern,
								   String dailyOption, String dailyDays, String weeklyWeeks, String weeklyDay, String monthlyOption,
								   String monthlyDays, String monthlyMonths1, String monthlyTime, String monthlyDayType,
								   String monthlyMonths2, String yearlyOption, String yearlyMonth1, String yearlyDay,
								   String yearlyTime, String yearlyDayType, String yearlyMonth2, String correctiveActions,
								   String userID, String sraHazardID, String customerChecked )
		{
			// Every field is written as a child element and only taskID as an attribute; the
			// parser reads them the same way.
			if( xmlTextWriter != null )
			{
				// Thirty child elements follow in a fixed order; adding a field needs matching
				// changes in both overloads, the parser and the copy loop in appendElement.
				xmlTextWriter.WriteStartElement( prefix, "EHSTask", ns );
				xmlTextWriter.WriteStartAttribute( prefix, "taskID", ns );
				xmlTextWriter.WriteString( taskID );
				xmlTextWriter.WriteEndAttribute();

				xmlTextWriter.WriteStartElement( prefix, "status", ns );
				xmlTextWriter.WriteString( status );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "subject", ns );
				xmlTextWriter.WriteString( subject );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "locationID", ns );
				xmlTextWriter.WriteString( locationID );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "categoryID", ns );
				xmlTextWriter.WriteString( categoryID );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "dueDate", ns );
				// dueDate arrives already formatted; from this class it is the "u" pattern, e.g.
				// "2020-03-05 14:30:00Z".
				xmlTextWriter.WriteString( dueDate );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "amberWarning", ns );
				xmlTextWriter.WriteString( amberWarning );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "redWarning", ns );
				xmlTextWriter.WriteString( redWarning );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "assignTo", ns );
				xmlTextWriter.WriteString( assignTo );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "notes", ns );
				xmlTextWriter.WriteString( notes );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "pattern", ns );
				xmlTextWriter.WriteString( pattern );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "dailyOption", ns );
				xmlTextWriter.WriteString( dailyOption );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "dailyDays", ns );
				xmlTextWriter.WriteString( dailyDays );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "weeklyWeeks", ns );
				xmlTextWriter.WriteString( weeklyWeeks );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "weeklyDay", ns );
				xmlTextWriter.WriteString( weeklyDay );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "monthlyOption", ns );
				xmlTextWriter.WriteString( monthlyOption );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "monthlyDays", ns );
				xmlTextWriter.WriteString( monthlyDays );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "monthlyMonths1", ns );
				xmlTextWriter.WriteString( monthlyMonths1 );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "monthlyTime", ns );
				xmlTextWriter.WriteString( monthlyTime );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "monthlyDayType", ns );
				xmlTextWriter.WriteString( monthlyDayType );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "monthlyMonths2", ns );
				xmlTextWriter.WriteString( monthlyMonths2 );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "yearlyOption", ns );
				xmlTextWriter.WriteString( yearlyOption );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "yearlyMonth1", ns );
				xmlTextWriter.WriteString( yearlyMonth1 );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "yearlyDay", ns );
				xmlTextWriter.WriteString( yearlyDay );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "yearlyTime", ns );
				xmlTextWriter.WriteString( yearlyTime );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "yearlyDayType", ns );
				xmlTextWriter.WriteString( yearlyDayType );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "yearlyMonth2", ns );
				xmlTextWriter.WriteString( yearlyMonth2 );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "correctiveActions", ns );
				xmlTextWriter.WriteString( correctiveActions );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "userID", ns );
				xmlTextWriter.WriteString( userID );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "sraHazardID", ns );
				xmlTextWriter.WriteString( sraHazardID );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteStartElement( prefix, "customerChecked", ns );
				// Holds "True" or "False" from bool.ToString when written by this class.
				xmlTextWriter.WriteString( customerChecked );
				xmlTextWriter.WriteEndElement();

				xmlTextWriter.WriteEndElement();
			}
		}



		/// <summary>
		/// Add an element as the root element to a XML file.
		/// </summary>
		/// <param name="taskID">long - identifier of a EHSTask.cs.</param>
		/// <param name="status">long - status of the task.</param>
		/// <param name="subject">String - subject.</param>
		/// <param name="locationID">long - identifier of a Location</param>
		/// <param name="categoryID">long - identifier of a EHSTaskCategory</param>
		/// <param name="dueDate">DateTime - the date the task is due.</param>
		/// <param name="amberWarning">int - number of days before task is due to warn.</param>
		/// <param name="redWarning">int - number of days before task is due to warn.</param>
		/// <param name="assignTo">String - person the task is assigned to.</param>
		/// <param name="notes">String - notes of the task.</param>
		/// <param name="pattern">int - the pattern the task is based on (DAILY, WEEKLY, ...)</param>
		/// <param name="dailyOption">int - DailyOption</param>
		/// <param name="dailyDays">int - DailyDays</param>
		/// <param name="weeklyWeeks">int - WeeklyWeeks</param>
		/// <param name="weeklyDay">int - WeeklyDay</param>
		/// <param name="monthlyOption">int - MonthlyOption</param>
		/// <param name="monthlyDays">int - MonthlyDays</param>
		/// <param name="monthlyMonths1">int - MonthlyMonths1</param>
		/// <param name="monthlyTime">int - MonthlyTime</param>
		/// <param name="monthlyDayType">int - MonthlyDayType</param>
		/// <param name="monthlyMonths2">int - MonthlyMonths2</param>
		/// <param name="yearlyOption">int - YearlyOption</param>
		/// <param name="yearlyMonth1">int - YearlyMonth1</param>
		/// <param name="yearlyDay">int - YearlyDay</param>
		/// <param name="yearlyTime">int - YearlyTime</param>
		/// <param name="yearlyDayType">int - YearlyDayType</param>
		/// <param name="yearlyMonth2">int - YearlyMonth2</param>
		/// <param name="correctiveActions">String - corrective actions.</param>
		/// <param name="userID">String - userID</param>
		/// <param name="sraHazardID">long - SRAHazardID.</param>
		/// <param name="customerChecked">bool - customerChecked?</param>
		/// <returns>bool - true upon success, otherwise false.</returns>
		// This function assumes that <topic id ="idName"> is the root element of the XML file.
		public bool addElement( long taskID, long status, String subject, long locationID, long categoryID, DateTime dueDate,
								int amberWarning, int redWarning, String assignTo, String notes, int pattern,
								int dailyOption, int dailyDays, int weeklyWeeks, int weeklyDay, int monthlyOption,
								int monthlyDays, int monthlyMonths1, int monthlyTime, int monthlyDayType,
								int monthlyMonths2, int yearlyOption, int yearlyMonth1, int yearlyDay,
								int yearlyTime, int yearlyDayType, int yearlyMonth2, String correctiveActions,
								String userID, long sraHazardID, bool customerChecked )
		{
			bool rc = false;

			try
			{
				// Only writes into a writer opened beforehand; returns false without writing when
				// none is open.
				if( xmlTextWriter != null )
				{
					// The "u" format writes the date and time unchanged with a trailing Z and no
					// time zone conversion, so a local time is stored as if it were universal.
					writeElement( taskID.ToString(), status.ToString(), subject, locationID.ToString(), categoryID.ToString(),
								  dueDate.ToString( "u" ), amberWarning.ToString(), redWarning.ToString(), assignTo, notes,
								  pattern.ToString(), dailyOption.ToString(), dailyDays.ToString(), weeklyWeeks.ToString(),
								  weeklyDay.ToString(), monthlyOption.ToString(), monthlyDays.ToString(), monthlyMonths1.ToString(),
								  monthlyTime.ToString(), monthlyDayType.ToString(), monthlyMonths2.ToString(), yearlyOption.ToString(),
								  yearlyMonth1.ToString(), yearlyDay.ToString(), yearlyTime.ToString(), yearlyDayType.ToString(),
								  yearlyMonth2.ToString(), correctiveActions, userID, sraHazardID.ToString(),
								  customerChecked.ToString() );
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
		/// <param name="taskID">long - identifier of a EHSTask.cs.</param>
		/// <param name="status">long - status of the task.</param>
		/// <param name="subject">String - subject.</param>
		/// <param name="locationID">long - identifier of a Location</param>
		/// <param name="categoryID">long - identifier of a EHSTaskCategory</param>
		/// <param name="dueDate">DateTime - the date the task is due.</param>
		/// <param name="amberWarning">int - number of days before task is due to warn.</param>
		/// <param name="redWarning">int - number of days before task is due to warn.</param>
		/// <param name="assignTo">String - person the task is assigned to.</param>
		/// <param name="notes">String - notes of the task.</param>
		/// <param name="pattern">int - the pattern the task is based on (DAILY, WEEKLY, ...)</param>
		/// <param name="dailyOption">int - DailyOption</param>
		/// <param name="dailyDays">int - DailyDays</param>
		/// <param name="weeklyWeeks">int - WeeklyWeeks</param>
		/// <param name="weeklyDay">int - WeeklyDay</param>
		/// <param name="monthlyOption">int - MonthlyOption</param>
		/// <param name="monthlyDays">int - MonthlyDays</param>
		/// <param name="monthlyMonths1">int - MonthlyMonths1</param>
		/// <param name="monthlyTime">int - MonthlyTime</param>
		/// <param name="monthlyDayType">int - MonthlyDayType</param>
		/// <param name="monthlyMonths2">int - MonthlyMonths2</param>
		/// <param name="yearlyOption">int - YearlyOption</param>
		/// <param name="yearlyMonth1">int - YearlyMonth1</param>
		/// <param name="yearlyDay">int - YearlyDay</param>
		/// <param name="yearlyTime">int - YearlyTime</param>
		/// <param name="yearlyDayType">int - YearlyDayType</param>
		/// <param name="yearlyMonth2">int - YearlyMonth2</param>
		/// <param name="correctiveActions">String - corrective actions.</param>
		/// <param name="userID">String - userID</param>
		/// <param name="sraHazardID">long - SRAHazardID.</param>
		/// <param name="customerChecked">bool - customerChecked?</param>
		/// <returns>bool - true upon success, otherwise false.</returns>
		// Note that this will delete any xml markup that is not considered part of the calrinix landscape and may
		// overwrite any calrinix attribute settings again unless they are looked for within each element (e.g. id?).
		public bool appendElement( long taskID, long status, String subject, long locationID, long categoryID, DateTime dueDate,
								   int amberWarning, int redWarning, String assignTo, String notes, int pattern,
								   int dailyOption, int dailyDays, int weeklyWeeks, int weeklyDay, int monthlyOption,
								   int monthlyDays, int monthlyMonths1, int monthlyTime, int monthlyDayType,
								   int monthlyMonths2, int yearlyOption, int yearlyMonth1, int yearlyDay,
								   int yearlyTime, int yearlyDayType, int yearlyMonth2, String correctiveActions,
								   String userID, long sraHazardID, bool customerChecked )
		{
			bool rc = false;
			try
			{
				XmlEHSTaskParser xmlTaskParser = new XmlEHSTaskParser();
				// All existing tasks are loaded before openWriter touches the file.
				xmlTaskParser.getXml( xmlDocument );
				XmlNodeList elementNodeList = xmlTaskParser.getElementList();
				openWriter();
				if( xmlTextWriter != null )
				{
					if( elementNodeList != null )
					{
						// Existing tasks are copied in file order with their stored strings, so an
						// old dueDate is not reformatted.
						foreach( XmlElement element in elementNodeList )
						{
							// The argument order must match writeElement's parameter order
							// exactly; all are strings, so a swap compiles without error.
							writeElement( xmlTaskParser.getTaskID(element), xmlTaskParser.getStatus(element),
										  xmlTaskParser.getSubject(element), xmlTaskParser.getLocationID(element),
										  xmlTaskParser.getCategoryID(element), xmlTaskParser.getDueDate(element),
										  xmlTaskParser.getAmberWarning(element), xmlTaskParser.getRedWarning(element),
										  xmlTaskParser.getAssignTo(element), xmlTaskParser.getNotes(element),
										  xmlTaskParser.getPattern(element), xmlTaskParser.getDailyOption(element),
										  xmlTaskParser.getDailyDays(element), xmlTaskParser.getWeeklyWeeks(element),
										  xmlTaskParser.getWeeklyDay(element), xmlTaskParser.getMonthlyOption(element),
										  xmlTaskParser.getMonthlyDays(element), xmlTaskParser.getMonthlyMonths1(element),
										  xmlTaskParser.getMonthlyTime(element),xmlTaskParser.getMonthlyDayType(element),
										  xmlTaskParser.getMonthlyMonths2(element), xmlTaskParser.getYearlyOption(element),
										  xmlTaskParser.getYearlyMonth1(element), xmlTaskParser.getYearlyDay(element),
										  xmlTaskParser.getYearlyTime(element), xmlTaskParser.getYearlyDayType(element),
										  xmlTaskParser.getYearlyMonth2(element), xmlTaskParser.getCorrectiveActions(element),
										  xmlTaskParser.getUserID(element), xmlTaskParser.getSraHazardID(element),
										  xmlTaskParser.getCustomerChecked(element) );
						}
					}
					// Unlike the Risk Assessment and TaskList writers, a MinValue dueDate is
					// written as a real date here, not as an empty string.
					writeElement( taskID.ToString(), status.ToString(), subject, locationID.ToString(), categoryID.ToString(),
								  dueDate.ToString( "u" ), amberWarning.ToString(), redWarning.ToString(), assignTo, notes,
								  pattern.ToString(), dailyOption.ToString(), dailyDays.ToString(), weeklyWeeks.ToString(),
								  weeklyDay.ToString(), monthlyOption.ToString(), monthlyDays.ToString(), monthlyMonths1.ToString(),
								  monthlyTime.ToString(), monthlyDayType.ToString(), monthlyMonths2.ToString(), yearlyOption.ToString(),
								  yearlyMonth1.ToString(), yearlyDay.ToString(), yearlyTime.ToString(), yearlyDayType.ToString(),
								  yearlyMonth2.ToString(), correctiveActions, userID, sraHazardID.ToString(), customerChecked.ToString() );

					// Only on this path is the writer closed; a thrown exception leaves it open.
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
