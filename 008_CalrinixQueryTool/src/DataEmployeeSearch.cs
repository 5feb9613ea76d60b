/*
 * Holds employee search details: ID, forename, middle names and surname, security level, a leaver
 * flag with its leaving date, department and location. Each value sits behind a get/set pair that
 * returns or replaces the field, with no checks.
 */
using System;

namespace Calrinix.QueryTool
{
	/// <summary>
	/// DataEmployeeSearch provides a data holder for employee search details.
	/// </summary>
	internal class DataEmployeeSearch
	{
		public DataEmployeeSearch()
		{
		}

		public long getEmployeeID() {
			return employeeID;
		}

		public void setEmployeeID(long l) {
			employeeID = l;
		}

		public string getSurname() {
			return surname;
		}

		public void setSurname(string txt) {
			surname = txt;
		}

		public string getForename() {
			return forename;
		}

		public void setForename(string txt) {
			forename = txt;
		}

		public string getMiddleNames() {
			return middleNames;
		}

		public void setMiddleNames(string txt) {
			middleNames = txt;
		}

		public int getSecurityLevel() {
			return securityLevel;
		}

		public void setSecurityLevel(int n) {
			securityLevel = n;
		}

		public bool getLeft() {
			return left;
		}

		public void setLeft(bool b) {
			left = b;
		}

		public string getDepartment() {
			return department;
		}

		public void setDepartment(string txt) {
			department = txt;
		}

		public string getLocation() {
			return location;
		}

		public void setLocation(string txt) {
			location = txt;
		}

		public DateTime getDateLeft() {
			return dateLeft;
		}

		public void setDateLeft(System.DateTime date) {
			dateLeft = date;
		}

		#region variables

		protected long employeeID;
		/// <summary>
		/// Text fields start as empty strings rather than null, so a getter called before its
		/// setter returns "" and never null.
		/// </summary>
		protected string surname = string.Empty;
		protected string forename = string.Empty;
		protected string middleNames = string.Empty;
		protected int securityLevel;
		protected bool left;
		protected string department = string.Empty;
		protected string location = string.Empty;
		/// <summary>
		/// Defaults to DateTime.MinValue until setDateLeft is called, so that value is what an
		/// unset leaving date reads as.
		/// </summary>
		protected DateTime dateLeft = DateTime.MinValue;
		#endregion
	}
}
