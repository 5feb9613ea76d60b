using System;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// Delegate used to handle an item being added to a gauge collection.
	/// </summary>
	internal delegate void GaugeCollectionItemAddedEventHandler(object sender, GaugeCollectionItemAddedEventArgs e);
}
