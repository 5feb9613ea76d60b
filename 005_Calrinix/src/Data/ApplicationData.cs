/*
 * Holds the signed-in user's name, last login, security level and department/location list, and
 * answers access questions for that user. Every restriction getter asks the static GetPermission
 * for a restriction type under a fixed key, through the connection manager given to
 * setAdoConnectionManager, and turns that type into a yes/no flag. Employee access joins two
 * checks: isAccessGranted matches the employee's latest job against the user's department/location
 * entries, and then the user's security level is compared with the employee's. The admin login
 * skips both checks. WhatProductAmI separately reads the product name from the entry assembly's
 * attributes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Collections;
using System.Reflection;
using Calrinix.Ado;
using Calrinix.Data.Interfaces;
using Calrinix.Data.Enums;
using Calrinix.Utils;

namespace Calrinix.Data
{
    /// <summary>
    ///  Class <code>ApplicationData</code> stores information about a users data stored
    ///  within the system.
    /// </summary>
    public class ApplicationData
    {
        // User data
        private string user = String.Empty;

        // stores the last user login date
        private DateTime lastLogin = DateTime.Today;

        /// <summary>
        /// isEmployeeRestricted compares this with the employee's own level, and the user passes
        /// when this value is less than or equal to it. For example, user 2 against employee 3
        /// passes, and user 4 against employee 3 fails.
        /// </summary>
        private int securityLevel;


        // restrictions flags
        private bool restrictAttendance = true;

        private bool restrictEmployeeDetails = true;

        private bool restrictNewEmployee = true;

        private bool restrictReports = true;

        private bool restrictSystemMaintenance = true;

        private bool readOnlyEmployee = true;

        private bool deleteEmployee = true;

        private bool configurePayrollLink = false;

        /// <summary>
        /// Stays null until setAdoConnectionManager is called. GetPermission then answers
        /// Unrestricted, but GetAllLocationID and isEmployeeRestricted(long) use it directly, so it
        /// must be set before those are called.
        /// </summary>
        private AdoConnectionManager ado;

        /// <summary>
        /// Holds LoginDepartmentLocationData entries. An empty list means isAccessGranted puts no
        /// department or location limit on the user.
        /// </summary>
        private ArrayList deptLocList = new ArrayList();

        /// <summary>
        ///  The <code>ApplicationData</code> constructor.
        /// </summary>
        public ApplicationData()
        {
        }

        public void setAdoConnectionManager(AdoConnectionManager mgr)
        {
            ado = mgr;
        }

        public string getUser()
        {
            return user;
        }

        public void setUser(string loginID)
        {
            user = loginID;
        }

        public DateTime getLastLogin()
        {
            return lastLogin;
        }

        public void setLastLogin(DateTime date)
        {
            lastLogin = date;
        }

        public int getSecurityLevel()
        {
            return securityLevel;
        }

        public void setSecurityLevel(int level)
        {
            securityLevel = level;
        }

        public bool getRestrictAttendance()
        {
            return GetLegacyPermission("Legacy.Attendance");
        }

        /// <summary>
        /// Only NoAccess counts as restricted here, so ReadOnly returns false. getReadOnlyEmployee
        /// reports the ReadOnly case from the same key.
        /// </summary>
        public bool getRestrictEmployeeDetails()
        {
            RestrictionType permission = ApplicationData.GetPermission(ado, this.getUser(), "Legacy.EmployeeDetails");
            switch (permission)
            {
                case RestrictionType.NoAccess:
                    return true;
            }

            return false;
        }

        public bool getRestrictNewEmployee()
        {
            return GetLegacyPermission("Legacy.NewEmployee");
        }

        public bool getRestrictReports()
        {
            return GetLegacyPermission("Legacy.Reports");
        }

        public bool getRestrictSystemMaintenance()
        {
            return GetLegacyPermission("Legacy.SystemMaintenance");
        }

        public bool getReadOnlyEmployee()
        {
            RestrictionType permission = ApplicationData.GetPermission(ado, this.getUser(), "Legacy.EmployeeDetails");
            switch (permission)
            {
                case RestrictionType.ReadOnly:
                case RestrictionType.NoAccess:
                    return true;
            }
            return false;
        }

        public bool getDeleteEmployee()
        {
            return GetLegacyPermission("Legacy.DeleteEmployee");
        }

        public bool getConfigurePayrollLink()
        {
            return GetLegacyPermission("Legacy.ConfigureSageLink");
        }

        /// <summary>
        /// Both ReadOnly and NoAccess count as restricted. Unrestricted, and any other type, return
        /// false.
        /// </summary>
        private bool GetLegacyPermission(string key)
        {
            RestrictionType permission = ApplicationData.GetPermission(ado, getUser(), key);
            switch (permission)
            {
                case RestrictionType.ReadOnly:
                case RestrictionType.NoAccess:
                    return true;
            }
            return false;
        }

        public RestrictionType GetPermission(string key)
        {
            return GetPermission(ado, user, key);
        }

        /// <summary>
        /// Loads the user's login, then the restriction rows of that login's profile, then the
        /// restriction record for key. It picks the profile row whose RestrictionID equals that
        /// record's ID. A missing connection manager, an empty user or key, or any exception during
        /// the lookup is traced and answers Unrestricted.
        /// </summary>
        public static RestrictionType GetPermission(AdoConnectionManager ado, string user, string key)
        {
            if (ado == null)
            {
                Trace.WriteLine("ApplicationData: AdoConnectionManager not set in GetPermission() - returning Unrestricted");
                return Enums.RestrictionType.Unrestricted;
            }
            if (string.IsNullOrEmpty(user))
            {
                Trace.WriteLine("ApplicationData: user was null in GetPermission() - returning unrestricted");
                return Enums.RestrictionType.Unrestricted;
            }
            if (string.IsNullOrEmpty(key))
            {
                Trace.WriteLine("ApplicationData: key was null in GetPermission() - returning unrestricted");
                return Enums.RestrictionType.Unrestricted;
            }

            try
            {
                RestrictionsManagerData restrictionsManager = new RestrictionsManagerData();
                ProfileRestrictionsManagerData profileRestrictionsManager = new ProfileRestrictionsManagerData();
                LoginManagerData loginManagerData = new LoginManagerData();
                restrictionsManager.setRestrictionsManagerAdo(ado.getRestrictionsManagerAdo());
                profileRestrictionsManager.setProfileRestrictionsManagerAdo(ado.getProfileRestrictionsManagerAdo());
                loginManagerData.setLoginManagerAdo(ado.getLoginManagerAdo());

                LoginData loginData = loginManagerData.getLogin(user);
                List<ProfileRestrictionsData> loginProfileProfileRestrictions =
                    profileRestrictionsManager.getLoginProfileProfileRestrictionsList(loginData.getLoginProfileID());

                RestrictionsData restrictionData = restrictionsManager.getRestrictionsDetails(key);
                ProfileRestrictionsData profileRestriction =
                    loginProfileProfileRestrictions.Find
                    (delegate(ProfileRestrictionsData p)
                    {
                        return p.RestrictionID.Equals(restrictionData.ID);
                    }
                );
                // The stored type ID is cast straight to the enum, so the numbers kept in the
                // database must match RestrictionType's values.
                return (RestrictionType)profileRestriction.RestrictionTypeID;
            }
            catch (Exception e)
            {
                Trace.WriteLine("ApplicationData: Exception caught in GetPermission(): " + e.Message + " - returning unrestricted");
                return Enums.RestrictionType.Unrestricted;
            }
        }

        public bool isAdminUser()
        {
            // A null user is treated as empty. The comparison ignores case, so "Admin" also counts
            // as the admin user.
            return (this.getUser() ?? "").Equals("admin", StringComparison.InvariantCultureIgnoreCase);
        }



        public void setLoginProfile(LoginProfileData data)
        {
            // A null profile leaves the fields unchanged, keeping either their defaults above or
            // the values from an earlier call.
            if (data != null)
            {
                this.restrictAttendance = data.getAttendance();
                this.restrictEmployeeDetails = data.getEmployeeDetails();
                this.restrictNewEmployee = data.getNewEmployee();
                this.restrictReports = data.getReports();
                this.restrictSystemMaintenance = data.getSystemMaintenance();

                this.readOnlyEmployee = data.getReadOnlyEmployee();
                this.deleteEmployee = data.getDeleteEmployee();
                this.configurePayrollLink = data.getConfigureSageLink();
            }
        }
        public ArrayList getDepartmentLocationList()
        {
            // Returns the internal list itself, so a caller's changes to it affect later
            // isAccessGranted calls.
            return deptLocList;
        }

        public void setDepartmentLocationList(ArrayList list)
        {
            // Clearing and then copying keeps the list separate from the argument, so later
            // changes to the argument don't reach it. A null argument throws from AddRange after
            // the list has already been cleared.
            deptLocList.Clear();
            deptLocList.AddRange(list);
        }
        /// <summary>
        /// Access is granted to admin, to a user with an empty list, or when any entry matches.
        /// Null entries are skipped.
        /// </summary>
        public bool isAccessGranted(long department, long location)
        {
            if (isAdminUser())
            {
                return true;
            }
            bool isGranted = false;
            // if user has no department/location then always allow
            if (deptLocList.Count == 0)
            {
                isGranted = true;
            }
            else
            {
                // loop through list and see if department and location has been restricted
                foreach (LoginDepartmentLocationData data in deptLocList)
                {
                    if (data != null)
                    {
                        long department_id = data.getDepartmentID();
                        long location_id = data.getLocationID();

                        // if "All" locations then access is granted
                        if (location_id == GetAllLocationID())
                        {
                            isGranted = true;
                            break;
                        }
                        // location match
                        if (department_id == department || department_id == 0)
                        {
                            if (location_id == location || location_id == 0)
                            {
                                isGranted = true;
                                break;
                            }
                        }
                    }
                }
            }

            return isGranted;
        }
        /// <summary>
        /// Searches the location options for one named "all", ignoring case, and returns its ID. It
        /// returns 0 when there is no option manager, the list is empty, or no option has that
        /// name.
        /// </summary>
        private long GetAllLocationID()
        {
            IOptionManagerAdo adoOption = ado.getOptionManagerAdo();
            if (adoOption != null)
            {
                List<OptionData> listOptions = Generics.ConvertToList<OptionData>(
                adoOption.getOptionList(DataOptionType.LOCATION, true, false));
                if (listOptions != null && listOptions.Count > 0)
                {
                    OptionData  all_location = listOptions.Find(
                      delegate(OptionData option)
                      {
                          return option.getName().Equals("all", StringComparison.InvariantCultureIgnoreCase);
                      }
                    );
                    if (all_location != null)
                    {
                        return all_location.ID;
                    }
                }

            }
            return 0;
        }
        public bool isEmployeeRestricted(long calrinixID)
        {
            if (isAdminUser())
            {
                return false;
            }
            // Loads the employee by ID and passes the result to the EmployeeData overload, which
            // also handles a null employee.
            EmployeeManagerData data = new EmployeeManagerData();
            data.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());

            EmployeeData employee = data.getEmployee(calrinixID);
            return isEmployeeRestricted(employee);
        }

        public bool isEmployeeRestricted(EmployeeData employee)
        {
            if (isAdminUser())
            {
                return false;
            }
            // Starts as restricted, so a non-admin user stays restricted when the connection
            // manager or the employee is null.
            bool isRestricted = true;

            if (ado != null && employee != null)
            {
                EmployeeJobManagerData data = new EmployeeJobManagerData();
                data.setEmployeeJobManagerAdo(ado.getEmployeeJobManagerAdo());

                // The employee's latest job supplies the department and location, and the next
                // overload handles a null job.
                isRestricted = isEmployeeRestricted(employee, data.getLatestJob(employee.getID()));
            }
            return isRestricted;

        }

        public bool isEmployeeRestricted(EmployeeData employee, EmployeeJobData job)
        {
            if (isAdminUser())
            {
                return false;
            }
            bool isRestricted = true;
            bool isDepartLocRestricted = true;

            bool isSecLevelRestricted = true;
            long departID = 0;
            long locationID = 0;

            // With no job, both IDs stay 0. isAccessGranted then grants only for an empty list, an
            // "all" entry, or an entry whose department and location are each 0.
            if (job != null)
            {
                departID = job.getDepartmentID();
                locationID = job.getLocationID();
            }

            if (isAccessGranted(departID, locationID))
            {
                isDepartLocRestricted = false;
            }

            if (!(isDepartLocRestricted) && employee != null)
            {
                // Only reached when department/location access passed. A null employee keeps the
                // security-level check failed, so the result is restricted.
                if (getSecurityLevel() <= employee.getSecurityLevel())
                {
                    isSecLevelRestricted = false;
                }
            }
            // This works out as restricted when either check failed. For example, a granted
            // location with user level 4 against employee 3 still returns true.
            isRestricted = isDepartLocRestricted ? true : isSecLevelRestricted;
            return isRestricted;
        }

        /// <summary>
        /// Lower-cases the entry assembly's product attribute and maps the three known names to
        /// enum values. Any failure is traced and returns Dunno, including an unknown name, a
        /// missing attribute or a missing entry assembly.
        /// </summary>
        public static CalrinixProduct WhatProductAmI()
        {
            string product = null;
            try
            {
                AssemblyProductAttribute productAttribute = (AssemblyProductAttribute)AssemblyProductAttribute.GetCustomAttribute(Assembly.GetEntryAssembly(), typeof(AssemblyProductAttribute));
                product = (productAttribute.Product ?? "").ToLower();
                switch (product)
                {
                    case "calrinix health and safety":
                        return CalrinixProduct.HealthAndSafety;
                    case "calrinix employersafe":
                        return CalrinixProduct.Personnel;
                    case "calrinix recruitsafe":
                        return CalrinixProduct.Recruitment;
                    default:
                        // Throwing here sends unknown names to the same catch, so they share the
                        // Dunno fallback and its trace message.
                        throw new InvalidOperationException(product);
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("WhatProductAmI couldn't determine product from '" + product + "': " + e.Message + ". Returning CalrinixProduct.Dunno", "ApplicationData");
            }
            return CalrinixProduct.Dunno;
        }
    }
}
