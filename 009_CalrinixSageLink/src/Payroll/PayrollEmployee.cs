/*
 * Holds an employee's personal, address, and bank or payment details for payroll, and matches
 * employees against the payroll's existing records through a COM connection.
 * ThisEmployeeAlreadyExists and FindSageEmployee both load every payroll employee into a record
 * object with GetEmployee and walk through it. A record counts as the same person when the
 * forename and surname pair, the NI number or the works number matches the incoming values,
 * ignoring case and surrounding spaces. The first method returns a flag plus the matched reference
 * and maps payroll error codes. The second returns the record object positioned on the match, or
 * throws.
 */
using System;
using PAYSDOLib;
using Calrinix.SageLink.Exceptions;
using System.Diagnostics;
using Calrinix.Data.Exceptions;
using Calrinix.Data.Enums;

namespace Calrinix.SageLink.Payroll
{
    public partial class PayrollEmployee
    {
        #region Private fields
        private int _index;
        private String _surname;
        private String _forename;
        private String _initials;
        private String _title;
        private GenderEnum _gender;
        private String _nINumber;
        private DateTime _dateOfBirth;
        private MaritalStatusEnum _maritalStatus;
        private String _nationality;
        private String _ethnicOrigin;
        private DateTime _employmentStartDate;
        private Boolean _disabled;
        private String _payrollReference;
        private DirectorStatusEnum _directorStatus;
        private int _reference;
        #region Cheque or Bank details
        private String _bankName;
        private string _bankAddress1;
        private string _bankAddress2;
        private string _bankAddress3;
        private string _bankAddress4;
        private string _bankPostcode;
        private string _bankTelephone;
        private String _sortCode;
        private string _accountName;
        private String _accountNumber;
        private string _roleNumber;
        private ePaymentMethod _paymentMethod;
        private ePaymentFrequency _paymentFrequency;
        #endregion

        private String _employeeAddress1;
        private String _employeeAddress2;
        private String _employeeAddress3;
        private String _employeeAddress4;
        private String _employeePostcode;
        private String _employeeTelephone;
        private String _employeeMobilePhone;
        private String _employeeEmail;

        /// <summary>
        /// Shared across all instances and calls; FindSageEmployee starts, stops and resets it
        /// around each GetEmployee call.
        /// </summary>
        private static Stopwatch sw = new Stopwatch();
        /// <summary>
        /// Holds the duration of the latest FindSageEmployee load.
        /// </summary>
        private static TimeSpan ts = new TimeSpan();
        #endregion

        #region Public properties
        /// <summary>
        /// These properties are plain accessors with no validation. Only Surname, Forename,
        /// NINumber and PayrollReference feed the duplicate check; Surname, Forename and
        /// PayrollReference also feed ToString.
        /// </summary>
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        /// <summary>
        /// Surname and Forename only ever match as a pair, never alone.
        /// </summary>
        public string Surname
        {
            get { return _surname; }
            set { _surname = value; }
        }

        public string Forename
        {
            get { return _forename; }
            set { _forename = value; }
        }

        public string Initials
        {
            get { return _initials; }
            set { _initials = value; }
        }

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        public GenderEnum Gender
        {
            get { return _gender; }
            set { _gender = value; }
        }

        /// <summary>
        /// A blank value here never matches, because only non-empty payroll NI numbers are
        /// compared.
        /// </summary>
        public string NINumber
        {
            get { return _nINumber; }
            set { _nINumber = value; }
        }

        public DateTime DateOfBirth
        {
            get { return _dateOfBirth; }
            set { _dateOfBirth = value; }
        }

        public MaritalStatusEnum MaritalStatus
        {
            get { return _maritalStatus; }
            set { _maritalStatus = value; }
        }

        public string Nationality
        {
            get { return _nationality; }
            set { _nationality = value; }
        }

        public string EthnicOrigin
        {
            get { return _ethnicOrigin; }
            set { _ethnicOrigin = value; }
        }

        public DateTime EmploymentStartDate
        {
            get { return _employmentStartDate; }
            set { _employmentStartDate = value; }
        }

        public bool Disabled
        {
            get { return _disabled; }
            set { _disabled = value; }
        }

