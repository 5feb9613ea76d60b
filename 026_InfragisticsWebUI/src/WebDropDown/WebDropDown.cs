using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Design;
using Style = Infragistics.WebUI.Shared.Style;

namespace Infragistics.WebUI.WebDropDown
{
	/// <summary>
	/// Server control made of an editable text box and a drop button that opens a panel. Every
	/// setting is held in the RenderProps instance rp, so the control itself keeps almost no state
	/// of its own.
	/// </summary>
	[
		ToolboxItem(false),
		DefaultProperty("Panel"),
		ValidationProperty("Text"),
		ToolboxData("<{0}:WebDropDown runat=server></{0}:WebDropDown>"),
		ToolboxBitmap( typeof( WebDropDown )), 
	]
	public class WebDropDown : WebControl, Infragistics.WebUI.Design.IGetClientSideEvents
	{
		/// <summary>
		/// Created in the constructor and never replaced; every public property reads and writes
		/// through it.
		/// </summary>
		internal RenderProps rp;
		/// <summary>
		/// The default js file
		/// </summary>
		internal const string DefDropDownJavaScript = "";

		/// <summary>
		/// Template instantiated into _panel; DropDownPanel calls EnsureChildControls before
		/// handing _panel out.
		/// </summary>
		internal ITemplate _panelTemplate;
		internal DropDownPanel _panel;

		///////////////////////////////////////////////////////////////////////////////////
		
		internal WebDropDown()
		{
			// The back reference must be set before anything asks rp for its owning control.
			rp = new RenderProps();
			rp.combo = this;

            // Defaults are 200px wide and 22px high with a 2px white inset border and black text.
            // The control's own Width and Height are then copied from these, so both start out
            // equal.
            rp.Style.Width = new Unit( "200px" );
            rp.Style.Height = new Unit( "22px" );
			rp.Style.BorderStyle = BorderStyle.Inset;
			rp.Style.BorderWidth = 2;
			rp.Style.BackColor = Color.White;
			rp.Style.ForeColor = Color.Black;

			// Assigning Width reaches ControlStyle, which comes from CreateControlStyle and so is
			// rp.Style itself; the values end up in that same object.
			this.Width = rp.Style.Width;
			this.Height = rp.Style.Height;
		}

		///////////////////////////////////////////////////////////////////////////////////

		protected override System.Web.UI.WebControls.Style CreateControlStyle()
		{
			// Hands back the shared rp.Style, so styling through WebControl and rendering through
			// rp always use one object.
			return this.rp.Style;
		}

		/// <summary>
		/// Determines if the combo is editable
		/// </summary>
		[
		Category("Behavior"),
		Description("Determines if the combo is editable"),
		DefaultValue(true)
		]
		public bool Editable
		{
			get { return rp.Editable; }
			set { rp.Editable = value; }
		}

		/// <summary>
		/// Determines if the combo is dropped down by default.
		/// </summary>
		[
		Category("Appearance"),
		Description("Determines if the combo is dropped down by default."),
		DefaultValue( false )
		]
		public bool ShowDropDown
		{
			get { return rp.ShowDropDown; }
			set { rp.ShowDropDown = value; }
		}

		/// <summary>
		/// Determines if the combo is ReadOnly
		/// </summary>
		[
		Category("Behavior"),
		Description("Determines if the combo is ReadOnly"),
		DefaultValue(false)
		]
		public bool ReadOnly
		{
			get { return rp.ReadOnly; }
			set { rp.ReadOnly = value; }
		}

		/// <summary>
		/// Parsed from an inner element of the page markup; instances are created inside a
		/// DropDownPanel container.
		/// </summary>
		[
			DefaultValue(null),
			Browsable(false),
			PersistenceMode(PersistenceMode.InnerProperty),
			TemplateContainer(typeof(DropDownPanel)),
		]
		public System.Web.UI.ITemplate PanelTemplate
		{
			get { return _panelTemplate; }
			set { _panelTemplate = value; }
		}


