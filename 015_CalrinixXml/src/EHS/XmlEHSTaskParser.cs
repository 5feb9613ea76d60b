/*
 * Reads EHS task records, EHSTask elements in the xsdXMLEHSTaskSchema namespace, from a file or a
 * UTF-8 encoded string, using the XmlParser base for loading and lookup. Loading fills the
 * inherited elementList and the namespace prefix, and every getter that takes a key string depends
 * on both, so getXml or getXmlFromString must run first. Each field can be read in two ways: by
 * taskID value, which scans the loaded list for the first record whose taskID matches exactly, or
 * from an element the caller already has. Values come back as raw text, with an empty string for a
 * missing record or field.
 */
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Text;

namespace Calrinix.Xml.EHS
{
	public class XmlEHSTaskParser : XmlParser
	{
		#region Declarations

		/// <summary>
		/// The taskID attribute keys the lookups and is also what getTaskID and getID return.
		/// </summary>
		private const string attributeName = "taskID";
		/// <summary>
		/// Used to find the prefix that the document binds to this namespace. Records are matched
		/// by that prefix plus EHSTask, so a file that declares the namespace under a different
		/// prefix still loads.
		/// </summary>
		private const string namespaceURI = "xsdXMLEHSTaskSchema";
		private const string name = "EHSTask";

		#endregion

		#region Constructors/Destructors

