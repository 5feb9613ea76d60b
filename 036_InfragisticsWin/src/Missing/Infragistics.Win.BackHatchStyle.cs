// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.BackHatchStyle that the part's own
// files call and the component family's absent base would supply.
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
