// Missing piece written from its callers: the members of the class Infragistics.Win.NativeWindowMethods
// that they use and the part's own files do not hold, and the types declared with it.
namespace Infragistics.Win
{
	public partial class NativeWindowMethods
	{
		public const int WM_LBUTTONDOWN = 513;
		public const int WM_RBUTTONDOWN = 516;
		public const int WM_MBUTTONDOWN = 519;
		public const int WM_NCLBUTTONDOWN = 161;
		public const int WM_NCRBUTTONDOWN = 164;
		public const int WM_NCMBUTTONDOWN = 167;
		public const int WM_KEYDOWN = 256;
		public const int WM_SYSKEYDOWN = 260;
		public const int VK_MENU = 18;
		public static char VKeyToAscii(global::System.IntPtr wParam) {  return default(char); }
		public const int VK_SHIFT = 16;
		public const int VK_CONTROL = 17;
		public const int VK_ESCAPE = 27;
		public const int VK_TAB = 9;
		public const int VK_RETURN = 13;
		public const int VK_PRIOR = 33;
		public const int VK_NEXT = 34;
		public const int VK_END = 35;
		public const int VK_HOME = 36;
		public const int VK_LEFT = 37;
		public const int VK_UP = 38;
		public const int VK_RIGHT = 39;
		public const int VK_DOWN = 40;
		public const int VK_BACK = 8;
		public const int VK_F1 = 112;
		public const int VK_F2 = 113;
		public const int VK_F3 = 114;
		public const int VK_F4 = 115;
		public const int VK_F5 = 116;
		public const int VK_F6 = 117;
		public const int VK_F7 = 118;
		public const int VK_F8 = 119;
		public const int VK_F9 = 120;
		public const int VK_F10 = 121;
		public const int VK_F11 = 122;
		public const int VK_F12 = 123;
		public const int VK_SPACE = 32;
		public const int VK_APPS = 93;
		public const int WM_KEYUP = 257;
		public const int WM_SYSKEYUP = 261;
		public const int WM_MOUSEWHEEL = 522;
		public static object GetCurrentThreadIdApi() {  return default(object); }
		public static global::System.IntPtr SetWindowsHookExApi(WH_HOOK hookType, HookProc hookCallBack, int p2, object p3) {  return default(global::System.IntPtr); }
		public static void UnhookWindowsHookExApi(global::System.IntPtr hookHandle) {  }
		public const int WM_NCCALCSIZE = 131;
		public static int CallNextHookExApi(global::System.IntPtr hookHandle, int ncode, global::System.IntPtr wParam, global::System.IntPtr lParam) {  return default(int); }
		public static void PostMessageApi(global::System.IntPtr handle, int msg, global::System.IntPtr wParam, global::System.IntPtr lParam) {  }
		public static global::System.IntPtr GetSystemMenuApi(global::System.IntPtr handle, bool p1) {  return default(global::System.IntPtr); }
		public static int GetMenuString(global::System.IntPtr hMenu, uint p1, global::System.Text.StringBuilder buff, int capacity, int p4) {  return default(int); }
		public const int WM_CREATE = 1;
		public const int WM_DESTROY = 2;
		public const int WM_ERASEBKGND = 20;
		public const int WM_SHOWWINDOW = 24;
		public const int WM_GETMINMAXINFO = 36;
		public static global::System.Windows.Forms.FormWindowState GetWindowState(global::System.Windows.Forms.Form gmmiOwnerForm) {  return default(global::System.Windows.Forms.FormWindowState); }
		public const int SWP_NOSIZE = 1;
		public const int WM_WINDOWPOSCHANGED = 71;
		public const int WM_STYLECHANGED = 125;
		public const int GWL_STYLE = -16;
		public const int WS_SYSMENU = 524288;
		public static bool IsDWMCompositionEnabled { get; set; }
		public const int WM_NCHITTEST = 132;
		public const int WM_NCPAINT = 133;
		public const int WM_NCACTIVATE = 134;
		public const int HTCAPTION = 2;
		public const int WM_ENTERSIZEMOVE = 561;
		public const int WM_EXITSIZEMOVE = 562;
		public static int GetWindowLongApi(global::System.IntPtr hWnd, object gWL_STYLE) {  return default(int); }
		public static void SetWindowLongApi(global::System.IntPtr hWnd, object gWL_STYLE, int newStyleBits) {  }
		public const int WS_CAPTION = 12582912;
		public const int GWL_EXSTYLE = -14;
		public static void AdjustWindowRectExApi(ref global::Infragistics.Win.NativeWindowMethods.RECT rect, int windowBits, bool formHasMenu, int windowExBits) {  }
		public delegate int HookProc( int ncode, global::System.IntPtr wParam, global::System.IntPtr lParam );
		[global::System.Runtime.InteropServices.StructLayout( global::System.Runtime.InteropServices.LayoutKind.Sequential )]
		public struct CWPSTRUCT
		{
			public global::System.IntPtr lparam;
			public global::System.IntPtr wparam;
			public int message;
			public global::System.IntPtr hwnd;
		}
		[global::System.Runtime.InteropServices.StructLayout( global::System.Runtime.InteropServices.LayoutKind.Sequential )]
		public struct POINT
		{
			public int X;
			public int Y;
		}
		[global::System.Runtime.InteropServices.StructLayout( global::System.Runtime.InteropServices.LayoutKind.Sequential )]
		public struct MINMAXINFO
		{
			public POINT ptReserved;
			public POINT ptMaxSize;
			public POINT ptMaxPosition;
			public POINT ptMinTrackSize;
			public POINT ptMaxTrackSize;
		}
		[global::System.Runtime.InteropServices.StructLayout( global::System.Runtime.InteropServices.LayoutKind.Sequential )]
		public struct WINDOWPOS
		{
			public global::System.IntPtr hwnd;
			public global::System.IntPtr hwndInsertAfter;
			public int x;
			public int y;
			public int cx;
			public int cy;
			public int flags;
		}
		[global::System.Runtime.InteropServices.StructLayout( global::System.Runtime.InteropServices.LayoutKind.Sequential )]
		public struct STYLESTRUCT
		{
			public int styleOld;
			public int styleNew;
		}
		[global::System.Runtime.InteropServices.StructLayout( global::System.Runtime.InteropServices.LayoutKind.Sequential )]
		public struct RECT
		{
			public int left;
			public int top;
			public int right;
			public int bottom;
			public RECT( int left, int top, int right, int bottom ) { this.left = left; this.top = top; this.right = right; this.bottom = bottom; }
			public global::System.Drawing.Rectangle Rect { get { return global::System.Drawing.Rectangle.FromLTRB( this.left, this.top, this.right, this.bottom ); } }
		}
		[global::System.Runtime.InteropServices.StructLayout( global::System.Runtime.InteropServices.LayoutKind.Sequential )]
		public struct NCCALCSIZE_PARAMS
		{
			public RECT rectProposed;
			public RECT rectBeforeMove;
			public RECT rectClientBeforeMove;
			public global::System.IntPtr ptrWindowPos;
		}
		public enum WH_HOOK
		{
			WH_CALLWNDPROC = 4,
		}
	}
}
