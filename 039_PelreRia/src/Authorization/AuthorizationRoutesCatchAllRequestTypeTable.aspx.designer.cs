namespace PelreRia.Authorization
{
    public partial class AuthorizationRoutesCatchAllRequestTypeTable
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected TitleLabel titleLabel;
        protected global::Infragistics.WebUI.UltraWebGrid.UltraWebGrid webGrid;
        protected global::System.Web.UI.WebControls.Label lblUserMessage;
        protected global::Infragistics.WebUI.WebDataInput.WebImageButton btnAddNew;
    }
}
