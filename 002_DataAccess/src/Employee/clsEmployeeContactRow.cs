namespace DataAccess.Employee
{
	/// <summary>
	/// Table employeeContactDetails database row class
	/// </summary>
  public class clsEmployeeContactRow : clsEmployeeContactRow_Base
	{
    /// <summary>
    /// Class constructor
    /// </summary>
		public clsEmployeeContactRow()
		{
		}
	}
}
