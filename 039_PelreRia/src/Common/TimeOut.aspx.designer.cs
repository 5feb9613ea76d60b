namespace PelreRia.Common
{
    public partial class TimeOut
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm frmTimeOut;
    }
}
