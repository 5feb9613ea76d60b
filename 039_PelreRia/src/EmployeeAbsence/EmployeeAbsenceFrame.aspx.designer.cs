namespace PelreRia.EmployeeAbsence
{
    public partial class EmployeeAbsenceFrame
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    }
}
