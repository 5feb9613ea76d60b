using System.Security;
using System.Drawing;
using System.Web.UI;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Drawing2D;

namespace Infragistics.UltraGauge.Resources
{
    /// <summary>
    /// A brush element that is filled in by a single solid color.
    /// </summary>
    public class SolidFillBrushElement : BrushElement
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of a SolidFillBrushElement.
        /// </summary>
        public SolidFillBrushElement()
            : this(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of a SolidFillBrushElement given a <see cref="IGaugeComponent"/> parent..
        /// </summary>
        /// <param name="gaugeComponent">An owning component implementing the <see cref="IGaugeComponent"/> interface.</param>
        protected internal SolidFillBrushElement(IGaugeComponent gaugeComponent)
            : this(gaugeComponent, Color.Empty)
        {
        }

        /// <summary>
        /// Initializes a new instance of a SolidFillBrushElement given a color.
        /// </summary>
        /// <param name="color">The color of the brush.</param>
        public SolidFillBrushElement(Color color)
            : this(null, color)
        {
        }

        /// <summary>
        /// Initializes a new instance of a SolidFillBrushElement given a <see cref="IGaugeComponent"/> parent, and a color.
        /// </summary>
        /// <param name="gaugeComponent">An owning GaugeBase instance.</param>
        /// <param name="color">The color of the brush.</param>
        public SolidFillBrushElement(IGaugeComponent gaugeComponent, Color color)
            : base(gaugeComponent)
        {
            // Goes through the property setter, so Invalidate already fires during construction.
            this.Color = color;
        }

        #endregion //Constructor

        #region Properties

		#region Public

		#region Color
		/// <summary>
		/// Gets/sets the color of the Brush element.
		/// </summary>
		[DefaultValue(typeof(Color), "")]
		[LocalizedDescription("SR_SolidFillBrushElement_Color")]
		public virtual Color Color
		{
			get { return this._Color; }
			set
			{
				this._Color = value;
				Invalidate();
			}
		}
		private Color _Color = System.Drawing.Color.Empty;
		#endregion //Color

		#endregion //Public


		#endregion //Properties

		#region Methods

		#region Public

        #region GetBrush() Method

        /// <summary>
        /// Method that returns a brush for the specified bounding rectangle
        /// </summary>
        /// <param name="bounds">The RectangleF that represents the bounds.</param>
        /// <returns>Returns a SolidFillBrush using the current Color.</returns>
        public override Brush GetBrush(RectangleF bounds)
        {
            // Bounds are ignored because a solid fill looks the same anywhere; an Empty colour
            // draws as fully transparent.
            return new SolidBrush(this.Color);
        }

        #endregion //GetBrush() Method

        #region ToString() Method

        /// <summary>
        /// Method that returns a string representing a description of the object.
        /// </summary>
        /// <returns>Returns a string representing a description of the object.</returns>
        public override string ToString()
        {
            return "Solid Fill: " + this.Color.ToString();
        }

        #endregion //ToString() Method

        #region Clone() Method

        /// <summary>
        /// Creates a new instance of <see cref="SolidFillBrushElement"/> that is a copy of the current instance,
        /// </summary>
        /// <returns>A copy of the current <see cref="SolidFillBrushElement"/>.</returns>
        public virtual SolidFillBrushElement Clone()
        {
            SolidFillBrushElement sm = new SolidFillBrushElement();
            sm.Color = this.Color;
            // Key is copied here and in the gradient clones but not in the image, simple-gradient
            // or hatch clones.
            sm.Key = Key;
            sm.RelativeBounds = this.RelativeBounds;
            sm.RelativeBoundsMeasure = this.RelativeBoundsMeasure;
            sm.RelativeClipBounds = this.RelativeClipBounds;
            sm.RelativeClipBoundsMeasure = this.RelativeClipBoundsMeasure;
            sm.Rotation = this.Rotation;
            sm.SetComponent(this.GaugeComponent);
            return sm;
        }

        #endregion //Clone() Method
        protected internal override GaugeCollectionObject OnClone()
        {
            return this.Clone();
        }
        #endregion //Public

        #region Internal
        #region ShouldSerialize () Method
        internal override bool ShouldSerialize()
        {
            // Color.Empty is the default, so only a colour that has been set triggers
            // serialization.
            return base.ShouldSerialize() ||
                !this._Color.IsEmpty;
        }
        #endregion //ShouldSerialize () Method
        #endregion //Internal

        #region Private
        #endregion //Private
        #endregion //Methods
    }
}
