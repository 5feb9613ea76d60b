namespace PelreRia.Authorization
{
    public partial class AuthorizationRoutesTree
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::Infragistics.WebUI.UltraWebNavigator.UltraWebTree webTree;
    }
}
