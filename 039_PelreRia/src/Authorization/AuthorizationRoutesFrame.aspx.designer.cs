namespace PelreRia.Authorization
{
    public partial class AuthorizationRoutesFrame
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    }
}
