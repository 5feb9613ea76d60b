/*
 * Leaver store: records by id, by calrinixID, or within a date range.
 */
using System;
using System.Collections;
using System.Data;

namespace Calrinix.Data.Interfaces
{
    /// <summary>
    /// The leaving date is read per employee through calrinixID.
    /// </summary>
    public interface IEmployeeLeaverManagerAdo
    {
        void setConnection(IDbConnection connection);

        EmployeeLeaverData getLeaver(long id);
        EmployeeLeaverData getEmployeeLeaver(long calrinixID);

        ArrayList getLeaverList();
        
        ArrayList getEmployeeLeaverList(long calrinixID);

        ArrayList getEmployeeLeaverList(DateTime startDate, DateTime endDate);

        /// <summary>
        /// Returns a non-nullable DateTime, so a caller never receives null here.
        /// </summary>
        DateTime getLeavingDate(long calrinixID);

        bool save(ref EmployeeLeaverData data);

        bool update(EmployeeLeaverData data);

        bool delete(long id);
    }
}
