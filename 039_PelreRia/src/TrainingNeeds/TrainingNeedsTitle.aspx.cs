/*
 * Fills the title label of the training-needs page on the first request only, with a menu icon
 * served through ResMgr.aspx and the localized training-needs caption. When the session holds a
 * selected employee, that employee's full name is appended to the caption; the name comes from a
 * new clsEmployee built from the stored id.
 */
using System;

using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Data.Interfaces;
using Calrinix.Utils;

using Infragistics.WebUI.UltraWebGrid;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebDataInput;
using Infragistics.WebUI.WebSchedule;

using BusinessRules.SystemTables;
using BusinessRules.Common;
using BusinessRules.Employee;

using PelreRia.Common.Classes;

namespace PelreRia.TrainingNeeds
{
    public class TrainingNeedsTitle : PelreRia.Common.Classes.clsBasePage
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected TitleLabel titleLabel;

        #region Event Handlers
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (!Page.IsPostBack)
            {
                titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=TrainingNeeds.gif";
                titleLabel.Text = ResourceManager.Messages.MSG.TRAINING_NEEDS;

                // Zero means no employee is selected, so the caption stays bare. Any other id
                // gives a caption of the form "caption (selected employee: name )".
                if (SessionManager.Instance.SelectedEmployeeId != 0)
                {
                    titleLabel.Text += " (selected employee: " + new clsEmployee(SessionManager.Instance.SelectedEmployeeId).FullName + " )";
                }
            }
        }
        #endregion
    }
}
