using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.SageLink.Exceptions;
using Calrinix.SageLink.Payroll;
using Calrinix.Tests;
using PAYSDOLib;
using Xunit;

namespace SageLink.Tests
{
    /// <summary>
    /// The payroll link (009) from a fresh database into a company of the payroll stand-in (stubs/PAYSDOLib), set up
    /// and run the way the desktop program's payroll transfer (SageLinkForm) does it.
    /// </summary>
    public class SageLinkTests : IDisposable
    {
        private readonly FreshDatabase db = new FreshDatabase();
        private readonly AdoConnectionManager ado;
        private readonly string payrollFile;
        private readonly EmployeeManagerData employeeManager = new EmployeeManagerData();
        private readonly EmployeeAttendanceManagerData attendanceManager = new EmployeeAttendanceManagerData();
        private readonly OptionManagerData optionManager = new OptionManagerData();
        private readonly SageErrorsManagerData errorsManager = new SageErrorsManagerData();
        private readonly SageEmployeeMappingManagerData mappingManager = new SageEmployeeMappingManagerData();
        private readonly EmployeeContactDetailsManagerData contactManager = new EmployeeContactDetailsManagerData();
        private readonly EmployeeBankManagerData bankManager = new EmployeeBankManagerData();
        private readonly PayrollConnectionWrapper connection;

        public SageLinkTests()
        {
            ado = new AdoConnectionManager(db.ConnectionString);
            employeeManager.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());
            attendanceManager.setEmployeeAttendanceManagerAdo(ado.getEmployeeAttendanceManagerAdo());
            optionManager.setOptionManagerAdo(ado.getOptionManagerAdo());
            errorsManager.setSageErrorsManagerAdo(ado.getSageErrorsManagerAdo());
            mappingManager.setMappingManagerAdo(ado.getSageEmployeeMappingManagerAdo());
            contactManager.setEmployeeContactDetailsManagerAdo(ado.getEmployeeContactDetailsManagerAdo());
            bankManager.setEmployeeBankManagerAdo(ado.getEmployeeBankManagerAdo());

            payrollFile = Path.Combine(db.Folder, "COMPANY.001");
            PayrollCompany.Create(payrollFile, "Calrinix Company", "MANAGER", "");
            connection = new PayrollConnectionWrapper(ado, errorsManager, "ADMIN");
            connection.PayrollFolder = payrollFile;
            connection.Username = "MANAGER";
            connection.Password = "";
            connection.Connect();
        }

        public void Dispose()
        {
            connection.Disconnect();
            db.Dispose();
        }

        /// <summary>A new HR employee, marked (as the add-employee form does) to be created in payroll.</summary>
        private EmployeeData AddEmployee(string employeeID, string forename, string surname, bool male, string postcode)
        {
            EmployeeData employee = new EmployeeData();
            employee.setEmployeeID(employeeID);
            employee.setForename(forename);
            employee.setSurname(surname);
            employee.setGender(male);
            employee.setStartDate(new DateTime(2021, 4, 6));
            Assert.True(employeeManager.save(ref employee));

            EmployeeContactDetailsData contact = new EmployeeContactDetailsData();
            contact.setCalrinixID(employee.getID());
            contact.setAddress1("1 Mill Lane");
            contact.setAddress2("");
            contact.setAddress3("");
            contact.setAddress4("");
            contact.setPostcode(postcode);
            contact.setActive(true);
            Assert.True(contactManager.save(ref contact));

            SageEmployeeMappingData mapping = new SageEmployeeMappingData();
            mapping.setCalrinixId(employee.getID());
            mapping.setTransferOption(new NotMappedCreateInSage());
            Assert.True(mappingManager.save(ref mapping));
            return employeeManager.getEmployee(employee.getID());
        }

        private EmployeeAttendanceData AddHoliday(EmployeeData employee, DateTime day)
        {
            EmployeeAttendanceData absence = new EmployeeAttendanceData();
            absence.setCalrinixID(employee.getID());
            absence.setCategoryID(68);
            absence.setReasonID(1);
            absence.setStartDate(day);
            absence.setEndDate(day);
            absence.setDurationDays(1);
            absence.setNotes("Booked holiday");
            Assert.True(attendanceManager.save(ref absence));
            return absence;
        }

        private void Transfer(params EmployeeData[] employees)
        {
            TransferArguments arguments = new TransferArguments();
            arguments.Connection = connection;
            arguments.EmployeeAttendanceManager = attendanceManager;
            arguments.EmployeeManager = employeeManager;
            arguments.AllEsafeBankDetails = bankManager.getBankDetailsList();
            arguments.AllEsafeContactDetails = contactManager.getContactDetailsList();
            arguments.AllEsafeEmployees = new List<EmployeeData>(employees);
            arguments.EsafeUsername = "ADMIN";
            arguments.GenerateNINumbers = false;
            arguments.OptionManager = optionManager;
            arguments.SageErrorManager = errorsManager;
            arguments.SageMappingManager = mappingManager;
            arguments.TransferAbsences = true;
            arguments.AdoConnectionManager = ado;
            EmployeeHelper.DoTransfer(null, arguments);
        }

