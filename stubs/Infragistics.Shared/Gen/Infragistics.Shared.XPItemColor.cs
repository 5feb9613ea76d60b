namespace Infragistics.Shared
{
	public partial class XPItemColor
	{
		public static global::System.Drawing.Color HighlightMouseOver { get; set; }
		public static global::System.Drawing.Color HighlightStateToolPressed { get; set; }
		public static global::System.Drawing.Color HighlightMouseDown { get; set; }
		public static global::System.Drawing.Color HighlightBorder { get; set; }
		public static global::System.Drawing.Color MenuDroppedBackColor { get; set; }
	}
}
