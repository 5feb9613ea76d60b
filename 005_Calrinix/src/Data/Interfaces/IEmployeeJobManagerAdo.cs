/*
 * Employee job store: a job by id, the job held at a date, the latest job, lists, and checks on
 * follow-ups, previous end dates and existing jobs within a date range.
 */
using System;
using System.Collections;
using System.Data;

namespace Calrinix.Data.Interfaces
{
    public interface IEmployeeJobManagerAdo
    {
        void setConnection(IDbConnection connection);

        EmployeeJobData getEmployeeJob(long id);

        EmployeeJobData getEmployeeJob(long calrinixID, DateTime date);

        EmployeeJobData getLatestJob(long calrinixID);

        ArrayList getJobList();
        
        ArrayList getEmployeeJobList(long calrinixID);

        /// <summary>
        /// Department and location come back through ref, so callers must assign both before the
        /// call; the bool is returned alongside them.
        /// </summary>
        bool getDepartmentAndLocation(long employeeID, ref long departmentID, ref long locationID);

        bool save(ref EmployeeJobData data);

        bool update(EmployeeJobData data);

        bool delete(long id);

        bool checkForFollowUps(long id, DateTime endDate);

        bool checkForPreviousJobEndDate(long employeeID);

        bool checkForExistingJob(long id, DateTime startDate, DateTime endDate);
    }
}
