/*
 * Declares the data contract for employee qualification records, with lists filtered by
 * qualification and subject or by employee, a list of employees without a given qualification,
 * follow-up lists, counts, and insert, update and delete.
 */
using System;
using System.Data;
using System.Collections;

namespace Calrinix.Data.Interfaces
{
	public interface IEmployeeQualificationManagerAdo
	{
		void setConnection(System.Data.IDbConnection connection); 

		EmployeeQualificationData getQualification(long id);
		ArrayList getQualificationList();
        /// <summary>
        /// Filters on qualification and subject strings plus a followUpOnly flag.
        /// </summary>
        ArrayList getQualificationList(string qualification, string subject, bool followUpOnly);
        /// <summary>
        /// Takes the same qualification and subject strings as the filtered list above but returns
        /// employees rather than qualification records.
        /// </summary>
        ArrayList getEmployeesWithoutQualification(string qualification, string subject);
        ArrayList getEmployeeQualificationList(long calrinixID);
        ArrayList getFollowUpList();
        ArrayList getFollowUpList(long calrinixID, DateTime startDate, DateTime endDate);
        /// <summary>
        /// The red and yellow counts are keyed by employeeID, while the lists above use calrinixID.
        /// </summary>
        int getRedTaskCount(long employeeID);
        int getYellowTaskCount(long employeeID);
		
		bool save(ref EmployeeQualificationData data);
		bool update(EmployeeQualificationData data);
		bool delete(long id);
	}
}
