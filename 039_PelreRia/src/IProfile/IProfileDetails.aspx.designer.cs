namespace PelreRia.IProfile
{
    public partial class IProfileDetails
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm frmIProfileDetails;
        protected TitleLabel titleLabel;
        protected global::System.Web.UI.WebControls.Label lblProfileType;
        protected global::System.Web.UI.WebControls.DropDownList ddlProfileType;
        protected global::System.Web.UI.WebControls.Label lblAllowPersonalUpdate;
        protected global::System.Web.UI.WebControls.CheckBox chkAllowPersonalUpdate;
        protected global::System.Web.UI.WebControls.Label lblAllowEmergencyUpdate;
        protected global::System.Web.UI.WebControls.CheckBox chkAllowEmergencyUpdate;
        protected global::System.Web.UI.WebControls.Label lblAllowContactsUpdate;
        protected global::System.Web.UI.WebControls.CheckBox chkAllowContactsUpdate;
        protected global::System.Web.UI.WebControls.Label lblAllowAbsencesUpdate;
        protected global::System.Web.UI.WebControls.CheckBox chkAllowAbsencesUpdate;
        protected global::System.Web.UI.WebControls.Label lblAllowHolidaysUpdate;
        protected global::System.Web.UI.WebControls.CheckBox chkAllowHolidaysUpdate;
        protected global::System.Web.UI.WebControls.Label lblAllowRequest;
        protected global::System.Web.UI.WebControls.CheckBox chkAllowRequest;
        protected global::Infragistics.WebUI.WebDataInput.WebImageButton btnSave;
        protected global::Infragistics.WebUI.WebDataInput.WebImageButton btnDelete;
        protected global::Infragistics.WebUI.WebDataInput.WebImageButton btnCancel;
        protected global::ServerControls.MsgBox.MsgBox MsgBox;
    }
}
