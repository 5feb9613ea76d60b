/*
 * Frame page with no logic of its own: OnLoad only calls the base page, so its behavior comes from
 * clsBasePage and its markup.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using PelreRia.Common.Classes;
using Calrinix.Utils;
namespace PelreRia.EmployeeAbsence
{
public partial class EmployeeAbsenceFrame : clsBasePage
    {
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }
    }
}
