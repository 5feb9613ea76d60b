// Missing pieces of Infragistics.UltraGauge.Resources written from their callers (the web gauge's
// renderer, 039 HalfRadialGauge, 004 CalrinixLinearGauge): the gauges, their axes, scales, markers and
// ranges, and the drawing of each into the scene of the gauge image.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Web.UI;

namespace Infragistics.UltraGauge.Resources
{
	#region Gauge

	/// <summary>
	/// Base of the gauges: where the gauge stands in the control (Bounds, empty: the whole control),
	/// its margin, and the background drawn with its brush and stroke elements.
	/// </summary>
	public abstract class Gauge : GaugeCollectionObject
	{
		private Rectangle bounds = Rectangle.Empty;
		private Measure boundsMeasure = Measure.Percent;
		private Margin margin = new Margin();
		private double cornerExtent = 0d;
		private BrushElementCollection brushElements;
		private StrokeElement strokeElement;

		protected Gauge(IGaugeComponent gaugeComponent) : base(gaugeComponent)
		{
			this.brushElements = new BrushElementCollection(gaugeComponent);
			this.strokeElement = new StrokeElement(gaugeComponent);
		}

		[DefaultValue(typeof(Rectangle), "0, 0, 0, 0")]
		public virtual Rectangle Bounds { get { return bounds; } set { bounds = value; Invalidate(); } }

		[DefaultValue(Measure.Percent)]
		public virtual Measure BoundsMeasure { get { return boundsMeasure; } set { boundsMeasure = value; Invalidate(); } }

		public virtual Margin Margin { get { return margin; } set { margin = value == null ? new Margin() : value; Invalidate(); } }

