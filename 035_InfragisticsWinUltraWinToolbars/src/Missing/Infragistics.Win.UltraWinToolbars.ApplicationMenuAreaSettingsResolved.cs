// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.ApplicationMenuAreaSettingsResolved that they use and the part's own
// files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// The settings an application menu area shows its tools with, once resolved.
	/// </summary>
	public class ApplicationMenuAreaSettingsResolved
	{
		private ApplicationMenuArea area;

		internal ApplicationMenuAreaSettingsResolved( ApplicationMenuArea area )
		{
			this.area = area;
		}

		/// <summary>
		/// How the area's tools show image and text: nothing on the area sets it, so each tool type
		/// shows its own default.
		/// </summary>
		public ToolDisplayStyle ToolDisplayStyleResolved
		{
			get { return ToolDisplayStyle.DefaultForToolType; }
		}

		/// <summary>
		/// The application menu's tool area shows its tools with large images.
		/// </summary>
		public bool UseLargeImagesResolved
		{
			get { return true; }
		}
	}
}
