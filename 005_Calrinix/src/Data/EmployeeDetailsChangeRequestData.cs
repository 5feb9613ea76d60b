/*
 * Carries a change request's proposed employee details, created with each request so the field
 * starts non-null.
 */
using Calrinix.Data.Enums;

namespace Calrinix.Data
{
	/// <summary>
	/// Summary description for EmployeeDetailsChangeRequestData.
	/// </summary>
	public class EmployeeDetailsChangeRequestData : ChangeRequestData
	{
		#region Member Variables
		
		public EmployeeData EmployeeDetails = new EmployeeData();

		#endregion Member Variables
	}
}
