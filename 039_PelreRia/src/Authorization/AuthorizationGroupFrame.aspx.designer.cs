namespace PelreRia.Authorization
{
    public partial class AuthorizationGroupFrame
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    }
}
