// Stand-in for the payroll program's COM SDK (PAYSDOLib), whose payroll program cannot be had here. Only the members
// Calrinix.SageLink (009) calls. A company's payroll data is one XML file (made by PayrollCompany.Create, the part
// of the payroll program that sets a company up); ConnectToDatabase opens it by its path, with the company's user
// name and password (neither case-sensitive: the program sends the password upper-cased). The Employee object is a cursor over the company's employees: its fields are read and set on
// the current record and Update writes the record (and the absences added to it) back to the file. Failures throw
// COMException, with the code and text kept for GetLastError: 100 company data not found, 101 wrong user name or
// password, 102 not connected, 300 employee not found, 305 absence already exists, 310 employee without surname.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;

namespace PAYSDOLib
{
    public enum eAbsenceCode { eACAuthorised, eACCompassionate, eACHoliday, eACIllness, eACMaternity, eACPaternity, eACSick, eACPersonal }
    public enum eHalfDayType { eHTAllDay, eHTMorning, eHTAfternoon }
    public enum eGender { eMale, eFemale }
    public enum eMaritalStatus { eMaritalStatusSingle, eMaritalStatusMarried, eMaritalStatusDivorced, eMaritalStatusWidowed }
    public enum eBankAccount { eBankAccountMain }
    public enum ePaymentMethod { }
    public enum ePaymentFrequency { }

    /// <summary>The payroll program's own set-up of a company: an empty payroll data file.</summary>
    public static class PayrollCompany
    {
        public static void Create(string file, string name, string username, string password)
        {
            new PayrollData { Company = name, Username = username, Password = password }.Save(file);
        }
    }

    public class Connection
    {
        internal PayrollData Data;
        private string file;
        private int lastErrorValue;
        private string lastErrorText = string.Empty;

        public void ConnectToDatabase(ref string DataPath, ref string UserName, ref string Password)
        {
            if (!File.Exists(DataPath))
                Fail(100, "Company data not found: " + DataPath);
            PayrollData data = PayrollData.Load(DataPath);
            if (!string.Equals(data.Username, UserName, StringComparison.OrdinalIgnoreCase) || !string.Equals(data.Password, Password ?? string.Empty, StringComparison.OrdinalIgnoreCase))
                Fail(101, "Invalid user name or password");
            Data = data;
            file = DataPath;
        }

        public void Disconnect()
        {
            Data = null;
        }

        public void GetCompany(ref Company Company)
        {
            Company.Name = Connected().Company;
        }

        public void GetEmployee(ref Employee Employee)
        {
            Connected();
            Employee.Open(this);
        }

        public void GetLastError(ref LastError LastError)
        {
            LastError.Text = lastErrorText;
            LastError.Value = lastErrorValue;
        }

        internal PayrollData Connected()
        {
            if (Data == null)
                Fail(102, "Not connected to a company");
            return Data;
        }

        internal void Save()
        {
            Data.Save(file);
        }

        internal void Fail(int value, string text)
        {
            lastErrorValue = value;
            lastErrorText = text;
            throw new COMException(text, unchecked((int)0x80004005));
        }
    }

    public class ConnectionClass : Connection { }

    public class LastError
    {
        public string Text { get; set; }
        public int Value { get; set; }
    }

    public class LastErrorClass : LastError { }

    public class Company
    {
        public string Name { get; set; }
    }

    public class CompanyClass : Company { }

    public class Employee
    {
        private Connection connection;
        private int position;
        private Record current;

        internal void Open(Connection connection)
        {
            this.connection = connection;
            MoveTo(0);
        }

        public int Count { get { return connection.Connected().Employees.Count; } }

        public void MoveFirst() { MoveTo(0); }
        public void MoveNext() { MoveTo(position + 1); }

        public void MoveTo(int Index)
        {
            List<Record> employees = connection.Connected().Employees;
            position = Index;
            current = Index >= 0 && Index < employees.Count ? employees[Index].Copy() : null;
            if (current == null && employees.Count > 0)
                connection.Fail(300, "Employee not found.");
        }

