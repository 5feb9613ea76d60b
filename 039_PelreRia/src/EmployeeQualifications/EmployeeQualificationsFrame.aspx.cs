/*
 * Frame page whose load adds nothing to its base page; it only declares the designer head control.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;

using Calrinix;
using PelreRia.Common.Classes;
using ResourceManager;

using BusinessRules.Common;
using BusinessRules.Employee;


namespace PelreRia.EmployeeQualifications
{
	public class EmployeeQualificationsFrame : clsBasePage
	{	
		#region Web Form Designer generated code
		protected HtmlHead Head1;
		#endregion


		#region page load

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

		}
		#endregion
	}
}