        [Fact]
        public void EmployeesAndTheirAbsencesAreTransferred()
        {
            EmployeeData jane = AddEmployee("E1", "Jane", "Smith", false, "AB1 2CD");
            EmployeeData john = AddEmployee("E2", "John", "Brown", true, "EF3 4GH");
            AddHoliday(jane, new DateTime(2024, 7, 1));

            Transfer(jane, john);

            Assert.Empty(errorsManager.getSageErrorList());
            List<PayrollEmployee> payroll = connection.GetEmployeeList();
            Assert.Equal(2, payroll.Count);
            Assert.Equal("Smith, Jane (E1)", payroll[0].ToString());
            Assert.Equal(GenderEnum.Female, payroll[0].Gender);
            Assert.Equal("AB12CD", payroll[0].EmployeePostcode);
            Assert.Equal("Brown, John (E2)", payroll[1].ToString());
            Assert.Equal(GenderEnum.Male, payroll[1].Gender);

            // the HR side now maps each employee to its payroll reference, and the holiday is marked as sent
            Assert.Equal(payroll[0].Reference, mappingManager.getMappingForEmployee(jane.getID()).getSagePayrollId());
            Assert.Null(mappingManager.getMappingForEmployee(john.getID()).getTransferOption());
            Assert.Empty(attendanceManager.getAttendancesForSageTransfer(jane.getID()));

            XmlDocument payrollData = new XmlDocument();
            payrollData.Load(payrollFile);
            XmlElement absence = (XmlElement)payrollData.SelectSingleNode("/payroll/employee[@Surname='Smith']/absence");
            Assert.Equal("2024-07-01", absence.GetAttribute("Date"));
            Assert.Equal("eHTAllDay", absence.GetAttribute("HalfDay"));
            Assert.Equal("eACHoliday", absence.GetAttribute("AbsenceCode"));
            Assert.Equal("Booked holiday", absence.GetAttribute("Comment"));
            Assert.Null(payrollData.SelectSingleNode("/payroll/employee[@Surname='Brown']/absence"));
        }

        [Fact]
        public void EmployeeAlreadyInPayrollIsLoggedToSageErrors()
        {
            EmployeeData first = AddEmployee("E1", "Jane", "Smith", false, "AB1 2CD");
            EmployeeData second = AddEmployee("E7", "Jane", "Smith", false, "ZZ9 9ZZ");

            Transfer(first, second);

            Assert.Single(connection.GetEmployeeList());
            SageErrorsData error = (SageErrorsData)Assert.Single(errorsManager.getSageErrorList());
            Assert.Contains("already exists in Payroll", error.getInformation());
            Assert.Equal("ADMIN", error.getCalrinixUsername());
        }

        [Fact]
        public void AllowedMachineUpdatedWithItsOwnNameIsSaved()
        {
            SageAllowedMachinesManagerData machines = new SageAllowedMachinesManagerData();
            machines.setSageAllowedMachinesManagerAdo(ado.getSageAllowedMachinesManagerAdo());
            SageAllowedMachinesData machine = new SageAllowedMachinesData();
            machine.setMachineName("PAYROLL-PC");
            Assert.True(machines.save(ref machine));
            SageAllowedMachinesData other = new SageAllowedMachinesData();
            other.setMachineName("OFFICE-PC");
            Assert.True(machines.save(ref other));

            Assert.True(machines.update(machine));
            other.setMachineName("PAYROLL-PC");
            Assert.Throws<ArgumentException>(() => machines.update(other));
        }

        [Fact]
        public void LinkFailureIsLoggedForTheUser()
        {
            SageErrorsManagerData.LogError("Employee not found in Sage Payroll", ado, "ADMIN");

            SageErrorsData error = (SageErrorsData)Assert.Single(errorsManager.getSageErrorList());
            Assert.Equal("Employee not found in Sage Payroll", error.getInformation());
            Assert.Equal("ADMIN", error.getCalrinixUsername());
        }

        [Fact]
        public void PayrollReferenceOfTheEmployeeBecomesItsWorksNumber()
        {
            EmployeeData jane = AddEmployee("E1", "Jane", "Smith", false, "AB1 2CD");
            jane.setPayrollReference("P100");
            Assert.True(employeeManager.update(jane));

            Transfer(jane);

            Assert.Equal("Smith, Jane (P100)", Assert.Single(connection.GetEmployeeList()).ToString());
        }

        [Fact]
        public void ConnectAgainAfterAWrongPasswordSucceeds()
        {
            PayrollConnectionWrapper second = new PayrollConnectionWrapper(ado, errorsManager, "ADMIN");
            second.PayrollFolder = payrollFile;
            second.Username = "MANAGER";
            second.Password = "WRONG";
            Assert.Throws<PayrollConnectionException>(() => second.Connect());

            second.Password = "";
            Assert.True(second.Connect());
            second.Disconnect();
        }

        [Fact]
        public void AbsenceAlreadyInPayrollRaisesPayrollAbsenceExistsException()
        {
            EmployeeData jane = AddEmployee("E1", "Jane", "Smith", false, "AB1 2CD");
            Transfer(jane);
            EmployeeAttendanceData holiday = AddHoliday(jane, new DateTime(2024, 8, 5));

            connection.CreatePayrollAbsence(holiday, employeeManager, optionManager);

            Assert.Throws<PayrollAbsenceExistsException>(() => connection.CreatePayrollAbsence(holiday, employeeManager, optionManager));
        }
    }
}
