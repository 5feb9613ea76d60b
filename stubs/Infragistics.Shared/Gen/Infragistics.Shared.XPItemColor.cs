// Stand-in for the Infragistics.Shared library (outside code no registry serves): the XP-style highlight colours
// the toolbar tools (035) draw with, taken from the system colours.
namespace Infragistics.Shared
{
	public partial class XPItemColor
	{
		public static global::System.Drawing.Color HighlightMouseOver { get { return global::System.Windows.Forms.ControlPaint.LightLight(global::System.Drawing.SystemColors.Highlight); } }
		public static global::System.Drawing.Color HighlightStateToolPressed { get { return global::System.Windows.Forms.ControlPaint.Light(global::System.Drawing.SystemColors.Highlight); } }
		public static global::System.Drawing.Color HighlightMouseDown { get { return global::System.Windows.Forms.ControlPaint.Light(global::System.Drawing.SystemColors.Highlight, 0.5f); } }
		public static global::System.Drawing.Color HighlightBorder { get { return global::System.Drawing.SystemColors.Highlight; } }
		public static global::System.Drawing.Color MenuDroppedBackColor { get { return global::System.Drawing.SystemColors.ControlLight; } }
	}
}
