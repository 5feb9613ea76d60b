namespace Infragistics.WebUI.WebDropDown
{
	/// <summary>
	/// Specifies the placement for a specific element in relation to its parent element. 
	/// </summary>
	/// <remarks>
	/// <p class="body">Use the DropDownAlignment enumeration when you are setting the placement for the <see cref="iDropDown.ButtonAlignment"/> or the 
	/// <see cref="iDropDown.ExpandAlignment"/> properties for a DropDown control.</p>
	/// </remarks>
	public enum DropDownAlignment
	{
		/// <summary>
		/// Select the Left enumeration member to left align the element.
		/// </summary>
		Left,
		/// <summary>
		/// Select the Center enumeration member to align the element horizontally centered.
		/// </summary>
		Center,
		/// <summary>
		/// Select the Right enumeration member to right align the element. 
		/// In this position, the element snaps to the right edge of the parent DropDown element.
		/// </summary>
		Right
	}
}
