/*
 * Frame page code-behind whose OnLoad only calls the base load. Head1 exposes the page head to
 * server code, though nothing here uses it.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Infragistics.WebUI.UltraWebGrid;
using Infragistics.WebUI.UltraWebToolbar;
using PelreRia.Common.Classes;
using ResourceManager;

namespace PelreRia.EmployeeChangeRequests {
	public class EmployeeChangeRequestsFrame : clsBasePage {
	
		protected System.Web.UI.HtmlControls.HtmlHead Head1;

		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
		}
	
	}
}
