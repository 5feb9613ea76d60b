/*
 * Shows an error text: the ErrMsg query value when it is present and non-empty, otherwise a fixed
 * connection-problem message. RedirectToLogin is overridden with an empty body.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using PelreRia.Common.Classes;
namespace PelreRia.Common
{
public partial class ErrPage : clsBasePage
    {
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The value is HTML-encoded so text from the URL is shown as text, not as markup.
            if (Request.QueryString["ErrMsg"] != string.Empty && Request.QueryString["ErrMsg"] != null)
                lblErrorMsg.Text = HttpUtility.HtmlEncode(Request.QueryString["ErrMsg"]);
            else
                lblErrorMsg.Text = ResourceManager.Messages.ERROR.SQL_CONNECTION_PROBLEM;
        }

        protected override void RedirectToLogin()
        {
            //do nothing
        }
    }
}
