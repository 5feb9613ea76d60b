using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.ComponentModel;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// This interface is used to provide a communicatio layer between the controls/grids and the collection editors they are using within the grids.
	/// </summary>
	public interface IGaugeComponent
	{
		/// <summary>
		/// Invalidates the gauge window
		/// </summary>
		void Invalidate();
		
		/// <summary>
		/// Returns Gauge.Site
		/// </summary>
		ISite Site{ get; }
		
		/// <summary>
		/// Returns Gauge.Width,Gauge.Height.
		/// </summary>
		Rectangle Bounds{ get; }

		/// <summary>
		/// Returns Gauge.Version.
		/// </summary>
		string Version{ get; }

		/// <summary>
		/// Returns Gauge.SmoothingMode.
		/// </summary>
		SmoothingMode SmoothingMode{ get; }

		/// <summary>
		/// Returns Gauge.TextRenderingHint.
		/// </summary>
		TextRenderingHint TextRenderingHint{ get; }

		/// <summary>
		/// Returns Gauge.Effects.
		/// </summary>
		GaugeEffectCollection Effects{ get; }

		/// <summary>
		/// Returns Gauge.Gauges (Gauges.Owner should equal this).
		/// </summary>
		GaugeCollection Gauges{ get; }

		/// <summary>
		/// Returns Gauge.Annotations (Annotations.Owner should equal this).
		/// </summary>
		GaugeAnnotationCollection Annotations{ get; }

		/// <summary>
		/// Returns true if DesignMode.
		/// </summary>
		bool DesignMode{ get; }

		/// <summary>
		/// Called by the RenderLabel event of the Gauge
		/// </summary>
		/// <param name="e"></param>
		void OnRenderLabel(RenderLabelEventArgs e);
	}

	
	/// <summary>
	/// Represents a Gauge component with an assigned Axis
	/// </summary>
	public interface IHaveAxis
	{
		/// <summary>
		/// Called to get the reference to the Axis of the Gauge
		/// </summary>
		Axis GetAxis();
	}

	
	/// <summary>
	/// Delegate used to handle the RenderLabel event of the gauge
	/// </summary>
	public delegate void RenderLabelEventHandler(object sender,RenderLabelEventArgs e);
}
