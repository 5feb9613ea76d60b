using System.Drawing;
using System.Web.UI;
using System.ComponentModel;
using System.Xml;
using System.Drawing.Drawing2D;

namespace Infragistics.UltraGauge.Resources
{
    /// <summary>
    /// Basic functionality for a brush element that is filled in by a radial gradient.
    /// </summary>
    public abstract class RadialGradientBrushElementBase : BrushElement
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of an RadialGradientBrushElementBase given a <see cref="IGaugeComponent"/> parent..
        /// </summary>
        /// <param name="gaugeComponent">An owning component implementing the <see cref="IGaugeComponent"/> interface..</param>
        protected RadialGradientBrushElementBase(IGaugeComponent gaugeComponent)
            : base(gaugeComponent)
        {
        }
        #endregion //Constructor


        #region Properties

        #region Public

        #region CenterPoint

        /// <summary>
        /// Gets/Sets a point defined as an offset from the center of the bounds rectangle, that represents the center of the gradient.
        /// </summary>
        /// <remarks>
        /// <p class="body">The coordinates are expressed as either:</p>
        /// <ul class="terms">
        /// <li class="Terms"><b>Relative Values</b> - when <see cref="CenterPointMeasure"/> is set to <b>Percent</b>, and the values represent percentages of the width and/or height from the center.</li>
        /// <li class="Terms"><b>Offset values</b> - when <see cref="CenterPointMeasure"/> is set to <b>Pixel</b>, and the values represent the absolute number of pixels from the center.</li>
        /// </ul>
        /// </remarks>
        /// <seealso cref="CenterPointMeasure"/>
        /// <seealso cref="RadialGradientBrushElementBase.CenterPointString"/>
        [TypeConverter(typeof(PointFConverter))]
        [DefaultValue(typeof(PointF), "75, 25")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [LocalizedDescription("SR_RadialGradientBrushElementBase_CenterPoint")]
        public virtual PointF CenterPoint
        {
            get { return _CenterPoint; }
            set
            {
                _CenterPoint = value;
                Invalidate();
            }
        }
        /// <summary>
        /// This default must stay in step with the DefaultValue attributes and with the 75/25 test
        /// in ShouldSerialize; under Percent it places the centre three quarters across and a
        /// quarter down.
        /// </summary>
        private PointF _CenterPoint = new PointF(75f, 25f);

        /// <summary>
        /// Gets/Sets a string representation of the <see cref="CenterPoint"/>.  This property is used with Xml serialization. 
        /// </summary>
        /// <remarks>
        /// <p class="note">
        /// <b>Note:</b> This property is used internally with XmlSerialization and is generally not useful to developers.
        /// </p></remarks>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue("75, 25")]
        [PersistenceMode(PersistenceMode.Attribute)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual string CenterPointString
        {
            // A new converter is created on each access; the string form is what gets written as
            // the page attribute.
            get { return new PointFConverter().ConvertTo(this.CenterPoint, typeof(string)) as string; }
            // A value that cannot be parsed as "x, y" makes the converter throw, and CenterPoint
            // is then left unchanged.
            set { this.CenterPoint = (PointF)new PointFConverter().ConvertFrom(value); }
        }
        #endregion CenterPoint

        #region CenterPointMeasure
        /// <summary>
        /// Gets/sets how the <see cref="CenterPoint"/> is specified.  Either using <b>Percent</b> for a value relative to the size of the original rect, or <b>Pixel</b> for a value specified as offset from the original size of the original rect.
        /// </summary>
        [LocalizedDescription("SR_RadialGradientBrushElementBase_CenterPointMeasure")]
        [DefaultValue(Measure.Percent)]
        public virtual Measure CenterPointMeasure
        {
            get { return _CenterPointMeasure; }
            set
            {
                _CenterPointMeasure = value;
                Invalidate();
            }
        }
        private Measure _CenterPointMeasure = Measure.Percent;

        #endregion CenterPointMeasure

        #region FocusScales

        /// <summary>
        /// Gets/Sets values that specifies an offset from the <see cref="CenterPoint"/> that represents the focus point of the path gradient.  Values must be between 0 and 1.
        /// </summary>
        /// <seealso cref="RadialGradientBrushElementBase.FocusScalesString"/>
        [DefaultValue(typeof(PointF), "0, 0")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [LocalizedDescription("SR_RadialGradientBrushElementBase_FocusScales")]
        [TypeConverter(typeof(PointFConverter))]
        public virtual PointF FocusScales
        {
            get { return this._FocusScales; }
            set
            {
                this._FocusScales = value;
                Invalidate();
            }
        }
        private PointF _FocusScales = PointF.Empty;

        /// <summary>
        /// Gets/Sets a string representation of the <see cref="FocusScales"/>.  This property is used with Xml serialization. 
        /// </summary>
        /// <remarks>
        /// <p class="note">
        /// <b>Note:</b> This property is used internally with XmlSerialization and is generally not useful to developers.
        /// </p></remarks>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [PersistenceMode(PersistenceMode.Attribute)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DefaultValue("0, 0")]
        public virtual string FocusScalesString
        {
            get { return new PointFConverter().ConvertTo(this.FocusScales, typeof(string)) as string; }
            set { this.FocusScales = (PointF)new PointFConverter().ConvertFrom(value); }
        }
        #endregion //FocusScales

        #endregion //Public
        #endregion //Properties

        #region Methods

        #region Public
        #region ShouldSerialize () Method
        internal override bool ShouldSerialize()
        {
            // The two coordinates are compared separately against the 75, 25 default, so a change
            // to either one causes serialization.
            return base.ShouldSerialize() ||
                this._CenterPoint.X != 75 || this._CenterPoint.Y != 25 ||
                this.ShouldSerializeFocusScales() ||
                this._CenterPointMeasure != Measure.Percent;
        }
        #endregion //ShouldSerialize () Method

        #region ShouldSerializeFocusScales() Method
        /// <summary>
        /// Method used by code generation to determine when the FocusScales should be serialized.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual bool ShouldSerializeFocusScales()
        {
            // PointF.IsEmpty is true only when both X and Y are zero, so this default matches the
            // "0, 0" attribute.
            return this.FocusScales.IsEmpty == false;
        }

        #endregion //ShouldSerializeFocusScales() Method

        #endregion //Public

        #region Internal
        #endregion //Internal

        #region Private
        #endregion //Private
        #endregion //Methods
    }
}
