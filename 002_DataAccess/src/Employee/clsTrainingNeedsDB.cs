/*
 * Reads employee training needs from the Employee_TrainingNeed table through parameterised
 * queries. Each method builds a command with clsBaseDB helpers, binds its parameters and returns
 * the rows as a DataTable, empty when nothing matches.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using DataAccess.Common;
namespace DataAccess.Employee
{
	public class clsTrainingNeedsDB : clsBaseDB  
	{
		public const string EmployeeIDColumnName = "EmployeeID";
		public const string TrainingNeedColumnName = "TrainingNeed";
		public const string CourseCodeColumnName = "CourseCode";
		public const string TargetDateColumnName = "TargetDate";
		public const string StatusColumnName = "Status";
		/// <summary>
		/// Only GetTrainingNeed selects this column; the list query leaves it out.
		/// </summary>
		public const string NarrativeColumnName = "Narrative";


		public DataTable GetTrainingNeeds(long empId, bool showCompleted)
		{
			String strSql = @"SELECT [EmployeeID], [TrainingNeed], [CourseCode], [TargetDate], [Status] 
				FROM [Employee_TrainingNeed] 
				WHERE [EmployeeID] = @employeeID 
				AND	[Status] like @status
				ORDER BY [TrainingNeed]";

			IDbCommand cmd = this.CreateCommand(strSql);
			this.AddParameter(cmd,"employeeID", DbType.Int64, empId);
			// "%" under LIKE matches every non-null Status, while "Outstanding" has no wildcard
			// and so matches that value alone.
			this.AddParameter(cmd,"status", DbType.String, showCompleted ? "%" : "Outstanding");

			return CreateDataTable(cmd);
		}


		/// <summary>
		/// Looks up one need by employee and need text, adding Narrative to the list columns.
		/// </summary>
		public DataTable GetTrainingNeed(long empId, string trainingNeed)
		{
			String strSql = @"SELECT [EmployeeID], [TrainingNeed], [CourseCode], [TargetDate], [Status],[Narrative]
				FROM [Employee_TrainingNeed] 
				WHERE	[EmployeeID] = @employeeID
					AND	[TrainingNeed]=@trainingNeed";

			IDbCommand cmd = this.CreateCommand(strSql);
			this.AddParameter(cmd, "employeeID", DbType.Int64, empId);
			this.AddParameter(cmd, "trainingNeed", DbType.String, trainingNeed);

			return CreateDataTable(cmd);
		}
	}
}
