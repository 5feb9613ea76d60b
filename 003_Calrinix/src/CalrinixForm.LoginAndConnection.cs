using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Workflow;

namespace Calrinix
{
    public partial class CalrinixForm : System.Windows.Forms.Form, ICalrinixForm
    {

        /// <summary>
        /// Check Licensed Number of Employees for Calrinix
        /// </summary>
        /// <returns></returns>
        private bool CheckLicensedNumEmployees()
        {
            // Trial licences skip the headcount limit entirely; with no licence object the limit
            // is still enforced.
            if (_license != null)
            {
                // Trial license do not check employees
                if (_license.IsTrial)
                    return true;
            }

            int count = 0;
            // The returned row count, not the ref value, is compared against the limit.
            int rows = employeeManager.getEmployeeCount(ref count);

            /* Does not take into account the 10% upgrade or up until the next ranger as
             * the license takes care of that.
             */
            if (rows >= MaxEmployees)
            {
                // Returning false after the dialog tells the caller not to add another employee
                // once the count reaches MaxEmployees.
                Calrinix.Controls.MessageDialogue dialog = new Calrinix.Controls.MessageDialogue();
                dialog.Message = string.Format(Calrinix.Controls.Properties.Resources.UI_MaxEmployeesReached, MaxEmployees);
                dialog.MessageSubject = Calrinix.Controls.Properties.Resources.UI_MaxEmployeesReachedSubject;
                dialog.ShowDialog();
                return false;
            }

            return true;
        }

        // Only set the login profile once per login time.
        private void getLoginProfile()
        {
            // Does nothing unless Tag is set and the shared connection manager already exists, so
            // getAdoConnectionManager must run first.
            if (this.Tag != null && ado != null)
            {
                ApplicationData applicationData = this.Tag as ApplicationData;

                String user = applicationData.getUser();
                LoginManagerData loginManager = new LoginManagerData();
                // Temp Solution before I Get all managers from ado manager
                loginManager.setLoginManagerAdo(ado.getLoginManagerAdo());
                LoginData login = loginManager.getLogin(user);

                // Get User & Date Time of Last Login
                System.DateTime lastLogin = login.getLastLogin();

                // Get Days Since Last Login
                Int32 daysSinceLastLogin = 0;
                // Only a last sign-in before today counts; a sign-in earlier today or a future
                // date leaves the count at zero rather than going negative.
                if (lastLogin < System.DateTime.Today)
                {
                    System.TimeSpan tsDaysSinceLastLogin = System.DateTime.Today - lastLogin;
                    // Whole days only, e.g. last sign-in 3 days ago at 14:00 gives 2 days 10
                    // hours, shown as 2.
                    daysSinceLastLogin = tsDaysSinceLastLogin.Days;
                }
                string daysSinceLastLoginText = "Days since last login: " + daysSinceLastLogin;
                ultraStatusBar.Panels[0].Text = daysSinceLastLoginText;

                // Set Date Time of Last Login for loginprofile table for user
                loginManager.setLastLogin(user, System.DateTime.Today);

                // Retrieve LoginProfileManagerData and Set Adoconnection
                LoginProfileManagerData loginProfileManager = new LoginProfileManagerData();
                loginProfileManager.setLoginProfileManagerAdo(ado.getLoginProfileManagerAdo());

                // Retrieve LoginDepartmentLocationList and Set Adoconnection
                LoginDepartmentLocationManagerData loginDepartmentLocationManager = new LoginDepartmentLocationManagerData();
                loginDepartmentLocationManager.setLoginDepartmentLocationManagerAdo(ado.getLoginDepartmentLocationManagerAdo());

                try
                {
                    // Set Date Time of Last Login
                    applicationData.setLastLogin(lastLogin);

                    // Set Login Profile for User
                    applicationData.setLoginProfile(loginProfileManager.getLoginProfile(user));

                    // Set Security Level
                    applicationData.setSecurityLevel(login.getSecurityLevel());

                    // Set Department Location List
                    applicationData.setDepartmentLocationList(loginDepartmentLocationManager.getLoginDepartmentLocationList(user));
                }
                catch (Exception ex)
                {
                    // Any failure while loading profile, security level or access list is shown as
                    // a warning and leaves the profile null; values set before the failure remain.
                    MessageBox.Show(ex.Message, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    applicationData.setLoginProfile((LoginProfileData)null);
                }
            }
        }

        /// <summary>
        /// Get the Ado Connection Manager for Calrinix
        /// </summary>
        /// <returns></returns>
        protected AdoConnectionManager getAdoConnectionManager()
        {
            // Created lazily and held in a static field, so every form shares the first instance
            // and later datasource or connection type values are ignored.
            if (ado == null)
                ado = new AdoConnectionManager(datasource, connectionType);
            return ado;
        }
    }
}
