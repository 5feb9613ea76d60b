namespace Infragistics.Win
{
	/// <summary>
	/// Whether a drop-down editor also takes typed text.
	/// </summary>
	public enum DropDownStyle
	{
		/// <summary>Text may be typed as well as picked</summary>
		DropDown = 0,
		/// <summary>Only list items may be picked</summary>
		DropDownList = 1,
	}
}
