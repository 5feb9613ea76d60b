using System.Data.SqlClient;
using DataAccess.Common;
using DataAccess.Employee;

namespace DataAccess.Employee
{
	/// <summary>
	/// Table clsEmployeeJob database row class
	/// </summary>
  public class clsEmployeeJobRow : clsEmployeeJobRow_Base
	{
    /// <summary>
    /// Class constructor
    /// </summary>
		public clsEmployeeJobRow()
		{
		}
	}
}
