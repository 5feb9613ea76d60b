namespace PelreRia.Sys
{
    #region Using directives

    using System;
    using System.Web.UI.HtmlControls;
    using Common.Classes;

    #endregion

    /// <summary>
    /// Description of LocationFrame.
    /// </summary>
    public class LocationFrame : clsBasePage
    {
        /// <summary>
        /// The page head.
        /// </summary>
        protected HtmlHead Head1;

        #region Event Handling

        /// <summary>
        ///   Handles the Handles the Load event of the Page control.
        /// </summary>
        /// <param name="e"> An <see cref="T:System.EventArgs"/> object that contains the event data. </param>
        protected override void OnLoad(EventArgs e)
        {
            // No page-specific work is done; only the base page load runs.
            base.OnLoad(e);
        }

        #endregion
    }
}
