/*
 * Adds no behavior of its own. Its only override calls the base OnLoad and does nothing more, so
 * the page behaves exactly like the shared base page class it derives from.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Infragistics.WebUI.UltraWebGrid;
using Infragistics.WebUI.UltraWebNavigator;
using Infragistics.WebUI.UltraWebChart;
using Infragistics.WebUI.UltraWebGauge;
using Infragistics.WebUI.WebDataInput;
using Infragistics.WebUI.UltraWebTab;



namespace PelreRia.RequestGroups
{
	public class RequestGroupsFrame : PelreRia.Common.Classes.clsBasePage
	{
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
		}//OnLoad()
	}//Class RequestGroupsFrame
}//Namespace
