/*
 * Carries a change request for emergency details: two emergency contacts and one medical contact,
 * each created with the request so none starts null.
 */
namespace Calrinix.Data
{
	/// <summary>
	/// Summary description for EmergencyDetailsChangeRequestData.
	/// </summary>
	public class EmergencyDetailsChangeRequestData : ChangeRequestData
	{
		#region Member Variables
		
		public EmployeeEmergencyContactData EmployeeEmergencyContact1 = new EmployeeEmergencyContactData();

		public EmployeeEmergencyContactData EmployeeEmergencyContact2 = new EmployeeEmergencyContactData();

		public EmployeeMedicalContactsData EmployeeMedicalContact = new EmployeeMedicalContactsData();

		#endregion Member Variables
	}
}
