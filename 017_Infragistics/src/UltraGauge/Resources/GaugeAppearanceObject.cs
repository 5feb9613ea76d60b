#region Using directives

using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Reflection;
using System.Web.UI;
using System.Drawing.Text;

#endregion // Using directives

namespace Infragistics.UltraGauge.Resources
{
	#region GaugeAppearanceObject Class

	/// <summary>
	/// General container that represents all gauge appearance attributes in single persistable object.
	/// </summary>
	[   
	TypeConverter(typeof(GaugeAppearanceObjectTypeConverter))
	]
	public abstract class GaugeAppearanceObject 
    {
        #region Private Members

		// Declare private fields.
		private IGaugeComponent _GaugeComponent = null;

		#endregion // Private Members
		#region Ctor

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="gaugeComponent">Reference to gauge component that the GaugeAppearance object works with.</param>
		protected  GaugeAppearanceObject( IGaugeComponent gaugeComponent )
		{
			// The component may be null, for example when created through a parameterless
			// constructor. It can be bound later through SetComponent.
			_GaugeComponent = gaugeComponent; 
		}
		#endregion // Ctor

        #region Properties

		/// <summary> Gets the gauge component this object is bound to. </summary>
		[
		Browsable(false),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )
		]
		public virtual IGaugeComponent GaugeComponent
		{
			// This may be null until SetComponent binds the object to a gauge.
			get{ return this._GaugeComponent; }
		}

		#endregion // Properties

        #region Methods

		#region SetComponent
		/// <summary>
		/// Sets the gauge setings instance (component) to which a GaugeAppearance instance is bound.  This is method is called by a component is created or deserialized.
		/// </summary>
		/// <param name="gaugeComponent">Gauge component to bind to.</param>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected internal virtual void SetComponent( IGaugeComponent gaugeComponent )
		{
			// Derived classes override this to pass the component down to their child elements.
			// They must call this base version so the object itself is bound too.
			this._GaugeComponent = gaugeComponent;
		}
		#endregion // SetComponent

		/// <summary> Causes a re-render of the owner control </summary> 
		protected virtual void Invalidate()
		{ 
			// Objects not yet bound to a gauge skip the redraw silently. Setters can therefore run
			// during construction or deserialization.
			if ( this.GaugeComponent != null ) 
				this.GaugeComponent.Invalidate();
		}

		/// <summary> Returns an array of names, in order that the property grid should be sorted. </summary>
		protected virtual string[] SortedPropertyNames
		{
			// Null means no custom order. Derived classes return property names in the order the
			// grid should list them.
			get { return null; }
		}

		#region ShouldSerialize
		/// <summary>
		/// General purpose method to determine whether to write design-time XML (in InitializeComponent) for this object
		/// </summary>
		internal virtual bool ShouldSerialize()
		{
			// The base holds no state worth persisting. Overrides OR their own checks onto this.
			return false;
		}
		#endregion // ShouldSerialize
		#endregion // Methods

		#region GaugeAppearanceObjectTypeConverter Nested

		/// <summary>
		/// Lets appearance objects expand in the property grid, and be written to designer code as
		/// a constructor call.
		/// </summary>
		internal class GaugeAppearanceObjectTypeConverter : ExpandableObjectConverter
		{
			/// <summary>
			/// Claiming InstanceDescriptor support makes the designer serializer emit a constructor
			/// call instead of failing on the type.
			/// </summary>
			public override bool CanConvertTo( ITypeDescriptorContext context, Type destinationType) 
			{
				//instruct designer serializer to use InstanceDescriptor.
				if ( destinationType == typeof( System.ComponentModel.Design.Serialization.InstanceDescriptor )) 
					return true;
				// Any other destination type uses the standard expandable-object rules.
				return base.CanConvertTo(context, destinationType); 
			}

