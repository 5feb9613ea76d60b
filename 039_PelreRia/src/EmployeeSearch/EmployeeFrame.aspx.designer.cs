namespace PelreRia.EmployeeSearch
{
    public partial class EmployeeFrame
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    }
}
