/*
 * Sets the employee holidays title, icon and tip on the first request. The employee's full name is
 * appended when EmployeeId in session is non-zero. The tip either says the profile forbids holiday
 * updates or explains how to edit a row and book a new holiday.
 */
namespace PelreRia.EmployeeHolidays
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

    public class EmployeeHolidaysTitle : Common.Classes.clsBasePage
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected TitleLabel titleLabel;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (!Page.IsPostBack)
            {
                titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Calendar Edit 48 n p.png";
                titleLabel.Text = ResourceManager.Messages.MSG.EMPLOYEE_HOLIDAYS;

                if (SessionManager.Instance.EmployeeId != 0)
                {
                    titleLabel.Text += " (selected employee: " + new clsEmployee(SessionManager.Instance.EmployeeId).FullName + " )";
                }

                // AllowHolidaysUpdate on the applicable profile alone decides which of the two
                // tips is shown.
                if (ApplicableProfile.AllowHolidaysUpdate == false)
                {
                    titleLabel.Tip = "(Your profile does not allow you to update Employee Holiday Information)";
                }
                else
                {
                    titleLabel.Tip = "(Please select a row by clicking on it. Amend Detailed Information by selecting SAVE. To book a new holiday select BOOK HOLIDAY and enter the required Detailed Information.)";
                }
            }
        }
    }
}
