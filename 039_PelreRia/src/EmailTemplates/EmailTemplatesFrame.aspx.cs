/*
 * Frame page code-behind with no logic of its own; OnLoad just runs the base clsBasePage load.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using PelreRia.Common.Classes;

namespace PelreRia.EmailTemplates {
    /// <summary>
    /// This is a frame page
    /// </summary>
    public class EmailTemplatesFrame : clsBasePage
    {
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }
    }
}