        /// <summary>
        /// Compared against the payroll works number in the duplicate check.
        /// </summary>
        public string PayrollReference
        {
            get { return _payrollReference; }
            set { _payrollReference = value; }
        }

        public DirectorStatusEnum DirectorStatus
        {
            get { return _directorStatus; }
            set { _directorStatus = value; }
        }

        public int Reference
        {
            get { return _reference; }
            set { _reference = value; }
        }

        public string BankName
        {
            get { return _bankName; }
            set { _bankName = value; }
        }

        public string BankAddress1
        {
            get { return _bankAddress1; }
            set { _bankAddress1 = value; }
        }

        public string BankAddress2
        {
            get { return _bankAddress2; }
            set { _bankAddress2 = value; }
        }

        public string BankAddress3
        {
            get { return _bankAddress3; }
            set { _bankAddress3 = value; }
        }

        public string BankAddress4
        {
            get { return _bankAddress4; }
            set { _bankAddress4 = value; }
        }

        public string BankPostcode
        {
            get { return _bankPostcode; }
            set { _bankPostcode = value; }
        }

        public string BankTelephone
        {
            get { return _bankTelephone; }
            set { _bankTelephone = value; }
        }

        public string SortCode
        {
            get { return _sortCode; }
            set { _sortCode = value; }
        }

        public string AccountName
        {
            get { return _accountName; }
            set { _accountName = value; }
        }

        public string AccountNumber
        {
            get { return _accountNumber; }
            set { _accountNumber = value; }
        }

        public string RoleNumber
        {
            get { return _roleNumber; }
            set { _roleNumber = value; }
        }

        public ePaymentMethod PaymentMethod
        {
            get { return _paymentMethod; }
            set { _paymentMethod = value; }
        }

        public ePaymentFrequency PaymentFrequency
        {
            get { return _paymentFrequency; }
            set { _paymentFrequency = value; }
        }

        public string EmployeeAddress1
        {
            get { return _employeeAddress1; }
            set { _employeeAddress1 = value; }
        }

        public string EmployeeAddress2
        {
            get { return _employeeAddress2; }
            set { _employeeAddress2 = value; }
        }

        public string EmployeeAddress3
        {
            get { return _employeeAddress3; }
            set { _employeeAddress3 = value; }
        }

        public string EmployeeAddress4
        {
            get { return _employeeAddress4; }
            set { _employeeAddress4 = value; }
        }

        public string EmployeePostcode
        {
            get { return _employeePostcode; }
            set { _employeePostcode = value; }
        }

        public string EmployeeTelephone
        {
            get { return _employeeTelephone; }
            set { _employeeTelephone = value; }
        }

        public string EmployeeMobilePhone
        {
            get { return _employeeMobilePhone; }
            set { _employeeMobilePhone = value; }
        }

        public string EmployeeEmail
        {
            get { return _employeeEmail; }
            set { _employeeEmail = value; }
        }
        #endregion

        /// <summary>
        /// Record object that GetEmployee fills with the full employee list. The instance duplicate
        /// check passes both of these fields by ref, so the static overload can reuse and reassign
        /// them.
        /// </summary>
        Employee sageEmployee;
        Connection sageConnection;

        #region Constructors
        /// <summary>
        /// Leaves sageConnection null, so the instance ThisEmployeeAlreadyExists needs the
        /// constructor that takes a connection.
        /// </summary>
        public PayrollEmployee()
        {
            sageEmployee = new EmployeeClass();
        }

        public PayrollEmployee(Connection connection)
        {
            sageConnection = connection;
            sageEmployee = new EmployeeClass();
        }
        #endregion

        /// <summary>
        /// Checks this instance's surname, forename, NI number and payroll reference against
        /// payroll through the stored connection and record object.
        /// </summary>
        public bool ThisEmployeeAlreadyExists(out int MatchingSageEmployeeRef)
        {
            return ThisEmployeeAlreadyExists(out MatchingSageEmployeeRef, ref sageConnection, ref sageEmployee, this.Surname, this.Forename, this.NINumber, this.PayrollReference);
        }

