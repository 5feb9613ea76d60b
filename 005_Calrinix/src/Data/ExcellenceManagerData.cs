using System;
using System.IO;
using System.Xml;
using Calrinix.Ado;
using Calrinix.Xml;

namespace Calrinix.Data
{
	/// <summary>
	/// The company's Employer of Excellence application. The application is kept in
	/// Xml\Excellence.xml beside the program; the figures it holds (employees, contracts,
	/// appraisals, new starters) come from the database.
	/// </summary>
	public class ExcellenceManagerData
	{
		/// <summary>
		/// Where the company stands in the scheme.
		/// </summary>
		public enum StatusFlag
		{
			SignUpRequired = 0,
			Applied = 1,
			Accepted = 2
		}

		/// <summary>
		/// Text for each StatusFlag, by its value.
		/// </summary>
		public string[] statusText = new string[] { "Not applied", "Awaiting acceptance", "Accepted" };

		private AdoConnectionManager ado;
		private ApplicationData applicationData;

		public ExcellenceManagerData()
		{
		}

		public void setManagerAdo(AdoConnectionManager ado)
		{
			this.ado = ado;
		}

		public void setApplicationData(ApplicationData data)
		{
			this.applicationData = data;
		}

		private static string getExcellenceFile()
		{
			return Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Xml"), "Excellence.xml");
		}

		/// <summary>
		/// SignUpRequired until an application has been written; Accepted once it has an
		/// accepted date.
		/// </summary>
		public StatusFlag getStatus()
		{
			ExcellenceData data = getExcellenceStatus();
			if (data == null)
				return StatusFlag.SignUpRequired;
			return (data.getDateAccepted() == DateTime.MinValue) ? StatusFlag.Applied : StatusFlag.Accepted;
		}

		/// <summary>
		/// The stored application, or null when there is none.
		/// </summary>
		public ExcellenceData getExcellenceStatus()
		{
			string file = getExcellenceFile();
			return File.Exists(file) ? readFromXml(file) : null;
		}

		/// <summary>
		/// Reads the first application in the file; null when it holds none.
		/// </summary>
		public ExcellenceData readFromXml(string file)
		{
			ExcellenceData data = null;
			XmlExcellenceParser parser = new XmlExcellenceParser();
			parser.getXml(file);
			XmlNodeList nodes = parser.getElementList();
			if (nodes != null && nodes.Count > 0)
			{
				XmlElement node = (XmlElement)nodes[0];
				data = new ExcellenceData();
				data.setClientID(parser.getClientID(node));
				data.setStatus(parser.getStatus(node));
				data.setDateApplied(parseDate(parser.getDateApplied(node)));
				data.setDateAccepted(parseDate(parser.getDateAccepted(node)));
				data.setEmail(parser.getEmail(node));
				data.setEmployees(int.Parse(parser.getEmployees(node)));
				data.setWithoutContracts(int.Parse(parser.getWithoutContracts(node)));
				data.setWithoutAppraisalScheduled(int.Parse(parser.getWithoutAppraisalScheduled(node)));
				data.setCertifyUpdates(bool.Parse(parser.getCertifyUpdates(node)));
				data.setStartersWithoutProcess(int.Parse(parser.getStartersWithoutProcess(node)));
			}
			return data;
		}

		/// <summary>
		/// The writer stores an unset date as an empty element and others in the "u" format.
		/// </summary>
		private static DateTime parseDate(string text)
		{
			if (string.IsNullOrEmpty(text))
				return DateTime.MinValue;
			return DateTime.ParseExact(text, "u", System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Writes the application with today's figures: current employees, those without a valid
		/// contract, those without an appraisal scheduled and new starters without the starter
		/// process.
		/// </summary>
		public bool applyForExcellence(string clientID, string email, bool certifyUpdates)
		{
			EmployeeManagerData employees = new EmployeeManagerData();
			employees.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());
			EmployeeDocumentManagerData documents = new EmployeeDocumentManagerData();
			documents.setEmployeeDocumentManagerAdo(ado.getEmployeeDocumentManagerAdo());
			EmployeeNoteManagerData notes = new EmployeeNoteManagerData();
			notes.setNoteManagerAdo(ado.getNoteManagerAdo());

			int leavers = 0;
			int current = employees.getEmployeeCount(ref leavers);

			string file = getExcellenceFile();
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			XmlExcellenceWriter writer = new XmlExcellenceWriter(file);
			bool result = false;
			if (writer.openWriter())
			{
				result = writer.addElement(clientID,
					statusText[(int)StatusFlag.Applied],
					DateTime.Today,
					DateTime.MinValue,
					email,
					current,
					Math.Max(0, current - documents.countEmployeesWithValidContracts()),
					Math.Max(0, current - notes.countEmployeesWithAppraisalScheduled()),
					certifyUpdates,
					employees.getNewStarterWithoutProcessCount(DateTime.Today));
				writer.closeWriter();
			}
			return result;
		}

		/// <summary>
		/// True when the program has been used today or yesterday by the current user.
		/// </summary>
		public bool getLoginStatus()
		{
			LoginManagerData logins = new LoginManagerData();
			logins.setLoginManagerAdo(ado.getLoginManagerAdo());
			LoginData login = logins.getLogin(applicationData.getUser());
			return (login != null) && ((DateTime.Today - login.getLastLogin().Date).Days <= 1);
		}

		/// <summary>
		/// New starters since the given date who have not been through the new starter process.
		/// </summary>
		public int getNewStarterWithoutProcessCount(DateTime startDate)
		{
			EmployeeManagerData employees = new EmployeeManagerData();
			employees.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());
			return employees.getNewStarterWithoutProcessCount(startDate);
		}
	}
}
