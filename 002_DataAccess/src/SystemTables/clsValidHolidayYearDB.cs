using System;
using System.Data;
using DataAccess.Common;

namespace DataAccess.SystemTables
{
	/// <summary>
	/// Data access for the holiday years of each holiday year profile.
	/// </summary>
	public class clsValidHolidayYearDB : clsValidHolidayYearDB_Base
	{
		/// <summary>The default constructor.</summary>
		/// <param name="db">A Database object that will be used to communicate with the database.</param>
		internal clsValidHolidayYearDB(clsBaseDB db) : base(db) 
		{	
		} // End of Constructor

		/// <summary>
		/// Builds its own clsBaseDB, so callers outside the assembly need no connection object.
		/// </summary>
		public clsValidHolidayYearDB() : base(new clsBaseDB())
		{
		}

		/// <summary>
		/// Reads an employee's own holiday year (profiles that run from the employee's dates) from
		/// the employee holiday years, keyed by employee, profile and year name.
		/// </summary>
		public clsValidHolidayYearRow GetRow(long employeeID, string profile, string yearNo)
		{
			string sql = "SELECT [Profile], [Name] AS [" + YearNoColumnName + "], [StartDate], [EndDate] FROM [employeeHolidayYear] "
				+ "WHERE [calrinixID]=? AND [Profile]=? AND [Name]=?";

			IDbCommand cmd = Database.CreateCommand(sql);
			Database.AddParameter(cmd, "calrinixID", DbType.Int32, employeeID);
			Database.AddParameter(cmd, ProfileColumnName, DbType.String, profile);
			Database.AddParameter(cmd, YearNoColumnName, DbType.String, yearNo);
			return GetRow(cmd);
		}

		/// <summary>
		/// The year number of the profile's holiday year that contains today, or null when there is
		/// none.
		/// </summary>
		public object GetCurrentHolidayYearNo(string profile)
		{
			string sql = "SELECT [" + YearNoColumnName + "] FROM [" + _TableName + "] WHERE [" + ProfileColumnName + "]=? AND ["
				+ StartDateColumnName + "]<=? AND [" + EndDateColumnName + "]>=?";

			IDbCommand cmd = Database.CreateCommand(sql);
			Database.AddParameter(cmd, ProfileColumnName, DbType.String, profile);
			Database.AddParameter(cmd, StartDateColumnName, DbType.DateTime, DateTime.Today);
			Database.AddParameter(cmd, EndDateColumnName, DbType.DateTime, DateTime.Today);
			return cmd.ExecuteScalar();
		}
	} // End of clsValidHolidayYearDB
}
