/*
 * Frame page for employee contacts that adds no code of its own beyond passing the load event on
 * to clsBasePage.
 */
namespace PelreRia.EmployeeContacts
{
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using BusinessRules.Employee;
    using Common.Classes;

    public class EmployeeContactsFrame : Common.Classes.clsBasePage
    {
        protected HtmlHead Head1;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }
    }
}
