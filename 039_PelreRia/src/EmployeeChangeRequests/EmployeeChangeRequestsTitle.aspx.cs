/*
 * Title page that sets a title label's image and localized text on the first load only. On
 * postback the label is not set again here.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using PelreRia.Common.Classes;

namespace PelreRia.EmployeeChangeRequests
{
    public class EmployeeChangeRequestsTitle : clsBasePage
    {
        protected HtmlForm form1;
        protected TitleLabel titleLabel;

        #region Overrides
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!this.Page.IsPostBack)
            {
                // The resource name contains spaces and goes into the Res query value as written.
                this.titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Options 1 48 n p.png";
                this.titleLabel.Text = ResourceManager.Messages.MSG.EMPLOYEE_CHANGE_REQUESTS;
            }
        }
        #endregion Overrides
    }
}
