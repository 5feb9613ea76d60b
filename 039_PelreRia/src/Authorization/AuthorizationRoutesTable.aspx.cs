/*
 * Code-behind for a page that adds no server logic of its own: OnLoad only passes through to
 * clsBasePage, and form1 gives server code access to the page's form.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ResourceManager;
using BusinessRules.SystemTables;
using System.Data.SqlClient;
using Infragistics.WebUI.UltraWebGrid;
using PelreRia.Common.Classes;

namespace PelreRia.Authorization
{
    public class AuthorizationRoutesTable : clsBasePage
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }
    }
}
