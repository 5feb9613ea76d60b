using System;
using System.Data;
using DataAccess;
using DataAccess.Common;

namespace DataAccess.Authorization
{
	/// <summary>
	/// Represents an EmployeeHolidaysRequest object table
	/// </summary>
	public class clsEmployeeHolidaysRequestDB : clsEmployeeHolidaysRequestDB_Base
	{

		// Constructors

		internal clsEmployeeHolidaysRequestDB(clsBaseDB db) : base(db)
		{
		}
        
		/// <summary>
		/// Builds its own clsBaseDB, so callers outside the assembly need no connection object.
		/// </summary>
		public clsEmployeeHolidaysRequestDB() : base( new clsBaseDB() )
		{		}

		
        /// <summary>
        /// Resets the ID so employeee can request again even if the request has been cancelled or rejected
        /// </summary>
        /// <param name="id"></param>
        public void ResetRequest(long id)
        {
            // Matches on the current ID and writes 0, so a second call with the same id updates no
            // rows.
            string sSQL = @"UPDATE SelfServiceEmployeeHolidaysRequest
				SET [ID]=0
				WHERE [ID]=@ID ";
       
            // Runs at once, with no transaction of its own.
            IDbCommand cmd = this.Database.CreateCommand(sSQL);
            Database.AddParameter(cmd, "ID", DbType.Int64, id);
            cmd.ExecuteNonQuery();
        }
        
        /// <summary>
        /// Gets the cancelled or rejected self service requests, latest first
        /// </summary>
        /// <param name="empId">employeeId</param>
        /// <returns>Cancelled or rejected requests</returns>
        public DataTable GetCancelledRejectedRequests(long empId)
        {
            // Only the columns the caller reads are selected; newest StartDate comes first.
            string sSQL = @"SELECT [Id],[StartDate],[RequestStatusTypeId],[ManagerId]
				FROM	SelfServiceEmployeeHolidaysRequest
				WHERE	[EmployeeID]=@EmpID
				AND		[RequestStatusTypeId] in (2,4)
				ORDER BY [StartDate] DESC ";

			// The employee id is bound as a parameter, never joined into the SQL text.
			IDbCommand cmd = this.Database.CreateCommand( sSQL );
            Database.AddParameter(cmd, "EmpID", DbType.Int64, empId);
            return this.Database.CreateDataTable(cmd);
        }

		
	}
}
