/*
 * Hands out data-access manager objects that all share one ODBC connection, plus a few helpers
 * that inspect that connection. setConnection builds the OdbcConnection from a connection string.
 * Each get...ManagerAdo method then creates its manager on first use, gives it that connection
 * unopened, and returns the same cached instance after that. getDatabaseLocation,
 * isSQLServerConnection, isAccessConnection and getDSN open the connection through
 * getConnection(true), read a property and close it again. setConnection has to run before any
 * manager getter, because a manager made earlier keeps whatever reference it was given, including
 * null.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Diagnostics;
using Calrinix.Data.Interfaces;
using Calrinix.Data.Interfaces.SelfService;

namespace Calrinix.Ado
{
	/// <summary>
	/// Implements IAdoConnection over System.Data.Odbc. It holds one connection field and one
	/// lazily filled field per manager interface, so a single instance of this class stands for one
	/// database.
	/// </summary>
	public class AdoConnectionOdbc : IAdoConnection
	{
        /// <summary>
        /// Like every manager field in this class, this stays null until its getter first runs, and
        /// from then on it holds the one instance that all callers share.
        /// </summary>
        private ISelfServiceEmailSettingsManagerAdo selfserviceemailsettingsManagerAdo;

        /// <summary>
        /// The null check guards both creation and the setConnection call, so the manager is wired
        /// to a connection exactly once. Calling setConnection on this class later does not update
        /// a manager that was already returned.
        /// </summary>
        public ISelfServiceEmailSettingsManagerAdo getSelfServiceEmailSettingsManagerAdo()
        {
            if (selfserviceemailsettingsManagerAdo == null)
            {
                // The concrete type comes from the SelfService sub-namespace, while most other
                // managers here are created without a namespace prefix.
                selfserviceemailsettingsManagerAdo = new SelfService.SelfServiceEmailSettingsManagerAdoOdbc();
                // getConnection(false) passes the shared connection without opening it, so the
                // manager decides when to open it. If setConnection has not run yet, null is
                // passed here and stays cached with the manager.
                selfserviceemailsettingsManagerAdo.setConnection(getConnection(false));
            }
            return selfserviceemailsettingsManagerAdo;
        }

        /// <summary>
        /// Cached restrictions manager, filled on the first call to getRestrictionsManagerAdo.
        /// </summary>
        private IRestrictionsManagerAdo restrictionsManagerAdo;

        /// <summary>
        /// First call: the restrictions manager is built and given the current shared connection.
        /// Every later call returns that same object.
        /// </summary>
        public IRestrictionsManagerAdo getRestrictionsManagerAdo()
        {
            if (restrictionsManagerAdo == null)
            {
                restrictionsManagerAdo = new RestrictionsManagerAdoOdbc();
                restrictionsManagerAdo.setConnection(getConnection(false));
            }
            return restrictionsManagerAdo;
        }

        /// <summary>
        /// Cached profile-restrictions manager. It shares the connection object with every other
        /// manager here, so opening or closing it through one manager affects the others.
        /// </summary>
        private IProfileRestrictionsManagerAdo profilerestrictionsManagerAdo;

        /// <summary>
        /// Same lazy pattern as above. A null connection at first call is kept for the life of this
        /// instance.
        /// </summary>
        public IProfileRestrictionsManagerAdo getProfileRestrictionsManagerAdo()
        {
            if (profilerestrictionsManagerAdo == null)
            {
                profilerestrictionsManagerAdo = new ProfileRestrictionsManagerAdoOdbc();
                profilerestrictionsManagerAdo.setConnection(getConnection(false));
            }
            return profilerestrictionsManagerAdo;
        }


		/// <summary>
		/// Leaves the connection null. Until setConnection is called, getConnection returns null
		/// and the inspection helpers return their empty or false defaults.
		/// </summary>
		public AdoConnectionOdbc()
		{
		}

        /// <summary>
        /// The single connection that every manager and helper in this class uses. It is replaced,
        /// not reused, each time setConnection runs.
        /// </summary>
        private OdbcConnection connection;
		/// <summary>
		/// Returns the shared connection, or null when none has been set, whatever the value of
		/// open. With open true, only a Closed connection is opened. A connection in any other
		/// state is returned as it is. Opening can throw, for example on an invalid connection
		/// string, and that exception reaches the caller.
		/// </summary>
		public IDbConnection getConnection(bool open)
		{
            if (connection != null)
            {
                if (open)
                {
                    // Checking for Closed first avoids calling Open on a connection that is
                    // already open, which OdbcConnection rejects.
                    if (connection.State == ConnectionState.Closed)
                    {
                        connection.Open();
                    }
                }
                return connection;
            }
            return null;
        }

        /// <summary>
        /// Returns the database name reported by the opened connection, corrected in one special
        /// case, or an empty string when no connection is set. The connection is closed at the end
        /// even if the caller had it open beforehand.
        /// </summary>
        public string getDatabaseLocation()
        {
            string filename = string.Empty;
            
            // Opening is required because the Database property is read from the live connection.
            OdbcConnection odbcConnection = getConnection(true) as OdbcConnection;
            if(odbcConnection != null)
            {
                // The raw value reported by the driver. The block below changes it only in one
                // narrow case.
                filename = odbcConnection.Database;
                // Temporary patch
                // The ODBC driver seem to return the wrong database location 
                // in the odbcConnection.Database property (ends with '\0')
                if (filename.EndsWith("\0") && filename.Length == 50)
                {
                    System.Diagnostics.Trace.WriteLine("Patching database location to work around ODBC driver issue (bug 587)");
                    // Every null character is removed, not only the trailing one. The cleaned text
                    // is then treated as a path with a directory part and a file-name stem.
                    filename = filename.Replace("\0", "");
                    // If the cleaned name has no directory part, this returns an empty or null
                    // value, and the file search below then throws. That exception propagates
                    // without reaching the Close call.
                    string directory = Path.GetDirectoryName(filename);
                    // Builds a wildcard that adds one optional character before ".mdb". For a
                    // cleaned name of "C:\hr\staffdat", the search is for "staffdat?.mdb" in
                    // "C:\hr", which can match "staffdata.mdb".
                    string searchPattern = Path.GetFileName(filename) + "?.mdb";
                    // Lists matching files in that directory only, not in subdirectories.
                    string[] files = Directory.GetFiles(directory, searchPattern);
                    // only accept the patch if the file exists
                    if (files != null && files.Length == 1 && File.Exists(files[0]))
                    {
                        // Replaced only when exactly one file matches. With zero matches or
                        // several, the cleaned string without nulls is kept and returned as is.
                        filename = files[0];
                    }
                }
                // Closes regardless of the state the connection was in before this method opened
                // it.
                odbcConnection.Close();
            }
            return filename;
        }

		/// <summary>
		/// Creates a new, unopened OdbcConnection for the given string. The previous connection
		/// object is not closed or disposed here, and managers already handed out keep pointing at
		/// it.
		/// </summary>
		public void setConnection(string connectionString)
		{
            connection = new OdbcConnection();
			// Assigning the string does not contact the driver. Errors in it appear only when the
			// connection is first opened.
			connection.ConnectionString = connectionString;
		}

        /// <summary>
        /// Unlike the other checks, this one closes the connection after reading Driver only if it
        /// had to open it. Returns false when no connection has been set.
        /// </summary>
        public bool isSQLServerConnection()
        {
            // Stays false when no connection exists, so no open is tried in that case.
            bool isSQLServer = false;
            if (connection != null )
            {
                // Records the state before opening, so the method can put the connection back the
                // way it found it.
                bool wasClosed = connection.State == ConnectionState.Closed;
                getConnection(true);
                // Driver is the driver file name reported by the open connection. It is lowercased
                // and then must equal the literal exactly: "SQLSRV32.DLL" matches, while any other
                // driver name gives false.
                isSQLServer = connection.Driver.ToLower().CompareTo("sqlsrv32.dll") == 0;
                if (wasClosed)
                {
                    // Runs only when this method did the opening. A connection the caller already
                    // had open is left open.
                    connection.Close();
                }
            }
            return isSQLServer;
        }

        /// <summary>
        /// Returns true only when the open connection reports the driver file "odbcjt32.dll",
        /// compared after lowercasing. It returns false when no connection is set.
        /// </summary>
        public bool isAccessConnection()
        {
            bool isAccessConnection = false;

            // Opens through getConnection, so a missing connection gives null here and the method
            // returns false without touching any driver.
            OdbcConnection odbcConnection = getConnection(true) as OdbcConnection;
            if (odbcConnection != null)
            {
                isAccessConnection = odbcConnection.Driver.ToLower().CompareTo("odbcjt32.dll") == 0;
                // Closed unconditionally, so a caller that had the connection open finds it closed
                // afterwards.
                odbcConnection.Close();
            }
            return isAccessConnection;
        }

        /// <summary>
        /// Returns the text between "DSN=" and the next ';', or the end of the string when the DSN
        /// comes last. When there is no DSN key or no connection, an empty string is returned. For
        /// "Dsn=HR;Uid=x" the result is "HR", with its original casing.
        /// </summary>
        public string getDSN()
        {
            // Stays empty unless a "DSN=" key is found.
            string DSN = string.Empty;
            OdbcConnection odbcConnection = getConnection(true) as OdbcConnection;
            if (odbcConnection != null)
            {
                // Uppercasing makes the key search case-insensitive. The positions found in this
                // copy are then used on the original string, which assumes both strings have the
                // same length.
                string cs = odbcConnection.ConnectionString.ToUpper();
                // The first occurrence wins, and any key ending in DSN matches. In
                // "FileDsn=a.dsn;Dsn=HR", the text after "FileDsn=" is returned, which is "a.dsn".
                int indexOfDSN = cs.IndexOf("DSN=");
                if (indexOfDSN >= 0)
                {
                    // The search starts at the key itself, so the first ';' after "DSN=" ends the
                    // value. A DSN given last, without a trailing ';', runs to the end.
                    int indexOfSemiColon = cs.IndexOf(";",indexOfDSN);
                    if (indexOfSemiColon < 0)
                        indexOfSemiColon = cs.Length;
                    if (indexOfSemiColon >= 0 && indexOfSemiColon <= cs.Length)
                    {
                        // The start skips the four characters of "DSN=". For "Dsn=HR;Uid=x", the
                        // key is at 0 and the ';' at 6, so Substring(4, 2) gives "HR". "DSN=;"
                        // gives an empty string.
                        DSN = odbcConnection.ConnectionString.Substring(indexOfDSN + 4, indexOfSemiColon - (indexOfDSN + 4));
                    }
                }
                // The connection is opened only to read ConnectionString and is closed here
                // whatever its earlier state was.
                odbcConnection.Close();
            }
            return DSN;
        }

        /// <summary>
        /// Cached employee manager, created on the first call to getEmployeeManagerAdo.
        /// </summary>
        private IEmployeeManagerAdo employeeManagerAdo;
        /// <summary>
        /// Builds the ODBC employee manager once, hands it the shared connection unopened, and
        /// returns that instance on every call.
        /// </summary>
        public IEmployeeManagerAdo getEmployeeManagerAdo()
        {
            if (employeeManagerAdo == null)
            {
                employeeManagerAdo = new EmployeeManagerAdoOdbc();
                employeeManagerAdo.setConnection(getConnection(false));
            }
            return employeeManagerAdo;
        }

        /// <summary>
        /// Cached option manager. It holds the connection it received at creation time.
        /// </summary>
        private IOptionManagerAdo optionManagerAdo;
        public IOptionManagerAdo getOptionManagerAdo()
        {
            if (optionManagerAdo == null)
            {
                optionManagerAdo = new OptionManagerAdoOdbc();
                optionManagerAdo.setConnection(getConnection(false));
            }
            return optionManagerAdo;
        }

        /// <summary>
        /// Cached option-properties manager, filled on its first request.
        /// </summary>
        private IOptionPropertiesManagerAdo optionPropertiesManagerAdo;
        public IOptionPropertiesManagerAdo getOptionPropertiesManagerAdo()
        {
            if (optionPropertiesManagerAdo == null)
            {
                optionPropertiesManagerAdo = new OptionPropertiesManagerAdoOdbc();
                optionPropertiesManagerAdo.setConnection(getConnection(false));
            }
            return optionPropertiesManagerAdo;
        }
        /// <summary>
        /// Cached option-type manager. If this getter runs before setConnection, the manager keeps
        /// a null connection.
        /// </summary>
        private IOptionTypeManagerAdo optionTypeManagerAdo;
        public IOptionTypeManagerAdo getOptionTypeManagerAdo()
        {
            if (optionTypeManagerAdo == null)
            {
                optionTypeManagerAdo = new OptionTypeManagerAdoOdbc();
                optionTypeManagerAdo.setConnection(getConnection(false));
            }
            return optionTypeManagerAdo;
        }

        /// <summary>
        /// The field name differs from the interface name, but it backs only
        /// getEmployeeContactDetailsManagerAdo.
        /// </summary>
        private IEmployeeContactDetailsManagerAdo contactDetailsManagerAdo;
        public IEmployeeContactDetailsManagerAdo getEmployeeContactDetailsManagerAdo()
        {
            if (contactDetailsManagerAdo == null)
            {
                contactDetailsManagerAdo = new EmployeeContactDetailsManagerAdoOdbc();
                contactDetailsManagerAdo.setConnection(getConnection(false));
            }
            return contactDetailsManagerAdo;
        }

        /// <summary>
        /// Cached emergency-contact manager that shares the one connection with every other manager
        /// here.
        /// </summary>
        private IEmployeeEmergencyContactManagerAdo employeeEmergencyContactManagerAdo;
        public IEmployeeEmergencyContactManagerAdo getEmployeeEmergencyContactManagerAdo()
        {
            if (employeeEmergencyContactManagerAdo == null)
            {
                employeeEmergencyContactManagerAdo = new EmployeeEmergencyContactManagerAdoOdbc();
                employeeEmergencyContactManagerAdo.setConnection(getConnection(false));
            }
            return employeeEmergencyContactManagerAdo;
        }

        /// <summary>
        /// Cached login manager, created on first use.
        /// </summary>
        private ILoginManagerAdo loginManagerAdo;
        public ILoginManagerAdo getLoginManagerAdo()
        {
            if (loginManagerAdo == null)
            {
                loginManagerAdo = new LoginManagerAdoOdbc();
                loginManagerAdo.setConnection(getConnection(false));
            }
            return loginManagerAdo;
        }
        /// <summary>
        /// Cached login-profile manager. Same once-only creation as the others.
        /// </summary>
        private ILoginProfileManagerAdo loginProfileManagerAdo;
        public ILoginProfileManagerAdo getLoginProfileManagerAdo()
        {
            if (loginProfileManagerAdo == null)
            {
                loginProfileManagerAdo = new LoginProfileManagerAdoOdbc();
                loginProfileManagerAdo.setConnection(getConnection(false));
            }
            return loginProfileManagerAdo;
        }
        /// <summary>
        /// Cached login department/location manager, bound to the connection that exists at its
        /// first request.
        /// </summary>
        private ILoginDepartmentLocationManagerAdo loginDepartmentLocationManagerAdo;
        public ILoginDepartmentLocationManagerAdo getLoginDepartmentLocationManagerAdo()
        {
            if (loginDepartmentLocationManagerAdo == null)
            {
                loginDepartmentLocationManagerAdo = new LoginDepartmentLocationManagerAdoOdbc();
                loginDepartmentLocationManagerAdo.setConnection(getConnection(false));
            }
            return loginDepartmentLocationManagerAdo;
        }

        /// <summary>
        /// Cached licence manager. Like every getter in this class, its getter passes
        /// getConnection(false), so creating it never opens the database.
        /// </summary>
        private ILicenceManagerAdo licenceManagerAdo;
        public ILicenceManagerAdo getLicenceManagerAdo()
        {
            if (licenceManagerAdo == null)
            {
                licenceManagerAdo = new LicenceManagerAdoOdbc();
                licenceManagerAdo.setConnection(getConnection(false));
            }
            return licenceManagerAdo;
        }

        /// <summary>
        /// Cached employee-media manager.
        /// </summary>
        private IEmployeeMediaManagerAdo employeeMediaManagerAdo;
        public IEmployeeMediaManagerAdo getEmployeeMediaManagerAdo()
        {
            if (employeeMediaManagerAdo == null)
            {
                employeeMediaManagerAdo = new EmployeeMediaManagerAdoOdbc();
                employeeMediaManagerAdo.setConnection(getConnection(false));
            }
            return employeeMediaManagerAdo;
        }

        /// <summary>
        /// Cached employee-bank manager, created the first time it is asked for.
        /// </summary>
        private IEmployeeBankManagerAdo employeeBankManagerAdo;
        public IEmployeeBankManagerAdo getEmployeeBankManagerAdo()
        {
            if (employeeBankManagerAdo == null)
            {
                employeeBankManagerAdo = new EmployeeBankManagerAdoOdbc();
                employeeBankManagerAdo.setConnection(getConnection(false));
            }
            return employeeBankManagerAdo;
        }

        /// <summary>
        /// Cached employee-benefit manager. It follows the same creation pattern as the getters
        /// above.
        /// </summary>
        private IEmployeeBenefitManagerAdo employeeBenefitManagerAdo;
        public IEmployeeBenefitManagerAdo getEmployeeBenefitManagerAdo()
        {
            if (employeeBenefitManagerAdo == null)
            {
                employeeBenefitManagerAdo = new EmployeeBenefitManagerAdoOdbc();
                 employeeBenefitManagerAdo.setConnection(getConnection(false));
            }
            return employeeBenefitManagerAdo;
        }

        /// <summary>
        /// Field named vehicleDetailsManagerAdo, and it backs getEmployeeVehicleDetailsManagerAdo.
        /// </summary>
        private IEmployeeVehicleDetailsManagerAdo vehicleDetailsManagerAdo;
        public IEmployeeVehicleDetailsManagerAdo getEmployeeVehicleDetailsManagerAdo()
        {
            if (vehicleDetailsManagerAdo == null)
            {
                vehicleDetailsManagerAdo = new EmployeeVehicleDetailsManagerAdoOdbc();
                vehicleDetailsManagerAdo.setConnection(getConnection(false));
            }
            return vehicleDetailsManagerAdo;
        }

        /// <summary>
        /// Cached medical-contacts manager.
        /// </summary>
        private IEmployeeMedicalContactsManagerAdo medicalContactsManagerAdo;
        public IEmployeeMedicalContactsManagerAdo getEmployeeMedicalContactsManagerAdo()
        {
            if (medicalContactsManagerAdo == null)
            {
                medicalContactsManagerAdo = new EmployeeMedicalContactsManagerAdoOdbc();
                medicalContactsManagerAdo.setConnection(getConnection(false));
            }
            return medicalContactsManagerAdo;
        }

        /// <summary>
        /// Backs getNoteManagerAdo. The getter name drops the Employee prefix that the interface
        /// and concrete type carry.
        /// </summary>
        private IEmployeeNoteManagerAdo noteManagerAdo;
        public IEmployeeNoteManagerAdo getNoteManagerAdo()
        {
            if (noteManagerAdo == null)
            {
                noteManagerAdo = new EmployeeNoteManagerAdoOdbc();
                noteManagerAdo.setConnection(getConnection(false));
            }
            return noteManagerAdo;
        }

        /// <summary>
        /// Cached qualification manager.
        /// </summary>
        private IEmployeeQualificationManagerAdo employeeQualificationManagerAdo;
        public IEmployeeQualificationManagerAdo getEmployeeQualificationManagerAdo()
        {
            if (employeeQualificationManagerAdo == null)
            {
                employeeQualificationManagerAdo = new EmployeeQualificationManagerAdoOdbc();
                employeeQualificationManagerAdo.setConnection(getConnection(false));
            }
            return employeeQualificationManagerAdo;
        }

        /// <summary>
        /// Cached employee-document manager, separate from the document-settings manager further
        /// down.
        /// </summary>
        private IEmployeeDocumentManagerAdo employeeDocumentManagerAdo;
        public IEmployeeDocumentManagerAdo getEmployeeDocumentManagerAdo()
        {
            if (employeeDocumentManagerAdo == null)
            {
                employeeDocumentManagerAdo = new EmployeeDocumentManagerAdoOdbc();
                employeeDocumentManagerAdo.setConnection(getConnection(false));
            }
            return employeeDocumentManagerAdo;
        }

        /// <summary>
        /// Cached leaver manager.
        /// </summary>
        private IEmployeeLeaverManagerAdo employeeLeaverManagerAdo;
        public IEmployeeLeaverManagerAdo getEmployeeLeaverManagerAdo()
        {
            if (employeeLeaverManagerAdo == null)
            {
                employeeLeaverManagerAdo = new EmployeeLeaverManagerAdoOdbc();
                employeeLeaverManagerAdo.setConnection(getConnection(false));
            }
            return employeeLeaverManagerAdo;
        }

        /// <summary>
        /// Cached employee-job manager.
        /// </summary>
        private IEmployeeJobManagerAdo employeeJobManagerAdo;
        public IEmployeeJobManagerAdo getEmployeeJobManagerAdo()
        {
            if (employeeJobManagerAdo == null)
            {
                employeeJobManagerAdo = new EmployeeJobManagerAdoOdbc();
                employeeJobManagerAdo.setConnection(getConnection(false));
            }
            return employeeJobManagerAdo;
        }

        /// <summary>
        /// Cached attendance manager. It is bound to the shared connection on its first request.
        /// </summary>
        private IEmployeeAttendanceManagerAdo employeeAttendanceManagerAdo;
        public IEmployeeAttendanceManagerAdo getEmployeeAttendanceManagerAdo()
        {
            if (employeeAttendanceManagerAdo == null)
            {
                employeeAttendanceManagerAdo = new EmployeeAttendanceManagerAdoOdbc();
                employeeAttendanceManagerAdo.setConnection(getConnection(false));
            }
            return employeeAttendanceManagerAdo;
        }

        /// <summary>
        /// Cached disciplinary manager.
        /// </summary>
        private IEmployeeDisciplinaryManagerAdo employeeDisciplinaryManagerAdo;
        public IEmployeeDisciplinaryManagerAdo getEmployeeDisciplinaryManagerAdo()
        {
            if (employeeDisciplinaryManagerAdo == null)
            {
                employeeDisciplinaryManagerAdo = new EmployeeDisciplinaryManagerAdoOdbc();
                employeeDisciplinaryManagerAdo.setConnection(getConnection(false));
            }
            return employeeDisciplinaryManagerAdo;
        }

        /// <summary>
        /// Cached grievance manager.
        /// </summary>
        private IEmployeeGrievanceManagerAdo employeeGrievanceManagerAdo;
        public IEmployeeGrievanceManagerAdo getEmployeeGrievanceManagerAdo()
        {
            if (employeeGrievanceManagerAdo == null)
            {
                employeeGrievanceManagerAdo = new EmployeeGrievanceManagerAdoOdbc();
                employeeGrievanceManagerAdo.setConnection(getConnection(false));
            }
            return employeeGrievanceManagerAdo;
        }

        /// <summary>
        /// Cached employee-training manager, distinct from the training-need managers below.
        /// </summary>
        private IEmployeeTrainingManagerAdo employeeTrainingManagerAdo;
        public IEmployeeTrainingManagerAdo getEmployeeTrainingManagerAdo()
        {
            if (employeeTrainingManagerAdo == null)
            {
                employeeTrainingManagerAdo = new EmployeeTrainingManagerAdoOdbc();
                employeeTrainingManagerAdo.setConnection(getConnection(false));
            }
            return employeeTrainingManagerAdo;
        }

        /// <summary>
        /// Cached per-employee training-need manager. It is a different interface from
        /// ITrainingNeedManagerAdo further down, and each has its own cache field.
        /// </summary>
        private IEmployeeTrainingNeedManagerAdo employeeTrainingNeedManagerAdo;
        public IEmployeeTrainingNeedManagerAdo getEmployeeTrainingNeedManagerAdo()
        {
            if (employeeTrainingNeedManagerAdo == null)
            {
                employeeTrainingNeedManagerAdo = new EmployeeTrainingNeedManagerAdoOdbc();
                employeeTrainingNeedManagerAdo.setConnection(getConnection(false));
            }
            return employeeTrainingNeedManagerAdo;
        }

        /// <summary>
        /// Cached work-pattern manager.
        /// </summary>
        private IEmployeeWorkPatternManagerAdo employeeWorkPatternManagerAdo;
        public IEmployeeWorkPatternManagerAdo getEmployeeWorkPatternManagerAdo()
        {
            if (employeeWorkPatternManagerAdo == null)
            {
                employeeWorkPatternManagerAdo = new EmployeeWorkPatternManagerAdoOdbc();
                employeeWorkPatternManagerAdo.setConnection(getConnection(false));
            }
            return employeeWorkPatternManagerAdo;
        }

        /// <summary>
        /// Cached per-employee entitlement manager, separate from the entitlements manager below.
        /// </summary>
        private IEmployeeEntitlementManagerAdo employeeEntitlementManagerAdo;
        public IEmployeeEntitlementManagerAdo getEmployeeEntitlementManagerAdo()
        {
            if (employeeEntitlementManagerAdo == null)
            {
                employeeEntitlementManagerAdo = new EmployeeEntitlementManagerAdoOdbc();
                employeeEntitlementManagerAdo.setConnection(getConnection(false));
            }
            return employeeEntitlementManagerAdo;
        }

        /// <summary>
        /// Cached employee holiday-year manager, distinct from the holiday-year manager below.
        /// </summary>
        private IEmployeeHolidayYearManagerAdo employeeHolidayYearManagerAdo;
        public IEmployeeHolidayYearManagerAdo getEmployeeHolidayYearManagerAdo()
        {
            if (employeeHolidayYearManagerAdo == null)
            {
                employeeHolidayYearManagerAdo = new EmployeeHolidayYearManagerAdoOdbc();
                employeeHolidayYearManagerAdo.setConnection(getConnection(false));
            }
            return employeeHolidayYearManagerAdo;
        }

        /// <summary>
        /// Cached company manager.
        /// </summary>
        private ICompanyManagerAdo companyManagerAdo;
        public ICompanyManagerAdo getCompanyManagerAdo()
        {
            if(companyManagerAdo == null)
            {
                companyManagerAdo = new CompanyManagerAdoOdbc();
                companyManagerAdo.setConnection(getConnection(false));
            }
            return companyManagerAdo;
        }

        /// <summary>
        /// Cached document-settings manager.
        /// </summary>
        private IDocumentSettingsManagerAdo documentSettingsManagerAdo;
        public IDocumentSettingsManagerAdo getDocumentSettingsManagerAdo()
        {
            if (documentSettingsManagerAdo == null)
            {
                documentSettingsManagerAdo = new DocumentSettingsManagerAdoOdbc();
                documentSettingsManagerAdo.setConnection(getConnection(false));
            }
            return documentSettingsManagerAdo;
        }

        /// <summary>
        /// Cached holiday-parameters manager.
        /// </summary>
        private IHolidayParametersManagerAdo holidayParametersManagerAdo;
        public IHolidayParametersManagerAdo getHolidayParametersManagerAdo()
        {
            if (holidayParametersManagerAdo == null)
            {
                holidayParametersManagerAdo = new HolidayParametersManagerAdoOdbc();
                holidayParametersManagerAdo.setConnection(getConnection(false));
            }
            return holidayParametersManagerAdo;
        }

        /// <summary>
        /// Cached system-parameters manager. It holds whatever connection existed when it was first
        /// requested.
        /// </summary>
        private ISystemParametersManagerAdo systemParametersManagerAdo;
        public ISystemParametersManagerAdo getSystemParametersManagerAdo()
        {
            if (systemParametersManagerAdo == null)
            {
                systemParametersManagerAdo = new SystemParametersManagerAdoOdbc();
                systemParametersManagerAdo.setConnection(getConnection(false));
            }
            return systemParametersManagerAdo;
        }

        /// <summary>
        /// Cached statutory-holiday manager.
        /// </summary>
        private IHolidayStatutoryManagerAdo holidayStatutoryManagerAdo;
        public IHolidayStatutoryManagerAdo getHolidayStatutoryManagerAdo()
        {
            if (holidayStatutoryManagerAdo == null)
            {
                holidayStatutoryManagerAdo = new HolidayStatutoryManagerAdoOdbc();
                holidayStatutoryManagerAdo.setConnection(getConnection(false));
            }
            return holidayStatutoryManagerAdo;
        }

        /// <summary>
        /// Cached holiday-year manager, independent of the per-employee one above.
        /// </summary>
        private IHolidayYearManagerAdo holidayYearManagerAdo;
        public IHolidayYearManagerAdo getHolidayYearManagerAdo()
        {
            if (holidayYearManagerAdo == null)
            {
                holidayYearManagerAdo = new HolidayYearManagerAdoOdbc();
                holidayYearManagerAdo.setConnection(getConnection(false));
            }
            return holidayYearManagerAdo;
        }

        /// <summary>
        /// Cached entitlements manager.
        /// </summary>
        private IEntitlementsManagerAdo entitlementsManagerAdo;
        public IEntitlementsManagerAdo getEntitlementsManagerAdo()
        {
            if (entitlementsManagerAdo == null)
            {
                entitlementsManagerAdo = new EntitlementsManagerAdoOdbc();
                entitlementsManagerAdo.setConnection(getConnection(false));
            }
            return entitlementsManagerAdo;
        }

        /// <summary>
        /// The EHS managers are declared with fully qualified interface names and created from the
        /// Calrinix.Ado.EHS namespace, because that namespace is not imported at the top of the
        /// file.
        /// </summary>
        private Calrinix.Data.Interfaces.EHS.IEHSRiskAssessmentManagerAdo ehsRiskAssessmentManagerAdo;
        /// <summary>
        /// Same lazy creation as the other getters. The risk-assessment manager is built once and
        /// given the shared unopened connection.
        /// </summary>
        public Calrinix.Data.Interfaces.EHS.IEHSRiskAssessmentManagerAdo getEHSRiskAssessmentManagerAdo()
        {
            if (ehsRiskAssessmentManagerAdo == null)
            {
                ehsRiskAssessmentManagerAdo = new Calrinix.Ado.EHS.EHSRiskAssessmentManagerAdoOdbc();
                ehsRiskAssessmentManagerAdo.setConnection(getConnection(false));
            }
            return ehsRiskAssessmentManagerAdo;
        }

        /// <summary>
        /// Cached hazard-risk manager from the EHS namespace.
        /// </summary>
        private Calrinix.Data.Interfaces.EHS.IEHSHazardRiskManagerAdo ehsHazardRiskManagerAdo;
        public Calrinix.Data.Interfaces.EHS.IEHSHazardRiskManagerAdo getEHSHazardRiskManagerAdo()
        {
            if (ehsHazardRiskManagerAdo == null)
            {
                ehsHazardRiskManagerAdo = new Calrinix.Ado.EHS.EHSHazardRiskManagerAdoOdbc();
                ehsHazardRiskManagerAdo.setConnection(getConnection(false));
            }
            return ehsHazardRiskManagerAdo;
        }

        /// <summary>
        /// Cached accident manager from the EHS namespace.
        /// </summary>
        private Calrinix.Data.Interfaces.EHS.IEHSAccidentManagerAdo ehsAccidentManagerAdo;
        public Calrinix.Data.Interfaces.EHS.IEHSAccidentManagerAdo getEHSAccidentManagerAdo()
        {
            if (ehsAccidentManagerAdo == null)
            {
                ehsAccidentManagerAdo = new Calrinix.Ado.EHS.EHSAccidentManagerAdoOdbc();
                ehsAccidentManagerAdo.setConnection(getConnection(false));
            }
            return ehsAccidentManagerAdo;
        }

        /// <summary>
        /// Cached accident-witness manager. It is held apart from the accident manager, though both
        /// use the same connection object.
        /// </summary>
        private Calrinix.Data.Interfaces.EHS.IEHSAccidentWitnessManagerAdo ehsAccidentWitnessManagerAdo;
        public Calrinix.Data.Interfaces.EHS.IEHSAccidentWitnessManagerAdo getEHSAccidentWitnessManagerAdo()
        {
            if (ehsAccidentWitnessManagerAdo == null)
            {
                ehsAccidentWitnessManagerAdo = new Calrinix.Ado.EHS.EHSAccidentWitnessManagerAdoOdbc();
                ehsAccidentWitnessManagerAdo.setConnection(getConnection(false));
            }
            return ehsAccidentWitnessManagerAdo;
        }

        /// <summary>
        /// Cached EHS task manager.
        /// </summary>
        private Calrinix.Data.Interfaces.EHS.IEHSTaskManagerAdo ehsTaskManagerAdo;
        public Calrinix.Data.Interfaces.EHS.IEHSTaskManagerAdo getEHSTaskManagerAdo()
        {
            if (ehsTaskManagerAdo == null)
            {
                ehsTaskManagerAdo = new Calrinix.Ado.EHS.EHSTaskManagerAdoOdbc();
                ehsTaskManagerAdo.setConnection(getConnection(false));
            }
            return ehsTaskManagerAdo;
        }

        /// <summary>
        /// Cached EHS subtask manager.
        /// </summary>
        private Calrinix.Data.Interfaces.EHS.IEHSTaskSubtaskManagerAdo ehsTaskSubtaskManagerAdo;
        public Calrinix.Data.Interfaces.EHS.IEHSTaskSubtaskManagerAdo getEHSTaskSubtaskManagerAdo()
        {
            if (ehsTaskSubtaskManagerAdo == null)
            {
                ehsTaskSubtaskManagerAdo = new Calrinix.Ado.EHS.EHSTaskSubtaskManagerAdoOdbc();
                ehsTaskSubtaskManagerAdo.setConnection(getConnection(false));
            }
            return ehsTaskSubtaskManagerAdo;
        }

        /// <summary>
        /// Cached training-need manager. It has its own field apart from the per-employee
        /// training-need manager.
        /// </summary>
        private ITrainingNeedManagerAdo trainingNeedManagerAdo;
        public ITrainingNeedManagerAdo getTrainingNeedManagerAdo()
        {
            if (trainingNeedManagerAdo == null)
            {
                trainingNeedManagerAdo = new TrainingNeedManagerAdoOdbc();
                trainingNeedManagerAdo.setConnection(getConnection(false));
            }
            return trainingNeedManagerAdo;
        }

        /// <summary>
        /// Cached FTP-settings manager.
        /// </summary>
        private IFtpSettingsManagerAdo ftpSettingsManagerAdo;
        public IFtpSettingsManagerAdo getFtpSettingsManagerAdo()
        {
            if (ftpSettingsManagerAdo == null)
            {
                ftpSettingsManagerAdo = new FtpSettingsManagerAdoOdbc();
                ftpSettingsManagerAdo.setConnection(getConnection(false));
            }
            return ftpSettingsManagerAdo;
        }

        /// <summary>
        /// Cached version manager. Like the others, it receives the connection without it being
        /// opened.
        /// </summary>
        private IVersionManagerAdo versionManagerAdo;
        public IVersionManagerAdo getVersionManagerAdo()
        {
            if (versionManagerAdo == null)
            {
                versionManagerAdo = new VersionManagerAdoOdbc();
                versionManagerAdo.setConnection(getConnection(false));
            }
            return versionManagerAdo;
        }


        /// <summary>
        /// Cached allowed-machines manager.
        /// </summary>
        private ISageAllowedMachinesManagerAdo sageAllowedMachinesManagerAdo;
        public ISageAllowedMachinesManagerAdo getSageAllowedMachinesManagerAdo()
        {
            if (sageAllowedMachinesManagerAdo == null)
            {
                sageAllowedMachinesManagerAdo = new SageAllowedMachinesManagerAdoOdbc();
                sageAllowedMachinesManagerAdo.setConnection(getConnection(false));
            }
            return sageAllowedMachinesManagerAdo;
        }

        /// <summary>
        /// Cached employee-mapping manager.
        /// </summary>
        private ISageEmployeeMappingManagerAdo sageEmployeeMappingManagerAdo;
        public ISageEmployeeMappingManagerAdo getSageEmployeeMappingManagerAdo()
        {
            if (sageEmployeeMappingManagerAdo == null)
            {
                sageEmployeeMappingManagerAdo = new SageEmployeeMappingManagerAdoOdbc();
                sageEmployeeMappingManagerAdo.setConnection(getConnection(false));
            }
            return sageEmployeeMappingManagerAdo;
        }

        /// <summary>
        /// Cached errors manager.
        /// </summary>
        private ISageErrorsManagerAdo sageErrorsManagerAdo;
        public ISageErrorsManagerAdo getSageErrorsManagerAdo()
        {
            if (sageErrorsManagerAdo == null)
            {
                sageErrorsManagerAdo = new SageErrorsManagerAdoOdbc();
                sageErrorsManagerAdo.setConnection(getConnection(false));
            }
            return sageErrorsManagerAdo;
        }

        /// <summary>
        /// Field named workflowTaskManagerAdo, and it backs getWFTaskManagerAdo.
        /// </summary>
        private IWFTaskManagerAdo workflowTaskManagerAdo;
        public IWFTaskManagerAdo getWFTaskManagerAdo()
        {
            if (workflowTaskManagerAdo == null)
            {
                workflowTaskManagerAdo = new WFTaskManagerAdoOdbc();
                workflowTaskManagerAdo.setConnection(getConnection(false));
            }
            return workflowTaskManagerAdo;
        }

        /// <summary>
        /// Cached absence-event manager.
        /// </summary>
        private IAbsenceEventManagerAdo absenceEventManagerAdo;
        public IAbsenceEventManagerAdo getAbsenceEventManagerAdo()
        {
            if (absenceEventManagerAdo == null)
            {
                absenceEventManagerAdo = new AbsenceEventManagerAdoOdbc();
                absenceEventManagerAdo.setConnection(getConnection(false));
            }
            return absenceEventManagerAdo;
        }

        /// <summary>
        /// Cached program-options manager.
        /// </summary>
        private IProgramOptionsManagerAdo programOptionsManagerAdo;
        public IProgramOptionsManagerAdo getProgramOptionsManagerAdo()
        {
            if (programOptionsManagerAdo == null)
            {
                programOptionsManagerAdo = new ProgramOptionsManagerAdoOdbc();
                programOptionsManagerAdo.setConnection(getConnection(false));
            }
            return programOptionsManagerAdo;
        }

        /// <summary>
        /// Cached email-templates manager.
        /// </summary>
        private IEmailTemplatesManagerAdo emailTemplatesManagerAdo;
        public IEmailTemplatesManagerAdo getEmailTemplatesManagerAdo()
        {
            if (emailTemplatesManagerAdo == null)
            {
                emailTemplatesManagerAdo = new EmailTemplatesManagerAdoOdbc();
                emailTemplatesManagerAdo.setConnection(getConnection(false));
            }
            return emailTemplatesManagerAdo;
        }

        /// <summary>
        /// Cached contact-details change-request manager.
        /// </summary>
        private IContactDetailsChangeRequestManagerAdo contactDetailsChangeRequestManagerAdo;
        public IContactDetailsChangeRequestManagerAdo getContactDetailsChangeRequestManagerAdo()
        {
            if (contactDetailsChangeRequestManagerAdo == null)
            {
                contactDetailsChangeRequestManagerAdo = new ContactDetailsChangeRequestManagerAdoOdbc();
                contactDetailsChangeRequestManagerAdo.setConnection(getConnection(false));
            }
            return contactDetailsChangeRequestManagerAdo;
        }

        /// <summary>
        /// The field is named mainDetailsChangeRequestManagerAdo, but it holds the
        /// IEmployeeDetailsChangeRequestManagerAdo instance returned by
        /// getEmployeeDetailsChangeRequestManagerAdo.
        /// </summary>
        private IEmployeeDetailsChangeRequestManagerAdo mainDetailsChangeRequestManagerAdo;
        public IEmployeeDetailsChangeRequestManagerAdo getEmployeeDetailsChangeRequestManagerAdo()
        {
            if (mainDetailsChangeRequestManagerAdo == null)
            {
                mainDetailsChangeRequestManagerAdo = new EmployeeDetailsChangeRequestManagerAdoOdbc();
                mainDetailsChangeRequestManagerAdo.setConnection(getConnection(false));
            }
            return mainDetailsChangeRequestManagerAdo;
        }

        /// <summary>
        /// Cached emergency-details change-request manager.
        /// </summary>
        private IEmergencyDetailsChangeRequestManagerAdo emergencyDetailsChangeRequestManagerAdo;
        public IEmergencyDetailsChangeRequestManagerAdo getEmergencyDetailsChangeRequestManagerAdo()
        {
            if (emergencyDetailsChangeRequestManagerAdo == null)
            {
                emergencyDetailsChangeRequestManagerAdo = new EmergencyDetailsChangeRequestManagerAdoOdbc();
                emergencyDetailsChangeRequestManagerAdo.setConnection(getConnection(false));
            }
            return emergencyDetailsChangeRequestManagerAdo;
        }

        /// <summary>
        /// Cached self-service request-group manager. Unlike the email-settings manager at the top,
        /// it is created without the SelfService namespace prefix.
        /// </summary>
        private ISelfServiceRequestGroupManagerAdo selfServiceRequestGroupManagerAdo;
        /// <summary>
        /// The last lazy getter. Its manager is created once and bound to the connection present at
        /// that moment, so any later setConnection call does not reach it.
        /// </summary>
        public ISelfServiceRequestGroupManagerAdo getSelfServiceRequestGroupManagerAdo()
        {
            if (selfServiceRequestGroupManagerAdo == null)
            {
                selfServiceRequestGroupManagerAdo = new SelfServiceRequestGroupManagerAdoOdbc();
                selfServiceRequestGroupManagerAdo.setConnection(getConnection(false));
            }
            return selfServiceRequestGroupManagerAdo;
        }
    }
}
