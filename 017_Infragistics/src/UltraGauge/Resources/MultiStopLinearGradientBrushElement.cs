using System.Drawing;
using System.Web.UI;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Drawing2D;

namespace Infragistics.UltraGauge.Resources
{
    /// <summary>
    /// A brush element that is filled in by a linear gradient between multiple ColorStop objects.
    /// </summary>
    public class MultiStopLinearGradientBrushElement : BrushElement
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of an MultiStopLinearGradientBrushElement.
        /// </summary>
        public MultiStopLinearGradientBrushElement()
            : this(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of a MultiStopLinearGradientBrushElement given a <see cref="IGaugeComponent"/> parent..
        /// </summary>
        /// <param name="gaugeComponent">An owning component implementing the <see cref="IGaugeComponent"/> interface..</param>
        protected internal MultiStopLinearGradientBrushElement(IGaugeComponent gaugeComponent)
            : base(gaugeComponent)
        {
            // The collection is created once in the constructor, the property has no setter, and
            // only Clone swaps it, so GetBrush can assume ColorStops is non-null.
            this._ColorStops = new ColorStopCollection(gaugeComponent);
        }
        #endregion //Constructor

        #region Properties

        #region  Public
        #region ColorStops
        /// <summary>
        /// Gets the collection of colors (anchor colors) to be used to create a gradient.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [LocalizedDescription("SR_MultiStopLinearGradientBrushElement_ColorStops")]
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
        #region Angle
        /// <summary>
        /// Specifies the angle component (in degrees) of the gradient used.  An angle of 0 degrees specifies a left-to-right gradient, an angle of 90 degrees specifies a top-to-bottom gradient.
        /// </summary>
        [LocalizedDescription("SR_MultiStopLinearGradientBrushElement_Angle")]
        [DefaultValue(0f)]
        public virtual float Angle
        {
            get { return this._Angle; }
            set
            {
                this._Angle = value;
                Invalidate();
            }
        }
        private float _Angle = 0;

        #endregion Angle
        #endregion //Public
        
        #region Internal
        #endregion //Internal
		
        #region Private
        #endregion //Private
        #endregion //Properties

        #region Methods

        #region Public
        #region GetBrush Method
        /// <summary>
        /// Method that returns a brush for the specified bounding rectangle
        /// </summary>
        /// <param name="bounds">The specified rectangle for the brush.</param>
        /// <returns>A LinearGradientBrush for the brush element based on the bounds</returns>
        public override Brush GetBrush(RectangleF bounds)
        {
            // A gradient needs at least two stops; with fewer, null is returned and nothing is
            // painted.
            if (this.ColorStops.Count < 2)
                return null;

            // The two end colours given here are placeholders, because setting InterpolationColors
            // on the next lines overrides them. The final true makes the angle scale with the
            // rectangle's aspect ratio.
            LinearGradientBrush brush = new LinearGradientBrush(bounds, this.ColorStops[0].Color, this.ColorStops[this.ColorStops.Count - 1].Color, this.Angle, true);
            ColorBlend blend = this.ColorStops.GetColorBlend();
            // GDI+ requires the blend's positions to start at 0 and end at 1, otherwise this
            // setter throws; that rule is enforced by ColorStopCollection, not here.
            brush.InterpolationColors = blend;

            return brush;
        }

        #endregion //GetBrush Method
        #region Clone() Method

        /// <summary>
        /// Creates a new instance of <see cref="MultiStopLinearGradientBrushElement"/> that is a copy of the current instance,
        /// </summary>
        /// <returns>A copy of the current <see cref="MultiStopLinearGradientBrushElement"/>.</returns>
        /// <seealso cref="ColorStopCollection"/>
        public virtual MultiStopLinearGradientBrushElement Clone()
        {
            MultiStopLinearGradientBrushElement bm = new MultiStopLinearGradientBrushElement();
                
            // The stops are cloned so the copy and the original do not share one collection and
            // editing one never alters the other.
            bm._ColorStops =  this.ColorStops.Clone() as ColorStopCollection;
            bm.Key = this.Key;
            bm.Angle = this.Angle;
            bm.RelativeBounds = this.RelativeBounds;
            bm.RelativeBoundsMeasure = this.RelativeBoundsMeasure;
            bm.RelativeClipBounds = this.RelativeClipBounds;
            bm.RelativeClipBoundsMeasure = this.RelativeClipBoundsMeasure;
            bm.Rotation = this.Rotation;
            // SetComponent runs last so the cloned stop collection is bound to the same owner
            // through the override below.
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
            // Passes this.GaugeComponent rather than the argument, so the stops follow whatever
            // owner the base call actually stored.
            this.ColorStops.SetComponent(this.GaugeComponent);
        }
        #endregion //SetComponent Method

        #region ShouldSerialize () Method
        internal override bool ShouldSerialize()
        {
            return base.ShouldSerialize() ||
                this.ShouldSerializeColorStops() ||
                this._Angle != 0;
        }
        #endregion //ShouldSerialize () Method

        #endregion //Internal
		
        #region Private
        #endregion //Private
        #endregion //Methods

    }

}
