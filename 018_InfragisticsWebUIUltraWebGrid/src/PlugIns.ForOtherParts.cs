using System.Web.UI;

namespace Infragistics.WebUI.UltraWebGrid
{
	/// <summary>Where a plug-in renders inside the grid.</summary>
	public enum RenderLocation
	{
		Top = 0,
		Bottom = 1
	}

	/// <summary>A renderer a plug-in factory gives the grid (the nav bar's, in part 028): writes its html at its location.</summary>
	public interface IPlugInRender
	{
		RenderLocation Location { get; }
		void Render(HtmlTextWriter writer);
	}
}
