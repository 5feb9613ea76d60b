/*
 * Entitlement store in which a record is fetched either by its own id or by an employee's
 * calrinixID together with a type string.
 */
using System;
using System.Collections;
using System.Data;
using Calrinix.Data;

namespace Calrinix.Data.Interfaces
{
    public interface IEmployeeEntitlementManagerAdo
    {
        void setConnection(IDbConnection connection);

        EmployeeEntitlementData getEntitlement(long id);
        EmployeeEntitlementData getEntitlement(long calrinixID, string type);

        ArrayList getEmployeeEntitlementList(long calrinixID);

        ArrayList getEntitlementList();

        /// <summary>
        /// Creates one employee's holiday entitlement starting at startDate, with a bool result.
        /// </summary>
        bool createHolidayEntitlement(long calrinixID, DateTime startDate);

        bool save(ref EmployeeEntitlementData data);

        bool update(EmployeeEntitlementData data);

        bool delete(long id);
    }
}
