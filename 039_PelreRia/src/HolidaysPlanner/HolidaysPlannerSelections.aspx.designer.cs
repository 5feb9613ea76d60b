namespace PelreRia.HolidaysPlanner
{
    public partial class HolidaysPlannerSelections
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Label lblLocation;
        protected global::System.Web.UI.WebControls.DropDownList ddlLocation;
        protected global::System.Web.UI.WebControls.Label lblDepartment;
        protected global::System.Web.UI.WebControls.DropDownList ddlDepartment;
        protected global::System.Web.UI.WebControls.Label lblStartDate;
        protected global::Infragistics.WebUI.WebSchedule.WebDateChooser calStartDate;
        protected global::System.Web.UI.WebControls.Label lblEndDate;
        protected global::Infragistics.WebUI.WebSchedule.WebDateChooser calEndDate;
        protected global::System.Web.UI.WebControls.CheckBox chkShowHolidays;
        protected global::System.Web.UI.WebControls.CheckBox chkShowAbsences;
        protected global::System.Web.UI.WebControls.CheckBox chkShowCourses;
    }
}
