namespace Infragistics.Win
{
	public partial class ThemedWindow
	{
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
