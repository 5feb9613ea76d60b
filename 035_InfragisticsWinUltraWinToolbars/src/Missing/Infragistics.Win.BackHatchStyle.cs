// Stand-in for the hatch styles of an appearance's background, written from the toolbars' callers.
namespace Infragistics.Win
{
	/// <summary>
	/// The hatch drawn over an element's background.
	/// </summary>
	internal enum BackHatchStyle
	{
		/// <summary>No hatch.</summary>
		None,

		/// <summary>Every second pixel hatched.</summary>
		Percent50,
	}
}
