// Missing piece written from its callers: the enum Infragistics.Win.BackHatchStyle with the values they
// name.
namespace Infragistics.Win
{
	/// <summary>
	/// The hatch drawn over an element's background.
	/// </summary>
	public enum BackHatchStyle
	{
		/// <summary>No hatch.</summary>
		None,

		/// <summary>Every second pixel hatched.</summary>
		Percent50,
	}
}
