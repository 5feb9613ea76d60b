using System.Drawing;
using System.Web.UI;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Drawing2D;

namespace Infragistics.UltraGauge.Resources
{
    /// <summary>
    /// A brush element that is filled in by a radial gradient between multiple colorStop objects.
    /// </summary>
    public class MultiStopRadialGradientBrushElement : RadialGradientBrushElementBase
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of an MultiStopRadialGradientBrushElement.
        /// </summary>
        public MultiStopRadialGradientBrushElement()
            : this(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of an MultiStopRadialGradientBrushElement given a <see cref="IGaugeComponent"/> parent..
        /// </summary>
        /// <param name="gaugeComponent">An owning component implementing the <see cref="IGaugeComponent"/> interface..</param>
        protected internal MultiStopRadialGradientBrushElement(IGaugeComponent gaugeComponent)
            : base(gaugeComponent)
        {
            this._ColorStops = new ColorStopCollection(gaugeComponent);
        }
        #endregion //Constructor

        #region Properties
        #region Public

        #region ColorStops
        /// <summary>
        /// Gets the collection of colors (anchor colors) to be used to create a gradient.
        /// </summary>
        [LocalizedDescription("SR_MultiStopRadialGradientBrushElement_ColorStops")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual ColorStopCollection ColorStops
        {
            get { return _ColorStops; }
        }
        private ColorStopCollection _ColorStops;

        /// <summary>
        /// Method used by code generation (specified by the PersistenceMode and DesignerSerializationVisibility attributes on the ColorStops property) to determine when the Colors should be persisted
        /// </summary>
        /// <returns>See summary</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeColorStops()
        {
            return this._ColorStops != null && this._ColorStops.ShouldSerialize();
        }
        #endregion //ColorStops

        #endregion //Public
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
            // The path is only needed while the brush is being built; the brush keeps its own copy
            // of the geometry, so disposing the path here is fine.
            using (GraphicsPath graphicsPath = new GraphicsPath())
            {
                graphicsPath.AddEllipse(bounds);
                brush = new PathGradientBrush(graphicsPath);

                ColorBlend blend = this.ColorStops.GetColorBlend();

                // if the blend doesn't span from 0 to 1 with at least two stops
                // then fall back to a transparent brush
                if (blend.Colors.Length < 2 ||
                    blend.Positions.Length < 2 ||
                    blend.Positions[0] != 0 ||
                    blend.Positions[blend.Positions.Length - 1] != 1)
                {
                    brush.CenterColor = Color.Transparent;
                    brush.SurroundColors = new Color[1] { Color.Transparent };
                }
                else
                    brush.InterpolationColors = this.ColorStops.GetColorBlend();

                brush.FocusScales = this.FocusScales;

                if (this.CenterPointMeasure == Measure.Pixels)
                    brush.CenterPoint = new PointF(bounds.Left + this.CenterPoint.X, bounds.Top + this.CenterPoint.Y);
                else
                    brush.CenterPoint = new PointF(bounds.Left + bounds.Width * (this.CenterPoint.X / 100), bounds.Top + bounds.Height * (this.CenterPoint.Y / 100));
            }
            return brush;
        }

        #endregion //GetBrush Method

        #region Clone() Method

        /// <summary>
        /// Creates a new instance of <see cref="MultiStopRadialGradientBrushElement"/> that is a copy of the current instance,
        /// </summary>
        /// <returns>A copy of the current <see cref="MultiStopRadialGradientBrushElement"/>.</returns>
        /// <seealso cref="ColorStopCollection"/>
        public virtual MultiStopRadialGradientBrushElement Clone()
        {
            MultiStopRadialGradientBrushElement bm = new MultiStopRadialGradientBrushElement();

            bm.CenterPoint = this.CenterPoint;
            bm.CenterPointMeasure = this.CenterPointMeasure;
            // Assigned to the field because ColorStops has no setter; the clone gets its own copy
            // of the collection.
            bm._ColorStops = this.ColorStops.Clone() as ColorStopCollection;
            bm.FocusScales = this.FocusScales;
            bm.Key = this.Key;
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

        #region SetComponent Method

        /// <summary>
        /// Method for setting the component to which this element belongs.
        /// </summary>
        /// <param name="gaugeComponent">Interface reference to the owner.</param>
        protected internal override void SetComponent(IGaugeComponent gaugeComponent)
        {
            base.SetComponent(gaugeComponent);
            this.ColorStops.SetComponent(this.GaugeComponent);
        }

        #endregion //SetComponent Method

        #region ShouldSerialize () Method
        internal override bool ShouldSerialize()
        {
            // Unlike the linear version, any non-default centre point or focus settings come
            // through the base class ShouldSerialize.
            return base.ShouldSerialize() ||
                this.ShouldSerializeColorStops();
        }
        #endregion //ShouldSerialize () Method

        #endregion //Internal

        #endregion //Methods
    }
}
