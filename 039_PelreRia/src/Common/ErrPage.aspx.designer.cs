namespace PelreRia.Common
{
    public partial class ErrPage
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Label lblErrorMsg;
    }
}
