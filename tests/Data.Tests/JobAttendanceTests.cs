using System;
using System.Collections;
using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Tests;
using Xunit;

namespace Data.Tests
{
    /// <summary>
    /// Jobs, absences and holidays of an employee and the Bradford factor worked out from them.
    /// </summary>
    [Collection("database")]
    public class JobAttendanceTests
    {
        // seed options: reasons Sickness 13 and Family Emergency 15 count for the Bradford factor, Medical Appointment 14
        // does not; categories Holiday 68 and Absence 69; position Manager 10, department Sales 47, location Head Office 44
        private const long SICKNESS = 13, MEDICAL = 14, HOLIDAY = 68, ABSENCE = 69;

        private readonly AdoConnectionManager ado;
        private readonly EmployeeAttendanceManagerData attendance = new EmployeeAttendanceManagerData();

        public JobAttendanceTests(FreshDatabase db)
        {
            ado = new AdoConnectionManager(db.ConnectionString);
            attendance.setEmployeeAttendanceManagerAdo(ado.getEmployeeAttendanceManagerAdo());
        }

        private EmployeeAttendanceData Absence(long calrinixID, long category, long reason, DateTime start, DateTime end)
        {
            EmployeeAttendanceData data = new EmployeeAttendanceData();
            data.setCalrinixID(calrinixID);
            data.setCategoryID(category);
            data.setReasonID(reason);
            data.setStartDate(start);
            data.setEndDate(end);
            data.setDurationDays((end - start).Days + 1);
            return data;
        }

        private void Save(EmployeeAttendanceData data)
        {
            Assert.True(attendance.save(ref data));
        }

        [Fact]
        public void JobGivesDepartmentAndLocation()
        {
            EmployeeData employee = EmployeeTests.NewEmployee(ado, "Jobson");
            EmployeeJobManagerData jobs = new EmployeeJobManagerData();
            jobs.setEmployeeJobManagerAdo(ado.getEmployeeJobManagerAdo());
            EmployeeJobData job = new EmployeeJobData();
            job.setCalrinixID(employee.getID());
            job.setStartDate(new DateTime(2020, 1, 6));
            job.setJobID(10);
            job.setDepartmentID(47);
            job.setLocationID(44);
            Assert.True(jobs.save(ref job));

            long department = 0, location = 0;
            Assert.True(jobs.getDepartmentAndLocation(employee.getID(), ref department, ref location));

            Assert.Equal(47, department);
            Assert.Equal(44, location);
            Assert.Equal(10, jobs.getLatestJob(employee.getID()).getJobID());
        }

        [Fact]
        public void NewJobPeriodOverlappingAJobIsFound()
        {
            EmployeeData employee = EmployeeTests.NewEmployee(ado, "Overlap");
            EmployeeJobManagerData jobs = new EmployeeJobManagerData();
            jobs.setEmployeeJobManagerAdo(ado.getEmployeeJobManagerAdo());
            EmployeeJobData job = new EmployeeJobData();
            job.setCalrinixID(employee.getID());
            job.setStartDate(new DateTime(2020, 1, 6));
            job.setEndDate(new DateTime(2020, 6, 30));
            job.setJobID(10);
            Assert.True(jobs.save(ref job));

            // starts inside the job and ends after it; lies inside it; follows it; the job's own dates (an edit)
            Assert.True(jobs.checkForExistingJob(employee.getID(), new DateTime(2020, 3, 2), new DateTime(2020, 12, 31)));
            Assert.True(jobs.checkForExistingJob(employee.getID(), new DateTime(2020, 3, 2), new DateTime(2020, 4, 30)));
            Assert.False(jobs.checkForExistingJob(employee.getID(), new DateTime(2020, 7, 1), new DateTime(2020, 12, 31)));
            Assert.False(jobs.checkForExistingJob(employee.getID(), new DateTime(2020, 1, 6), new DateTime(2020, 6, 30)));
        }

