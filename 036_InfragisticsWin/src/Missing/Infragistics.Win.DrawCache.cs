// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.DrawCache that the part's own
// files call and the component family's absent base would supply.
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