        public void MoveToReference(int Reference)
        {
            List<Record> employees = connection.Connected().Employees;
            int index = employees.FindIndex(e => e.Get("Reference") == Reference.ToString());
            if (index < 0)
                connection.Fail(300, "Employee not found.");
            MoveTo(index);
        }

        /// <summary>Starts a new employee record; Update adds it with the next reference.</summary>
        public void AddNew()
        {
            connection.Connected();
            current = new Record();
            position = -1;
        }

        /// <summary>Writes the current record, and the absences added to it, to the company's data.</summary>
        public void Update()
        {
            PayrollData data = connection.Connected();
            Record record = Current();
            if (string.IsNullOrEmpty(record.Get("Surname")))
                connection.Fail(310, "An employee must have a surname.");
            if (position < 0)
            {
                record.Set("Reference", (MaxReference(data) + 1).ToString());
                data.Employees.Add(record);
                position = data.Employees.Count - 1;
            }
            else
            {
                data.Employees[position] = record;
            }
            current = record.Copy();
            connection.Save();
        }

        private static int MaxReference(PayrollData data)
        {
            int max = 0;
            foreach (Record e in data.Employees)
                max = Math.Max(max, int.Parse(e.Get("Reference")));
            return max;
        }

        public void GetAbsence(ref EmployeeAbsence EmployeeAbsence)
        {
            EmployeeAbsence.Open(connection, Current());
        }

        private Record Current()
        {
            if (current == null)
                connection.Fail(300, "Employee not found.");
            return current;
        }

        private string Get(string name) { return current == null ? null : current.Get(name); }
        private void Set(string name, string value) { Current().Set(name, value); }
        private DateTime GetDate(string name) { string v = Get(name); return string.IsNullOrEmpty(v) ? DateTime.MinValue : DateTime.Parse(v, CultureInfo.InvariantCulture); }
        private void SetDate(string name, DateTime value) { Set(name, value.ToString("s", CultureInfo.InvariantCulture)); }

        public int Reference { get { string v = Get("Reference"); return string.IsNullOrEmpty(v) ? 0 : int.Parse(v); } }
        public string WorksNumber { get { return Get("WorksNumber"); } set { Set("WorksNumber", value); } }
        public string Surname { get { return Get("Surname"); } set { Set("Surname", value); } }
        public string Forename { get { return Get("Forename"); } set { Set("Forename", value); } }
        public string Initials { get { return Get("Initials"); } set { Set("Initials", value); } }
        public string Title { get { return Get("Title"); } set { Set("Title", value); } }
        public eGender Gender { get { return Get("Gender") == "eFemale" ? eGender.eFemale : eGender.eMale; } set { Set("Gender", value.ToString()); } }
        public string NINumber { get { return Get("NINumber"); } set { Set("NINumber", value); } }
        public DateTime DateOfBirth { get { return GetDate("DateOfBirth"); } set { SetDate("DateOfBirth", value); } }
        public eMaritalStatus MaritalStatus
        {
            get { string v = Get("MaritalStatus"); return string.IsNullOrEmpty(v) ? eMaritalStatus.eMaritalStatusSingle : (eMaritalStatus)Enum.Parse(typeof(eMaritalStatus), v); }
            set { Set("MaritalStatus", value.ToString()); }
        }
        public string Nationality { get { return Get("Nationality"); } set { Set("Nationality", value); } }
        public string EthnicOrigin { get { return Get("EthnicOrigin"); } set { Set("EthnicOrigin", value); } }
        public DateTime EmploymentStartDate { get { return GetDate("EmploymentStartDate"); } set { SetDate("EmploymentStartDate", value); } }
        public int Disabled { get { string v = Get("Disabled"); return string.IsNullOrEmpty(v) ? 0 : int.Parse(v); } set { Set("Disabled", value.ToString()); } }
        public string ContactAddressLine1 { get { return Get("ContactAddressLine1"); } set { Set("ContactAddressLine1", value); } }
        public string ContactAddressLine2 { get { return Get("ContactAddressLine2"); } set { Set("ContactAddressLine2", value); } }
        public string ContactAddressLine3 { get { return Get("ContactAddressLine3"); } set { Set("ContactAddressLine3", value); } }
        public string ContactAddressLine4 { get { return Get("ContactAddressLine4"); } set { Set("ContactAddressLine4", value); } }
        public string ContactPostcode { get { return Get("ContactPostcode"); } set { Set("ContactPostcode", value); } }
        public string ContactTel { get { return Get("ContactTel"); } set { Set("ContactTel", value); } }
        public string MobileTelephoneNumber { get { return Get("MobileTelephoneNumber"); } set { Set("MobileTelephoneNumber", value); } }
        public string EmailAddress { get { return Get("EmailAddress"); } set { Set("EmailAddress", value); } }

