/*
 * Sets the absences title, icon and tip on the first request. When an employee is selected in
 * session, that employee's full name is appended to the title. The tip either tells the user their
 * profile forbids absence updates or explains how to edit and add rows.
 */
using PelreRia.Common.Classes;
namespace PelreRia.EmployeeAbsence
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

    public class EmployeeAbsenceTitle : Common.Classes.clsBasePage
    {
        protected HtmlForm form1;
        protected TitleLabel titleLabel;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (!Page.IsPostBack)
            {
                titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Appointment Contact 48 n p.png";
                titleLabel.Text = ResourceManager.Messages.MSG.ABSENCES;

                // Uses SelectedEmployeeId; an ID of 0 means no employee is selected and the title
                // is left unchanged.
                if (SessionManager.Instance.SelectedEmployeeId != 0)
                {
                    titleLabel.Text += " (selected employee: " + new clsEmployee(SessionManager.Instance.SelectedEmployeeId).FullName + " )";
                }

                if (ApplicableProfile.AllowAbsencesUpdate == false)
                {
                    titleLabel.Tip = "(Your profile does not allow you to update Absences)";
                }
                else
                {
                    titleLabel.Tip = "(Please select a row by clicking on it. Amend Detailed Information by selecting SAVE. To add a new Absence select NEW and enter the required Detailed Information.)";
                }
            }
        }
    }
}
