using System.Data.SqlClient;
using System.Data.Common;
using DataAccess.Common;
using DataAccess.Employee;

namespace DataAccess.Employee
{
	/// <summary>
	///  Database Access class for clsEmployeeJob
	/// </summary>
	public class clsEmployeeJobDB : clsEmployeeJobDB_Base
	{
		/// <summary>
		/// Create an instance of clsEmployeeJobDB
		/// </summary>
		/// <param name="db">The database object to use</param>
		internal clsEmployeeJobDB(clsBaseDB db) : base(db)
		{
		}
	}
}
