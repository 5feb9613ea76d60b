// Missing piece written from its callers: the members of the class Infragistics.Win.DrawCache that they
// use and the part's own files do not hold, and the types declared with it.
namespace Infragistics.Win
{
	public partial class DrawCache
	{
		/// <summary>
		/// The kinds of pen UIElementDrawParams.GetPen hands out.
		/// </summary>
		public enum PenType
		{
			/// <summary>A solid pen of the colour.</summary>
			Solid,

			/// <summary>A pen drawn with a hatch brush of the colour.</summary>
			HatchBrushBackColorShape,
		}
	}
}
