/*
 * Forwards employee entitlement operations to an IEmployeeEntitlementManagerAdo supplied through
 * setEmployeeEntitlementManagerAdo. Each method first checks that the ADO is set, returning null
 * for reads and false for writes when it is not. No arguments are checked here, so null data, any
 * id and any type string pass straight through. Exceptions from save, update and delete are caught
 * only to be rethrown.
 */
using System;
using System.Collections;

using Calrinix.Data.Interfaces;

namespace Calrinix.Data
{
    /// <summary>
    /// Summary description for EmployeeEntitlementManagerData.
    /// </summary>
    public class EmployeeEntitlementManagerData
    {
        /// <summary>
        /// This field is null until the setter is called, and every method tests it before use.
        /// </summary>
        private IEmployeeEntitlementManagerAdo mAdo;

        public EmployeeEntitlementManagerData()
        {

        }

        public void setEmployeeEntitlementManagerAdo(IEmployeeEntitlementManagerAdo m)
        {
            mAdo = m;
        }

        public IEmployeeEntitlementManagerAdo getEmployeeEntitlementManagerAdo()
        {
            return (mAdo);
        }

        /// <summary>
        /// Asks the ADO to create a holiday entitlement for the employee from startDate. It returns
        /// false when no ADO is set.
        /// </summary>
        public bool createHolidayEntitlement(long calrinixID, DateTime startDate)
        {
            bool result = false;
            if (getEmployeeEntitlementManagerAdo() != null)
            {
                result = getEmployeeEntitlementManagerAdo().createHolidayEntitlement(calrinixID, startDate);
            }
            return (result);
        }

        public EmployeeEntitlementData getEntitlement(long id)
        {
            if (getEmployeeEntitlementManagerAdo() != null)
            {
                return getEmployeeEntitlementManagerAdo().getEntitlement(id);
            }
            return (null);
        }

        /// <summary>
        /// Looks an entitlement up by employee and a type string, which is passed through
        /// unchanged.
        /// </summary>
        public EmployeeEntitlementData getEntitlement(long calrinixID, string type)
        {
            if (getEmployeeEntitlementManagerAdo() != null)
            {
                return getEmployeeEntitlementManagerAdo().getEntitlement(calrinixID, type);
            }
            return (null);
        }

        /// <summary>
        /// The argument goes unchanged to the ADO's getEmployeeEntitlementList.
        /// </summary>
        public ArrayList getEmployeeEntitlementList(long id)
        {
            if (getEmployeeEntitlementManagerAdo() != null)
            {
                return getEmployeeEntitlementManagerAdo().getEmployeeEntitlementList(id);
            }
            return (null);
        }

        public ArrayList getEntitlementList()
        {
            if (getEmployeeEntitlementManagerAdo() != null)
            {
                return getEmployeeEntitlementManagerAdo().getEntitlementList();
            }
            return (null);
        }

        /// <summary>
        /// save makes no null check, so null data reaches the ADO, and any change the ADO makes to
        /// the ref argument reaches the caller.
        /// </summary>
        public bool save(ref EmployeeEntitlementData data)
        {
            bool result = false;
            if (getEmployeeEntitlementManagerAdo() != null)
            {
                try
                {
                    result = getEmployeeEntitlementManagerAdo().save(ref data);
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            return (result);
        }

        /// <summary>
        /// The ADO's result is returned as is, and exceptions propagate to the caller.
        /// </summary>
        public bool update(EmployeeEntitlementData data)
        {
            bool result = false;
            if (getEmployeeEntitlementManagerAdo() != null)
            {

                try
                {
                    result = getEmployeeEntitlementManagerAdo().update(data);

                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            return (result);
        }

        public bool delete(long id)
        {
            bool result = false;
            if (getEmployeeEntitlementManagerAdo() != null)
            {
                try
                {
                    result = getEmployeeEntitlementManagerAdo().delete(id);
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            return (result);
        }
    }
}
