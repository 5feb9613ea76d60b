using System;
using System.Web.UI.WebControls;
using System.ComponentModel;
using Infragistics.Web.UI.Framework;
using System.Web.UI;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Base class for the supported column types
	/// </summary>
	public class GridField : ControlDataField
	{
		/// <summary>
		/// Short keys keep the stored state small. They must stay unique against the keys used by
		/// base and derived classes, such as the BDF keys.
		/// </summary>
		private const string CssClassProp = "GF0";
		/// <summary>
		/// Width is stored by index 0 through GetValue/SetValue. This key is used only to carry it
		/// through the page's ViewState in SaveViewState and LoadViewState.
		/// </summary>
		private const string WidthProp = "GF1";

		/// <summary>
		/// Initializes a new instance of the <see cref="GridField"/> class.
		/// </summary>
		public GridField()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="GridField"/> class.
		/// </summary>
		/// <param name="trackViewState">Set to true to track view state changes.</param>
		public GridField(bool trackViewState) : base(trackViewState)
		{
		}

		/// <summary>
		/// Returns the column caption informaton displayed at the top of the column.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public GridFieldCaption Header
		{
			get 
			{
				// Returns null if the base class created a caption that is not a GridFieldCaption.
				return this.HeaderCaption as GridFieldCaption;
			}
		}

		/// <summary>
		/// Returns true if the field has a header caption.
		/// </summary>
		[Browsable(false)]
		public bool HasHeader
		{
			get { return this.HasHeaderCaption; }
		}

		/// <summary>
		/// Returns the <see cref="GridFieldCaption"/> object which provides caption information for the last row.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GridFieldCaption Footer
		{
			get { return this.FooterCaption as GridFieldCaption; }
		}

		/// <summary>
		/// Returns true if the field has a footer caption.
		/// </summary>
		[Browsable(false)]
		public bool HasFooter
		{
			get { return this.HasFooterCaption; }
		}

		/// <summary>
		/// Gets/sets the CssClass that will be applied to each of the cells in the column.
		/// </summary>
		[DefaultValue("")]
		public string CssClass
		{
			get { return this.GetValue<string>(CssClassProp, String.Empty); }
			set { this.SetValue(CssClassProp, value, String.Empty); }
		}

		/// <summary>
		/// Gets/sets the initial width of the column
		/// </summary>
		[DefaultValue(typeof(Unit), "Empty")]
		public Unit Width
		{
			// Index 0 must stay below PropCount, which is 1.
			get { return this.GetValue((int)GridFieldProps.Width, Unit.Empty); }
			set { this.SetValue((int)GridFieldProps.Width, value, Unit.Empty); }
		}

		/// <summary>
		/// Used to determine if the <see cref="Width"/> should be serialized
		/// </summary>
		/// <returns>True if the width should be serialized</returns>
		protected bool ShouldSerializeWidth()
		{
			// Keeps the default, empty width out of serialized markup.
			return this.Width != Unit.Empty;
		}

		/// <summary>
		/// Returns the number of properties available for dynamic access.
		/// </summary>
		protected override int PropCount
		{
			// Only the Width slot is accessed by index. Add a slot here before adding another
			// indexed property.
			get { return (int)GridFieldProps.Count; }
		}

		/// <summary>
		/// Overridden. Creates an instance of the field caption.
		/// </summary>
		/// <returns>The newly creates caption object.</returns>
		protected override FieldCaption CreateHeaderCaption()
		{
			GridFieldCaption caption = new GridFieldCaption(this);
			// Any change to the caption is forwarded as a field change so that GridFieldChanged
			// subscribers see it.
			caption.PropertyChanged += new EventHandler(caption_PropertyChanged);
			return caption;
		}

		private void caption_PropertyChanged(object sender, EventArgs e)
		{
			// treat any caption level property changed as a FieldChange
			this.OnPropertyChange(null, null);
		}

		/// <summary>
		/// Overridden. Creates an instance of the field caption.
		/// </summary>
		/// <returns>The newly created caption object.</returns>
		protected override FieldCaption CreateFooterCaption()
		{
			GridFieldCaption caption = new GridFieldCaption(this);

			// Role marks this caption as a footer. The header keeps the default role.
			caption.Role = WebDataGridRoles.FooterCaption;

			caption.PropertyChanged += new EventHandler(caption_PropertyChanged);
			return caption;
		}
		/// <summary>
		/// invokes FormatField if assigned
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public virtual string FormatValue( object value )
		{
			string val = null;
			if ( FormatFieldMethod != null )
				val = FormatFieldMethod(this, value);
			return val;
		}

		/// <summary>
		/// Returns the value of the cell data formatted according to the field level properties.
		/// </summary>
		/// <param name="value">The value of the cell</param>
		/// <returns>The formatted value of the cell.</returns>
		protected internal virtual string FormattedString( object value )
		{
			return this.FormatValue(value);
		}
		
		/// <summary>
		/// Copies the properties of this field to the specified field.
		/// </summary>
		/// <param name="field">The field receiving the property values.</param>
        public override void CopyPropertiesTo(ControlDataField field)
		{
			base.CopyPropertiesTo(field);

			GridField gridField = field as GridField;

			if (gridField != null)
			{
				gridField.CssClass = this.CssClass;
				gridField.Width = this.Width;

				// The target's caption is only touched when this field has one, so copying does
				// not create empty captions on the target.
				if (this.HasHeader)
					this.Header.CopyPropertiesTo(gridField.Header);

				if (this.HasFooter)
					this.Footer.CopyPropertiesTo(gridField.Footer);
			}
		}

        /// <summary>
        /// Writes out additional client-side properties
        /// </summary>
        protected override void SaveClientProperties()
        {
            base.SaveClientProperties();

			JsTypeResolver typeResolver = new JsTypeResolver();
			// Sends the column's data type to the client as a type id rather than as the .NET type
			// name.
			WriteClientOnlyProperty("type", typeResolver.ResolveTypeId(this.Type));
        }

		/// <summary>
		/// Used to raise the change notification when a property of the object changes.
		/// </summary>
		/// <param name="id">The id assigned to the property</param>
		/// <param name="value">The new value for the property</param>
		protected override void OnPropertyChange(string id, object value)
		{
			// The base notification runs first, so handlers see the new value already stored.
			base.OnPropertyChange(id, value);

			// Keyed by the event name string, so the key must match the one used in add and
			// remove.
			EventHandler handler = this.Events["GridFieldChanged"] as EventHandler;

			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		/// <summary>
		/// Event indicating that a property of the column caption has changed
		/// </summary>
		protected internal event EventHandler GridFieldChanged
		{
			add { this.Events.AddHandler("GridFieldChanged", value); }
			remove { this.Events.RemoveHandler("GridFieldChanged", value); }
		}

		/// <summary>
		/// Gets the BindableGridObject states to be tracked
		/// </summary>
		/// <returns>The object containing any modified ViewState.</returns>
		protected override object SaveViewState()
		{
			// An empty width is not written, so a value left over from an earlier save stays in
			// ViewState.
			if (!this.Width.IsEmpty)
				ViewState[WidthProp] = this.Width;

			return base.SaveViewState();
		}

		/// <summary>
		/// Restores the BindableGridObject states to be tracked
		/// </summary>
		/// <param name="state">The saved state object</param>
		protected override void LoadViewState(object state)
		{
			base.LoadViewState(state);

			// Runs after the base load so the restored width overrides whatever the base state
			// set.
			if (ViewState[WidthProp] != null)
				this.Width = (Unit)ViewState[WidthProp];
		}
	}
}
