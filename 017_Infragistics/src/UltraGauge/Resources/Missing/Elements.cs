// Missing pieces of Infragistics.UltraGauge.Resources written from their callers: the brush element
// base, stroke element, label and tickmark appearances.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// Base of the brush elements: gives the brush that fills a shape's bounds.
	/// </summary>
	public abstract class BrushElement : GaugeCollectionObject
	{
		private Rectangle relativeBounds = Rectangle.Empty;
		private Measure relativeBoundsMeasure = Measure.Percent;
		private Rectangle relativeClipBounds = Rectangle.Empty;
		private Measure relativeClipBoundsMeasure = Measure.Percent;
		private float rotation = 0f;

		protected BrushElement(IGaugeComponent gaugeComponent) : base(gaugeComponent) { }

		/// <summary>The brush for the given bounds (null when the element cannot make one).</summary>
		public abstract Brush GetBrush(RectangleF bounds);

		/// <summary>Part of the shape's bounds the brush covers (empty: all of them).</summary>
		[DefaultValue(typeof(Rectangle), "0, 0, 0, 0")]
		public virtual Rectangle RelativeBounds { get { return relativeBounds; } set { relativeBounds = value; Invalidate(); } }

		[DefaultValue(Measure.Percent)]
		public virtual Measure RelativeBoundsMeasure { get { return relativeBoundsMeasure; } set { relativeBoundsMeasure = value; Invalidate(); } }

		[DefaultValue(typeof(Rectangle), "0, 0, 0, 0")]
		public virtual Rectangle RelativeClipBounds { get { return relativeClipBounds; } set { relativeClipBounds = value; Invalidate(); } }

		[DefaultValue(Measure.Percent)]
		public virtual Measure RelativeClipBoundsMeasure { get { return relativeClipBoundsMeasure; } set { relativeClipBoundsMeasure = value; Invalidate(); } }

		[DefaultValue(0f)]
		public virtual float Rotation { get { return rotation; } set { rotation = value; Invalidate(); } }

		/// <summary>The bounds the brush covers inside a shape's bounds.</summary>
		internal RectangleF GetBrushBounds(RectangleF bounds)
		{
			RectangleF r = Resolve(this.relativeBounds, this.relativeBoundsMeasure, bounds);
			// A zero width or height keeps the shape's own one.
			if (this.relativeBounds.Width == 0)
			{
				r.X = bounds.X;
				r.Width = bounds.Width;
			}
			if (this.relativeBounds.Height == 0)
			{
				r.Y = bounds.Y;
				r.Height = bounds.Height;
			}
			return r;
		}

		internal static RectangleF Resolve(Rectangle relative, Measure measure, RectangleF bounds)
		{
			if (measure == Measure.Percent)
				return new RectangleF(bounds.X + bounds.Width * relative.X / 100f, bounds.Y + bounds.Height * relative.Y / 100f,
					bounds.Width * relative.Width / 100f, bounds.Height * relative.Height / 100f);
			return new RectangleF(bounds.X + relative.X, bounds.Y + relative.Y, relative.Width, relative.Height);
		}

		internal override bool ShouldSerialize()
		{
			return base.ShouldSerialize() || !relativeBounds.IsEmpty || !relativeClipBounds.IsEmpty || rotation != 0f
				|| relativeBoundsMeasure != Measure.Percent || relativeClipBoundsMeasure != Measure.Percent;
		}
	}

	/// <summary>
	/// The outline of a gauge object: a color and thickness, or brush elements to paint the line with.
	/// </summary>
	public class StrokeElement : GaugeAppearanceObject
	{
		private Color color = Color.Empty;
		private double thickness = 1d;
		private BrushElementCollection brushElements;

		public StrokeElement() : this(null) { }

		public StrokeElement(IGaugeComponent gaugeComponent) : base(gaugeComponent)
		{
			this.brushElements = new BrushElementCollection(gaugeComponent);
		}

		[DefaultValue(typeof(Color), "")]
		public virtual Color Color { get { return color; } set { color = value; Invalidate(); } }

		[DefaultValue(1d)]
		public virtual double Thickness { get { return thickness; } set { thickness = value; Invalidate(); } }

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public BrushElementCollection BrushElements { get { return brushElements; } }

		/// <summary>The pen of the outline, or null when nothing is drawn (no color, no brush or no thickness).</summary>
		internal Pen GetPen(RectangleF bounds)
		{
			if (this.thickness <= 0)
				return null;
			if (this.brushElements.Count > 0 && this.brushElements[0] != null)
			{
				Brush brush = this.brushElements[0].GetBrush(bounds);
				if (brush != null)
				{
					Pen pen = new Pen(brush, (float)this.thickness);
					brush.Dispose();
					return pen;
				}
			}
			if (this.color.IsEmpty || this.color.A == 0)
				return null;
			return new Pen(this.color, (float)this.thickness);
		}

		public virtual StrokeElement Clone()
		{
			StrokeElement copy = new StrokeElement(this.GaugeComponent);
			copy.color = this.color;
			copy.thickness = this.thickness;
			copy.brushElements = (BrushElementCollection)this.brushElements.Clone();
			return copy;
		}

		protected internal override void SetComponent(IGaugeComponent gaugeComponent)
		{
			base.SetComponent(gaugeComponent);
			this.brushElements.SetComponent(gaugeComponent);
		}

		internal override bool ShouldSerialize()
		{
			return base.ShouldSerialize() || !color.IsEmpty || thickness != 1d || brushElements.ShouldSerialize();
		}
	}

	/// <summary>
	/// The look of a text: format string, font, brush and rotation.
	/// </summary>
	public class LabelAppearance : GaugeAppearanceObject
	{
		private string formatString = string.Empty;
		private Font font = new Font(FontFamily.GenericSansSerif, 8.25f);
		private double rotationAngle = 0d;
		private BrushElementCollection brushElements;

		public LabelAppearance() : this(null) { }

		public LabelAppearance(IGaugeComponent gaugeComponent) : base(gaugeComponent)
		{
			this.brushElements = new BrushElementCollection(gaugeComponent);
		}

		[DefaultValue("")]
		public virtual string FormatString { get { return formatString; } set { formatString = value; Invalidate(); } }

		public virtual Font Font { get { return font; } set { font = value; Invalidate(); } }

		[DefaultValue(0d)]
		public virtual double RotationAngle { get { return rotationAngle; } set { rotationAngle = value; Invalidate(); } }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual BrushElement BrushElement
		{
			get { return brushElements.Count > 0 ? brushElements[0] : null; }
			set
			{
				brushElements.Clear();
				brushElements.Add(value);
				if (value != null)
					value.SetComponent(this.GaugeComponent);
				Invalidate();
			}
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public BrushElementCollection BrushElements { get { return brushElements; } }

		public virtual LabelAppearance Clone()
		{
			LabelAppearance copy = (LabelAppearance)this.MemberwiseClone();
			copy.brushElements = (BrushElementCollection)this.brushElements.Clone();
			return copy;
		}

		protected internal override void SetComponent(IGaugeComponent gaugeComponent)
		{
			base.SetComponent(gaugeComponent);
			this.brushElements.SetComponent(gaugeComponent);
		}

		internal override bool ShouldSerialize()
		{
			return base.ShouldSerialize() || formatString.Length > 0 || rotationAngle != 0d || brushElements.ShouldSerialize();
		}
	}

	/// <summary>The shadow drawn under a scale's labels.</summary>
	public class ShadowAppearance : GaugeAppearanceObject
	{
		private int depth = 0;
		private BrushElementCollection brushElements;

		public ShadowAppearance(IGaugeComponent gaugeComponent) : base(gaugeComponent)
		{
			this.brushElements = new BrushElementCollection(gaugeComponent);
		}

		[DefaultValue(0)]
		public virtual int Depth { get { return depth; } set { depth = value; Invalidate(); } }

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public BrushElementCollection BrushElements { get { return brushElements; } }
	}

	/// <summary>
	/// The labels of a scale: where they stand (Extent, percent), which values get one (every tickmark
	/// interval from PostInitial after the start to PreTerminal before the end) and their shadow.
	/// </summary>
	public class ScaleLabelAppearance : LabelAppearance
	{
		private double extent = 0d;
		private double postInitial = 0d;
		private double preTerminal = 0d;
		private ShadowAppearance shadow;
		private LinearTickmarkZPosition zPosition = LinearTickmarkZPosition.AboveMarkers;

		public ScaleLabelAppearance(IGaugeComponent gaugeComponent) : base(gaugeComponent)
		{
			this.shadow = new ShadowAppearance(gaugeComponent);
			this.FormatString = "<DATA_VALUE:0.##>";
		}

		[DefaultValue(0d)]
		public virtual double Extent { get { return extent; } set { extent = value; Invalidate(); } }

		[DefaultValue(0d)]
		public virtual double PostInitial { get { return postInitial; } set { postInitial = value; Invalidate(); } }

		[DefaultValue(0d)]
		public virtual double PreTerminal { get { return preTerminal; } set { preTerminal = value; Invalidate(); } }

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ShadowAppearance Shadow { get { return shadow; } }

		[DefaultValue(LinearTickmarkZPosition.AboveMarkers)]
		public virtual LinearTickmarkZPosition ZPosition { get { return zPosition; } set { zPosition = value; Invalidate(); } }
	}

	/// <summary>
	/// The tickmarks of a scale: from StartExtent to EndExtent (percent), one every tickmark interval
	/// times Frequency (major tickmarks: 1).
	/// </summary>
	public class TickmarkAppearance : GaugeAppearanceObject
	{
		private double startExtent = 0d;
		private double endExtent = 0d;
		private int startWidth = 1;
		private int endWidth = 1;
		private double frequency = 1d;
		private StrokeElement strokeElement;
		private BrushElementCollection brushElements;

		public TickmarkAppearance(IGaugeComponent gaugeComponent) : base(gaugeComponent)
		{
			this.strokeElement = new StrokeElement(gaugeComponent);
			this.brushElements = new BrushElementCollection(gaugeComponent);
		}

		[DefaultValue(0d)]
		public virtual double StartExtent { get { return startExtent; } set { startExtent = value; Invalidate(); } }

		[DefaultValue(0d)]
		public virtual double EndExtent { get { return endExtent; } set { endExtent = value; Invalidate(); } }

		[DefaultValue(1)]
		public virtual int StartWidth { get { return startWidth; } set { startWidth = value; Invalidate(); } }

		[DefaultValue(1)]
		public virtual int EndWidth { get { return endWidth; } set { endWidth = value; Invalidate(); } }

		[DefaultValue(1d)]
		public virtual double Frequency { get { return frequency; } set { frequency = value; Invalidate(); } }

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public StrokeElement StrokeElement { get { return strokeElement; } set { strokeElement = value; Invalidate(); } }

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public BrushElementCollection BrushElements { get { return brushElements; } }

		protected internal override void SetComponent(IGaugeComponent gaugeComponent)
		{
			base.SetComponent(gaugeComponent);
			if (strokeElement != null)
				strokeElement.SetComponent(gaugeComponent);
			brushElements.SetComponent(gaugeComponent);
		}
	}
}
