/*
 * Sets the request groups title and icon on the first request, filling the maintenance message
 * format with the request group name; no employee name or tip is added.
 */
namespace PelreRia.RequestGroups
{
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;

    public class RequestGroupsTitle : Common.Classes.clsBasePage
    {
        protected HtmlForm form1;
        protected TitleLabel titleLabel;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (!Page.IsPostBack)
            {
                titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Request48.png";
                titleLabel.Text = string.Format(ResourceManager.Messages.MSG.SMTH_MAINTENANCE, ResourceManager.Messages.MSG.REQUEST_GROUP);
            }
        }
    }
}