        // Bank account fields, one set per account (only the main account here).
        public string get_BankName(eBankAccount Account) { return Get("BankName"); }
        public void set_BankName(eBankAccount Account, string value) { Set("BankName", value); }
        public string get_BankAddressLine1(eBankAccount Account) { return Get("BankAddressLine1"); }
        public void set_BankAddressLine1(eBankAccount Account, string value) { Set("BankAddressLine1", value); }
        public string get_BankAddressLine2(eBankAccount Account) { return Get("BankAddressLine2"); }
        public void set_BankAddressLine2(eBankAccount Account, string value) { Set("BankAddressLine2", value); }
        public string get_BankAddressLine3(eBankAccount Account) { return Get("BankAddressLine3"); }
        public void set_BankAddressLine3(eBankAccount Account, string value) { Set("BankAddressLine3", value); }
        public string get_BankAddressLine4(eBankAccount Account) { return Get("BankAddressLine4"); }
        public void set_BankAddressLine4(eBankAccount Account, string value) { Set("BankAddressLine4", value); }
        public string get_BankPostcode(eBankAccount Account) { return Get("BankPostcode"); }
        public void set_BankPostcode(eBankAccount Account, string value) { Set("BankPostcode", value); }
        public string get_BankTelephone(eBankAccount Account) { return Get("BankTelephone"); }
        public void set_BankTelephone(eBankAccount Account, string value) { Set("BankTelephone", value); }
        public string get_SortCode(eBankAccount Account) { return Get("SortCode"); }
        public void set_SortCode(eBankAccount Account, string value) { Set("SortCode", value); }
        public string get_AccountName(eBankAccount Account) { return Get("AccountName"); }
        public void set_AccountName(eBankAccount Account, string value) { Set("AccountName", value); }
        public string get_AccountNumber(eBankAccount Account) { return Get("AccountNumber"); }
        public void set_AccountNumber(eBankAccount Account, string value) { Set("AccountNumber", value); }
    }

    public class EmployeeClass : Employee { }

    /// <summary>The absences of the employee the Employee cursor was on; Add books a new one, kept by Employee.Update.</summary>
    public class EmployeeAbsence
    {
        private Connection connection;
        private Record employee;
        private Record absence;

        internal void Open(Connection connection, Record employee)
        {
            this.connection = connection;
            this.employee = employee;
        }

        public void Add(DateTime Date, eHalfDayType HalfDay)
        {
            foreach (Record booked in employee.Absences)
            {
                string half = booked.Get("HalfDay");
                if (booked.Get("Date") == Date.ToString("yyyy-MM-dd") && (half == HalfDay.ToString() || half == eHalfDayType.eHTAllDay.ToString() || HalfDay == eHalfDayType.eHTAllDay))
                    connection.Fail(305, "Absence already exists for " + Date.ToString("yyyy-MM-dd"));
            }
            absence = new Record();
            absence.Set("Date", Date.ToString("yyyy-MM-dd"));
            absence.Set("HalfDay", HalfDay.ToString());
            employee.Absences.Add(absence);
        }

