// Stand-in for Infragistics.WebUI.Design.NonVisualDesignTimeRenderer of the shared web library, added for
// part 021 (WebPageStyler): the design-time html of a control that shows nothing at run time.
namespace Infragistics.WebUI.Design
{
	using System.Web.UI;
	using System.Web.UI.WebControls;

	/// <summary>
	/// The design-time html of a non-visual control: a placeholder image (the control's embedded image
	/// resource) of the given size, with the control's css.
	/// </summary>
	public class NonVisualDesignTimeRenderer : IProvideDesignTimeHtml
	{
		private string imageResourceName;
		private Control control;
		private Unit width;
		private Unit height;
		private CssStyleCollection cssStyle;

		public NonVisualDesignTimeRenderer(string imageResourceName, Control control, Unit width, Unit height, CssStyleCollection cssStyle)
		{
			this.imageResourceName = imageResourceName;
			this.control = control;
			this.width = width;
			this.height = height;
			this.cssStyle = cssStyle;
		}

		public string GetDesignTimeHtml()
		{
			string url = Infragistics.WebUI.Shared.Util.ClientScript.GetWebResourceUrl(control.Page, control.GetType(), imageResourceName);
			string css = cssStyle == null ? string.Empty : cssStyle.Value;
			return "<img src=\"" + url + "\" alt=\"" + control.ID + "\" style=\"width:" + width.ToString() + ";height:" + height.ToString() + ";"
				+ (css == null ? string.Empty : css) + "\" />";
		}
	}
}
