/*
 * Sets the title control's caption to the authorization group message and its icon to an image
 * served through the resource handler page, during initialisation.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using PelreRia.Common.Classes;

namespace PelreRia.Authorization
{
	public class AuthorizationGroupTitle : clsBasePage
	{
		protected HtmlHead Head1;
		protected HtmlForm form1;
		protected TitleLabel titleLabel;

		protected override void OnInit(EventArgs e)
		{
			titleLabel.Text = ResourceManager.Messages.MSG.AUTHORIZATION_GROUP;
			titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=SystemTables.gif";
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
		}
	}
}
