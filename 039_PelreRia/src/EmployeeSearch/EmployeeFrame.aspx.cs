/*
 * Refreshes the session user's profile on every load by loading it anew for the session's user id,
 * after the base page has done its own handling.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using BusinessRules.IUsers;
using PelreRia;
using BusinessRules.Location;
using BusinessRules.SystemTables;
using BusinessRules.Employee;
using BusinessRules.Common;
using Infragistics.WebUI.UltraWebToolbar;
using BusinessRules;
using PelreRia.Common.Classes;
using ResourceManager;
using SystemSettings;
using DataAccess.Common;
using Calrinix.Ado;

namespace PelreRia.EmployeeSearch
{
    public partial class EmployeeFrame : clsBasePage
    {
        /// <summary>
        /// There is no postback test here, so the profile is reloaded on every request to the
        /// frame, not only the first.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            //This is a failsafe if a user logs into SWP from another application
           SessionManager.Instance.IUsers.Profile = new clsUser(SessionManager.Instance.IUserId).Profile;

        }
    }
}