        /// <summary>
        /// Returns true on the first record that matches by name pair, NI number or works number,
        /// with MatchingSageEmployeeRef set to that record's Reference. Returns false with 0 when
        /// payroll has no employees or reports error 300 or 301. Any other payroll failure raises
        /// PayrollSaveException with the error text and code.
        /// </summary>
        public static bool ThisEmployeeAlreadyExists(out int MatchingSageEmployeeRef, ref Connection sageConnection, ref Employee sageEmployee, string surname, string forename, string NINumber, string PayrollReference)
        {
            MatchingSageEmployeeRef = 0;
            // Null incoming names become empty strings, so Trim and Equals cannot throw.
            var newEmployeeSurname = (surname ?? "").Trim();
            var newEmployeeForename = (forename ?? "").Trim();
            try
            {
                #region If there are no employees currently in Payroll, then, yes, this employee DOES need to be created in Payroll
                // Any exception from the COM calls, including this load, goes to the catch, which
                // reads the connection's last error.
                sageConnection.GetEmployee(ref sageEmployee);
                int employeeCount = sageEmployee.Count;
                if (employeeCount == 0)
                    return false; //it's definitely a new employee, so no need to keep checking
                #endregion

                sageEmployee.MoveFirst();//goes to record zero which appears to be the first
                // i counts the records already examined. With 3 employees the loop examines the
                // first, moves, examines the second, moves, examines the third, then breaks
                // because 3 > 3 is false.
                int i = 0;
                #region Look for a match current payroll Employee names
                do
                {
                    i++;
                    // Captured before the checks, so a true return reports this record. A false
                    // return after the loop leaves the last record's reference in place.
                    MatchingSageEmployeeRef = sageEmployee.Reference;

                    #region Check the Surname and Forename
                    var thisEmployeeSurname = (sageEmployee.Surname ?? "").Trim();
                    var thisEmployeeForename = (sageEmployee.Forename ?? "").Trim();
                    // Both payroll names must be non-empty, so a payroll record with blank names
                    // never matches a blank incoming name. For example, payroll " smith " / "JOHN"
                    // matches incoming "Smith" / "john".
                    if (thisEmployeeForename.Length > 0 &&
                        thisEmployeeForename.Equals(newEmployeeForename, StringComparison.InvariantCultureIgnoreCase) &&
                        thisEmployeeSurname.Length > 0 &&
                        thisEmployeeSurname.Equals(newEmployeeSurname, StringComparison.InvariantCultureIgnoreCase))
                    {
                        Trace.WriteLine("Matched forename and surname to an existing Payroll employee - not creating this employee in Payroll");
                        return true;//yes, there has been a match so stop
                    }
                    #endregion

                    #region Check the NINumber
                    var thisEmployeeNINumber = (sageEmployee.NINumber ?? "").Trim();
                    var newEmployeeNINumber = (NINumber ?? "").Trim();
                    // Only a non-empty payroll NI number can match, so two blank values do not
                    // count as the same person.
                    if (thisEmployeeNINumber.Length > 0 &&
                        thisEmployeeNINumber.Equals(newEmployeeNINumber, StringComparison.InvariantCultureIgnoreCase))
                    {
                        Trace.WriteLine("Matched NI Number to an existing Payroll employee - not creating this employee in Payroll");
                        return true;//yes, there has been a match so stop
                    }
                    #endregion

                    #region Check the WorksNumber (Employee Payroll Reference)
                    var thisEmployeeWorksNumber = (sageEmployee.WorksNumber ?? "").Trim();
                    var newEmployeeWorksNumber = (PayrollReference ?? "").Trim();
                    // Applies the same non-empty rule as the NI check, compared against the
                    // incoming payroll reference.
                    if (thisEmployeeWorksNumber.Length > 0 &&
                        thisEmployeeWorksNumber.Equals(newEmployeeWorksNumber, StringComparison.InvariantCultureIgnoreCase))
                    {
                        Trace.WriteLine("Matched Sage Works Number to the Employersafe Payroll Reference to an existing Payroll employee - not creating this employee in Payroll");
                        return true;
                    }
                    #endregion

                    if (employeeCount > i)
                        sageEmployee.MoveNext();
                    else
                        break;
                } while (true);
                #endregion

                return false;//finished looking for match - cant find one so return false
            }
            catch
            {
                // Error details come from the connection rather than the caught exception, so the
                // code reflects the last failed payroll call.
                PAYSDOLib.LastError le = new PAYSDOLib.LastErrorClass();
                sageConnection.GetLastError(ref le);

                //No records or something else may have gone wrong - possibly no payroll summaries
                if (le.Value == 301)//"No active payroll summaries have been found."
                {
                    // Code 301 only breaks into an attached debugger, then falls through to the
                    // false return.
                    if (System.Diagnostics.Debugger.IsAttached)
                        System.Diagnostics.Debugger.Break();
                }
                else if (le.Value != 300) //"Employee not found."
                {
                    //- its been generally noted that this can and does happen, which is pretty frustrating but lets just assume its ok and move on
                    //unless the error code is something they DONT expect of course
                    throw new PayrollSaveException(String.Format("Error while duplicate checking: {0} ({1})", le.Text, le.Value));
                }
                // Reset because the loop may already have stored a reference before the failure.
                MatchingSageEmployeeRef = 0;
                return false;//something didnt work, or exception was caught above
            }
        }

