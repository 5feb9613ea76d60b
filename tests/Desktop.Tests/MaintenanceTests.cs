using System;
using System.Collections;
using System.Windows.Forms;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Forms;
using Calrinix.Forms.Controls;
using Calrinix.Forms.Controls.DropDownLists;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Xunit;

namespace Desktop.Tests
{
    /// <summary>
    /// System maintenance: System→Drop-Down Lists (OptionMaintenanceForm) and System→User Maintenance
    /// (UserMaintenanceForm), System→User Profile Maintenance (UserProfileMaintenanceForm), each followed by the place
    /// the change shows up.
    /// </summary>
    [Collection("desktop")]
    public class MaintenanceTests
    {
        private readonly DesktopDatabase db;

        public MaintenanceTests(DesktopDatabase db)
        {
            this.db = db;
        }

        [Fact]
        public void NewReligionIsOfferedInTheReligionList()
        {
            string religion = Screen.Unique("Faith");
            using (OptionMaintenanceForm form = new OptionMaintenanceForm())
            {
                form.setManagers(db.Ado);
                form.Show();
                Screen.Field<DataOptionTypeComboBox>(form, "typeCombo").setSelectedItem((long)DataOptionType.RELIGION);

                Screen.Call(form, "addButton_Click", null, EventArgs.Empty);
                Screen.Field<UltraTextEditor>(form, "optionName").Text = religion;
                Screen.Call(form, "saveButton_Click", null, EventArgs.Empty);

                CalrinixUltraGrid grid = Screen.Field<CalrinixUltraGrid>(form, "dataGrid");
                Assert.True(grid.getRowCount("Option", religion) == 1);
                form.Close();
            }

            OptionManagerData options = new OptionManagerData();
            options.setOptionManagerAdo(db.Ado.getOptionManagerAdo());
            DataReligionComboBox combo = new DataReligionComboBox();
            combo.setOptionManager(options);
            combo.getOptions(false, true);
            int found = 0;
            foreach (ValueListItem item in combo.Items)
            {
                if (item.DisplayText == religion)
                    found++;
            }
            Assert.Equal(1, found);
        }

        [Fact]
        public void NewUserCanLogIn()
        {
            string user = Screen.Unique("CLERK");
            using (UserMaintenanceForm form = new UserMaintenanceForm())
            {
                form.setManagers(db.Ado);
                form.Show();

                Screen.Call(form, "addButton_Click", null, EventArgs.Empty);
                Screen.Field<UltraTextEditor>(form, "username").Text = user;
                Screen.Field<UltraTextEditor>(form, "password").Text = "Secret1";
                Screen.Field<UltraTextEditor>(form, "confirmPassword").Text = "Secret1";
                Screen.Field<LoginProfileComboBox>(form, "loginProfile").SelectedIndex = 0;
                using (new MessageBoxAnswerer())
                {
                    Screen.Call(form, "saveButton_Click", null, EventArgs.Empty);
                }
                form.Close();
            }

            using (LoginForm login = new LoginForm())
            {
                login.setLoginManagerAdo(db.Ado.getLoginManagerAdo());
                login.Show();
                Screen.Field<TextBox>(login, "usernameText").Text = user;
                Screen.Field<TextBox>(login, "passwordText").Text = "Secret1";
                Screen.Field<Button>(login, "okButton").PerformClick();
                Assert.Equal(DialogResult.OK, login.DialogResult);
                Assert.Equal(user, login.getUsername());
            }
        }

        [Fact]
        public void MismatchedPasswordsAreNotSaved()
        {
            string user = Screen.Unique("TEMP");
            using (UserMaintenanceForm form = new UserMaintenanceForm())
            {
                form.setManagers(db.Ado);
                form.Show();

                Screen.Call(form, "addButton_Click", null, EventArgs.Empty);
                Screen.Field<UltraTextEditor>(form, "username").Text = user;
                Screen.Field<UltraTextEditor>(form, "password").Text = "one";
                Screen.Field<UltraTextEditor>(form, "confirmPassword").Text = "two";
                using (MessageBoxAnswerer answerer = new MessageBoxAnswerer())
                {
                    Screen.Call(form, "saveButton_Click", null, EventArgs.Empty);
                    Assert.Contains(answerer.Texts, text => text.Contains("The passwords do not match"));
                }
                form.Close();
            }

            LoginManagerData logins = new LoginManagerData();
            logins.setLoginManagerAdo(db.Ado.getLoginManagerAdo());
            Assert.Null(logins.getLogin(user));
        }
    
