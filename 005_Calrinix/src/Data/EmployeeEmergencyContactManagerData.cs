/*
 * Passes emergency contact reads and writes through to an IEmployeeEmergencyContactManagerAdo,
 * which must be set with setEmployeeEmergencyContactManagerAdo first. Without it, every read
 * returns null and every write returns false. save and update reject null data with an
 * ArgumentException before delegating, and a typed helper turns the ADO's ArrayList into a List of
 * EmployeeEmergencyContactData.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Calrinix.Data.Interfaces;

namespace Calrinix.Data
{
    /// <summary>
    /// Summary description for EmployeeEmergencyContactManagerData.
    /// </summary>
    public class EmployeeEmergencyContactManagerData
    {
        /// <summary>
        /// This field is null until the setter runs, and every method checks it before delegating.
        /// </summary>
        private IEmployeeEmergencyContactManagerAdo mAdo;

        public EmployeeEmergencyContactManagerData()
        {

        }

        public void setEmployeeEmergencyContactManagerAdo(IEmployeeEmergencyContactManagerAdo m)
        {
            mAdo = m;
        }

        public IEmployeeEmergencyContactManagerAdo getEmployeeEmergencyContactManagerAdo()
        {
            return (mAdo);
        }

        public EmployeeEmergencyContactData getEmergencyContact(long id)
        {
            if (getEmployeeEmergencyContactManagerAdo() != null)
            {
                return getEmployeeEmergencyContactManagerAdo().getEmergencyContact(id);
            }
            return (null);
        }

        public ArrayList getEmergencyContactList()
        {
            if (getEmployeeEmergencyContactManagerAdo() != null)
            {
                return getEmployeeEmergencyContactManagerAdo().getEmergencyContactList();
            }
            return (null);
        }

        /// <summary>
        /// Builds a typed list from getEmployeeEmergencyContactList, skipping null entries and any
        /// item that is not an EmployeeEmergencyContactData. It returns null when there is no ADO
        /// or the ADO returns null.
        /// </summary>
        public List<EmployeeEmergencyContactData> getEmployeeEmergencyContactGenericList(long calrinixID)
        {
            
            ArrayList employeeList = getEmployeeEmergencyContactList(calrinixID);
            if (employeeList == null)
                return null;
            // The capacity is the count of the untyped list, an upper bound on the number of items
            // kept.
            List<EmployeeEmergencyContactData> typedEmployeeList = new List<EmployeeEmergencyContactData>(employeeList.Count);

            foreach (Object o in employeeList)
            {
                if (o != null)
                {
                    if (o is EmployeeEmergencyContactData)
                    {
                        typedEmployeeList.Add(o as EmployeeEmergencyContactData);
                    }
                }
            }
            return (typedEmployeeList);
        }

        public ArrayList getEmployeeEmergencyContactList(long calrinixID)
        {
            if (getEmployeeEmergencyContactManagerAdo() != null)
            {
                return getEmployeeEmergencyContactManagerAdo().getEmployeeEmergencyContactList(calrinixID);
            }
            return (null);
        }

        /// <summary>
        /// validateData runs only when an ADO is set, so with no ADO even null data returns false
        /// rather than throwing. Because data is passed on by ref, any change the ADO makes to the
        /// reference reaches the caller.
        /// </summary>
        public bool save(ref EmployeeEmergencyContactData data)
        {
            bool result = false;
            if (getEmployeeEmergencyContactManagerAdo() != null)
            {
                try
                {
                    validateData(data);
                    result = getEmployeeEmergencyContactManagerAdo().save(ref data);

                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            return (result);
        }

        /// <summary>
        /// Applies the same checks as save, and the ADO's result decides the return value.
        /// </summary>
        public bool update(EmployeeEmergencyContactData data)
        {
            bool result = false;
            if (getEmployeeEmergencyContactManagerAdo() != null)
            {
                try
                {
                    validateData(data);
                    result = getEmployeeEmergencyContactManagerAdo().update(data);

                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            return (result);
        }

        /// <summary>
        /// No validation is done here, so any id, including 0 or a negative value, goes straight to
        /// the ADO.
        /// </summary>
        public bool delete(long id)
        {
            bool result = false;
            if (getEmployeeEmergencyContactManagerAdo() != null)
            {
                try
                {
                    result = getEmployeeEmergencyContactManagerAdo().delete(id);
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            return (result);
        }

        /// <summary>
        /// Either returns true or throws ArgumentException for null data, and its callers do not
        /// use the return value.
        /// </summary>
        private bool validateData(EmployeeEmergencyContactData data)
        {
            bool result = true;
            if (data == null)
            {
                throw new ArgumentException("The object cannot be null.");
            }

            return (result);
        }
    }
}
