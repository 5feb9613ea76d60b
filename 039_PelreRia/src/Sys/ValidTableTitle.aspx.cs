using System;
using System.Drawing;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Infragistics.WebUI.WebDataInput;
using Infragistics.WebUI.WebSchedule;
using Infragistics.WebUI.Shared;
using PelreRia.Common.Classes;

namespace PelreRia.Sys
{
    //*****************************************************************************
    //
    // Class: ValidTableTitle
    // <summary>
    // This page returns the title of the System Tables
    // </summary>
    //
    //*****************************************************************************
    public partial class ValidTableTitle : clsBasePage
    {
        #region "Event Handlers"

        /// <summary>
        /// Sets the title text and icon in OnInit.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // The title is the same for every system table and does not depend on the table being
            // edited.
            titleLabel.Text = ResourceManager.Messages.MSG.SYSTEM_TABLES;
            titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=SystemTables.gif";
        }
        #endregion
    }
}
