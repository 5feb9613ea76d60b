namespace Infragistics.Win
{
	/// <summary>
	/// When an editor shows its buttons (spin or drop-down).
	/// </summary>
	public enum ButtonDisplayStyle
	{
		/// <summary>Always shown</summary>
		Always = 0,
		/// <summary>Shown while the mouse is over the editor</summary>
		OnMouseEnter = 1,
		/// <summary>Never shown</summary>
		Never = 2,
		/// <summary>Shown on the right</summary>
		OnRight = 3,
	}
}
