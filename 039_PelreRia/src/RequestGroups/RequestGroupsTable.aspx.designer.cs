namespace PelreRia.RequestGroups
{
    public partial class RequestGroupsTable
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::PelreRia.TitleLabel titleLabel;

        protected global::Infragistics.WebUI.UltraWebGrid.UltraWebGrid webGrid;

        protected global::System.Web.UI.WebControls.Label lblUserMessage;

        protected global::Infragistics.WebUI.WebDataInput.WebImageButton btnAddNew;
    }
}
