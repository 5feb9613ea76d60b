/*
 * Code-behind with no logic of its own: the load override only calls clsBasePage.OnLoad, so the
 * page's content comes from its markup and the base page.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Infragistics.WebUI.WebDataInput;
using Infragistics.WebUI.WebSchedule;
using Infragistics.WebUI.Shared;
using PelreRia.Common.Classes;

namespace PelreRia.Authorization
{
    public partial class AuthorizationGroupFrame : clsBasePage
    {
        #region "Event Handlers"
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }
        #endregion
    }
}