		/// <summary>Rounding of the background's corners, in percent of its smaller side.</summary>
		[DefaultValue(0d)]
		public virtual double CornerExtent { get { return cornerExtent; } set { cornerExtent = value; Invalidate(); } }

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public BrushElementCollection BrushElements { get { return brushElements; } }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual BrushElement BrushElement
		{
			get { return brushElements.Count > 0 ? brushElements[0] : null; }
			set { brushElements.Clear(); brushElements.Add(value); Invalidate(); }
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public virtual StrokeElement StrokeElement { get { return strokeElement; } set { strokeElement = value; Invalidate(); } }

		/// <summary>The gauge's own rectangle inside the control's rectangle.</summary>
		internal RectangleF GetBounds(Rectangle controlBounds)
		{
			if (bounds.Width == 0 || bounds.Height == 0)
				return controlBounds;
			return BrushElement.Resolve(bounds, boundsMeasure, controlBounds);
		}

		/// <summary>Adds the shapes of the gauge to the scene.</summary>
		public virtual void Render(PrimitiveCollection scene, Rectangle controlBounds)
		{
			RectangleF r = this.GetBounds(controlBounds);
			PathPrimitive background = new PathPrimitive(Primitive.RoundedRectangle(r, (float)(Math.Min(r.Width, r.Height) * cornerExtent / 100d)));
			background.Element = this;
			background.SetBrushElements(brushElements);
			background.StrokeElement = strokeElement;
			scene.Add(background);
			this.RenderScales(scene, margin.Apply(r));
		}

		protected internal override GaugeCollectionObject OnClone() { return (GaugeCollectionObject)this.MemberwiseClone(); }

		/// <summary>Adds the scales of the gauge, drawn inside rect.</summary>
		protected abstract void RenderScales(PrimitiveCollection scene, RectangleF rect);

		protected internal override void SetComponent(IGaugeComponent gaugeComponent)
		{
			base.SetComponent(gaugeComponent);
			brushElements.SetComponent(gaugeComponent);
			if (strokeElement != null)
				strokeElement.SetComponent(gaugeComponent);
		}

		/// <summary>A value given as number or text, as a double (other values as they are).</summary>
		internal static object ToNumber(object value)
		{
			if (value is string)
			{
				double d;
				if (double.TryParse((string)value, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
					return d;
				return value;
			}
			if (value is IConvertible && !(value is DateTime) && !(value is bool))
				return Convert.ToDouble(value, CultureInfo.InvariantCulture);
			return value;
		}

		internal static double ToDouble(object value)
		{
			object n = ToNumber(value);
			return n is double ? (double)n : 0d;
		}
	}

	#endregion Gauge

	#region Axis

	/// <summary>Maps the values of a scale onto its length.</summary>
	public abstract class Axis : GaugeCollectionObject
	{
		protected Axis(IGaugeComponent gaugeComponent) : base(gaugeComponent) { }

		public abstract double GetStartValue();
		public abstract double GetEndValue();
		public abstract void SetStartValue(double value);
		public abstract void SetEndValue(double value);
		public abstract double GetTickmarkInterval();
		public abstract void SetTickmarkInterval(double value);

		/// <summary>Where value stands between the start (0) and the end (1) of the axis, clipped to 0..1.</summary>
		internal double GetFraction(double value)
		{
			double start = this.GetStartValue(), end = this.GetEndValue();
			if (end == start)
				return 0d;
			double f = (value - start) / (end - start);
			return Math.Max(0d, Math.Min(1d, f));
		}

		/// <summary>The values that get a tickmark: every interval times frequency from the start to the end.</summary>
		internal double[] GetTickmarkValues(double frequency)
		{
			ArrayList values = new ArrayList();
			double start = this.GetStartValue(), end = this.GetEndValue();
			double step = this.GetTickmarkInterval() * (frequency > 0 ? frequency : 1d);
			if (step <= 0 || end <= start)
				return new double[0];
			int count = (int)Math.Floor((end - start) / step + 1e-9);
			for (int i = 0; i <= count && i <= 1000; i++)
				values.Add(start + i * step);
			return (double[])values.ToArray(typeof(double));
		}
	}

	/// <summary>An axis of numbers from StartValue to EndValue, with a tickmark every TickmarkInterval.</summary>
	public class NumericAxis : Axis
	{
		private double startValue = 0d;
		private double endValue = 100d;
		private double tickmarkInterval = 0d;

		public NumericAxis() : base(null) { }

		[DefaultValue(0d)]
		public double StartValue { get { return startValue; } set { startValue = value; Invalidate(); } }

		[DefaultValue(100d)]
		public double EndValue { get { return endValue; } set { endValue = value; Invalidate(); } }

		/// <summary>Distance between major tickmarks (0: a tenth of the axis).</summary>
		[DefaultValue(0d)]
		public double TickmarkInterval { get { return tickmarkInterval; } set { tickmarkInterval = value; Invalidate(); } }

		public override double GetStartValue() { return startValue; }
		public override double GetEndValue() { return endValue; }
		public override void SetStartValue(double value) { this.StartValue = value; }
		public override void SetEndValue(double value) { this.EndValue = value; }
		public override double GetTickmarkInterval() { return tickmarkInterval > 0 ? tickmarkInterval : (endValue - startValue) / 10d; }
		public override void SetTickmarkInterval(double value) { this.TickmarkInterval = value; }

		protected internal override GaugeCollectionObject OnClone() { return (GaugeCollectionObject)this.MemberwiseClone(); }
	}

	#endregion Axis

	#region Scale, marker, range bases

	/// <summary>
	/// Base of the scales: an axis, tickmarks, labels, markers and ranges.
	/// </summary>
	public abstract class GaugeScale : GaugeCollectionObject, IHaveAxis
	{
		private AxisCollection axes;
		private bool visible = true;
		private ScaleLabelAppearance labels;
		private TickmarkAppearance majorTickmarks;
		private TickmarkAppearance minorTickmarks;
		private BrushElementCollection brushElements;
		private StrokeElement strokeElement;

		protected GaugeScale(IGaugeComponent gaugeComponent) : base(gaugeComponent)
		{
			axes = new AxisCollection(gaugeComponent);
			labels = new ScaleLabelAppearance(gaugeComponent);
			majorTickmarks = new TickmarkAppearance(gaugeComponent);
			minorTickmarks = new TickmarkAppearance(gaugeComponent);
			brushElements = new BrushElementCollection(gaugeComponent);
			strokeElement = new StrokeElement(gaugeComponent);
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AxisCollection Axes { get { return axes; } }

		/// <summary>The scale's axis: the first of Axes (a numeric axis 0-100 is made when there is none).</summary>
		[Browsable(false)]
		public Axis Axis
		{
			get
			{
				if (axes.Count == 0)
					axes.Add(new NumericAxis());
				return axes[0];
			}
		}

		public Axis GetAxis() { return this.Axis; }

		[DefaultValue(true)]
		public virtual bool Visible { get { return visible; } set { visible = value; Invalidate(); } }

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ScaleLabelAppearance Labels { get { return labels; } }

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public TickmarkAppearance MajorTickmarks { get { return majorTickmarks; } }

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public TickmarkAppearance MinorTickmarks { get { return minorTickmarks; } }

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public BrushElementCollection BrushElements { get { return brushElements; } }

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public virtual StrokeElement StrokeElement { get { return strokeElement; } set { strokeElement = value; Invalidate(); } }

		/// <summary>The text of the label of value (the RenderLabel event may change it).</summary>
		internal string GetLabelText(double value)
		{
			Hashtable context = new Hashtable();
			context["DATA_VALUE"] = value;
			string text = LabelFormatter.ReplaceKeywords(this.GaugeComponent, context, labels.FormatString);
			if (this.GaugeComponent != null)
			{
				RenderLabelEventArgs e = new RenderLabelEventArgs(value, text);
				this.GaugeComponent.OnRenderLabel(e);
				text = e.Label;
			}
			return text;
		}

		/// <summary>The values that get a label: the major tickmarks from PostInitial after the start to PreTerminal before the end.</summary>
		internal double[] GetLabelValues()
		{
			ArrayList values = new ArrayList();
			double start = this.Axis.GetStartValue() + labels.PostInitial;
			double end = this.Axis.GetEndValue() - labels.PreTerminal;
			foreach (double v in this.Axis.GetTickmarkValues(1d))
				if (v >= start - 1e-9 && v <= end + 1e-9)
					values.Add(v);
			return (double[])values.ToArray(typeof(double));
		}

		protected internal override void SetComponent(IGaugeComponent gaugeComponent)
		{
			base.SetComponent(gaugeComponent);
			axes.SetComponent(gaugeComponent);
			labels.SetComponent(gaugeComponent);
			majorTickmarks.SetComponent(gaugeComponent);
			minorTickmarks.SetComponent(gaugeComponent);
			brushElements.SetComponent(gaugeComponent);
			if (strokeElement != null)
				strokeElement.SetComponent(gaugeComponent);
		}

		protected internal override GaugeCollectionObject OnClone() { return (GaugeCollectionObject)this.MemberwiseClone(); }
	}

	/// <summary>
	/// Base of the markers: the value they point at (numbers are kept as double), rounded to Precision
	/// when drawn.
	/// </summary>
	public abstract class GaugeMarker : GaugeCollectionObject
	{
		private object value = 0d;
		private double precision = 0d;
		private BrushElementCollection brushElements;
		private StrokeElement strokeElement;

		protected GaugeMarker(IGaugeComponent gaugeComponent) : base(gaugeComponent)
		{
			brushElements = new BrushElementCollection(gaugeComponent);
			strokeElement = new StrokeElement(gaugeComponent);
		}

		[TypeConverter(typeof(StringConverter))]
		public virtual object Value { get { return value; } set { this.value = Gauge.ToNumber(value); Invalidate(); } }

		/// <summary>The step the drawn value is rounded to (0: none).</summary>
		[DefaultValue(0d)]
		public virtual double Precision { get { return precision; } set { precision = value; Invalidate(); } }

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public BrushElementCollection BrushElements { get { return brushElements; } }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual BrushElement BrushElement
		{
			get { return brushElements.Count > 0 ? brushElements[0] : null; }
			set { brushElements.Clear(); brushElements.Add(value); Invalidate(); }
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public virtual StrokeElement StrokeElement { get { return strokeElement; } set { strokeElement = value; Invalidate(); } }

		/// <summary>The value as drawn.</summary>
		internal double GetDrawnValue()
		{
			double v = Gauge.ToDouble(this.value);
			if (precision > 0)
				v = Math.Round(v / precision) * precision;
			return v;
		}

		protected internal override void SetComponent(IGaugeComponent gaugeComponent)
		{
			base.SetComponent(gaugeComponent);
			brushElements.SetComponent(gaugeComponent);
			if (strokeElement != null)
				strokeElement.SetComponent(gaugeComponent);
		}

		internal void Fill(Primitive p)
		{
			p.Element = this;
			p.SetBrushElements(brushElements);
			if (p.BrushElement == null)
				p.BrushElement = new SolidFillBrushElement(Color.DimGray);
			p.StrokeElement = strokeElement;
		}

		protected internal override GaugeCollectionObject OnClone() { return (GaugeCollectionObject)this.MemberwiseClone(); }
	}

	/// <summary>
	/// Base of the ranges: a band of the scale from StartValue to EndValue, between InnerExtent and
	/// OuterExtent (percent).
	/// </summary>
	public abstract class GaugeRange : GaugeCollectionObject
	{
		private object startValue = 0d;
		private object endValue = 0d;
		private double innerExtent = 0d;
		private double outerExtent = 100d;
		private BrushElementCollection brushElements;
		private StrokeElement strokeElement;

		protected GaugeRange(IGaugeComponent gaugeComponent) : base(gaugeComponent)
		{
			brushElements = new BrushElementCollection(gaugeComponent);
			strokeElement = new StrokeElement(gaugeComponent);
		}

		[TypeConverter(typeof(StringConverter))]
		public virtual object StartValue { get { return startValue; } set { startValue = Gauge.ToNumber(value); Invalidate(); } }

		[TypeConverter(typeof(StringConverter))]
		public virtual object EndValue { get { return endValue; } set { endValue = Gauge.ToNumber(value); Invalidate(); } }

		[DefaultValue(0d)]
		public virtual double InnerExtent { get { return innerExtent; } set { innerExtent = value; Invalidate(); } }

		[DefaultValue(100d)]
		public virtual double OuterExtent { get { return outerExtent; } set { outerExtent = value; Invalidate(); } }

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public BrushElementCollection BrushElements { get { return brushElements; } }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual BrushElement BrushElement
		{
			get { return brushElements.Count > 0 ? brushElements[0] : null; }
			set { brushElements.Clear(); brushElements.Add(value); Invalidate(); }
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public virtual StrokeElement StrokeElement { get { return strokeElement; } set { strokeElement = value; Invalidate(); } }

		internal void Fill(Primitive p)
		{
			p.Element = this;
			p.SetBrushElements(brushElements);
			p.StrokeElement = strokeElement;
		}

		protected internal override void SetComponent(IGaugeComponent gaugeComponent)
		{
			base.SetComponent(gaugeComponent);
			brushElements.SetComponent(gaugeComponent);
			if (strokeElement != null)
				strokeElement.SetComponent(gaugeComponent);
		}

		protected internal override GaugeCollectionObject OnClone() { return (GaugeCollectionObject)this.MemberwiseClone(); }
	}

	#endregion Scale, marker, range bases

	#region Radial

	/// <summary>A round gauge: its scales are arcs around the centre of the gauge.</summary>
	public class RadialGauge : Gauge
	{
		private RadialGaugeScaleCollection scales;

		public RadialGauge() : base(null)
		{
			scales = new RadialGaugeScaleCollection(null);
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RadialGaugeScaleCollection Scales { get { return scales; } }

		protected override void RenderScales(PrimitiveCollection scene, RectangleF rect)
		{
			PointF center = new PointF(rect.Left + rect.Width / 2f, rect.Top + rect.Height / 2f);
			float radius = Math.Min(rect.Width, rect.Height) / 2f;
			foreach (RadialGaugeScale scale in scales)
				if (scale.Visible)
					scale.Render(scene, center, radius);
		}

		protected internal override void SetComponent(IGaugeComponent gaugeComponent)
		{
			base.SetComponent(gaugeComponent);
			scales.SetComponent(gaugeComponent);
		}

		public override string ToString() { return "Radial Gauge"; }
	}

	/// <summary>
	/// An arc scale from StartAngle to EndAngle (degrees, clockwise from the right); extents are percent
	/// of the gauge's radius.
	/// </summary>
	public class RadialGaugeScale : GaugeScale
	{
		private double startAngle = 135d;
		private double endAngle = 405d;
		private RadialGaugeMarkerCollection markers;
		private RadialGaugeRangeCollection ranges;

		public RadialGaugeScale() : base(null)
		{
			markers = new RadialGaugeMarkerCollection(null);
			ranges = new RadialGaugeRangeCollection(null);
		}

		[DefaultValue(135d)]
		public double StartAngle { get { return startAngle; } set { startAngle = value; Invalidate(); } }

		[DefaultValue(405d)]
		public double EndAngle { get { return endAngle; } set { endAngle = value; Invalidate(); } }

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RadialGaugeMarkerCollection Markers { get { return markers; } }

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RadialGaugeRangeCollection Ranges { get { return ranges; } }

		/// <summary>The angle (degrees) of value on the scale.</summary>
		public double GetAngle(double value)
		{
			return startAngle + this.Axis.GetFraction(value) * (endAngle - startAngle);
		}

		internal static PointF PointAt(PointF center, double radius, double angle)
		{
			double a = angle * Math.PI / 180d;
			return new PointF((float)(center.X + radius * Math.Cos(a)), (float)(center.Y + radius * Math.Sin(a)));
		}

		/// <summary>The band between two radii from one angle to another.</summary>
		internal static GraphicsPath Sector(PointF center, double inner, double outer, double angle0, double angle1)
		{
			GraphicsPath path = new GraphicsPath();
			float sweep = (float)(angle1 - angle0);
			if (outer <= 0 || sweep == 0)
				return path;
			RectangleF o = new RectangleF((float)(center.X - outer), (float)(center.Y - outer), (float)(2 * outer), (float)(2 * outer));
			if (inner <= 0)
			{
				path.AddPie(o.X, o.Y, o.Width, o.Height, (float)angle0, sweep);
				return path;
			}
			RectangleF i = new RectangleF((float)(center.X - inner), (float)(center.Y - inner), (float)(2 * inner), (float)(2 * inner));
			path.AddArc(o, (float)angle0, sweep);
			path.AddArc(i, (float)angle1, -sweep);
			path.CloseFigure();
			return path;
		}

		internal void Render(PrimitiveCollection scene, PointF center, float radius)
		{
			Axis axis = this.Axis;
			// scale band
			if (this.BrushElements.Count > 0)
			{
				PathPrimitive band = new PathPrimitive(Sector(center, 0, radius, startAngle, endAngle));
				band.Element = this;
				band.SetBrushElements(this.BrushElements);
				band.StrokeElement = this.StrokeElement;
				scene.Add(band);
			}
			// ranges
			foreach (RadialGaugeRange range in ranges)
			{
				double a0 = GetAngle(Gauge.ToDouble(range.StartValue)), a1 = GetAngle(Gauge.ToDouble(range.EndValue));
				if (a0 == a1)
					continue;
				PathPrimitive p = new PathPrimitive(Sector(center, radius * range.InnerExtent / 100d, radius * range.OuterExtent / 100d, a0, a1));
				range.Fill(p);
				scene.Add(p);
			}
			// tickmarks
			RenderTickmarks(scene, center, radius, this.MinorTickmarks);
			RenderTickmarks(scene, center, radius, this.MajorTickmarks);
			// labels
			if (this.Labels.Extent > 0)
			{
				foreach (double v in this.GetLabelValues())
				{
					string text = this.GetLabelText(v);
					SizeF size = Geometry.Inflate(Platform.GetStringSizePixels(text, this.Labels.Font), 1.1f);
					PointF p = PointAt(center, radius * this.Labels.Extent / 100d, GetAngle(v));
					Text label = new Text();
					label.Element = this;
					label.Bounds = Rectangle.Round(new RectangleF(p.X - size.Width / 2f, p.Y - size.Height / 2f, size.Width, size.Height));
					label.TextString = text;
					label.Font = this.Labels.Font;
					label.BrushElement = this.Labels.BrushElement;
					scene.Add(label);
				}
			}
			// markers
			foreach (RadialGaugeMarker marker in markers)
				marker.Render(scene, center, radius, GetAngle(marker.GetDrawnValue()));
		}

		private void RenderTickmarks(PrimitiveCollection scene, PointF center, float radius, TickmarkAppearance tickmarks)
		{
			if (tickmarks.StartExtent == tickmarks.EndExtent)
				return;
			GraphicsPath path = new GraphicsPath();
			foreach (double v in this.Axis.GetTickmarkValues(tickmarks.Frequency))
			{
				double a = GetAngle(v);
				path.StartFigure();
				path.AddLine(PointAt(center, radius * tickmarks.StartExtent / 100d, a), PointAt(center, radius * tickmarks.EndExtent / 100d, a));
			}
			PathPrimitive p = new PathPrimitive(path);
			p.Element = tickmarks;
			p.StrokeElement = tickmarks.StrokeElement.Color.IsEmpty && tickmarks.StrokeElement.BrushElements.Count == 0
				? new StrokeElement() { Color = Color.Black } : tickmarks.StrokeElement;
			scene.Add(p);
		}

		protected internal override void SetComponent(IGaugeComponent gaugeComponent)
		{
			base.SetComponent(gaugeComponent);
			markers.SetComponent(gaugeComponent);
			ranges.SetComponent(gaugeComponent);
		}
	}

	/// <summary>A needle from the centre to Extent percent of the radius, WidthAtBase pixels wide at the centre.</summary>
	public class RadialGaugeMarker : GaugeMarker
	{
		private double extent = 80d;
		private double widthAtBase = 6d;

		public RadialGaugeMarker() : base(null) { }

		[DefaultValue(80d)]
		public double Extent { get { return extent; } set { extent = value; Invalidate(); } }

		[DefaultValue(6d)]
		public double WidthAtBase { get { return widthAtBase; } set { widthAtBase = value; Invalidate(); } }

		internal void Render(PrimitiveCollection scene, PointF center, float radius, double angle)
		{
			GraphicsPath path = new GraphicsPath();
			PointF tip = RadialGaugeScale.PointAt(center, radius * extent / 100d, angle);
			PointF left = RadialGaugeScale.PointAt(center, widthAtBase / 2d, angle - 90d);
			PointF right = RadialGaugeScale.PointAt(center, widthAtBase / 2d, angle + 90d);
			path.AddPolygon(new PointF[] { left, tip, right });
			PathPrimitive p = new PathPrimitive(path);
			this.Fill(p);
			scene.Add(p);
		}
	}

	public class RadialGaugeRange : GaugeRange
	{
		public RadialGaugeRange() : base(null) { }
	}

	#endregion Radial

	#region Linear

	/// <summary>A straight gauge: its scales run along its length (left to right, or bottom to top).</summary>
	public class LinearGauge : Gauge
	{
		private LinearGaugeScaleCollection scales;
		private LinearOrientation orientation = LinearOrientation.Horizontal;

		public LinearGauge() : base(null)
		{
			scales = new LinearGaugeScaleCollection(null);
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public LinearGaugeScaleCollection Scales { get { return scales; } }

		[DefaultValue(LinearOrientation.Horizontal)]
		public LinearOrientation Orientation { get { return orientation; } set { orientation = value; Invalidate(); } }

		protected override void RenderScales(PrimitiveCollection scene, RectangleF rect)
		{
			foreach (LinearGaugeScale scale in scales)
				if (scale.Visible)
					scale.Render(scene, rect, orientation);
		}

		protected internal override void SetComponent(IGaugeComponent gaugeComponent)
		{
			base.SetComponent(gaugeComponent);
			scales.SetComponent(gaugeComponent);
		}

		public override string ToString() { return "Linear Gauge"; }
	}

	/// <summary>
	/// A straight scale from StartExtent to EndExtent (percent of the gauge's length); the extents of its
	/// ranges, markers, tickmarks and labels are percent of the gauge's breadth.
	/// </summary>
	public class LinearGaugeScale : GaugeScale
	{
		private double startExtent = 0d;
		private double endExtent = 100d;
		private LinearGaugeMarkerCollection markers;
		private LinearGaugeRangeCollection ranges;

		public LinearGaugeScale() : base(null)
		{
			markers = new LinearGaugeMarkerCollection(null);
			ranges = new LinearGaugeRangeCollection(null);
		}

		[DefaultValue(0d)]
		public double StartExtent { get { return startExtent; } set { startExtent = value; Invalidate(); } }

		[DefaultValue(100d)]
		public double EndExtent { get { return endExtent; } set { endExtent = value; Invalidate(); } }

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public LinearGaugeMarkerCollection Markers { get { return markers; } }

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public LinearGaugeRangeCollection Ranges { get { return ranges; } }

		private RectangleF rect;
		private LinearOrientation orientation;

		/// <summary>The rectangle from value0 to value1 between two extents of the breadth.</summary>
		internal RectangleF Band(double value0, double value1, double inner, double outer)
		{
			bool horizontal = orientation == LinearOrientation.Horizontal;
			float length = horizontal ? rect.Width : rect.Height;
			float breadth = horizontal ? rect.Height : rect.Width;
			double s = length * startExtent / 100d, e = length * endExtent / 100d;
			double p0 = s + (e - s) * this.Axis.GetFraction(value0), p1 = s + (e - s) * this.Axis.GetFraction(value1);
			double b0 = breadth * inner / 100d, b1 = breadth * outer / 100d;
			if (horizontal)
				return RectangleF.FromLTRB((float)(rect.Left + Math.Min(p0, p1)), (float)(rect.Top + Math.Min(b0, b1)),
					(float)(rect.Left + Math.Max(p0, p1)), (float)(rect.Top + Math.Max(b0, b1)));
			return RectangleF.FromLTRB((float)(rect.Left + Math.Min(b0, b1)), (float)(rect.Bottom - Math.Max(p0, p1)),
				(float)(rect.Left + Math.Max(b0, b1)), (float)(rect.Bottom - Math.Min(p0, p1)));
		}

		internal void Render(PrimitiveCollection scene, RectangleF rect, LinearOrientation orientation)
		{
			this.rect = rect;
			this.orientation = orientation;
			Axis axis = this.Axis;
			double start = axis.GetStartValue(), end = axis.GetEndValue();
			if (this.BrushElements.Count > 0 || this.StrokeElement != null)
			{
				GraphicsPath bandPath = new GraphicsPath();
				bandPath.AddRectangle(Band(start, end, 0, 100));
				PathPrimitive band = new PathPrimitive(bandPath);
				band.Element = this;
				band.SetBrushElements(this.BrushElements);
				band.StrokeElement = this.StrokeElement;
				scene.Add(band);
			}
			foreach (LinearGaugeRange range in ranges)
			{
				GraphicsPath path = new GraphicsPath();
				path.AddRectangle(Band(Gauge.ToDouble(range.StartValue), Gauge.ToDouble(range.EndValue), range.InnerExtent, range.OuterExtent));
				PathPrimitive p = new PathPrimitive(path);
				range.Fill(p);
				scene.Add(p);
			}
			if (this.Labels.ZPosition != LinearTickmarkZPosition.AboveMarkers)
				RenderLabels(scene);
			RenderTickmarks(scene, this.MinorTickmarks);
			RenderTickmarks(scene, this.MajorTickmarks);
			foreach (LinearGaugeMarker marker in markers)
				marker.Render(scene, this);
			if (this.Labels.ZPosition == LinearTickmarkZPosition.AboveMarkers)
				RenderLabels(scene);
		}

		private void RenderTickmarks(PrimitiveCollection scene, TickmarkAppearance tickmarks)
		{
			if (tickmarks.StartExtent == tickmarks.EndExtent)
				return;
			GraphicsPath path = new GraphicsPath();
			foreach (double v in this.Axis.GetTickmarkValues(tickmarks.Frequency))
			{
				RectangleF r = Band(v, v, tickmarks.StartExtent, tickmarks.EndExtent);
				path.StartFigure();
				if (orientation == LinearOrientation.Horizontal)
					path.AddLine(r.Left, r.Top, r.Left, r.Bottom);
				else
					path.AddLine(r.Left, r.Top, r.Right, r.Top);
			}
			PathPrimitive p = new PathPrimitive(path);
			p.Element = tickmarks;
			p.StrokeElement = tickmarks.StrokeElement;
			scene.Add(p);
		}

		private void RenderLabels(PrimitiveCollection scene)
		{
			if (this.Labels.Extent <= 0)
				return;
			foreach (double v in this.GetLabelValues())
			{
				string text = this.GetLabelText(v);
				SizeF size = Geometry.Inflate(Platform.GetStringSizePixels(text, this.Labels.Font), 1.1f);
				RectangleF at = Band(v, v, this.Labels.Extent, this.Labels.Extent);
				RectangleF bounds = new RectangleF(at.Left - size.Width / 2f, at.Top - size.Height / 2f, size.Width, size.Height);
				if (this.Labels.Shadow.Depth > 0 && this.Labels.Shadow.BrushElements.Count > 0)
				{
					Text shadow = new Text();
					shadow.Element = this.Labels.Shadow;
					shadow.Bounds = Rectangle.Round(new RectangleF(bounds.X + this.Labels.Shadow.Depth, bounds.Y + this.Labels.Shadow.Depth, bounds.Width, bounds.Height));
					shadow.TextString = text;
					shadow.Font = this.Labels.Font;
					shadow.BrushElement = this.Labels.Shadow.BrushElements[0];
					scene.Add(shadow);
				}
				Text label = new Text();
				label.Element = this;
				label.Bounds = Rectangle.Round(bounds);
				label.TextString = text;
				label.Font = this.Labels.Font;
				label.BrushElement = this.Labels.BrushElement;
				scene.Add(label);
			}
		}

		protected internal override void SetComponent(IGaugeComponent gaugeComponent)
		{
			base.SetComponent(gaugeComponent);
			markers.SetComponent(gaugeComponent);
			ranges.SetComponent(gaugeComponent);
		}
	}

	/// <summary>Base of the markers of a linear scale, drawn between InnerExtent and OuterExtent (percent).</summary>
	public abstract class LinearGaugeMarker : GaugeMarker
	{
		private double innerExtent = 0d;
		private double outerExtent = 100d;

		protected LinearGaugeMarker(IGaugeComponent gaugeComponent) : base(gaugeComponent) { }

		[DefaultValue(0d)]
		public double InnerExtent { get { return innerExtent; } set { innerExtent = value; Invalidate(); } }

		[DefaultValue(100d)]
		public double OuterExtent { get { return outerExtent; } set { outerExtent = value; Invalidate(); } }

		internal abstract void Render(PrimitiveCollection scene, LinearGaugeScale scale);
	}

	/// <summary>A bar from the start of the scale to the value.</summary>
	public class LinearGaugeBarMarker : LinearGaugeMarker
	{
		private double segmentSpan = 100d;

		public LinearGaugeBarMarker() : base(null) { }

		/// <summary>Part of each segment of the bar that is filled (percent).</summary>
		[DefaultValue(100d)]
		public double SegmentSpan { get { return segmentSpan; } set { segmentSpan = value; Invalidate(); } }

		internal override void Render(PrimitiveCollection scene, LinearGaugeScale scale)
		{
			GraphicsPath path = new GraphicsPath();
			RectangleF bar = scale.Band(scale.Axis.GetStartValue(), this.GetDrawnValue(), this.InnerExtent, this.OuterExtent);
			if (bar.Width <= 0 || bar.Height <= 0)
				return;
			path.AddRectangle(bar);
			PathPrimitive p = new PathPrimitive(path);
			this.Fill(p);
			scene.Add(p);
		}
	}

	public class LinearGaugeRange : GaugeRange
	{
		public LinearGaugeRange() : base(null) { }
	}

	#endregion Linear

	#region Digital

	/// <summary>A gauge that shows a text.</summary>
	public class DigitalGauge : Gauge
	{
		private string text;
		private Font font = new Font(FontFamily.GenericMonospace, 12f);

		public DigitalGauge() : base(null) { }

		[DefaultValue(null)]
		public string Text { get { return text; } set { text = value; Invalidate(); } }

		public Font Font { get { return font; } set { font = value; Invalidate(); } }

		protected override void RenderScales(PrimitiveCollection scene, RectangleF rect)
		{
			Text t = new Text();
			t.Element = this;
			t.Bounds = Rectangle.Round(rect);
			t.TextString = text;
			t.Font = font;
			scene.Add(t);
		}

		public override string ToString() { return "Digital Gauge"; }
	}

	#endregion Digital
}