        [Fact]
        public void UserCanBeRestrictedToADepartment()
        {
            string user = Screen.Unique("SUPER");
            long department = 0;
            using (UserMaintenanceForm form = new UserMaintenanceForm())
            using (MessageBoxAnswerer answerer = new MessageBoxAnswerer())
            {
                form.setManagers(db.Ado);
                form.Show();

                Screen.Call(form, "addButton_Click", null, EventArgs.Empty);
                Screen.Field<UltraTextEditor>(form, "username").Text = user;
                Screen.Field<UltraTextEditor>(form, "password").Text = "Secret2";
                Screen.Field<UltraTextEditor>(form, "confirmPassword").Text = "Secret2";
                Screen.Field<LoginProfileComboBox>(form, "loginProfile").SelectedIndex = 0;

                // the department/location dialog: the first department, any location
                answerer.Answer("LoginDepartmentLocationForm", dialog =>
                {
                    DataDepartmentComboBox departments = Screen.Field<DataDepartmentComboBox>(dialog, "department");
                    departments.SelectedIndex = 1;
                    department = departments.getSelectedItem();
                    Screen.Call(dialog, "okButton_Click", null, EventArgs.Empty);
                });
                Screen.Call(form, "addDeptButton_Click", null, EventArgs.Empty);
                Screen.Call(form, "saveButton_Click", null, EventArgs.Empty);
                form.Close();
            }

            Assert.NotEqual(0, department);
            LoginDepartmentLocationManagerData deptLocations = new LoginDepartmentLocationManagerData();
            deptLocations.setLoginDepartmentLocationManagerAdo(db.Ado.getLoginDepartmentLocationManagerAdo());
            ArrayList saved = deptLocations.getLoginDepartmentLocationList(user);
            Assert.Single(saved);
            Assert.Equal(department, ((LoginDepartmentLocationData)saved[0]).getDepartmentID());
            Assert.Equal(0, ((LoginDepartmentLocationData)saved[0]).getLocationID());
        }

        [Fact]
        public void CancelledPasswordAndShownUsersDepartmentsDoNotCarryOver()
        {
            // a user with a password and one department row
            LoginManagerData logins = new LoginManagerData();
            logins.setLoginManagerAdo(db.Ado.getLoginManagerAdo());
            LoginDepartmentLocationManagerData deptLocations = new LoginDepartmentLocationManagerData();
            deptLocations.setLoginDepartmentLocationManagerAdo(db.Ado.getLoginDepartmentLocationManagerAdo());
            OptionManagerData options = new OptionManagerData();
            options.setOptionManagerAdo(db.Ado.getOptionManagerAdo());
            LoginData head = new LoginData();
            head.setUserID(Screen.Unique("HEAD"));
            head.setPassword("Secret4");
            head.setLoginProfileID(1);
            Assert.True(logins.save(ref head));
            long department = ((OptionData)options.getOptionList(DataOptionType.DEPARTMENT, true)[0]).getID();
            LoginDepartmentLocationData deptLoc = new LoginDepartmentLocationData();
            deptLoc.setLoginID(head.getID());
            deptLoc.setDepartmentID(department);
            Assert.True(deptLocations.save(head.getID(), new ArrayList { deptLoc }));

            string clerk = Screen.Unique("CLERK");
            using (UserMaintenanceForm form = new UserMaintenanceForm())
            using (MessageBoxAnswerer answerer = new MessageBoxAnswerer())
            {
                form.setManagers(db.Ado);
                form.Show();
                CalrinixUltraGrid grid = Screen.Field<CalrinixUltraGrid>(form, "dataGrid");
                int row = 0;
                while (grid.getCellText(row, "User") != head.getUserID())
                    row++;
                grid.setSelectedRowIndex(row);

                // Change, a password typed, Cancel; then Change and Save leaving the password alone
                Screen.Call(form, "updateButton_Click", null, EventArgs.Empty);
                Screen.Field<UltraTextEditor>(form, "password").Text = "typo";
                Screen.Call(form, "cancelButton_Click", null, EventArgs.Empty);
                Screen.Call(form, "updateButton_Click", null, EventArgs.Empty);
                Screen.Call(form, "saveButton_Click", null, EventArgs.Empty);

                // New straight after, given the same department as the user shown before
                Screen.Call(form, "addButton_Click", null, EventArgs.Empty);
                Screen.Field<UltraTextEditor>(form, "username").Text = clerk;
                Screen.Field<UltraTextEditor>(form, "password").Text = "Secret5";
                Screen.Field<UltraTextEditor>(form, "confirmPassword").Text = "Secret5";
                Screen.Field<LoginProfileComboBox>(form, "loginProfile").SelectedIndex = 0;
                answerer.Answer("LoginDepartmentLocationForm", dialog =>
                {
                    Screen.Field<DataDepartmentComboBox>(dialog, "department").setSelectedItem(department);
                    Screen.Call(dialog, "okButton_Click", null, EventArgs.Empty);
                });
                Screen.Call(form, "addDeptButton_Click", null, EventArgs.Empty);
                Screen.Call(form, "saveButton_Click", null, EventArgs.Empty);
                form.Close();
            }

            Assert.Equal("Secret4", logins.getLogin(head.getUserID()).getPassword());
            ArrayList clerkRows = deptLocations.getLoginDepartmentLocationList(clerk);
            Assert.Single(clerkRows);
            Assert.Equal(department, ((LoginDepartmentLocationData)clerkRows[0]).getDepartmentID());
        }

