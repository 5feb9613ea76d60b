namespace Infragistics.WebUI.WebDropDown
{
	/// <summary>
	/// Specifies how the DropDown panel is to be rendered when opened.
	/// </summary>
	public enum PanelLayout
	{
		/// <summary>
		/// Specifies that the DropDown panel will automatically adjust its size based on its contents.
		/// </summary>
		Auto,

		/// <summary>
		/// Specifies that the DropDown panel will maintain a defined height and/or width and provide scrolling capabilities via the Internet Explorer behavior included in IE 5.5 and higher.
		/// For other browsers or IE5.0 the panel will automatically adjust its size based on its contents.
		/// </summary>
		Fixed
	}
}
