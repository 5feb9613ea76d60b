// Stand-in for the Atlas (ASP.NET AJAX preview) controls of Microsoft.Web.UI that the web app (039)
// declares: they hand on to System.Web.Extensions' ScriptManager, UpdatePanel and UpdateProgress,
// which do the partial-page updates.
namespace Microsoft.Web.UI
{
	/// <summary>The page's script manager (partial rendering on).</summary>
	public class ScriptManager : System.Web.UI.ScriptManager
	{
		public ScriptManager()
		{
			this.EnablePartialRendering = true;
		}
	}

	/// <summary>A region of the page that is updated without a full postback.</summary>
	public class UpdatePanel : System.Web.UI.UpdatePanel
	{
	}

	/// <summary>Shows its ProgressTemplate while an update is running.</summary>
	public class UpdateProgress : System.Web.UI.UpdateProgress
	{
	}
}
