using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Calrinix.Data;
using Calrinix.Forms.Controls;
using Calrinix.Controls;
using Calrinix.Forms.Controls.DropDownLists;
using Calrinix.Forms.Controls.Employee;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Xunit;

namespace Desktop.Tests
{
    /// <summary>
    /// The employee screen (EmployeeControl, as File→Employee Details opens it) for ADMIN: File→Save / Delete,
    /// Prev/Next, Main Details and the Benefits, Emergency Contacts, Qualifications, Training and Vehicle panels.
    /// </summary>
    [Collection("desktop")]
    public class EmployeeScreenTests
    {
        private readonly DesktopDatabase db;
        private readonly EmployeeManagerData employees = new EmployeeManagerData();

        public EmployeeScreenTests(DesktopDatabase db)
        {
            this.db = db;
            employees.setEmployeeManagerAdo(db.Ado.getEmployeeManagerAdo());
        }

        /// <summary>The employee screen in a window, wired as the main window wires it, showing one employee on one panel.</summary>
        private sealed class EmployeeScreen : IDisposable
        {
            private readonly Form host = new Form();
            public readonly EmployeeControl Control = new EmployeeControl();

            public EmployeeScreen(DesktopDatabase db, EmployeeData employee, string menuItem)
            {
                ApplicationData appData = db.AppData("ADMIN");
                Control.GetApplicationData += delegate { return appData; };
                Control.UpdateEmployeeScreenList += delegate { };
                Control.ShowTasks += delegate { };
                Control.ShowHome += delegate { };
                host.Size = new Size(1024, 700);
                host.Controls.Add(Control);
                Control.setConnectionManager(db.Ado);
                host.Show();
                Control.showEmployee(employee, menuItem, null);
            }

            public T Field<T>(string panel, string name)
            {
                return Screen.Field<T>(Screen.Field<object>(Control, panel), name);
            }

            public object Panel(string panel)
            {
                return Screen.Field<object>(Control, panel);
            }

            /// <summary>A grid panel's Add button: a blank entry to fill in.</summary>
            public object Add(string panel)
            {
                Screen.Call(Panel(panel), "addButton_Click", null, EventArgs.Empty);
                return Panel(panel);
            }

            /// <summary>A grid panel's own Save button; the entry is saved when its fields leave edit mode.</summary>
            public void SaveEntry(string panel)
            {
                using (new MessageBoxAnswerer())
                {
                    Screen.Call(Panel(panel), "saveButton_Click", null, EventArgs.Empty);
                }
                Assert.False(Screen.Field<Control>(Panel(panel), "saveButton").Enabled);
            }

            /// <summary>File→Save: the screen asks, the test answers Yes.</summary>
            public void Save()
            {
                using (new MessageBoxAnswerer())
                {
                    Assert.True(Control.saveEmployee(false));
                }
            }

            public void Dispose()
            {
                host.Close();
                host.Dispose();
            }
        }

        private EmployeeData NewEmployee(string surname)
        {
            string employeeID = Screen.Unique("E");
            Assert.True(EmployeeTests.AddEmployee(db, employeeID, surname, new DateTime(2020, 6, 1)));
            return employees.getEmployee(employeeID);
        }

        [Fact]
        public void DeletedEmployeeIsGoneFromTheSearch()
        {
            string surname = Screen.Unique("Holroyd");
            EmployeeData employee = NewEmployee(surname);

            using (EmployeeScreen screen = new EmployeeScreen(db, employee, "employeeMainDetailsItem"))
            using (new MessageBoxAnswerer())
            {
                Assert.True(screen.Control.deleteEmployee());
            }

            Assert.Null(employees.getEmployee(employee.getID()));
            using (Form host = new Form())
            {
                EmployeeSearchControl search = EmployeeTests.Search(db, host, surname);
                Assert.Equal(0, Screen.Field<CalrinixUltraGrid>(search, "resultsGrid").getRowCount());
            }
        }

