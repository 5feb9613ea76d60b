namespace PelreRia.EmployeeAbsence
{
    public partial class EmployeeAbsenceGraph
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::Infragistics.WebUI.UltraWebChart.UltraChart webChart;
    }
}
