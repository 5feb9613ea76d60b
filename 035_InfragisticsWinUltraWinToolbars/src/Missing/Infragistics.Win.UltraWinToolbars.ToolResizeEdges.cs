// Missing piece written from its callers: the enum Infragistics.Win.UltraWinToolbars.ToolResizeEdges
// with the values they name.
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// The edges of a tool from which it is resized while customizing.
	/// </summary>
	[System.Flags]
	internal enum ToolResizeEdges
	{
		None = 0,
		Left = 1,
		Top = 2,
		Right = 4,
		Bottom = 8,
	}
}
