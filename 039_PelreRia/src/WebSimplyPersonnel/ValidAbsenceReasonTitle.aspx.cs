/*
 * Sets the title control's caption to the system tables message and its icon to an image from the
 * resource handler page during initialisation.
 */
using System;
using System.Web.UI.HtmlControls;
using PelreRia.Common.Classes;

namespace WebSimplyPersonnel
{
	public class ValidAbsenceReasonTitle : clsBasePage
	{
		protected HtmlHead Head1;
		protected HtmlForm form1;
		protected PelreRia.TitleLabel titleLabel;

		protected override void OnInit(EventArgs e)
		{
			titleLabel.Text = ResourceManager.Messages.MSG.SYSTEM_TABLES;
			titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=SystemTables.gif";
		}
	}
}
