namespace PelreRia.Sys
{
    public partial class EditUserConfig
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm frmEditUserConfig;
    }
}
