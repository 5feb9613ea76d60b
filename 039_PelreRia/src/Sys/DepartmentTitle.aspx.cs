namespace PelreRia.Sys
{
    #region Using directives

    using System;
    using System.Web.UI.HtmlControls;
    using Common.Classes;
    using ResourceManager.Messages;

    #endregion

    /// <summary>
    /// Description of DepartmentTitle.
    /// </summary>
    public class DepartmentTitle : clsBasePage
    {
        /// <summary>
        /// The page form.
        /// </summary>
        protected HtmlForm form1;

        /// <summary>
        /// The page title.
        /// </summary>
        protected TitleLabel titleLabel;

        #region Event Handling

        /// <summary>
        /// Handles the <see cref="E:Init"/> event.
        /// </summary>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected override void OnInit(EventArgs e)
        {
            // The title is set in OnInit, before the load stage. base.OnInit is not called here,
            // so anything the base class does during Init is skipped for this page.
            this.titleLabel.Text = MSG.DEPARTMENTS;
            this.titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=SystemTables.gif";
        }

        /// <summary>
        ///   Handles the Handles the Load event of the Page control.
        /// </summary>
        /// <param name="e"> An <see cref="T:System.EventArgs"/> object that contains the event data. </param>
        protected override void OnLoad(EventArgs e)
        {
            // No page-specific work is done at load; only the base page load runs.
            base.OnLoad(e);
        }

        #endregion
    }
}
