using System;
using System.Data;
using DataAccess.Common;
namespace DataAccess.Employee
{
	/// <summary>
	/// An employee's training profiles (employeeTrainingNeed). A standard profile has its needs
	/// listed per profile (trainingNeed: one course each), met by a passed course
	/// (employeeTraining); any other profile's needs are the employee's own (Employee_TrainingNeed).
	/// </summary>
	public class clsTrainingProfilesDB : clsBaseDB  
	{
		public const string EmployeeIDColumnName = "calrinixID";
		public const string TrainingProfileColumnName = "trainingProfile";


		/// <summary>
		/// The employee's profiles as TNAProfile, with StandardProfile 'True' when the profile has
		/// needs of its own, otherwise 'False' (the list hands it on to the details page as standard=).
		/// </summary>
		public DataTable GetTrainingProfiles(long empId)
		{
			String strSql = @"SELECT e.[trainingProfile] AS [TNAProfile],
				IIF(EXISTS (SELECT * FROM [trainingNeed] n WHERE n.[trainingProfile] = e.[trainingProfile]), 'True', 'False') AS [StandardProfile]
				FROM [employeeTrainingNeed] e
				WHERE e.[calrinixID] = ?
				ORDER BY e.[trainingProfile]";

			IDbCommand cmd = this.CreateCommand(strSql);
			this.AddParameter(cmd, EmployeeIDColumnName, DbType.Int32, empId);

			return CreateDataTable(cmd);
		}


		/// <summary>
		/// One row: column 0 the number of the profile's needs, column 1 how many of them the
		/// employee has passed.
		/// </summary>
		public DataTable GetCalculatedValuesForStandardProfile(long empId, string profileName)
		{
			String strSql = @"SELECT COUNT(*) AS [NumOfNeeds],
				(SELECT COUNT(*) FROM [trainingNeed] c WHERE c.[trainingProfile] = ?
					AND EXISTS (SELECT * FROM [employeeTraining] t WHERE t.[calrinixID] = ? AND t.[courseID] = c.[courseID] AND t.[passed] <> 0)) AS [CompletedNeeds]
				FROM [trainingNeed] n
				WHERE n.[trainingProfile] = ?";

			IDbCommand cmd = this.CreateCommand(strSql);
			this.AddParameter(cmd, TrainingProfileColumnName, DbType.String, profileName);
			this.AddParameter(cmd, EmployeeIDColumnName, DbType.Int32, empId);
			this.AddParameter(cmd, TrainingProfileColumnName, DbType.String, profileName);

			return CreateDataTable(cmd);
		}


		/// <summary>
		/// One row: column 0 the number of the employee's own needs, column 1 how many are completed.
		/// </summary>
		public DataTable GetCalculatedValuesForNonStandardProfile(long empId, string profileName)
		{
			String strSql = @"SELECT COUNT(*) AS [NumOfNeeds],
				(SELECT COUNT(*) FROM [Employee_TrainingNeed] c WHERE c.[EmployeeID] = ? AND c.[Status] = 'Completed') AS [CompletedNeeds]
				FROM [Employee_TrainingNeed] n
				WHERE n.[EmployeeID] = ?";

			IDbCommand cmd = this.CreateCommand(strSql);
			this.AddParameter(cmd, "EmployeeID", DbType.Int32, empId);
			this.AddParameter(cmd, "EmployeeID", DbType.Int32, empId);

			return CreateDataTable(cmd);
		}


		/// <summary>
		/// The profile's needs with Status 'Completed' where the employee passed the course; the
		/// others have no status.
		/// </summary>
		public DataTable GetStandardProfileNeedsStatus(long empId, string profileName)
		{
			String strSql = @"SELECT n.[trainingProfile] AS [TNAProfile], n.[courseID] AS [CourseID],
				IIF(EXISTS (SELECT * FROM [employeeTraining] t WHERE t.[calrinixID] = ? AND t.[courseID] = n.[courseID] AND t.[passed] <> 0), 'Completed', NULL) AS [Status]
				FROM [trainingNeed] n
				WHERE n.[trainingProfile] = ?
				ORDER BY n.[courseID]";

			IDbCommand cmd = this.CreateCommand(strSql);
			this.AddParameter(cmd, EmployeeIDColumnName, DbType.Int32, empId);
			this.AddParameter(cmd, TrainingProfileColumnName, DbType.String, profileName);

			return CreateDataTable(cmd);
		}


		/// <summary>
		/// The employee's own needs with their status, the course code as CourseID (as the details list shows it).
		/// </summary>
		public DataTable GetNonStandardProfileNeedsStatus(long empId, string profileName)
		{
			String strSql = @"SELECT [TrainingNeed], [CourseCode] AS [CourseID], [TargetDate], [Status]
				FROM [Employee_TrainingNeed] 
				WHERE [EmployeeID] = ?
				ORDER BY [TrainingNeed]";

			IDbCommand cmd = this.CreateCommand(strSql);
			this.AddParameter(cmd, "EmployeeID", DbType.Int32, empId);

			return CreateDataTable(cmd);
		}
	}
}
