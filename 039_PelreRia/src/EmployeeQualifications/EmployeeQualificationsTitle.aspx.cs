/*
 * Sets the qualifications title and icon on the first request, appending the full name of the
 * employee held in SelectedEmployeeId when that ID is non-zero. No tip is set.
 */
namespace PelreRia.EmployeeQualifications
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

    public class EmployeeQualificationsTitle : Common.Classes.clsBasePage
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected TitleLabel titleLabel;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (!Page.IsPostBack)
            {
                titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Certificate 48 n p.png";
                titleLabel.Text = ResourceManager.Messages.MSG.QUALIFICATIONS;

                // An ID of 0 means no employee is selected, so the plain title is kept.
                if (SessionManager.Instance.SelectedEmployeeId != 0)
                {
                    titleLabel.Text += " (selected employee: " + new clsEmployee(SessionManager.Instance.SelectedEmployeeId).FullName + " )";
                }
            }
        }
    }
}
