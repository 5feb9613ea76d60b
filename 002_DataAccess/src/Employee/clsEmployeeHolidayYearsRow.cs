namespace DataAccess.Employee
{
	/// <summary>
	/// Table EmployeeHolidayYears database row class
	/// </summary>
  public class clsEmployeeHolidayYearsRow : clsEmployeeHolidayYearsRow_Base
	{
    /// <summary>
    /// Class constructor
    /// </summary>
		public clsEmployeeHolidayYearsRow()
		{
		}
	}
}
