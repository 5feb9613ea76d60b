using System;
using System.Data;
using System.Data.Odbc;
using BusinessRules.Common;
using BusinessRules.Employee;
using BusinessRules.SystemTables;
using Xunit;

namespace WebLibraries.Tests
{
    // 001 BusinessRules over 002 DataAccess and the database: an employee's holidays, holiday years and absences.
    public class HolidayTests
    {
        private const long HolidayCategory = 68;    // dataOption 'Holiday'
        private const int BankHolidayReason = 7;

        public HolidayTests()
        {
            TestDatabase.Make();
        }

        private static clsEmployeeHolidays Book(long employeeId, DateTime start, DateTime end, double days, long reason)
        {
            clsEmployeeHolidays holiday = new clsEmployeeHolidays();
            holiday.Employee = new clsEmployee(employeeId);
            holiday.StartDate = start;
            holiday.EndDate = end;
            holiday.Taken = days;
            holiday.CategoryID = HolidayCategory;
            holiday.ReasonID = reason;
            holiday.Nar = "Booked by test";
            holiday.Update(true);
            return holiday;
        }

        [Fact]
        public void HolidayIsWrittenAndReadBack()
        {
            clsEmployeeHolidays booked = Book(TestDatabase.Employee, new DateTime(2031, 7, 7), new DateTime(2031, 7, 11), 5, 1);

            clsEmployeeHolidays byStart = new clsEmployeeHolidays(TestDatabase.Employee, new DateTime(2031, 7, 7));
            clsEmployeeHolidays byId = new clsEmployeeHolidays(booked.Id);

            Assert.True(booked.Id > 0);
            Assert.Equal(booked.Id, byStart.Id);
            Assert.Equal(new DateTime(2031, 7, 11), byId.EndDate);
            Assert.Equal(5, byId.Taken);
            Assert.Equal("Booked by test", byId.Nar);
            Assert.Equal(TestDatabase.Employee, byId.Employee.Id);
            Assert.False(new clsEmployeeHolidays(TestDatabase.Employee, new DateTime(2031, 7, 8)).IsPersisted);
        }

        // 002 writes the absence under calrinixID and reads it back under elasid (the database gives a row written
        // without elasid its calrinixID).
        [Fact]
        public void AbsenceIsWrittenAndReadBack()
        {
            clsEmployeeAbsence absence = new clsEmployeeAbsence();
            absence.Employee = new clsEmployee(TestDatabase.Employee);
            absence.DateFrom = new DateTime(2031, 3, 3);
            absence.DateTo = new DateTime(2031, 3, 4);
            absence.Noofdays = 2;
            absence.CategoryID = 69;    // dataOption 'Absence'
            absence.AbsReason = 13;     // dataOption 'Sickness'
            absence.Comments = "Recorded by test";
            absence.Update(true);

            clsEmployeeAbsence read = new clsEmployeeAbsence(absence.AbsenceID);

            Assert.Equal(TestDatabase.Employee, read.Employee.Id);
            Assert.Equal(new DateTime(2031, 3, 4), read.DateTo);
            Assert.Equal("Recorded by test", read.Comments);
        }

        // the absences listed are those of the period set (start on or after FromDate, end on or before ToDate)
        [Fact]
        public void AbsenceSetListsThePeriodSet()
        {
            foreach (int year in new[] { 2034, 2035 })
            {
                clsEmployeeAbsence absence = new clsEmployeeAbsence();
                absence.Employee = new clsEmployee(TestDatabase.Manager);
                absence.DateFrom = new DateTime(year, 2, 6);
                absence.DateTo = new DateTime(year, 2, 7);
                absence.Noofdays = 2;
                absence.CategoryID = 69;
                absence.AbsReason = 13;
                absence.Comments = "In " + year;
                absence.Update(true);
            }
            clsEmployeeAbsenceSet absences = new clsEmployeeAbsenceSet();
            absences.EmployeeId = TestDatabase.Manager;
            absences.FromDate = new DateTime(2034, 1, 1);
            absences.ToDate = new DateTime(2034, 12, 31);

            DataTable period = absences.CreateTable();

            Assert.Single(period.Rows);
            Assert.Equal("In 2034", period.Rows[0]["notes"]);
        }

        // a job saved as new is written where jobs are read (employeeJob) and read back as the employee's current job
        [Fact]
        public void JobIsWrittenAndReadBack()
        {
            clsEmployeeJob job = new clsEmployeeJob();
            job.Employee = new clsEmployee(TestDatabase.Employee);
            job.DateFrom = new DateTime(2031, 4, 1);
            job.Position = "12";
            job.Update(true);

            clsEmployeeJob read = new clsEmployeeJob(TestDatabase.Employee);

            Assert.True(read.IsPersisted);
            Assert.Equal(new DateTime(2031, 4, 1), read.DateFrom);
            Assert.Equal("12", read.Position);
        }

