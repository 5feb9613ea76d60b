namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// Defines a public contract for objects that wish to publically expose functionality to show/hide their contents
	/// </summary>
	public interface ICanDropDown
	{
		/// <summary>
		/// True when the control's contents are shown, false when hidden; setting it shows or hides
		/// them.
		/// </summary>
		bool DropDownVisible { get; set; }
	}
}
