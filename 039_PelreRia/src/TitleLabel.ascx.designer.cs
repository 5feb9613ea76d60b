namespace PelreRia
{
    public partial class TitleLabel
    {
        protected global::System.Web.UI.HtmlControls.HtmlTableRow TableRow;

        protected global::System.Web.UI.WebControls.Image img;

        protected global::System.Web.UI.WebControls.Label lbl;

        protected global::System.Web.UI.WebControls.Label lblTip;
    }
}
