namespace PelreRia.Sys
{
    public partial class HolidayYearDetails
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm frmHolidayYearDetails;
        protected global::PelreRia.TitleLabel titleLabel;
        protected global::System.Web.UI.WebControls.Label lblHolidayYearProfile;
        protected global::System.Web.UI.WebControls.DropDownList ddlHolidayYearProfile;
        protected global::System.Web.UI.WebControls.Label lblYearNo;
        protected global::System.Web.UI.WebControls.TextBox txtYearNo;
        protected global::System.Web.UI.WebControls.Label lblStartDate;
        protected global::Infragistics.WebUI.WebSchedule.WebDateChooser calStartDate;
        protected global::System.Web.UI.WebControls.Label lblEndDate;
        protected global::Infragistics.WebUI.WebSchedule.WebDateChooser calEndDate;
        protected global::Infragistics.WebUI.WebDataInput.WebImageButton btnSave;
        protected global::Infragistics.WebUI.WebDataInput.WebImageButton btnDelete;
        protected global::Infragistics.WebUI.WebDataInput.WebImageButton btnCancel;
        protected global::ServerControls.MsgBox.MsgBox MsgBox;
    }
}
