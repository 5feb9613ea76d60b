using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using PelreRia.Common.Classes;

namespace WebSimplyPersonnel
{
	/// <summary>
	/// 
	/// This form only acts as a place holder for a frame set that displays the table 
	/// and buttons in the same browser window. 
	/// 
	/// Why do we have a frame set you ask???
	/// ----------------------------------------
	/// The problem lies with the size of the web grid and buttons. The error happens 
	/// when too many rows are on the grid and the buttons cannot fit in the window. 
	/// 
	/// So we can either detect the size of the web grid and adjust the table height or 
	/// put the buttons out of the main area of the screen. 
	/// 
	/// </summary>
	public class ValidAbsenceReasonFrame : clsBasePage
	{
		protected HtmlHead Head1;

		protected override void OnLoad(EventArgs e)
		{
			// The override only calls the base, so the login check and no-cache headers still
			// apply to this page.
			base.OnLoad(e);
        }
	}
}
