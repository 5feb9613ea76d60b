/*
 * Sets up a three-tab strip and its client script, so that picking a tab sends a sibling frame
 * named AuthorizationRoutesMain to the employee, hierarchy or catch-all routes page. OnLoad writes
 * the script on every request, but it sets the title and builds the tabs only on the first load.
 * The script chooses the page by tab index, so the order in which ConfigureTab adds tabs must
 * match the case numbers in afterSelectEvent. setTab lets other script select a tab.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Infragistics.WebUI.UltraWebTab;
using PelreRia.Common.Classes;
using System.Text;
using ResourceManager;

namespace PelreRia.Authorization
{
    public class AuthorizationRoutesMenu : clsBasePage
    {
        protected HtmlHead Head1;
        protected HtmlForm Form2;
        protected TitleLabel titleLabel;
        protected UltraWebTab webTab;

        #region Overrides
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // This runs before the postback check, so the script block is written on postbacks as
            // well as on the first request.
            this.BuildScript();

            if (!this.Page.IsPostBack)
            {
                this.ConfigureForm();
                this.ConfigureTab();
            }
        }
        #endregion Overrides

        #region Methods

        private void ConfigureForm()
        {
            this.titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=FileFolderH24.gif";
            this.titleLabel.Text = ResourceManager.Messages.MSG.MANAGE_AUTHORIZATION_ROUTES;
        }

        private void ConfigureTab()
        {
            this.webTab.Font.Size = FontUnit.Point(8);
            this.webTab.Font.Name = "Verdana";
            // A tab change makes no server round trip; the client handler named below does all the
            // navigation.
            this.webTab.AutoPostBack = false;
            this.webTab.Width = Unit.Percentage(99);
            this.webTab.Height = Unit.Pixel(24);
            this.webTab.BorderWidth = Unit.Pixel(1);
            this.webTab.BorderStyle = BorderStyle.Solid;
            this.webTab.BorderColor = System.Drawing.Color.LightGray;
            this.webTab.BorderDetails.StyleRight = BorderStyle.None;
            this.webTab.BorderDetails.StyleLeft = BorderStyle.None;
            this.webTab.BorderDetails.StyleBottom = BorderStyle.None;
            this.webTab.DefaultTabStyle.Height = Unit.Pixel(22);
            this.webTab.DefaultTabStyle.Width = Unit.Pixel(160);
            this.webTab.DefaultTabStyle.BackColor = System.Drawing.Color.FromArgb(0xF7F7F7);
            this.webTab.DefaultTabStyle.Padding.Top = Unit.Pixel(2);
            this.webTab.DefaultTabStyle.ForeColor = System.Drawing.Color.FromArgb(0x284E98);
            this.webTab.SelectedTabStyle.Padding.Top = Unit.Pixel(2);
            // This name must match the function that BuildScript writes into the page.
            this.webTab.ClientSideEvents.AfterSelectedTabChange = "afterSelectEvent";
            
            this.webTab.ImageDirectory = String.Empty;
            this.webTab.RoundedImage.FillStyle = Infragistics.WebUI.UltraWebTab.RoundedImageStyle.FillLeftToRight;
            this.webTab.RoundedImage.HoverImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Tab.&Res=TabWinXP2.gif";
            this.webTab.RoundedImage.NormalImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Tab.&Res=TabWinXP3.gif";
            this.webTab.RoundedImage.SelectedImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Tab.&Res=TabWinXP1.gif";
            this.webTab.RoundedImage.ShiftOfImages = 2;
            this.webTab.RoundedImage.RightSideWidth = 6;
            this.webTab.RoundedImage.LeftSideWidth = 7;

            // This tab is added first, so it has index 0, which afterSelectEvent maps to the
            // employee frame page. The key reuses the localized text, so any lookup by key depends
            // on the current language strings.
            Tab tab = new Tab();
            tab.Text = ResourceManager.Messages.MENU.INDIVIDUAL_EMPLOYEE;
            tab.Key = ResourceManager.Messages.MENU.INDIVIDUAL_EMPLOYEE;
            tab.Tooltip = ResourceManager.Messages.TOOLTIP.INDIVIDUAL_EMPLOYEE_ROUTES;
            tab.ContentPane.BorderStyle = BorderStyle.None;
            this.webTab.Tabs.Add(tab);

            // Index 1, mapped to the hierarchy frame page.
            tab = new Tab();
            tab.Text = ResourceManager.Messages.MENU.HIERARCHY;
            tab.Key = ResourceManager.Messages.MENU.HIERARCHY;
            tab.Tooltip = ResourceManager.Messages.TOOLTIP.EMPLOYEE_HIERARCHY_ROUTES;
            tab.ContentPane.BorderStyle = BorderStyle.None;
            this.webTab.Tabs.Add(tab);

            // Index 2, mapped to the catch-all frame page.
            tab = new Tab();
            tab.Text = ResourceManager.Messages.MENU.CATCH_ALL;
            tab.Key = ResourceManager.Messages.MENU.CATCH_ALL;
            tab.Tooltip = ResourceManager.Messages.TOOLTIP.CATCH_ALL_ROUTES;
            tab.ContentPane.BorderStyle = BorderStyle.None;
            this.webTab.Tabs.Add(tab);
        }
        #endregion Methods

        #region Script Methods

        private void BuildScript()
        {
            // The key "sb" names this block among the page's startup scripts; the block is not
            // built when one is already recorded under that key.
            if (!this.ClientScript.IsStartupScriptRegistered("sb"))
            {
                StringBuilder sb = new StringBuilder();

                sb.Append("<script>");
                // The handler receives the tab control, the newly selected tab and the event
                // object, and uses only the tab's index.
                sb.Append("function afterSelectEvent(owner,tabItem,evnt) ");
                sb.Append("{ ");
                sb.Append("\tswitch (tabItem.getIndex()) ");
                sb.Append("\t{ ");
                sb.Append("\t\tcase 0: ");
                // UrlBase is spliced into a single-quoted script string, giving UrlBase followed
                // by /Authorization/AuthorizationRoutesEmployeeFrame.aspx. The page must sit in a
                // frameset that has a frame named AuthorizationRoutesMain.
                sb.Append("\t\t\tparent.AuthorizationRoutesMain.location.href='" + UrlBase + "/Authorization/AuthorizationRoutesEmployeeFrame.aspx'; ");
                sb.Append("\t\t\tbreak; ");
                sb.Append("\t\tcase 1: ");
                sb.Append("\t\t\tparent.AuthorizationRoutesMain.location.href='" + UrlBase + "/Authorization/AuthorizationRoutesHierarchyFrame.aspx'; ");
                sb.Append("\t\t\tbreak; ");
                sb.Append("\t\tcase 2: ");
                sb.Append("\t\t\tparent.AuthorizationRoutesMain.location.href='" + UrlBase + "/Authorization/AuthorizationRoutesCatchAllFrame.aspx'; ");
                sb.Append("\t\t\tbreak; ");
                sb.Append("\t} ");
                sb.Append("} ");

                sb.Append("function setTab(inKey) ");
                sb.Append("{ ");
                // setTab finds the client tab control by its id webTab, indexes its Tabs
                // collection with inKey and selects that entry.
                sb.Append("var ut = igtab_getTabById(\"webTab\"); ");
                sb.Append("var tabs = ut.Tabs; ");
                sb.Append("var t = tabs[inKey]; ");
                sb.Append("ut.setSelectedTab(t); ");
                sb.Append("} ");

                sb.Append("</script>");

                // Startup scripts are rendered just before the form's closing tag, so these
                // functions exist once the tab control's markup has loaded.
                this.ClientScript.RegisterStartupScript(this.GetType(), "sb", sb.ToString());
            }
        }

        #endregion Script Methods
    }
}
