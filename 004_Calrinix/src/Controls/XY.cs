namespace Calrinix.Controls
{
	/// <summary>
	/// A pair of integer coordinates.
	/// </summary>
	public struct XY
	{
		/// <summary>
		/// The fields are public and writable. Because XY is a struct, a copy does not share later
		/// changes.
		/// </summary>
		public XY(int x, int y)
		{
			X = x;
			Y = y;
		}
		
		public int X;
		public int Y;
	}
}
