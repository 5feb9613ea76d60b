/*
 * Ends the user's session while the page is initialising and sends the browser to Login.aspx
 * instead of rendering anything.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace PelreRia.Login
{
	public class LogOut : PelreRia.Common.Classes.clsBasePage
	{
		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);

			Session.Abandon();
			Response.Redirect("Login.aspx");
		}
	}
}
