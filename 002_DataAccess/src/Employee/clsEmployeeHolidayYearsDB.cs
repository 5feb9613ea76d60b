using System;
using System.Data;
using DataAccess.Common;

namespace DataAccess.Employee
{
	/// <summary>
	///  Database Access class for clsEmployeeHolidayYears
	/// </summary>
	public class clsEmployeeHolidayYearsDB : clsEmployeeHolidayYearsDB_Base
	{
		/// <summary>
		/// Create an instance of clsEmployeeHolidayYearsDB
		/// </summary>
		/// <param name="db">The database object to use</param>
		internal clsEmployeeHolidayYearsDB(clsBaseDB db) : base(db)
		{
		}

		/// <summary>
		/// Builds its own clsBaseDB, so callers outside the assembly need no connection object.
		/// </summary>
		public clsEmployeeHolidayYearsDB() : base(new clsBaseDB())
		{
		}

		/// <summary>
		/// Opens a reader whose first column is the name of the employee's holiday year of this
		/// profile that contains today; it has no row when none does. The caller closes the reader.
		/// </summary>
		public IDataReader GetCurrentHolidayYearNo(long empId, string profile)
		{
			string sql = "SELECT [" + YearNoColumnName + "] FROM [" + _TableName + "] WHERE [" + EmpidColumnName + "]=? AND ["
				+ ProfileColumnName + "]=? AND [" + StartDateColumnName + "]<=? AND [" + EndDateColumnName + "]>=?";

			IDbCommand cmd = Database.CreateCommand(sql);
			Database.AddParameter(cmd, EmpidColumnName, DbType.Int32, empId);
			Database.AddParameter(cmd, ProfileColumnName, DbType.String, profile);
			Database.AddParameter(cmd, StartDateColumnName, DbType.DateTime, DateTime.Today);
			Database.AddParameter(cmd, EndDateColumnName, DbType.DateTime, DateTime.Today);
			return Database.ExecuteReader(cmd);
		}
	}
}
