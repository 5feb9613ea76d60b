using System.Drawing;
using System.Web.UI;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using Infragistics.Shared.Serialization;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// A brush element that is filled in by a linear gradient between two specified colors.
	/// </summary>
	public class SimpleGradientBrushElement : BrushElement
	{
		#region Constructor

		/// <summary>
		/// (Constructor) Initializes a new instance of an SimpleGradientBrushElement.
		/// </summary>
		public SimpleGradientBrushElement()
            : this(null)
		{

        }

        /// <summary>
        /// Initializes a new instance of a SimpleGradientBrushElement given a <see cref="IGaugeComponent"/> parent..
        /// </summary>
        /// <param name="gaugeComponent">An owning component implementing the <see cref="IGaugeComponent"/> interface..</param>
        protected internal SimpleGradientBrushElement(IGaugeComponent gaugeComponent)
            : base(gaugeComponent)
        {
        }


        #endregion //Constructor

        #region Properties

		#region Public

		#region GradientStyle
		/// <summary>
		/// Gets/sets the style of the gradient. See <see cref="Infragistics.UltraGauge.Resources.Gradient"/> for more information.
		/// </summary>
		/// <seealso cref="Infragistics.UltraGauge.Resources.Gradient"/>
		[DefaultValue(Gradient.Vertical)]
		[LocalizedDescription("SR_SimpleGradientBrushElement_GradientStyle")]
		public virtual Gradient GradientStyle
		{
			get { return this._GradientStyle; }
			set
			{
				this._GradientStyle = value;
				Invalidate();
			}
		}
		private Gradient _GradientStyle = Gradient.Vertical;
		#endregion GradientStyle

		#region StartColor
		/// <summary>
		/// Gets/sets the color to start the gradient with.
		/// </summary>
		[DefaultValue(typeof(Color), "")]
		[LocalizedDescription("SR_SimpleGradientBrushElement_StartColor")]
		public virtual Color StartColor
		{
			get { return this._StartColor; }
			set
			{
				this._StartColor = value;
				Invalidate();
			}
		}
		private Color _StartColor = Color.Empty;
		#endregion StartColor

		#region EndColor
		/// <summary>
		/// Gets/sets the color to end the gradient with.
		/// </summary>
		[DefaultValue(typeof(Color), "")]
		[LocalizedDescription("SR_SimpleGradientBrushElement_EndColor")]
		public virtual Color EndColor
		{
			get { return this._EndColor; }
			set
			{
				this._EndColor = value;
				Invalidate();
			}
		}
		private Color _EndColor = Color.Empty;
		#endregion EndColor

		#endregion //Public


		#endregion //Properties

		#region Methods

		#region Public
		#region GetBrush Method

		/// <summary>
		/// Method that returns a brush for the specified bounding rectangle
		/// </summary>
		/// <param name="bounds">The specified rectangle for the brush.</param>
		/// <returns>See summary</returns>
		public override Brush GetBrush(RectangleF bounds)
		{
			// LinearGradientBrush throws on a rectangle with zero width or height, so empty bounds
			// give a null brush.
			if (bounds.Height <= 0 || bounds.Width <= 0)
				return null;

			switch (this.GradientStyle)
			{
				case Gradient.BackwardDiagonal:
					return new LinearGradientBrush(bounds, StartColor, EndColor, LinearGradientMode.BackwardDiagonal);

				case Gradient.ForwardDiagonal:
					return new LinearGradientBrush(bounds, StartColor, EndColor, LinearGradientMode.ForwardDiagonal);

				case Gradient.Horizontal:
					// The extra pixel of width stops the gradient from wrapping back to the start
					// colour along the right edge.
					RectangleF horizontalRectangle = new RectangleF(bounds.X, bounds.Y, bounds.Width + 1, bounds.Height);
					return new LinearGradientBrush(horizontalRectangle, StartColor, EndColor, LinearGradientMode.Horizontal);
					
				case Gradient.VerticalBump:
					LinearGradientBrush brush = new LinearGradientBrush(bounds, StartColor, EndColor, 90, true);
					// The peak sits at the middle with full weight, so the colour runs from start
					// to end and back to start.
					brush.SetBlendTriangularShape(0.5f, 1.0f);
					return brush;
					
				case Gradient.HorizontalBump:
					LinearGradientBrush brush2 = new LinearGradientBrush(bounds, StartColor, EndColor, 0, true);
					brush2.SetBlendTriangularShape(0.5f, 1.0f);
					return brush2;
					
				case Gradient.Circular:
					{
						// The ellipse's diameter is the diagonal plus 2 so it covers the corners
						// of the rectangle; for example 30x40 gives a diagonal of 50, so a 52x52
						// circle around the same centre.
						double segmentLength = System.Math.Sqrt((double)bounds.Width * bounds.Width + ((double)bounds.Height * bounds.Height));
						int length = (int)segmentLength + 2;
						RectangleF rectBack = bounds;
						rectBack.Inflate((length - bounds.Width) / 2f, (length - bounds.Height) / 2f);

						using (GraphicsPath graphicsPath = new GraphicsPath())
						{
							graphicsPath.AddEllipse(rectBack);

							return GetPathGradientBrush(graphicsPath, StartColor, EndColor, bounds);
						}
					}
				case Gradient.Rectangular:
					using (GraphicsPath graphicsPath = new GraphicsPath())
					{
						graphicsPath.AddRectangle(bounds);

						return GetPathGradientBrush(graphicsPath, StartColor, EndColor, bounds);
					}
				case Gradient.Elliptical:
					{
						RectangleF elipsesBounds = bounds;
						double kvad = System.Math.Sqrt(2);
						// Multiplying each side by the square root of 2 makes the ellipse pass
						// through the rectangle's corners; for example 100x50 grows to 143x72
						// after the added 2.
						int height = (int)(bounds.Height * kvad) + 2;
						int width = (int)(bounds.Width * kvad) + 2;
						elipsesBounds.Inflate((width - bounds.Width) / 2f, (height - bounds.Height) / 2f);
						using (GraphicsPath graphicsPath = new GraphicsPath())
						{
							graphicsPath.AddEllipse(elipsesBounds);
							return GetPathGradientBrush(graphicsPath, StartColor, EndColor, bounds);
						}
					}
				default:
					// Vertical, the default, also adds one pixel, to the height, for the same edge
					// reason as Horizontal.
					return new LinearGradientBrush(new RectangleF(bounds.X, bounds.Y, bounds.Width, bounds.Height + 1), StartColor, EndColor, LinearGradientMode.Vertical);
				
			}
		}

		private static PathGradientBrush GetPathGradientBrush(GraphicsPath graphicsPath, Color fillColor, Color fillStopColor, RectangleF bounds)
		{
            PathGradientBrush pathGradientBrush = new PathGradientBrush(graphicsPath);
            pathGradientBrush.CenterColor = fillColor;
            pathGradientBrush.SurroundColors = new Color[] { fillStopColor };
            // The centre colour always sits at the middle of bounds, even when the path has been
            // inflated beyond bounds.
            pathGradientBrush.CenterPoint = new PointF(bounds.Left + bounds.Width / 2f, bounds.Top + bounds.Height / 2f);

            return pathGradientBrush;
		}
		#endregion //GetBrush Method
        #region Clone() Method

        /// <summary>
        /// Creates a new instance of <see cref="SimpleGradientBrushElement"/> that is a copy of the current instance,
        /// </summary>
        /// <returns>A copy of the current <see cref="SimpleGradientBrushElement"/>.</returns>
        public virtual SimpleGradientBrushElement Clone()
        {
            SimpleGradientBrushElement bm = new SimpleGradientBrushElement();
            
            bm.StartColor = this.StartColor;
            bm.EndColor = this.EndColor;
            bm.GradientStyle = this.GradientStyle;
            bm.RelativeBounds = this.RelativeBounds;
            bm.RelativeBoundsMeasure = this.RelativeBoundsMeasure;
            bm.RelativeClipBounds = this.RelativeClipBounds;
            bm.RelativeClipBoundsMeasure = this.RelativeClipBoundsMeasure;
            bm.Rotation = this.Rotation;
            bm.SetComponent(this.GaugeComponent);

            return bm;
        }

        /// <summary>
		/// Creates a copy of the current instance
		/// </summary>
		/// <returns>See summary</returns>
		protected internal override GaugeCollectionObject OnClone()
		{
			return this.Clone();
		}
		#endregion //Clone() Method
        #endregion //Public

        #region Internal
        #region ShouldSerialize () Method
        internal override bool ShouldSerialize()
        {
            return base.ShouldSerialize() ||
                this._GradientStyle != Gradient.Vertical ||
                !this._StartColor.IsEmpty ||
                !this._EndColor.IsEmpty;
        }
        #endregion //ShouldSerialize () Method


        #endregion //Internal
		
        #region Private

		#endregion //Private
		#endregion //Methods
	}
}
