/*
 * Code-behind for the timeout page; it adds nothing beyond clsBasePage, whose OnLoad it calls, so
 * the page's content comes from its markup.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PelreRia.Common.Classes;

namespace PelreRia.Common
{
    public partial class TimeOut : clsBasePage
    {
        #region "Event Handlers"

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }
        #endregion
    }
}
