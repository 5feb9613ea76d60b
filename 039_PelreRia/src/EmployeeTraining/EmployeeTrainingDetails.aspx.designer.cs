namespace PelreRia.EmployeeTraining
{
    public partial class EmployeeTrainingDetails
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm frmEmployeeAbsenceDetails;
        protected global::PelreRia.TitleLabel titleLabel;
        protected global::System.Web.UI.WebControls.Label lblTitleDate;
        protected global::System.Web.UI.WebControls.Label lblDate;
        protected global::System.Web.UI.WebControls.Label lblTitleCourse;
        protected global::System.Web.UI.WebControls.Label lblCourse;
        protected global::System.Web.UI.WebControls.Label lblTitleDuration;
        protected global::System.Web.UI.WebControls.Label lblDuration;
        protected global::System.Web.UI.WebControls.Label lblTitleInternalExternal;
        protected global::System.Web.UI.WebControls.Label lblInternalExternal;
        protected global::System.Web.UI.WebControls.Label lblTitleCPDHours;
        protected global::System.Web.UI.WebControls.Label lblCPDHours;
        protected global::System.Web.UI.WebControls.Label lblTitleStatus;
        protected global::System.Web.UI.WebControls.Label lblStatus;
        protected global::ServerControls.MsgBox.MsgBox MsgBox;
    }
}
