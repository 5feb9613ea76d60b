// Stand-in for the toolbars manager's window helpers, written from their callers in the message
// filter and the form subclasser.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// Window helpers of the toolbars manager.
	/// </summary>
	internal static class ToolbarsManagerUtilities
	{
		/// <summary>
		/// The point packed in a mouse message's LParam (signed low word x, signed high word y).
		/// </summary>
		public static Point PointFromLParam( IntPtr lParam )
		{
			long value = lParam.ToInt64();

			return new Point( (short)( value & 0xFFFF ), (short)( ( value >> 16 ) & 0xFFFF ) );
		}

		/// <summary>
		/// The control whose window has the handle, or null.
		/// </summary>
		public static Control ControlFromHandle( IntPtr handle )
		{
			return Control.FromHandle( handle );
		}

		/// <summary>
		/// The MDI parent form of the form, or null.
		/// </summary>
		public static Form GetMdiParent( Form form )
		{
			return form.MdiParent;
		}
	}
}
