/*
 * Serves the authorization routes frame page and adds no load behaviour of its own; OnLoad only
 * passes control to clsBasePage, so any shared page setup happens there.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BusinessRules.Employee;
using PelreRia.Common.Classes;
using BusinessRules.Common;
using ResourceManager;
using Infragistics.WebUI.WebDataInput;
using BusinessRules.SystemTables;
using BusinessRules.Location;

namespace PelreRia.Authorization
{
    public partial class AuthorizationRoutesFrame : clsBasePage
    {
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }
    }
}
