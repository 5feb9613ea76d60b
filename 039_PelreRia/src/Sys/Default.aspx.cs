/*
 * Page that only shows the system tables title bar, setting its localized text and icon when the
 * page initialises.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PelreRia.Common.Classes;

namespace PelreRia.Sys
{
	public class HolidayYearTitle : clsBasePage
	{
		protected HtmlForm form1;
		protected TitleLabel titleLabel;

		/// <summary>
		/// Sets the title during init.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{			
			base.OnInit(e);
			titleLabel.Text = ResourceManager.Messages.MSG.SYSTEM_TABLES;
			titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=SystemTables.gif";
		}

	}
}
