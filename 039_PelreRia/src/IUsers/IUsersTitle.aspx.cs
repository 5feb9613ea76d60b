/*
 * Sets the page's title image and maintenance caption on the first request only.
 */
namespace PelreRia.IUsers
{
    using System;

    using BusinessRules.IUsers;

    using ResourceManager;
    using ResourceManager.Messages;

    using PelreRia.Common.Classes;

    /// <summary>
    /// Summary description for IUsersTitle.
    /// </summary>
    public partial class IUsersTitle : clsBasePage
    {
        #region Protected Methods

        /// <summary>
        /// The on load.
        /// </summary>
        /// <param name="e">
        /// The e.
        /// </param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (!this.Page.IsPostBack)
            {
                this.titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=UserMaintenance.gif";
                // The caption is MSG.SMTH_MAINTENANCE with MSG.USER inserted into its format
                // placeholder.
                this.titleLabel.Text = string.Format(MSG.SMTH_MAINTENANCE, MSG.USER);
            }
        }

        #endregion
    }
}
