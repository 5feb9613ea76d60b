namespace PelreRia.TrainingProfiles
{
    public partial class TrainingProfilesTitle
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected TitleLabel titleLabel;
    }
}
