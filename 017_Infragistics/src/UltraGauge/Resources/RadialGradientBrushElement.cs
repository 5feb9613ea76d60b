using System.Drawing;
using System.Web.UI;
using System.Drawing.Drawing2D;
using System.ComponentModel;
namespace Infragistics.UltraGauge.Resources
{

    /// <summary>
    /// A brush element that is filled in by a radial gradient between two specified colors.
    /// </summary>
    public class RadialGradientBrushElement : RadialGradientBrushElementBase
    {
        #region Constructor

		/// <summary>
		/// Initializes a new instance of an RadialGradientBrushElement.
		/// </summary>
		public RadialGradientBrushElement() : this(null)
		{
		}

        /// <summary>
        /// Initializes a new instance of a RadialGradientBrushElement given a <see cref="IGaugeComponent"/> parent..
        /// </summary>
        /// <param name="gaugeComponent">An owning component implementing the <see cref="IGaugeComponent"/> interface..</param>
        protected internal RadialGradientBrushElement(IGaugeComponent gaugeComponent)
            : base(gaugeComponent)
        {
		}
		#endregion //Constructor

        #region Properties

		#region Public

		#region CenterColor
		/// <summary>
		/// Gets/sets the color to use at the center of the gradient.
		/// </summary>
		[LocalizedDescription("SR_RadialGradientBrushElement_CenterColor")]
		[DefaultValue(typeof(System.Drawing.Color), "White")]
		public virtual System.Drawing.Color CenterColor
		{
			get { return this._CenterColor; }
			set
			{
				this._CenterColor = value;
				Invalidate();
			}
		}
		private Color _CenterColor = Color.White;

		#endregion CenterColor

		#region SurroundColor
		/// <summary>
		/// Gets/sets the color to use at the outermost edge of the gradient.
		/// </summary>
		[DefaultValue(typeof(System.Drawing.Color), "Black")]
		[LocalizedDescription("SR_RadialGradientBrushElement_SurroundColor")]
		public virtual System.Drawing.Color SurroundColor
		{
			get { return this._SurroundColor; }
			set
			{
				this._SurroundColor = value;
				Invalidate();
			}
		}
		private Color _SurroundColor = Color.Black; 
		#endregion SurroundColor

		#endregion //Public

		#region Private

		#endregion
		#endregion //Properties

		#region Methods

		#region Public
		#region GetBrush Method
		/// <summary>
		/// Method that returns a brush for the specified bounding rectangle
		/// </summary>
		/// <param name="bounds">The specified rectangle for the brush.</param>
		/// <returns>A PathGradientBrush for the brush element based on the bounds</returns>
		public override Brush GetBrush(RectangleF bounds)
		{
			PathGradientBrush brush;
			using (GraphicsPath graphicsPath = new GraphicsPath())
			{
				graphicsPath.AddEllipse(bounds);

				brush = new PathGradientBrush(graphicsPath);
                brush.CenterColor = this.CenterColor;
                // A single surround colour is applied all the way around the ellipse's edge.
                brush.SurroundColors = new Color[] { this.SurroundColor };
                brush.FocusScales = this.FocusScales;

                if (this.CenterPointMeasure == Measure.Pixels)
                    brush.CenterPoint = new PointF(bounds.Left + this.CenterPoint.X, bounds.Top + this.CenterPoint.Y);
                else
                    brush.CenterPoint = new PointF(bounds.Left + bounds.Width * (this.CenterPoint.X/100), bounds.Top + bounds.Height * (this.CenterPoint.Y/100));
			}
			return brush;
		}
		#endregion //GetBrush Method
        #region Clone() Method

        /// <summary>
        /// Creates a new instance of <see cref="RadialGradientBrushElement"/> that is a copy of the current instance,
        /// </summary>
        /// <returns>A copy of the current <see cref="RadialGradientBrushElement"/>.</returns>
        public virtual RadialGradientBrushElement Clone()
        {
            RadialGradientBrushElement bm = new RadialGradientBrushElement();
            bm.CenterColor = this.CenterColor;
            bm.CenterPoint = this.CenterPoint;
            bm.CenterPointMeasure = this.CenterPointMeasure;
            bm.FocusScales = this.FocusScales;
            bm.Key = this.Key;
            bm.SurroundColor = this.SurroundColor;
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
            // Equals also compares a colour's name, so a Color built from the same ARGB values as
            // Color.White still counts as changed.
            return base.ShouldSerialize() ||
                !this._CenterColor.Equals(Color.White) ||
                !this._SurroundColor.Equals(Color.Black);
        }
        #endregion //ShouldSerialize () Method
        #endregion //Internal

        #region Private

        #endregion //Private

        #endregion //Methods
    }
}
