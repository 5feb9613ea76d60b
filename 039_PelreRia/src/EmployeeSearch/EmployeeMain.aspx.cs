/*
 * Employee search main page with no logic of its own: OnLoad only calls the base page, so
 * clsBasePage and the markup define it.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using PelreRia.Common.Classes;

namespace PelreRia.EmployeeSearch
{
    public partial class EmployeeMain : clsBasePage
    {
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }
    }
}
