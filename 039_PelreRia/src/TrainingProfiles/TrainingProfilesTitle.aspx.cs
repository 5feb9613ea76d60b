/*
 * Title frame for training profiles: on the first request it sets the icon and heading and, when
 * an employee is selected, adds that employee's name.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using PelreRia.Common.Classes;
namespace PelreRia.TrainingProfiles
{
public partial class TrainingProfilesTitle : clsBasePage
    {
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!this.Page.IsPostBack)
            {
                titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=TrainingProfiles.gif";
                titleLabel.Text = ResourceManager.Messages.MSG.TRAINING_PROFILES;

                // Id 0 means no employee is selected; any other id loads the employee through
                // clsEmployee to read FullName.
                if (SessionManager.Instance.SelectedEmployeeId != 0)
                {
                    titleLabel.Text = titleLabel.Text + " (selected employee: " + new BusinessRules.Employee.clsEmployee(SessionManager.Instance.SelectedEmployeeId).FullName + " )";
                }
            }
        }
    }
}