        [Fact]
        public void PrevAndNextAreTheNeighboursInNameOrder()
        {
            string surname = Screen.Unique("Pickles");
            EmployeeData first = NewEmployee(surname + "A");
            EmployeeData middle = NewEmployee(surname + "B");
            EmployeeData last = NewEmployee(surname + "C");

            // the main window looks the neighbours up as the user may see them and shows them on Prev / Next
            ApplicationData appData = db.AppData("ADMIN");
            EmployeeData prev = employees.getPreviousEmployee(middle, appData.getSecurityLevel(), appData.getDepartmentLocationList());
            EmployeeData next = employees.getNextEmployee(middle, appData.getSecurityLevel(), appData.getDepartmentLocationList());
            Assert.Equal(first.getID(), prev.getID());
            Assert.Equal(last.getID(), next.getID());

            using (EmployeeScreen screen = new EmployeeScreen(db, next, "employeeMainDetailsItem"))
            {
                Assert.Equal(last.getID(), screen.Control.getCurrentEmployeeID());
                Assert.Equal(surname + "C", screen.Field<Control>("employeeMainDetails", "surname").Text);
            }
        }

        [Fact]
        public void MainDetailsAreSavedAndReadBack()
        {
            EmployeeData employee = NewEmployee(Screen.Unique("Greenwood"));
            string photo = Path.Combine(Path.GetTempPath(), Screen.Unique("photo") + ".png");
            using (Bitmap image = new Bitmap(8, 8))
            {
                image.Save(photo, ImageFormat.Png);
            }

            using (EmployeeScreen screen = new EmployeeScreen(db, employee, "employeeMainDetailsItem"))
            {
                screen.Field<UltraTextEditor>("employeeMainDetails", "NINumber").Text = "AB123456C";
                screen.Field<UltraTextEditor>("employeeMainDetails", "telephone").Text = "0113 496 0000";
                Screen.Call(Screen.Field<object>(screen.Control, "employeeMainDetails"), "setEmployeePicture", photo);
                screen.Save();
            }
            File.Delete(photo);

            using (EmployeeScreen screen = new EmployeeScreen(db, employee, "employeeMainDetailsItem"))
            {
                Assert.Equal("AB123456C", screen.Field<UltraTextEditor>("employeeMainDetails", "NINumber").Text);
                Assert.Equal("0113 496 0000", screen.Field<UltraTextEditor>("employeeMainDetails", "telephone").Text);
                Assert.NotNull(screen.Field<UltraPictureBox>("employeeMainDetails", "employeePicture").Image);
            }
            Assert.Equal("AB123456C", employees.getEmployee(employee.getID()).getNationalInsuranceNumber());

            // entering an empty Initials field suggests them from the names; Other Names ends in a space
            using (new MessageBoxAnswerer())
            using (EmployeeScreen screen = new EmployeeScreen(db, employee, "employeeMainDetailsItem"))
            {
                screen.Field<UltraTextEditor>("employeeMainDetails", "otherNames").Text = "James ";
                UltraTextEditor initials = screen.Field<UltraTextEditor>("employeeMainDetails", "initials");
                initials.Text = "";
                Screen.Call(screen.Panel("employeeMainDetails"), "initials_Enter", null, EventArgs.Empty);
                Assert.Equal("RJ", initials.Text);
            }
        }

        [Fact]
        public void EmployeeIDOfAnotherEmployeeIsRefused()
        {
            EmployeeData other = NewEmployee(Screen.Unique("Ramsden"));
            EmployeeData employee = NewEmployee(Screen.Unique("Ramsden"));

            // (leaving the screen asks again to save the change: answered too)
            using (MessageBoxAnswerer answerer = new MessageBoxAnswerer())
            using (EmployeeScreen screen = new EmployeeScreen(db, employee, "employeeMainDetailsItem"))
            {
                screen.Field<UltraTextEditor>("employeeMainDetails", "employeeID").Text = other.getEmployeeID();
                Assert.False(screen.Control.saveEmployee(false));
                Assert.Contains(answerer.Texts, text => text.Contains("must be unique"));
            }
            Assert.Equal(employee.getEmployeeID(), employees.getEmployee(employee.getID()).getEmployeeID());
        }

