/*
 * Frame page code-behind that declares the head control and passes load handling straight to the
 * base page.
 */
using System;
using System.Web.UI.HtmlControls;
using PelreRia.Common.Classes;

namespace PelreRia.Authorization
{
    public class AuthorizationRoutesEmployeeFrame : clsBasePage
    {
        protected HtmlHead Head1;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }
    }
}
