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
