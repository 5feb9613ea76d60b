namespace PelreRia.EmployeeTraining
{
    public partial class EmployeeTrainingDetailsNotLicenced
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm frmEmployeeAbsenceDetails;
        protected global::PelreRia.TitleLabel titleLabel;
        protected global::System.Web.UI.WebControls.Label lblTitleDate;
        protected global::System.Web.UI.WebControls.Label lblDate;
        protected global::System.Web.UI.WebControls.Label lblTitleEndDate;
        protected global::System.Web.UI.WebControls.Label lblEndDate;
        protected global::System.Web.UI.WebControls.Label lblTitleCourse;
        protected global::System.Web.UI.WebControls.Label lblCourse;
        protected global::System.Web.UI.WebControls.Label lblTitleDuration;
        protected global::System.Web.UI.WebControls.Label lblDuration;
        protected global::System.Web.UI.WebControls.Label lblTitleInternalExternal;
        protected global::System.Web.UI.WebControls.Label lblInternalExternal;
        protected global::System.Web.UI.WebControls.Label lblTitleCost;
        protected global::System.Web.UI.WebControls.Label lblCost;
        protected global::System.Web.UI.WebControls.Label lblTitleExpenses;
        protected global::System.Web.UI.WebControls.Label lblExpenses;
        protected global::System.Web.UI.WebControls.Label lblTitleCPDHours;
        protected global::System.Web.UI.WebControls.Label lblCPDHours;
        protected global::System.Web.UI.WebControls.Label lblTitleExpiryDate;
        protected global::System.Web.UI.WebControls.Label lblExpiryDate;
        protected global::System.Web.UI.WebControls.Label lblTitleNotes;
        protected global::System.Web.UI.WebControls.Label lblNotes;
        protected global::ServerControls.MsgBox.MsgBox MsgBox;
    }
}
