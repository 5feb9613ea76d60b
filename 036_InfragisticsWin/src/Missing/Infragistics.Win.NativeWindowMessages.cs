// Stand-in for the Windows hit-test codes the toolbars answer to WM_NCHITTEST, written from their
// callers (values are the Windows API's).
namespace Infragistics.Win
{
	/// <summary>
	/// Hit-test results of the window's sizing borders.
	/// </summary>
	public static class NativeWindowMessages
	{
		public const int HTLEFT = 10;
		public const int HTRIGHT = 11;
		public const int HTTOP = 12;
		public const int HTTOPLEFT = 13;
		public const int HTTOPRIGHT = 14;
		public const int HTBOTTOM = 15;
		public const int HTBOTTOMLEFT = 16;
		public const int HTBOTTOMRIGHT = 17;
	}
}
