/*
 * Page class with a form and a SecureImagePipe control. Its OnLoad only calls the base page, so it
 * adds no server logic beyond the base class and that control.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Infragistics.WebUI.UltraWebChart;
using PelreRia.Common.Classes;

namespace PelreRia.EmployeeAbsence
{
    public class ImagePipe : clsBasePage
    {
        protected HtmlForm form1;
        protected SecureImagePipe SecureImagePipe1;

        #region Overrides

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        #endregion Overrides

    }
}
