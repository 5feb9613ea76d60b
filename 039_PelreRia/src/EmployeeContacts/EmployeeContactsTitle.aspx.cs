/*
 * Sets the contact information title, icon and tip on the first request. The employee's full name
 * is appended to the title when EmployeeId in session is non-zero. The tip depends on whether the
 * profile allows contact updates: if not, it says change requests are forwarded for approval;
 * otherwise it explains how to edit rows.
 */
namespace PelreRia.EmployeeContacts
{
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using BusinessRules.Employee;
    using Common.Classes;

    public class EmployeeContactsTitle : Common.Classes.clsBasePage
    {
        protected HtmlForm form1;
        protected TitleLabel titleLabel;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (!Page.IsPostBack)
            {
                titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Contact 48 n p.png";
                titleLabel.Text = ResourceManager.Messages.MSG.CONTACT_INFORMATION;

                // Reads EmployeeId, not SelectedEmployeeId as the absences title does; 0 leaves
                // the plain title.
                if (SessionManager.Instance.EmployeeId != 0)
                {
                    titleLabel.Text += " (selected employee: " + new clsEmployee(SessionManager.Instance.EmployeeId).FullName + " )";
                }

                if (ApplicableProfile.AllowContactsUpdate == false)
                {
                    titleLabel.Tip = "Your profile allows you to request changes to your Contact Information which will be forwarded to the relevant party for approval.";
                }
                else
                {
                    titleLabel.Tip = "Please select a row by clicking on it. Amend Detailed Information by selecting SAVE.";
                }
            }
        }
    }
}