        /// <summary>
        /// The employee shown was deleted meanwhile (by another user), so Main Details comes up blank: what is typed
        /// there is saved as one new employee, with the address under that employee, and saving again updates it.
        /// </summary>
        [Fact]
        public void MainDetailsTypedForADeletedEmployeeAreOneNewEmployee()
        {
            EmployeeData gone = NewEmployee(Screen.Unique("Gone"));
            Assert.True(employees.delete(gone.getID()));
            string employeeID = Screen.Unique("E");

            using (new MessageBoxAnswerer())
            using (EmployeeScreen screen = new EmployeeScreen(db, gone, "employeeMainDetailsItem"))
            {
                screen.Field<UltraTextEditor>("employeeMainDetails", "employeeID").Text = employeeID;
                screen.Field<Control>("employeeMainDetails", "surname").Text = "Newman";
                screen.Field<UltraTextEditor>("employeeMainDetails", "address1").Text = "1 Mill Lane";
                Assert.True(screen.Control.saveEmployee(false));
                screen.Field<Control>("employeeMainDetails", "surname").Text = "Newmann";
                Assert.True(screen.Control.saveEmployee(false));
            }

            EmployeeData saved = employees.getEmployee(employeeID);
            Assert.Equal("Newmann", saved.getSurname());
            EmployeeContactDetailsManagerData contacts = new EmployeeContactDetailsManagerData();
            contacts.setEmployeeContactDetailsManagerAdo(db.Ado.getEmployeeContactDetailsManagerAdo());
            Assert.Equal("1 Mill Lane", contacts.getMainContactDetails(saved.getID()).getAddress1());
        }

        [Fact]
        public void BenefitAddedOnItsPanelIsSaved()
        {
            EmployeeData employee = NewEmployee(Screen.Unique("Crowther"));
            using (EmployeeScreen screen = new EmployeeScreen(db, employee, "employeeBenefitsItem"))
            {
                object panel = screen.Add("employeeBenefits");
                Screen.Field<DataBenefitComboBox>(panel, "benefit").selectString("Company Car");
                Screen.Field<CalrinixNumericEditor>(panel, "benefitValue").Value = 3200.0;
                screen.SaveEntry("employeeBenefits");
            }

            EmployeeBenefitManagerData benefits = new EmployeeBenefitManagerData();
            benefits.setEmployeeBenefitManagerAdo(db.Ado.getEmployeeBenefitManagerAdo());
            EmployeeBenefitData saved = (EmployeeBenefitData)Assert.Single(benefits.getEmployeeBenefitList(employee.getID()));
            Assert.Equal("Company Car", OptionName(saved.getBenefitID()));
            Assert.Equal(3200.0, saved.getBenefitValue());
        }

        [Fact]
        public void BenefitFollowUpIsATaskNamedForTheBenefit()
        {
            EmployeeData employee = NewEmployee(Screen.Unique("Sugden"));
            using (EmployeeScreen screen = new EmployeeScreen(db, employee, "employeeBenefitsItem"))
            {
                object panel = screen.Add("employeeBenefits");
                Screen.Field<DataBenefitComboBox>(panel, "benefit").selectString("Company Car");
                Screen.Field<UltraCheckEditor>(panel, "followUp").Checked = true;
                Screen.Field<UltraCalendarCombo>(panel, "followUpDate").Value = DateTime.Today.AddDays(7);
                screen.SaveEntry("employeeBenefits");
            }

            // Home→View Tasks lists the follow-up under the benefit's name
            using (Form host = new Form())
            {
                TaskControl tasks = new TaskControl();
                host.Controls.Add(tasks);
                tasks.setConnectionManager(db.Ado);
                tasks.setApplicationData(db.AppData("ADMIN"));
                tasks.UpdateWarningLight += delegate { };
                host.Show();

                CalrinixUltraGrid grid = Screen.Field<CalrinixUltraGrid>(tasks, "procedureGrid");
                int row = -1;
                for (int i = 0; i < grid.getRowCount(); i++)
                {
                    if (grid.getCellText(i, "Employee") == employees.formatName(employee))
                        row = i;
                }
                Assert.True(row >= 0);
                Assert.Equal("Company Car", grid.getCellText(row, "Description"));
            }
        }

