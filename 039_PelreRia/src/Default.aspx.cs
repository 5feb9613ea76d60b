/*
 * Entry page: it empties the session, so nothing stored by earlier pages remains, then redirects
 * the browser to the login page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using PelreRia.Common.Classes;

namespace PelreRia
{
    public partial class _Default : clsBasePage
    {
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            pageTitle.Text = SystemSettings.clsAppConstant.APPLICATION_NAME;
            
            Session.Clear();
            // Redirect clears and ends the response, so the title set above is not sent.
            this.Page.Response.Redirect(UrlBase + "/Login/Login.aspx");
        }
    }
}
