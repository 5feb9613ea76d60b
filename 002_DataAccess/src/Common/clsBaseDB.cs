using System;
using System.Data;
using System.Data.Odbc;
using System.Data.SqlClient;

using DataAccess.Common;
using SystemSettings;

namespace DataAccess.Common
{
	/// <summary>
	/// This class is the superclass for all LinkDB related DataAccess classes.
	/// It is intended to centralise and encapsulate common database code.
	/// LinkDB is currently hardcoded to use the MS SQL Server DBMS.  Certain
	/// components of MS Access DBMS compadibility is supported - this may not
	/// work in all systems.
	/// </summary>
	public class clsBaseDB : clsWebAppDBAccessBase
	{	
		public static object synchObj = new object();
		public clsBaseDB()
		{	
		}

		/// <summary>
		/// Creates a new connection.
		/// </summary>
		/// <returns></returns>
		protected override System.Data.IDbConnection CreateConnection()
		{
			if (clsAppConfig.IsSQL)
				return new SqlConnection(clsAppConfig.SQLConn);			
			else
				return new OdbcConnection (clsAppConfig.AccessConn);
		}
		
		
		/// <summary>
		/// Creates a DataTable based on the connection type.
		/// </summary>
		/// <param name="command"></param>
		/// <returns></returns>
		protected internal DataTable CreateDataTable(System.Data.IDbCommand command)
		{
			DataTable dtb = new DataTable();
						
			if (clsAppConfig.IsSQL) 
			{
				SqlDataAdapter adp = new SqlDataAdapter((SqlCommand)command);
				adp.Fill(dtb);
			}
			else
			{
				OdbcDataAdapter adp = new OdbcDataAdapter((OdbcCommand)command);
				adp.Fill(dtb);
			}
						
			return dtb;
		}

		protected internal override string CreateSqlParameterName(string paramName)
		{			
				if (clsAppConfig.IsSQL)
					return "@" + paramName;
				// For ODBC every parameter is written as a positional "?" marker, so parameters must be
				// added in the same order they appear in the query.
				return "?"; 
		}

		/// <summary>
		/// Creates a parameter name in the collection.
		/// </summary>
		/// <param name="baseParamName"></param>
		/// <returns></returns>
		protected override string CreateCollectionParameterName(string baseParamName)
		{
				// The collection name keeps an "@" prefix even though for ODBC the query text only holds
				// "?".
				return "@" + baseParamName;
		}

		/// <summary>
		/// converts a string to a date
		/// </summary>
		/// <param name="InString"></param>
		/// <returns></returns>
		public string ConvertDate(string InString)
		{
			// Month and day are not zero-padded and the string is parsed three times. For example,
			// "5 March 2024" gives "2024-3-5". Parsing follows the current culture, so an
			// ambiguous day/month string depends on the server locale.
			return Convert.ToDateTime(InString).Year.ToString() + "-" + Convert.ToDateTime(InString).Month.ToString() + "-" + Convert.ToDateTime(InString).Day.ToString(); 
		}


		/// <summary>
		/// A method to return a string that works in ODBC access
		/// </summary>
		/// <param name="sql">The string that needs cleaning up for Access</param>
		/// <returns>a string that will work in ODBC Access</returns>
		public string odbcString(string sql)
		{				
			string odbcStr = string.Empty;
			char[] charsToRemove;		
			char currChar;
			int X;
			bool shouldRemove;


			// Only a single quote is doubled. Every '|' is dropped, and every other character is
			// copied unchanged.
			charsToRemove = new char [] {(char)39, (char)'|'};
			
			// Input with neither character comes back as the same instance, with no copying.
			if(sql.IndexOfAny(charsToRemove) < 0) {
				return sql;
			}

			
			for (int i=0; i<sql.Length; i++)
			{
				currChar = sql[i];

				// A pair of quotes collapses to one before doubling, so "O''Brien" and "O'Brien"
				// both become "O''Brien". A run of three quotes therefore gives four.
				if(currChar == charsToRemove[0]) {
					// if the next character is a ' let's skip it, 
					// odbc will add it again when its inserted
					if(i < sql.Length -1 && sql[i +1] == charsToRemove[0])
						i++;
					
					// let's replace ' with ''
					odbcStr += "''";
				}
				else {
					// else if its not a troublesome characther, slap it on the end
					// does this character match what we're looking for?
					shouldRemove = false;
					// The loop starts at 1 because index 0, the quote, is handled in the branch
					// above.
					for(X=1; X<charsToRemove.Length; X++) {
						if(currChar == charsToRemove[X]) {							
							shouldRemove = true;
						}
					}
				
					if(!shouldRemove) {
						odbcStr += currChar;
					} 
				}
			}
			return odbcStr;
		}

