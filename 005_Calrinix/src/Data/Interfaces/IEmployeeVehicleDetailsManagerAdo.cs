/*
 * Declares the data contract for employee vehicle details, listed in full or per employee, with
 * follow-up lists, red and yellow counts, and insert, update and delete over a connection from
 * setConnection.
 */
using System;
using System.Data;
using System.Collections;

namespace Calrinix.Data.Interfaces
{
    public interface IEmployeeVehicleDetailsManagerAdo
    {
        void setConnection(System.Data.IDbConnection connection);

        EmployeeVehicleDetailsData getVehicleDetails(long id);
        ArrayList getVehicleDetailsList();
        /// <summary>
        /// Employee-scoped lookups take calrinixID, while the red and yellow counts below take
        /// employeeID.
        /// </summary>
        ArrayList getEmployeeVehicleDetailsList(long calrinixID);
        ArrayList getFollowUpList();
        /// <summary>
        /// The date-range overload narrows follow-ups to one calrinixID between a start and end
        /// date.
        /// </summary>
        ArrayList getFollowUpList(long calrinixID, DateTime startDate, DateTime endDate);
        int getRedTaskCount(long employeeID);
        int getYellowTaskCount(long employeeID);

        bool save(ref EmployeeVehicleDetailsData data);
        bool update(EmployeeVehicleDetailsData data);
        bool delete(long id);
    }
}
