/*
 * Title page for holiday requests: it sets only the title label's caption, tip and icon during
 * init, then runs the base page's load.
 */
namespace PelreRia.EmployeeHolidaysRequest
{
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using Calrinix.Utils;
    using PelreRia.Common.Classes;
    using System.Web.UI.WebControls.Adapters;

    public class EmployeeHolidaysRequestTitle : PelreRia.Common.Classes.clsBasePage
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected TitleLabel titleLabel;

        protected override void OnInit(EventArgs e)
        {
            // Caption, tip and icon are set in OnInit, before load, on every request including
            // postbacks.
            this.titleLabel.Text = ResourceManager.Messages.MSG.HOLIDAY_REQUESTS;
            this.titleLabel.Tip = "(Select a request for authorisation by clicking on a row.)";
            this.titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=SystemTables.gif";
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }
    }
}