        [Fact]
        public void EmergencyAndMedicalContactsAreSaved()
        {
            EmployeeData employee = NewEmployee(Screen.Unique("Illingworth"));
            using (EmployeeScreen screen = new EmployeeScreen(db, employee, "employeeEmergencyContactsItem"))
            {
                screen.Field<UltraTextEditor>("employeeEmergencyContacts", "name1").Text = "Jo Illingworth";
                screen.Field<DataRelationComboBox>("employeeEmergencyContacts", "relation1").selectString("Spouse");
                screen.Field<UltraTextEditor>("employeeEmergencyContacts", "telephone1").Text = "0113 496 0101";
                screen.Field<UltraTextEditor>("employeeEmergencyContacts", "medicalName").Text = "Dr Kaye";
                screen.Field<UltraTextEditor>("employeeEmergencyContacts", "medicalTelephone").Text = "0113 496 0202";
                screen.Save();
            }

            EmployeeEmergencyContactManagerData contacts = new EmployeeEmergencyContactManagerData();
            contacts.setEmployeeEmergencyContactManagerAdo(db.Ado.getEmployeeEmergencyContactManagerAdo());
            EmployeeEmergencyContactData contact = (EmployeeEmergencyContactData)contacts.getEmployeeEmergencyContactList(employee.getID())[0];
            Assert.Equal("Jo Illingworth", contact.getName());
            Assert.Equal("Spouse", OptionName(contact.getRelationID()));
            Assert.Equal("0113 496 0101", contact.getTelephone());
            EmployeeMedicalContactsManagerData medical = new EmployeeMedicalContactsManagerData();
            medical.setEmployeeMedicalContactsManagerAdo(db.Ado.getEmployeeMedicalContactsManagerAdo());
            EmployeeMedicalContactsData doctor = (EmployeeMedicalContactsData)Assert.Single(medical.getEmployeeMedicalContactsList(employee.getID()));
            Assert.Equal("Dr Kaye", doctor.getName());
            Assert.Equal("0113 496 0202", doctor.getTelephone());
        }

        [Fact]
        public void QualificationAddedOnItsPanelIsSaved()
        {
            EmployeeData employee = NewEmployee(Screen.Unique("Bairstow"));
            using (EmployeeScreen screen = new EmployeeScreen(db, employee, "employeeQualificationsItem"))
            {
                object panel = screen.Add("employeeQualifications");
                Screen.Field<UltraTextEditor>(panel, "qualification").Text = "NVQ Level 3";
                Screen.Field<UltraTextEditor>(panel, "subject").Text = "Engineering";
                Screen.Field<UltraCalendarCombo>(panel, "datePassed").Value = new DateTime(2019, 7, 12);
                screen.SaveEntry("employeeQualifications");
            }

            EmployeeQualificationManagerData qualifications = new EmployeeQualificationManagerData();
            qualifications.setEmployeeQualificationManagerAdo(db.Ado.getEmployeeQualificationManagerAdo());
            EmployeeQualificationData saved = (EmployeeQualificationData)Assert.Single(qualifications.getEmployeeQualificationList(employee.getID()));
            Assert.Equal("NVQ Level 3", saved.getQualification());
            Assert.Equal("Engineering", saved.getSubject());
            Assert.Equal(new DateTime(2019, 7, 12), saved.getDatePassed());
        }

