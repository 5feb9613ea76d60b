/*
 * Shows a page whose title label gets the locations caption and system tables image during Init,
 * while Load relies on the base page's login check.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using PelreRia.Common.Classes;
using System.IO;

namespace PelreRia.Sys
{
    /// <summary>
    /// Summary description for LocationTitle.
    /// </summary>
    public class LocationTitle : clsBasePage
    {
        protected HtmlForm form1;
        protected TitleLabel titleLabel;

        protected override void OnInit(EventArgs e)
        {
            this.titleLabel.Text = ResourceManager.Messages.MSG.LOCATIONS;
            this.titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=SystemTables.gif";
        }

        protected override void OnLoad(EventArgs e)
        {
            // Without this call, the redirect for requests with no logged-in user and the no-cache
            // response headers would be skipped.
            base.OnLoad(e);
        }
    }
}
