namespace PelreRia.MainMenu
{
    public partial class AdminMenu
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.HtmlControls.HtmlTable AdminMenuTable;

        protected global::System.Web.UI.WebControls.Image RequestGroups;

        protected global::System.Web.UI.WebControls.Image DeleteHolRequests;

        protected global::System.Web.UI.WebControls.Image EmailSettings;

        protected global::System.Web.UI.WebControls.Image EmailTemplates;

        protected global::System.Web.UI.WebControls.Image UserMaintenance;

        protected global::System.Web.UI.WebControls.Image UserProfileMaintenance;
    }
}
