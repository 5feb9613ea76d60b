namespace Infragistics.WebUI.WebDropDown
{		
	/// <summary>
	/// Defines the styles that the iDropDown interface will apply to its element.
	/// </summary>
	internal enum StyleType
	{
		/// <summary>
		/// The default style. This is the initial style that is applied to the drop down when it is rendered on the page.
		/// </summary>
		Default = 0,
		/// <summary>
		/// The style that is applied the the drop down when it has focus. Typically, the default behavior is that the style
		/// changes when someone puts their mouse over the drop down button. (If the drop down is not tagged as disabled)
		/// </summary>
		Hover = 1
	}
}
