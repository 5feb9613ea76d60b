namespace PelreRia.EmployeeQualifications
{
    public partial class EmployeeQualificationsDetails
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm frmEmployeeAbsenceDetails;
        protected global::PelreRia.TitleLabel titleLabel;
        protected global::System.Web.UI.WebControls.Label lblTitleQualification;
        protected global::System.Web.UI.WebControls.Label lblQualification;
        protected global::System.Web.UI.WebControls.Label lblTitleSubject;
        protected global::System.Web.UI.WebControls.Label lblSubject;
        protected global::System.Web.UI.WebControls.Label lblTitleDatePassed;
        protected global::System.Web.UI.WebControls.Label lblDatePassed;
        protected global::System.Web.UI.WebControls.Label lblTitleGrade;
        protected global::System.Web.UI.WebControls.Label lblGrade;
        protected global::System.Web.UI.WebControls.Label lblTitleEstablishment;
        protected global::System.Web.UI.WebControls.Label lblEstablishment;
        protected global::System.Web.UI.WebControls.Label lblTitleExpiryDate;
        protected global::System.Web.UI.WebControls.Label lblExpiryDate;
        protected global::System.Web.UI.WebControls.Label lblTitleNotes;
        protected global::System.Web.UI.WebControls.Label lblNotes;
        protected global::ServerControls.MsgBox.MsgBox MsgBox;
    }
}
