/*
 * Title frame for the email template screens: on the first request only, it sets the icon, the
 * heading text and a tooltip asking the user to pick a template; postbacks do not set them again.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using PelreRia.Common.Classes;

namespace PelreRia.EmailTemplates
{
    public partial class EmailTemplatesTitle : clsBasePage
    {
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (!this.Page.IsPostBack)
            {
                titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Mail Opened 16 n g.gif";
                titleLabel.Text = ResourceManager.Messages.MSG.EMAIL_TEMPLATES;
                titleLabel.Tip = "Please select an email template to edit by clicking on it.";
            }
        }
    }
}
