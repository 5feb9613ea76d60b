/*
 * Copies the Id query-string value, converted to an integer, into the session's ValidTableId on
 * each load where Id is present. A missing or empty Id leaves the earlier stored value unchanged.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

 

namespace PelreRia.Sys
{
    public class ValidTableFrame : PelreRia.Common.Classes.clsBasePage
    {
        protected HtmlHead Head1;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!string.IsNullOrEmpty(Request.QueryString["Id"]))
                PelreRia.Common.Classes.SessionManager.Instance.ValidTableId = Convert.ToInt32(Request.QueryString["Id"]);
        }
    }
}