		public XmlEHSTaskParser()
		{
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Loads from a path; a name that is not found as given is tried in the application's
		/// folder before the load fails.
		/// </summary>
		public void getXml(string xmlFile)
		{
			elementList = getElementList(xmlFile, namespaceURI, name);
		}

		/// <summary>
		/// The string is turned into UTF-8 bytes and read from a MemoryStream, which the base
		/// rewinds to its start before reading.
		/// </summary>
		public void getXmlFromString(string xmlData)
		{
			byte[] encodedXmlData = Encoding.UTF8.GetBytes(xmlData);
			using (MemoryStream stream = new MemoryStream(encodedXmlData))
			{
				elementList = getElementList(stream, namespaceURI, name);
			}
		}

		/// <summary>
		/// getTaskID and getID both read the attribute in the element's namespace and return an
		/// empty string when it is absent.
		/// </summary>
		public string getTaskID(XmlElement element)
		{
			return getAttribute(element, attributeName);
		}

		public string getID(XmlElement element)
		{
			return getAttribute(element, attributeName);
		}

		/// <summary>
		/// In the string overloads, the parameter shadows the element-name constant and is the
		/// taskID value; if two records share a taskID, the first in document order is used.
		/// </summary>
		public string getStatus(string name)
		{
			return getText(name, attributeName, "status");
		}

		public string getStatus(XmlElement element)
		{
			return getText(element, "status");
		}

		public string getSubject(string name)
		{
			return getText(name, attributeName, "subject");
		}

		public string getSubject(XmlElement element)
		{
			return getText(element, "subject");
		}

		public string getLocationID(string name)
		{
			return getText(name, attributeName, "locationID");
		}

		public string getLocationID(XmlElement element)
		{
			return getText(element, "locationID");
		}

		public string getCategoryID(string name)
		{
			return getText(name, attributeName, "categoryID");
		}

		public string getCategoryID(XmlElement element)
		{
			return getText(element, "categoryID");
		}

		/// <summary>
		/// The due date and the warning values are returned exactly as stored, with no parsing.
		/// </summary>
		public string getDueDate(string name)
		{
			return getText(name, attributeName, "dueDate");
		}

		public string getDueDate(XmlElement element)
		{
			return getText(element, "dueDate");
		}

		public string getAmberWarning(string name)
		{
			return getText(name, attributeName, "amberWarning");
		}

		public string getAmberWarning(XmlElement element)
		{
			return getText(element, "amberWarning");
		}

		public string getRedWarning(string name)
		{
			return getText(name, attributeName, "redWarning");
		}

		public string getRedWarning(XmlElement element)
		{
			return getText(element, "redWarning");
		}

		public string getAssignTo(string name)
		{
			return getText(name, attributeName, "assignTo");
		}

		public string getAssignTo(XmlElement element)
		{
			return getText(element, "assignTo");
		}

		public string getNotes(string name)
		{
			return getText(name, attributeName, "notes");
		}

		public string getNotes(XmlElement element)
		{
			return getText(element, "notes");
		}

		/// <summary>
		/// Pattern and the daily, weekly, monthly and yearly getters below each read a single child
		/// tag. They do not check that the values fit together.
		/// </summary>
		public string getPattern(string name)
		{
			return getText(name, attributeName, "pattern");
		}

		public string getPattern(XmlElement element)
		{
			return getText(element, "pattern");
		}	

		public string getDailyOption(string name)
		{
			return getText(name, attributeName, "dailyOption");
		}

		public string getDailyOption(XmlElement element)
		{
			return getText(element, "dailyOption");
		}

		public string getDailyDays(string name)
		{
			return getText(name, attributeName, "dailyDays");
		}

		public string getDailyDays(XmlElement element)
		{
			return getText(element, "dailyDays");
		}

		public string getWeeklyWeeks(string name)
		{
			return getText(name, attributeName, "weeklyWeeks");
		}

		public string getWeeklyWeeks(XmlElement element)
		{
			return getText(element, "weeklyWeeks");
		}

		public string getWeeklyDay(string name)
		{
			return getText(name, attributeName, "weeklyDay");
		}

		public string getWeeklyDay(XmlElement element)
		{
			return getText(element, "weeklyDay");
		}

		public string getMonthlyOption(string name)
		{
			return getText(name, attributeName, "monthlyOption");
		}

		public string getMonthlyOption(XmlElement element)
		{
			return getText(element, "monthlyOption");
		}

		public string getMonthlyDays(string name)
		{
			return getText(name, attributeName, "monthlyDays");
		}

		public string getMonthlyDays(XmlElement element)
		{
			return getText(element, "monthlyDays");
		}

		/// <summary>
		/// monthlyMonths1 and monthlyMonths2 are separate child tags, as are yearlyMonth1 and
		/// yearlyMonth2; each getter reads only its own tag.
		/// </summary>
		public string getMonthlyMonths1(string name)
		{
			return getText(name, attributeName, "monthlyMonths1");
		}

		public string getMonthlyMonths1(XmlElement element)
		{
			return getText(element, "monthlyMonths1");
		}

		public string getMonthlyTime(string name)
		{
			return getText(name, attributeName, "monthlyTime");
		}

		public string getMonthlyTime(XmlElement element)
		{
			return getText(element, "monthlyTime");
		}

		public string getMonthlyDayType(string name)
		{
			return getText(name, attributeName, "monthlyDayType");
		}

		public string getMonthlyDayType(XmlElement element)
		{
			return getText(element, "monthlyDayType");
		}

		public string getMonthlyMonths2(string name)
		{
			return getText(name, attributeName, "monthlyMonths2");
		}

		public string getMonthlyMonths2(XmlElement element)
		{
			return getText(element, "monthlyMonths2");
		}

		public string getYearlyOption(string name)
		{
			return getText(name, attributeName, "yearlyOption");
		}

		public string getYearlyOption(XmlElement element)
		{
			return getText(element, "yearlyOption");
		}

		public string getYearlyMonth1(string name)
		{
			return getText(name, attributeName, "yearlyMonth1");
		}

		public string getYearlyMonth1(XmlElement element)
		{
			return getText(element, "yearlyMonth1");
		}

		public string getYearlyDay(string name)
		{
			return getText(name, attributeName, "yearlyDay");
		}

		public string getYearlyDay(XmlElement element)
		{
			return getText(element, "yearlyDay");
		}

		public string getYearlyTime(string name)
		{
			return getText(name, attributeName, "yearlyTime");
		}

		public string getYearlyTime(XmlElement element)
		{
			return getText(element, "yearlyTime");
		}

		public string getYearlyDayType(string name)
		{
			return getText(name, attributeName, "yearlyDayType");
		}

		public string getYearlyDayType(XmlElement element)
		{
			return getText(element, "yearlyDayType");
		}

		public string getYearlyMonth2(string name)
		{
			return getText(name, attributeName, "yearlyMonth2");
		}

		public string getYearlyMonth2(XmlElement element)
		{
			return getText(element, "yearlyMonth2");
		}

		public string getCorrectiveActions(string name)
		{
			return getText(name, attributeName, "correctiveActions");
		}

		/// <summary>
		/// Reads the first direct child named correctiveActions; elements of that name nested
		/// deeper in the record are not searched.
		/// </summary>
		public string getCorrectiveActions(XmlElement element)
		{
			return getText(element, "correctiveActions");
		}

		public string getUserID(string name)
		{
			return getText(name, attributeName, "userID");
		}

		public string getUserID(XmlElement element)
		{
			return getText(element, "userID");
		}

		public string getSraHazardID(string name)
		{
			return getText(name, attributeName, "sraHazardID");
		}

		public string getSraHazardID(XmlElement element)
		{
			return getText(element, "sraHazardID");
		}
		
		public string getCustomerChecked(string name)
		{
			return getText(name, attributeName, "customerChecked");
		}

		/// <summary>
		/// Returns the customerChecked text as stored; no conversion to a boolean is done.
		/// </summary>
		public string getCustomerChecked(XmlElement element)
		{
			return getText(element, "customerChecked");
		}

		#endregion
	}
}
