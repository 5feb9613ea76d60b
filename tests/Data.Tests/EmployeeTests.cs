using System;
using System.Collections;
using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Tests;
using Xunit;

namespace Data.Tests
{
    [CollectionDefinition("database")]
    public class DatabaseCollection : ICollectionFixture<FreshDatabase>
    {
    }

    /// <summary>
    /// Employee records through EmployeeManagerData: save/read, the unique employee id rule and the leaver filter
    /// of the employee search.
    /// </summary>
    [Collection("database")]
    public class EmployeeTests
    {
        private readonly AdoConnectionManager ado;
        private readonly EmployeeManagerData manager = new EmployeeManagerData();

        public EmployeeTests(FreshDatabase db)
        {
            ado = new AdoConnectionManager(db.ConnectionString);
            manager.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());
        }

        internal static EmployeeData NewEmployee(AdoConnectionManager ado, string surname)
        {
            EmployeeManagerData employees = new EmployeeManagerData();
            employees.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());
            EmployeeData data = new EmployeeData();
            data.setEmployeeID(surname.ToUpper() + Guid.NewGuid().ToString("N").Substring(0, 6));
            data.setSurname(surname);
            data.setForename("Alex");
            data.setStartDate(new DateTime(2020, 1, 6));
            Assert.True(employees.save(ref data));
            return data;
        }

        [Fact]
        public void SavedEmployeeReadsBack()
        {
            EmployeeData saved = NewEmployee(ado, "Whitfield");

            EmployeeData read = manager.getEmployee(saved.getID());

            Assert.Equal("Whitfield", read.getSurname());
            Assert.Equal(saved.getEmployeeID(), read.getEmployeeID());
            Assert.Equal(new DateTime(2020, 1, 6), read.getStartDate());
        }

        [Fact]
        public void EmployeeIdMustBeUnique()
        {
            EmployeeData first = NewEmployee(ado, "Ashworth");
            EmployeeData second = new EmployeeData();
            second.setEmployeeID(first.getEmployeeID());
            second.setSurname("Other");
            second.setStartDate(DateTime.Today);

            ArgumentException e = Assert.Throws<ArgumentException>(() => manager.save(ref second));
            Assert.Contains("unique", e.Message);
        }

        [Fact]
        public void CopyOfAnEmployeeWithoutStartDateStillNeedsOne()
        {
            EmployeeData data = new EmployeeData();
            data.setEmployeeID("NOSTART" + Guid.NewGuid().ToString("N").Substring(0, 6));
            data.setSurname("Nostart");
            EmployeeData copy = new EmployeeData();

            data.CopyTo(copy);

            Assert.Equal(data, copy);
            ArgumentException e = Assert.Throws<ArgumentException>(() => manager.save(ref copy));
            Assert.Equal("Start Date", e.ParamName);
        }

        [Fact]
        public void SearchLeavesOutLeaversUnlessAsked()
        {
            EmployeeData leaver = NewEmployee(ado, "Leaverton");
            EmployeeLeaverManagerData leavers = new EmployeeLeaverManagerData();
            leavers.setEmployeeLeaverManagerAdo(ado.getEmployeeLeaverManagerAdo());
            EmployeeLeaverData data = new EmployeeLeaverData();
            data.setCalrinixID(leaver.getID());
            data.setLeaver(true);
            data.setLeavingDate(DateTime.Today.AddDays(-10));
            data.setLastDay(DateTime.Today.AddDays(-10));
            Assert.True(leavers.save(ref data));

            ArrayList current = manager.getEmployeeSearchList("Leaverton", "", "", false, 0, 0, 0, 0, null);
            ArrayList all = manager.getEmployeeSearchList("Leaverton", "", "", true, 0, 0, 0, 0, null);

            Assert.Empty(current);
            Assert.Single(all);
        }
    }
}
