using System;
using System.Data;
using DataAccess.Common;
namespace DataAccess.Employee
{
	public class clsEmployeeQualificationsDB : clsBaseDB  
	{
		public const string IdColumnName = "Id";
		public const string EmployeeIDColumnName = "calrinixID";


		/// <summary>
		/// Returns the employee's qualifications, latest passed first.
		/// </summary>
		public DataTable GetEmployeeQualifications(long empId)
		{
			String strSql = @"SELECT [id] AS [Id], [elasid], [qualification], [subject], [datePassed] AS [DatePassed], [grade] AS [Grade],
				[expiryDate] AS [ExpiryDate], [notes] AS [Notes]
				FROM [employeeQualification] 
				WHERE [calrinixID] = ?
				ORDER BY [datePassed] DESC";

			IDbCommand cmd = this.CreateCommand(strSql);
			this.AddParameter(cmd, EmployeeIDColumnName, DbType.Int32, empId);

			return CreateDataTable(cmd);
		}


		/// <summary>
		/// One qualification by its id, with the establishment too; an unknown id gives an empty table.
		/// </summary>
		public DataTable GetQualification(long qualificationId)
		{
			String strSql = @"SELECT [id] AS [Id], [elasid], [qualification], [subject], [datePassed] AS [DatePassed], [grade] AS [Grade],
				[establishment], [expiryDate] AS [ExpiryDate], [notes] AS [Notes]
				FROM [employeeQualification] 
				WHERE [id] = ?";

			IDbCommand cmd = this.CreateCommand(strSql);
			this.AddParameter(cmd, IdColumnName, DbType.Int32, qualificationId);

			return CreateDataTable(cmd);
		}
	}
}
