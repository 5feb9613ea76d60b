/*
 * Its only override calls the base OnLoad unchanged, so the page runs just the shared base page
 * class logic. Head1 gives the code access to the page head, which nothing here uses.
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



namespace PelreRia.TrainingProfiles
{
	public class TrainingProfilesFrame : PelreRia.Common.Classes.clsBasePage
	{
		protected System.Web.UI.HtmlControls.HtmlHead Head1;

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
		}
	}//Class TrainingProfilesFrame
}//Namespace
