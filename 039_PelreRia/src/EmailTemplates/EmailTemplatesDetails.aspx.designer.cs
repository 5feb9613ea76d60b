namespace PelreRia.EmailTemplates
{
    public partial class EmailTemplatesDetails
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected TitleLabel titleLabel;
        protected global::System.Web.UI.WebControls.Label lblEmailTemplateName;
        protected global::System.Web.UI.WebControls.TextBox txtEmailTemplateName;
        protected global::System.Web.UI.WebControls.Label lblSubject;
        protected global::System.Web.UI.WebControls.TextBox txtSubjectText;
        protected global::System.Web.UI.WebControls.Label lblBody;
        protected global::System.Web.UI.WebControls.TextBox txtBodyText;
        protected global::System.Web.UI.WebControls.Label lblPlaceholderBody;
        protected global::System.Web.UI.WebControls.Label lblDetailText;
        protected global::System.Web.UI.WebControls.CheckBox chkShowChangedDetails;
        protected global::System.Web.UI.WebControls.Label lblPlaceholderDetails;
        protected global::Infragistics.WebUI.WebDataInput.WebImageButton btnSave;
        protected global::Infragistics.WebUI.WebDataInput.WebImageButton btnCancel;
        protected global::ServerControls.MsgBox.MsgBox MsgBox;
    }
}
