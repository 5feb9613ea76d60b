namespace PelreRia.TrainingNeeds
{
    public partial class TrainingNeedsFrame
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    }
}
