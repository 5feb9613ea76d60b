namespace PelreRia.Sys
{
    public partial class ValidTableDetails
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm frmValidTableDetails;
        protected global::PelreRia.TitleLabel titleLabel;
        protected global::System.Web.UI.WebControls.Label lblKeyfield;
        protected global::System.Web.UI.WebControls.TextBox txtKeyfield;
        protected global::Infragistics.WebUI.WebDataInput.WebImageButton btnSave;
        protected global::Infragistics.WebUI.WebDataInput.WebImageButton btnDelete;
        protected global::Infragistics.WebUI.WebDataInput.WebImageButton btnCancel;
        protected global::ServerControls.MsgBox.MsgBox MsgBox;
    }
}
