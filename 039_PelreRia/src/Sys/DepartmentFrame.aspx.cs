/*
 * Code-behind for a page whose load step only runs the shared clsBasePage handling.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using PelreRia.Common.Classes;

namespace PelreRia.Sys
{
    public class DepartmentFrame : clsBasePage
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }
    }
}
