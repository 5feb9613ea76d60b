namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// The method that will handle the <see cref="WebDateChooser.ValueChanged" />
	/// event.
	/// </summary>
	public delegate void ValueChangedHandler( object sender, ValueChangedEventArgs e );
}
