using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using Infragistics.Shared; 
using System.Drawing.Design;


namespace Infragistics.UltraGauge.Resources
{
    /// <summary>
    /// A brush element that is filled in by a hatched pattern.
    /// </summary>
    public class HatchBrushElement : BrushElement
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of an HatchBrushElement.
        /// </summary>
        public HatchBrushElement()
            : this(null)
        {            
        }

        /// <summary>
        /// Initializes a new instance of a HatchBrushElement given a <see cref="IGaugeComponent"/> parent..
        /// </summary>
        /// <param name="gaugeComponent">An owning component implementing the <see cref="IGaugeComponent"/> interface..</param>
        protected internal HatchBrushElement(IGaugeComponent gaugeComponent)
            : base(gaugeComponent)
        {            
        }
        #endregion //Constructor

        #region Properties

		#region Public

		#region ForeColor
		/// <summary>
		/// Gets/sets the color of the hatch lines.
		/// </summary>
		[DefaultValue(typeof(Color), "")]
		[LocalizedDescription("SR_HatchBrushElement_ForeColor")]
		public virtual Color ForeColor
		{
			get { return this._ForeColor; }
			set
			{
				this._ForeColor = value;
				Invalidate();
			}
		}
		private Color _ForeColor = Color.Empty;
		#endregion ForeColor

        #region BackColor
        /// <summary>
        /// Gets/sets the color of the space between the hatch lines.
        /// </summary>
        [LocalizedDescription("SR_HatchBrushElement_BackColor")]
        [DefaultValue(typeof(Color), "")]
        public virtual Color BackColor
        {
            get { return this._BackColor; }
            set
            {
                this._BackColor = value;
                Invalidate();
            }
        }
        private Color _BackColor = Color.Empty;
        #endregion BackColor

        #region HatchStyle
        /// <summary>
        /// Gets/sets the hatch style to use when creating a hatched brush.
        /// </summary>
        [DefaultValue(HatchStyle.ZigZag)]
        [LocalizedDescription("SR_HatchBrushElement_HatchStyle")]
        public virtual HatchStyle HatchStyle
        {
            get { return this._HatchStyle; }
            set
            {
                this._HatchStyle = value;
                Invalidate();
            }
        }
        private HatchStyle _HatchStyle = HatchStyle.ZigZag;


        #endregion HatchStyle 
        #endregion //Public


        #endregion //Properties

        #region Methods

        #region Public
        #region GetBrush Method
        /// <summary>
        /// Method that returns a brush for the specified bounding rectangle
        /// </summary>
        /// <param name="bounds">The specified rectangle for the brush.</param>
        /// <returns>A HatchBrush for the brush element based on the bounds</returns>
        public override Brush GetBrush(RectangleF bounds)
        {
            // The hatch ignores bounds and is aligned to the drawing surface's origin, so the
            // pattern does not shift along with the element.
            return new HatchBrush(this.HatchStyle, this.ForeColor, this.BackColor);
        }
        #endregion //GetBrush Method
        #region Clone() Method

        /// <summary>
        /// Creates a new instance of <see cref="HatchBrushElement"/> that is a copy of the current instance,
        /// </summary>
        /// <returns>A copy of the current <see cref="HatchBrushElement"/>.</returns>
        public virtual HatchBrushElement Clone()
        {
            HatchBrushElement hm = new HatchBrushElement();
            hm.BackColor = this.BackColor;
            hm.ForeColor = this.ForeColor;
            hm.HatchStyle = this.HatchStyle;
            hm.RelativeBounds = this.RelativeBounds;
            hm.RelativeBoundsMeasure = this.RelativeBoundsMeasure;
            hm.RelativeClipBounds = this.RelativeClipBounds;
            hm.RelativeClipBoundsMeasure = this.RelativeClipBoundsMeasure;
            hm.Rotation = this.Rotation;
            hm.SetComponent(this.GaugeComponent);

            return hm;
        }
        #endregion //Clone() Method
		/// <summary>
		/// Creates a copy of the current instance
		/// </summary>
		/// <returns>See summary</returns>
		protected internal override GaugeCollectionObject OnClone()
		{
			return this.Clone();
		}
        #endregion //Public

        #region Internal
        #region ShouldSerialize () Method
        internal override bool ShouldSerialize()
        {
            // ZigZag must match the field initializer and the DefaultValue attribute, or default
            // elements will be written to the page.
            return base.ShouldSerialize() ||
                !this._ForeColor.IsEmpty ||
                !this._BackColor.IsEmpty ||
                this._HatchStyle != HatchStyle.ZigZag;
        }
        #endregion //ShouldSerialize () Method
        #endregion //Internal

        #region Private
        #endregion //Private
        #endregion //Methods
    }
}
