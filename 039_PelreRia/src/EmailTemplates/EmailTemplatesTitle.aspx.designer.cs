namespace PelreRia.EmailTemplates
{
    public partial class EmailTemplatesTitle
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected TitleLabel titleLabel;
    }
}
