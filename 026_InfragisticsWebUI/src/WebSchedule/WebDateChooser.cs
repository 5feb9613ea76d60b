/*
 * Server-side date chooser that keeps its date in an embedded drop-down and shows a WebCalendar,
 * or an ICalendar control set through CustomCalendar, inside a DropDownPanel child. Values written
 * through the Value setter are checked by isValidDate against AllowNull, MinDate and MaxDate.
 * Reads go through convertToDateOrNull, which can clamp the date into range, and
 * NullValueRepresentation decides how an empty date is returned. On postback LoadPostData reads
 * either a plain text field (down-level) or an XML DateChooser element (up-level), and
 * RaisePostDataChangedEvent raises ValueChanged, putting the old value back if a handler cancels.
 * Rendering and CSS are delegated to a renderer chosen once by IsDownLevel, and most settings live
 * in ViewState or on the drop-down and its rp object.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data.SqlTypes;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.WebControls;
using System.Xml;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Shared.AppStyling;
using Infragistics.WebUI.Shared.Util;
using System.Text;
using Infragistics.WebUI.WebDropDown;
using Infragistics.WebUI.Design;
using Infragistics.WebUI.Util;
using Infragistics.WebUI.Util.Serialization;
using Infragistics.WebUI.WebSchedule.Util;
using Style = Infragistics.WebUI.Shared.Style;

namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// A server control that will display a date and provides for selection of a new date from a "drop-down" calendar.
	/// </summary>
	[System.ComponentModel.DefaultProperty("Value")]
    [ToolboxData("<{0}:WebDateChooser runat=server></{0}:WebDateChooser>")]
	[ValidationProperty("Text")]
	[ToolboxBitmap(typeof(WebDateChooser))]
	[System.ComponentModel.Designer("Infragistics.WebUI.WebSchedule.Design.WebDateChooserDesigner, Pelvalio.WebUI.WebDateChooser.v8.3.Design, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb")]
	[LicenseProviderAttribute(typeof(UltraLicenseProvider))]
	[UltraLicense("WebDateChooser")]
	[IntellisenseTargetNamespace("http://schemas.infragistics.com/ASPNET/WebControls/WebSchedule")]
	[PresetSerializationFlags(PresetSerializationFlags.ExcludeClientEventsFromState)]
	public class WebDateChooser : WebControl, IPostBackDataHandler, IPostBackEventHandler, INamingContainer, IGetClientSideEvents,
		IProvidesEmbeddableEditor, IGlobalCssRegistration, IUltraLicensedComponent, ICanDropDown, ISupportPresetSerialization, IWebPartField, IProvideAppStyling
	{
		/// <summary>
		/// Carries what InvalidDateEntered reports: the reason, the rejected text (filled for
		/// format errors by OnInvalidDateString) and the rejected object (filled for null and range
		/// errors by OnInvalidDateValue). Everything is fixed at construction.
		/// </summary>
		public class InvalidDateEventArgs : EventArgs
		{
			private string text;
			private object date;
			private InvalidDate reason;

			public InvalidDateEventArgs(InvalidDate reason, string text, object date) 
			{
				this.text = text;
				this.date = date;
				this.reason = reason;
			}

			public string Text
			{
				get { return text; }
			}
			public object Value
			{
				get { return date; }
			}
			public InvalidDate Reason
			{
				get { return reason; }
			}
		}

		// event argument structure used by notifications
		public class WebDateChooserEventArgs : EventArgs
		{
			private string text;
			private object date;
			/// <summary>
			/// Set by a ValueChanged handler; OnValueChanged returns it, and
			/// RaisePostDataChangedEvent then writes the old value back through the Value setter.
			/// </summary>
			private bool cancel;
			private object oldValue;

			/// <summary>
			/// Used by OnValueChanged; it chains to the two-argument constructor so Text and Value
			/// are set before OldValue.
			/// </summary>
			public WebDateChooserEventArgs(string text, object newValue, 
				object oldValue) 
				: this ( text, newValue )
			{
				this.oldValue = oldValue;
			}

			/// <summary>
			/// Leaves OldValue null and Cancel false.
			/// </summary>
			public WebDateChooserEventArgs(string text, object date) 
			{
				this.text = text;
				this.date = date;
			}
			public string Text
			{
				get { return text; }
			}
			public object Value
			{
				get { return date; }
			}
			public object OldValue
			{
				get { return oldValue; }
			}
			public bool Cancel
			{
				get { return cancel; }
				set { cancel = value; }
			}
		}

		/// <summary>
		/// DateOutOfRange and NullValue reach handlers through OnInvalidDateValue,
		/// ImproperDateFormat through OnInvalidDateString.
		/// </summary>
		public enum InvalidDate
		{
			DateOutOfRange,
			NullValue,
			ImproperDateFormat
		}

		public delegate void ValueChangedEventHandler ( 
			object sender, WebDateChooser.WebDateChooserEventArgs e );

		public delegate void InvalidDateEnteredEventHandler (
			object sender, WebDateChooser.InvalidDateEventArgs e );

		/// <summary>
		/// Raised from RaisePostDataChangedEvent, which ASP.NET calls only when LoadPostData
		/// returned true; a handler that sets Cancel reverts Value.
		/// </summary>
		public event ValueChangedEventHandler ValueChanged;
		/// <summary>
		/// Raised when the Value setter catches a format, null or range exception outside design
		/// mode; the rejected value is then not stored.
		/// </summary>
		public event InvalidDateEnteredEventHandler InvalidDateEntered;
		/// <summary>
		/// Re-raised by OnVisibleMonthChanged from the calendar's own event, with the calendar as
		/// sender.
		/// </summary>
		public event VisibleMonthChangedHandler CalendarVisibleMonthChanged;

		private UltraLicense license = null;

		/// <summary>
		/// Value as read back after LoadPostData has applied the posted data; the down-level path
		/// compares it with oldValue to decide whether a change happened.
		/// </summary>
		private object postValue;
		/// <summary>
		/// Value before LoadPostData applied the post; RaisePostDataChangedEvent passes it to
		/// ValueChanged and restores it if the event is cancelled. OnInit clears it.
		/// </summary>
		internal object oldValue;

		/// <summary>
		/// Created in the constructor. It is the drop-down content unless CustomCalendar supplies a
		/// Control, and it is also the source of Culture, Enabled0 and the up-level browser check
		/// in IsDownLevel.
		/// </summary>
		internal WebCalendar calendar;
		private ICalendar customCalendar;
		/// <summary>
		/// Created on first use by GetRenderer and kept; OnInit clears it, so a new renderer is
		/// picked the next time it is needed.
		/// </summary>
		private ComboRendererBase renderer;
		private Infragistics.WebUI.WebDropDown.WebDropDown dropdown;
		private WebDateChooserClientSideEvents clientSideEvents;
		private WebDateChooserAutoPostBack autoPostBack;
		internal bool customJS;
		/// <summary>
		/// Cache for IsDesign with three states: 0 not yet known, 1 design mode, -1 runtime (set by
		/// InitID(true)).
		/// </summary>
		private int designModeFlag = 0;
		internal WebAgent agent;
		private ParsedStyleCollection parsedStyles;
		/// <summary>
		/// Cache for IsAppStyling with three states: 0 not computed, 1 on, -1 off. The
		/// EnableAppStyling setter and OnInit reset it to 0.
		/// </summary>
		private int isAppStyling = 0;

		private const string DefaultNullDateLabel = "Null";

		/// <summary>
		/// Set once the global CSS for this control has been registered (by GlobalCssHelper.OnInit
		/// or GlobalCssAppend), so GlobalCssAppend adds the styles only once.
		/// </summary>
		internal bool globalCssRendered = false;
		/// <summary>
		/// Set by Focus and cleared by OnInit; this class only writes it.
		/// </summary>
		internal bool setFocus = false;
		/// <summary>
		/// Generated class names per style role, indexed by the Css_ constants. InitializeStyles
		/// fills it when app styling is active; while it is non-null, EditStyleResolved returns
		/// EditStyle as it is and GlobalCssAppend adds nothing.
		/// </summary>
		internal string[] cssStrings = null;

		/// <summary>
		/// Set by convertToDateOrNull when it clamps a date or replaces an empty value with today;
		/// each call resets it first, so it describes only the most recent conversion.
		/// </summary>
		private bool dateWasFixed;
		internal bool hasScript = false;

		private const string DefaultStyleSheetFileName = "ig_datechooser.css";
		private const string StylePrefixStr = "igdc_";

		/// <summary>
		/// Indexes into cssStrings. InitializeStyles sizes that array to Css_ButtonHover + 1 (five
		/// slots), so Css_ButtonDisabled has no slot in it.
		/// </summary>
		internal const int Css_Control = 0;
		internal const int Css_Edit = 1;
		internal const int Css_DropDown = 2;
		internal const int Css_ButtonNormal = 3;
		internal const int Css_ButtonHover = 4;
		internal const int Css_ButtonDisabled = 5;

		/// <summary>
		/// Short ViewState keys used by Section508Compliant and FocusOnInitialization.
		/// </summary>
		private const string Section508CompliantID = "A";
		private const string FocusOnInitializationID = "B";

		/// <summary>
		/// File and resource names handed to the script registration helper in OnPreRender.
		/// </summary>
		internal const  String JS_FileNameDropDown = "ig_webdropdown.js";
		internal const  String DefDropDownJavaScript = "";
		internal const  String DefDropDownJavaScriptCommon = "";
		internal const  String ResJavaScript = "Infragistics.WebUI.WebSchedule.ig_WebDropDown.js";

		/// <summary>
		/// Cache for FilterDocument, filled the first time the embedded mask loads.
		/// </summary>
		private XmlDocument filterDoc;

		#region Constructor

		/// <summary>
		/// Order matters here: the drop-down and calendar must exist before InitID copies this
		/// control's IDs onto the drop-down's rp object and before the calendar's events are
		/// hooked. InitID(false) leaves designModeFlag at 0, so design mode can still be detected
		/// later.
		/// </summary>
		public WebDateChooser()
		{
			license = LicenseManager.Validate( typeof( WebDateChooser ), this ) as UltraLicense;
			dropdown = new Infragistics.WebUI.WebDropDown.WebDropDown ();
			calendar = new WebCalendar ();
			calendar.owner = this;
			InitID ( false );
			// Points the drop-down's rp object back at this control.
			DropDown.rp.owner = this;
			agent = new Infragistics.WebUI.Shared.WebAgent( this, StyleInfoNames.Calendar );
			Calendar.ID = "Calendar1";
			// Calendar month changes surface as CalendarVisibleMonthChanged, and down-level
			// calendar picks go through OnDownLevelCalendarValueChanged.
			Calendar.VisibleMonthChanged += new VisibleMonthChangedHandler( OnVisibleMonthChanged );
			Calendar.ValueChanged += new ValueChangedHandler( OnDownLevelCalendarValueChanged );
		}

		#endregion //Constructor

		#region IPresetSerializable Members

	
		/// <summary>
		/// Loads the embedded XML mask once and keeps it in filterDoc. A missing resource returns
		/// null without caching, so the next call tries again; any load error is swallowed and also
		/// leaves filterDoc null.
		/// </summary>
		XmlDocument ISupportPresetSerialization.FilterDocument
		{

			get
			{
				if (filterDoc != null)
				{
					return filterDoc;
				}

				XmlDocument filterXmlDoc = null;
				Stream stream = null;
				XmlTextReader reader = null;
				try
				{
					stream = typeof( WebDateChooser ).Assembly.GetManifestResourceStream( "Infragistics.WebUI.WebSchedule.WebDateChooserPresetMask.xml" );
					if ( null == stream )
						return null;
					reader = new XmlTextReader( stream );
					if (reader != null)
					{
						filterXmlDoc = new XmlDocument();
						filterXmlDoc.Load(reader);
					}

					filterDoc = filterXmlDoc;
					
				}
				catch{}
				finally
				{
					// Reader and stream are closed on every path, including after an exception.
					if ( null != reader )
						reader.Close( );
					reader = null;
					if (null != stream)
						stream.Close();
					stream = null;
				}

				return filterDoc;
			}
		}


		/// <summary>
		/// Each SavePreset and LoadPreset overload passes this control and its target or source
		/// unchanged to the shared Serializer.
		/// </summary>
		public void SavePreset(string filePath, string name, string desc, PresetType presetType)
		{
			Serializer.SavePreset(this, filePath, name, desc, presetType);
		}

		public void SavePreset(TextWriter textWriter, string name, string desc, PresetType presetType)
		{
			Serializer.SavePreset(this, textWriter, name, desc, presetType);
		}

		public void SavePreset(Stream stream, string name, string desc, PresetType presetType)
		{
			Serializer.SavePreset(this, stream, name, desc, presetType);
		}

		public void LoadPreset(string filePath, bool reset)
		{
			Serializer.LoadPreset(this, filePath, reset);
		}

		public void LoadPreset(Stream stream, bool reset)
		{
			Serializer.LoadPreset(this, stream, reset);
		}

		public void LoadPreset(TextReader reader, bool reset)
		{
			Serializer.LoadPreset(this, reader, reset);
		}

		#endregion  //IPresetSerializable Members


		#region About

		/// <summary>
		/// Returns information about the built-in Infragistics WebUI Control
		/// </summary>
		[DesignOnly(true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		
		[Editor("Infragistics.WebUI.Shared.AboutDialogEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_WebDateChooserEventArgs_P_About")]
		[LocalizedCategory("LC_Design")]
		[ParenthesizePropertyName (true)]
		public object About
		{
			// Always returns null.
			get { return null; }

		}
		#endregion //About

		#region IUltraLicensedComponent implementation

		UltraLicense IUltraLicensedComponent.License
		{
			get { return this.license; }
		}

		#endregion


		#region CreateChildControls

		/// <summary>
		/// Rebuilds the single DropDownPanel child (ID DrpPnl) and puts the custom calendar in it
		/// when that is a Control, otherwise the built-in calendar; the panel is then handed to the
		/// drop-down. The CustomCalendar setter calls this directly, and Controls.Clear drops any
		/// earlier panel so repeated calls leave only one.
		/// </summary>
		protected override void CreateChildControls()
		{
			Controls.Clear();			
            DropDownPanel dp = new DropDownPanel();

            dp.ID = "DrpPnl";

			Controls.Add (dp);

			dp.Controls.Clear ();
			Control child = null;
			if ( null != this.customCalendar )
			{
                child = this.customCalendar as Control;
			}

			// Falls back to the built-in calendar when no custom calendar is set or it is not a
			// Control.
			if ( null == child )
                child = this.calendar;
			


            dp.Controls.Add(child);
            
			this.dropdown._panel = dp;
		}

		#endregion //CreateChildControls


		#region Calendar

		/// <summary>
		/// EnsureChildControls runs first so the panel is built. A calendar created here or
		/// assigned through the setter starts tracking view state when this control already does,
		/// so later changes to it are saved.
		/// </summary>
		internal WebCalendar Calendar
		{
			get
			{
				EnsureChildControls ();
				if ( null == calendar )
				{					
					calendar = new WebCalendar ();
					if ( IsTrackingViewState )
						( ( IStateManager )calendar ).TrackViewState ();
				}
				return calendar;
			}
			set 
			{ 
				calendar = value;
				if ( IsTrackingViewState )
					( ( IStateManager )calendar ).TrackViewState ();
			}
		}

		#endregion //Calendar

		#region DropDown

		/// <summary>
		/// Recreated on demand if cleared, with the same view-state tracking rule as Calendar.
		/// </summary>
		internal Infragistics.WebUI.WebDropDown.WebDropDown DropDown
		{
			get
			{
				if ( null == dropdown )
				{
					dropdown = new Infragistics.WebUI.WebDropDown.WebDropDown ();
					if ( IsTrackingViewState )
						( ( IStateManager )dropdown ).TrackViewState ();
				}
				return dropdown;
			}
			set
			{
				dropdown = value;
				if ( IsTrackingViewState )
					( ( IStateManager )dropdown ).TrackViewState ();
			}
		}

		#endregion //DropDown

		#region BrowserTarget

		[LocalizedDescription("LD_WebDateChooserEventArgs_P_BrowserTarget")]
		[LocalizedCategory("LC_Behavior")]
        [DefaultValue(BrowserTarget.Auto)]
        public BrowserTarget BrowserTarget
		{
			// Auto when unset. IsDownLevel reads it to choose the renderer, the postback field
			// name and whether script is registered.
			get
			{
				if ( null == ViewState[ "BrowserTarget" ] )
					return BrowserTarget.Auto;				
				else					
					return ( BrowserTarget )ViewState[ "BrowserTarget" ];				
			}
			set
			{
				ViewState[ "BrowserTarget" ] = value;
			}
		}

		#endregion //BrowserTarget

		#region AllowNull

		[LocalizedDescription("LD_WebDateChooserEventArgs_P_AllowNull")]
		[LocalizedCategory("LC_Behavior")]
        [DefaultValue(true)]
        public bool AllowNull
		{
			// True when unset. When false, isValidDate throws NullDateException for empty input,
			// and convertToDateOrNull with fixing on replaces an empty value with today clamped to
			// MinDate and MaxDate.
			get
			{
				object val = ViewState[ "AllowNull" ];	
				return val is bool ? ( bool )val : true;				
			}
			set
			{
				ViewState[ "AllowNull" ] = value;
			}
		}

		#endregion //AllowNull

		#region ShowDropDown

		[LocalizedDescription("LD_WebDateChooserEventArgs_P_ShowDropDown")]
		[LocalizedCategory("LC_Appearance")]
        [DefaultValue(false)]
        public bool ShowDropDown
		{
			// Stored on the drop-down, not in this control's ViewState. RaisePostBackEvent toggles
			// it and a down-level calendar pick can clear it.
			get { return DropDown.ShowDropDown; }
			set { DropDown.ShowDropDown = value; }
		}

		#endregion //ShowDropDown

		#region AutoCloseUp

		/// <summary>
		/// Also checked by OnDownLevelCalendarValueChanged to close the drop-down after a
		/// down-level pick.
		/// </summary>
		[LocalizedDescription("LD_WebDateChooserEventArgs_P_AutoCloseUp")]
		[LocalizedCategory("LC_Behavior")]
        [DefaultValue(true)]
        public bool AutoCloseUp
		{
			get { return DropDown.AutoCloseUp; }
			set { DropDown.AutoCloseUp = value; }
		}

		#endregion //AutoCloseUp

		#region DropDownAlignment

		[LocalizedDescription("LD_WebDateChooserEventArgs_P_DropDownAlignment")]
		[LocalizedCategory("LC_Appearance")]
        [DefaultValue(DropDownAlignment.Left)]
        public DropDownAlignment DropDownAlignment
		{
			get { return DropDown.DropDownAlignment; }
			set { DropDown.DropDownAlignment = value; }
		}

		#endregion //DropDownAlignment		

		#region ExpandEffects
		[LocalizedDescription("LD_WebDateChooserEventArgs_P_ExpandEffects")]
		[LocalizedCategory("LC_Behavior")]
		[TypeConverter( typeof(ExpandableObjectConverter))]
		[PersistenceMode( PersistenceMode.InnerProperty )]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ExpandEffects ExpandEffects
		{
			// Made it return WebComboBox's ExpandEffects because they are
			// the same. Made both datechooser and combobox have the same property because
			// these 2 controls are so interdependent (webdropdown is used by darengine in server
			// rendering mode).
			// 
			get { return DropDown.rp.ExpandEffects; }
		}

		#region Serialization Methods
		

		/// <summary>
		/// Designer serialization pair: the ShouldSerialize method keeps the property out of markup
		/// when nothing is set, and the Reset method clears it and tells the designer which
		/// property changed. The other ShouldSerialize/Reset pairs below follow the same pattern.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeExpandEffects()
		{	
			return ExpandEffects.HasData( );
		}


		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public void ResetExpandEffects()
		{
			ExpandEffects.Reset();			
			Infragistics.WebUI.Shared.Style.UpdateDesigner( this, "ExpandEffects" );
		}
		#endregion //Serialization Methods

		#endregion //ExpandEffects

		#region DropButton
		[LocalizedDescription("LD_WebDateChooserEventArgs_P_DropButton")]
		[LocalizedCategory("LC_Appearance")]
		[TypeConverter( typeof(ExpandableObjectConverter))]
		[PersistenceMode( PersistenceMode.InnerProperty )]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public DropButton DropButton
		{
			get 
			{ 
				// Each read points the button's owner back at this control before returning it.
				DropButton db = DropDown.rp.DropButton;
				db.owner = this;
				return db;
			}
		}

		#region Serialization Methods

		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeDropButton()
		{			
			return DropButton.HasData( );
		}

		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public void ResetDropButton()
		{
			DropButton.Reset();			
			Infragistics.WebUI.Shared.Style.UpdateDesigner( this, "DropButton" );
		}
		#endregion //Serialization Methods
		#endregion DropButton

		#region Editable

		[LocalizedDescription("LD_WebDateChooserEventArgs_P_Editable")]
		[LocalizedCategory("LC_Behavior")]
        [DefaultValue(true)]
        public bool Editable
		{
			get { return DropDown.Editable; }
			set { DropDown.Editable = value; }
		}

		#endregion //Editable

		#region ReadOnly

		[LocalizedDescription("LD_WebDateChooserEventArgs_P_ReadOnly")]
		[LocalizedCategory("LC_Behavior")]
        [DefaultValue(false)]
        public bool ReadOnly
		{
			get { return DropDown.ReadOnly; }
			set { DropDown.ReadOnly = value; }
		}

		#endregion //ReadOnly		

		#region Format

		[LocalizedDescription("LD_WebDateChooserEventArgs_P_Format")]
		[LocalizedCategory("LC_Behavior")]
        [DefaultValue(DateFormat.Short)]
        public DateFormat Format
		{
			// Short when unset. Text and RenderValue format with the culture's "d" pattern for
			// Short and with "D" for any other value.
			get
			{
				object val = ViewState["Format"];

				if ( null != val )
					return ( DateFormat )val;

				return DateFormat.Short;
			}
			set
			{
				ViewState["Format"] = value;
			}
		}
		#endregion //Format

		#region HideDropDowns

		[LocalizedDescription("LD_WebDateChooserEventArgs_P_HideDropDowns")]
		[LocalizedCategory("LC_Behavior")]
        [DefaultValue(true)]
        public bool HideDropDowns
		{
			get { return DropDown.HideDropDowns;  }			
			set { DropDown.HideDropDowns = value; }
		}

		#endregion //HideDropDowns 

		#region MaxDate

		[LocalizedDescription("LD_WebDateChooserEventArgs_P_MaxDate")]
		[LocalizedCategory("LC_Behavior")]
        [DefaultValue(typeof(DateTime), "")]
        public DateTime MaxDate
		{
			// DateTime.MinValue (the unset value) means no upper limit. Checks compare against the
			// end of the MaxDate day (23:59:59.999), so its time part is ignored there, but
			// ValidateLimits returns MaxDate itself when it clamps.
			get
			{
				object val = ViewState ["MaxDate"];
				return val is DateTime ? ( DateTime )val : DateTime.MinValue;				
			}
			set
			{
				ViewState ["MaxDate"] = value;
			}
		}

		#endregion //MaxDate

		#region MinDate

		[LocalizedDescription("LD_WebDateChooserEventArgs_P_MinDate")]
		[LocalizedCategory("LC_Behavior")]
        [DefaultValue(typeof(DateTime), "")]
        public DateTime MinDate
		{
			// DateTime.MinValue (the unset value) means no lower limit. Checks compare against
			// midnight of the MinDate day; ValidateLimits returns MinDate itself, time included,
			// when it clamps.
			get
			{
				object val = ViewState ["MinDate"];
				return val is DateTime ? ( DateTime )val : DateTime.MinValue;				
			}
			set
			{
				ViewState ["MinDate"] = value;
			}
		}

		#endregion //MinDate

		#region NullDateLabel

		[LocalizedDescription("LD_WebDateChooserEventArgs_P_NullDateLabel")]
		[LocalizedCategory("LC_Behavior")]
        [DefaultValue(DefaultNullDateLabel)]
        public string NullDateLabel
		{
			// Shown for an empty value. convertToDateOrNull also treats input that equals this
			// label, both sides trimmed, as empty.
			get
			{
				object val = ViewState [ "NullDateLabel" ];
				return val is string ? ( string )val : DefaultNullDateLabel;
			}
			set
			{
				ViewState [ "NullDateLabel" ] = value;
			}
		}

		#endregion //NullDateLabel

		#region ImageDirectory
		/// <summary>
		/// Property used to indicate the URL path of the directory where the images
		/// of the calendar exist.
		/// </summary>
		[LocalizedDescription("LD_WebDateChooser_P_ImageDirectory")]
		[LocalizedCategory("LC_JavaScript Files")]
        [DefaultValue("")]
        [UrlProperty]
		public string ImageDirectory
		{
			// Stored on the calendar; reading it goes through Calendar, which calls
			// EnsureChildControls.
			get { return Calendar != null ? Calendar.ImageDirectory : string.Empty; }
			set { if (Calendar == null) return; Calendar.ImageDirectory = value; }
		}		
		#endregion //ImageDirectory		

		#region CalendarJavaScriptFile

		/// <summary>
		/// Property used to define the URL of the JavaScript file
		/// to be called by the current WebCalendar for behavior.
		/// </summary>
		[LocalizedDescription("LD_CalendarJavaScriptFileName")]
		[LocalizedCategory("LC_JavaScript Files")]
        [DefaultValue("")]
        public string CalendarJavaScriptFileName
		{
			get { return Calendar != null ? Calendar.JavaScriptFileName : string.Empty; }
			set	{ if (Calendar == null) return;	Calendar.JavaScriptFileName = value; }
		}

		#endregion //CalendarJavaScriptFile

		#region JavaScriptFileName

		[LocalizedDescription("LD_WebDateChooserEventArgs_P_JavaScriptFileName")]
		[LocalizedCategory("LC_JavaScript Files")]
        [DefaultValue("")]
        public string JavaScriptFileName
		{
			// Stored on the drop-down. OnPreRender skips script registration when this is null or
			// one to three characters long.
			get 
			{ 
				return DropDown.JavaScriptFileName;				
			}
			set 
			{				
				DropDown.JavaScriptFileName = value;
			}
		}	
		
		#endregion //JavaScriptFileName

		#region JavaScriptFileNameCommon


		[LocalizedDescription("LD_WebDateChooserEventArgs_P_JavaScriptFileNameCommon")]
		[LocalizedCategory("LC_JavaScript Files")]
        [DefaultValue("")]
        public string JavaScriptFileNameCommon
		{
			get 
			{ 
				return DropDown.JavaScriptFileNameCommon;				
			}
			set 
			{				
				DropDown.JavaScriptFileNameCommon = value;
			}
		}	

		#endregion //JavaScriptFileNameCommon

		#region Text

		[LocalizedDescription("LD_WebDateChooserEventArgs_P_Text")]
		[LocalizedCategory("LC_Data")]
        [DefaultValue(DefaultNullDateLabel)]
        public string Text
		{
			// Computed, not stored: the drop-down value is converted with clamping, NullDateLabel
			// is returned for empty, and otherwise the date is formatted by Format and Culture.
			// Being the validation property, validators see this text, which can be the clamped
			// date rather than what was entered; unparsable stored text makes the conversion throw
			// DateFormatException.
			get
			{
				object val = convertToDateOrNull ( DropDown.Value, true );
				if ( IsNull ( val ) )
					return NullDateLabel;

				DateTime date = ( DateTime )val;												
				return date.ToString ( Format == DateFormat.Short ? "d" : "D", Culture );
			}
		}

		#endregion //Text
		
		#region NullValueRepresentation

		[LocalizedDescription("LD_WebDateChooserEventArgs_P_NullValueRepresentation")]
		[LocalizedCategory("LC_Behavior")]
        [DefaultValue(NullValueRepresentation.NotSet)]
        public NullValueRepresentation NullValueRepresentation
		{
			// NotSet when unset; the Value getter uses it to choose what an empty date is returned
			// as.
			get
			{
				object val = ViewState [ "NullValue" ];								
				return val is NullValueRepresentation ? ( NullValueRepresentation )val : NullValueRepresentation.NotSet;
			}
			set
			{
				ViewState [ "NullValue" ] = value;
			}
		}

		#endregion //NullValueRepresentation

		#region Section508Compliant
		/// <summary>
		/// Deterimes whether or not the component is Section508 compliant or not. 
		/// </summary>
		[LocalizedDescription("LD_WebDateChooser_P_Section508Compliant")]
		[LocalizedCategory("LC_Behavior")]
        [DefaultValue(false)]
        public bool Section508Compliant
		{
			get 
			{
				object val = ViewState[Section508CompliantID];

				if ( val is bool )
					return ( bool )val;

				return false;
			}
			set
			{
				ViewState[Section508CompliantID] = value;
			}
		}
		#endregion //Section508Compliant

		#region FocusOnInitialization

		[LocalizedDescription("LD_WebDateChooser_P_FocusOnInitialization")]
		[LocalizedCategory("LC_Behavior")]
        [DefaultValue(false)]
        public bool FocusOnInitialization
		{
			get 
			{
				object val = ViewState[FocusOnInitializationID];
				return val is bool ? ( bool )val : false;				
			}
			set
			{
				ViewState[FocusOnInitializationID] = value;
			}
		}

		#endregion //FocusOnInitialization

		#region Focus Method

		/// <summary>
		/// Sets focus to the WebDateChooser.
		/// </summary>
		public override void Focus()
		{
			// Does not call the base Focus; it only records the request in setFocus.
			this.setFocus = true;
		}

		#endregion //Focus Method
		
		#region Base class overrides

		#region DataBind

		/// <summary>
		/// Binds a data source to the invoked server control and all its child controls
		/// </summary>
		public override void DataBind()
		{
			// Builds the child controls before binding so the calendar inside the panel is bound
			// as well.
			EnsureChildControls ();
			base.DataBind ();
		}

		#endregion //DataBind

		#endregion //Base class overrides

		#region Value
		
		[Bindable(true)]
		[LocalizedDescription("LD_WebDateChooserEventArgs_P_Value")]
		[LocalizedCategory("LC_Data")]
		[Editor("Infragistics.WebUI.Design.DateValueEditor,Pelvalio.WebUI.WebDateChooser.v8.3.Design, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", 
         typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(DateTimeConverter))]		
		public object Value
		{
			// Reads the drop-down's raw value plus a converted copy that is clamped to
			// MinDate/MaxDate and, when AllowNull is false, has today in place of empty. Example:
			// MaxDate is day D and the stored date is the day after, so dateWasFixed is set and
			// MaxDate is returned. An empty result maps to null, DateTime.MinValue or DBNull by
			// NullValueRepresentation; NotSet falls through and returns the raw value, which can
			// be a string.
			get
			{
				// Even though DropDown.Value is string, we can still use that value.
				// 
				object val = DropDown.Value;
				// An unparsable stored string makes this throw DateFormatException; the getter
				// does not catch it.
				object tmp = convertToDateOrNull ( val, true );									

				// If the date was fixed, then set the val to the fixed value
				if ( this.dateWasFixed )	
					val = tmp;

				if ( null == tmp )
				{
					switch ( NullValueRepresentation )
					{
						case NullValueRepresentation.Null:							
							return null;
						
						case NullValueRepresentation.DateTime_MinValue:							
							return DateTime.MinValue;
						
						case NullValueRepresentation.DBNull:							                         
							return DBNull.Value;						
					}					
				}

				// Except in DateTime_MinValue mode, an unfixed value is returned in its stored
				// form (a string stays a string); that mode always returns the converted DateTime.
				if ( NullValueRepresentation != NullValueRepresentation.DateTime_MinValue )
					return val;

				return tmp;
			}
			// Validates before storing. An invalid value throws; in design mode the exception
			// reaches the designer, otherwise it is turned into InvalidDateEntered and the
			// drop-down keeps its previous value. Values of any type other than string or DateTime
			// make isValidDate return false and are dropped without an event.
			set
			{
				try
				{
					if ( ! isValidDate ( value ) )
						return ;

					DropDown.Value = value;
				}
				catch (DateFormatException e)
				{
					if ( IsDesign )
						throw e;
					
					// isValidDate raises DateFormatException only from its string branch.
					OnInvalidDateString ( ( string )value );
				}
				catch (NullDateException e)
				{
					if ( IsDesign )
						throw e;
					
					OnInvalidDateValue ( value, InvalidDate.NullValue );
				}
				catch (DateOutOfRangeException e)
				{
					if ( IsDesign )
						throw e;
					
					OnInvalidDateValue ( value, InvalidDate.DateOutOfRange );
				}
			}
		}

		#region IsNull

		/// <summary>
		/// Counts as empty: DateTime.MinValue or any DateTime on day one of month one of year one
		/// at any time, null, the empty string, DBNull and any INullable whose IsNull is true.
		/// Whitespace-only strings are not empty here; convertToDateOrNull trims them afterwards.
		/// </summary>
		private bool IsNull ( object o )
		{
			if ( o is DateTime )
			{
				DateTime val = ( DateTime )o;

				return DateTime.MinValue.Equals ( val ) ||
							( 1 == val.Year && 1 == val.Month && 1 == val.Day );
			}
			
			return 
				null == o || ( "".Equals ( o ) ) || o is System.DBNull ||
					( o is INullable && ( ( INullable )o ).IsNull );			
		}

		#endregion //IsNull

		#region ValueAsDate

		/// <summary>
		/// Like Value but always a DateTime: clamped to the limits, with DateTime.MinValue standing
		/// for empty.
		/// </summary>
		internal DateTime ValueAsDate ()
		{
			// Even though DropDown.Value is string, we can still use that value.
			// 
			object date = convertToDateOrNull ( DropDown.Value, true );

			if ( null == date )
				return DateTime.MinValue;

			return ( DateTime )date;
		}

		#endregion //ValueAsDate

		#region AreEqual

		/// <summary>
		/// Compares by calendar day only and without clamping; an empty value on either side counts
		/// as DateTime.MinValue, so two empties are equal but empty never equals a real date.
		/// Example: morning and evening of the same day compare equal. Unparsable text throws
		/// DateFormatException, and dateWasFixed is reset as a side effect.
		/// </summary>
		private bool AreEqual ( object val1, object val2 )
		{
			val1 = convertToDateOrNull ( val1, false );
			val2 = convertToDateOrNull ( val2, false );

			DateTime date1 = val1 is DateTime ? ( DateTime )val1 : DateTime.MinValue;
			DateTime date2 = val2 is DateTime ? ( DateTime )val2 : DateTime.MinValue;

			return date1.Year == date2.Year &&
					date1.Month == date2.Month &&
					date1.Day == date2.Day;
		}

		#endregion //AreEqual

		#region ValidateLimits

		/// <summary>
		/// Clamps to the MinDate–MaxDate day range and sets dateWasFixed when it does. Example:
		/// with MinDate at midnight of day D, an input on the evening before returns MinDate, while
		/// any time on day D comes back unchanged.
		/// </summary>
		private DateTime ValidateLimits ( DateTime date )
		{
			DateTime limit = MinDate;

			if ( ! limit.Equals ( DateTime.MinValue ) &&
				date < new DateTime ( limit.Year, limit.Month, limit.Day ) )
			{
				dateWasFixed = true;
				return limit;
			}

			limit = MaxDate;

			if ( ! limit.Equals ( DateTime.MinValue ) &&
				date > new DateTime ( limit.Year, limit.Month, limit.Day, 23, 59, 59, 999 ) )
			{
				dateWasFixed = true;
				return limit;
			}

			return date;
		}

		#endregion //ValidateLimits

		#region convertToDateOrNull
		
		/// <summary>
		/// Turns a stored or posted value into a DateTime or null. With fix false it only converts;
		/// with fix true it also clamps through ValidateLimits and, when AllowNull is false,
		/// replaces empty input, blank text and the NullDateLabel text with today clamped to range.
		/// Strings are trimmed and parsed with Culture, and a parse failure becomes
		/// DateFormatException. dateWasFixed is reset first and set on a clamp or when an IsNull
		/// value is replaced.
		/// </summary>
		private object convertToDateOrNull ( object val, bool fix )
		{
			dateWasFixed = false;

			if ( IsNull ( val ) )
			{
				if ( ! fix || AllowNull )
				{
					return null;
				}
				else
				{
					dateWasFixed = true;
					return ValidateLimits ( DateTime.Now );
				}
			}
			
			if ( val is DateTime )
			{
				if ( fix )
					val = ValidateLimits ( ( DateTime )val );

				return val;
			}

			// Only non-DateTime values that IsNull let through reach here, such as non-empty
			// strings including whitespace-only text.
			string str = val.ToString().Trim();			

			if ( 0 < str.Length )
			{			
				// Matching the label means the user left the displayed null text in place.
				if ( str.Equals ( NullDateLabel.Trim () ) )
				{
					if ( ! fix || AllowNull )
						return null;
					else
						return ValidateLimits ( DateTime.Now );
				}

				try 
				{
					DateTime date = DateTime.Parse ( str, Culture ); 

					if ( fix )
						date = ValidateLimits ( date );

					return date;
				}
				catch {  throw new DateFormatException ( str ); }																
			}

			// Whitespace-only text ends here and is handled like an empty value.
			if ( ! fix || AllowNull )
				return null;
			else
				return ValidateLimits ( DateTime.Now );
		}				
		
		#endregion //convertToDateOrNull

		#region isValidDate

		/// <summary>
		/// Checks without changing anything and never clamps: empty input throws NullDateException
		/// when AllowNull is false, an unparsable string throws DateFormatException, and a date
		/// outside the MinDate–MaxDate day range throws DateOutOfRangeException. Strings are parsed
		/// with Culture and then checked as dates; any other type returns false.
		/// </summary>
		private bool isValidDate ( object date )
		{
			if ( IsNull ( date ) )
			{				
				if ( ! AllowNull )
					throw new NullDateException ();
				return AllowNull;								
			}

			if ( date is string )
			{
				string str = ( string )date;
				if ( str.Length <= 0 )
					return isValidDate ( null );
				
				DateTime val;
				try
				{
					val = DateTime.Parse ( str, Culture );
				}
				catch ( FormatException )
				{
					throw new DateFormatException ( str );
				}

				// The parsed date gets the same range check as a DateTime passed in directly.
				return isValidDate ( val );
			}

			if ( date is DateTime )
			{
				DateTime val = ( DateTime )date;
				bool isValid = true;

				DateTime limit = this.MinDate;
				if ( ! limit.Equals ( DateTime.MinValue ) )
					isValid = val >= new DateTime ( limit.Year, limit.Month, limit.Day );

				limit = this.MaxDate;
				if ( isValid && ! limit.Equals ( DateTime.MinValue ) )
					isValid = val <= new DateTime ( limit.Year, limit.Month, limit.Day, 23, 59, 59, 999 );

				if ( ! isValid )
					throw new DateOutOfRangeException ( val, MinDate, MaxDate );

				return true;
			}

			return false;
		}
		#endregion //isValidDate

		#endregion //Value

		#region ClientSideEvents

		[LocalizedDescription("LD_WebDateChooserEventArgs_P_ClientSideEvents")]
		[LocalizedCategory("LC_Behavior")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public WebDateChooserClientSideEvents ClientSideEvents
		{
			// Created on first access. ShouldSerializeClientSideEvents reads the field directly,
			// so it returns false until something has touched this property.
			get
			{
				if ( null == clientSideEvents )
					clientSideEvents = new WebDateChooserClientSideEvents( this );
				
				return clientSideEvents;
			}
		}

		#region Serialization Methods

		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeClientSideEvents()
		{
			return null != clientSideEvents && clientSideEvents.HasData();			
		}

		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public void ResetClientSideEvents()
		{				
			ClientSideEvents.Reset();
			Infragistics.WebUI.Shared.Style.UpdateDesigner( this, "ClientSideEvents" ); 
		}
		#endregion //Serialization Methods

		#endregion //ClientSideEvents

		#region CustomCalendar

		/// <summary>
		/// Specifies the custom calendar that the DateChooser uses to render itself.
		/// </summary>
		[Bindable( false )]
		[Infragistics.WebUI.Design.LocalizedDescription("LD_WebDateChooserEventArgs_P_CustomCalendar")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable( false )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		
		public ICalendar CustomCalendar
		{
			
			get 
			{ 
				return customCalendar;
			}
			// Only Control implementations are accepted; anything else, null included, throws
			// ArgumentException. The child controls are rebuilt at once so the new calendar sits
			// in the drop-down panel.
			set
			{
				if ( ! ( value is Control ) )
					throw new ArgumentException( SR.GetString( "LE_V2_Exception_0" ) );

				customCalendar = value; 
				this.CreateChildControls();
			}
		}

		#endregion CustomCalendar

		#region CalendarLayout
		[LocalizedDescription("LD_WebDateChooser_Layout")]
		[LocalizedCategory("LC_Appearance")]
		[ TypeConverter( typeof(ExpandableObjectConverter))]
		[ PersistenceMode( PersistenceMode.InnerProperty )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CalendarLayout CalendarLayout
		{
			// Lives on the calendar; SaveViewState stores its state in slot 2 of its array.
			get { return Calendar.Layout; }			
		}

		#region Serialization Methods
		

		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeCalendarLayout()
		{	
			return CalendarLayout.HasData( );
		}


		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public void ResetCalendarLayout( )
		{
			CalendarLayout.Reset( );			
			Infragistics.WebUI.Shared.Style.UpdateDesigner( this, "CalendarLayout" );
		}
		#endregion //Serialization Methods

		#endregion //CalendarLayout


		#region DropDownStyle
		[LocalizedDescription("LD_WebDateChooserEventArgs_P_DropDownStyle")]
		[LocalizedCategory("LC_Appearance")]
		[ TypeConverter( typeof(ExpandableObjectConverter))]
		[ PersistenceMode( PersistenceMode.InnerProperty )]
		[Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", 
		 	typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Style DropDownStyle
		{
			get { return dropdown.PanelStyle; }
		}

		#region Serialization Methods
		

		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeDropDownStyle()
		{	
			return Infragistics.WebUI.Shared.Style.HasData( DropDownStyle );
		}


		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public void ResetDropDownStyle()
		{
			DropDownStyle.Reset();			
			Infragistics.WebUI.Shared.Style.UpdateDesigner( this, "DropDownStyle" );
		}
		#endregion //Serialization Methods
		#endregion //DropDownStyle

		#region EditStyle
		[LocalizedDescription("LD_WebDateChooserEventArgs_P_EditStyle")]
		[LocalizedCategory("LC_Appearance")]
		[ TypeConverter( typeof(ExpandableObjectConverter))]
		[ PersistenceMode( PersistenceMode.InnerProperty )]
		[Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", 
		 	typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Style EditStyle
		{
			get { return dropdown.EditStyle; }
		}

		/// <summary>
		/// When app styling has produced cssStrings, EditStyle is returned as it is. Otherwise a
		/// new Style is merged from EditStyle and each font setting it leaves unset is taken from
		/// the control's Font: the name when empty, the size when empty, and bold, italic,
		/// underline, overline and strikeout when false there but true on the control.
		/// </summary>
		internal Style EditStyleResolved
		{
			get
			{
				if ( null != cssStrings )
					return EditStyle;

				Style editStyle = new Style( false );
				editStyle.Merge( this.EditStyle, false );

				FontInfo editFont = editStyle.Font;
				FontInfo myFont = this.Font;

				if ( 0 == editFont.Name.Length && myFont.Name.Length > 0 ) editFont.Name = myFont.Name;
				// A font size is copied only when the edit size is empty and the control's size is
				// not.
				FontUnit size = editFont.Size; if ( size.IsEmpty ) if ( ! myFont.Size.IsEmpty ) editFont.Size = myFont.Size;
				if ( ! editFont.Bold && myFont.Bold ) editFont.Bold = true;
				if ( ! editFont.Italic && myFont.Italic ) editFont.Italic = true;
				if ( ! editFont.Underline && myFont.Underline ) editFont.Underline = true;
				if ( ! editFont.Overline && myFont.Overline ) editFont.Overline = true;
				if ( ! editFont.Strikeout && myFont.Strikeout ) editFont.Strikeout = true;

				return editStyle;
			}
		}

		#region Serialization Methods
		

		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeEditStyle()
		{	
			return Infragistics.WebUI.Shared.Style.HasData( EditStyle );
		}


		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public void ResetEditStyle()
		{
			EditStyle.Reset();
			Infragistics.WebUI.Shared.Style.UpdateDesigner( this, "EditStyle" );
		}
		#endregion //Serialization Methods
		#endregion //EditStyle

		#region AutoPostBack
		[ PersistenceMode( PersistenceMode.InnerProperty )]
		[ TypeConverter( typeof(ExpandableObjectConverter))]				
		[LocalizedDescription("LD_WebDateChooserEventArgs_P_AutoPostBack")]	
		[LocalizedCategory("LC_Behavior")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public WebDateChooserAutoPostBack AutoPostBack
		{
			// Created on first access and starts tracking view state at once when this control
			// already tracks.
			get
			{
				if ( null == autoPostBack )
				{
					autoPostBack = new WebDateChooserAutoPostBack ( this );
					if ( IsTrackingViewState )
						( ( IStateManager ) autoPostBack ).TrackViewState( );
				}
				return autoPostBack;
			}
		}

		#region Serialization Methods
		

		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeAutoPostBack()
		{
			// Persisted only when at least one of its two flags is set.
			return null != autoPostBack && ( AutoPostBack.CalendarMonthChanged
				     || AutoPostBack.ValueChanged );
		}


		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public void ResetAutoPostBack()
		{
			AutoPostBack.CalendarMonthChanged = false;
			AutoPostBack.ValueChanged = false;
			Infragistics.WebUI.Shared.Style.UpdateDesigner( this, "AutoPostBack" );
		}
		#endregion //Serialization Methods
		#endregion //AutoPostBack

		#region Enabled0

        /// <summary>
        /// Uses the calendar's Enabled0 when a calendar exists, otherwise this control's Enabled.
        /// </summary>
        internal bool Enabled0
        {
            get { return calendar != null ? calendar.Enabled0 : this.Enabled; }
        }

		#endregion //Enabled0

		#region Render

		/// <summary>
		/// Returns at once when ClientScript reports null rendering. At runtime with the mode still
		/// unknown, InitID(true) marks runtime and refreshes the drop-down's IDs, and the calendar
		/// takes this control's design flag if it has none. In design mode with app styling the
		/// agent wraps the writer before rendering and is released after it; global CSS is written
		/// inline only at runtime without app styling.
		/// </summary>
		protected override void Render( HtmlTextWriter output )
		{
			if ( Infragistics.WebUI.Shared.Util.ClientScript.IsNullRendering( this, output ) )
				return;

			if (0 == designModeFlag && !IsDesign)
				InitID(true);

			if (null != calendar)
			{
				if (0 == calendar.designModeFlag)
					calendar.designModeFlag = designModeFlag;
				if (IsDesign)
					calendar.enabled0 = 0;
			}	

			// SSP 2/28/05 AS - Application Styling
			// 
			bool appStylingInit = false;
			appStylingInit = IsAppStyling;
			if ( appStylingInit && IsDesign )
			{
				output = agent.HandleInitRender( output );				
			}

			agent.HandleAppStylingRender( output );

			if ( ! appStylingInit && ! IsDesign )
				GlobalCssHelper.OnRender( output, this, null );

			// Builds the panel and calendar before the renderer writes them.
			this.EnsureChildControls();
			
 
			GetRenderer().Render(output);



			if ( appStylingInit && IsDesign )
				agent.HandlePostRender( );
		}
		
		#endregion //Render

		#region OnDownLevelCalendarValueChanged

		/// <summary>
		/// Acts only in down-level mode: the calendar's pick goes through the validating Value
		/// setter, and the drop-down closes when AutoCloseUp is set. Up-level changes arrive
		/// through LoadPostData instead.
		/// </summary>
		private void OnDownLevelCalendarValueChanged ( object sender, ValueChangedEventArgs e )
		{
			// Events are notified by the Calendar.RaisePostBackDataChangedEvent			
			if ( IsDownLevel )
			{
				Value = e.Value;
				if ( AutoCloseUp )
					ShowDropDown = false;
			}			
		}
		#endregion //OnDownLevelCalendarValueChanged
		
		#region OnPreRender

		/// <summary>
		/// Does nothing extra in design mode. Otherwise it marks runtime through InitID(true), sets
		/// up app styling or global CSS, registers for postback data and a postback event reference
		/// so LoadPostData and RaisePostBackEvent get called, and registers script only for
		/// up-level browsers.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{			
			base.OnPreRender (e);

			if ( IsDesign )
				return;

			InitID ( true );
			
			if ( null != calendar )
				calendar.designModeFlag = -1;

			#region Register Script
			
			Page page = this.Page;
			if ( null == page )
				return;

			// SSP 2/21/05 AS 
			// 
			bool appStyling = false;
			appStyling = IsAppStyling;
			if ( appStyling )
				agent.HandleAppStylingPreRender( );

			if ( ! appStyling )
			{
				// Without app styling, global CSS registration runs through the shared helper, and
				// its result decides whether GlobalCssAppend still has to add this control's
				// styles.
				globalCssRendered = GlobalCssHelper.OnInit( this, page );
				GlobalCssHelper.OnPreRender( this, null );
			}

			// Makes ASP.NET call LoadPostData on every postback, even when no form field is named
			// after UniqueID.
			page.RegisterRequiresPostBack (this);			
			page.ClientScript.GetPostBackEventReference (this, string.Empty);						
			
			if ( IsDownLevel )
				return;
				
			string fileName = JavaScriptFileName;
			// A null name or one of one to three characters stops here; an empty name passes and
			// goes to the helper along with the embedded resource name.
			if ( null == fileName || 0 < fileName.Length && 4 > fileName.Length  )
				return;

			// Marks that client script was registered during this request.
			hasScript = true;
			
			string commonFileName = JavaScriptFileNameCommon;
			// Names shorter than three characters become empty before the common script is
			// registered.
			if ( commonFileName.Length < 3 )
				commonFileName = "";

			ClientScript.RegisterCommonScriptResource(this, page, commonFileName);

			Infragistics.WebUI.Shared.Util.ClientScript.ResolveAndRegisterClientScriptInclude( 
				"", 
				Infragistics.WebUI.WebSchedule.WebDateChooser.ResJavaScript,
				fileName, 
				Infragistics.WebUI.WebSchedule.WebDateChooser.JS_FileNameDropDown, 
				this,
				"IG_DTC",
				typeof( Infragistics.WebUI.WebSchedule.WebDateChooser ) 
			    );
			
			#endregion //Register Script
		}

		#endregion //OnPreRender

		#region JavaScriptFolder
		/// <summary>
		/// Strips the file name from JavaScriptFileName. Example: a value ending in js/file.js
		/// yields the text up to and including js/. Replace removes every occurrence of the file
		/// name, not only the last one.
		/// </summary>
		private string JavaScriptFolder
		{
			get
			{
				string viewFileName = Path.GetFileName( JavaScriptFileName );
				string path = JavaScriptFileName.Replace( viewFileName, "" );

				return path;
			}
		}
		#endregion //JavaScriptFolder		

		#region GetRenderer

		/// <summary>
		/// Chosen once and cached, so a later change to BrowserTarget does not switch renderers
		/// until OnInit clears the cache.
		/// </summary>
		private ComboRendererBase GetRenderer()
		{
			if ( null == renderer )
				renderer = IsDownLevel 
					? ( ComboRendererBase )
				new RenderDownLevelDateChooser ( this )
				: new RenderUpLevelDateChooser ( this );

			
			return renderer;
		}

		#endregion //GetRenderer

		#region IsDownLevel

		/// <summary>
		/// An explicit target decides directly. Under Auto, it is down-level only at runtime when a
		/// calendar exists and its client detection says the browser is not up-level, so design
		/// mode always renders up-level.
		/// </summary>
		private bool IsDownLevel
		{			
			get
			{
				switch (this.BrowserTarget)
				{
					case Infragistics.WebUI.WebSchedule.BrowserTarget.DownLevel: return true;
					case Infragistics.WebUI.WebSchedule.BrowserTarget.UpLevel: return false;
					default:	
						return ! IsDesign && ( null != calendar ) && !calendar.Client.IsUpLevel;
				}
			}
		}

		#endregion //IsDownLevel

		#region IProvideEmbeddableEditor implementation

		string IProvidesEmbeddableEditor.EditorID
		{
			get 
			{ 
				return this.ID;
			}
		}

		string IProvidesEmbeddableEditor.EditorClientID
		{
			get 
			{ 
				return this.ClientID;
			}
		}
		/// <summary>
		/// Only DateTime is accepted; a null type returns false. CanRenderType applies the same
		/// rule.
		/// </summary>
		bool IProvidesEmbeddableEditor.CanEditType( Type type )
		{
			return null != type && type.Equals( typeof( DateTime ) );
		}
        
		bool IProvidesEmbeddableEditor.CanRenderType( Type type )
		{
			return null != type && type.Equals( typeof( DateTime ) ); 
		}

		// Fixed incorrect formatting
		//
		string IProvidesEmbeddableEditor.RenderValue( object value )
		{
			// Strings longer than one character are returned as they are. A one-character string,
			// a non-date or exactly DateTime.MinValue gives NullDateLabel; other dates are
			// formatted by Format and Culture like Text. Unlike IsNull, only the exact MinValue
			// counts as empty here.
			string nulldt = NullDateLabel ; //"Null";
			
			if ((value is String) && ((String) value).Length > 1)
				return (String) value;

			if (!(value is DateTime) || ((DateTime)value).Equals(DateTime.MinValue))
				return  nulldt;

			DateTime date = (DateTime) value;
			return date.ToString(this.Format == DateFormat.Short ? "d" : "D", Culture);
		}

		#endregion //IProvideEmbeddableEditor implementation

		#region IGetClientSideEvents Implementation
		
		object IGetClientSideEvents.GetClientSideEvents()
		{			
			return this.ClientSideEvents;
		}
		
		string IGetClientSideEvents.GetClientSideControlName()
		{
			return this.ID;
		}
        
		#endregion //IClientSideEvents implementation

		#region IPostBackEventHnandler Members

		void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
		{
			// The argument is split on ':' and only the first part is checked; ToggleDropDown
			// flips ShowDropDown and any other command is ignored.
			string[] command = eventArgument.Split(':');
			if (command == null || command.Length < 1)
				return;

			if (command[0] == "ToggleDropDown")
			{
				this.ShowDropDown = ! this.ShowDropDown;
			}
		}
		#endregion		

		#region IPostBackDataHandler Members

		/// <summary>
		/// Reads UniqueID + "_input" in down-level mode and UniqueID + "_hidden" otherwise; a
		/// missing or empty field returns false and changes nothing. oldValue is captured first for
		/// RaisePostDataChangedEvent. Up-level posts URL-encoded XML whose first top-level
		/// DateChooser element supplies MinDate, MaxDate and Value attributes; each is removed
		/// after use so ClientStateXmlParser gets only the rest. Returning true makes ASP.NET call
		/// RaisePostDataChangedEvent.
		/// </summary>
		bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection values)
		{
			bool valueChanged = false;

			String postVal = values[this.UniqueID
				+ ( IsDownLevel ? "_input" : "_hidden" )];			
			// Added the IsDownLevel check because if there's default content in
			// the text box then enter gets pressed, the control doesn't load any post data.
			// 
			if ( null == postVal || postVal.Length == 0 )
				return false;

			// Save the old value for use in the RiseChangedEvents method

			oldValue = Value;
               
			if ( IsDownLevel )
			{                                               
				// Typed text goes through the validating setter; invalid text raises
				// InvalidDateEntered and keeps the old value, so postValue then equals oldValue
				// and no change is reported.
				Value = postVal;
				postValue = Value;
                
				return ! AreEqual ( oldValue, postValue );
			}
            
			try
			{
				// A decode failure or a null result ends processing with no change.
				postVal = HttpUtility.UrlDecode ( postVal );
				if ( null == postVal )
					return false;

				postVal = postVal.Trim ();
			}
			catch ( Exception )
			{
				return false;
			}

			XmlDocument xmlData = null;
            
			try
			{
				xmlData = new XmlDocument ();
				// With no resolver, external resources referenced by the posted XML are not
				// fetched.
				xmlData.XmlResolver = null;
				// Malformed XML leaves an empty document, which the next check rejects.
				xmlData.LoadXml ( postVal );
			}
			catch ( Exception )
			{
			}

			if ( null == xmlData || ! xmlData.HasChildNodes )
				return false;

			XmlNode node = xmlData.FirstChild;
			while ( node != null && node.Name != "DateChooser" )
				node = node.NextSibling;
			
			if ( node != null && node.Name == "DateChooser" )
			{
				try
				{
					// The limits are applied before Value so the posted date is validated against
					// the posted range.
					if ( node.Attributes [ "MinDate" ] != null )
					{
						DateTime minDate = PostStringToDate ( HttpUtility.UrlDecode ( node.Attributes [ "MinDate" ].Value ));
						DateTime currentMinDate = MinDate;
                        
						if( ! currentMinDate.Equals ( minDate ) )												
							MinDate = minDate;						
						
						node.Attributes.Remove ( node.Attributes [ "MinDate" ] );
					}

					if ( node.Attributes [ "MaxDate" ] != null )
					{
						DateTime maxDate = PostStringToDate ( HttpUtility.UrlDecode ( node.Attributes [ "MaxDate" ].Value ));                        
						if ( ! MaxDate.Equals ( maxDate ) )						
							MaxDate = maxDate;						
						
						node.Attributes.Remove ( node.Attributes [ "MaxDate" ] );
					}

					if ( node.Attributes [ "Value" ] != null )
					{
                        DateTime date = PostStringToDate ( HttpUtility.UrlDecode ( node.Attributes [ "Value" ].Value ) );
						// PostStringToDate returns DateTime.MinValue for anything it cannot read,
						// so an empty or unreadable Value clears the date; a change is reported
						// only if the old value was not already empty.
						if ( date.Equals ( DateTime.MinValue ) )
						{
							if ( ! IsNull ( oldValue ) )
							{
								valueChanged = true;
                                
								Value = null;
							}
						}
						else if ( ! AreEqual ( date, oldValue ) )
						{
							valueChanged = true;                            
							Value = date;                            
						}						

						node.Attributes.Remove ( node.Attributes [ "Value" ] );
					}
                                        
					// Remaining attributes go to ClientStateXmlParser; an exception anywhere in
					// this block stops processing but keeps the changes already made.
					ClientStateXmlParser.ProcessXmlData ( this, node, this );
				}
				catch ( Exception )
				{
				}
			}
			
			// Read back through the getter so postValue reflects any clamping applied.
			postValue = Value;
		
			return valueChanged;
		}

		/// <summary>
		/// Reads the client's year, month and day joined by 'x', each an integer. Text shorter than
		/// five characters, fewer than three parts, non-numeric parts or an impossible day give
		/// DateTime.MinValue; parts after the third are ignored.
		/// </summary>
		private DateTime PostStringToDate ( string str )
		{
			if ( null == str || str.Length < 5 )
				return DateTime.MinValue;

			string [ ] parts = str.Trim ().Split ( 'x' );
            
			if ( parts.Length > 2 )
			{
				try
				{
					return new DateTime ( Convert.ToInt32 ( parts [ 0 ] ), 
						Convert.ToInt32 ( parts [ 1 ] ), 
						Convert.ToInt32 ( parts [ 2 ] ) );
				}
				catch ( FormatException )
				{
				}
				catch ( ArgumentOutOfRangeException )
				{
				}
			}
			
			return DateTime.MinValue;
		}


		/// <summary>
		/// Raises ValueChanged with the current and pre-postback values; when a handler sets Cancel
		/// the old value is written back through the validating setter.
		/// </summary>
		void IPostBackDataHandler.RaisePostDataChangedEvent()
		{
			if ( OnValueChanged ( Value, oldValue ) )
				Value = oldValue;
		}

		#endregion //IPostBackDataHandler Members	

		#region ICanDropDown Members

		// Added support for an event in WebCombo so when changes are made the PropertyGrid can be updated.
		// Implemented ICanDropDown interface, so that we know when DropDownVisible property changes.
		// This is cheaper to do such than a all-property notification.
		// 
		bool ICanDropDown.DropDownVisible
		{
			get
			{
				return this.dropdown.rp._showDesignTimeDropDown;
			}
			set
			{
				this.dropdown.rp._showDesignTimeDropDown = value;
			}
		}

		#endregion

		/// <summary>
		/// Re-raises the calendar's event with the calendar, not this control, as sender.
		/// </summary>
		private void OnVisibleMonthChanged ( object sender, VisibleMonthChangedEventArgs e )
		{
			if (CalendarVisibleMonthChanged != null)
				CalendarVisibleMonthChanged (sender, e);
		}
		#region Event - API

		#region OnInvalidDateString

		/// <summary>
		/// Reports text that could not be parsed: the event's Text carries the input and Value is
		/// null. Always returns true, and the Value setter ignores the result.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]		
		public virtual bool OnInvalidDateString ( string val )
		{
			if ( null != InvalidDateEntered )
			{
				InvalidDateEventArgs evt = 
					new InvalidDateEventArgs 
						( InvalidDate.ImproperDateFormat, val, null );

				InvalidDateEntered( this, evt );
			}

			return true;
			
		}
		#endregion //OnInvalidDateString
				
		#region OnInvalidDateValue

		/// <summary>
		/// Reports a null or out-of-range value: the event's Value carries the rejected object and
		/// Text is empty. Always returns true.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]		
		public virtual bool OnInvalidDateValue( object val, InvalidDate reason )
		{
			if ( null != InvalidDateEntered )
			{
				InvalidDateEventArgs evt = 
					new InvalidDateEventArgs ( reason, "", val );

				InvalidDateEntered( this, evt );
			}

			return true;
			
		}
		#endregion //OnInvalidDateValue				

		#region OnValueChanged

		/// <summary>
		/// Returns the handler's Cancel flag, or false when no handler is attached;
		/// RaisePostDataChangedEvent restores the old value on true. The event's Text is always
		/// empty.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]		
		public virtual bool OnValueChanged( object newVal, object oldValue )
		{
			if (ValueChanged != null)
			{
				WebDateChooserEventArgs evt = 
					new WebDateChooserEventArgs( "", newVal, oldValue );

				ValueChanged( this, evt );

				return evt.Cancel;
			}
			
			return false;
			
		}
		#endregion //OnValueChanged
				
		#endregion //Event - API

		#region EnableKeyboardNavigation

		/// <summary>
		/// Gets/sets whether the combo supports keyboard navigation.
		/// </summary>
		[LocalizedDescription("LD_Calendar_EnableKeyboardNavigation")]
		[LocalizedCategory("LC_Behavior")]
        [DefaultValue(false)]
        public bool  EnableKeyboardNavigation
		{
			get
			{
				object val = ViewState["F"];
				return val is bool ? (bool)val : false;
			}
			set
			{
				ViewState["F"] = value;
			}
		}

		#endregion //EnableKeyboardNavigation

		#region Control State

		#region TrackViewState

		/// <summary>
		/// Starts tracking on each sub-object that keeps its own state. ClientSideEvents and
		/// AutoPostBack are only touched when already created; AutoPostBack's getter starts
		/// tracking on its own when it creates one later.
		/// </summary>
		protected override void TrackViewState()
		{
			base.TrackViewState();

			((IStateManager)CalendarLayout).TrackViewState();

			if ( null != dropdown )
				if ( null != dropdown.rp )
					((IStateManager)DropDown.rp).TrackViewState();

			if ( null != clientSideEvents )
				((IStateManager)ClientSideEvents).TrackViewState();

			if ( null != autoPostBack )
				( ( IStateManager )AutoPostBack ).TrackViewState( );
		}

		#endregion //TrackViewState

		#region SaveViewState

		/// <summary>
		/// Packs state into a five-slot array in the order LoadViewState reads it: base, drop-down
		/// rp, calendar layout, client-side events, auto-postback. Reading ClientSideEvents and
		/// AutoPostBack here creates them if needed. Null is returned only when the base,
		/// drop-down, layout and client-event states are all null.
		/// </summary>
		protected override object SaveViewState()
		{
			// Serialize the Template tag declarations here into a State object that can be persisted.
			Object baseState = base.SaveViewState();
			Object ddState = null;
			Object cState = null;
			Object ceState = null;
			Object apState = null;

			if ( null != ClientSideEvents )
				ceState = ((IStateManager)ClientSideEvents).SaveViewState();

			if ( null != DropDown.rp )
				ddState = ((IStateManager)DropDown.rp).SaveViewState();

			if ( null != CalendarLayout )
				cState = ((IStateManager)CalendarLayout).SaveViewState();

			if ( null != AutoPostBack )
				apState = ( ( IStateManager )AutoPostBack ).SaveViewState( );

			if (baseState != null || cState != null || ceState != null || ddState != null )
				return new Object[] {baseState, ddState, cState, ceState, apState};

			return null;
		}
		#endregion //SaveViewState

		#region LoadViewState

		/// <summary>
		/// Slot 0 goes to the base class, and slots 1 to 4 are restored only when the array has at
		/// least five slots, in the order SaveViewState wrote them. Any saved object that is not an
		/// array gives the base class null.
		/// </summary>
		protected override void LoadViewState(object savedState)
		{
			Object baseState = null;
			Object[] myState = null;

			// Load the Template tag declarations from the state object
			if (savedState is Object[])
			{
				myState = (Object[])savedState;

				if (myState.Length > 0 )
					baseState = myState[0];
			}

			// Load the base state
			base.LoadViewState(baseState);

			if (null != myState && myState.Length >= 5 )
			{
				((IStateManager)DropDown.rp).LoadViewState(myState[1]);

				((IStateManager)CalendarLayout).LoadViewState(myState[2]);
				
				((IStateManager)ClientSideEvents).LoadViewState(myState[3]);

				((IStateManager)AutoPostBack).LoadViewState(myState[4]);
			}
		}
	
		#endregion //LoadViewState

		#endregion //Control State
									
		// AS Changes 2/24/03
		// The zForm layout was inconsistentyl handling the custom renderers we were creating 
		// for the WebDataGrid, DateChooser and perhaps others. Basically, the issue was that 
		// the layout processing was keeping a single instance of the renderer for each design 
		// surface. Here are the changes we made to the WebDateChooser to address this fact.
		//
		#region OnInit
		protected override void OnInit( EventArgs e )
		{
			// A renderer already present means this instance rendered before; per-request caches
			// and flags are cleared and a new agent is made so nothing carries over.
			base.OnInit( e );

			if ( renderer != null )
			{
				renderer = null;

				#region Reset Member Variables
				this.postValue = null;
				this.oldValue = null;
				this.isAppStyling = 0;
				this.globalCssRendered = false;
				this.cssStrings = null;
				this.setFocus = false;

				this.agent = new Infragistics.WebUI.Shared.WebAgent(this, StyleInfoNames.Calendar);
				this.parsedStyles = null;
				#endregion Reset Member Variables
			}

			this.agent.HandleAppStylingOnInit( this );

			// Refreshes the drop-down's IDs without fixing the design-mode flag.
			InitID(false);

			if (this.Page != null)
			{
				// Control state carries the drop-down's date so it survives a postback even with
				// view state turned off.
				this.Page.RegisterRequiresControlState(this);
			}
		}
		#endregion //OnInit

		#region LoadControlState
		/// <summary>
		/// Restores the date saved by SaveControlState; null leaves the current date in place.
		/// </summary>
		protected override void LoadControlState(object savedState)
		{
			if (null != savedState)
				this.DropDown.rp.date = savedState;
		}
		#endregion //LoadControlState

		#region SaveControlState
		/// <summary>
		/// Returns null while view state is enabled, so the date goes into control state only when
		/// view state is off.
		/// </summary>
		protected override object SaveControlState()
		{
			if (this.EnableViewState)
				return null;

			return this.DropDown.rp.date;
		}
		#endregion //SaveControlState

		#region IsDesign

		/// <summary>
		/// A nonzero designModeFlag decides directly, so after InitID(true) sets -1 the control
		/// reports runtime. Otherwise the control's site, the page's site and DesignMode are
		/// checked and 1 is stored when any says design; a false result is not cached and is
		/// checked again next time.
		/// </summary>
		internal bool IsDesign
		{
			get
			{
				if ( this.designModeFlag != 0 )
					return this.designModeFlag > 0;

				if ((null != this.Site && this.Site.DesignMode) ||
					(null != this.Page && null != this.Page.Site && this.Page.Site.DesignMode ) )
				{
					return ( this.designModeFlag = 1 ) > 0;
				}
				else if (this.DesignMode)
				{
					return ( this.designModeFlag = 1 ) > 0;
				}

				return false;
			}
		}
		#endregion //IsDesign

		#region IWebPartField Members

		/// <summary>
		/// Exposes this control as the Web Parts provider named Value; consumers get Value through
		/// GetFieldValue and its schema from the Value property descriptor.
		/// </summary>
		[ConnectionProvider( "Value" )]
		private IWebPartField GetValueProvider()
		{
			return this;
		}
		void IWebPartField.GetFieldValue(FieldCallback callBack)
		{
			callBack( this.Value );
		}

		PropertyDescriptor IWebPartField.Schema
		{
			get
			{
				return TypeDescriptor.GetProperties( this )[ "Value" ];
			}
		}

		#endregion

		#region Culture

		/// <summary>
		/// Parsing and formatting follow the calendar's culture; the thread's current culture is
		/// used only when no calendar exists.
		/// </summary>
		internal CultureInfo Culture
		{
			get
			{
				if ( null != calendar )
					return calendar.Culture;

				return Thread.CurrentThread != null ? 
					Thread.CurrentThread.CurrentCulture : CultureInfo.CurrentCulture;
			}
		}

		#endregion //Culture

		#region InitID

		/// <summary>
		/// With runTime true, designModeFlag is set to -1 so IsDesign reports false from then on.
		/// Each call copies the current ClientID and UniqueID onto the drop-down's rp object, which
		/// is why it is repeated in OnInit, OnPreRender, Render and GlobalCssAppend, as these IDs
		/// can change once the control sits in a naming container.
		/// </summary>
		private void InitID ( bool runTime )
		{
			if ( runTime )
				designModeFlag = -1;
			
			DropDown.rp.combo = DropDown;
			DropDown.rp.Name = ClientID;
			DropDown.rp.UniqueID = UniqueID;			
		}
		#endregion //InitID

		#region AppStyling - Application Styling Properties & Methods

		#region EnableAppStyling

		/// <summary>
		/// Determines whether new AppStyling should be applied to the control.
		/// </summary>
		[DefaultValue( typeof( DefaultableBoolean ), "Default" )]
		[LocalizedDescription("LD_Calendar_EnableAppStyling")]
		[LocalizedCategory("LC_AppStyling")]
		public DefaultableBoolean EnableAppStyling
		{
			get
			{
				object val = this.ViewState[ "E" ];

				return val is DefaultableBoolean ? 
					( DefaultableBoolean )val 
					: DefaultableBoolean.Default;
			}
			// Clears cssStrings and the IsAppStyling cache so the next check recomputes both.
			set
			{
				this.ViewState[ "E" ] = value;
				this.cssStrings = null;

				this.isAppStyling = 0;
			}
		}

		#endregion //EnableAppStyling

		#region StyleSetName

		/// <summary>
		/// Specifies style set name to be used with AppStyling.
		/// </summary>
		[DefaultValue ("")]
		[LocalizedDescription("LD_Calendar_StyleSetName")]
		[LocalizedCategory("LC_AppStyling")]
		[Editor("Infragistics.WebUI.Design.StyleSetNameEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", 
		 typeof(System.Drawing.Design.UITypeEditor))]
		public string StyleSetName
		{
			get
			{
				object val = ViewState [ "G" ];

				return val is string ? ( string )val : string.Empty;
			}
			// An unchanged value returns early; a new one drops parsedStyles so the styles are
			// parsed again.
			set
			{
				// only change if necessary
				if (this.StyleSetName == value)
					return;

				this.parsedStyles = null;
					
				ViewState [ "G" ] = value;
			}
		}

		#endregion //StyleSetName

		#region StyleSetPath

		/// <summary>
		/// Specifies the URL for the folder where the css file for the ASP.NET web control is located.
		/// </summary>
		[DefaultValue ("")]
		[LocalizedDescription("LD_WebDateChooser_StyleSetPath")]
		[LocalizedCategory("LC_AppStyling")]
		public string StyleSetPath
		{
			get
			{
				object val = ViewState [ "K" ];

				return val is string ? ( string )val : string.Empty;
			}
			// A value ending in .css is rejected, as only a folder is accepted; an unchanged value
			// returns early, and a new one drops parsedStyles.
			set
			{
				if ( null != value && value.EndsWith( ".css" ) )
					throw new ArgumentException( "Value that includes name of file for StyleSetPath is not supported because css file for WebCalendar will be undefined." );

				// only change if necessary
				if (this.StyleSetPath == value)
					return;

				this.parsedStyles = null;

				ViewState [ "K" ] = value;
			}
		}

		#endregion //StyleSetPath

		#region IProvideAppStyling Members

		/// <summary>
		/// Fixed name; the setter ignores assignments, as does the StylePrefix setter.
		/// </summary>
		string IProvideAppStyling.StyleSheetFileName
		{
			get { return WebDateChooser.DefaultStyleSheetFileName; }
			set { }
		}

		Infragistics.WebUI.Shared.ParsedStyleCollection IProvideAppStyling.ParsedStyles
		{
			get { return parsedStyles; }
			set { parsedStyles = value; }
		}

		string IProvideAppStyling.StylePrefix
		{
			get { return WebDateChooser.StylePrefixStr; }
			set { }
		}

        void IProvideAppStyling.DesignRefresh(bool enableAppStyling, string styleSetName, string styleSetPath)
		{
			agent.HandleDesignRefresh(enableAppStyling, styleSetName, styleSetPath);
		}

		string IProvideAppStyling.ResolveImageUrl(string url)
		{
			return agent.ResolveImageUrl(url);
		}

		string IProvideAppStyling.StyleSetPathResolved
		{
			get { return agent.StyleSetPathResolved; }
		}

		/// <summary>
		/// Runs only for the up-level renderer with app styling active. It allocates cssStrings
		/// with five slots, registers each style role with the agent and stores the generated class
		/// string per role. The edit role uses a new Style merged from EditStyle, with font, colors
		/// and CssClass taken from the control where unset; once filled, cssStrings makes
		/// EditStyleResolved and GlobalCssAppend take their other paths.
		/// </summary>
		void IProvideAppStyling.InitializeStyles()
		{
			RenderUpLevelDateChooser rudc = this.GetRenderer() as RenderUpLevelDateChooser;

			if (rudc == null)
				return;

			if (null == agent || !this.IsAppStyling)
				return;

			if (null == this.cssStrings )
				this.cssStrings = new string [ Css_ButtonHover + 1 ];

			agent.HandleAppStylingInitializeStyles();

			rudc.InitStyles();

			agent.InitializeStyleRole( rudc.controlStyle, Css_Control );

			Style editStyle = new Style( false );
			editStyle.Merge( this.EditStyle, false );

			editStyle.Font.MergeWith(this.Font);

			Color c = editStyle.BackColor;
			if ( c.IsEmpty )
				editStyle.BackColor = this.BackColor;

			if ( editStyle.ForeColor.IsEmpty )
				editStyle.ForeColor = this.ForeColor;

			if ( 0 == editStyle.CssClass.Length )
				editStyle.CssClass = this.CssClass;

			agent.InitializeStyleRole( editStyle, Css_Edit );

			agent.InitializeStyleRole( this.DropDownStyle, Css_DropDown );


			agent.InitializeStyleRole( this.DropButton.Style, Css_ButtonNormal );

			agent.InitializeStyleRole( this.DropButton.HoverStyle, Css_ButtonHover );

			this.cssStrings[ Css_Control ] = agent.
				GetStyleClassString( rudc.controlStyle );

			this.cssStrings[ Css_Edit ] = agent.
				GetStyleClassString( editStyle );

			this.cssStrings[ Css_DropDown ] = agent.
				GetStyleClassString( this.DropDownStyle );

			this.cssStrings[ Css_ButtonNormal ] = agent.
				GetStyleClassString( this.DropButton.Style );

			this.cssStrings[ Css_ButtonHover ] = agent.
				GetStyleClassString( this.DropButton.HoverStyle );
		}

		#region IsAppStyling
		/// <summary>
		/// Computed once and cached: on unless EnableAppStyling is False, the agent reports app
		/// styling enabled, and the browser is not down-level. Only the EnableAppStyling setter and
		/// OnInit reset the cache, so a later BrowserTarget change does not update it.
		/// </summary>
		internal bool IsAppStyling
		{
			get
			{
				if ( 0 == this.isAppStyling )
				{
					if ( DefaultableBoolean.False != this.EnableAppStyling
						&& this.agent.EnableAppStylingResolved && !this.IsDownLevel )
					{
						this.isAppStyling = 1;
					}
					else
					{
						this.isAppStyling = -1;
					}
				}

				return this.isAppStyling > 0 ;
			}
		}
		#endregion //IsAppStyling

		#endregion //IProvideAppStyling Members

		#endregion //AppStyling - Application Styling Properties & Methods

		#region IGlobalCssRegistration Members

		/// <summary>
		/// Adds this control's up-level styles to the shared stylesheet builder once, and only when
		/// app styling is off and no cssStrings exist. The flag is set before the renderer check,
		/// so a down-level control is also marked done. Nothing is added when the renderer reports
		/// no hover style, and InitID(true) runs before AppendStyles, marking runtime and
		/// refreshing the drop-down's IDs.
		/// </summary>
		void IGlobalCssRegistration.GlobalCssAppend( StringBuilder cssItems )
		{
			if ( this.globalCssRendered || null != this.cssStrings || this.IsAppStyling )
				return;

			this.globalCssRendered = true;
			
			RenderUpLevelDateChooser renderer = 
				this.GetRenderer( ) as RenderUpLevelDateChooser;

			if ( null == renderer )
				return;

			renderer.InitStyles();
			if ( ! renderer.hoverStyle )
				return;

			this.InitID( true );

			renderer.AppendStyles( cssItems );
		}

		#endregion
    }
}
