namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// A enum that defines textures available in Ultragauge.
	/// </summary>
	public enum Texture
	{
		/// <summary>
		/// Arrow
		/// </summary>
		Arrow = 0,

		/// <summary>
		/// Bars
		/// </summary>
		Bars = 1,

		/// <summary>
		/// Blocks
		/// </summary>
		Blocks = 2,

		/// <summary>
		/// Boxes
		/// </summary>
		Boxes = 3,

		/// <summary>
		/// Button
		/// </summary>
		Button = 4, 

		/// <summary>
		/// Canvas
		/// </summary>
		Canvas = 5, 

		/// <summary>
		/// Carpet
		/// </summary>
		Carpet = 6, 

		/// <summary>
		/// Circle
		/// </summary>
		Circle = 7, 

		/// <summary>
		/// Cloud
		/// </summary>
		Cloud = 8, 

		/// <summary>
		/// Crackle
		/// </summary>
		Crackle = 9,

		/// <summary>
		/// CrownJewels
		/// </summary>
		CrownJewels = 10, 

		/// <summary>
		/// DarkGrain
		/// </summary>
		DarkGrain = 11,

		/// <summary>
		/// Diamonds
		/// </summary>
		Diamonds = 12, 

		/// <summary>
		/// Eye
		/// </summary>
		Eye = 13, 

		/// <summary>
		/// FabricA
		/// </summary>
		FabricA = 14, 

		/// <summary>
		/// FabricB
		/// </summary>
		FabricB = 15, 

		/// <summary>
		/// GrainA
		/// </summary>
		GrainA = 16, 

		/// <summary>
		/// GrainB
		/// </summary>
		GrainB = 17, 

		/// <summary>
		/// GrainC
		/// </summary>
		GrainC = 18, 

		/// <summary>
		/// Grate
		/// </summary>
		Grate = 19, 

		/// <summary>
		/// Horizontal
		/// </summary>
		Horizontal = 20, 

		/// <summary>
		/// LightGrain
		/// </summary>
		LightGrain = 21,

		/// <summary>
		/// MetalCurtains
		/// </summary>
		MetalCurtains = 22, 

		/// <summary>
		/// MoltenRock
		/// </summary>
		MoltenRock = 23, 

		/// <summary>
		/// Needles
		/// </summary>
		Needles = 24, 

		/// <summary>
		/// Nubs
		/// </summary>
		Nubs = 25, 

		/// <summary>
		/// PaperTowel
		/// </summary>
		PaperTowel = 26,

		/// <summary>
		/// Rings
		/// </summary>
		Rings = 27, 

		/// <summary>
		/// Speckle
		/// </summary>
		Speckle = 28, 

		/// <summary>
		/// Staples
		/// </summary>
		Staples = 29, 

		/// <summary>
		/// TVStatic
		/// </summary>
		TVStatic = 30, 

		/// <summary>
		/// TreeRoots
		/// </summary>
		TreeRoots = 31, 

		/// <summary>
		/// TwirlA
		/// </summary>
		TwirlA = 32,

		/// <summary>
		/// TwirlB
		/// </summary>
		TwirlB = 33, 

		/// <summary>
		/// Vague
		/// </summary>
		Vague = 34,

		/// <summary>
		/// Vertical
		/// </summary>
		Vertical = 35, 

		/// <summary>
		/// Weave
		/// </summary>
		Weave = 36, 

		/// <summary>
		/// Wood
		/// </summary>
		Wood = 37 
	};
}
