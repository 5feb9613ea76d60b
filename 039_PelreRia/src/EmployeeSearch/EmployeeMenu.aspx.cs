/*
 * Builds the employee search page's tab strip and the client script that switches the content
 * frame when a tab is picked. OnLoad registers the script on every request, but sets up the title
 * and tabs only on the first request. Tab changes never post back: AfterSelectedTabChange calls
 * afterSelectEvent in the browser. That function loads the page for the chosen tab index into the
 * parent window's EmployeeMain frame.
 */
using System;
using Infragistics.WebUI.UltraWebTab;
using System.Drawing;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using PelreRia.Common.Classes;
using BusinessRules.Employee;
using System.Text;

namespace PelreRia.EmployeeSearch
{
	public class EmployeeMenu : clsBasePage
	{
        protected HtmlForm Form2;
        protected TitleLabel titleLabel;
        protected Infragistics.WebUI.UltraWebTab.UltraWebTab webTab;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Called before the first-request check, so the script is also emitted on postbacks.
            BuildScript();

            if (!Page.IsPostBack)
            {
                ConfigureForm();
                ConfigureTab();
            }
        }

        private void ConfigureForm()
        {
            titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=View User 3 48 n p.png";
            titleLabel.Text = ResourceManager.Messages.MSG.EMPLOYEE_SEARCH;
            titleLabel.Tip = "(Select an employee by clicking on a row.)";
        }

        private void ConfigureTab()
        {
            #region Configure Tab
            webTab.Font.Size = FontUnit.Point(8);
            webTab.Font.Name = "Verdana";
            // With postback off, switching tabs depends entirely on the client function named
            // below.
            webTab.AutoPostBack = false;
            webTab.Width = Unit.Percentage(99);
            webTab.Height = Unit.Pixel(24);
            webTab.BorderWidth = Unit.Pixel(1);
            webTab.BorderStyle = BorderStyle.Solid;
            webTab.BorderColor = System.Drawing.Color.LightGray;
            webTab.BorderDetails.StyleRight = BorderStyle.None;
            webTab.BorderDetails.StyleLeft = BorderStyle.None;
            webTab.BorderDetails.StyleBottom = BorderStyle.None;
            webTab.DefaultTabStyle.Height = Unit.Pixel(22);
            webTab.DefaultTabStyle.Width = Unit.Pixel(160);
            webTab.DefaultTabStyle.BackColor = Color.FromArgb(0xf7f7f7);
            webTab.DefaultTabStyle.Padding.Top = Unit.Pixel(2);
            webTab.DefaultTabStyle.ForeColor = Color.FromArgb(0x284e98);
            webTab.SelectedTabStyle.Padding.Top = Unit.Pixel(2);
            // Must match the function name written by BuildScript; renaming either side stops tab
            // switching.
            webTab.ClientSideEvents.AfterSelectedTabChange = "afterSelectEvent";
            webTab.ImageDirectory = String.Empty;
            webTab.RoundedImage.FillStyle = Infragistics.WebUI.UltraWebTab.RoundedImageStyle.LeftMergedWithTabImage;
            webTab.RoundedImage.HoverImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Tab.&Res=TabWinXP2.gif";
            webTab.RoundedImage.NormalImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Tab.&Res=TabWinXP3.gif";
            webTab.RoundedImage.SelectedImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Tab.&Res=TabWinXP1.gif";
            webTab.RoundedImage.ShiftOfImages = 2;
            webTab.RoundedImage.RightSideWidth = 6;
            webTab.RoundedImage.LeftSideWidth = 7;
            #endregion

            // Search is always added first, at index 0, which afterSelectEvent maps to
            // EmployeeSearchFrame.aspx.
            Tab tabItem = new Tab();
            tabItem.Text = ResourceManager.Messages.MENU.SEARCH;
            tabItem.Key = ResourceManager.Messages.MENU.SEARCH;
            tabItem.Tooltip = string.Format(ResourceManager.Messages.TOOLTIP.SMTH_SEARCH, ResourceManager.Messages.MENU.EMPLOYEE);
            
            tabItem.ContentPane.BorderStyle = BorderStyle.None;
            webTab.Tabs.Add(tabItem);

            // Only HR profiles get the hierarchy tab at index 1; for others, case 1 of the script
            // is never reached.
            if (SessionManager.Instance.IUsers.Profile.ProfileType.IsHR)
            {
                tabItem = new Tab();
                tabItem.Text = ResourceManager.Messages.MENU.EMPLOYEE_HIERARCHY;
                tabItem.Key = ResourceManager.Messages.MENU.EMPLOYEE_HIERARCHY;
                tabItem.Tooltip = ResourceManager.Messages.TOOLTIP.EMPLOYEE_HIERARCHY;

                tabItem.ContentPane.BorderStyle = BorderStyle.None;
                webTab.Tabs.Add(tabItem);
            }
        }

        private void BuildScript()
        {
            // The "sb" key keeps the same block from being registered twice for one page.
            if (!ClientScript.IsStartupScriptRegistered("sb"))
            {
                StringBuilder sb = new StringBuilder();

                sb.Append("<script>");

                sb.Append("function afterSelectEvent(owner,tabItem,evnt) ");
                sb.Append("{ ");
                sb.Append("\tswitch (tabItem.getIndex()) ");
                sb.Append("\t{ ");
                sb.Append("\t\tcase 0: ");
                // The case numbers must follow the order in which ConfigureTab adds tabs.
                // parent.EmployeeMain needs this page to sit in a frame whose parent has an
                // EmployeeMain frame.
                sb.Append("\t\t\tparent.EmployeeMain.location.href='" + UrlBase + "/EmployeeSearch/EmployeeSearchFrame.aspx'; ");
                sb.Append("\t\t\tbreak; ");
                sb.Append("\t\tcase 1: ");
                sb.Append("\t\t\tparent.EmployeeMain.location.href='" + UrlBase + "/EmployeeSearch/EmployeeHierarchy.aspx'; ");
                sb.Append("\t\t\tbreak; ");
                sb.Append("\t} ");
                sb.Append("} ");

                // setTab lets other client script select a tab, finding the control by its client
                // id webTab and indexing its Tabs collection with the given argument.
                sb.Append("function setTab(inKey) ");
                sb.Append("{ ");
                sb.Append("var ut = igtab_getTabById(\"webTab\"); ");
                sb.Append("var tabs = ut.Tabs; ");
                sb.Append("var t = tabs[inKey]; ");
                sb.Append("ut.setSelectedTab(t); ");
                sb.Append("} ");

                sb.Append("</script>");

                ClientScript.RegisterStartupScript(this.GetType(), "sb", sb.ToString());
            }
        }
	}
}
