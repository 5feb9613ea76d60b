using System;

namespace Infragistics.WebUI.UltraWebGauge
{
	/// <summary>
	/// Delegate used to handle the refresh of the gauge.
	/// </summary>
	public delegate void RefreshEventHandler(object sender, RefreshEventArgs e);
}
