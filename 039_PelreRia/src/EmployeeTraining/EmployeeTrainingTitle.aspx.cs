/*
 * Sets the training title and icon on the first request; when SelectedEmployeeId in session is
 * non-zero, the selected employee's full name is appended to the title.
 */
namespace PelreRia.EmployeeTraining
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

    public class EmployeeTrainingTitle : Common.Classes.clsBasePage
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected TitleLabel titleLabel;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (!Page.IsPostBack)
            {
                titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Training.gif";
                titleLabel.Text = ResourceManager.Messages.MSG.TRAINING;

                // A zero ID leaves the plain title; no tip is set on this page.
                if (SessionManager.Instance.SelectedEmployeeId != 0)
                {
                    titleLabel.Text += " (selected employee: " + new clsEmployee(SessionManager.Instance.SelectedEmployeeId).FullName + " )";
                }
            }
        }
    }
}
