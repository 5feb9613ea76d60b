/*
 * A placeholder page that frames are sent to when they have nothing to show, as LoadGrid does when
 * no employee Id is given.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PelreRia.Common.Classes;


namespace PelreRia.Common
{
    public class Dummy : clsBasePage
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;

        /// <summary>
        /// The empty body means that any call the base page makes to RedirectToLogin does nothing
        /// on this page.
        /// </summary>
        protected override void RedirectToLogin()
        {
        }

        /// <summary>
        /// Load event handler
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {

            base.OnLoad(e);
        }
    }
}
