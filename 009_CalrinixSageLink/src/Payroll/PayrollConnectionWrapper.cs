/*
 * Wraps a COM session with Sage Payroll and moves employee and absence data between eSafe records
 * and Sage. Callers set PayrollFolder and Username (and Password), call Connect, and then use the
 * employee and absence methods, which work through the oPayrollSDO connection. Disconnect and
 * Dispose end the session. Going out to Sage, MapEmployeeData copies eSafe employee, contact and
 * bank data into a PayrollEmployee before SaveNew. Coming in from Sage,
 * MapPayrollEmployeeToManagedEmployee copies the record at the Sage cursor into one. Lookups by
 * mapping go through a dictionary from Sage employee reference to cursor index, built on first use
 * and kept for the life of the wrapper.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Calrinix.Data;
using PAYSDOLib;
using Calrinix.SageLink.Exceptions;
using Calrinix.Ado;
using System.Data;
using System.IO;
using ConnectionState = System.Data.ConnectionState;
using Calrinix.Utils;
using System.Diagnostics;

namespace Calrinix.SageLink.Payroll
{
    public class PayrollConnectionWrapper : IDisposable
    {
        #region Fields

        /// <summary>
        /// The COM connection used for Sage calls and handed to each PayrollEmployee and
        /// PayrollAbsence created here; Connect replaces it after a failed attempt and Dispose sets
        /// it to null.
        /// </summary>
        private Connection oPayrollSDO = new ConnectionClass();
        /// <summary>
        /// Filled by GetLastError when a COM call fails, then read for its Text and Value to build
        /// the exception message.
        /// </summary>
        private LastError oLastError = new LastErrorClass();
        private Employee oEmployee = new EmployeeClass();
        private Company oCompany = new CompanyClass();

        /// <summary>
        /// Kept after construction because GetOptionTextSafely passes it to the static option text
        /// lookup.
        /// </summary>
        private AdoConnectionManager ado;
        private SageErrorsManagerData sageErrorManager;

        private OptionManagerData optionManager;
        private SageEmployeeMappingManagerData mappingManager;
        private EmployeeContactDetailsManagerData contactDetailsManager;
        private EmployeeBankManagerData bankDetailsManager;
        private EmployeeManagerData employeeManager;

        /// <summary>
        /// Username recorded on the error entries that GenerateNINumbers logs when MapEmployeeData
        /// has to generate an NI number.
        /// </summary>
        private string esafeUsername = string.Empty;
        /// <summary>
        /// Maps a Sage employee Reference to its cursor index for MoveTo; null until
        /// GetCachedPayrollIndexDictionary first builds it.
        /// </summary>
        private Dictionary<long, int> payrollIndexDictionary;

        #endregion

        #region Properties

        public string Username { get; set; }
        public string Password { get; set; }
        public string PayrollFolder { get; set; }
        /// <summary>
        /// Set to Open only after ConnectToDatabase succeeds, and to Closed on a failed connect or
        /// a successful Disconnect; Connect reads it to skip reconnecting. The setter is public, so
        /// outside code can change it too.
        /// </summary>
        public ConnectionState ConnectionState { get; set; }
        /// <summary>
        /// Returns the Sage Payroll connection object.
        /// </summary>
        public Connection getConnection
        {
            // Returns the current object, which is a new one after a failed Connect and null after
            // Dispose.
            get { return this.oPayrollSDO; }
        }

        #endregion
        #region Constructors

        /// <summary>
        /// Each manager data object is created here and wired to its matching ADO object from the
        /// given AdoConnectionManager, so they all use that manager's database access. The state
        /// starts Closed, and the Sage methods expect Connect to have been called first.
        /// </summary>
        public PayrollConnectionWrapper(AdoConnectionManager ado, SageErrorsManagerData sageErrorManager, string esafeUsername)
        {
            ConnectionState = ConnectionState.Closed;
            this.ado = ado;
            this.optionManager = new OptionManagerData();
            this.optionManager.setOptionManagerAdo(ado.getOptionManagerAdo());
            this.mappingManager = new SageEmployeeMappingManagerData();
            this.mappingManager.setMappingManagerAdo(ado.getSageEmployeeMappingManagerAdo());
            this.contactDetailsManager = new EmployeeContactDetailsManagerData();
            this.contactDetailsManager.setEmployeeContactDetailsManagerAdo(ado.getEmployeeContactDetailsManagerAdo());
            this.bankDetailsManager = new EmployeeBankManagerData();
            this.bankDetailsManager.setEmployeeBankManagerAdo(ado.getEmployeeBankManagerAdo());
            this.employeeManager = new EmployeeManagerData();
            this.employeeManager.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());

            this.sageErrorManager = sageErrorManager;
            this.esafeUsername = esafeUsername;
        }

        #endregion
        #region Public methods

        /// <summary>
        /// Creates a connection to Sage Payroll.
        /// </summary>
        public bool Connect()
        {
            // Validation runs before the state check, so missing or bad parameters throw even when
            // the connection is already open.
            ValidateConnectionParams();

            if (this.ConnectionState != ConnectionState.Open)
            {
                try
                {
                    //Attempt to connect with supplied parameters
                    string PayrollFolder = this.PayrollFolder;
                    string UserName = this.Username;
                    string Password = this.Password;
                    // ConnectToDatabase takes ref arguments and properties can't be passed by ref,
                    // hence the copies into locals above.
                    oPayrollSDO.ConnectToDatabase(ref PayrollFolder, ref UserName, ref Password);
                    // Marked Open before the company and employee reads below, so if either of
                    // them throws a COMException the catch sets the state back to Closed.
                    ConnectionState = ConnectionState.Open;

                    Company oCompany = new CompanyClass();
                    oPayrollSDO.GetCompany(ref oCompany);
                    string companyName = oCompany.Name;

                    Employee sageEmployee = new EmployeeClass();
                    oPayrollSDO.GetEmployee(ref sageEmployee);

                    return true;
                }
                catch (COMException)
                {
                    //Something bad happened on the payroll side...
                    ConnectionState = ConnectionState.Closed;
                    // The last error is read before Disconnect is called, so the message comes
                    // from the state the failed call left behind.
                    oPayrollSDO.GetLastError(ref oLastError);
                    oPayrollSDO.Disconnect();
                    string errorString = string.Format("Sage Payroll returned the following error: {0} ({1})", oLastError.Text, oLastError.Value);
                    // Replaced so that the next failure is read into a fresh error object.
                    oLastError = new LastErrorClass();
                    // After a failed connect a new connection object is created, so Connect can
                    // be called again on this wrapper.
                    oPayrollSDO = new ConnectionClass();
                    throw new PayrollConnectionException(errorString);
                }
            }
            else
            {
                //The connection was already open. We don't need to do anything
                return true;
            }
        }

        /// <summary>
        /// Checks run in this order: folder set, folder exists as a file, username set; the first
        /// failure throws. File.Exists returns false for a directory, so PayrollFolder must name a
        /// file. Password isn't checked, so an empty password is passed through.
        /// </summary>
        private void ValidateConnectionParams()
        {
            if (string.IsNullOrEmpty(this.PayrollFolder))
            {
                throw new PayrollParameterException("PayrollFolder property was not set before connection attempt");
            }
            if (File.Exists(this.PayrollFolder) == false)
            {
                throw new PayrollFileNotFoundException("\"" + this.PayrollFolder + "\" not found");
            }
            if (string.IsNullOrEmpty(this.Username))
            {
                throw new PayrollParameterException("Username property was not set before connection attempt");
            }
        }

        /// <summary>
        /// Disconnects from the current connection to Sage Payroll.
        /// </summary>
        public void Disconnect()
        {
            try
            {
                // Dispose can set the connection to null, so Disconnect then only marks
                // the state as Closed.
                if (this.oPayrollSDO != null)
                {
                    oPayrollSDO.Disconnect();
                }
                // Only reached when Disconnect didn't throw; on a COMException the state stays as
                // it was.
                this.ConnectionState = ConnectionState.Closed;
            }
            catch (COMException)
            {
                //Something bad happened on the payroll side...
                oPayrollSDO.GetLastError(ref oLastError);
                // Unlike a failed Connect, a failed Disconnect keeps the same connection object
                // and last error object.
                string errorString = string.Format("Sage Payroll returned the following error: {0} ({1})", oLastError.Text, oLastError.Value);
                throw new PayrollConnectionException(errorString);
            }
        }

        /// <summary>
        /// Creates a payroll employee from the managed eSafe employee.
        /// </summary>
        public PayrollEmployee CreatePayrollEmployee(EmployeeData esafeEmployee, OptionManagerData optionManager, EmployeeContactDetailsData contactDetails, EmployeeBankData bankDetails, bool generateNINumbers, string esafeUsername, SageErrorsManagerData sageErrorManager)
        {
            PayrollEmployee payrollEmployee = null;

            if (this.oPayrollSDO != null)
            {
                payrollEmployee = new PayrollEmployee(this.oPayrollSDO);
            }

            MapEmployeeData(esafeEmployee, optionManager, contactDetails, bankDetails, generateNINumbers, ref payrollEmployee);

            // After mapping, SaveNew is called on the PayrollEmployee, which was built on this
            // wrapper's connection.
            payrollEmployee.SaveNew();

            return payrollEmployee;
        }

        /// <summary>
        /// Copies the record at the Sage cursor's current position, so the caller must first call
        /// MoveTo or MoveToReference for the right employee. Bank fields come from the main bank
        /// account only.
        /// </summary>
        private void MapPayrollEmployeeToManagedEmployee(Employee sageEmployee, ref PayrollEmployee payrollEmployee)
        {
            payrollEmployee.Surname = sageEmployee.Surname;
            payrollEmployee.Forename = sageEmployee.Forename;
            payrollEmployee.Initials = sageEmployee.Initials;
            payrollEmployee.Title = sageEmployee.Title;
            // Any Sage gender other than eFemale maps to Male.
            payrollEmployee.Gender = (sageEmployee.Gender == eGender.eFemale) ? GenderEnum.Female : GenderEnum.Male;
            payrollEmployee.NINumber = sageEmployee.NINumber;
            payrollEmployee.DateOfBirth = sageEmployee.DateOfBirth;
            // Divorced, Married and Single map directly; any other Sage value becomes Widowed.
            payrollEmployee.MaritalStatus = (sageEmployee.MaritalStatus == eMaritalStatus.eMaritalStatusDivorced) ? Calrinix.Data.Enums.MaritalStatusEnum.Divorced : (sageEmployee.MaritalStatus == eMaritalStatus.eMaritalStatusMarried) ? Calrinix.Data.Enums.MaritalStatusEnum.Married : (sageEmployee.MaritalStatus == eMaritalStatus.eMaritalStatusSingle) ? Calrinix.Data.Enums.MaritalStatusEnum.Single : Calrinix.Data.Enums.MaritalStatusEnum.Widowed;
            payrollEmployee.Nationality = sageEmployee.Nationality;
            payrollEmployee.EthnicOrigin = sageEmployee.EthnicOrigin;
            payrollEmployee.EmploymentStartDate = sageEmployee.EmploymentStartDate;
            // Sage gives a number here: 0 becomes false and any other value true.
            payrollEmployee.Disabled = sageEmployee.Disabled == 0 ? false : true;
            payrollEmployee.Reference = sageEmployee.Reference;

            payrollEmployee.EmployeeAddress1 = sageEmployee.ContactAddressLine1;
            payrollEmployee.EmployeeAddress2 = sageEmployee.ContactAddressLine2;
            payrollEmployee.EmployeeAddress3 = sageEmployee.ContactAddressLine3;
            payrollEmployee.EmployeeAddress4 = sageEmployee.ContactAddressLine4;
            payrollEmployee.EmployeePostcode = sageEmployee.ContactPostcode;
            payrollEmployee.EmployeeTelephone = sageEmployee.ContactTel;
            payrollEmployee.EmployeeMobilePhone = sageEmployee.MobileTelephoneNumber;
            payrollEmployee.EmployeeEmail = sageEmployee.EmailAddress;

            payrollEmployee.BankName = sageEmployee.get_BankName(eBankAccount.eBankAccountMain);
            payrollEmployee.BankAddress1 = sageEmployee.get_BankAddressLine1(eBankAccount.eBankAccountMain);
            payrollEmployee.BankAddress2 = sageEmployee.get_BankAddressLine2(eBankAccount.eBankAccountMain);
            payrollEmployee.BankAddress3 = sageEmployee.get_BankAddressLine3(eBankAccount.eBankAccountMain);
            payrollEmployee.BankAddress4 = sageEmployee.get_BankAddressLine4(eBankAccount.eBankAccountMain);
            payrollEmployee.BankPostcode = sageEmployee.get_BankPostcode(eBankAccount.eBankAccountMain);
            payrollEmployee.BankTelephone = sageEmployee.get_BankTelephone(eBankAccount.eBankAccountMain);
            payrollEmployee.SortCode = sageEmployee.get_SortCode(eBankAccount.eBankAccountMain);
            payrollEmployee.AccountName = sageEmployee.get_AccountName(eBankAccount.eBankAccountMain);
            payrollEmployee.AccountNumber = sageEmployee.get_AccountNumber(eBankAccount.eBankAccountMain);

            payrollEmployee.PayrollReference = sageEmployee.WorksNumber;
        }

        /// <summary>
        /// Fills payrollEmployee from eSafe data and cleans values on the way: it strips spaces
        /// from initials, the NI number and the postcode, and commas from address lines. Null
        /// contact or bank details leave those fields as they were.
        /// </summary>
        private void MapEmployeeData(EmployeeData esafeEmployee, OptionManagerData optionManager, EmployeeContactDetailsData contactDetails, EmployeeBankData bankDetails, bool generateNINumbers, ref PayrollEmployee payrollEmployee)
        {
            payrollEmployee.Surname = esafeEmployee.getSurname();
            payrollEmployee.Forename = esafeEmployee.getForename();
            // Initials longer than 2 characters are rebuilt by GenerateInitials; shorter ones only
            // have their spaces removed. For example "J K" has length 3 and is regenerated, while
            // "JK" passes through. Null counts as empty.
            payrollEmployee.Initials = (esafeEmployee.getInitials() ?? "").Length > 2 ? EmployeeManagerData.GenerateInitials(esafeEmployee) : (esafeEmployee.getInitials() ?? "").Replace(" ", "");
            payrollEmployee.Title = GetOptionTextSafely(esafeEmployee.getTitleID(), optionManager);
            // Here true from getGender means Male, which matches GenerateNINumbers, where false
            // gives F.
            payrollEmployee.Gender = (esafeEmployee.getGender()) ? GenderEnum.Male : GenderEnum.Female;

            // An NI number is generated only when the stored one is empty or whitespace and
            // generateNINumbers is true, and generation uses this wrapper's esafeUsername and
            // sageErrorManager fields. Otherwise the stored value is used with its spaces removed,
            // so "AB 12 34" becomes "AB1234".
            if ((esafeEmployee.getNationalInsuranceNumber() ?? "").Trim().Length == 0 && generateNINumbers != false)
            { payrollEmployee.NINumber = GenerateNINumbers(esafeEmployee, esafeUsername, sageErrorManager); }
            else
            { payrollEmployee.NINumber = (esafeEmployee.getNationalInsuranceNumber() ?? "").Replace(" ", ""); }

            payrollEmployee.DateOfBirth = esafeEmployee.getDateOfBirth();
            payrollEmployee.MaritalStatus = EmployeeManagerData.GetMaritalStatus(esafeEmployee, optionManager);
            payrollEmployee.Nationality = GetOptionTextSafely(esafeEmployee.getNationalityID(), optionManager);
            payrollEmployee.EthnicOrigin = GetOptionTextSafely(esafeEmployee.getEthnicOriginID(), optionManager);
            payrollEmployee.EmploymentStartDate = esafeEmployee.getStartDate();
            payrollEmployee.Disabled = esafeEmployee.getDisabled();

            if (contactDetails != null)
            {
                // Commas are removed from address lines, so "1, Main Road" becomes "1 Main Road";
                // the postcode loses its spaces, so "AB1 2CD" becomes "AB12CD".
                payrollEmployee.EmployeeAddress1 = contactDetails.getAddress1().Replace(",", "");
                payrollEmployee.EmployeeAddress2 = contactDetails.getAddress2().Replace(",", "");
                payrollEmployee.EmployeeAddress3 = contactDetails.getAddress3().Replace(",", "");
                payrollEmployee.EmployeeAddress4 = contactDetails.getAddress4().Replace(",", "");
                payrollEmployee.EmployeePostcode = contactDetails.getPostcode().Replace(" ", "");
                payrollEmployee.EmployeeTelephone = contactDetails.getTelephone();
                payrollEmployee.EmployeeMobilePhone = contactDetails.getMobilePhone();
                payrollEmployee.EmployeeEmail = contactDetails.getEmail();
            }
            if (bankDetails != null)
            {
                payrollEmployee.BankName = bankDetails.getBankName();
                payrollEmployee.BankAddress1 = bankDetails.getAddress1();
                payrollEmployee.BankAddress2 = bankDetails.getAddress2();
                payrollEmployee.BankAddress3 = bankDetails.getAddress3();
                payrollEmployee.BankAddress4 = bankDetails.getAddress4();
                payrollEmployee.BankPostcode = bankDetails.getPostcode();
                payrollEmployee.BankTelephone = bankDetails.getTelephone();
                payrollEmployee.SortCode = bankDetails.getSortCode();
                payrollEmployee.AccountName = bankDetails.getAccountName();
                payrollEmployee.AccountNumber = General.Leftmost(bankDetails.getAccountNumber(), 8);
                payrollEmployee.RoleNumber = bankDetails.getRollNumber();
            }

            //Fall back on the esafe employee id if no payroll reference is supplied
            //  (This can happen when transferring from Sage Line 50 into Calrinix eSafe and then
            //   back into Sage 3 Payroll again. The only reference that can be used is still
            //  the Calrinix employee ID).
            if (string.IsNullOrEmpty(esafeEmployee.getPayrollReference()))
            {
                payrollEmployee.PayrollReference = esafeEmployee.getEmployeeID().ToString();
            }
            else
            {
                payrollEmployee.PayrollReference = esafeEmployee.getPayrollReference();
            }
        }

        /// <summary>
        /// Builds a value from date of birth and gender: a two-digit day, a two-digit month, the
        /// last two digits of the year, then F or M. For a male born 5 March 1984 that gives
        /// "050384M". With no date of birth it logs a SageErrorsData entry and returns an empty
        /// string. Because it is static, it uses only its arguments.
        /// </summary>
        public static string GenerateNINumbers(EmployeeData esafeEmployee, string esafeUsername, SageErrorsManagerData sageErrorManager)
        {
            string niNumber = string.Empty;
            string day = string.Empty;
            string month = string.Empty;
            DateTime dob = esafeEmployee.getDateOfBirth();

            // Day and month are both 01, so the parse gives the default DateTime whatever the
            // culture; a date of birth equal to it counts as not set.
            if (!dob.Equals(DateTime.Parse("01/01/0001")))
            {
                if (dob.Day < 10)
                {
                    // Both branches give two digits: days below 10 are padded, so 5 becomes "05",
                    // and larger days are already two digits.
                    day = dob.Day.ToString("00");
                }
                else
                {
                    day = dob.Day.ToString();
                }

                if (dob.Month < 10)
                {
                    month = dob.Month.ToString("00");
                }
                else
                {
                    month = dob.Month.ToString();
                }

                // Substring(2, 2) on a four-digit year takes its last two digits, so "1984" gives
                // "84".
                string NIValue = day + month + dob.Year.ToString().Substring(2, 2);
                string thisGender = (esafeEmployee.getGender() == false) ? "F" : "M";

                niNumber = NIValue + thisGender;
                niNumber = niNumber.Trim();
            }
            else
            {
                // The error record carries the username, the employee's ToString text and the
                // current time, and it is saved through the given manager.
                SageErrorsData sageError = new SageErrorsData();
                sageError.setCalrinixUsername(esafeUsername);
                sageError.setInformation("A National Insurance Number could not generated for the employee: " + esafeEmployee.ToString() + " as there is not a Date Of Birth specified");
                sageError.setTimeStamp(DateTime.Now);
                sageErrorManager.save(ref sageError);
            }

            return niNumber;
        }

        /// <summary>
        /// Delegates to the static OptionManagerData.GetOptionTextSafely and uses the wrapper's ado
        /// field for the lookup.
        /// </summary>
        private string GetOptionTextSafely(long OptionID, OptionManagerData optionManager)
        {
            return OptionManagerData.GetOptionTextSafely(OptionID, ado);
        }

        /// <summary>
        /// Lower-cases the reason option's text before matching, so case doesn't matter.
        /// Bereavement, maternity leave and paternity leave get their own codes, while sick,
        /// stress, injury and any other text all become Unauthorised. For example "Maternity Leave"
        /// becomes "maternity leave" and returns Maternity.
        /// </summary>
        private AbsenceCodeEnum GetAbsenceType(EmployeeAttendanceData esafeAbsence, OptionManagerData optionManager)
        {
            string attendanceCode = GetOptionTextSafely(esafeAbsence.getReasonID(), optionManager).ToLower();

            switch (attendanceCode)
            {
                case "sick":
                    return AbsenceCodeEnum.Unauthorised;
                case "stress":
                    return AbsenceCodeEnum.Unauthorised;
                case "injury":
                    return AbsenceCodeEnum.Unauthorised;
                case "bereavement":
                    return AbsenceCodeEnum.Compassionate;
                case "maternity leave":
                    return AbsenceCodeEnum.Maternity;
                case "paternity leave":
                    return AbsenceCodeEnum.Paternity;
                default:
                    return AbsenceCodeEnum.Unauthorised;
            }
        }

        /// <summary>
        /// Returns the cached payroll index dictionary.
        /// </summary>
        private Dictionary<long, int> GetCachedPayrollIndexDictionary()
        {
            // Built on the first call and reused by every later call on this wrapper, so only the
            // first call pays for walking every Sage employee.
            if (this.payrollIndexDictionary == null)
            {
                Trace.WriteLine("payrollIndexDictionary was null, recreating from Sage Payroll database");
                Stopwatch sw = Stopwatch.StartNew();
                this.payrollIndexDictionary = new Dictionary<long, int>(50);
                this.mappingManager.getMappingList();
                Employee sagePayrollEmployee = new EmployeeClass();
                this.oPayrollSDO.GetEmployee(ref sagePayrollEmployee);
                // Count is read once, so the loop covers the employees present when the cache is
                // built.
                int sagePayrollEmployees = sagePayrollEmployee.Count;
                for (int payrollIndex = 0; payrollIndex < sagePayrollEmployees; payrollIndex++)
                {
                    sagePayrollEmployee.MoveTo(payrollIndex);
                    int employeeRef = sagePayrollEmployee.Reference;
                    // When two Sage employees share a Reference, the one at the lower index is
                    // kept.
                    if (!payrollIndexDictionary.ContainsKey(employeeRef))
                    { payrollIndexDictionary.Add(sagePayrollEmployee.Reference, payrollIndex); }

                    // Progress is traced every 50 employees; with 120 employees, lines appear
                    // after 50 and 100 and report 70 and 20 remaining.
                    if (((payrollIndex + 1) % 50) == 0)
                    { Trace.WriteLine("Grabbed " + (payrollIndex + 1).ToString() + " employees from Payroll, " + (sagePayrollEmployees - (payrollIndex + 1)) + " remaining"); }
                }
                Trace.WriteLine("payrollIndexDictionary cached in " + sw.ElapsedMilliseconds + "ms, " + payrollIndexDictionary.Count + " entries.");
            }
            Trace.WriteLine("Returning cached Sage Payroll employee index dictionary");
            return this.payrollIndexDictionary;
        }

        /// <summary>
        /// Returns a payroll employee by reference.
        /// </summary>
        /// <param name="payrollIndex">The index payroll employee.</param>
        public PayrollEmployee GetPayrollEmployee(EmployeeData esafeEmployee, bool GenerateNiNumber, SageErrorsManagerData sageErrorManager, string esafeUsername, out int payrollIndex)
        {
            PayrollEmployee payrollEmployee = new PayrollEmployee(this.oPayrollSDO);

            Employee sageEmployee = new EmployeeClass();
            oPayrollSDO.GetEmployee(ref sageEmployee);

            // The eSafe employee ID is looked up in the mapping table, and a missing mapping
            // throws PayrollEmployeeNotFoundException.
            SageEmployeeMappingData mappingData = mappingManager.getMappingForEmployee(esafeEmployee.getID());

            if (mappingData == null)
            {
                throw new PayrollEmployeeNotFoundException();
            }
            else
            {
                var payrollIndexInfo = GetCachedPayrollIndexDictionary();

                // The mapped Sage payroll ID is matched against the cached Reference keys to get
                // the cursor index for MoveTo, and that index is also returned through
                // payrollIndex.
                long mappedPayrollID = mappingData.getSagePayrollId();
                if (payrollIndexInfo.ContainsKey(mappedPayrollID))
                {
                    payrollIndex = payrollIndexInfo[mappedPayrollID];
                    sageEmployee.MoveTo(payrollIndex);
                    //This payroll employee can be moved to directly, no
                    //  need for search or move to reference
                    MapPayrollEmployeeToManagedEmployee(sageEmployee, ref payrollEmployee);
                    return payrollEmployee;
                }
                // A mapping whose Sage ID is not in the cache also throws not found.
                throw new PayrollEmployeeNotFoundException();
            }
        }

        /// <summary>
        /// Returns a payroll employee by reference.
        /// </summary>
        /// <param name="sageIndex">The index of the payroll employee.</param>
        public PayrollEmployee GetPayrollEmployee(EmployeeData esafeEmployee, SageErrorsManagerData sageErrorManager, string esafeUsername, out int sageIndex)
        {
            // Runs the same lookup with GenerateNiNumber passed as false.
            return GetPayrollEmployee(esafeEmployee, false, sageErrorManager, esafeUsername, out sageIndex);
        }

        #endregion


        #region IDisposable Members

        /// <summary>
        /// Only drops the references to the connection and the last error. It doesn't call
        /// Disconnect or change ConnectionState, so call Disconnect first to end the Sage session;
        /// after Dispose, Disconnect only sets the state to Closed.
        /// </summary>
        public void Dispose()
        {
            oPayrollSDO = null;
            oLastError = null;
        }

        #endregion


        #region Absences

        /// <summary>
        /// Builds a PayrollAbsence on this connection from an eSafe attendance record, looks up its
        /// employee through the given manager, sets the absence code from the category and then
        /// calls SaveNew.
        /// </summary>
        public PayrollAbsence CreatePayrollAbsence(EmployeeAttendanceData calrinixAbsence, EmployeeManagerData employeeManager, OptionManagerData optionManager)
        {
            PayrollAbsence payrollAbsence = new PayrollAbsence(this.oPayrollSDO);
            
            payrollAbsence.EsafeEmployee = employeeManager.getEmployee(calrinixAbsence.getCalrinixID());
            payrollAbsence.AbsenceStart = calrinixAbsence.getStartDate();
            payrollAbsence.AbsenceEnd = calrinixAbsence.getEndDate();
            payrollAbsence.DurationDays = calrinixAbsence.getDurationDays();

            //If booked holiday, use absence code 6
            if (calrinixAbsence.getCategoryID() == 68)
            {
                payrollAbsence.AbsenceCode = AbsenceCodeEnum.HolidayBooked;
            }
            //Otherwise it's sickness or some other unauthorised absence like lateness
            else if (calrinixAbsence.getCategoryID() == 69)
            {
                payrollAbsence.AbsenceCode = GetAbsenceType(calrinixAbsence, optionManager);
            }
            // Categories other than the two above don't set AbsenceCode here, so the
            // PayrollAbsence keeps its own value.
            payrollAbsence.Notes = General.Leftmost(calrinixAbsence.getNotes(), 30);

            payrollAbsence.SaveNew();
            return payrollAbsence;
        }

        #endregion


        #region Employees

        /// <summary>
        /// Walks the Sage cursor from index 0 to Count - 1 and maps each record into a new
        /// PayrollEmployee, so the list follows Sage's cursor order.
        /// </summary>
        public List<PayrollEmployee> GetEmployeeList()
        {
            List<PayrollEmployee> employeeList = new List<PayrollEmployee>();

            Employee sageEmployee = new EmployeeClass();
            oPayrollSDO.GetEmployee(ref sageEmployee);
            int payrollEmployeeCount = sageEmployee.Count;
            
            for (int payrollIndex = 0; payrollIndex < payrollEmployeeCount; payrollIndex++)
			{
                sageEmployee.MoveTo(payrollIndex);

                PayrollEmployee empToAdd = new PayrollEmployee(this.oPayrollSDO);
                MapPayrollEmployeeToManagedEmployee(sageEmployee, ref empToAdd);
                employeeList.Add(empToAdd);
			}
            return employeeList;
        }

        public PayrollEmployee GetPayrollEmployee(SageEmployeeMappingData mappingData)
        {
            Employee sageEmployee = new EmployeeClass();
            oPayrollSDO.GetEmployee(ref sageEmployee);
            // Positions by Sage Reference, cast from the long mapping ID to int; this call sits
            // outside the try below, so a COMException from it is not translated.
            sageEmployee.MoveToReference((int)mappingData.getSagePayrollId());

            try
            {
                // A record with both surname and forename empty is treated as not found; that
                // exception is not a COMException, so it passes straight out of the catch below.
                if (string.IsNullOrEmpty(sageEmployee.Surname) && string.IsNullOrEmpty(sageEmployee.Forename))
                {
                    throw new PayrollEmployeeNotFoundException(string.Format("Employee with reference {0} not found in Sage Payroll", mappingData.getSagePayrollId()));
                }
            }
            catch (COMException)
            {
                LastError lastError = new LastErrorClass();
                oPayrollSDO.GetLastError(ref lastError);
                // A COMException whose last error value is 300 becomes
                // PayrollEmployeeNotFoundException, and any other one is rethrown unchanged.
                if (lastError.Value == 300)
                {
                    throw new PayrollEmployeeNotFoundException(string.Format("Employee with reference {0} not found in Sage Payroll", mappingData.getSagePayrollId()));
                }
                else
                {
                    throw;
                }
            }

            PayrollEmployee payrollEmployee = new PayrollEmployee(this.oPayrollSDO);

            try
            {
                // Reading the Sage fields can also raise a COMException, which is handled the same
                // way as above.
                MapPayrollEmployeeToManagedEmployee(sageEmployee, ref payrollEmployee);
            }
            catch (COMException)
            {
                LastError lastError = new LastErrorClass();
                oPayrollSDO.GetLastError(ref lastError);
                if (lastError.Value == 300)
                {
                    throw new PayrollEmployeeNotFoundException(string.Format("Employee with reference {0} not found in Sage Payroll", mappingData.getSagePayrollId()));
                }
                else
                {
                    throw;
                }
            }
            return payrollEmployee;
        }

        /// <summary>
        /// Maps the eSafe employee with its stored contact and bank details, with NI generation
        /// off, so ThisEmployeeAlreadyExists can compare it with Sage. On a match the same object
        /// is overwritten with the Sage record; otherwise the method returns null.
        /// </summary>
        public PayrollEmployee FindEmployee(EmployeeData esafeEmployee)
        {
            PayrollEmployee payrollEmployee = new PayrollEmployee(this.oPayrollSDO);

            EmployeeContactDetailsData contactDetails = this.contactDetailsManager.getContactDetails(esafeEmployee.getID());
            EmployeeBankData bankDetails = this.bankDetailsManager.getBankDetails(esafeEmployee.getID());

            MapEmployeeData(esafeEmployee, this.optionManager, contactDetails, bankDetails, false, ref payrollEmployee);

            int matchingPayrollridx;
            if (payrollEmployee.ThisEmployeeAlreadyExists(out matchingPayrollridx))
            {
                Employee sageEmployee = new EmployeeClass();
                oPayrollSDO.GetEmployee(ref sageEmployee);

                // The matched value is used as a Sage Reference through MoveToReference, not as a
                // cursor index for MoveTo.
                sageEmployee.MoveToReference(matchingPayrollridx);
                MapPayrollEmployeeToManagedEmployee(sageEmployee, ref payrollEmployee);

                return payrollEmployee;
            }
            return null;
        }

        #endregion
    }
}