		/// <summary>
		/// Read-only; the style object is owned by rp, which creates it on demand and restores it
		/// on post back.
		/// </summary>
		[ NotifyParentProperty( true ) ]
		public Style EditStyle 
		{ 
			get { return rp.EditStyle; } 
		}
		
		/// <summary>
		/// Read-only and owned by rp, which restores it from view state slot 3.
		/// </summary>
		[ NotifyParentProperty( true ) ]
		public Style PanelStyle 
		{ 
			get { return rp.PanelStyle; } 
		}
		/// <summary>
		/// CompactRendering
		/// </summary>
		[ 
		Category( "Behavior" ), 
		DefaultValue( true ), 
		]
		public bool CompactRendering
		{
			get{ return rp.CompactRendering;	  }
			set{ rp.CompactRendering = value;  }
		}
		// Button
		[ NotifyParentProperty( true ) ]
		public DropButton DropButton{	get { return rp.DropButton; }	}
		
		/// <summary>
		/// PanelLayout
		/// </summary>
		[ 
		Category( "Style" ), 
		Description( "PanelLayout" ),
		DefaultValue( PanelLayout.Auto )
		]
		public PanelLayout PanelLayout
		{
			// Held in a plain field of rp rather than in view state, so any value set here is lost
			// after a post back.
			get{ return rp.PanelLayout;	  }
			set{ rp.PanelLayout = value;  }
		}

		/// <summary>
		/// DropDownAlignment
		/// </summary>
		[
		Category( "Style" ), 
		Description( "DropDownAlignment" ),
		DefaultValue( DropDownAlignment.Left )
		]
		public DropDownAlignment DropDownAlignment
		{
			get{ return rp.DropDownAlignment;	  }
			set{ rp.DropDownAlignment = value;  }
		}

		/// <summary>
		/// The path and name for the JavaScript file
		/// </summary>
		[
		Category("Behavior"),
		Description("The path and name for the JavaScript file"),
		DefaultValue(""),
		Editor("System.Web.UI.Design.UrlEditor, System.Design", typeof( System.Drawing.Design.UITypeEditor ) )
		]
		public string JavaScriptFileName
		{
			get { return rp.JavaScriptFileName; }
			set { rp.JavaScriptFileName = value; }
		}

		/// <summary>
		/// The path and name for the common JavaScript file
		/// </summary>
		[
		Category("Behavior"),
		Description("The path and name for the common JavaScript file"),
		DefaultValue(""),
		Editor("System.Web.UI.Design.UrlEditor, System.Design", typeof( System.Drawing.Design.UITypeEditor ) )
		]
		public string JavaScriptFileNameCommon
		{
			get { return rp.JavaScriptFileNameCommon; }
			set { rp.JavaScriptFileNameCommon = value; }
		}

		/// <summary>
		/// The effects used when the drop-down panel is expanded or collapsed.
		/// </summary>
		[ 
		Category( "Behavior" ), 
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Content ),
		NotifyParentProperty( true ), 
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public ExpandEffects ExpandEffects
		{ 
			// The object is created once by RenderProps and saved in slot 1 of its view state;
			// there is no setter.
			get{ return this.rp.ExpandEffects; }
		}

