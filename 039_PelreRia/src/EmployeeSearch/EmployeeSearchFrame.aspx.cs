/*
 * A page with no behaviour of its own; its load step only defers to clsBasePage.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using PelreRia.Common.Classes;

namespace PelreRia.EmployeeSearch
{
	public class EmployeeSearchFrame : clsBasePage
	{

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
		}
	}
}
