/*
 * Adds nothing to the base page yet: the load override only hands the event on to the base class.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace PelreRia.IProfile
{
	/// <summary>
	/// Summary description for IProfileFrame.
	/// </summary>
	public class IProfileFrame : PelreRia.Common.Classes.clsBasePage
	{
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
		}
	}
}