        [Fact]
        public void ProfileDeniesOneScreenAndMakesAnotherReadOnly()
        {
            // System→User Profile Maintenance: New, a name, Deny access on Main Details, Read only on Documents, Save
            string name = Screen.Unique("Clerk");
            using (new MessageBoxAnswerer())
            using (UserProfileMaintenanceForm form = new UserProfileMaintenanceForm())
            {
                form.setManagers(db.Ado);
                form.Show();
                Screen.Call(form, "addButton_Click", null, EventArgs.Empty);
                Screen.Field<UltraTextEditor>(form, "profileName").Text = name;
                foreach (System.Data.DataRow row in Screen.Field<System.Data.DataTable>(form, "dt").Rows)
                {
                    row["noAccess"] = (string)row["restriction"] == "Main Details";
                    row["readOnly"] = (string)row["restriction"] == "Documents";
                }
                Screen.Call(form, "saveButton_Click", null, EventArgs.Empty);
            }

            // a user with the profile, as the program asks for each screen's permission
            LoginProfileManagerData profiles = new LoginProfileManagerData();
            profiles.setLoginProfileManagerAdo(db.Ado.getLoginProfileManagerAdo());
            long profileID = 0;
            foreach (LoginProfileData profile in profiles.getLoginProfileList())
            {
                if (profile.getProfileName() == name)
                    profileID = profile.getID();
            }
            LoginManagerData logins = new LoginManagerData();
            logins.setLoginManagerAdo(db.Ado.getLoginManagerAdo());
            LoginData user = new LoginData();
            user.setUserID(Screen.Unique("clerk"));
            user.setLoginProfileID(profileID);
            Assert.True(logins.save(ref user));

            Assert.Equal(RestrictionType.NoAccess, ApplicationData.GetPermission(db.Ado, user.getUserID(), "Employee.MainDetails"));
            Assert.Equal(RestrictionType.ReadOnly, ApplicationData.GetPermission(db.Ado, user.getUserID(), "Employee.Documents"));
            Assert.Equal(RestrictionType.Unrestricted, ApplicationData.GetPermission(db.Ado, user.getUserID(), "Employee.Benefits"));
        }

        [Fact]
        public void DenyAccessTickedOnARowShownInPartIsSavedOnThatRow()
        {
            // New, a name, a click on the Deny access box of the restriction row the grid shows in part, Save at once
            ProfileRestrictionsData denied, below;
            using (new MessageBoxAnswerer())
            using (UserProfileMaintenanceForm form = new UserProfileMaintenanceForm())
            {
                form.setManagers(db.Ado);
                form.Show();
                Screen.Call(form, "addButton_Click", null, EventArgs.Empty);
                Screen.Field<UltraTextEditor>(form, "profileName").Text = Screen.Unique("Temp");
                DataGridView view = Screen.Field<DataGridView>(Screen.Field<Control>(form, "profileGrid"), "view");
                int row = view.DisplayedRowCount(false);
                System.Drawing.Rectangle cell = view.GetCellDisplayRectangle(view.Columns["noAccess"].Index, row, false);
                MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
                Assert.True(click.Y < view.ClientSize.Height && cell.Bottom > view.ClientSize.Height);
                denied = (ProfileRestrictionsData)Screen.Field<System.Data.DataTable>(form, "dt").Rows[row]["obj"];
                below = (ProfileRestrictionsData)Screen.Field<System.Data.DataTable>(form, "dt").Rows[row + 1]["obj"];
                Screen.Call(view, "OnMouseDown", click);
                Screen.Call(view, "OnMouseClick", click);
                Screen.Call(view, "OnMouseUp", click);
                Screen.Call(form, "saveButton_Click", null, EventArgs.Empty);
            }

            ProfileRestrictionsManagerData restrictions = new ProfileRestrictionsManagerData();
            restrictions.setProfileRestrictionsManagerAdo(db.Ado.getProfileRestrictionsManagerAdo());
            var saved = restrictions.getLoginProfileProfileRestrictionsList(denied.ProfileID);
            Assert.Equal((int)RestrictionType.NoAccess, saved.Find(r => r.RestrictionID == denied.RestrictionID).RestrictionTypeID);
            Assert.Equal((int)RestrictionType.Unrestricted, saved.Find(r => r.RestrictionID == below.RestrictionID).RestrictionTypeID);
        }
    }
}
