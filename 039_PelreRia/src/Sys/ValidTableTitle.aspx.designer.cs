namespace PelreRia.Sys
{
    public partial class ValidTableTitle
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::PelreRia.TitleLabel titleLabel;
    }
}