        [Fact]
        public void TrainingCourseAddedOnItsPanelIsSaved()
        {
            EmployeeData employee = NewEmployee(Screen.Unique("Pennock"));
            using (EmployeeScreen screen = new EmployeeScreen(db, employee, "employeeTrainingItem"))
            {
                object panel = screen.Add("employeeTraining");
                Screen.Field<DataCourseComboBox>(panel, "course").selectString("First Aid");
                Screen.Field<UltraCalendarCombo>(panel, "startDate").Value = new DateTime(2024, 2, 5);
                Screen.Field<UltraCalendarCombo>(panel, "endDate").Value = new DateTime(2024, 2, 6);
                Screen.Field<UltraCheckEditor>(panel, "passed").Checked = true;
                screen.SaveEntry("employeeTraining");
            }

            EmployeeTrainingManagerData training = new EmployeeTrainingManagerData();
            training.setEmployeeTrainingManagerAdo(db.Ado.getEmployeeTrainingManagerAdo());
            EmployeeTrainingData saved = (EmployeeTrainingData)Assert.Single(training.getEmployeeTrainingList(employee.getID()));
            Assert.Equal("First Aid", OptionName(saved.getCourseID()));
            Assert.Equal(new DateTime(2024, 2, 5), saved.getStartDate());
            Assert.True(saved.getPassed());
        }

        [Fact]
        public void VehicleAddedOnItsPanelIsSaved()
        {
            EmployeeData employee = NewEmployee(Screen.Unique("Oldroyd"));
            using (EmployeeScreen screen = new EmployeeScreen(db, employee, "employeeVehicleItem"))
            {
                object panel = screen.Add("employeeVehicle");
                Screen.Field<UltraCalendarCombo>(panel, "startDate").Value = new DateTime(2023, 9, 1);
                Screen.Field<UltraTextEditor>(panel, "make").Text = "Ford";
                Screen.Field<UltraTextEditor>(panel, "registration").Text = "YK23 ABC";
                screen.SaveEntry("employeeVehicle");
            }

            EmployeeVehicleDetailsManagerData vehicles = new EmployeeVehicleDetailsManagerData();
            vehicles.setEmployeeVehicleDetailsManagerAdo(db.Ado.getEmployeeVehicleDetailsManagerAdo());
            EmployeeVehicleDetailsData saved = (EmployeeVehicleDetailsData)Assert.Single(vehicles.getEmployeeVehicleDetailsList(employee.getID()));
            Assert.Equal("Ford", saved.getMake());
            Assert.Equal("YK23 ABC", saved.getRegistration());
            Assert.Equal(new DateTime(2023, 9, 1), saved.getStartDate());
        }

        [Fact]
        public void AdminHasNewOnTheAttendanceQualificationsAndTrainingPanels()
        {
            EmployeeData employee = NewEmployee(Screen.Unique("Ackroyd"));
            foreach (string panel in new string[] { "employeeAttendance", "employeeQualifications", "employeeTraining" })
            {
                using (EmployeeScreen screen = new EmployeeScreen(db, employee, panel + "Item"))
                {
                    Assert.True(Screen.Field<Control>(screen.Panel(panel), "addButton").Enabled, panel);
                }
            }
        }

        [Fact]
        public void AttendanceCategoryIsOpenToPickingOnlyWhileAdding()
        {
            EmployeeData employee = NewEmployee(Screen.Unique("Haigh"));
            // (leaving the screen mid-entry asks what to do with it: answered)
            using (new MessageBoxAnswerer())
            using (EmployeeScreen screen = new EmployeeScreen(db, employee, "employeeAttendanceItem"))
            {
                DataAttendanceComboBox category = screen.Field<DataAttendanceComboBox>("employeeAttendance", "attendanceCategory");
                Assert.True(category.ReadOnly);
                screen.Add("employeeAttendance");
                Assert.False(category.ReadOnly);
            }
        }