		/// <summary>
		/// Client-side events are for scripting at the browser (for example, JavaScript).
		/// </summary>
		[ 
		Category( "Behavior" ), 
		Description( "ClientSideEvents" ), 
		PersistenceMode(PersistenceMode.InnerProperty),
		NotifyParentProperty( true ), 
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public ClientSideEvents ClientSideEvents
		{ 
			// The same instance is returned to the designer through IGetClientSideEvents.
			get{ return this.rp.ClientSideEvents; }
		}

		/// <summary>
		/// Close the Calendar after a date has been selected
		/// </summary>
		[
			Description("Close the Calendar after a date has been selected"), 
			Category("Behavior"),
			DefaultValue(true)
		]
		public bool AutoCloseUp
		{
			get { return rp.AutoCloseUp; }
			set { rp.AutoCloseUp = value; }
		}
		/// <summary>
		/// The text displayed in the edit portion of this control
		/// </summary>
		[
			Description("The text displayed in the edit portion of this control"), 
			DefaultValue("")
		]
		public string Text
		{
			// Never null: an unset value reads back as an empty string. This is the property page
			// validators check.
			get { return rp.Text; }
			set { rp.Text = value; }
		}

		/// <summary>
		/// The Value from the list to be displayed in the edit portion of this control
		/// </summary>
		[	Description("The object value associated with this control"), 
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
		EditorBrowsable (EditorBrowsableState.Advanced),
		DefaultValue(null)
		 ]
		public object Value
		{
			// Can be kept in memory instead of view state; see RenderProps.Value.
			get { return rp.Value; }
			set { rp.Value = value; }
		}

		/// <summary>
		/// Dropdown panel
		/// </summary>
		[
		Category( "Layout" ),
		Description("Dropdown panel"), 
		NotifyParentProperty( true ), 
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
		Browsable( false )
		]
		public System.Web.UI.WebControls.Panel DropDownPanel
		{
			get 
			{
				// Forces child creation first, so the panel is available even before the render
				// stage.
				EnsureChildControls();
				return this._panel; 
			}
		}
		#region IGetClientSideEvents
		object Infragistics.WebUI.Design.IGetClientSideEvents.GetClientSideEvents()
		{
			return this.ClientSideEvents;
		}

		string Infragistics.WebUI.Design.IGetClientSideEvents.GetClientSideControlName()
		{
			return rp.Name;
		}
		#endregion

		/// <summary>
		/// Determines if drop-downs are hidden
		/// </summary>
		[
			Category("LC_Behavior"),
			DefaultValue(true)
		]
		public bool HideDropDowns
		{
			// Its actual default, when nothing is stored, is true, matching DefaultValue.
			get { return rp.HideDropDowns; }
			set { rp.HideDropDowns = value; }
		}
	}

	///////////////////////////////////////////////////////////////////////////////////////
	#region ExpandEffects
	/// <summary>
	/// The ExpandEffects class defines the transition properties that will be used when expanding and collpasing elements associated with the object.
	/// </summary>
	/// <remarks>
	/// <p class="body">The properties within this class only apply to the browser scenario and apply
	/// when 'DHTML' is used on the client (Internet Explorer 4.0+). 
	/// </p>
	/// <p class="body">
	/// The ExpandEffects class contains the effects to use when an element is expanded 
	/// on the client in response to a user-interaction. An example is when the 
	/// end user clicks on the calendar button to display the associated drop-down calendar panel.
	/// </p>
	/// <p class="body">For this to work properly, the page must be marked as having <b>UpLevel</b> capabilities. This can be done manually,
	/// but is easier accomplished by inheriting from the <see cref="Infragistics.WebUI.Shared.PageBase"/> object.
	/// For additional information about this option and 'uplevel'/'downlevel' rendering, see the
	///  <see cref="Infragistics.WebUI.Shared.PageBase"/> object.
	///  </p>
	/// </remarks>
	/// <seealso cref="Infragistics.WebUI.Shared.PageBase.UpLevel"/>
	/// <seealso cref="Infragistics.WebUI.Shared.UplevelCapabilities.UpLevel"/>
	/// <seealso cref="Infragistics.WebUI.Shared.PageBase"/>
	public class ExpandEffects : System.Web.UI.IStateManager
	{
		/// <summary>
		/// Duration is in milliseconds; an Opacity of -1 marks that no opacity was set.
		/// </summary>
		private const int DefaultDuration = 300;
		private const int DefaultOpacity = -1;

		/// <summary>
		/// Recorded so that a StateBag created later still begins tracking changes.
		/// </summary>
		private bool _isTrackingViewState = false;
		private StateBag _viewState;


