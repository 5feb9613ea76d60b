/*
 * Declares the data contract for employee notes: fetch by id, lists filtered by category, dates or
 * employee, follow-up lists, integer counts, and insert, update and delete over a connection from
 * setConnection.
 */
using System;
using System.Data;
using System.Collections;

namespace Calrinix.Data.Interfaces
{
    public interface IEmployeeNoteManagerAdo
    {
        void setConnection(System.Data.IDbConnection connection);

        EmployeeNoteData getNote(long id);
        /// <summary>
        /// Takes a category id, a start and end date, and a followUpOnly flag in one signature.
        /// </summary>
        ArrayList getNoteList(long categoryID, DateTime startDate, DateTime endDate, bool followUpOnly);
        ArrayList getFollowUpList();
        /// <summary>
        /// Employee-scoped lists are keyed by calrinixID, while the red and yellow counts below
        /// take an employeeID instead.
        /// </summary>
        ArrayList getFollowUpList(long calrinixID, DateTime startDate, DateTime endDate);
        ArrayList getEmployeeNoteList(long calrinixID);
        int countEmployeesWithAppraisalScheduled();
        int getRedTaskCount(long employeeID);
        int getYellowTaskCount(long employeeID);

        bool save(ref EmployeeNoteData data);
        bool update(EmployeeNoteData data);
        bool delete(long id);
    }
}
