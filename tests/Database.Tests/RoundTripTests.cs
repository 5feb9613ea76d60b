using System;
using Calrinix.Ado;
using Calrinix.Data;
using DataAccess.Employee;
using Xunit;

namespace Database.Tests
{
    /// <summary>
    /// The programs' own data layers over DSN CALRINIX: Calrinix.Data (005) as the desktop uses it, DataAccess (002) as
    /// the web app uses it.
    /// </summary>
    [Collection("database")]
    public class RoundTripTests
    {
        public RoundTripTests(FreshDatabase db)
        {
        }

        [Fact]
        public void EmployeeAndLatestJobSavedAndReadBackThroughCalrinixData()
        {
            AdoConnectionManager ado = new AdoConnectionManager("CALRINIX", 0);

            EmployeeData employee = new EmployeeData();
            employee.setEmployeeID("RT-001");
            employee.setSurname("Round");
            employee.setForename("Trip");
            employee.setStartDate(new DateTime(2020, 1, 6));
            employee.setDateOfBirth(new DateTime(1980, 5, 17));
            Assert.True(ado.getEmployeeManagerAdo().save(ref employee));

            EmployeeData read = ado.getEmployeeManagerAdo().getEmployee(employee.getID());
            Assert.Equal("RT-001", read.getEmployeeID());
            Assert.Equal("Round", read.getSurname());
            Assert.Equal(new DateTime(2020, 1, 6), read.getStartDate());
            Assert.Equal(new DateTime(1980, 5, 17), read.getDateOfBirth());

            // the latest job: SELECT TOP 1 ... ORDER BY [startDate] DESC, current on {d'today'}
            EmployeeJobData first = new EmployeeJobData();
            first.setCalrinixID(employee.getID());
            first.setStartDate(new DateTime(2020, 1, 6));
            first.setEndDate(DateTime.Today.AddDays(-1));
            first.setJobID(3);
            Assert.True(ado.getEmployeeJobManagerAdo().save(ref first));
            EmployeeJobData current = new EmployeeJobData();
            current.setCalrinixID(employee.getID());
            current.setStartDate(DateTime.Today);
            current.setJobID(4);
            current.setBasicPay(21000.50m);
            Assert.True(ado.getEmployeeJobManagerAdo().save(ref current));

            EmployeeJobData latest = ado.getEmployeeJobManagerAdo().getLatestJob(employee.getID());
            Assert.Equal(current.getID(), latest.getID());
            Assert.Equal(21000.50m, latest.getBasicPay());
        }

        [Fact]
        public void AttendanceDayFoundByItsAccessDateThroughDataAccess()
        {
            clsAttendanceDaysRow day = new clsAttendanceDaysRow();
            day.AttendanceType = 2;
            day.ParentID = 4711;
            day.Date = new DateTime(2024, 3, 5);
            day.Duration = 0.5;
            day.AMorPM = "AM";

            // Insert reads the row back with "Date=#2024-3-5#"
            clsAttendanceDaysRow read = new clsAttendanceDaysDB().Insert(day);

            Assert.NotNull(read);
            Assert.Equal(new DateTime(2024, 3, 5), read.Date);
            Assert.Equal("AM", read.AMorPM);
        }
    }
}