        public eAbsenceCode AbsenceCode
        {
            get { return (eAbsenceCode)Enum.Parse(typeof(eAbsenceCode), absence.Get("AbsenceCode")); }
            set { absence.Set("AbsenceCode", value.ToString()); }
        }

        public DateTime AbsenceStartDate
        {
            get { return DateTime.Parse(absence.Get("AbsenceStartDate"), CultureInfo.InvariantCulture); }
            set { absence.Set("AbsenceStartDate", value.ToString("s", CultureInfo.InvariantCulture)); }
        }

        public DateTime AbsenceEndDate
        {
            get { return DateTime.Parse(absence.Get("AbsenceEndDate"), CultureInfo.InvariantCulture); }
            set { absence.Set("AbsenceEndDate", value.ToString("s", CultureInfo.InvariantCulture)); }
        }

        public string Comment
        {
            get { return absence.Get("Comment"); }
            set { absence.Set("Comment", value); }
        }
    }

    public class EmployeeAbsenceClass : EmployeeAbsence { }

    /// <summary>One employee (or absence): named text fields, and for an employee its absences.</summary>
    internal class Record
    {
        private readonly Dictionary<string, string> fields = new Dictionary<string, string>();
        internal List<Record> Absences = new List<Record>();

        internal string Get(string name) { string v; return fields.TryGetValue(name, out v) ? v : null; }
        internal void Set(string name, string value) { fields[name] = value; }
        internal IEnumerable<KeyValuePair<string, string>> Fields { get { return fields; } }

        internal Record Copy()
        {
            Record copy = new Record();
            foreach (KeyValuePair<string, string> field in fields)
                copy.fields[field.Key] = field.Value;
            foreach (Record a in Absences)
                copy.Absences.Add(a.Copy());
            return copy;
        }
    }

    /// <summary>A company's payroll data file: &lt;payroll company= username= password=&gt;&lt;employee ...&gt;&lt;absence .../&gt;.</summary>
    internal class PayrollData
    {
        internal string Company;
        internal string Username;
        internal string Password;
        internal List<Record> Employees = new List<Record>();

        internal static PayrollData Load(string file)
        {
            XmlDocument document = new XmlDocument();
            document.Load(file);
            XmlElement root = document.DocumentElement;
            PayrollData data = new PayrollData { Company = root.GetAttribute("company"), Username = root.GetAttribute("username"), Password = root.GetAttribute("password") };
            foreach (XmlElement element in root.SelectNodes("employee"))
            {
                Record employee = Read(element);
                foreach (XmlElement absence in element.SelectNodes("absence"))
                    employee.Absences.Add(Read(absence));
                data.Employees.Add(employee);
            }
            return data;
        }

        internal void Save(string file)
        {
            XmlDocument document = new XmlDocument();
            XmlElement root = document.CreateElement("payroll");
            root.SetAttribute("company", Company);
            root.SetAttribute("username", Username);
            root.SetAttribute("password", Password);
            document.AppendChild(root);
            foreach (Record employee in Employees)
            {
                XmlElement element = Write(document, "employee", employee);
                foreach (Record absence in employee.Absences)
                    element.AppendChild(Write(document, "absence", absence));
                root.AppendChild(element);
            }
            document.Save(file);
        }

        private static Record Read(XmlElement element)
        {
            Record record = new Record();
            foreach (XmlAttribute attribute in element.Attributes)
                record.Set(attribute.Name, attribute.Value);
            return record;
        }

        private static XmlElement Write(XmlDocument document, string name, Record record)
        {
            XmlElement element = document.CreateElement(name);
            foreach (KeyValuePair<string, string> field in record.Fields)
                if (field.Value != null)
                    element.SetAttribute(field.Key, field.Value);
            return element;
        }
    }
}
