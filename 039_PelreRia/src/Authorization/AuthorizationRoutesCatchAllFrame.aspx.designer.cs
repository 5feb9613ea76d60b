namespace PelreRia.Authorization
{
    public partial class AuthorizationRoutesCatchAllFrame
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    }
}
