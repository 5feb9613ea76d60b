/*
 * Extends the employee base class with a static query for self-service users' email addresses and
 * a holiday-profile lookup that returns an empty string for every employee id.
 */
using System.Data;
using System.Data.Odbc;
using DataAccess.Common;

namespace DataAccess.Employee
{	
	/// <summary>
	/// Data managment class for Employee.
	/// </summary>
	public class clsEmployeeDB : clsEmployeeDB_Base
	{
		#region Constructors
		internal clsEmployeeDB(clsBaseDB db) 
			: base(db)
		{}
		
		public clsEmployeeDB()
			: base(new clsBaseDB())
		{}
		#endregion

        public static DataTable GetHRList()
        {
            // Joins employees to self-service users and keeps those with ProfileId 1, giving a
            // one-column table of coemail values in sort order.
            string sqlText = @"SELECT [Employee].[coemail]
				FROM [Employee] INNER JOIN [SelfServiceIUsers] ON [Employee].[empid]=[SelfServiceIUsers].[EmployeeId]
				WHERE [SelfServiceIUsers].[ProfileId] = 1
				ORDER BY [coemail]";
            clsBaseDB db = new clsBaseDB();
            IDbCommand cmd = db.CreateCommand(sqlText);
            return db.CreateDataTable(cmd);
        }

        public string GetCurrentHolidayProfile(long empId)
        {
            return "";
        }
	}
}