        /// <summary>
        /// Loads all payroll employees and visits them by zero-based position with MoveTo. It
        /// returns the same record object, positioned on the first match under the same three
        /// rules. Throws PayrollEmployeeNotFoundException when nothing matches, which includes an
        /// empty payroll. No payroll error codes are mapped here, so COM failures propagate;
        /// calrinixEmployee must be non-null.
        /// </summary>
        public static Employee FindSageEmployee(Calrinix.Data.EmployeeData calrinixEmployee, Connection sageConnection)
        {
            Employee sageEmployee = new EmployeeClass();
            // Times only the GetEmployee load. The stopwatch is reset after Elapsed is read, so
            // the next call starts from zero.
            sw.Start();
            sageConnection.GetEmployee(ref sageEmployee);
            sw.Stop();
            ts = sw.Elapsed;
            sw.Reset();
            int sageEmployeeCount = sageEmployee.Count;
            for (int i = 0; i < sageEmployeeCount; i++)
            {
                sageEmployee.MoveTo(i);
                var thisEmployeeSurname = (sageEmployee.Surname ?? "").Trim();
                // The incoming values are read again on every pass, and null getter results become
                // empty strings.
                var newEmployeeSurname = (calrinixEmployee.getSurname() ?? "").Trim();

                var thisEmployeeForename = (sageEmployee.Forename ?? "").Trim();
                var newEmployeeForename = (calrinixEmployee.getForename() ?? "").Trim();

                if (thisEmployeeForename.Length > 0 &&
                    thisEmployeeForename.Equals(newEmployeeForename, StringComparison.InvariantCultureIgnoreCase) &&
                    thisEmployeeSurname.Length > 0 &&
                    thisEmployeeSurname.Equals(newEmployeeSurname, StringComparison.InvariantCultureIgnoreCase))
                {
                    // The caller receives the shared record object, whose current position is the
                    // matching employee.
                    return sageEmployee;
                }

                var thisEmployeeNINumber = (sageEmployee.NINumber ?? "").Trim();
                var newEmployeeNINumber = (calrinixEmployee.getNationalInsuranceNumber() ?? "").Trim();
                if (thisEmployeeNINumber.Length > 0 &&
                    thisEmployeeNINumber.Equals(newEmployeeNINumber, StringComparison.InvariantCultureIgnoreCase))
                {
                    return sageEmployee;
                }

                var thisEmployeeWorksNumber = (sageEmployee.WorksNumber ?? "").Trim();
                var newEmployeeWorksNumber = (calrinixEmployee.getPayrollReference() ?? "").Trim();
                if (thisEmployeeWorksNumber.Length > 0 &&
                    thisEmployeeWorksNumber.Equals(newEmployeeWorksNumber, StringComparison.InvariantCultureIgnoreCase))
                {
                    return sageEmployee;
                }
            }

            // The message uses the employee object's own ToString.
            throw new PayrollEmployeeNotFoundException(String.Format("Employee {0} not found", calrinixEmployee));
        }

        /// <summary>
        /// Formats as "Surname, Forename (PayrollReference)" with nulls shown as empty, e.g.
        /// "Smith, John ()" when no reference is set.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}, {1} ({2})", this.Surname ?? "", this.Forename ?? "", this.PayrollReference ?? "");
        }
    }
}