		/// <summary>
		/// Creates a new instance of the <see cref="ExpandEffects"/> class.
		/// </summary>
		public ExpandEffects()
		{
		}

		/// <summary>
		/// Returns/sets the type of effect used to expand/collapse an element associated with the object.
		/// </summary>
		/// <remarks>
		/// This property defines the visual effect that will be applied to the related 
		/// element when it is initially displayed within the browser client.
		/// </remarks>
		[
		LocalizedDescriptionAttribute("LD_ExpandEffects_Type"),
		NotifyParentProperty( true ),
		DefaultValue( ExpandEffectType.NotSet )
		]
		public ExpandEffectType Type
		{
			get
			{
				object o = this.ViewState["Type"];
				// Unset reads back as NotSet. A value of a different type would throw on the cast.
				return ( o == null ? ExpandEffectType.NotSet : (ExpandEffectType)o );
			}

			set
			{
				this.ViewState["Type"] = value;
			}
		}

		/// <summary>
		/// Returns/sets the length of the effect in milliseconds.
		/// </summary>
		/// <remarks>
		/// The Duration property specifies the length of the type of expansion/collapse effect that will occur.
		/// For example, setting this property to 100 will indicate that when the effect is executed 
		/// client-side, it should last for 100 milliseconds (1/10 of a second).
		/// </remarks>
		[
		LocalizedDescriptionAttribute("LD_ExpandEffects_Duration"),
		NotifyParentProperty( true ),
		DefaultValue( DefaultDuration )
		]
		public int Duration
		{
			get
			{
				object o = this.ViewState["Duration"];
				// The "is int" test also turns a stored value of the wrong type into the default
				// instead of an exception.
				return ( o is int ? (int)o : ExpandEffects.DefaultDuration );
			}

			set
			{
				this.ViewState["Duration"] = value;
			}
		}

		/// <summary>
		/// Returns/sets the percentage of opacity to use while the element is expanding or collapsing.
		/// </summary>
		/// <remarks>
		/// <p class="body">The Opacity property specifies the percentage of opacity to use when performing an expand/collapse effect.
		/// For example, setting this property to 50 will indicate that when the effect is executed 
		/// client-side, the element should become 50% transparent while the expanding/collapsing takes place.
		/// Then when the effect is complete, the element will return to 100% opacity.
		/// </p>
		/// <p class="note">
		/// The opacity effect is not supported on all browsers and will fail silently.
		/// </p>
		/// </remarks>
		[
		LocalizedDescriptionAttribute("LD_ExpandEffects_Opacity"),
		NotifyParentProperty( true ),
		DefaultValue( DefaultOpacity )
		]
		public int Opacity
		{
			get
			{
				object o = this.ViewState["Opacity"];
				return ( o is int ? (int)o : ExpandEffects.DefaultOpacity );
			}

			set
			{
				this.ViewState["Opacity"] = value;
			}
		}

		/// <summary>
		/// Returns/sets the color to use when rendering a shadow on the element being displayed.
		/// </summary>
		[
		LocalizedDescriptionAttribute("LD_ExpandEffects_ShadowColor"),
		NotifyParentProperty( true ),
		DefaultValue( typeof( System.Drawing.Color ), "LightGray" )
		]
		public System.Drawing.Color ShadowColor
		{
			get
			{
				object o = this.ViewState["ShadowColor"];
				return ( o == null ? System.Drawing.Color.LightGray : (System.Drawing.Color)o );
			}

			set
			{
				this.ViewState["ShadowColor"] = value;
			}
		}
		/// <summary>
		/// Returns/sets the width of the shadow to use when displaying an element.
		/// </summary>
		/// <remarks>
		/// <p class="body">Setting this property to 0 will disable the rendering of a shadow.</p>
		/// </remarks>
		[
		LocalizedDescriptionAttribute("LD_ExpandEffects_ShadowWidth"),
		NotifyParentProperty( true ),
		DefaultValue( 0 )
		]
		public int ShadowWidth
		{
			get
			{
				object o = this.ViewState["ShadowWidth"];
				return ( o is int ? (int)o : 0 );
			}

			set
			{
				this.ViewState["ShadowWidth"] = value;
			}
		}

