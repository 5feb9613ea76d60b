// Missing piece written from its callers: the members of the class Infragistics.Win.ThemedWindow that
// they use and the part's own files do not hold, and the types declared with it.
namespace Infragistics.Win
{
	public partial class ThemedWindow
	{
		/// <summary>
		/// The window theme's colour for the id; the system colour when no theme paints it.
		/// </summary>
		public global::System.Drawing.Color GetThemeSystemColor(global::Infragistics.Win.SystemColor color)
		{
			switch ( color )
			{
				case global::Infragistics.Win.SystemColor.WindowTitleTextInactive:
					return global::System.Drawing.SystemColors.InactiveCaptionText;
				default:
					return global::System.Drawing.SystemColors.ActiveCaptionText;
			}
		}

		/// <summary>
		/// The size of a caption button of a window (of a tool window when toolWindow is true).
		/// </summary>
		public global::System.Drawing.Size GetCaptionButtonSize(global::Infragistics.Win.ThemedWindow.SystemButtonType buttonType, bool toolWindow)
		{
			return toolWindow ? global::System.Windows.Forms.SystemInformation.ToolWindowCaptionButtonSize : global::System.Windows.Forms.SystemInformation.CaptionButtonSize;
		}

		public enum SystemButtonType
		{
			Close = 0,
			Maximize = 1,
			Minimize = 2,
			Restore = 3,
		}
	}
}