			protected virtual InstanceDescriptor CreateInstanceDescriptor ( object value )
			{
				// Only a public parameterless constructor is described, with no arguments. The
				// false flag marks the description as incomplete, so property values are
				// serialized separately. A type without such a constructor gets a null constructor
				// here.
				return new InstanceDescriptor( value.GetType().GetConstructor( Type.EmptyTypes ), new object[0], false );
			}

			/// <summary>
			/// InstanceDescriptor requests are routed to the overridable factory. All other targets
			/// go to the base converter.
			/// </summary>
			public override object ConvertTo( ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType ) 
			{ 
				// The factory can be overridden by converters whose types need constructor
				// arguments.
				if ( destinationType == typeof( InstanceDescriptor ) ) 
					return this.CreateInstanceDescriptor( value );

				return base.ConvertTo(context, culture, value, destinationType); 
			}

			public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
			{  
				// The object's property list is fetched first, then reordered.
				PropertyDescriptorCollection retValue = base.GetProperties( context, value, attributes );

				// Only gauge appearance objects supply a sort order. Other values keep the base
				// order.
				if ( value is GaugeAppearanceObject )
				{
					GaugeAppearanceObject gaugeAppearance = (GaugeAppearanceObject)value;
					// Sorting with a null name list falls back to the collection's default order.
					retValue = retValue.Sort( gaugeAppearance.SortedPropertyNames );
				}
				return retValue;
			}