        // a job starting on the first of a month is read back after saving under a day-first culture too
        [Fact]
        public void JobSavedUnderADayFirstCultureIsReadBack()
        {
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-GB");
            try
            {
                clsEmployeeJob job = new clsEmployeeJob();
                job.Employee = new clsEmployee(TestDatabase.Manager);
                job.DateFrom = new DateTime(2032, 4, 1);
                job.DateTo = new DateTime(2032, 4, 30);
                job.Position = "15";
                job.Update(true);

                Assert.Equal(new DateTime(2032, 4, 1), job.DateFrom);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        // a job read, changed and saved keeps the change, and the columns the web does not read (pay) stay as stored
        [Fact]
        public void JobChangeIsSavedAndKeepsThePay()
        {
            using (OdbcConnection connection = new OdbcConnection("DSN=CALRINIX"))
            {
                connection.Open();
                new OdbcCommand("INSERT INTO [employeeJob] ([id], [calrinixID], [startDate], [jobID], [reasonID], [normalHours], [basicPay], [payPeriodID], [reportsTo], [departmentID], [locationID], [absenceCostPerDay]) "
                    + "VALUES (902, 102, '2030-01-01 00:00:00', 12, 0, 37.5, 21000, 39, 0, 46, 44, 80)", connection).ExecuteNonQuery();
            }
            clsEmployeeJob job = new clsEmployeeJob(TestDatabase.Manager);
            job.Position = "14";
            job.Update(false);

            using (OdbcConnection connection = new OdbcConnection("DSN=CALRINIX"))
            {
                connection.Open();
                using (OdbcDataReader stored = new OdbcCommand("SELECT [jobID], [basicPay], [payPeriodID], [absenceCostPerDay] FROM [employeeJob] WHERE [id] = 902", connection).ExecuteReader())
                {
                    Assert.True(stored.Read());
                    Assert.Equal(14, Convert.ToInt32(stored[0]));
                    Assert.Equal(21000.0, Convert.ToDouble(stored[1]));
                    Assert.Equal(39, Convert.ToInt32(stored[2]));
                    Assert.Equal(80.0, Convert.ToDouble(stored[3]));
                }
            }
        }

        // 002 writes holiday years to EmployeeHolidayYears and reads them from employeeHolidayYear under both column
        // name sets; the database makes the two names one table (database/schema.sql).
        [Fact]
        public void HolidayYearIsWrittenAndReadBack()
        {
            clsValidHolidayYear year = new clsValidHolidayYear();
            year.Profile = new clsValidTable { Keyfield = ResourceManager.Messages.MSG.HOLIDAY_PROFILE_START_DATE };
            year.YearNo = "2031";
            clsEmployeeHolidayYears earlier = new clsEmployeeHolidayYears();
            earlier.Employee = new clsEmployee(TestDatabase.Employee);
            earlier.ValidHolidayYear = year;
            earlier.Entitlement = 20;
            earlier.Update(true);

            year.YearNo = "2032";

            clsEmployeeHolidayYears written = new clsEmployeeHolidayYears();
            written.Employee = new clsEmployee(TestDatabase.Employee);
            written.ValidHolidayYear = year;
            written.Entitlement = 25;
            written.PrevYear = 2.5;
            written.Open = true;
            written.StartDate = new DateTime(2032, 1, 1);
            written.EndDate = new DateTime(2032, 12, 31);
            written.Update(true);
            // the row Update keeps is the year just written, not the employee's first year
            Assert.Equal(25, written.Entitlement);

            clsEmployeeHolidayYears read = new clsEmployeeHolidayYears(TestDatabase.Employee, "Start Date", "2032");

            Assert.True(read.IsPersisted);
            Assert.Equal(25, read.Entitlement);
            Assert.Equal(2.5, read.PrevYear);
            Assert.Equal(new DateTime(2032, 12, 31), read.EndDate);
        }

        // A year the employee has no record for yet is made through the key constructor and saved as new.
        [Fact]
        public void HolidayYearIsCreatedThroughItsKey()
        {
            clsValidHolidayYear year = new clsValidHolidayYear();
            year.Profile = new clsValidTable { Keyfield = ResourceManager.Messages.MSG.HOLIDAY_PROFILE_START_DATE };
            year.YearNo = "2033";

            clsEmployeeHolidayYears created = new clsEmployeeHolidayYears(TestDatabase.Manager, "Start Date", "2033");
            Assert.False(created.IsPersisted);
            created.Employee = new clsEmployee(TestDatabase.Manager);
            created.ValidHolidayYear = year;
            created.Entitlement = 22;
            created.Update(true);

            Assert.Equal(22, new clsEmployeeHolidayYears(TestDatabase.Manager, "Start Date", "2033").Entitlement);
        }

        [Fact]
        public void BankHolidaysAreLeftOutOnlyWhenAsked()
        {
            Book(TestDatabase.Manager, new DateTime(2033, 5, 2), new DateTime(2033, 5, 2), 1, BankHolidayReason);
            Book(TestDatabase.Manager, new DateTime(2033, 5, 9), new DateTime(2033, 5, 13), 5, 1);
            clsEmployeeHolidaysSet holidays = new clsEmployeeHolidaysSet();

            DataTable all = holidays.GetEmployeeHolidays(TestDatabase.Manager, new DateTime(2033, 5, 1), new DateTime(2033, 5, 31), true, BankHolidayReason, (int)HolidayCategory);
            DataTable withoutBank = holidays.GetEmployeeHolidays(TestDatabase.Manager, new DateTime(2033, 5, 1), new DateTime(2033, 5, 31), false, BankHolidayReason, (int)HolidayCategory);

            Assert.Equal(2, all.Rows.Count);
            Assert.Single(withoutBank.Rows);
            Assert.Equal(new DateTime(2033, 5, 9), Convert.ToDateTime(withoutBank.Rows[0]["startDate"]));
        }
    }
}
