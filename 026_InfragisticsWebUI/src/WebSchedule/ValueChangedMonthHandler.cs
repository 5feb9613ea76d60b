namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// The method that will handle the <see cref="WebDateChooser.VisibleMonthChanged" />
	/// event.
	/// </summary>
	public delegate void VisibleMonthChangedHandler( object sender, VisibleMonthChangedEventArgs e );
}
