using System;
using System.Collections;
using System.IO;
using System.Linq;
using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Tests;
using Xunit;

namespace Data.Tests
{
    /// <summary>
    /// Notes and reminders of an employee, and the drop-down options with their rules.
    /// </summary>
    [Collection("database")]
    public class NoteOptionTests
    {
        private readonly AdoConnectionManager ado;
        private readonly OptionManagerData options = new OptionManagerData();

        public NoteOptionTests(FreshDatabase db)
        {
            ado = new AdoConnectionManager(db.ConnectionString);
            options.setOptionManagerAdo(ado.getOptionManagerAdo());
        }

        private OptionData Option(DataOptionType type, string name)
        {
            OptionData data = new OptionData();
            data.setTypeID((long)type);
            data.setName(name);
            return data;
        }

        [Fact]
        public void ReminderIsListedAsFollowUp()
        {
            EmployeeData employee = EmployeeTests.NewEmployee(ado, "Noted");
            EmployeeNoteManagerData notes = new EmployeeNoteManagerData();
            notes.setNoteManagerAdo(ado.getNoteManagerAdo());
            EmployeeNoteData note = new EmployeeNoteData();
            note.setCalrinixID(employee.getID());
            note.setNoteTypeID(50);    // seed: Appraisal
            note.setNoteDateTime(new DateTime(2024, 9, 2, 10, 0, 0));
            note.setNotes("Arrange appraisal");
            note.setFollowUp(true);
            note.setFollowUpDate(new DateTime(2024, 9, 30));
            Assert.True(notes.save(ref note));

            ArrayList due = notes.getFollowUpList(employee.getID(), new DateTime(2024, 9, 1), new DateTime(2024, 10, 31));

            EmployeeNoteData read = Assert.IsType<EmployeeNoteData>(Assert.Single(due));
            Assert.Equal("Arrange appraisal", read.getNotes());
            Assert.Single(notes.getEmployeeNoteList(employee.getID()));
        }

        [Fact]
        public void NoteNeedsACategory()
        {
            EmployeeNoteManagerData notes = new EmployeeNoteManagerData();
            notes.setNoteManagerAdo(ado.getNoteManagerAdo());
            EmployeeNoteData note = new EmployeeNoteData();
            note.setNotes("No category");
            note.setNoteDateTime(DateTime.Today);

            Assert.Throws<ArgumentException>(() => notes.save(ref note));
        }

        [Fact]
        public void NewOptionJoinsItsList()
        {
            OptionData research = Option(DataOptionType.DEPARTMENT, "Research");
            Assert.True(options.save(ref research));

            ArrayList departments = options.getOptionList(DataOptionType.DEPARTMENT, false, true);

            Assert.Contains("Research", departments.ToArray().Select(o => ((OptionData)o).getName()));
            Assert.Equal("Research", options.getOption(research.getID()).getName());
        }

        [Fact]
        public void OptionExportWithoutAFileIsNoSuccess()
        {
            Assert.False(options.exportToXml(""));
        }

        [Fact]
        public void ExportedOptionsReadBackWithTheirType()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            Assert.True(options.exportToXml(file));

            OptionData holiday = options.readFromXml(file).Cast<OptionData>().Single(o => o.getID() == 68);    // seed: Holiday
            File.Delete(file);
            Assert.Equal(options.getOption(68).getTypeID(), holiday.getTypeID());
        }

        [Fact]
        public void OptionNameMustBeNewForItsList()
        {
            OptionData sales = Option(DataOptionType.DEPARTMENT, "Sales");

            Assert.Contains("already exists", Assert.Throws<ArgumentException>(() => options.save(ref sales)).Message);
        }

        [Fact]
        public void OptionInUseOrSystemCannotBeDeleted()
        {
            OptionData position = Option(DataOptionType.POSITION, "Tester");
            Assert.True(options.save(ref position));
            EmployeeData employee = EmployeeTests.NewEmployee(ado, "Positioned");
            EmployeeJobManagerData jobs = new EmployeeJobManagerData();
            jobs.setEmployeeJobManagerAdo(ado.getEmployeeJobManagerAdo());
            EmployeeJobData job = new EmployeeJobData();
            job.setCalrinixID(employee.getID());
            job.setStartDate(new DateTime(2022, 1, 3));
            job.setJobID(position.getID());
            Assert.True(jobs.save(ref job));

            Assert.Contains("assigned to a record", Assert.ThrowsAny<Exception>(() => options.delete(position.getID())).Message);
            Assert.Contains("system option", Assert.ThrowsAny<Exception>(() => options.delete(68)).Message);    // seed: Holiday
        }

        [Fact]
        public void HolidayReasonsAreKeptApartFromAbsenceReasons()
        {
            OptionData annualLeave = Option(DataOptionType.ABSENCE_REASON, "Study Leave");
            Assert.True(options.save(ref annualLeave));
            OptionPropertiesManagerData properties = new OptionPropertiesManagerData();
            properties.setOptionPropertiesManagerAdo(ado.getOptionPropertiesManagerAdo());
            OptionPropertiesData holiday = new OptionPropertiesData();
            holiday.setDataOptionID(annualLeave.getID());
            holiday.setHoliday(true);
            Assert.True(properties.save(ref holiday));

            Assert.True(properties.getPropertiesForOption(annualLeave.getID()).getHoliday());
            Assert.Contains(annualLeave.getID(), options.getHolidayOptionList(false).ToArray().Select(o => ((OptionData)o).getID()));
            Assert.DoesNotContain(annualLeave.getID(), options.getAbsenceOptionList(false).ToArray().Select(o => ((OptionData)o).getID()));
        }
    }
}
