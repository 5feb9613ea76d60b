/*
 * Page for the authorization routes main view; its load does only the base page handling.
 */
using System;
using System.Web;
using PelreRia.Common.Classes;

namespace PelreRia.Authorization
{
    public class AuthorizationRoutesMain : clsBasePage
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }
    }
}
