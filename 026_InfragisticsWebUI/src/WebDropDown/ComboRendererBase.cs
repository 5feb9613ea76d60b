/*
 * Provides the base for drop-down renderers and the property holder they read from.
 * ComboRendererBase keeps a RenderProps instance. It turns a WebControls style into an inline CSS
 * string and writes a hidden input named after the control's UniqueID. Its JavaScript and
 * image-path hooks return an empty string or their input until a subclass overrides them.
 * RenderProps keeps simple settings in its view-state bag and returns a fixed default when a key
 * is unset. It creates style and event objects on demand, and it saves and restores five state
 * parts as one array whose order SaveViewState and LoadViewState must agree on.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Design;
using Style = Infragistics.WebUI.Shared.Style;

namespace Infragistics.WebUI.WebDropDown
{
	///////////////////////////////////////////////////////////////////////////////////

	internal abstract class ComboRendererBase : RendererBase
	{
		///////////////////////////////////////////////////////////////////////////////////

		internal RenderProps rp;

		///////////////////////////////////////////////////////////////////////////////////

		internal ComboRendererBase( RenderProps rp )
		{
			// The renderer reads all of its settings from this shared instance, so changes made on
			// the control before rendering are what get written out.
			this.rp = rp;
		}

		///////////////////////////////////////////////////////////////////////////////////
		
		public override void VisitObjects( HtmlTextWriter o )
		{
		}
			
		///////////////////////////////////////////////////////////////////////////////////
		
		#region RenderSpecificJavaScript
		public virtual string RenderSpecificJavaScript() 
		{
			// An empty result means no control-specific script is emitted; subclasses override
			// this to add their own.
			return string.Empty;
		}
		#endregion // RenderSpecificJavaScript

		#region WriteStyle

		/// <summary>
		/// Builds a run of "name:value;" CSS declarations, appending each one only when its source
		/// value is set. For example, a style with BackColor White and Width 200px yields the font
		/// text followed by "background:White;width:200px;".
		/// </summary>
		protected string writeStyles(System.Web.UI.WebControls.Style style )
		{
			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			
			// A null style yields an empty string, so callers can embed the result without a null
			// check.
			if ( style == null )
				return builder.ToString();

			builder.Append( WriteFont( style.Font, this.newLine ) );
			
			Color c;
			c = style.BackColor;
			if ( ! c.IsEmpty )
				builder.Append( "background:" ).Append( ColorTranslator.ToHtml( style.BackColor ) ).Append( ";" );
			
			c = style.BorderColor;
			if ( ! c.IsEmpty )
				builder.Append( "border-color:" ).Append( ColorTranslator.ToHtml( style.BorderColor ) ).Append( ";" );
			
			if ( ! style.ForeColor.IsEmpty )
				builder.Append( "color:" ).Append( ColorTranslator.ToHtml( style.ForeColor ) ).Append( ";" );
			if ( style.BorderStyle != BorderStyle.NotSet )
				builder.Append( "border-style:" ).Append( style.BorderStyle.ToString() ).Append( ";" );
			
			Unit unit;

			unit = style.BorderWidth;
			if ( ! unit.IsEmpty )
				builder.Append( "border-width:" ).Append( style.BorderWidth.ToString() ).Append( ";" );
			
			unit = style.Width;
			if ( ! unit.IsEmpty )
				builder.Append( "width:" ).Append( style.Width.ToString() ).Append( ";" );
			
			unit = style.Height;
			if ( ! unit.IsEmpty )
				builder.Append( "height:" ).Append( style.Height.ToString() ).Append( ";" );
			
			return builder.ToString();
		}
		#endregion WriteStyle

		#region writeHiddenDataField
		/// <summary>
		/// Writes out the hidden data field.
		/// </summary>
		internal void writeHiddenDataField()
		{
			//hidden field
			iw( "<input type=\"hidden\" id=\"");
			// The id and the name both take the UniqueID plus "_hidden". For example, "Combo1"
			// gives "Combo1_hidden" for both, so the posted value arrives under that name.
			w( rp.UniqueID );
			w( "_hidden\" name=\"");
			w( rp.UniqueID);
			w("_hidden\" />");
		}
		#endregion writeHiddenDataField

		/// <summary>
		/// Returns the path for the given image.
		/// </summary>
		protected virtual string ImagePath( string img )
		{
			// Returns the path unchanged; subclasses override this to add a folder or other
			// prefix.
			return img;
		}
	}


    /////////////////////////////////////////////////////////////////////////////////////
    

    /////////////////////////////////////////////////////////////////////////////////////

	internal class RenderProps : RenderPropsBase
	{
		/// <summary>
		/// Defaults to false, so the design-time drop-down stays hidden unless this is set.
		/// </summary>
		internal bool _showDesignTimeDropDown = false;

		internal WebDropDown combo;

		private Style style = null;
		private ExpandEffects expandEffects = null;
		private DropButton dropButton = null;
		//the web date chooser's owning web control when not set as a Window
		internal Infragistics.WebUI.WebSchedule.WebDateChooser owner;
		//the newly set date property value on the web date chooser when not set as a window
		internal object date;
		//the dropdownPanel
		Style panelStyle = null;
		Style editStyle = null;

		PanelLayout panelLayout;

		///////////////////////////////////////////////////////////////////////////////////
		internal RenderProps()
		{
			// The style, expand effects, panel style and drop button are built here. Their getters
			// still rebuild them if they are null.
			style = new Style();
			this.ExpandEffects = new ExpandEffects();
			panelStyle = new Style();
			dropButton = new DropButton();
		}

		///////////////////////////////////////////////////////////////////////////////////

		#region RenderProps

		/// <summary>
		/// ExpandEffects
		/// </summary>
		internal ExpandEffects ExpandEffects
		{
			get { return this.expandEffects; }
			set 
			{
				expandEffects = value;
			}
		}

		internal bool Editable
		{
			get	
			{
				object v = ViewState["Editable"];
				// Returns true when nothing is stored, so the combo is editable by default.
				return v == null ? true : (bool) v;
			}
			set { ViewState["Editable"] = value; }
		}

		internal bool ShowDropDown
		{
			get	
			{
				object v = ViewState["ShowDropDown"];
				return v == null ? false : (bool) v;
			}
			set { ViewState["ShowDropDown"] = value; }
		}

		internal bool ReadOnly
		{
			get	
			{
				object v = ViewState["ReadOnly"];
				return v == null ? false : (bool) v;
			}
			set { ViewState["ReadOnly"] = value; }
		}


		private ClientSideEvents clientSideEvents = new ClientSideEvents();

		internal ClientSideEvents ClientSideEvents
		{
			get 
			{
				// An object created after tracking has begun must start tracking itself. Otherwise
				// its changes would not be recorded in the saved state.
				if ( null == clientSideEvents )
				{
					clientSideEvents = new ClientSideEvents( );

					if ( ((IStateManager)this).IsTrackingViewState )
						((IStateManager)clientSideEvents).TrackViewState( );
				}
				return clientSideEvents; 
			}
		}

        internal Style Style
		{
			get
			{
				if ( style == null )
				{
					style = new Style();

					if ( ((IStateManager)this).IsTrackingViewState )
						((IStateManager)style).TrackViewState( );
				}
				return style; 
			}

		}

		internal Style EditStyle
		{
			get
			{
				if ( editStyle == null )
				{
					editStyle = new Style();

					if ( ((IStateManager)this).IsTrackingViewState )
						((IStateManager)editStyle).TrackViewState( );
				}
				return editStyle; 
			}
		}
		internal Style PanelStyle
		{
			get
			{
				if ( panelStyle == null )
				{
					panelStyle = new Style();

					if ( ((IStateManager)this).IsTrackingViewState )
						((IStateManager)panelStyle).TrackViewState( );
				}
				return panelStyle; 
			}
		}

		internal PanelLayout PanelLayout
		{ 	
			get 
			{ 
				return panelLayout;
			}
			set 
			{ 
				panelLayout = value;
			}
		}

		internal DropDownAlignment DropDownAlignment
		{
			get 
			{ 
                // Returns Left when no alignment is stored.
                return base.ViewState["DropDownAlignment"] == null ? DropDownAlignment.Left : (DropDownAlignment)base.ViewState["DropDownAlignment"];
			}
			set 
			{ 
                base.ViewState["DropDownAlignment"] = value;
			}
		}

		internal bool AutoCloseUp
		{
			get 
			{ 
                // Returns true when nothing is stored.
                return base.ViewState["AutoCloseUp"] == null ? true : (bool)base.ViewState["AutoCloseUp"];
			}
			set 
			{ 
                base.ViewState["AutoCloseUp"] = value;
			}
		}

		internal DropButton DropButton
		{
			get
			{
				if ( dropButton == null )
				{
					dropButton = new DropButton();

					if ( ((IStateManager)this).IsTrackingViewState )
						((IStateManager)dropButton).TrackViewState( );
				}
				return this.dropButton;
			}
		}

		internal object Value 
		{ 
			get
			{
				object retValue = null;

				//a value held in memory takes precedence over the view state.
				retValue = this.date;

				if ( retValue != null )
					return retValue;

				return ViewState["Value"];
			}
			set
			{
				// When the owner keeps no view state, hold the value in memory
				if ((owner != null) && !owner.EnableViewState && !owner.IsDesign)
				{
					this.date = value;
					return;
				}

				ViewState["Value"] = value ;
			}
		}

		internal string Text 
		{ 
			get
			{
				object o = ViewState["Text"];
				// Returns an empty string rather than null when no text is stored.
				return o != null ? (string)o : "";

			}
			set
			{
				ViewState["Text"] = value;
			}
		}
		#endregion RenderProps
        /// <summary>
        /// All Visible
        /// </summary>
        internal bool HideDropDowns
        {
            get
            {
                object v = ViewState["HideDropDowns"];
                // Returns true when nothing is stored.
                return v == null ? true : (bool)v;
            }
            set { ViewState["HideDropDowns"] = value; }
        }
		#region IStateManager implementation

		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public override void LoadViewState( object savedState ) 
		{	
			if ( savedState != null ) 
			{
				object[] s = (object[])savedState;

				// The array must hold exactly the five parts written by SaveViewState; any other
				// length throws.
				if ( s.Length != 5 )
					throw new ArgumentException ( SR.GetString("LE_InvalidViewstate") );

				((IStateManager)base.ViewState).LoadViewState ( s[0] );
    			((IStateManager)this.ExpandEffects).LoadViewState ( s[1] );
				((IStateManager)this.ClientSideEvents).LoadViewState( s[2] );

				((IStateManager)PanelStyle).LoadViewState( s[3] );
				((IStateManager)EditStyle).LoadViewState( s[4] );
			}
		}

		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public override object SaveViewState( ) 
		{
			object viewState = ((IStateManager)base.ViewState).SaveViewState( );
			object expandEffectsViewState = ((IStateManager)this.ExpandEffects).SaveViewState( );

			object clientSideEventsViewState = ((IStateManager)this.ClientSideEvents).SaveViewState();

			object panelStyleViewState = ((IStateManager)PanelStyle).SaveViewState();

			object editStyleViewState = ((IStateManager)EditStyle).SaveViewState();

			// Returns null when all five parts are null, so an unchanged control adds nothing to
			// the page state. Otherwise it returns the bag, expand effects, client events, panel
			// style and edit style at indexes 0 to 4.
			if ( expandEffectsViewState != null || viewState != null || 
				clientSideEventsViewState != null || editStyleViewState != null ||

				panelStyleViewState != null )
			{
				return new object []
				{ 
					viewState, 
					expandEffectsViewState,
					clientSideEventsViewState, 

					panelStyleViewState, 
					editStyleViewState 
				};
			}
			else
			{				
				return null;
			}
		}

		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public override void TrackViewState( )
		{
			// Only children that already exist are told to track here. Children created later
			// start tracking in their own getters.
			base.TrackViewState();
			if ( null != expandEffects ) ((IStateManager)expandEffects).TrackViewState(); 
			if ( null != clientSideEvents ) ((IStateManager)clientSideEvents).TrackViewState(); 
			if ( panelStyle != null ) ((IStateManager)panelStyle).TrackViewState();
			if ( editStyle != null ) ((IStateManager)editStyle).TrackViewState();
		}

		#endregion
	}
}
