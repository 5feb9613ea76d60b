/*
 * Sets the authorization routes title text and image in OnInit; the image is served through
 * ResMgr.aspx, which receives the resource path and the file name as query parameters.
 */
using System;
using System.Web;
using PelreRia.Common.Classes;

namespace PelreRia.Authorization
{
    public class AuthorizationRoutesTitle : clsBasePage
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected TitleLabel titleLabel;

        protected override void OnInit(EventArgs e)
        {
            this.titleLabel.Text = ResourceManager.Messages.MSG.AUTHORIZATION_ROUTES;
            this.titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc." + "&Res=SystemTables.gif";
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }
    }
}