			public override String ToString()
			{
				// Reports the converter's own type name, not the value being converted.
				return this.GetType().Name;
			}

		}
		#endregion // GaugeAppearanceObjectTypeConverter Nested
	}
	#endregion // GaugeAppearanceObject Class

    #region GaugeCollectionObject Class
    /// <summary>
    /// Base abstract class for classes used to represents collections of unique general instances of gauge components (For example GaugeAnnotation collection).
    /// </summary>
    public abstract class GaugeCollectionObject : GaugeAppearanceObject, ICloneable
    {
        #region Private Members

		// Declare private fields.
		private string _Key = null;

		#endregion // Private Members

		#region Ctor
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="gaugeComponent">Reference to gauge component that the collection element sits in.</param>
		protected GaugeCollectionObject( IGaugeComponent gaugeComponent ) : base( gaugeComponent ) { }
	
		#endregion // Ctor

		#region Properties
		#region Key
		/// <summary>
		/// Sets unique string that represents the object. It can be used to obtain the object instance when collection of objects is accessed by indexer method.
		/// </summary>
		[LocalizedDescription("SR_GaugeCollectionObject_Key")]
		[DefaultValue(null)]
		public virtual string Key
		{
			// This may be null. A null key is the default and is not persisted.
			get{ return this._Key; }
			// Uniqueness is not checked here. Any value, including duplicates or empty, is stored
			// as given.
			set{ this._Key = value; }
		}
		#endregion // Key
		#endregion // Properties

        #region Methods
        #region ICloneable.Clone()

        //Used for conversion
        object ICloneable.Clone()
        {
            // Routes the untyped clone to the typed override, so each subclass controls what gets
            // copied.
            return OnClone();
        }

        /// <summary>
        /// Returns a copy of this object, overridable.
        /// </summary>
        /// <returns>As object type.</returns>
        protected internal abstract GaugeCollectionObject OnClone();
        #endregion

        #region ShouldSerialize
        /// <summary>
        /// Determines whether or not to serialize.
        /// </summary>
        internal override bool ShouldSerialize()
        {
            // Only a non-null key forces persistence. An empty string counts as set, unlike in
            // ToString.
            return base.ShouldSerialize() || null != this._Key;
        }
        #endregion // ShouldSerialize
        #endregion //#region Methods
    }
    #endregion // GaugeCollectionObject Class
    
    #region GaugeAnnotation Class
    /// <summary>
	/// Base abstract class that represents a single design-time instance of snapshot-like annotation (for example boundary box).
	/// </summary>
	public abstract class GaugeAnnotation : GaugeCollectionObject
	{
		#region Private Members
		// Declare private fields
		private bool _Visible = true;
		#endregion // Private Members

		#region Ctor
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="gaugeComponent">Reference to gauge component that the annotation sits in.</param>
		protected GaugeAnnotation( IGaugeComponent gaugeComponent ) : base( gaugeComponent ) { }
		#endregion // Ctor

		#region Properties
		
		#region Visible
		/// <summary>
		/// Sets or gets whether annotation is visible or not. Default is True.
		/// </summary>
		[LocalizedDescription("SR_GaugeAnnotation_Visible"), 
		DefaultValue(true)]
		public virtual bool Visible
		{
			// Defaults to true, so only a hidden annotation needs persisting.
			get{ return this._Visible; }
			// Each change triggers a redraw of the bound gauge, if there is one.
			set{ this._Visible = value; this.Invalidate(); }
		}

		#endregion
		#endregion // Properties

		#region Methods
		#region ShouldSerialize
		/// <summary>
		/// Determines whether or not to serialize.
		/// </summary>
		internal override bool ShouldSerialize()
		{
			// The hidden state is persisted because true is the default.
			return base.ShouldSerialize() || !this._Visible;
		}
		#endregion // ShouldSerialize

		#region Render
		/// <summary>
		/// Called by the control during the render cycle to render an annotation.
		/// </summary>
		/// <param name="scene">Primitive collection that the primitives that represent the annotation are added to.</param>
		/// <param name="sourceRect">Bounding rectangle relative to which annotation bounds can be specified in percent terms.</param>
		public abstract void Render( PrimitiveCollection scene, Rectangle sourceRect );
		#endregion // Render
		#endregion // Methods
	}
	#endregion // GaugeAnnotation Class

    #region BoundedAnnotation Class
    /// <summary>
	/// Base abstract class that represents a single design-time instance of an annotation bounded by a single rectangle (for example ellipse or box).
	/// </summary>
	public abstract class BoundedAnnotation : GaugeAnnotation
	{
		#region Private Members
		// Declare private fields.
		private Rectangle _Bounds = Rectangle.Empty;
		/// <summary>
		/// This defaults to the first Measure value. ShouldSerialize and the DefaultValue attribute
		/// treat Pixels as that default.
		/// </summary>
		private Measure _BoundsMeasure;
		/// <summary>
		/// This is replaced in the constructor with an element bound to the same gauge component.
		/// </summary>
		private StrokeElement _StrokeElement;
		/// <summary>
		/// The collection is created up front, so BrushElements is never null on a new instance.
		/// </summary>
		private BrushElementCollection _BrushElements = new BrushElementCollection();
		#endregion // Private Members

		#region Ctor
        /// <summary>
        /// Initializes a new <see cref="BoundedAnnotation"/> object
        /// </summary>
        /// <param name="gaugeComponent">Reference to gauge component that the annotation sits in.</param>
		protected BoundedAnnotation( IGaugeComponent gaugeComponent ) : base( gaugeComponent )
		{
			// The stroke is bound to the same component as the annotation, so its changes reach
			// the same gauge.
			this._StrokeElement=new StrokeElement( gaugeComponent );
		}
		#endregion // Ctor

		#region Properties

		/// <summary> Gets or sets the Bounds used to position the annotation in the container </summary>
		[LocalizedDescription("SR_BoundedAnnotation_Bounds"), 
			DefaultValue(typeof(Rectangle), "0, 0, 0, 0")]
		public virtual Rectangle Bounds 
		{
			// The meaning of this value depends on BoundsMeasure, either pixels or percent of the
			// source rectangle.
			get { return this._Bounds; }
			// Changing bounds does not convert units. It only triggers a redraw.
			set { this._Bounds = value; this.Invalidate( ); }
		}

		/// <summary> Gets or sets a value indicating the unit of measurement for the annotation when bounds are specified. NOTE: A change to this value will not be automatically updated in the Bounds Rectangle. </summary>
		[DefaultValue(Measure.Pixels)]
		[LocalizedDescription("SR_BoundedAnnotation_Measure")]
		public virtual Measure BoundsMeasure 
		{
			// Switching units leaves the Bounds numbers untouched. A rectangle 10,10,50,20 is read
			// as pixels or as percent depending on this setting.
			get { return this._BoundsMeasure; }
			// Changing the unit only triggers a redraw. The Bounds values are reinterpreted, not
			// converted.
			set { this._BoundsMeasure = value; this.Invalidate( ); }
		}


		#endregion // Properties

		#region Methods

		/// <summary> Returns the bounds depending on the Measure </summary>
		/// <param name="text">Text of the label</param>
		/// <param name="font">Font of the label</param>
		/// <param name="sourceRect">Rectangle in which annotation will be placed</param>
		protected virtual Rectangle GetBounds( string text, Font font, Rectangle sourceRect )
		{
			// Bounds are resolved at render time against the current source rectangle, not stored.
			Rectangle bounds;

			// In percent mode, each bound is a percentage of the source rectangle, offset by its
			// origin. With source 100,50,400,200 and Bounds 10,20,50,25, the result is
			// 140,90,200,50. The int casts truncate toward zero.
			if ( this.BoundsMeasure == Measure.Percent ) 
			{
				bounds = new Rectangle(
					(int)( sourceRect.Left + sourceRect.Width * ( this.Bounds.Left / 100d ) ),
					(int)( sourceRect.Top + sourceRect.Height * ( this.Bounds.Top / 100d ) ),
					(int)( sourceRect.Width * ( this.Bounds.Width / 100d ) ),
					(int)( sourceRect.Height * ( this.Bounds.Height / 100d ) ) );
			}
			else 
			{
				// In pixel mode, Bounds are used as given, without offsetting by sourceRect.
				bounds = this.Bounds;
			}

			// The text size is inflated by 1.1, giving a small margin around the label. The margin
			// is used only for a zero dimension.
			SizeF size = Geometry.Inflate( Platform.GetStringSizePixels( text, font ), 1.1f );

			// A zero height, in either unit, auto-sizes to the text height, rounded up.
			if ( bounds.Height == 0 )
				bounds.Height = (int)Math.Ceiling(size.Height);

			// A zero width auto-sizes the same way. Empty default bounds therefore produce a box
			// just large enough for the label, placed at the resolved origin.
			if ( bounds.Width == 0 )
				bounds.Width = (int)Math.Ceiling(size.Width);

			// Negative sizes are passed through unchanged.
			return bounds;
		}


		#region BrushElement
		/// <summary>
		/// Gets or sets the instance of gradient document that controls the filling of annotation - bucket paint analogy.
		/// </summary>
		[   
		LocalizedDescription("SR_BoundedAnnotation_BrushElement"),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )
		]
		public virtual BrushElement BrushElement 
		{
			// The single-brush view is the first entry of the collection. An empty collection
			// reads as null.
			get
			{
				if ( this.BrushElements != null && this.BrushElements.Count > 0 )
					return this.BrushElements[0];

				return null;
			}
			set
			{
				// Setting the property replaces every existing brush with just this one.
				this.BrushElements.Clear();
				// Null is added too, so after setting null the collection holds one null entry.
				this.BrushElements.Add( value );

				// A non-null brush is bound to this annotation's gauge, so its changes redraw the
				// right control.
				if ( value != null )
					value.SetComponent( this.GaugeComponent );

				// A redraw is triggered even when the same brush is set again.
				this.Invalidate();
			}

		}

		/// <summary>
		/// Collection of <see cref="BrushElement"/> objects
		/// </summary>
		[   
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Content ),
		Browsable (  false ),
		EditorBrowsable( EditorBrowsableState.Never )
		]
		public BrushElementCollection BrushElements
		{ 
			// The collection itself is never replaced. Designers edit its contents in place.
			get { return this._BrushElements; } 
		} 

		/// <summary>
		/// The designer finds this by name, and it decides whether BrushElements is written out.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never)]		
		public bool ShouldSerializeBrushElements()	
		{	
			// Persisting is left to the collection's own check.
			return this._BrushElements != null && this._BrushElements.ShouldSerialize(); 
		}		
		#endregion // BrushElement

		/// <summary>
		/// Gets or sets style information used to stroke filled in area.
		/// </summary>
		[
		LocalizedDescription("SR_BoundedAnnotation_StrokeElement"),
		PersistenceMode(PersistenceMode.InnerProperty), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public virtual StrokeElement StrokeElement
		{
			// This may be null only if set to null, since the constructor always creates one.
			get
			{
				return this._StrokeElement;
			}
			set
			{
				// An assigned stroke is not bound to the gauge here, unlike BrushElement. Binding
				// happens when SetComponent next runs.
				this._StrokeElement = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// The designer finds this by name, and it pairs with the StrokeElement property.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never)]		
		public bool ShouldSerializeStrokeElement()	
		{	
			// A null stroke is treated as nothing to persist.
			return this._StrokeElement != null && this._StrokeElement.ShouldSerialize(); 
		}		

		#region ShouldSerialize
		/// <summary>
		/// Determines whether or not to serialize.
		/// </summary>
		internal override bool ShouldSerialize()
		{
			// Persistence is needed when any part differs from its default: brushes, stroke,
			// non-empty bounds, or a unit other than pixels.
			return base.ShouldSerialize() || this.ShouldSerializeBrushElements() || this.ShouldSerializeStrokeElement() || !this._Bounds.IsEmpty || !( this._BoundsMeasure == Measure.Pixels );
		}
		#endregion // ShouldSerialize

		#region SetComponent
		/// <summary>
		/// Sets the renderer to which a particular appearance is associated.
		/// </summary>
		/// <param name="gaugeComponent">Gauge component to bind to.</param>
		protected internal override void SetComponent( IGaugeComponent gaugeComponent )
		{
			// The base call must come first so this object is bound before its children.
			base.SetComponent( gaugeComponent );
			// Only the first brush is rebound. Additional entries in BrushElements keep their
			// previous component.
			if (this.BrushElement!=null)this.BrushElement.SetComponent(gaugeComponent);
			// The null checks cover a stroke set to null or a brush list cleared to empty.
			if (this.StrokeElement!=null)this.StrokeElement.SetComponent( gaugeComponent );
		}
		#endregion // SetComponent
		#endregion // Methods

	}
	#endregion // BoundedAnnotation Class

    #region BoxAnnotation Class
    /// <summary>
	/// Represents an annotation depicted as a rectangle 
	/// </summary>
	public class BoxAnnotation : BoundedAnnotation
	{
		#region Private Members
		// Declare private fields
		private double _CornerExtent = 0.0;
		/// <summary>
		/// This is set in the constructor and is never null afterwards. Clone replaces it directly
		/// because Label has no setter.
		/// </summary>
		private LabelAppearance _Label;
		#endregion // Private Members

		#region Ctor

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="gaugeComponent">Reference to gauge component that the annotation sits in.</param>
		protected internal BoxAnnotation ( IGaugeComponent gaugeComponent ) : base( gaugeComponent )
		{
			// The label is bound to the same component, which may be null when built through the
			// parameterless constructor.
			this._Label = new LabelAppearance( gaugeComponent );
		}

		#endregion // Ctor

		#region Hider Methods

		/// <summary>
		/// Constructor.
		/// </summary>
		public BoxAnnotation ( ) : this( null ) { }

		#endregion // Hider Methods
	
		#region Methods

		#region Render
		/// <summary>
		/// Called by the control during the render cycle to render an annotation.
		/// </summary>
		/// <param name="scene">Primitive collection that the primitives that represent the annotation are added to.</param>
		/// <param name="sourceRect">Bounding rectangle relative to which annotation bounds can be specified in percent terms.</param>
		public override void Render( PrimitiveCollection scene, Rectangle sourceRect )
		{
			// Keywords in the format string are expanded against the current gauge before
			// measuring, so auto-sizing fits the final text.
			string actualText = LabelFormatter.ReplaceKeywords(this.GaugeComponent, null, this.Label.FormatString);
			// The label font is used for sizing, so a zero width or height fits the text actually
			// shown.
			Rectangle bounds = this.GetBounds( actualText, this.Label.Font, sourceRect );
			
			// The box goes into the scene before the text, so the label is painted on top of it.
			Box box1 = new Box( );
			// Element links the drawn primitive back to this annotation.
			box1.Element = this;
			box1.BrushElement = this.BrushElement;
			box1.StrokeElement = this.StrokeElement;
			box1.Bounds = bounds;
			// Per the property description, 0.0 gives square corners and 0.5 gives fully rounded
			// ends.
			box1.CornerExtent = this.CornerExtent;
			scene.Add( box1 );

			Text text1 = new Text();
			// Text shares the box bounds, so the label is laid out inside the box area.
			text1.Bounds = bounds;
			text1.BrushElement = this.Label.BrushElement;
			text1.TextString = actualText;
			text1.Font = this.Label.Font;
			text1.Element = this;
			text1.RotationAngle = Label.RotationAngle;
			scene.Add( text1 );
		}

		#endregion // Render

		#endregion // Methods

		#region Properties

		#region Public Properties

		#region CornerExtent
		/// <summary> 
		/// Determines the amount of flat surface (0.0 is rectangular, 0.5 is circular).
		/// </summary>
		[LocalizedDescription("SR_BoxAnnotation_CornerExtent"),
			DefaultValue(0.0)]
		public virtual double CornerExtent
		{
			// The value is not range-checked. Values beyond the described 0.0–0.5 pass straight to
			// the primitive.
			get { return this._CornerExtent; }
			set { this._CornerExtent = value; this.Invalidate(); }
		}
		#endregion // CornerExtent

		#region Label
		/// <summary>
		/// Accesses appearance properties of the annotation label.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[LocalizedDescription("SR_BoxAnnotation_Label")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public virtual LabelAppearance Label
		{
			// There is no setter. The label object is replaced only by Clone.
			get { return this._Label; }
		}
		#endregion // Label
		
		#endregion // Public Properties

		#region Internal Properties

		#region ShouldSerializeLabel
		/// <summary>
		/// Determines whether label appearance should be serialized - for internal use only.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public bool ShouldSerializeLabel( )
		{
			// A null label is treated as nothing to persist.
			return this._Label != null && this._Label.ShouldSerialize( );
		}
		#endregion // ShouldSerializeLabel
		#endregion // Internal Properties

		#endregion // Properties

		#region Methods

		#region Clone
		/// <summary>
		/// Returns a strongly typed copy of the object.
		/// </summary>
		public virtual BoxAnnotation Clone( )
		{
			// The clone starts unbound. SetComponent later binds it and its children to the
			// source's gauge.
			BoxAnnotation newAnnotation = new BoxAnnotation();
			newAnnotation.Bounds = this.Bounds;
			newAnnotation.BoundsMeasure = this.BoundsMeasure;

			// The brush is copied rather than shared, so editing one annotation's fill leaves the
			// other unchanged.
			if (this.BrushElement!=null)
				newAnnotation.BrushElement = this.BrushElement.OnClone() as BrushElement;

			// The stroke is copied too, for the same reason.
			if (this.StrokeElement!=null)
				newAnnotation.StrokeElement = this.StrokeElement.Clone();

			// Binding happens after brush and stroke are assigned, so SetComponent rebinds both
			// copies. The label is still the constructor's default at this point.
			newAnnotation.SetComponent( this.GaugeComponent );
			// Visible is set after binding, so this assignment can trigger a redraw of the bound
			// gauge.
			newAnnotation.Visible = this.Visible;
			newAnnotation.Key = this.Key;
			// The label is cloned after SetComponent, so the copied label is not rebound by that
			// call.
			newAnnotation._Label = this.Label.Clone();
			// CornerExtent is copied last, after the annotation is bound, so this assignment can
			// trigger a redraw.
			newAnnotation.CornerExtent = this.CornerExtent;
			return newAnnotation;
		}
		#endregion // Clone

		/// <summary>
		/// Returns a copy of this object.
		/// </summary>
		/// <returns>As object type.</returns>
		protected internal override GaugeCollectionObject OnClone()
		{
			// This returns the strongly typed copy through the base signature.
			return this.Clone();
		}

		/// <summary>
		/// Returns a string that represents this annotation.
		/// </summary>
		/// <returns>Returns a string that represents this annotation.</returns>
		public override string ToString()
		{
			// A null or empty key adds nothing. For example, key "Alarm" gives "Box Annotation:
			// Alarm".
			string byKey = "";
			if (this.Key != null && this.Key.Length > 0)
				byKey = ": " + this.Key;

			return "Box Annotation" + byKey;
		}

		#region SetComponent
		/// <summary>
		/// Sets the renderer to which a particular appearance is associated.
		/// </summary>
		/// <param name="gaugeComponent">Gauge component to bind to.</param>
		protected internal override void SetComponent( IGaugeComponent gaugeComponent )
		{
			// The base binds the brush and stroke first, then the label is bound here.
			base.SetComponent( gaugeComponent );
			// This assumes Label is non-null, which the constructor and Clone ensure.
			this.Label.SetComponent( gaugeComponent );
		}
		#endregion // SetComponent


		#region ShouldSerialize
		/// <summary>
		/// Determines whether or not to serialize.
		/// </summary>
		internal override bool ShouldSerialize()
		{
			// Any non-zero corner setting is persisted because 0.0 is the default.
			return 	base.ShouldSerialize()  || 	this.ShouldSerializeLabel() || this._CornerExtent != 0;
		}
		#endregion // ShouldSerialize
		#endregion // Methods
	}
	#endregion // BoxAnnotation Class

	#region EllipseAnnotation Class
	/// <summary>
	/// Represents an ellipse annotation.
	/// </summary>
	public class EllipseAnnotation : BoundedAnnotation
	{

		#region Private Members
		// Declare private fields.
		private LabelAppearance _Label;
		#endregion // Private Members

		#region Ctor

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="gaugeComponent">Reference to gauge component that the annotation sits in.</param>
		protected internal EllipseAnnotation( IGaugeComponent gaugeComponent) : base( gaugeComponent )
		{
			// The label shares the annotation's component, which may be null until bound.
			this._Label = new LabelAppearance( gaugeComponent );
		}
		#endregion // Ctor

		#region Hider Methods

		/// <summary>
		/// Constructor.
		/// </summary>
		public EllipseAnnotation( ) : this( null ) { }

		#endregion // Hider Methods

		#region Methods

		#region Render
		/// <summary>
		/// Called by the control during the render cycle to render an annotation.
		/// </summary>
		/// <param name="scene">Primitive collection that the primitives that represent the annotation are added to.</param>
		/// <param name="sourceRect">Bounding rectangle relative to which annotation bounds can be specified in percent terms.</param>
		public override void Render( PrimitiveCollection scene, Rectangle sourceRect )
		{
			// Keywords are expanded first so the auto-size measures the displayed text.
			string actualText = LabelFormatter.ReplaceKeywords(this.GaugeComponent, null, this.Label.FormatString);
			// A zero width or height falls back to the measured label size.
			Rectangle bounds = this.GetBounds( actualText, this.Label.Font, sourceRect );
			
			// The ellipse is added before the text, so the label draws over it.
			Ellipse ellipse1 = new Ellipse( );
			ellipse1.Element = this;
			ellipse1.BrushElement = this.BrushElement;
			ellipse1.StrokeElement = this.StrokeElement;
			ellipse1.Bounds = bounds;
			// The ellipse fills the resolved bounds, touching the midpoint of each side.
			scene.Add( ellipse1 );

			Text text1 = new Text();
			// Text uses the same rectangle as the ellipse, so text near the rectangle's corners
			// falls outside the curve.
			text1.Bounds = bounds;
			text1.BrushElement = this.Label.BrushElement;
			text1.TextString = actualText;
			text1.Font = this.Label.Font;
			text1.Element = this;
			text1.RotationAngle = Label.RotationAngle;
			scene.Add( text1 );
		}
		#endregion // Render

		#endregion // Methods

		#region Properties

		#region Public Properties

		#region Label
		/// <summary>
		/// Accesses appearance attributes of the annotation label.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[LocalizedDescription("SR_EllipseAnnotation_Label")]
		public virtual LabelAppearance Label
		{
			// There is no setter. The label is replaced only by Clone.
			get { return this._Label; }
		}
		#endregion // Label

		#endregion // Public Properties

		#region Internal Properties
		#region ShouldSerializeLabel
		/// <summary>
		/// Determines whether label appearance should be serialized - for internal use only.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public bool ShouldSerializeLabel( )
		{
			// A null label is treated as nothing to persist.
			return this._Label != null && this._Label.ShouldSerialize( );
		}
		#endregion // ShouldSerializeLabel
		#endregion // Internal Properties
		#endregion // Properties

		#region Methods

		#region Clone
		/// <summary>
		/// Returns a strongly typed copy of the object.
		/// </summary>
		public virtual EllipseAnnotation Clone()
		{
			// The clone starts unbound. It is bound to the source's component after the brush and
			// stroke are copied.
			EllipseAnnotation	newAnnotation	= new EllipseAnnotation();
			newAnnotation.Bounds				= this.Bounds;
			newAnnotation.BoundsMeasure			= this.BoundsMeasure;

			// The brush is copied so the two annotations do not share fill state.
			if (this.BrushElement!=null)
				newAnnotation.BrushElement		= this.BrushElement.OnClone() as BrushElement;
			// The stroke is copied for the same reason.
			if (this.StrokeElement != null)
				newAnnotation.StrokeElement = this.StrokeElement.Clone();

			// Binding here rebinds the copied brush and stroke. The label is replaced afterwards
			// and is not rebound by this call.
			newAnnotation.SetComponent( this.GaugeComponent );
			newAnnotation.Visible				= this.Visible;
			newAnnotation.Key					= this.Key;
			// The label copy replaces the one made by the constructor.
			newAnnotation._Label				= this.Label.Clone();

			return newAnnotation;
		}
		#endregion // Clone

		/// <summary>
		/// Returns a copy of this object.
		/// </summary>
		/// <returns>As object type.</returns>
		protected internal override GaugeCollectionObject OnClone()
		{
			// This returns the typed copy through the base signature.
			return this.Clone();
		}

		/// <summary>
		/// Returns a string that represents this annotation.
		/// </summary>
		/// <returns>Returns a string that represents this annotation.</returns>
		public override string ToString()
		{
			// A null or empty key adds nothing. For example, key "Zone" gives "Ellipse Annotation:
			// Zone".
			string byKey = "";
			if (this.Key != null && this.Key.Length > 0)
				byKey = ": " + this.Key;

			return "Ellipse Annotation" + byKey;
		}

		#region SetComponent
		/// <summary>
		/// Sets the renderer to which a particular appearance is associated.
		/// </summary>
		/// <param name="gaugeComponent">Gauge component to bind to.</param>
		protected internal override void SetComponent( IGaugeComponent gaugeComponent )
		{
			// The base binds the brush and stroke before the label is bound.
			base.SetComponent( gaugeComponent );
			// This assumes Label is non-null, which the constructor and Clone ensure.
			this.Label.SetComponent( gaugeComponent );
		}
		#endregion // SetComponent


		#region ShouldSerialize
		/// <summary>
		/// Determines whether or not to serialize.
		/// </summary>
		internal override bool ShouldSerialize()
		{
			// Unlike a box, an ellipse has no extra shape setting to persist.
			return base.ShouldSerialize() || this.ShouldSerializeLabel();
		}
		#endregion // ShouldSerialize


		#endregion // Methods
	}
	#endregion // EllipseAnnotation Class
}
