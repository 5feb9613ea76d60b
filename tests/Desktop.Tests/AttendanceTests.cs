using System;
using System.Drawing;
using System.Windows.Forms;
using Calrinix.Data;
using Calrinix.Forms.Controls;
using Calrinix.Forms.Controls.DropDownLists;
using Calrinix.Forms.Controls.Employee;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Xunit;

namespace Desktop.Tests
{
    /// <summary>
    /// Employee→Attendance (EmployeeAttendanceControl) records an absence; Employee→Attendance Summary
    /// (EmployeeAttendanceSummaryControl) shows it on the calendar and counts it; File→Attendance (AttendanceControl)
    /// adds one absence for every employee ticked.
    /// </summary>
    [Collection("desktop")]
    public class AttendanceTests
    {
        private const long AbsenceCategory = 69;   // seed: option 'Absence' of the attendance list

        private readonly DesktopDatabase db;

        public AttendanceTests(DesktopDatabase db)
        {
            this.db = db;
        }

        private static DateTime LastWeekday()
        {
            DateTime day = DateTime.Today.AddDays(-1);
            while (day.DayOfWeek == DayOfWeek.Saturday || day.DayOfWeek == DayOfWeek.Sunday)
                day = day.AddDays(-1);
            return day;
        }

        /// <summary>Records a day's absence (the second absence reason) for the employee on Employee→Attendance.</summary>
        internal static void RecordAbsence(DesktopDatabase db, long id, DateTime day)
        {
            using (Form host = new Form())
            {
                EmployeeAttendanceControl attendance = new EmployeeAttendanceControl();
                host.Controls.Add(attendance);
                attendance.setManagers(db.Ado, db.AppData("ADMIN"));
                host.Show();
                attendance.showEmployee(id);

                Screen.Call(attendance, "addButton_Click", null, EventArgs.Empty);
                Screen.Field<UltraCalendarCombo>(attendance, "startDate").Value = day;
                Screen.Field<UltraCalendarCombo>(attendance, "endDate").Value = day;
                Screen.Field<DataAttendanceComboBox>(attendance, "attendanceCategory").setSelectedItem(AbsenceCategory);
                Screen.Field<DataAbsenceReasonComboBox>(attendance, "absenceReason").SelectedIndex = 1;
                Screen.Field<UltraTextEditor>(attendance, "notified").Text = "Line manager";
                using (new MessageBoxAnswerer())
                {
                    Assert.True(attendance.saveEmployee());
                }
            }
        }

        [Fact]
        public void RecordedAbsenceShowsInTheAttendanceSummary()
        {
            string surname = Screen.Unique("Pickles");
            string employeeID = Screen.Unique("E");
            Assert.True(EmployeeTests.AddEmployee(db, employeeID, surname, new DateTime(2020, 1, 6)));
            EmployeeManagerData employees = new EmployeeManagerData();
            employees.setEmployeeManagerAdo(db.Ado.getEmployeeManagerAdo());
            long id = employees.getEmployee(employeeID).getID();
            DateTime day = LastWeekday();

            RecordAbsence(db, id, day);
            ApplicationData appData = db.AppData("ADMIN");
            using (Form host = new Form())
            {
                EmployeeAttendanceSummaryControl summary = new EmployeeAttendanceSummaryControl();
                host.Controls.Add(summary);
                summary.setManagers(db.Ado, appData);
                summary.setInitialDate(day);
                host.Show();
                summary.showEmployee(id);

                Assert.Equal("1", Screen.Field<UltraTextEditor>(summary, "startAbsences").Text);
                long reason = 0;
                UltraMonthViewMulti calendar = Screen.Field<UltraMonthViewMulti>(summary, "ultraMonthViewMulti");
                foreach (Holiday holiday in calendar.CalendarInfo.Holidays)
                {
                    EmployeeAttendanceData data = holiday.Tag as EmployeeAttendanceData;
                    if (data != null && data.getStartDate() == day && data.getCategoryID() == AbsenceCategory)
                        reason = data.getReasonID();
                }
                Assert.NotEqual(0, reason);

                // the calendar as drawn: the absence's day in its reason's planner colour
                OptionPropertiesManagerData properties = new OptionPropertiesManagerData();
                properties.setOptionPropertiesManagerAdo(db.Ado.getOptionPropertiesManagerAdo());
                Color colour = Color.FromArgb(properties.getPropertiesForOption(reason).getPlannerColour());
                int coloured = 0;
                using (Bitmap shown = new Bitmap(calendar.Width, calendar.Height))
                {
                    calendar.DrawToBitmap(shown, new Rectangle(Point.Empty, shown.Size));
                    for (int x = 0; x < shown.Width; x++)
                        for (int y = 0; y < shown.Height; y++)
                        {
                            Color pixel = shown.GetPixel(x, y);
                            Infragistics.Win.UltraWinSchedule.Day at = calendar.GetDayFromPoint(x, y);
                            if (at != null && at.Date == day && Math.Abs(pixel.R - colour.R) + Math.Abs(pixel.G - colour.G) + Math.Abs(pixel.B - colour.B) < 160)
                                coloured++;
                        }
                }
                Assert.True(coloured > 20, "pixels of the day in the reason's colour: " + coloured);
            }
        }
        [Fact]
        public void MovingTheStartKeepsALaterEnd()
        {
            string employeeID = Screen.Unique("E");
            Assert.True(EmployeeTests.AddEmployee(db, employeeID, Screen.Unique("Haigh"), new DateTime(2020, 1, 6)));
            EmployeeManagerData employees = new EmployeeManagerData();
            employees.setEmployeeManagerAdo(db.Ado.getEmployeeManagerAdo());
            using (Form host = new Form())
            {
                EmployeeAttendanceControl attendance = new EmployeeAttendanceControl();
                host.Controls.Add(attendance);
                attendance.setManagers(db.Ado, db.AppData("ADMIN"));
                host.Show();
                attendance.showEmployee(employees.getEmployee(employeeID).getID());

                // Monday to Friday, then the start moved on to the Tuesday
                Screen.Call(attendance, "addButton_Click", null, EventArgs.Empty);
                UltraCalendarCombo start = Screen.Field<UltraCalendarCombo>(attendance, "startDate");
                UltraCalendarCombo end = Screen.Field<UltraCalendarCombo>(attendance, "endDate");
                start.Value = new DateTime(2024, 3, 4);
                end.Value = new DateTime(2024, 3, 8);
                start.Value = new DateTime(2024, 3, 5);
                Assert.Equal(new DateTime(2024, 3, 8), end.Value);
            }
        }