		/// <summary>
		/// Format a datetime object so that it can be used safely in an Access database.
		/// </summary>
		/// <param name="date">The datetime object to use.</param>
		/// <returns>The datetime object formatted for use in a query.</returns>
		public string odbcDateTime(DateTime date, bool time)
		{
			string odbcStr;
			string day, month;
			string hour, minutes, seconds;

			month = (date.Month).ToString();
			day = (date.Day).ToString();
			if(date.Month < 10)
				month = "0" + month;
			if(date.Day < 10)
				day = "0" + day;
			if(time)
			{
				hour = (date.Hour).ToString();
				minutes = (date.Minute).ToString();
				seconds = (date.Second).ToString();
				if(date.Hour < 10)
					hour = "0" + hour;
				if(date.Minute < 10)
					minutes = "0" + minutes;
				if(date.Second < 10)
					seconds = "0" + seconds;

				// Zero-padding keeps the ODBC escape literal fixed-width. For example, 2024-03-05
				// 09:07:02 becomes {ts'2024-03-05 09:07:02'}.
				odbcStr = "{" + string.Format("ts'{0}-{1}-{2} {3}:{4}:{5}'", date.Year, month, day, hour, minutes, seconds) + "}";
			}
			else
				odbcStr = "{" + string.Format("d'{0}-{1}-{2}'", date.Year, month, day) + "}";

			return odbcStr;
		}
		

		/// <summary>
		/// Gets the next available ID for a given table.
		/// </summary>
		/// <param name="tableName">Name of the sql table.</param>
		/// <returns>The next available ID for the row.</returns>
		public int GetNextId(string tableName) 
		{
			string strSQL="";
			int newID = 0;
			// An unlisted table name leaves strSQL empty, so the command is created with no query
			// text.
			switch (tableName.ToUpper()) 
			{
				//CUSTOM TABLE - SelfService
				case "SELFSERVICEIUSERS":
					strSQL = "SELECT MAX(ID) FROM SelfServiceIUsers";
					break;
				case "SELFSERVICEIPROFILE":
					strSQL = "SELECT MAX(ID) FROM SelfServiceIProfile";
					break;
				case "SELFSERVICEEMPLOYEEHOLIDAYSREQUEST":
					strSQL = "SELECT MAX(ID) FROM SelfServiceEmployeeHolidaysRequest";
					break;
					
				case "SELFSERVICEAUTHORIZATIONGROUPS":
					strSQL = "SELECT MAX(ID) FROM SelfServiceAuthorizationGroups";
					break;

					//END CUSTOM TABLE - SelfService


				case "EMPLOYEEAPPRAISALS":
					strSQL = "SELECT MAX(ID) FROM EmployeeAppraisals";
					break;
				case "EMPLOYEEEMERGENCYCONTACT":
					strSQL = "SELECT MAX(ID) FROM employeeEmergencyContact";
					break;
				case "EMPLOYEECONTACTDETAILS":
					strSQL = "SELECT MAX(ID) FROM employeeContactDetails";
					break;
				case "EMPLOYEEMEDICALCONTACT":
					strSQL = "SELECT MAX(ID) FROM employeeMedicalContact";
					break;
				case "DATAOPTION":
					strSQL = "SELECT MAX(ID) FROM dataOption";
					break;
			}

			IDbCommand cmd = CreateCommand(strSQL);
			// MAX(ID) is NULL on an empty table, so the first number handed out is 1. The value is
			// read without reserving it, so two callers can receive the same number.
			object obj = cmd.ExecuteScalar();
			if (obj != null && obj != DBNull.Value)
				newID = Convert.ToInt32(obj);
			return newID + 1;
		}

		/// <summary>
		/// Gets a database connection string from app.config/web.config.
		/// </summary>
		/// <returns>Returns the database configuration string.</returns>
		public static string GetODBCConnectionString()
		{
			return clsAppConfig.AccessConn;
		}
	}
}
