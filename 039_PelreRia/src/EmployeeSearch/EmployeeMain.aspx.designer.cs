namespace PelreRia.EmployeeSearch
{
    public partial class EmployeeMain
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