            [Fact]
        public void AbsenceAddedForTickedEmployeesOnly()
        {
            string[] ids = { Screen.Unique("E"), Screen.Unique("E"), Screen.Unique("E") };
            foreach (string employeeID in ids)
                Assert.True(EmployeeTests.AddEmployee(db, employeeID, Screen.Unique("Brear"), new DateTime(2020, 1, 6)));
            DateTime day = LastWeekday();

            ApplicationData appData = db.AppData("ADMIN");
            using (Form host = new Form())
            using (new MessageBoxAnswerer())
            {
                AttendanceControl attendance = new AttendanceControl();
                attendance.GetApplicationData += delegate { return appData; };
                host.Controls.Add(attendance);
                attendance.setConnectionManager(db.Ado);
                host.Show();
                Screen.Call(attendance, "showEmployees", 0L, 0L);

                // the first two employees ticked absent, as clicking their check boxes does
                CalrinixUltraGrid employees = Screen.Field<CalrinixUltraGrid>(attendance, "employeeGrid");
                for (int row = 0; row < employees.getRowCount(); row++)
                {
                    string employeeID = employees.getCellText(row, 2);
                    if (employeeID == ids[0] || employeeID == ids[1])
                        employees.setCellValue(row, employees.getColumnIndex("Absent"), true);
                }
                Screen.Field<UltraCalendarCombo>(attendance, "startDate").Value = day;
                Screen.Field<UltraCalendarCombo>(attendance, "endDate").Value = day;
                Screen.Field<DataAttendanceComboBox>(attendance, "category").setSelectedItem(AbsenceCategory);
                Screen.Field<DataAbsenceReasonComboBox>(attendance, "reason").SelectedIndex = 1;
                Screen.Field<Calrinix.Controls.CalrinixNumericEditor>(attendance, "duration").Value = 1.0;
                Screen.Call(attendance, "addButton_Click", null, EventArgs.Empty);
            }

            EmployeeManagerData employeeManager = new EmployeeManagerData();
            employeeManager.setEmployeeManagerAdo(db.Ado.getEmployeeManagerAdo());
            EmployeeAttendanceManagerData absences = new EmployeeAttendanceManagerData();
            absences.setEmployeeAttendanceManagerAdo(db.Ado.getEmployeeAttendanceManagerAdo());
            int[] counts = new int[3];
            for (int i = 0; i < ids.Length; i++)
            {
                foreach (EmployeeAttendanceData data in absences.getEmployeeAttendanceList(employeeManager.getEmployee(ids[i]).getID()))
                {
                    if (data.getStartDate() == day && data.getCategoryID() == AbsenceCategory)
                        counts[i]++;
                }
            }
            Assert.Equal(new[] { 1, 1, 0 }, counts);
        }

        /// <summary>
        /// The absence gauge (CalrinixLinearGauge) labels its needle with the cost given to it, also when the cost is
        /// given before the gauge is told to show it.
        /// </summary>
        [Fact]
        public void AbsenceGaugeShowsTheCostGivenBeforeTurningCostOn()
        {
            using (CalrinixLinearGauge gauge = new CalrinixLinearGauge())
            {
                gauge.CostToShow = "£250";
                gauge.ShowCostOnGauge = true;
                gauge.Value = 3;

                Infragistics.UltraGauge.Resources.BoxAnnotation label = (Infragistics.UltraGauge.Resources.BoxAnnotation)
                    Screen.Field<Infragistics.Win.UltraWinGauge.UltraGauge>(gauge, "ultraGauge1").Annotations[0];
                Assert.Equal("3 employees absent. Cost: £250", label.Label.FormatString);
            }
        }
    }
}
