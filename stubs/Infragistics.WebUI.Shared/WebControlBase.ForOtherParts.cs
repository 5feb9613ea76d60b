// Stand-in for Infragistics.WebUI.WebControls.WebControlBase of the Infragistics.WebUI.Shared assembly,
// added for part 021 (WebAsyncRefreshPanel): the control search it calls.
namespace Infragistics.WebUI.WebControls
{
	using System.Web.UI;

	/// <summary>Helpers of the web controls.</summary>
	public abstract class WebControlBase
	{
		/// <summary>The control with the given id or unique id under parent (searched in depth), or null.</summary>
		public static Control FindControl(Control parent, string id)
		{
			if (parent == null || id == null || id.Length == 0)
				return null;
			Control c = parent.FindControl(id);
			if (c != null)
				return c;
			foreach (Control child in parent.Controls)
			{
				if (child.ID == id || child.UniqueID == id || child.ClientID == id)
					return child;
				c = FindControl(child, id);
				if (c != null)
					return c;
			}
			return null;
		}
	}
}
