namespace PelreRia
{
    public partial class _Default
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlTitle pageTitle;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
