/*
 * Declares the data contract for employee training records, listed in full, per employee or per
 * employee and course, with follow-up lists, red and yellow counts, and insert, update and delete.
 */
using System;
using System.Data;
using System.Collections;

namespace Calrinix.Data.Interfaces
{
	public interface IEmployeeTrainingManagerAdo
	{
		void setConnection(System.Data.IDbConnection connection); 

		EmployeeTrainingData getTraining(long id);
		ArrayList getTrainingList();
        ArrayList getEmployeeTrainingList(long calrinixID);
        /// <summary>
        /// Adds a courseID to the calrinixID filter of the overload above.
        /// </summary>
        ArrayList getEmployeeTrainingList(long calrinixID, long courseID);
        ArrayList getFollowUpList();
        /// <summary>
        /// Follow-ups come either unfiltered or for one calrinixID within a start and end date.
        /// </summary>
        ArrayList getFollowUpList(long calrinixID, DateTime startDate, DateTime endDate);
        int getRedTaskCount(long employeeID);
        int getYellowTaskCount(long employeeID);

        bool save(ref EmployeeTrainingData data);
		bool update(EmployeeTrainingData data);
		bool delete(long id);
	}
}
