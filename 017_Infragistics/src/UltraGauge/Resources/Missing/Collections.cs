// Missing pieces of Infragistics.UltraGauge.Resources written from their callers: the base of the gauge
// collections and the typed collections of gauges, scales, markers, ranges, axes, brushes, color stops,
// annotations and effects.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// Base of the gauge collections: a list whose items are bound to the collection's gauge component
	/// when added; each change redraws the gauge.
	/// </summary>
	public abstract class GaugeCollectionBase : IList
	{
		private ArrayList list = new ArrayList();
		private IGaugeComponent gaugeComponent;

		protected GaugeCollectionBase(IGaugeComponent gaugeComponent)
		{
			this.gaugeComponent = gaugeComponent;
		}

		/// <summary>The gauge component the items are bound to (may be null).</summary>
		[Browsable(false)]
		public IGaugeComponent GaugeComponent { get { return this.gaugeComponent; } }

		protected ArrayList List { get { return this.list; } }

		public int Count { get { return this.list.Count; } }

		protected object GetItem(int index) { return this.list[index]; }

		protected int InternalAdd(object item)
		{
			GaugeAppearanceObject appearance = item as GaugeAppearanceObject;
			if (appearance != null && this.gaugeComponent != null)
				appearance.SetComponent(this.gaugeComponent);
			int index = this.list.Add(item);
			this.Invalidate();
			return index;
		}

		public void Clear()
		{
			this.list.Clear();
			this.Invalidate();
		}

		public void RemoveAt(int index)
		{
			this.list.RemoveAt(index);
			this.Invalidate();
		}

		public void Remove(object item)
		{
			this.list.Remove(item);
			this.Invalidate();
		}

		public int IndexOf(object item) { return this.list.IndexOf(item); }

		public bool Contains(object item) { return this.list.Contains(item); }

		public IEnumerator GetEnumerator() { return this.list.GetEnumerator(); }

		/// <summary>A copy of the collection holding clones of the items.</summary>
		public virtual object Clone()
		{
			GaugeCollectionBase copy = (GaugeCollectionBase)this.MemberwiseClone();
			copy.list = new ArrayList();
			foreach (object item in this.list)
				copy.list.Add(item is ICloneable ? ((ICloneable)item).Clone() : item);
			return copy;
		}

		internal virtual bool ShouldSerialize()
		{
			return this.list.Count > 0;
		}

		/// <summary>Binds the collection and its items to a gauge component.</summary>
		protected internal virtual void SetComponent(IGaugeComponent gaugeComponent)
		{
			this.gaugeComponent = gaugeComponent;
			foreach (object item in this.list)
			{
				GaugeAppearanceObject appearance = item as GaugeAppearanceObject;
				if (appearance != null)
					appearance.SetComponent(gaugeComponent);
			}
		}

		private void Invalidate()
		{
			if (this.gaugeComponent != null)
				this.gaugeComponent.Invalidate();
		}

		#region IList

		object IList.this[int index]
		{
			get { return this.list[index]; }
			set { this.list[index] = value; }
		}

		int IList.Add(object value) { return this.InternalAdd(value); }
		void IList.Insert(int index, object value) { this.list.Insert(index, value); }
		bool IList.IsFixedSize { get { return false; } }
		bool IList.IsReadOnly { get { return false; } }
		void ICollection.CopyTo(Array array, int index) { this.list.CopyTo(array, index); }
		bool ICollection.IsSynchronized { get { return false; } }
		object ICollection.SyncRoot { get { return this; } }

		#endregion IList
	}

	/// <summary>The brush elements of a gauge object (drawn one over the other).</summary>
	public class BrushElementCollection : GaugeCollectionBase
	{
		public BrushElementCollection() : base(null) { }

		public BrushElementCollection(IGaugeComponent gaugeComponent) : base(gaugeComponent) { }

		public BrushElement this[int index] { get { return (BrushElement)this.GetItem(index); } }

		public int Add(BrushElement brushElement) { return this.InternalAdd(brushElement); }
	}

	/// <summary>A color at a position (0 to 1) of a multi-stop gradient.</summary>
	public class ColorStop : GaugeCollectionObject
	{
		private Color color = Color.Empty;
		private float stop = 0f;

		public ColorStop() : base(null) { }

		public ColorStop(Color color, float stop) : base(null)
		{
			this.color = color;
			this.stop = stop;
		}

		[DefaultValue(typeof(Color), "")]
		public Color Color { get { return this.color; } set { this.color = value; this.Invalidate(); } }

		[DefaultValue(0f)]
		public float Stop { get { return this.stop; } set { this.stop = value; this.Invalidate(); } }

		protected internal override GaugeCollectionObject OnClone()
		{
			ColorStop copy = new ColorStop(this.color, this.stop);
			copy.Key = this.Key;
			return copy;
		}
	}

	/// <summary>The color stops of a multi-stop gradient brush.</summary>
	public class ColorStopCollection : GaugeCollectionBase
	{
		public ColorStopCollection(IGaugeComponent gaugeComponent) : base(gaugeComponent) { }

		public ColorStop this[int index] { get { return (ColorStop)this.GetItem(index); } }

		public int Add(ColorStop colorStop) { return this.InternalAdd(colorStop); }

		/// <summary>The stops as a GDI+ color blend (positions as given, in the collection's order).</summary>
		public ColorBlend GetColorBlend()
		{
			ColorBlend blend = new ColorBlend(this.Count);
			for (int i = 0; i < this.Count; i++)
			{
				blend.Colors[i] = this[i].Color;
				blend.Positions[i] = this[i].Stop;
			}
			// GDI+ wants the blend to span 0 to 1.
			if (this.Count > 0)
			{
				blend.Positions[0] = 0f;
				blend.Positions[this.Count - 1] = 1f;
			}
			return blend;
		}
	}

	/// <summary>The gauges of a gauge control.</summary>
	public class GaugeCollection : GaugeCollectionBase
	{
		public GaugeCollection(IGaugeComponent owner) : base(owner) { }

		/// <summary>The gauge control holding this collection.</summary>
		public IGaugeComponent Owner { get { return this.GaugeComponent; } }

		public Gauge this[int index] { get { return (Gauge)this.GetItem(index); } }

		public int Add(Gauge gauge) { return this.InternalAdd(gauge); }
	}

	/// <summary>The annotations of a gauge control.</summary>
	public class GaugeAnnotationCollection : GaugeCollectionBase
	{
		public GaugeAnnotationCollection(IGaugeComponent owner) : base(owner) { }

		public IGaugeComponent Owner { get { return this.GaugeComponent; } }

		public GaugeAnnotation this[int index] { get { return (GaugeAnnotation)this.GetItem(index); } }

		public int Add(GaugeAnnotation annotation) { return this.InternalAdd(annotation); }
	}

	/// <summary>The image effects of a gauge control (none are drawn by this part's code).</summary>
	public class GaugeEffectCollection : GaugeCollectionBase
	{
		public GaugeEffectCollection(IGaugeComponent owner) : base(owner) { }
	}

	/// <summary>The axes of a scale; the first one is the scale's Axis.</summary>
	public class AxisCollection : GaugeCollectionBase
	{
		public AxisCollection(IGaugeComponent gaugeComponent) : base(gaugeComponent) { }

		public Axis this[int index] { get { return (Axis)this.GetItem(index); } }

		public int Add(Axis axis) { return this.InternalAdd(axis); }
	}

	public class RadialGaugeScaleCollection : GaugeCollectionBase
	{
		public RadialGaugeScaleCollection(IGaugeComponent gaugeComponent) : base(gaugeComponent) { }

		public RadialGaugeScale this[int index] { get { return (RadialGaugeScale)this.GetItem(index); } }

		public int Add(RadialGaugeScale scale) { return this.InternalAdd(scale); }
	}

	public class RadialGaugeMarkerCollection : GaugeCollectionBase
	{
		public RadialGaugeMarkerCollection(IGaugeComponent gaugeComponent) : base(gaugeComponent) { }

		public RadialGaugeMarker this[int index] { get { return (RadialGaugeMarker)this.GetItem(index); } }

		public int Add(RadialGaugeMarker marker) { return this.InternalAdd(marker); }
	}

	public class RadialGaugeRangeCollection : GaugeCollectionBase
	{
		public RadialGaugeRangeCollection(IGaugeComponent gaugeComponent) : base(gaugeComponent) { }

		public RadialGaugeRange this[int index] { get { return (RadialGaugeRange)this.GetItem(index); } }

		public int Add(RadialGaugeRange range) { return this.InternalAdd(range); }
	}

	public class LinearGaugeScaleCollection : GaugeCollectionBase
	{
		public LinearGaugeScaleCollection(IGaugeComponent gaugeComponent) : base(gaugeComponent) { }

		public LinearGaugeScale this[int index] { get { return (LinearGaugeScale)this.GetItem(index); } }

		public int Add(LinearGaugeScale scale) { return this.InternalAdd(scale); }
	}

	public class LinearGaugeMarkerCollection : GaugeCollectionBase
	{
		public LinearGaugeMarkerCollection(IGaugeComponent gaugeComponent) : base(gaugeComponent) { }

		public LinearGaugeMarker this[int index] { get { return (LinearGaugeMarker)this.GetItem(index); } }

		public int Add(LinearGaugeMarker marker) { return this.InternalAdd(marker); }
	}

	public class LinearGaugeRangeCollection : GaugeCollectionBase
	{
		public LinearGaugeRangeCollection(IGaugeComponent gaugeComponent) : base(gaugeComponent) { }

		public LinearGaugeRange this[int index] { get { return (LinearGaugeRange)this.GetItem(index); } }

		public int Add(LinearGaugeRange range) { return this.InternalAdd(range); }
	}
}
