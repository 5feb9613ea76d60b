/*
 * Page class holding only a head control. Its OnLoad just calls the base page and adds no logic of
 * its own.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using PelreRia.Common.Classes;

namespace PelreRia.EmployeeHolidays
{
    public class EmployeeHolidaysFrame : clsBasePage
    {
        protected HtmlHead Head1;

        #region Overrides

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        #endregion Overrides
    }
}
