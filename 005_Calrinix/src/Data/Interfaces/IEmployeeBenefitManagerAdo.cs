/*
 * Benefit store with follow-up queries and red and yellow task counts, besides the usual get,
 * list, save, update and delete.
 */
using System;
using System.Collections;
using System.Data;

namespace Calrinix.Data.Interfaces
{
    public interface IEmployeeBenefitManagerAdo
    {
        void setConnection(IDbConnection connection);

        EmployeeBenefitData getBenefit(long id);

        ArrayList getBenefitList();
        
        ArrayList getEmployeeBenefitList(long calrinixID);

        ArrayList getFollowUpList();

        ArrayList getFollowUpList(long calrinixID, DateTime startDate, DateTime endDate);

        /// <summary>
        /// The task counts take an employeeID, while getEmployeeBenefitList takes calrinixID, so do
        /// not pass one for the other.
        /// </summary>
        int getRedTaskCount(long employeeID);

        int getYellowTaskCount(long employeeID);

        bool save(ref EmployeeBenefitData data);

        bool update(EmployeeBenefitData data);

        bool delete(long id);
    }
}
