/*
 * Sets the profile title image and a heading built by putting the profile label into the
 * SMTH_MAINTENANCE format string, on the first request only; postbacks keep them through view
 * state.
 */
using System;
using PelreRia.Common.Classes;

namespace PelreRia.IProfile
{
    public class IProfileTitle : clsBasePage
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected TitleLabel titleLabel;

        protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			if (!Page.IsPostBack)
			{
				this.titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc." + "&Res=UserMaintenance.gif";
                this.titleLabel.Text = string.Format(ResourceManager.Messages.MSG.SMTH_MAINTENANCE, ResourceManager.Messages.MSG.PROFILE);
			}
		}
    }
}
