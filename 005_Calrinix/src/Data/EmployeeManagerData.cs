/*
 * Wraps an IEmployeeManagerAdo so callers can read, search, count, save, update and delete
 * employee records, and adds static helpers for initials, marital status and a request group's
 * owner email. An instance does nothing useful until setEmployeeManagerAdo is called. Until then,
 * Ado-backed lookups return null, counts return 0 and yes/no checks and writes return false, all
 * without throwing. save and update run validateData first, which throws ArgumentException for a
 * blank or duplicate employee ID, a blank surname or an unset start date, and only reach the Ado
 * after it passes. Two of the static helpers build a short-lived manager from an
 * AdoConnectionManager on each call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Calrinix.Ado;
using Calrinix.Utils;
using Calrinix.Data.Interfaces;
using Calrinix.Data.Enums;
using System.Diagnostics;

namespace Calrinix.Data
{
    /// <summary>
    /// Its only state is the Ado reference, so one instance can serve any number of calls and is
    /// not tied to a single employee.
    /// </summary>
    public class EmployeeManagerData
    {
        /// <summary>
        /// Stays null until setEmployeeManagerAdo is called. Every method reads it through
        /// getEmployeeManagerAdo and checks it for null first.
        /// </summary>
        private Calrinix.Data.Interfaces.IEmployeeManagerAdo mAdo;

        public EmployeeManagerData()
        {
        }

        public void setEmployeeManagerAdo(Calrinix.Data.Interfaces.IEmployeeManagerAdo m)
        {
            mAdo = m;
        }

        public Calrinix.Data.Interfaces.IEmployeeManagerAdo getEmployeeManagerAdo()
        {
            return mAdo;
        }

        /// <summary>
        /// Looks a record up by its long id. The overload below takes the employee ID text instead.
        /// </summary>
        public EmployeeData getEmployee(long id)
        {
            if (getEmployeeManagerAdo() != null)
            {
                return getEmployeeManagerAdo().getEmployee(id);
            }

            return null;
        }


        public EmployeeData getEmployee(string employeeID)
        {
            if (getEmployeeManagerAdo() != null)
            {
                return getEmployeeManagerAdo().getEmployee(employeeID);
            }

            return null;
        }

        /// <summary>
        /// Passes the department, location and position filters, the security level and deptLocList
        /// to the Ado unchanged. How they narrow the result is decided there.
        /// </summary>
        public EmployeeData getEmployee(long id, long departmentID, long locationID, long positionID, int securityLevel, ArrayList deptLocList)
        {
            if (getEmployeeManagerAdo() != null)
            {
                return getEmployeeManagerAdo().getEmployee(id, departmentID, locationID, positionID, securityLevel, deptLocList);
            }

            return null;
        }


        /// <summary>
        /// The sql text goes to the Ado as it is, and Generics.ConvertToList turns the result into
        /// a typed list. Without an Ado the result is null, not an empty list.
        /// </summary>
        public List<EmployeeData> getEmployeeList(string sql)
        {
            if (getEmployeeManagerAdo() != null)
            {
                return Generics.ConvertToList<EmployeeData>(getEmployeeManagerAdo().getEmployeeList(sql));
            }

            return null;
        }

        public ArrayList getEmployeeSearchList(string surname, string forename, string employeeID, bool includeLeavers, long departmentID, long locationID, long positionID, int securityLevel, ArrayList deptLocList)
        {
            if (getEmployeeManagerAdo() != null)
            {
                return getEmployeeManagerAdo().getEmployeeSearchList(surname, forename, employeeID, includeLeavers, departmentID, locationID, positionID, securityLevel, deptLocList);
            }

            return null;
        }

        public ArrayList getReportsToList(long id)
        {
            if (getEmployeeManagerAdo() != null)
            {
                return getEmployeeManagerAdo().getReportsToList(id);
            }

            return null;
        }

        public ArrayList getEmployeesAtWorkList(DateTime startDate, DateTime endDate)
        {
            if (getEmployeeManagerAdo() != null)
            {
                return getEmployeeManagerAdo().getEmployeesAtWorkList(startDate, endDate);
            }

            return null;
        }

        public ArrayList getEHSEmployeesForFollowUp(DateTime startDate, DateTime endDate, int securityLevel, ArrayList deptLocList)
        {
            if (getEmployeeManagerAdo() != null)
            {
                return getEmployeeManagerAdo().getEHSEmployeesForFollowUp(startDate, endDate, securityLevel, deptLocList);
            }

            return null;
        }

        public ArrayList getEmployeeNationalInsuranceDetails()
        {
            if (getEmployeeManagerAdo() != null)
            {
                return getEmployeeManagerAdo().getEmployeeNationalInsuranceDetails();
            }

            return null;
        }

        /// <summary>
        /// Returns false without an Ado, the same answer as for details the Ado finds invalid.
        /// </summary>
        public bool areNIDetailsValid(EmployeeData employee)
        {
            return (getEmployeeManagerAdo() != null) ? getEmployeeManagerAdo().areNIDetailsValid(employee) : false;
        }

        public ArrayList getInvalidNIDetails()
        {
            if (getEmployeeManagerAdo() != null)
            {
                return getEmployeeManagerAdo().getInvalidNIDetails();
            }

            return null;
        }

        public ArrayList getIdsForTransferToSage()
        {
            if (getEmployeeManagerAdo() != null)
            {
                return getEmployeeManagerAdo().getIdsForTransferToSage();
            }

            return null;
        }

        public ArrayList getEmployeesForFollowUp(DateTime startDate, DateTime endDate, int securityLevel, ArrayList deptLocList)
        {
            if (getEmployeeManagerAdo() != null)
            {
                return getEmployeeManagerAdo().getEmployeesForFollowUp(startDate, endDate, securityLevel, deptLocList);
            }

            return null;
        }

        /// <summary>
        /// Returns 0 without an Ado, which cannot be told apart from having no red tasks.
        /// </summary>
        public int getRedTaskCount(long calrinixID, string latestEmployeeIDs)
        {
            if (getEmployeeManagerAdo() != null)
            {
                return getEmployeeManagerAdo().getRedTaskCount(calrinixID, latestEmployeeIDs);
            }

            return 0;
        }

        public int getYellowTaskCount(long calrinixID, string latestEmployeeIDs)
        {
            if (getEmployeeManagerAdo() != null)
            {
                return getEmployeeManagerAdo().getYellowTaskCount(calrinixID, latestEmployeeIDs);
            }

            return 0;
        }

        public ArrayList getNewEmployeesList(DateTime startDate, DateTime endDate, long departmentID, long locationID, long positionID, int securityLevel, ArrayList deptLocList)
        {
            if (getEmployeeManagerAdo() != null)
            {
                return getEmployeeManagerAdo().getNewEmployeesList(startDate, endDate, departmentID, locationID, positionID, securityLevel, deptLocList);
            }

            return null;
        }

        public int getNewStarterWithoutProcessCount(DateTime startDate)
        {
            if (getEmployeeManagerAdo() != null)
            {
                return getEmployeeManagerAdo().getNewStarterWithoutProcessCount(startDate);
            }

            return 0;
        }

        public ArrayList getEmployeeIDs()
        {
            if (getEmployeeManagerAdo() != null)
            {
                return getEmployeeManagerAdo().getEmployeeIDs();
            }

            return null;
        }

        public EmployeeData getPreviousEmployee(EmployeeData data, int securityLevel, ArrayList deptLocList)
        {
            if (getEmployeeManagerAdo() != null)
            {
                return getEmployeeManagerAdo().getPreviousEmployee(data, securityLevel, deptLocList);
            }

            return null;
        }

        public EmployeeData getNextEmployee(EmployeeData data, int securityLevel, ArrayList deptLocList)
        {
            if (getEmployeeManagerAdo() != null)
            {
                return getEmployeeManagerAdo().getNextEmployee(data, securityLevel, deptLocList);
            }

            return null;
        }

        /// <summary>
        /// leaverCount is reset to 0 first, so the caller's variable is defined even when no Ado is
        /// set. Otherwise the Ado fills it through the same ref.
        /// </summary>
        public int getEmployeeCount(ref int leaverCount)
        {
            leaverCount = 0;

            if (getEmployeeManagerAdo() != null)
            {
                return getEmployeeManagerAdo().getEmployeeCount(ref leaverCount);
            }

            return 0;
        }

        /// <summary>
        /// Exceptions from the Ado are caught and thrown again, so they reach the caller. false
        /// comes back only when no Ado is set or the Ado itself returns false.
        /// </summary>
        public bool deleteProcedure(string instanceID)
        {
            bool rc = false;

            if (getEmployeeManagerAdo() != null)
            {
                try
                {
                    rc = getEmployeeManagerAdo().deleteProcedure(instanceID);
                }
                catch (Exception x)
                {
                    throw x;
                }
            }

            return rc;
        }

        /// <summary>
        /// Returns false without an Ado. validateData calls this only from inside save and update,
        /// after they have checked that an Ado is set, so its uniqueness check always reaches one.
        /// </summary>
        public bool isUniqueEmployeeID(long id, string employeeID)
        {
            return (getEmployeeManagerAdo() != null) ? getEmployeeManagerAdo().isUniqueEmployeeID(id, employeeID) : false;
        }

        /// <summary>
        /// The display name in the default layout, "Lee, Sam (E7)".
        /// </summary>
        public string formatName(EmployeeData data)
        {
            return formatName(data, Calrinix.Data.Enums.NameFormat.SURNAME_FORENAME_EMPLOYEE_ID);
        }

        /// <summary>
        /// Returns String.Empty for null data or for a format that matches none of the four
        /// branches. For surname "Lee", forename "Sam" and ID "E7", the results are "Lee, Sam
        /// (E7)", "Sam Lee (E7)", "Sam Lee" and "Lee, Sam".
        /// </summary>
        public string formatName(EmployeeData data, Calrinix.Data.Enums.NameFormat format)
        {
            string name = String.Empty;

            if (data != null)
            {
                if (format == Calrinix.Data.Enums.NameFormat.SURNAME_FORENAME_EMPLOYEE_ID)
                {
                    name = data.getSurname();

                    // The comma is added only with a non-empty forename, so forename "" gives "Lee
                    // (E7)" rather than ToString's "Lee,  (E7)".
                    if (data.getForename().Length > 0)
                    {
                        name += ", " + data.getForename();
                    }

                    name += " (" + data.getEmployeeID() + ")";
                }
                else if (format == Calrinix.Data.Enums.NameFormat.FORENAME_SURNAME_EMPLOYEE_ID)
                {
                    name = data.getForename();

                    // The separating space is added only after a non-empty forename, so forename
                    // "" gives "Lee (E7)" with no leading space.
                    if (name.Length > 0)
                    {
                        name += " ";
                    }

                    name += data.getSurname() + " (" + data.getEmployeeID() + ")";
                }
                else if (format == Calrinix.Data.Enums.NameFormat.FORENAME_SURNAME)
                {
                    name = data.getForename();

                    if (name.Length > 0)
                    {
                        name += " ";
                    }

                    name += data.getSurname();
                }
                else if (format == Calrinix.Data.Enums.NameFormat.SURNAME_FORENAME)
                {
                    name = data.getSurname();

                    if (data.getForename().Length > 0)
                    {
                        name += ", " + data.getForename();
                    }
                }
            }

            return name;
        }

        /// <summary>
        /// Validates first and then saves through the Ado. Because data is passed by ref, the Ado
        /// can hand the caller a different object, for example one carrying a newly assigned id.
        /// </summary>
        public bool save(ref EmployeeData data)
        {
            bool rc = false;

            if (getEmployeeManagerAdo() != null)
            {
                try
                {
                    // Must run before the Ado call. A failed check throws ArgumentException, the
                    // catch below throws it again, and the Ado save is skipped.
                    validateData(data);

                    rc = getEmployeeManagerAdo().save(ref data);
                }
                catch (Exception x)
                {
                    throw x;
                }
            }

            return rc;
        }

        /// <summary>
        /// Runs the same validation as save, but passes data by value, so the caller keeps its own
        /// reference.
        /// </summary>
        public bool update(EmployeeData data)
        {
            bool rc = false;

            if (getEmployeeManagerAdo() != null)
            {
                try
                {
                    validateData(data);

                    rc = getEmployeeManagerAdo().update(data);
                }
                catch (Exception x)
                {
                    throw x;
                }
            }

            return rc;
        }

        /// <summary>
        /// Runs no validation. It passes only the id to the Ado, and any exception the Ado raises
        /// reaches the caller.
        /// </summary>
        public bool delete(long id)
        {
            bool rc = false;

            if (getEmployeeManagerAdo() != null)
            {
                try
                {
                    rc = getEmployeeManagerAdo().delete(id);
                }
                catch (Exception x)
                {
                    throw x;
                }
            }

            return rc;
        }

        /// <summary>
        /// String names for the employee record's stored fields, held in one place for code in this
        /// assembly.
        /// </summary>
        internal static class Fields
        {
            internal const string ID = "id";
            internal const string EMPLOYEE_ID = "employeeID";
            internal const string SURNAME = "surname";
            internal const string FORENAME = "forename";
            internal const string OTHER_NAMES = "otherNames";
            internal const string INITIALS = "initials";
            internal const string KNOWN_AS = "knownAs";
            internal const string TITLE_ID = "titleID";
            internal const string GENDER = "gender";
            internal const string NATIONAL_INSURANCE_NUMBER = "nationalInsuranceNumber";
            internal const string DATE_OF_BIRTH = "dateOfBirth";
            internal const string MARITAL_STATUS_ID = "maritalStatusID";
            internal const string NATIONALITY_ID = "nationalityID";
            internal const string ETHNIC_ORIGIN_ID = "ethnicOriginID";
            internal const string RELIGION_ID = "religionID";
            internal const string START_DATE = "startDate";
            internal const string DISABLED = "disabled";
            internal const string PASSPORT_NUMBER = "passportNumber";
            internal const string VISA_NUMBER = "visaNumber";
            internal const string NOTICE_PERIOD_ID = "noticePeriodID";
            internal const string SECURITY_LEVEL = "securityLevel";
            internal const string PAYROLL_REFERENCE = "payrollReference";
            internal const string PAYROLL_COMPANY = "payrollCompany";
            internal const string EHS_REPORTS_TO = "ehsReportsTo";
            internal const string VALID_CONTRACT = "validContract";
            internal const string CALRINIX_AGREED_CONTRACT = "calrinixAgreedContract";
            internal const string EXCLUDE_FROM_SAGE_TRANSFER = "excludeFromSageTransfer";
            internal const string REQUEST_GROUP_ID = "requestGroupID";
            internal const string CRB_REQUIRED = "crbRequired";
            internal const string CRB_RECEIVED = "crbReceived";
            internal const string CRB_ACCEPTABLE = "crbAcceptable";
            internal const string CRB_REFERENCE = "crbReference";

        }

        /// <summary>
        /// A static field, not a const or readonly, so any code in this assembly can reassign it.
        /// </summary>
        internal static string TableName = "Employee";

        /// <summary>
        /// Checks run in a fixed order and the first failure throws, so a record with both a blank
        /// ID and a blank surname reports only the ID. The second argument of each
        /// ArgumentException is a display label such as "Employee ID". A record that passes returns
        /// true, but save and update ignore that value.
        /// </summary>
        private bool validateData(EmployeeData data)
        {
            if (data != null)
            {
                if (data.getEmployeeID().Length == 0)
                {
                    throw new ArgumentException("The value cannot be blank.", "Employee ID");
                }

                // Passes the record's own id along with the employee ID. Whether a match counts as
                // a duplicate is decided by the Ado.
                if (!isUniqueEmployeeID(data.getID(), data.getEmployeeID()))
                {
                    throw new ArgumentException("The value must be unique.", "Employee ID");
                }

                if (data.getSurname().Length == 0)
                {
                    throw new ArgumentException("The value cannot be blank.", "Surname");
                }

                // A start date that was never set still holds the field's initial MinValue and is
                // rejected here.
                if (data.getStartDate() == DateTime.MinValue)
                {
                    throw new ArgumentException("The value cannot be blank.", "Start Date");
                }
            }
            else
            {
                throw new ArgumentException("The employee object cannot be null.");
            }

            return true;
        }

        public ArrayList getEmployeeIDAndNameList()
        {
            if (getEmployeeManagerAdo() != null)
            {
                return getEmployeeManagerAdo().getEmployeeIDAndNameList();
            }

            return null;
        }

        /// <summary>
        /// Takes the first character of the forename, then the first of the surname, skips
        /// whichever is empty and keeps the original case: "Sam" and "lee" give "Sl", and "" and
        /// "Lee" give "L". A null employee gives String.Empty.
        /// </summary>
        public static string GenerateInitials(EmployeeData esafeEmployee)
        {
            if (esafeEmployee == null)
            {
                return String.Empty;
            }

            string lettersFromName = String.Empty;

            if (!String.IsNullOrEmpty(esafeEmployee.getForename()))
            {
                lettersFromName += esafeEmployee.getForename().Substring(0, 1);
            }

            if (!String.IsNullOrEmpty(esafeEmployee.getSurname()))
            {
                lettersFromName += esafeEmployee.getSurname().Substring(0, 1);
            }

            return lettersFromName;
        }

        /// <summary>
        /// Throws ArgumentNullException for a null ado. It loads the employee through a fresh
        /// manager, needs both names, and upper-cases the result: "sam" and "lee" give "SL".
        /// </summary>
        public static string GenerateInitials(AdoConnectionManager ado, long EmployeeID)
        {
            if (ado == null)
            {
                throw new ArgumentNullException("ado");
            }

            EmployeeManagerData employee_manager = new EmployeeManagerData();
            employee_manager.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());

            EmployeeData esafeEmployee = employee_manager.getEmployee(EmployeeID);

            if (esafeEmployee == null)
            {
                return String.Empty;
            }

            string lettersFromForename = esafeEmployee.getForename();
            string lettersFromSurname = esafeEmployee.getSurname();

            // Unlike the other overload, one missing name gives String.Empty here rather than a
            // single letter.
            if (String.IsNullOrEmpty(lettersFromForename) || String.IsNullOrEmpty(lettersFromSurname))
            {
                return String.Empty;
            }

            return (lettersFromForename.Substring(0, 1) + lettersFromSurname.Substring(0, 1)).ToUpper();
        }
               
        /// <summary>
        /// Maps the text of the employee's marital status option to MaritalStatusEnum, matching on
        /// the lower-cased text.
        /// </summary>
        public static MaritalStatusEnum GetMaritalStatus(EmployeeData esafeEmployee, OptionManagerData optionManager)
        {
            // A null option text becomes "" before lower-casing, so it falls through to the
            // default branch.
            string maritalStatusString = (OptionManagerData.GetOptionTextSafely(esafeEmployee.getMaritalStatusID(), optionManager) ?? "").ToLower();

            switch (maritalStatusString)
            {
                case "married": return MaritalStatusEnum.Married;
                case "single": return MaritalStatusEnum.Single;
                case "widowed": return MaritalStatusEnum.Widowed;
                case "divorced": return MaritalStatusEnum.Divorced;
                // "separated" maps to Married. "partner", "unknown" and any text not listed map to
                // Single.
                case "separated": return MaritalStatusEnum.Married;
                case "partner": return MaritalStatusEnum.Single; 
                case "unknown": return MaritalStatusEnum.Single; 
                default: return MaritalStatusEnum.Single; 
            }
        }

        /// <summary>
        /// Returns the owner email of the employee's request group, or null when there is no
        /// employee, no group id above 0, no group or an empty email.
        /// </summary>
        public static string GetRequestGroupEmailOrNull(AdoConnectionManager ado, long employeeID)
        {
            try
            {
                EmployeeManagerData manager = new EmployeeManagerData();
                manager.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());
                EmployeeData employee = manager.getEmployee(employeeID);
                if (employee != null)
                {
                    long requestGroupID = employee.getRequestGroupID();
                    // A request group id of 0 or below means no group, so the group lookup is
                    // skipped.
                    if (requestGroupID > 0)
                    {
                        SelfServiceRequestGroupManagerData selfServiceRequestGroupManager = new SelfServiceRequestGroupManagerData();
                        selfServiceRequestGroupManager.setSelfServiceRequestGroupManagerAdo(ado.getSelfServiceRequestGroupManagerAdo());
                        SelfServiceRequestGroupData selfServiceRequestGroup = selfServiceRequestGroupManager.getSelfServiceRequestGroup(requestGroupID);
                        if (selfServiceRequestGroup != null)
                        {
                            if (!String.IsNullOrEmpty(selfServiceRequestGroup.groupOwnerEmail))
                                return selfServiceRequestGroup.groupOwnerEmail;
                        }
                    }
                }
            }
            catch (Exception x)
            {
                // Any failure is written to Trace and null is returned, including the
                // NullReferenceException a null ado raises. Callers therefore cannot tell an error
                // apart from having no email.
                Trace.WriteLine(x.Message);
            }
            return null;
        }

    }
}