		/// <summary>
		/// Returns a human readable description of this object instance.
		/// </summary>
		/// <returns>string containing a description of this object.</returns>
		public override string ToString()
		{
			string s = string.Empty;

			int shadowWidth = this.ShadowWidth;

			// ShadowWidth of 0 or less draws no shadow and adds nothing to the text.
			if ( shadowWidth > 0 )
				s = "Shadow: " + shadowWidth + "px";

			ExpandEffectType type = this.Type;

			if ( type != ExpandEffectType.NotSet )
			{
				if ( s.Length > 0 )
					s += ", ";

				s += "Effect: " + type.ToString();
			}

			//  If the only applicable properties are defaulted, use a generic 'Has Data' value
			//  rather than the class name (default for ToString), which would look odd in the designer.
			//
			if ( s.Length == 0 && this.HasData() )
			{
				try
				{
					s = SR.GetString("ToString_HasData");
				}
				catch (System.Resources.MissingManifestResourceException)
				{
				}
			}

			return s;
		}

		/// <summary>
		/// Internal helper method to determine whether the data for this object is set.
		/// </summary>
		/// <returns>True if any of the appropriate properties on the object are set.</returns>
		internal bool HasData()
		{
			// Compares against the same defaults as the getters, so a value explicitly set equal
			// to its default counts as no data.
			if (this.Duration != ExpandEffects.DefaultDuration ||
				this.Opacity != ExpandEffects.DefaultOpacity ||
				this.ShadowColor != System.Drawing.Color.LightGray ||
				this.ShadowWidth > 0 ||
				this.Type != ExpandEffectType.NotSet)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Resets this object to default values.
		/// </summary>
		public void Reset()
		{
			// Clearing the bag brings every getter back to its default; when nothing was ever set
			// there is no bag to clear.
			if ( this._viewState != null )
				this._viewState.Clear( );
		}

		#region StateManagement

		[
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
		Browsable( false )
		]
		protected StateBag ViewState
		{
			get
			{
				if ( _viewState == null )
				{
					// Created lazily, so an untouched object saves null view state.
					_viewState = new StateBag( false );

					// This is needed so that the the ViewState stuff works properly.
					//
					if ( this._isTrackingViewState )
						((IStateManager)_viewState).TrackViewState( ); 
				}

				return _viewState;
			}
		}

		#region IStateManager implementation
		bool System.Web.UI.IStateManager.IsTrackingViewState
		{
			get
			{
				return this._isTrackingViewState;
			}
		}

		void System.Web.UI.IStateManager.LoadViewState( object savedState )
		{
			// A null saved state leaves the bag as it is and does not create one.
			if (savedState != null) 
			{
				((IStateManager)ViewState).LoadViewState ( savedState );
			}
		}


		object System.Web.UI.IStateManager.SaveViewState( )
		{
			if ( _viewState != null )
				return ((IStateManager)_viewState).SaveViewState( );
			else
				return null;
		}

		void System.Web.UI.IStateManager.TrackViewState( )
		{
			_isTrackingViewState = true;
			if ( _viewState != null )
				((IStateManager)_viewState).TrackViewState(); 
		}

		#endregion IStateManager implementation

		#endregion StateManagement
	}
	#endregion ExpandEffects

	/// <summary>
	/// The container for the drop-down panel template.
	/// </summary>
	[
		ToolboxItem(false),
	]
	public class DropDownPanel : System.Web.UI.WebControls.Panel, INamingContainer
	{
		public Style Style
		{
			get
			{
				object o = this.ViewState["Style"];
				// When nothing is stored, a fresh Style is returned each time, so changing it
				// without assigning it back does not last.
				return (o == null ? new Style() : (Style)o);
			}

			set
			{
				this.ViewState["Style"] = value;
			}
		}
	}
}
