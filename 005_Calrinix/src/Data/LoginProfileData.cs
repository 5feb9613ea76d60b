using System;

namespace Calrinix.Data
{
	/// <summary>
	/// One login profile ([loginProfile] row): the areas of the program its users may use.
	/// </summary>
	public class LoginProfileData : BaseData
	{
		protected string profileName = string.Empty;
		protected bool attendance;
		protected bool reports;
		protected bool systemMaintenance;
		protected bool newEmployee;
		protected bool employeeDetails;
		protected bool readOnlyEmployee;
		protected bool deleteEmployee;
		protected bool configureSageLink;

		public LoginProfileData() : base()
		{
		}

		/// <summary>
		/// Copies the base fields and then the fields of this class; a null target is ignored.
		/// </summary>
		public void CopyTo(LoginProfileData data)
		{
			if (data != null)
			{
				base.CopyTo(data);
				data.setProfileName(getProfileName());
				data.setAttendance(getAttendance());
				data.setReports(getReports());
				data.setSystemMaintenance(getSystemMaintenance());
				data.setNewEmployee(getNewEmployee());
				data.setEmployeeDetails(getEmployeeDetails());
				data.setReadOnlyEmployee(getReadOnlyEmployee());
				data.setDeleteEmployee(getDeleteEmployee());
				data.setConfigureSageLink(getConfigureSageLink());
			}
		}

		public string getProfileName() { return profileName; }
		public void setProfileName(string value) { profileName = value; }

		public bool getAttendance() { return attendance; }
		public void setAttendance(bool value) { attendance = value; }

		public bool getReports() { return reports; }
		public void setReports(bool value) { reports = value; }

		public bool getSystemMaintenance() { return systemMaintenance; }
		public void setSystemMaintenance(bool value) { systemMaintenance = value; }

		public bool getNewEmployee() { return newEmployee; }
		public void setNewEmployee(bool value) { newEmployee = value; }

		public bool getEmployeeDetails() { return employeeDetails; }
		public void setEmployeeDetails(bool value) { employeeDetails = value; }

		public bool getReadOnlyEmployee() { return readOnlyEmployee; }
		public void setReadOnlyEmployee(bool value) { readOnlyEmployee = value; }

		public bool getDeleteEmployee() { return deleteEmployee; }
		public void setDeleteEmployee(bool value) { deleteEmployee = value; }

		public bool getConfigureSageLink() { return configureSageLink; }
		public void setConfigureSageLink(bool value) { configureSageLink = value; }
	}
}
