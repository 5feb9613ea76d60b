/*
 * Frame page code-behind: declares the head control and defers loading to the base page.
 */
using System;
using System.Web.UI.HtmlControls;
using PelreRia.Common.Classes;

namespace PelreRia.EmployeeHolidaysRequest
{
	public class EmployeeHolidaysRequestFrame : clsBasePage
	{
		protected HtmlHead Head1;

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
		}
	}
}
