using PelreRia.Common.Classes;

namespace PelreRia.EmployeeChangeRequests
{
    public partial class EmployeeChangeRequestsDetails
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm frmEmployeeContactsDetails;

        protected TitleLabel titleLabel;

        protected global::Infragistics.WebUI.UltraWebGrid.UltraWebGrid webGrid;

        protected global::System.Web.UI.WebControls.Label lblRequestType;

        protected global::Infragistics.WebUI.WebDataInput.WebImageButton btnApprove;

        protected global::Infragistics.WebUI.WebDataInput.WebImageButton btnReject;

        protected global::ServerControls.MsgBox.MsgBox MsgBox;
    }
}
