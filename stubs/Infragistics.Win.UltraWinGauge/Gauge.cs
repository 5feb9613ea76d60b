// Stand-in for the Infragistics.Win.UltraWinGauge library (outside code no registry serves), written from its
// callers: the control holds the gauges and annotations the screen gives it (the gauge classes themselves are
// in Infragistics.UltraGauge.Resources, part 017).
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGauge
{
	/// <summary>
	/// A gauge control: its gauges and annotations.
	/// </summary>
	public class UltraGauge : Control, ISupportInitialize
	{
		private GaugeObjectsCollection gauges = new GaugeObjectsCollection();
		private GaugeObjectsCollection annotations = new GaugeObjectsCollection();

		public UltraGauge()
		{
			// the gauge is drawn over its parent's background (BackColor Transparent in the designer code)
			this.SetStyle( ControlStyles.SupportsTransparentBackColor, true );
		}

		public GaugeObjectsCollection Gauges { get { return this.gauges; } }
		public GaugeObjectsCollection Annotations { get { return this.annotations; } }

		void ISupportInitialize.BeginInit() { }

		void ISupportInitialize.EndInit() { this.Invalidate(); }
	}

	/// <summary>
	/// A list of gauge objects.
	/// </summary>
	public class GaugeObjectsCollection : IEnumerable
	{
		private ArrayList list = new ArrayList();

		public int Count { get { return this.list.Count; } }

		public object this[ int index ] { get { return this.list[ index ]; } }

		public int Add( object item ) { return this.list.Add( item ); }

		public void Clear() { this.list.Clear(); }

		public IEnumerator GetEnumerator() { return this.list.GetEnumerator(); }
	}
}
