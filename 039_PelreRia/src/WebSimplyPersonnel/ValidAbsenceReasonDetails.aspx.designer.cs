namespace WebSimplyPersonnel
{
    public partial class ValidAbsenceReasonDetails
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm wfmValidAbsenceReasonDetails;
        protected global::PelreRia.TitleLabel titleLabel;
        protected global::System.Web.UI.WebControls.Label lblReason;
        protected global::System.Web.UI.WebControls.TextBox txtReason;
        protected global::System.Web.UI.WebControls.Label lblBradfordFactor;
        protected global::System.Web.UI.WebControls.CheckBox chkBradfordFactor;
        protected global::System.Web.UI.WebControls.Label lblInUse;
        protected global::System.Web.UI.WebControls.CheckBox chkInUse;
        protected global::Infragistics.WebUI.WebDataInput.WebImageButton btnSave;
        protected global::Infragistics.WebUI.WebDataInput.WebImageButton btnDelete;
        protected global::Infragistics.WebUI.WebDataInput.WebImageButton btnCancel;
        protected global::ServerControls.MsgBox.MsgBox MsgBox;
    }
}