        [Fact]
        public void NewDisciplinaryOpensItsAllegationStepAndStartsWithOutcomeUnknown()
        {
            EmployeeData employee = NewEmployee(Screen.Unique("Sykes"));
            List<string> steps = new List<string>();
            using (MessageBoxAnswerer answerer = new MessageBoxAnswerer("ProcedureFormStartConfirmation"))
            using (EmployeeScreen screen = new EmployeeScreen(db, employee, "employeeProceduresItem"))
            {
                answerer.Answer("ProcedureFormStartDisciplinaryGrievance", dialog => Screen.Call(dialog, "disciplinary_Click", null, EventArgs.Empty));
                // the first step records the allegation and goes on; the hearing's step is left for now
                answerer.Answer("DisciplinaryFormAllegation", dialog =>
                {
                    steps.Add(dialog.GetType().Name);
                    Screen.Field<UltraTextEditor>(dialog, "allegation").Text = "Late three times";
                    Screen.Field<UltraTextEditor>(dialog, "details").Text = "Warned before";
                    Screen.Call(dialog, "continueButton_Click", null, EventArgs.Empty);
                });
                answerer.Answer("ProcedureFormResponse", dialog =>
                {
                    steps.Add(dialog.GetType().Name);
                    dialog.Close();
                });
                Screen.Call(screen.Panel("employeeProcedure"), "startButton_Click", null, EventArgs.Empty);
            }

            Assert.Equal(new[] { "DisciplinaryFormAllegation", "ProcedureFormResponse" }, steps);
            EmployeeDisciplinaryManagerData disciplinaries = new EmployeeDisciplinaryManagerData();
            disciplinaries.setEmployeeDisciplinaryManagerAdo(db.Ado.getEmployeeDisciplinaryManagerAdo());
            EmployeeDisciplinaryData disciplinary = (EmployeeDisciplinaryData)Assert.Single(disciplinaries.getEmployeeDisciplinaryList(employee.getID()));
            Assert.Equal("Late three times", disciplinary.getAllegation());
            Assert.Equal("Unknown", OptionName(disciplinary.getOutcomeID()));
        }

        private string OptionName(long id)
        {
            OptionManagerData options = new OptionManagerData();
            options.setOptionManagerAdo(db.Ado.getOptionManagerAdo());
            return options.getOption(id).getName();
        }
    }
}

namespace Desktop.Tests
{
    /// <summary>The employee search's Print button: the print dialog, then the preview of the listed employees under the company's name.</summary>
    [Collection("desktop")]
    public class EmployeeListPrintTests : IClassFixture<PrintServer>
    {
        private readonly DesktopDatabase db;
        private readonly PrintServer printer;

        public EmployeeListPrintTests(DesktopDatabase db, PrintServer printer)
        {
            this.db = db;
            this.printer = printer;
        }

        [Fact]
        public void SearchListIsPrintedUnderTheCompanyName()
        {
            string surname = Screen.Unique("Sugden");
            Assert.True(EmployeeTests.AddEmployee(db, Screen.Unique("E"), surname, new DateTime(2016, 5, 9)));
            Assert.True(EmployeeTests.AddEmployee(db, Screen.Unique("E"), surname, new DateTime(2016, 5, 9)));
            CompanyManagerData companies = new CompanyManagerData();
            companies.setCompanyManagerAdo(db.Ado.getCompanyManagerAdo());
            string company = ((CompanyData)companies.getCompanyList()[0]).getName();

            int pages = 0;
            int rows = 0;
            string header = null;
            printer.Run(() =>
            {
                using (Form host = new Form())
                using (MessageBoxAnswerer answerer = new MessageBoxAnswerer("DialogForm"))
                {
                    EmployeeSearchControl search = EmployeeTests.Search(db, host, surname);
                    rows = Screen.Field<CalrinixUltraGrid>(search, "resultsGrid").getRowCount();

                    Infragistics.Win.UltraWinGrid.UltraGridPrintDocument document = Screen.Field<Infragistics.Win.UltraWinGrid.UltraGridPrintDocument>(search, "ultraPrintDocument");
                    bool rendered = false;
                    // each page printed starts with its header
                    document.PageHeaderPrinting += delegate { pages++; };
                    document.EndPrint += delegate { rendered = true; };
                    // the print dialog is answered OK, the preview closed once its pages are rendered
                    answerer.Answer("UltraPrintPreviewDialog", dialog =>
                    {
                        if (rendered)
                            dialog.Close();
                    });
                    Screen.Call(search, "printButton_Click", null, EventArgs.Empty);
                    header = document.Header.TextLeft;
                }
            });

            Assert.Equal(2, rows);
            Assert.Equal(1, pages);
            Assert.Equal(company + "\nEmployee List\n", header);
        }
    }
}
