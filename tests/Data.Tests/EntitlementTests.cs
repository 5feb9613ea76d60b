using System;
using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Tests;
using Xunit;

namespace Data.Tests
{
    /// <summary>
    /// Holiday entitlement: the start-date rules table, the employee's entitlement taken from it and the days left.
    /// Each test uses months of its own, as the rules table is shared by the run.
    /// </summary>
    [Collection("database")]
    public class EntitlementTests
    {
        private readonly AdoConnectionManager ado;
        private readonly EntitlementsManagerData rules = new EntitlementsManagerData();

        public EntitlementTests(FreshDatabase db)
        {
            ado = new AdoConnectionManager(db.ConnectionString);
            rules.setEntitlementsManagerAdo(ado.getEntitlementsManagerAdo());
        }

        private EntitlementsData Rule(int month, int day, double normal)
        {
            EntitlementsData data = new EntitlementsData();
            data.setMonth(month);
            data.setDay(day);
            data.setNormalEntitlement(normal);
            data.setProRataEntitlement(normal);
            return data;
        }

        [Fact]
        public void NewStarterGetsTheEntitlementOfTheirStartDate()
        {
            EntitlementsData early = Rule(3, 1, 20);
            EntitlementsData late = Rule(3, 25, 15);
            Assert.True(rules.save(ref early));
            Assert.True(rules.save(ref late));
            EmployeeData employee = EmployeeTests.NewEmployee(ado, "Marchant");
            EmployeeEntitlementManagerData entitlements = new EmployeeEntitlementManagerData();
            entitlements.setEmployeeEntitlementManagerAdo(ado.getEmployeeEntitlementManagerAdo());

            Assert.True(entitlements.createHolidayEntitlement(employee.getID(), new DateTime(2024, 3, 20)));

            Assert.Equal(20, entitlements.getEntitlement(employee.getID(), "Holiday").getEntitlement());
            // a later start takes the latest rule before it, not the largest of the month
            EmployeeData later = EmployeeTests.NewEmployee(ado, "Marchlate");
            Assert.True(entitlements.createHolidayEntitlement(later.getID(), new DateTime(2024, 3, 28)));
            Assert.Equal(15, entitlements.getEntitlement(later.getID(), "Holiday").getEntitlement());
        }

        [Fact]
        public void StarterBeforeTheMonthsFirstRuleTakesTheEarlierMonthsRule()
        {
            EntitlementsData may = Rule(5, 15, 8);
            EntitlementsData june = Rule(6, 20, 6);
            Assert.True(rules.save(ref may));
            Assert.True(rules.save(ref june));
            EmployeeData employee = EmployeeTests.NewEmployee(ado, "Junestart");
            EmployeeEntitlementManagerData entitlements = new EmployeeEntitlementManagerData();
            entitlements.setEmployeeEntitlementManagerAdo(ado.getEmployeeEntitlementManagerAdo());
            EmployeeHolidayYearManagerData years = new EmployeeHolidayYearManagerData();
            years.setEmployeeHolidayYearManagerAdo(ado.getEmployeeHolidayYearManagerAdo());
            DateTime start = new DateTime(DateTime.Today.Year, 6, 3);    // seed: holiday year of the current calendar year

            Assert.True(entitlements.createHolidayEntitlement(employee.getID(), start));
            Assert.True(years.createHolidayYear(employee.getID(), start));

            Assert.Equal(8, entitlements.getEntitlement(employee.getID(), "Holiday").getEntitlement());
            Assert.Equal(8, years.getHolidayEntitlement(employee.getID(), start));
        }

        [Fact]
        public void RuleDateMustExistAndBeUnique()
        {
            EntitlementsData first = Rule(7, 1, 10);
            Assert.True(rules.save(ref first));
            EntitlementsData april31 = Rule(4, 31, 10);
            EntitlementsData again = Rule(7, 1, 12);

            Assert.Contains("Invalid day for the month", Assert.Throws<ArgumentException>(() => rules.save(ref april31)).Message);
            Assert.Contains("already been used", Assert.Throws<ArgumentException>(() => rules.save(ref again)).Message);
        }

        [Fact]
        public void HolidayLeftIsEntitlementLessHolidayTakenThisYear()
        {
            // seed: holiday year 1 is the current calendar year; category Holiday 68, reason Sickness 13
            int year = DateTime.Today.Year;
            EmployeeData employee = EmployeeTests.NewEmployee(ado, "Remainder");
            EmployeeHolidayYearManagerData years = new EmployeeHolidayYearManagerData();
            years.setEmployeeHolidayYearManagerAdo(ado.getEmployeeHolidayYearManagerAdo());
            EmployeeHolidayYearData entitlement = new EmployeeHolidayYearData();
            entitlement.setCalrinixID(employee.getID());
            entitlement.setHolidayYearID(1);
            entitlement.setEntitlement(25);
            Assert.True(years.save(ref entitlement));
            EmployeeAttendanceManagerData attendance = new EmployeeAttendanceManagerData();
            attendance.setEmployeeAttendanceManagerAdo(ado.getEmployeeAttendanceManagerAdo());
            EmployeeAttendanceData holiday = new EmployeeAttendanceData();
            holiday.setCalrinixID(employee.getID());
            holiday.setCategoryID(68);
            holiday.setReasonID(13);
            holiday.setStartDate(new DateTime(year, 2, 5));
            holiday.setEndDate(new DateTime(year, 2, 6));
            holiday.setDurationDays(2);
            Assert.True(attendance.save(ref holiday));

            Assert.Equal(23, years.getDaysHolidayRemaining(employee.getID(), new DateTime(year, 6, 1)));
        }
    }
}
