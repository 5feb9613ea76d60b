namespace PelreRia.Authorization
{
    public partial class AuthorizationRoutesCatchAllAdministration
    {
        protected global::Microsoft.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.HtmlControls.HtmlForm frmAuthorizationRoutesCatchAllAdministration;

        protected global::PelreRia.TitleLabel titleLabel;

        protected global::Microsoft.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.Label lblRequestType;

        protected global::System.Web.UI.WebControls.DropDownList ddlRequestType;

        protected global::System.Web.UI.WebControls.Label lblAuthorizationGroup;

        protected global::System.Web.UI.WebControls.DropDownList ddlAuthorizationGroup;

        protected global::System.Web.UI.WebControls.Label lblAuthorizedByManager;

        protected global::System.Web.UI.WebControls.CheckBox chkAuthorizedByManager;

        protected global::Infragistics.WebUI.WebDataInput.WebImageButton btnSave;

        protected global::Infragistics.WebUI.WebDataInput.WebImageButton btnDelete;

        protected global::Infragistics.WebUI.WebDataInput.WebImageButton btnCancel;

        protected global::ServerControls.MsgBox.MsgBox MsgBox;
    }
}