        [Fact]
        public void JobCannotEndBeforeItStarts()
        {
            EmployeeJobManagerData jobs = new EmployeeJobManagerData();
            jobs.setEmployeeJobManagerAdo(ado.getEmployeeJobManagerAdo());
            EmployeeJobData job = new EmployeeJobData();
            job.setStartDate(new DateTime(2021, 5, 1));
            job.setEndDate(new DateTime(2021, 4, 1));

            Assert.Throws<ArgumentException>(() => jobs.save(ref job));
        }

        [Fact]
        public void AbsenceIsRecordedForTheEmployee()
        {
            EmployeeData employee = EmployeeTests.NewEmployee(ado, "Absent");
            EmployeeAttendanceData absence = Absence(employee.getID(), ABSENCE, SICKNESS, new DateTime(2024, 2, 5), new DateTime(2024, 2, 6));
            absence.setNotes("Flu");
            Save(absence);

            ArrayList list = attendance.getEmployeeAttendanceList(employee.getID());

            EmployeeAttendanceData read = Assert.IsType<EmployeeAttendanceData>(Assert.Single(list));
            Assert.Equal(SICKNESS, read.getReasonID());
            Assert.Equal(new DateTime(2024, 2, 6), read.getEndDate());
            // a copy saved back, as the attendance screen saves an open absence it brings up to date, keeps the notes
            EmployeeAttendanceData copy = new EmployeeAttendanceData();
            read.CopyTo(copy);
            Assert.True(attendance.update(copy));
            Assert.Equal("Flu", ((EmployeeAttendanceData)Assert.Single(attendance.getEmployeeAttendanceList(employee.getID()))).getNotes());
        }

        [Fact]
        public void HolidayNeedsAnEndDate()
        {
            EmployeeData employee = EmployeeTests.NewEmployee(ado, "Holly");
            EmployeeAttendanceData holiday = Absence(employee.getID(), HOLIDAY, SICKNESS, new DateTime(2024, 8, 5), DateTime.MinValue);

            ArgumentException e = Assert.Throws<ArgumentException>(() => attendance.save(ref holiday));
            Assert.Contains("holiday", e.Message);
        }

        [Fact]
        public void BradfordFactorIsSpellsSquaredTimesDaysOfCountedReasons()
        {
            EmployeeData employee = EmployeeTests.NewEmployee(ado, "Bradford");
            long id = employee.getID();
            Save(Absence(id, ABSENCE, SICKNESS, new DateTime(2024, 3, 4), new DateTime(2024, 3, 4)));   // Mon, 1 day
            Save(Absence(id, ABSENCE, SICKNESS, new DateTime(2024, 4, 8), new DateTime(2024, 4, 9)));   // Mon-Tue, 2 days
            Save(Absence(id, ABSENCE, MEDICAL, new DateTime(2024, 5, 1), new DateTime(2024, 5, 1)));    // not counted

            // 2 spells, 3 days: 2 * 2 * 3
            Assert.Equal(12, attendance.getEmployeeBradfordFactor(id, new DateTime(2024, 6, 30)));
        }

        [Fact]
        public void BradfordFactorJoinsASpellOverTheWeekend()
        {
            EmployeeData employee = EmployeeTests.NewEmployee(ado, "Weekender");
            long id = employee.getID();
            Save(Absence(id, ABSENCE, SICKNESS, new DateTime(2024, 5, 10), new DateTime(2024, 5, 10)));  // Fri
            Save(Absence(id, ABSENCE, SICKNESS, new DateTime(2024, 5, 13), new DateTime(2024, 5, 13)));  // Mon

            // 1 spell, 2 days
            Assert.Equal(2, attendance.getEmployeeBradfordFactor(id, new DateTime(2024, 6, 30)));
        }

        [Fact]
        public void BradfordFactorBandsAreStoredAsProgramOptions()
        {
            BradfordFactor bands = new BradfordFactor("CALRINIX");

            Assert.Equal(new[] { 0, 50, 125, 400, 650 }, bands.BRADFORD_FACTOR_LIMITS);
            Assert.Equal("Recommended Action - Verbal Warning", bands.BRADFORD_FACTOR_TEXT[1]);
            Assert.True(Calrinix.Data.Abstractors.ProgramOptions.GetBooleanOptionValue("BF_UsingDBThresholds", "CALRINIX"));
        }
    }
}
