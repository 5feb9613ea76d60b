using System;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections.Specialized;
using System.Xml;
using System.Collections;
using System.Reflection;
using System.Text;
using Style = Infragistics.WebUI.Shared.Style;

namespace Infragistics.WebUI.UltraWebTab
{
	/// <summary>
	/// UltraWebTab web server control.
	/// </summary>
	[ ToolboxData("<{0}:UltraWebTab runat=server></{0}:UltraWebTab>"), 
		Designer("Infragistics.WebUI.UltraWebTab.Design.UltraTabDesigner, Pelvalio.WebUI.UltraWebTab.v8.3.Design" + Infragistics.WebUI.Shared.AssemblyRef.AssemblyRefString), 
		DefaultProperty("Tabs"), 
		LicenseProvider(typeof(Infragistics.WebUI.Shared.UltraLicenseProvider)),
		DefaultEvent("TabClick"),
		Infragistics.WebUI.Design.IntellisenseTargetNamespace("http://schemas.infragistics.com/ASPNET/WebControls/UltraWebTab"),
		Infragistics.WebUI.Shared.UltraLicense( "UltraWebTab" )
	]
	public class UltraWebTab : WebControl, IPostBackDataHandler, IPostBackEventHandler, Infragistics.WebUI.Shared.IUltraLicensedComponent, INamingContainer, Infragistics.WebUI.Design.IGetClientSideEvents, Infragistics.WebUI.Shared.IGlobalCssRegistration, Infragistics.WebUI.Util.Serialization.ISupportPresetSerialization, Infragistics.WebUI.Shared.ICallBackResponseRenderer,
		Infragistics.WebUI.Shared.IProvideAppStyling
	{
		#region ISupportPresetSerialization + FilterDocument

		System.Xml.XmlDocument Infragistics.WebUI.Util.Serialization.ISupportPresetSerialization.FilterDocument
		{
			get 
			{
				// The mask document is loaded once from an embedded resource. A missing resource
				// gives null. Any load error is swallowed, leaving the cache empty so the next
				// access tries again.
				if ( this.filterDoc != null ) 
					return this.filterDoc;
	
				System.Xml.XmlDocument filterDoc = null;
				Stream fStream = null;
				System.Xml.XmlTextReader xmlReader = null;
	
				try
				{
					fStream = typeof(UltraWebTab).Assembly.GetManifestResourceStream("Infragistics.WebUI.UltraWebTab.UltraWebTabPresetMask.xml");
					if ( fStream == null )
						return null;
						
					xmlReader = new System.Xml.XmlTextReader(fStream);
	
					if ( xmlReader != null )
					{
						filterDoc = new System.Xml.XmlDocument();
						filterDoc.Load(xmlReader);
					}
	
                    this.filterDoc = filterDoc;
				}
				catch ( System.Exception )
				{
					// ignore
				}
				finally
				{
					if ( xmlReader != null )
						xmlReader.Close();
	
					xmlReader = null;
	
					if ( fStream != null )
						fStream.Close();
	
					fStream = null;
				}
	
				return this.filterDoc;
			}
		}

		/// <summary>
		/// Saves control preset file.
		/// </summary>
		/// <param name="filePath">File Path of preset.</param>
		/// <param name="name">Name of preset.</param>
		/// <param name="desc">Description of preset.</param>
		/// <param name="presetType">Which properties to serialize.</param>
		/// <remarks>Saves control preset file and sets properties: "PresetPath", "PresetName", "PresetDescription"</remarks>
		public void SavePreset(string filePath, string name, string desc, PresetType presetType)
		{
			Infragistics.WebUI.Util.Serialization.Serializer.SavePreset( this, filePath, name, desc, presetType );
		}

		/// <summary>
		/// Saves control preset stream.
		/// </summary>
		/// <param name="textWriter">TextWriter Output Stream for serialization.</param>
		/// <param name="name">Name of preset.</param>
		/// <param name="desc">Description of preset.</param>
		/// <param name="presetType">Which properties to serialize.</param>
		/// <remarks>Saves control preset stream and sets properties: "PresetPath", "PresetName", "PresetDescription"</remarks>
		public void SavePreset(TextWriter textWriter, string name, string desc, PresetType presetType)
		{
			Infragistics.WebUI.Util.Serialization.Serializer.SavePreset( this, textWriter, name, desc, presetType );
		}
		/// <summary>
		/// Saves control preset stream.
		/// </summary>
		/// <param name="stream">Stream Output Stream for serialization.</param>
		/// <param name="name">Name of preset.</param>
		/// <param name="desc">Description of preset.</param>
		/// <param name="presetType">Which properties to serialize.</param>
		/// <remarks>Saves control preset stream and sets properties: "PresetPath", "PresetName", "PresetDescription"</remarks>
		public void SavePreset(Stream stream, string name, string desc, PresetType presetType)
		{
			Infragistics.WebUI.Util.Serialization.Serializer.SavePreset( this, stream, name, desc, presetType );
		}


		/// <summary>
		/// Loads control preset.
		/// </summary>
		/// <param name="filePath">File Path of preset.</param>
		/// <param name="reset">If true will reset properties; otherwise it will combine preset.</param>
		public void LoadPreset(string filePath, bool reset)
		{
			Infragistics.WebUI.Util.Serialization.Serializer.LoadPreset( this, filePath, reset );
		}

		/// <summary>
		/// Loads control preset from a stream.
		/// </summary>
		/// <param name="stream">Input stream of properties.</param>
		/// <param name="reset">If true will reset properties; otherwise it will combine preset.</param>
		public void LoadPreset(Stream stream, bool reset)
		{
			Infragistics.WebUI.Util.Serialization.Serializer.LoadPreset( this, stream, reset );
		}
		/// <summary>
		/// Loads control preset from a stream.
		/// </summary>
		/// <param name="reader">TextReader Input stream of properties.</param>
		/// <param name="reset">If true will reset properties; otherwise it will combine preset.</param>
		public void LoadPreset(System.IO.TextReader reader, bool reset)
		{
			Infragistics.WebUI.Util.Serialization.Serializer.LoadPreset( this, reader, reset );
		}

		#endregion

        /// <summary>
        ///  Occurs when any Tab has been clicked, whether or not a Tab was previously selected.
        /// </summary>
		public event TabClickEventHandler TabClick;

		#region Private Members

		private const string EnableAppStylingID			= "A1";
		private const string StyleSetNameID				= "B1";
		private const string StyleSetPathID				= "C1";
		private const string DefaultStyleSheetFileName	= "ig_tab.css";
		private const string StylePrefixStr				= "igtab_";

		private bool					checkOldOnce		= true;
		internal bool					templateModified	= true;
		internal bool			createdAtDesignTime	= true;
		private int					iOldTab				= -1;
		internal int				orient				= -1;
		private XmlDocument			filterDoc;
		internal RenderProps		rp;
		internal bool				tabsModified;
		//
		private   Infragistics.WebUI.WebControls.ClientMachine	client;
		//
		internal	bool						isMac;
		//
		private   RendererBase					renderer;
		//
		private	  Infragistics.WebUI.Shared.UltraLicense	license;
		//
		private   Infragistics.WebUI.Shared.CallBackManager	callBackManager;
		private   int[]							callBackTabs;
		//
		private	  PostChange				postChangeValidate;
		private	  Tab						postChangeSelectedTabObject;
		private	  Tab						previousSelectedTab;
		private	  PostChange				postChangeSelectedTab;
		//
		internal  bool						allowAutoAdd;
		//
		private   StylePreset				stylePreset;
		private	  int						designModeFlag;
		//
		internal  Infragistics.WebUI.Shared.WebAgent				agent;
		private   Infragistics.WebUI.Shared.ParsedStyleCollection	parsedStyles;
		internal  string[]					cssStrings;
		internal  bool						globalCssRendered;
		internal  string					_js;
		private   int						enabled0;
		private   bool						viewStateLoaded;
		internal  int						_init1PreRender2;

		#endregion // Private Members

		/// <summary>
		/// Constructor: Initializes the control.
		/// </summary>
		public UltraWebTab()
		{
			// The license is held for IUltraLicensedComponent and released in Dispose.
			license = System.ComponentModel.LicenseManager.Validate(typeof(UltraWebTab), this) as Infragistics.WebUI.Shared.UltraLicense;
			
			rp			 = new RenderProps(this);
		}

		#region CreateControlStyle
		/// <summary>
		/// Creates the style object used by the control.
		/// </summary>
		/// <returns>Control style.</returns>
		protected override System.Web.UI.WebControls.Style CreateControlStyle()
		{
			// The base ControlStyle becomes rp's shared Style. The casts in BorderDetails and
			// CustomRules rely on that.
			return rp.ControlStyle;
		} 
		#endregion

		#region Bunch of property implementations

		#region DefaultTabStyle

		/// <summary>
		/// Gets/Sets the default tab style. This tab style will be unbounded from the parent tabs collection.
		/// </summary>
		[ LocalizedDescription("LD_UltraWebTab_P_DefaultTabStyle") 
		, LocalizedCategory("LC_Appearance")  
		, TypeConverter(typeof(ExpandableObjectConverter)) 
		, PersistenceMode(PersistenceMode.InnerProperty)
		, Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3" + Infragistics.WebUI.Shared.AssemblyRef.AssemblyRefString, typeof(System.Drawing.Design.UITypeEditor))]
		public Infragistics.WebUI.Shared.Style DefaultTabStyle
		{
			get 
			{
				return rp.DefaultTabStyle;
			}
			set
			{
				rp.DefaultTabStyle = value;
			}
		}

		[ EditorBrowsable(EditorBrowsableState.Never) ]
		protected bool ShouldSerializeDefaultTabStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData(rp.defaultTabStyle);
		}

		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetDefaultTabStyle()
		{
			if ( ShouldSerializeDefaultTabStyle() == false )
				return;

			rp.DefaultTabStyle.Reset();
			rp.UpdateDesigner("DefaultTabStyle");
		}


		#endregion // DefaultTabStyle

		#region HoverTabStyle
		/// <summary>
		/// Gets/Sets the hover style. This style will be unbounded from the parent tabs collection.
		/// </summary>
		[ LocalizedDescription("LD_UltraWebTab_P_HoverTabStyle") 
		, LocalizedCategory("LC_Appearance")  
		, TypeConverter(typeof(ExpandableObjectConverter)) 
		, PersistenceMode(PersistenceMode.InnerProperty)
		, Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3" + Infragistics.WebUI.Shared.AssemblyRef.AssemblyRefString, typeof(System.Drawing.Design.UITypeEditor))]
		public Infragistics.WebUI.Shared.Style HoverTabStyle
		{
			get 
			{
				return rp.HoverTabStyle;
			}
			set
			{
				rp.HoverTabStyle = value;
			}
		}
	
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		protected bool ShouldSerializeHoverTabStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData(rp.hoverTabStyle);
		}
	
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetHoverTabStyle()
		{
			if ( ShouldSerializeHoverTabStyle() == false )
				return;
	
			rp.HoverTabStyle.Reset();
			rp.UpdateDesigner("HoverTabStyle");
		}

		#endregion // HoverTabStyle

		#region SelectedTabStyle

		/// <summary>
		/// Gets/Sets the selected tab style. This style will be unbounded from the parent tabs collection.
		/// </summary>
		[ LocalizedDescription("LD_UltraWebTab_P_SelectedTabStyle") 
		, LocalizedCategory("LC_Appearance")  
		, TypeConverter(typeof(ExpandableObjectConverter)) 
		, PersistenceMode(PersistenceMode.InnerProperty)
		, Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3" + Infragistics.WebUI.Shared.AssemblyRef.AssemblyRefString, typeof(System.Drawing.Design.UITypeEditor))]
		public Infragistics.WebUI.Shared.Style SelectedTabStyle
		{
			get 
			{
				return rp.SelectedTabStyle;
			}
			set
			{
				rp.SelectedTabStyle = value;
			}
		}

		[ EditorBrowsable(EditorBrowsableState.Never) ]
		protected bool ShouldSerializeSelectedTabStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData(rp.selectedTabStyle);
		}

		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetSelectedTabStyle()
		{
			if ( ShouldSerializeSelectedTabStyle() == false )
				return;

			rp.SelectedTabStyle.Reset();
			rp.UpdateDesigner("SelectedTabStyle");
		}

		#endregion // SelectedTabStyle
  
		#region DisabledTabStyle

		/// <summary>
		/// Gets/Sets the disabled tab style. This style will be unbounded from the parent tabs collection.
		/// </summary>
		[ LocalizedDescription("LD_UltraWebTab_P_DisabledTabStyle") 
		, LocalizedCategory("LC_Appearance")  
		, TypeConverter(typeof(ExpandableObjectConverter)) 
		, PersistenceMode(PersistenceMode.InnerProperty)
		, Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3" + Infragistics.WebUI.Shared.AssemblyRef.AssemblyRefString, typeof(System.Drawing.Design.UITypeEditor))]
		public Infragistics.WebUI.Shared.Style DisabledTabStyle
		{
			get 
			{
				return rp.DisabledTabStyle;
			}
			set
			{
				rp.DisabledTabStyle = value;
			}
		}

		[ EditorBrowsable(EditorBrowsableState.Never) ]
		protected bool ShouldSerializeDisabledTabStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData(rp.disabledTabStyle);
		}

		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetDisabledTabStyle()
		{
			if ( ShouldSerializeDisabledTabStyle() == false )
				return;

			rp.DisabledTabStyle.Reset();
			rp.UpdateDesigner("DisabledTabStyle");
		}

		#endregion // DisabledTabStyle

		#region Separator Style

		/// <summary>
		/// Gets/Sets the style of the separator between the tabs. This style will be unbounded from the parent tabs collection.
		/// </summary>
		[ LocalizedDescription("LD_UltraWebTab_P_DefaultTabSeparatorStyle") 
		, LocalizedCategory("LC_Appearance")  
		, TypeConverter(typeof(ExpandableObjectConverter)) 
		, PersistenceMode(PersistenceMode.InnerProperty)
		, Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3" + Infragistics.WebUI.Shared.AssemblyRef.AssemblyRefString, typeof(System.Drawing.Design.UITypeEditor))]
		public Infragistics.WebUI.Shared.Style DefaultTabSeparatorStyle
		{
			get 
			{
				return rp.DefaultTabSeparatorStyle;
			}
			set
			{
				rp.DefaultTabSeparatorStyle = value;
			}
		}

		[ EditorBrowsable(EditorBrowsableState.Never) ]
		protected bool ShouldSerializeDefaultTabSeparatorStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData(rp.defaultTabSeparatorStyle);
		}

		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetDefaultTabSeparatorStyle()
		{
			if ( ShouldSerializeDefaultTabSeparatorStyle() == false )
				return;

			rp.DefaultTabSeparatorStyle.Reset();
			rp.UpdateDesigner("DefaultTabSeparatorStyle");
		}

		#endregion // Separator Style

		#region Tabs
		/// <summary>
		/// Gets the tab collection.
		/// </summary>
		[ LocalizedDescription("LD_UltraWebTab_P_Tabs") 
		, LocalizedCategory("LC_Data")
		, PersistenceMode(PersistenceMode.InnerProperty) 
		, Editor(typeof(TabsEditor), typeof(System.Drawing.Design.UITypeEditor)) 
		]
		public Tabs Tabs
		{
			get 
			{
				Tabs tabs = rp.Tabs;
				// The owner is set on every access, so the collection always points back at this
				// control.
				tabs.SetOwner(this);
				return tabs;
			}
		}

		[ EditorBrowsable(EditorBrowsableState.Never) ]
		protected bool ShouldSerializeTabs()
		{
			return Tabs.Count > 0;
		}

		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetTabs()
		{
			rp.Tabs.Clear();
			rp.UpdateDesigner("Tabs");
		}
		#endregion // Tabs

		#region ClientSideEvents
		/// <summary>
		/// Gets reference to ClienSideEvents properties object.
		/// </summary>
		[ LocalizedDescription("LD_UltraWebTab_P_ClientSideEvents") 
		, LocalizedCategory("LC_Behavior") 
		, TypeConverter(typeof(ExpandableObjectConverter)) 
		, PersistenceMode(PersistenceMode.InnerProperty)
		]
		public ClientSideEvents ClientSideEvents
		{
			get
			{
				return rp.ClientSideEvents;
			}
			set
			{
				rp.ClientSideEvents = value;
			}
		}

		[ EditorBrowsable(EditorBrowsableState.Never) ]
		protected bool ShouldSerializeClientSideEvents()
		{
			return Infragistics.WebUI.UltraWebTab.ClientSideEvents.HasData(rp.clientSideEvents);
		}

		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetClientSideEvents()
		{
			rp.ClientSideEvents.Reset();
			rp.UpdateDesigner("ClientSideEvents");
		}
		#endregion // ClientSideEvents
		
		#region RoundedImage
		/// <summary>
		/// Gets reference to the RoundedImage object.
		/// </summary>
		[ LocalizedDescription("LD_UltraWebTab_P_RoundedImage") 
		, LocalizedCategory("LC_Appearance")  
		, UrlProperty
		, TypeConverter(typeof(ExpandableObjectConverter)) 
		, PersistenceMode(PersistenceMode.InnerProperty)
		]
		public RoundedImage RoundedImage
		{
			get
			{
				return rp.RoundedImage;
			}
			set
			{
				rp.RoundedImage = value;
			}
		}

		[ EditorBrowsable(EditorBrowsableState.Never) ]
		protected bool ShouldSerializeRoundedImage()
		{
			return Infragistics.WebUI.UltraWebTab.RoundedImage.HasData(rp.roundedImage);
		}

		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetRoundedImage()
		{
			rp.RoundedImage.Reset();
			rp.UpdateDesigner("RoundedImage");
		}

		#endregion // RoundedImage

		#region BorderDetails
		/// <summary>
		/// Gets reference to BorderDetails properties.
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Content)		
		, LocalizedCategory("LC_Appearance")
		, LocalizedDescription("LD_Style_P_BorderDetails")
		]
		public Infragistics.WebUI.Shared.BorderDetails BorderDetails
		{
			get	{ return ((Infragistics.WebUI.Shared.Style)ControlStyle).BorderDetails; }
		}

		[ EditorBrowsable(EditorBrowsableState.Never) ]
		protected bool ShouldSerializeBorderDetails()
		{
			return BorderDetails.IsEmpty() == false;
		}
		
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetBorderDetails()
		{
			((Infragistics.WebUI.Shared.Style)ControlStyle).BorderDetails.Reset();
			rp.UpdateDesigner("BorderDetails");
		}
		#endregion //BorderDetails

		#region ScrollButtons
		/// <summary>
		/// Provides a way for programmer to change the images of the scrolling buttons
		/// </summary>
		[ LocalizedDescription("LD_UltraWebTab_P_ScrollButtons") 
		, LocalizedCategory("LC_Appearance")  
		, TypeConverter(typeof(ExpandableObjectConverter)) 
		, PersistenceMode(PersistenceMode.InnerProperty)
		]
		public ScrollButtons ScrollButtons
		{
			get
			{
				return rp.ScrollButtons;
			}
		}

		[ EditorBrowsable(EditorBrowsableState.Never) ]
		protected bool ShouldSerializeScrollButtons()
		{
			return rp.scrollButtons != null && rp.scrollButtons.IsEmpty() == false;
		}

		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetScrollButtons()
		{
			rp.ScrollButtons.Reset();
			rp.UpdateDesigner("ScrollButtons");
		}
		#endregion // ScrollButtons

		#region AsyncMode

		[ DefaultValue(AsyncMode.NotSet) ]
		[ LocalizedCategory("LC_PerformanceOptions")
		, LocalizedDescription("LD_UltraWebTab_P_AsyncMode")
		]
		public AsyncMode AsyncMode
		{
			get
			{
				object obj = this.ViewState != null ? this.ViewState["ig2"] : null;
				// ViewState may hold a value of another type under this key, so anything that
				// isn't an AsyncMode reads as NotSet.
				if ( obj == null || obj is AsyncMode == false )
					return AsyncMode.NotSet;
				return (AsyncMode)obj;
			}
			set
			{
				if ( this.ViewState != null )
					this.ViewState["ig2"] = value;
			}
		}
		#endregion //AsyncMode

		#region AsyncOptions

		[ LocalizedCategory("LC_PerformanceOptions")
		, LocalizedDescription("LD_UltraWebTab_P_AsyncOptions")
		, PersistenceMode(PersistenceMode.InnerProperty) 
		, TypeConverter(typeof(ExpandableObjectConverter)) 
		]
		public AsyncOptions AsyncOptions
		{
			get
			{
				// Created lazily over this control's ViewState, so the options persist with it.
				if ( asyncOptions == null )
					asyncOptions = new AsyncOptions(this.ViewState);
				return asyncOptions;
			}
		}

		[ EditorBrowsable(EditorBrowsableState.Never) ]
		protected bool ShouldSerializeAsyncOptions()
		{
			// Options that were never created have nothing to serialize, and this avoids creating
			// them here.
			return asyncOptions != null && this.AsyncOptions.IsEmpty() == false;
		}

		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public void ResetAsyncOptions()
		{
			if ( ShouldSerializeAsyncOptions() == false)
				return;

			this.AsyncOptions.Reset();
			UpdateDesigner("AsyncOptions");
		}
        internal AsyncOptions asyncOptions;
		#endregion // AsyncOptions

		#region About

		/// <summary>
		/// Gets/Sets a property that can be used to open the custom About dialog for the control.
		/// </summary>
		[ LocalizedCategory("LC_Design")
		, LocalizedDescription("LD_UltraWebTab_P_About")
		, DesignOnly(true)
		, DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		, ParenthesizePropertyName(true)
		, EditorBrowsable(EditorBrowsableState.Never)
		, Editor("Infragistics.WebUI.Shared.AboutDialogEditor, Pelvalio.WebUI.Design.v8.3" + Infragistics.WebUI.Shared.AssemblyRef.AssemblyRefString, typeof(System.Drawing.Design.UITypeEditor))]
		public object About
		{
			get { return null; }
		}
		#endregion // About

		#region IUltraLicensedComponent Members

		Infragistics.WebUI.Shared.UltraLicense Infragistics.WebUI.Shared.IUltraLicensedComponent.License
		{
			get 
			{
				return license;
			}
		}

		#endregion

		#region ThreeDEffect
		/// <summary>
		/// Gets/sets ThreeDEffect property. If set to true, a highlight and shadow will be rendered around the control's content.
		/// </summary>
		[ LocalizedDescription("LD_UltraWebTab_P_ThreeDEffect") 
		, LocalizedCategory("LC_Appearance")  
		, DefaultValue(true) ]
		public bool ThreeDEffect
		{
			get	{ return rp.ThreeDEffect; }
			set	{ rp.ThreeDEffect = value; }
		}

		#endregion

		#region BarHeight
		/// <summary>
		/// Sets height of the separator line right above tab pans
		/// </summary>
		[ LocalizedDescription("LD_UltraWebTab_P_BarHeight")
		, LocalizedCategory("LC_Appearance")  
		, DefaultValue(3)
		]
		public int BarHeight
		{
			get	{ return rp.BarHeight; }
			set	{ rp.BarHeight = value; }
		}
		#endregion

		#region ImageDirectory
		/// <summary>
		/// Gets/Sets the ImageDirectory property. This is the path of the
		/// image directory where images for this control are located.
		/// </summary>
		[ LocalizedDescription("LD_UltraWebTab_P_ImageDirectory") 
		, LocalizedCategory("LC_Images")   
		, UrlProperty
		, DefaultValue("")
		]
		public string ImageDirectory
		{
			get	{ return rp.ImageDirectory; }
			set	{ rp.ImageDirectory = value; }
		}
		#endregion 

		#region Orientation
		/// <summary>
		/// Sets the orientation for tab panes (Top/Left, Top/Right, Bottom/Left or Bottom/Right)
		/// </summary>
		[ LocalizedDescription("LD_UltraWebTab_P_TabOrientation") 
		, LocalizedCategory("LC_Appearance")  
		, DefaultValue(TabOrientation.TopLeft)
		]
		public TabOrientation TabOrientation
		{
			get	{ return rp.TabOrientation; }
			// orient is the orientation value divided by 2, so values 0 and 1 give 0, and 2 and 3
			// give 1. Presets use 1 to pick the "Y" image variants.
			set { rp.TabOrientation = value; this.orient = ((int)value) / 2; }
		}
		#endregion

		#region TextOrientation
		/// <summary>
		/// Sets the orientation for tab text (horizontal or vertical)
		/// </summary>
		[ LocalizedDescription("LD_UltraWebTab_P_TextOrientation") 
		, LocalizedCategory("LC_Appearance")  
		, DefaultValue(TextOrientation.Horizontal)
		]
		public TextOrientation TextOrientation
		{
			get	{ return rp.TextOrientation; }
			set { rp.TextOrientation = value; }
		}
		#endregion

		#region JavaScriptFileName
		/// <summary>
		/// Sets the name of the external JavaScript file, ig_webtab.js, that contains all
		/// of the code necessary to browser events and callbacks. Leave this property blank
		/// to use the JavaScript automatically sent by this control as a resource.
		/// </summary>
		[ LocalizedDescription("LD_UltraWebTab_P_JavaScriptFileName") 
		, LocalizedCategory("LC_JavaScriptFiles")   
		, DefaultValue("")
		]
		public string JavaScriptFileName
		{
			get	{ return rp.JavaScript; }
			set	{ rp.JavaScript = value; }
		}
		#endregion

		#region JavaScriptFileNameCommon
		/// <summary>
		/// This property allows you to specify common scripts, such as control framework scripts and platform scripts.
		/// </summary>
		[ LocalizedDescription("LD_UltraWebTab_P_JavaScriptFileNameCommon") 
		, LocalizedCategory("LC_JavaScriptFiles")   
		, DefaultValue("")
		]
		public string JavaScriptFileNameCommon 
		{
			get
			{
				return StyleHelper.GetProp(ViewState, "igY", "");
			}
			set
			{
				StyleHelper.SetProp(ViewState, "igY", value, "");
			}
		}
		#endregion

		#region BrowserTarget
		/// <summary>
		/// Forces the render mode to be either DHTML (Microsoft Internet Explorer 4.0 or greater), or
		/// HTML (all other supported browsers).
		/// </summary>
		[ LocalizedDescription("LD_UltraWebTab_P_BrowserTarget") 
		, LocalizedCategory("LC_Behavior")   
		, DefaultValue(BrowserTarget.Auto)
		]
		public BrowserTarget BrowserTarget
		{
			get	{ return rp.BrowserTarget; }
			// Switching to or from DownLevel drops the cached renderer, so GetRenderer picks again
			// for the new target.
			set	{ if ( rp.BrowserTarget == BrowserTarget.DownLevel || value == BrowserTarget.DownLevel ) renderer = null; rp.BrowserTarget = value; }
		}
		#endregion

		#region AutoPostback
		/// <summary>
		/// Gets/sets a Boolean value indicating whether clicking on the new tab selects that tab,
		/// and automatically posts the page back to the server. This is most useful in
		/// conjunction with the tab's HideTabsWhenSelected and TabsHidden properties to hide
		/// or show all other tabs.
		/// </summary>
		[ LocalizedDescription("LD_UltraWebTab_P_AutoPostBack") 
		, LocalizedCategory("LC_Behavior")  
		, DefaultValue(false) ]
		public bool AutoPostBack
		{
			get { return StyleHelper.GetProp(ViewState, "igW", false); }
			set { StyleHelper.SetProp(ViewState, "igW", value, false); }
		}
		#endregion // AutoPostback

		#region ViewStateBias
		/// <summary>
		/// Hidden property for HTML Editor.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DefaultValue(false)]
		public bool ViewStateBias
		{
			get
			{
				return false;
			}
			set
			{
			}
		}
		#endregion

		#region SelectedTab
		/// <summary>
		/// Gets/sets the SelectedTab property. This is the 0-based index of the  
		/// currently selected tab.
		/// </summary>
		[ Browsable(false)
		, DefaultValue(0)
		]
		public int SelectedTab
		{
			get	{ return rp.SelectedIndex; }
			set	
			{
				if ( this.postChangeValidate == PostChange.On )
				{
					// While post data is applied, a value of 9999 or more carries an offset of
					// 10000 meaning "selected, but don't flag a change". For example, 10002
					// selects tab 2 with postChangeSelectedTab Off, and 9999 becomes -1.
					if ( value >= 9999 )
					{
						this.postChangeSelectedTab = PostChange.Off;
						value -= 10000;
					}
					else
						this.postChangeSelectedTab = PostChange.On;

					// A value below -1, or one equal to the current index, is not a change, so
					// None suppresses TabClick from RaisePostDataChangedEvent.
					if ( value < -1 || value == this.rp.SelectedIndex )
						this.postChangeSelectedTab = PostChange.None;
				}
	
				rp.SelectedIndex = value;
				
				// The tab object is captured right after the index is applied, so TabClick later
				// reports the tab chosen by the post and not one changed afterwards.
				if ( this.postChangeValidate == PostChange.On && this.postChangeSelectedTab != PostChange.None )
					this.postChangeSelectedTabObject = SelectedTabObject;
			}
		}
		#endregion // SelectedTab

		#region SelectedTabIndex
		/// <summary>
		/// Gets/Sets the index of the selected tab.
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		, LocalizedDescription("LD_UltraWebTab_P_SelectedTab") 
		, LocalizedCategory("LC_Data")  
		, DefaultValue(0)
		]
		public int SelectedTabIndex
		{
			get { return rp.SelectedIndexAbsolute; }
			set
			{
				// SelectedTabIndex counts every collection item, while SelectedTab counts tabs
				// only. This counts the tabs up to the given position. For example, [separator,
				// tab, tab] with value 2 gives 1, and -1 gives -1.
				int idx = -1;
				for ( int i = 0; i <= value; i++ )
				{
					object obj = Tabs[i];
					if ( obj is Tab )
						idx++;
				}
	
				this.SelectedTab = idx;
				UpdateDesigner("SelectedTab");
			}
		}
		#endregion // SelectedTabIndex

		#region SelectedTabObject

		/// <summary>
		/// Gets/Sets the selected tab object.
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		, Browsable(false)
		]
		public Tab SelectedTabObject
		{
			get
			{
				return rp.SelectedTabReference;
			}
			set
			{
				this.SelectedTabIndex = this.Tabs.GetTabIndex( value );
			}
		}

		#endregion // SelectedTabObject
  
		#region LoadAllTargetUrls
		/// <summary>
		/// Gets/sets DHTML rendering mode for TargetUrl. If true all URLs that are available will be downloaded once the page is rendered.
		/// </summary>
		[ LocalizedDescription("LD_UltraWebTab_P_LoadAllTargetUrls") 
		, LocalizedCategory("LC_Behavior")  
		, DefaultValue(true) ]
		public bool LoadAllTargetUrls
		{
			get	{ return rp.LoadAllTargetUrls; }
			set	{ rp.LoadAllTargetUrls = value; }
		}
		#endregion

		#region CustomRules
		/// <summary>
		/// Gets/Sets CustomRules property. This is a set of definitions, separated by semicolon, for
		/// an image back ground and style. It defines the custom rules, (ex. background="myimage".jpg)
		/// in a style format.
		/// </summary>
		[ LocalizedDescription("LD_Style_P_CustomRules")
		, LocalizedCategory("LC_Appearance") 
		, DefaultValue("")
		]
		public string CustomRules
		{
			get	{ return ((Infragistics.WebUI.Shared.Style)ControlStyle).CustomRules; }
			set	{ ((Infragistics.WebUI.Shared.Style)ControlStyle).CustomRules = value; }
		}
		#endregion // CustomRules

		#region DummyTargetUrl
		/// <summary>
		/// Gets/sets javascript that will be executed on the client side instead of opening a link. Property useful for popup windows.
		/// </summary>
		[ LocalizedDescription("LD_UltraWebTab_P_DummyTargetUrl") 
		, LocalizedCategory("LC_Behavior")  
		, DefaultValue("javascript:''")
		]
		public string DummyTargetUrl
		{
			get
			{
				// Leading and trailing whitespace is trimmed from the stored value.
				return StyleHelper.GetProp(ViewState, "igZ", "javascript:''").Trim();
			}
			set 
			{
				StyleHelper.SetProp(ViewState, "igZ", value, "javascript:''");
			}
		}
		#endregion // DummyTargetUrl

		#region DynamicTabs
		/// <summary>
		/// Gets/sets the DynamicTabs property. If true, tabs are rendered with links. If
		/// false (default), the tabs are rendered without links.
		/// </summary>
		[ LocalizedDescription("LD_UltraWebTab_P_DynamicTabs") 
		, LocalizedCategory("LC_Behavior")  
		, DefaultValue(true) ]
		public bool DynamicTabs
		{
			get
			{
				return rp.DynamicTabs;
			}
			set
			{
				rp.DynamicTabs = value;
			}
		}
		#endregion // DynamicTabs
		
		#region DisplayMode
		/// <summary>
		/// Gets/sets the DisplayMode property. This determines how multiple rows of
		/// tabs are handled by the control.
		/// </summary>
		[ LocalizedDescription("LD_UltraWebTab_P_DisplayMode") 
		, LocalizedCategory("LC_Appearance")   
		, DefaultValue(DisplayMode.SingleRow)
		]
		public DisplayMode DisplayMode
		{
			get
			{
				return rp.DisplayMode;
			}
			set
			{
				rp.DisplayMode = value;
			}
		}
		#endregion // DisplayMode

		#region SpaceOnRight
		/// <summary>
		/// Sets the number of pixels to add onto the width or height of a tab page 'slot' only.  The original
		/// size of the tab slot is unchanged.
		/// </summary>
		[ LocalizedDescription("LD_UltraWebTab_P_SpaceOnRight") 
		, LocalizedCategory("LC_Appearance")   
		, DefaultValue(2)
		]
		public int SpaceOnRight
		{
			get								{ return rp.SpaceOnRight; }
			set	{ rp.SpaceOnRight = value;	}
		}
		#endregion

		#region SpaceOnLeft
		/// <summary>
		/// Sets the number of pixels to add onto the width or height of a tab page 'slot' only.  The original
		/// size of the tab slot is unchanged.
		/// </summary>
		[ LocalizedDescription("LD_UltraWebTab_P_SpaceOnLeft") 
		, LocalizedCategory("LC_Appearance")  
		, DefaultValue(0)
		]
		public int SpaceOnLeft
		{
			get								{ return rp.SpaceOnLeft; }
			set	{ rp.SpaceOnLeft = value;	}
		}
		#endregion

		#region FixedLayout
		/// <summary>
		/// Gets/Sets the FixedLayout property. If you know all the sizes of the control, including
		/// tab region and pane content region you can turn this on to increase performance. If
		/// you leave it off the control algorithm determines the positions of control elements
		/// on the fly.
		/// </summary>
		[ LocalizedDescription("LD_UltraWebTab_P_FixedLayout") 
		, LocalizedCategory("LC_Appearance")   
		, DefaultValue(false)
		]
		public bool FixedLayout
		{
			get	{ return rp.FixedLayout; }
			set	{ rp.FixedLayout = value; }
		}
		#endregion
		
		#region Section508Compliant
		/// <summary>
		/// Gets/sets Section508 accessibility handling for this control.
		/// </summary>
		[ LocalizedDescription("LD_UltraWebTab_P_Section508Compliant") 
		, LocalizedCategory("LC_Behavior")  
		, DefaultValue(false)
		]
		public bool Section508Compliant
		{
			get	{ return rp.Section508Compliant; }
			set	{ rp.Section508Compliant = value; }
		}
		#endregion // Section508Compliant

		#region Base Overrides

		#region TabIndex (overridden)

		/// <summary>
		/// Overrides base implementation. Gets/Sets the tab index of this control.
		/// </summary>
		[ LocalizedDescription("LD_UltraWebTab_P_TabIndex")
		]
		public override short TabIndex
		{
			get { return base.TabIndex; }
			set { base.TabIndex = value; }
		}
		#endregion // TabIndex

		#region AccessKey
		/// <summary>
		/// Overrides base implementation.
		/// </summary>
		[ Browsable(false)
		, EditorBrowsable( EditorBrowsableState.Never )
		] 
		public override string AccessKey
		{
			get { return base.AccessKey; }
			set { base.AccessKey = value; }
		}
		#endregion // AccessKey

		#endregion // Base Overrides

		#region StylePreset
		/// <summary>
		/// Gets/Sets the StylePreset property. If set, this is one of several pre-defined
		/// styles. Use this property to set one of the preset styles. If you use this
		/// property, it is recommended that you not use the Style property setting also.
		/// </summary>
		[ LocalizedDescription("LD_UltraWebTab_P_StylePreset") 
		, LocalizedCategory("LC_Appearance")   
		, DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		, DefaultValue(StylePreset.NoChange)
		]
		public StylePreset StylePreset
		{
			get { return stylePreset; }
			set
			{
				// The assignment happens before the test, so NoChange is stored but applies
				// nothing.
				if ( (stylePreset = value) == StylePreset.NoChange )
					return;
	
				Preset(value, true);
				UpdateDesigner("Font");
				UpdateDesigner("RoundedImage");
				UpdateDesigner("DefaultTabStyle");
				UpdateDesigner("SelectedTabStyle");
				UpdateDesigner("HoverTabStyle");
				UpdateDesigner("DisabledTabStyle");
				UpdateDesigner("DefaultTabSeparatorStyle");
				UpdateDesigner("TabOrientation");
				UpdateDesigner("BorderDetails");
				UpdateDesigner("BorderColor");
				UpdateDesigner("BorderStyle");
				UpdateDesigner("BorderWidth");
				UpdateDesigner("BackColor");
				UpdateDesigner("ThreeDEffect");
				UpdateDesigner("ForeColor");
				UpdateDesigner("Tabs");
			}
		}
		#endregion

		#endregion // Bunch of property implementations

		#region Enabled0

		/// <summary>
		/// Tri-state cache: 0 means not checked yet, -1 means this control or a WebControl ancestor
		/// is disabled, and 1 means all are enabled. Render resets it to 0 so each render walks the
		/// parents again.
		/// </summary>
		internal bool Enabled0 
		{
			get	
			{
				// -1 go out, 0 not checked yet, 1 keep going
				for ( Control ctrl = this; this.enabled0 == 0; ctrl = ctrl.Parent )
				{
					if ( ctrl == null )
					{
						this.enabled0 = 1;
						break;
					}
					WebControl wc = ctrl as WebControl;
					if ( ( wc != null ) && ( wc.Enabled == false ) )
					{
						this.enabled0 = -1;
						break;
					}
				}
				return this.enabled0 >= 0;
			}
		}

		#endregion // Enabled0

		/// <summary>
		/// Overrides base implementation. Gets the collection of child controls.
		/// </summary>
		public override ControlCollection Controls
		{
			get 
			{
				EnsureChildControls();
				return base.Controls;
			}
		}

		/// <summary>
		/// Overrides base implementation. Invoked when the runtime notices ChildControlsCreated
		/// property set to false initially, or to true, but HasChildControls returns false.
		/// </summary>
		protected override void CreateChildControls()
		{
			// Child controls are rebuilt from scratch, and oldPane is cleared so the first-pass
			// check can set it again.
			Controls.Clear();
			this.rp.oldPane = false;
			this.RevalidateChildControls( true );
		}

		/// <summary>
		/// Overrides base implementation. Binds control and its child controls to
		/// a data source.
		/// </summary>
		public override void DataBind()
		{
			// Once children exist, only changed templates are reloaded. Otherwise the full set is
			// built first.
			if ( base.ChildControlsCreated )
				RevalidateChildControls( false );
			else
				RecreateChildControls();

			base.DataBind();
		}

		/// <summary>
		/// Overrides base implementation. Invoked when bubbled event DataBinding occurs.
		/// </summary>
		/// <param name="e">Event to raise.</param>
		protected override void OnDataBinding(EventArgs e)
		{
			EnsureChildControls();
			base.OnDataBinding( e );
		}

		/// <summary>
		/// Overrides base implementation. Ensures that child controls has been created if they
		/// don't exist.
		/// </summary>
		protected override void EnsureChildControls()
		{
			base.EnsureChildControls();
	
			// A template change after creation is picked up here, except while a rebuild is
			// already running.
			if ( this.allowAutoAdd && this.templateModified )
				RevalidateChildControls( false );
		}

		internal void EnsureChildren()
		{
			EnsureChildControls();
		}

		///<summary>
		/// Clears the existing child controls, recreates child controls and then sets
		/// the flag to indicate that child controls have been created.
		///</summary>
		public void RecreateChildControls()
		{
			CreateChildControls();
			ChildControlsCreated = true;
		}

		private void RevalidateChildControls(bool rebuild)
		{
			if ( rebuild == false && this.templateModified == false )
				return;

			int counter = -1;

			// the following allows us to auto-match IDs in a saved viewstate and ctor'd controls
			int maxId = -1;
			int count = this.Tabs.Count;
			string[] previousIds = null;
			bool isDesign;
	
			// allowAutoAdd stays false during the rebuild. Calls to Controls below trigger
			// EnsureChildControls, which would otherwise re-enter this method while
			// templateModified is still true.
			this.allowAutoAdd = false;
	
			// Matching IDs against saved state is skipped in the designer. It is also skipped
			// while the control hasn't yet seen page Init or OnLoad and has no view state to
			// match. In those cases only tab IDs are copied to BaseID below.
			if ( ( isDesign = IsDesign ) || ( createdAtDesignTime && ( this.EnableViewState == false || ViewState == null || ViewState.Count <= 0 ) ) )
			{
				// initialize
			}
			else
			{
				#region fetch previous id list
	
				// previousIds is indexed by collection position. Entries for non-tab items stay
				// null and are never read, because the loop below skips those items too.
				previousIds = new string[count];
				while ( ++maxId < count )
				{
					object obj = Tabs[maxId];
					if ( obj is Tab == false )
						continue;
	
					Tab tab = (Tab) obj;
					string baseId = tab.ContentPane.BaseID;
					if ( baseId == null || baseId.Length == 0 )
					{
						// A pane without a BaseID takes the tab's ID. If both are empty, the entry
						// stays empty and a generated ID is assigned below.
						baseId = tab.ID;
						// resolve a null baseId to the tabId.  NOTE: this would normally be done
						// at the point of next flush, when the viewstate is saved
						if ( baseId.Length > 0 )
							tab.ContentPane.BaseID = baseId;
					}
					previousIds[maxId] = baseId;
				}
				maxId = -1;
				#endregion // fetch previous id list
			}
	
			while ( ++maxId < count )
			{
				object obj = Tabs[maxId];
				if ( obj is Tab == false )
					continue;
	
				Tab tab = (Tab) obj;				
	
				if ( previousIds != null )
				{
					string id = previousIds[maxId];
					if ( id.Length == 0 )
					{
						// we're going to assign it a unique id based on others in the collection
						StringBuilder buf = new StringBuilder( "_ctl" ).Append( ++counter );
						int j;
						do
						{
							id = buf.ToString();
							// search tabs for existing ids, append x's while not unique
							for ( j = 0; j < count; j++ )
							{
								if ( id.Equals( previousIds[j] ) )
								{
									buf.Append( 'x' );
									break;
								}
							}
						}
						while ( j != count );
						//id from previous loop is unique... 
						tab.ContentPane.BaseID = tab.ID = previousIds[maxId] = id;
					}
				}
				else if ( tab.ID.Length > 0 && tab.ID.Equals(tab.ContentPane.BaseID) == false )
				{
					tab.ContentPane.BaseID = tab.ID;
				}
				
				// A pane already among this control's children is not added again. A duplicate-ID
				// HttpException on Add is swallowed, leaving the pane out.
				if ( this.HasControls() && this.Controls.IndexOf(tab.ContentPane) >= 0 )
				{
					// its already been added to page
				}
				else
				{
					try
					{
						Controls.Add(tab.ContentPane);	// some tabs could be filled by codebehind in OnInit
					}
					catch ( System.Web.HttpException )
					{
						// An 'Item[x]' has already been added ("contentPane_ctlx");
					}
				}
				if ( rebuild || tab.templateModified )
				{
					// Fill ContentPane with Controls
					ITemplate templateLoader = null;
					string file = tab.UserControlUrl;
					// A UserControlUrl shorter than 5 characters counts as unset, and the tab's
					// inline ContentTemplate is used instead.
					if ( file.Length < 5 )
						templateLoader = tab.ContentTemplate;
					else if ( this.Page != null && this.Context != null )
					{
						try
						{
							templateLoader = this.Page.LoadTemplate(file);
						}
						catch ( System.NullReferenceException )
						{
							// users code
						}
						catch ( System.Web.HttpException )
						{
							//Only TemplateSourceDirectory can be used to resolve relative paths when a control is loaded
						}
					}
				
					// Existing pane content is cleared before a template is instantiated, so
					// controls from an earlier pass or post are not duplicated.
					if ( templateLoader != null || tab.templateModified)
					{
						// clear controls from a previous page post and to accomodate changes
						// on load of a usercontrol
						if ( tab.ContentPane.HasControls() )
							tab.ContentPane.Controls.Clear();
					}
				
					if ( templateLoader != null )
					{
						try
						{
							templateLoader.InstantiateIn(tab.ContentPane);
						}
						catch ( System.NullReferenceException )
						{
							//one or more urls probably missing
						}
					}

					// Only on the first pass, a pane that has controls without any template was
					// filled in code. oldPane records that for the renderer.
					if ( templateLoader == null && this.checkOldOnce == true )
					{
						if ( tab.ContentPane.HasControls() )
							this.rp.oldPane = true;
					}
				}
				// The tab, and after the loop the control, are marked up to date so
				// EnsureChildControls won't rebuild again until a template changes.
				tab.templateModified = false;
			}
			this.allowAutoAdd		= true;
			this.checkOldOnce		= false;
			this.templateModified	= false;
		}

		/// <summary>
		/// Wrapper for SelectedTabReference
		/// </summary>
		/// <returns>Selected tab.</returns>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public Tab GetSelectedTabReference()
		{
			return rp.SelectedTabReference;
		}

		/// <summary>
		/// Wrapper for SelectedTabReference
		/// </summary>
		/// <param name="tab">Selected tab</param>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public void SetSelectedTabReference(Tab tab) 
		{
			this.SelectedTab = this.Tabs.GetTabIndex(tab);
		}

		/// <summary>
		/// Gets the internal tab reference using index from the collection
		/// </summary>
		/// <param name="index">Index of the tab to retrieve.</param>
		/// <returns>Tab from the tab collection at specified index.</returns>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public Tab GetTab(int index)
		{
			return this.Tabs.GetTab( index );
		}

		#region FindControl
		/// <summary>
		/// Looks in the control hierarchy for the control matching the ID
		/// </summary>
		/// <param name="id">Id of the control to locate</param>
		/// <returns>The control with matching ID OR null if none found</returns>
		public override Control FindControl(string id)
		{
			if ( IsDesign )
				return base.FindControl( id );

			// Children are created first, so panes and template content can be found. Controls
			// nested inside tabs are searched last.
			this.EnsureChildControls();

			Control ctrl = base.FindControl(id);

			if ( ctrl != null )
				return ctrl;

			foreach ( object obj in this.Tabs )
			{
				if ( obj is Tab == false )
					continue;
	
				if ( (ctrl = ((Tab)obj).FindControl(id)) != null )
					return ctrl;
			}
			return null;
		}
		#endregion // FindControl

		#region IPostBackEventHandler & IPostBackDataHandler Members
		#region RaisePostBackEvent
		/// <summary>
		/// Provides implementation of System.Web.UI.IPostBackEventHandler
		/// </summary>
		/// <param name="eventArgument">Argument - tab index</param>
		public void RaisePostBackEvent(string eventArgument)
		{
			// On means LoadPostData reported a change and RaisePostDataChangedEvent already raised
			// TabClick, or OnTabClick already ran. Returning here keeps TabClick to once per
			// request.
			if ( this.postChangeSelectedTab == PostChange.On )
				return;

			// None means the post data did not pick a tab, so the event argument is parsed as a
			// tab index instead. Off means a tab was already recorded, which is raised as is.
			if ( this.postChangeSelectedTab == PostChange.None )
			{
				if ( this.postChangeSelectedTabObject == null )
				{
					if ( eventArgument != null && eventArgument.Length > 0 )
					{
						// -2 stays when the argument isn't an integer, and the range check below
						// then rejects it. -1 is let through to mean "no tab selected".
						int id = -2;
						try
						{
							id =  Convert.ToInt32( eventArgument );
						}
						catch ( ArgumentException )
						{ }
						catch ( FormatException )
						{ }
						if ( id >= -1 && id < this.Tabs.Count )
						{
							this.SelectedTab = id;
							this.postChangeSelectedTabObject = SelectedTabObject;
						}
					}
				}
			}
			OnTabClick( this.postChangeSelectedTabObject );
		}
		#endregion // RaisePostBackEvent

		#region LoadPostData
		/// <summary>
		/// Provides implementation of System.Web.UI.IPostBackDataHandler
		/// </summary>
		/// <param name="key">Key</param>
		/// <param name="names">Collection of values</param>
		/// <returns>If server side event handler is registered this method will return true if the value that is passed in is not the same as the current value.</returns>
		public bool LoadPostData(string key, NameValueCollection names)
		{
			InitID();
			// The selection before this postback is captured once, for the TabClick event's
			// previous tab.
			if ( viewStateLoaded == false  )
			{
				viewStateLoaded = true;
				previousSelectedTab = SelectedTabObject;
			}

			// iOldTab is taken before the post data is applied. FillCallBackTabs compares it with
			// the new selection to decide which panes an async response renders.
			this.iOldTab = SelectedTabIndex;

			string snames = names[rp.htmlID];

			if ( snames == null || snames.Length == 0 )
				return false;

			// Values shorter than 10 characters use the legacy format of a bare integer index.
			// Longer values are URL-encoded XML describing property changes.
			if ( snames.Length < 10 )
			{
				// legacy posting style
				try
				{
					int itemp = Convert.ToInt32(snames);
					postChangeValidate			= PostChange.On;
					SelectedTab					= itemp;
					postChangeValidate			= PostChange.Off;
					return postChangeSelectedTab == PostChange.On;
				}
				catch ( ArgumentException )
				{ }
				catch ( FormatException )
				{ }
				return false;
			}

			XmlDocument	xiform	= new XmlDocument();
			// With no resolver, DTDs and external entities in the posted XML are never fetched
			// while parsing.
			xiform.XmlResolver = null;
			// UrlDecode turns a raw '+' into a space, so each '+' becomes "%252b" first. The first
			// decode below yields "%2b", and ProcessXmlData's second UrlDecode of the attribute
			// value yields '+'. For example, "a+b" becomes "a%252bb", then "a%2bb", then "a+b".
			snames = snames.Replace("+", "%252b");
			try
			{
				xiform.LoadXml(HttpUtility.UrlDecode(snames).Trim());
			}
			catch (XmlException)
			{
				// most likely an iif (injection) attempt... simply return false
				//
				return false;
			}
				
			if ( xiform.HasChildNodes == false )
				return false;

			// postChangeValidate is On only while post data is applied, so the SelectedTab
			// setter's change detection and 10000 offset apply to posted values and nowhere else.
			postChangeValidate = PostChange.On;
			ProcessXmlData( xiform.FirstChild, this );
			postChangeValidate = PostChange.Off;
			return postChangeSelectedTab == PostChange.On;
		}
		#region ProcessXmlData (static)
		/// <summary>
		/// Walks posted XML onto the object graph. Element names select collection entries or
		/// properties, and attributes set value-type properties. Unknown names, non-value-type
		/// properties and out-of-range indexes are skipped without error.
		/// </summary>
		private static void ProcessXmlData( XmlNode node, object obj)
		{
			if ( node == null || obj == null )
				return;

			if ( obj is IList )
			{
				#region Collection
				foreach ( XmlNode childNode in node.ChildNodes )
				{
					// e.g. : nav00001 where "nav" is prefix and "00001" is array index
					// the following obtains number, even if preceeded by alpha (i.e. "00001" e.g.)
					string s	= childNode.Name;
					// The index is taken from the first digit to the end of the name, so
					// "nav00001" gives 1. A name like "a1b" fails to convert and becomes -1, which
					// is skipped.
					int i = -1, count = s == null ? 0 : s.Length;
			
					for ( ; ++i < count; )
					{
						if ( Char.IsDigit(s, i) )
							break;
					}
					if ( i < count )
					{
						try
						{
							i = Convert.ToInt32( s.Substring(i) );
						}
						catch ( ArgumentException )
						{ i = -1; }
						catch ( FormatException )
						{ i = -1; }
						// Posted indexes count tabs only, so in the Tabs collection they are
						// mapped to collection positions that also count separators.
						if ( obj is Tabs )
							i = ((Tabs)obj).ConvertTabIndexToCollectionIndex(i);
						if ( i >= 0 && i < ((IList)obj).Count ) 
							ProcessXmlData( childNode, ((IList)obj)[i] );
					}
				}
				#endregion // Collection
			}
			else
			{
				#region Single Object
				if ( node.Attributes != null )
				{
					// process all atributes first
					foreach (XmlAttribute attr in node.Attributes)
					{
						PropertyDescriptor pd = 
							TypeDescriptor.GetProperties(obj).Find(attr.Name, false); 
						// Only value-type properties are set from attributes. Reference-type
						// properties can only be reached through child elements.
						if (pd == null || pd.PropertyType.IsValueType == false)
							continue;
						object val = HttpUtility.UrlDecode(attr.Value);
						// A property whose converter can't read a string is set to the raw decoded
						// string only when its declared type is object. Any other property is
						// skipped.
						if (pd.Converter.CanConvertFrom(typeof(string)))
							val = pd.Converter.ConvertFromString((string)val);
						else if (pd.PropertyType != typeof(object))
							continue;
						pd.SetValue(obj, val);
					}
				}
				// after properties are setup, process child nodes
				if ( node.ChildNodes != null )
				{
					foreach ( XmlNode childNode in node.ChildNodes)
					{
						PropertyDescriptor pd = 
							TypeDescriptor.GetProperties(obj).Find(childNode.Name, false); 
						if (pd == null)
							continue;

						ProcessXmlData( childNode, pd.GetValue(obj) );

					}
				}
				#endregion // Single Object
			}
		}
		#endregion // ProcessXmlData (static)
		#endregion // LoadPostData

		#region RaisePostDataChangedEvent
		/// <summary>
		/// Provides the implementation of System.Web.UI.IPostBackDataHandler. Fires the TabClick event if the
		/// value of a user is different than the value passed into the LoadPostData method
		/// </summary>
		public void RaisePostDataChangedEvent()
		{
			if ( postChangeSelectedTab == PostChange.On )
				OnTabClick( this.postChangeSelectedTabObject );
		}
		#endregion // RaisePostDataChangedEvent

		#region OnTabClick

		/// <summary>
		/// Called when the TabClick event should be fired. This method fires the UltraWebTab event.
		/// </summary>
		/// <param name="tab">Reference to the tab that was clicked.</param>
		protected virtual void OnTabClick(Tab tab)
		{
			if ( this.TabClick != null )
			{
				// previousSelectedTab is captured only once per request, before any post data
				// changes the selection, so the event reports the tab selected before the
				// postback.
				if ( this.viewStateLoaded == false  )
				{
					this.viewStateLoaded = true;
					this.previousSelectedTab = SelectedTabObject;
				}

				this.TabClick(this, new WebTabEvent( tab, this.previousSelectedTab ) );
			}
			// Set even when no handler is attached, so a later RaisePostBackEvent in the same
			// request returns early.
			this.postChangeSelectedTab = PostChange.On;
		}

		#endregion	// OnTabClick	

		#endregion // IPostBackEventHandler & IPostBackDataHandler Members

		#region IGetClientSideEvents Members
		string Infragistics.WebUI.Design.IGetClientSideEvents.GetClientSideControlName()
		{
			return this.ID;
		}

		object Infragistics.WebUI.Design.IGetClientSideEvents.GetClientSideEvents()
		{
			return this.ClientSideEvents;
		}

		#endregion
		#region Base Class Overrides..

		#region OnInit

		/// <summary>
		/// Handles preliminary processing and registration of resources and controls. This
		/// method registers the page Id and performs any necessary actions.
		/// </summary>
		/// <param name="e">Event arguments. Note that if you are subclassing UltraWebTab,
		/// you should set this parameter to null (c# code in example):
		/// <code>
		///	base.OnInit( null );
		/// </code>
		/// This prevents the duplicate firing of this event.
		/// </param>
		protected override void OnInit( EventArgs e )
		{
			// _init1PreRender2 is 0 before init, 1 after OnInit and 2 after OnPreRender. Render,
			// OnPreRender and InitializeStyles call OnInit(null) when init was skipped.
			this._init1PreRender2 = 1;

			// A null argument runs this control's setup without raising Init again. It also skips
			// control-state registration.
			if ( e != null )
				base.OnInit( e );

			// orient is refreshed here because post data can arrive before anything else sets it.
			this.orient = (int)TabOrientation/2; // in LoadPostData
			
			EnsureChildControls();

			Page page = this.Page;
			if ( page == null )
				return;

			if ( IsDesign == false )
			{
				page.Init += new EventHandler(PageOnInit);

				// Control state is used only in real init calls. SaveControlState persists the
				// selected index only when view state is disabled.
				if ( e != null )
					page.RegisterRequiresControlState( this );

				callBackManager = Infragistics.WebUI.Shared.CallBackManager.Initialize( this, this.Context );
				callBackTabs = null;
			}

			if ( this.agent == null )
				this.agent = new Infragistics.WebUI.Shared.WebAgent(this);

			agent.HandleAppStylingOnInit( this );
		}
		#endregion // OnInit

		#region PageOnInit
		private void PageOnInit(object sender, EventArgs e)
		{
			this.createdAtDesignTime = false;
		}
		#endregion // PageOnInit

		#region LoadControlState
		protected override void LoadControlState(object savedState)
		{
			if ( savedState is int ) 
			{
				// Written straight to rp, bypassing the SelectedTab setter, so restoring state
				// never counts as a posted change.
				this.rp.SelectedIndex = (int)savedState;
				
				if ( viewStateLoaded == false  )
				{
					viewStateLoaded = true;
					previousSelectedTab = SelectedTabObject;
				}
					
			}
		}
		#endregion // LoadControlState

		#region SaveControlState
		protected override object SaveControlState() 
		{ 
			// With view state on, the index already travels in view state, so nothing is stored
			// here.
			return EnableViewState ? null : (object)this.rp.selectedIndex; 
		}
		#endregion // SaveControlState

		#region OnLoad
		/// <summary>
		/// Handles custom actions prior to rendering. This method ensures that the client side
		/// id is retrieved and that controls are instantiated.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLoad( EventArgs e )
		{
			this.createdAtDesignTime = false;
			base.OnLoad( e );
			
			InitID();
			EnsureChildControls();
		}
		#endregion // OnLoad
		
		#region InitID

		/// <summary>
		/// htmlID is computed once. When it is empty, the client machine is filled, the postback
		/// call is trimmed to a prefix, and a CSS-safe ID is derived.
		/// </summary>
		private void InitID()
		{
			if ( this.rp.htmlID != null && this.rp.htmlID.Length > 0 )
				return;

			if ( this.IsDesign )
				return;

			this.Client.FillValues( this );

			Page page = Page;

			int comma;

			// attempt to trim javascript posting method
			string s = page.ClientScript.GetPostBackEventReference(this, this.UniqueID);
			// Keeps the postback call up to and including its first comma, so the renderer can
			// append the argument. For example, "__doPostBack('t1','')" becomes
			// "__doPostBack('t1',". A comma at index 6 or earlier is not trusted, and the fallback
			// below is used.
			if (s != null)	
				if ((comma = s.IndexOf(",")) > 6)
					this.rp.postMethod = s.Substring(0, comma+1); 
			if ( this.rp.postMethod == null )
				this.rp.postMethod = "__doPostBack('" + this.UniqueID + "',";

			this.rp.cssID = this.rp.htmlID = this.ClientID;

			comma	= this.rp.htmlID.Length;

			if ( comma == 0 )
			{
				// no parent
				this.rp.cssID = this.rp.htmlID = "x";
				return;
			}

			// make CSS compliant letter
			if ( Char.IsLetter(this.rp.cssID[0]) == false )
				this.rp.cssID = "x" + this.rp.cssID;
		}
		#endregion // InitID

		#region GetBag		
		internal StateBag GetBag()
		{
			return ViewState;
		}
		#endregion // GetBag

		#region GetTrack
		internal bool GetTrack()
		{
			return IsTrackingViewState;
		}
		#endregion // GetTrack

		#region TrackViewState
		protected override void TrackViewState()
		{
			base.TrackViewState ();
			rp.TrackState();
		}
		#endregion // TrackViewState

		#region SaveViewState
		protected override object SaveViewState()
		{
			// Children are ensured first, so BaseIDs assigned during revalidation are in place
			// before state is saved.
			EnsureChildControls();
			object savedState = base.SaveViewState();
			return rp.SaveState( savedState );
		}
		#endregion // SaveViewState

		#region LoadViewState
		protected override void LoadViewState( object savedState )
		{
			// rp takes its own part of the saved state and returns the rest for the base class.
			object baseState = rp.LoadState( savedState );
			
			base.LoadViewState( baseState );

			previousSelectedTab = SelectedTabObject;

			// Templates changed while state was loading are applied now, if children already
			// exist.
			if ( this.templateModified && this.ChildControlsCreated )
				RevalidateChildControls( false );
	
			viewStateLoaded = true;
		}
		#endregion // LoadViewState

		#region Render		
		/// <summary>
		/// Custom render method.
		/// </summary>
		/// <param name="output">High-level class for rendering server controls.</param>
		protected override void Render( HtmlTextWriter output )
		{
			if ( this._init1PreRender2 == 0 )
				this.OnInit( null );

			// When rendering is suppressed, only existing pane content is written. Errors from
			// individual panes are swallowed so the rest still render.
			if ( Infragistics.WebUI.Shared.Util.ClientScript.IsNullRendering( this, output ) )
			{
				foreach ( TabItem item in this.Tabs )
				{
					try
					{
						Tab tab = item as Tab;
						if ( tab != null && tab.ContentPane.HasControls() )
							tab.ContentPane.RenderControl( output );
					}
					catch ( System.NullReferenceException )
					{
					}
					catch ( System.Web.HttpException )
					{
					}
                }

				return;
			}

			// The callback manager is torn down before a normal render.
			if ( this.callBackManager != null )
				callBackManager.Destroy();

			Page page = IsDesign ? null : this.Page;
			if ( page != null )
				this.Page.UnregisterRequiresControlState( this );
			if ( Visible == false )
				return;
			this.enabled0 = 0;
			if ( designModeFlag == 0 && this.IsDesign == false )
				designModeFlag = -1;

			bool flag = false;

			flag = IsAppStyling;
			
			// In the designer, app styling wraps the writer, and HandlePostRender below closes
			// that wrap.
			if ( flag && IsDesign )
				output = agent.HandleInitRender( output );

			if ( flag )
				agent.HandleAppStylingRender( output );
			if ( flag == false && IsDesign == false )
				Infragistics.WebUI.Shared.GlobalCssHelper.OnRender( output, this, null );

			GetRenderer().Render( output );

			if ( flag && IsDesign )
				agent.HandlePostRender();
		}
		#endregion // Render

		#region OnPreRender

		/// <summary>
		/// Handles custom actions prior to rendering. This method adds script items,
		/// css and other resources that this control uses for rendering on the client.
		/// </summary>
		/// <param name="e">EventArgs.</param>
		protected override void OnPreRender( EventArgs e )
		{
			if ( this._init1PreRender2 != 1 )
				this.OnInit( null );

			this._init1PreRender2 = 2;

			base.OnPreRender(e);
			Page page = IsDesign ? null : Page;

			if ( page == null )
				return;

			if ( designModeFlag == 0 )
				designModeFlag = -1;

			// register scripts and css...
			string s = JSFile();

			bool flag = false;

			flag = IsAppStyling;
			
			if ( flag )
				agent.HandleAppStylingPreRender();

			if ( flag == false )
			{
				globalCssRendered = Infragistics.WebUI.Shared.GlobalCssHelper.OnInit( this, page );

				Infragistics.WebUI.Shared.GlobalCssHelper.OnPreRender( this, null );
			}

			page.RegisterRequiresRaiseEvent(this);
			page.RegisterRequiresPostBack(this);

			page.ClientScript.GetPostBackEventReference(this, this.UniqueID);

			// Without an external script, the form name is looked up once for the renderer. With
			// one, the common and tab scripts are registered.
			if ( s.Length == 0 ) 	// if not using .js file, find the name of the 
			// form (arbitrary, user assigned name)
			// from render loop
			{
				if ( rp.formID.Length == 0 )
				{
					HtmlForm form = GetHtmlForm(page);
					if ( form != null )
						rp.formID = form.Name;
				}
			}
			else
			{
				string common = JavaScriptFileNameCommon;
				// A common-script value shorter than 3 characters is treated as unset.
				if ( common.Length < 3 )
					common = "";
				Infragistics.WebUI.Shared.Util.ClientScript.RegisterCommonScriptResource(this, page, common);
				Infragistics.WebUI.Shared.Util.ClientScript.ResolveAndRegisterClientScriptInclude( "", "Infragistics.WebUI.UltraWebTab.ig_webtab.js", s, "ig_webtab.js", this, "IG_TAB", typeof(Infragistics.WebUI.UltraWebTab.UltraWebTab) );					
			}
				
			rp.doPostBack		= AutoPostBack;
				
			InitID();

			EnsureChildControls();

			if ( this.callBackManager != null )
				callBackManager.OnPreRender();
		}

		#endregion // OnPreRender
		#endregion // Base Class Overrides..

		#region GetRenderer
		/// <summary>
		/// The renderer is chosen once and cached. UpLevel forces DHTML. Auto uses DHTML for
		/// up-level clients other than IE4. Everything else gets the down-level renderer. The
		/// BrowserTarget setter and Dispose clear the cache.
		/// </summary>
		private RendererBase GetRenderer()
		{
			if ( renderer != null )
				return renderer;

			InitID();

			// If Upcoming flag BROWSER TARGET is UPLINE, always upline
			bool upLine = BrowserTarget == BrowserTarget.UpLevel ||
				// only check upline when auto
				( Client.IsUpLevel && BrowserTarget != BrowserTarget.DownLevel 
				&& Client.IsIE4 == false );
			
			if ( upLine )
			{
				renderer = new DhtmlRenderer( this.rp );
			}
			else
			{
				renderer = new DownLevelRenderer( this.rp );
			}

			return renderer;
		}
		#endregion // GetRenderer

		#region GetHtmlForm
		/// <summary>
		/// Returns System.Web.UI.HtmlControls.HtmlForm object that is instantiated within
		/// the aspx page
		/// </summary>
		/// <param name="page">Page that holds the form.</param>
		/// <returns>The form of the page.</returns>
		private HtmlForm GetHtmlForm( Page page )
		{
			return page.Form;
		}
		#endregion	// GetHtmlForm

		#region JSFile
		
		/// <summary>
		/// Cached script name. It is empty in the designer or for down-level rendering. An unset
		/// property gives the embedded resource name, and a value shorter than 3 characters counts
		/// as no script.
		/// </summary>
		private string JSFile()
		{
			if ( _js != null )
				return _js;

			if ( IsDesign || GetRenderer().upLevel == false )
			{
				_js = String.Empty;
				return _js;
			}

			string js = this.rp.JavaScript;
			if ( js.Length == 0 )
				js = "";

			if ( "".Equals( js ) )
				js = "Infragistics.WebUI.UltraWebTab.ig_webtab.js";
			
			if ( js.Length < 3 )
				js = String.Empty;

			return _js = js;
		}
		
		internal bool hasScript
		{
			get 
			{
				if ( this._js == null )
					this._js = this.JSFile();

				return this._js.Length > 0;
			}
		}
		#endregion // JSFile

		// Returns the index of tabs that are starting a new row when display mode is Multirow or Scrolling
		#region FillRows
		internal int[] FillRows() 
		{
			// Returns the collection indexes that start each tab row, or null when rows don't
			// apply, as for orientations beyond BottomRight.
			if ( TabOrientation > TabOrientation.BottomRight )
				return null;
			
			if ( rp.DisplayMode == DisplayMode.Scrollable )
			{
				// Scrolling needs the client script, so without it at runtime null is returned and
				// the tabs render as one plain row.
				if ( hasScript == false && IsDesign == false )
					return null;
				return new int[0];
			}
			if ( rp.DisplayMode == DisplayMode.MultiRow )
			{
				ArrayList vector = new ArrayList();
				for ( int i = 1; i < Tabs.Count; i++ )
				{
					// A NextRow item starts a row only when the item before it is a tab or isn't
					// itself NextRow. A preset separator placed before a NextRow tab starts the
					// row, and the tab after it doesn't. For example, [tab, tab, tab(NextRow),
					// tab] gives [0, 2].
					if ( Tabs[i].NextRow )
						if ( Tabs[i-1].isTab || Tabs[i-1].NextRow == false )
						vector.Add( i );
				}
				// Index 0 always opens the first row.
				vector.Insert( 0, 0);
				return (int []) vector.ToArray(typeof(int));
			}
			return null;
		}
		#endregion // FillRows

		/// <summary>
		/// Cleans up unmanaged resources (if any) owned by this instance.
		/// </summary>
		public override void Dispose()
		{
			// The license is released even when no page is attached.
			if ( license != null )
			{
				license.Dispose();
			}
			license				= null;

			Page page = IsDesign ? null : this.Page;
			if ( page == null )
			{
				base.Dispose();
				return;
			}
			
			// The instance goes back to its pre-Init state, and cached rendering state is cleared
			// so a reused control recomputes it.
			this.createdAtDesignTime = true;
			page.Init -= new EventHandler(PageOnInit);

			if ( renderer != null )
			{
				renderer			= null;
				callBackManager		= null;
				callBackTabs		= null;
				iOldTab				= -1;
				cssStrings			= null;
				isAppStyling		= 0;
				globalCssRendered	= false;
				_js					= null;
				postChangeSelectedTabObject = null;
				previousSelectedTab			= null;
				postChangeValidate			= PostChange.None;
				postChangeSelectedTab		= PostChange.None;
				agent				= null;
				parsedStyles		= null;
			}

			base.Dispose();
		}

		#region Preset

		/// <summary>
		/// Activates the default style.
		/// </summary>
		/// <param name="style">Sets the preset StylePreset.</param>
		/// <param name="reset">if true, reset styles.</param>
		public void Preset(StylePreset style, bool reset)
		{
			#region reset block
			Style st;
			if ( reset )
			{
				rp.DefaultTabStyle.Reset();
				rp.HoverTabStyle.Reset();
				rp.SelectedTabStyle.Reset();
				rp.DisabledTabStyle.Reset();
				rp.DefaultTabSeparatorStyle.Reset();
				rp.RoundedImage.Reset();
				rp.ThreeDEffect = false;
				st = rp.ControlStyle;
				StyleHelper.ResetFont(st);
				st.BorderDetails.Reset();
				st.BackColor		= Color.Empty;
				st.ForeColor		= Color.Empty;
				st.BorderColor		= Color.Empty;
				st.BorderWidth		= Unit.Empty;
				st.BorderStyle		= BorderStyle.NotSet;
				// Removed preset width/height = Unit.Empty, since all different presets
				// have a common height and width and we wouldn't want to forces users
				// to change their widths when they switch presets.

				for ( int i = rp.Tabs.Count; i-- > 0; )
				{
					TabItem item = rp.Tabs[i];
					if ( item is TabSeparator && "preset".Equals(item.Tag) )
					{
						rp.Tabs.Remove( item );
						item = null;
					}
					// Tabs still carrying an "ig_tab_msn" background get the image, left padding
					// and custom rules cleared.
					if ( item != null && item.Style.BackgroundImage.StartsWith("ig_tab_msn"))
					{
						st = item.Style;
						st.Padding.Left = Unit.Empty;
						st.BackgroundImage = string.Empty;
						st.CustomRules = string.Empty;
					}
				}
			}
			#endregion

			if ( style == StylePreset.NoChange )
				return;

			if ( style == StylePreset.Default )
			{
				DoDefault();
				return;
			}

			// Orientations beyond BottomRight are supported only by DefaultRounded. Other presets
			// put the tabs back at TopLeft.
			if ( reset && style != StylePreset.DefaultRounded && rp.TabOrientation > TabOrientation.BottomRight )
				rp.TabOrientation = TabOrientation.TopLeft;

			st = rp.DefaultTabStyle;

			// The font name is defaulted only when it is empty, not when it is null.
			if ( st.Font.Name != null && st.Font.Name.Length == 0 )
				st.Font.Name = "Microsoft Sans Serif";
			if ( st.Font.Size.IsEmpty )
				st.Font.Size = new FontUnit("8pt");
			if ( st.ForeColor.IsEmpty )
				st.ForeColor = Color.Black;


			// Image names take a "Y" suffix when orient is 1, as set from TabOrientation.
			string orient = this.orient == 1 ? "Y" : "";
			
			switch ( style )
			{
				case StylePreset.Windows2000:
					DoWindows2000( orient );
					break;
				case StylePreset.WindowsXP:
					DoWindowsXP( orient, string.Empty );
					break;
				case StylePreset.DefaultRounded:
					DoDefaultRounded();
					break;
			}
		}
		#endregion // Preset

        #region DoWindows2000
        private void DoWindows2000( string orient )
		{
			Style defaultTabStyle = rp.DefaultTabStyle;
			if ( orient.Length == 0 )
			{
				defaultTabStyle.Padding.Top = Unit.Pixel(1);
				defaultTabStyle.Padding.Bottom = Unit.Pixel(0);
			}
			defaultTabStyle.Height = Unit.Pixel(19);
			defaultTabStyle.BackColor	= System.Drawing.Color.FromArgb(0xD2D0CC);
			
			Style selectedTabStyle = rp.SelectedTabStyle;
			if ( orient.Length == 0 )
			{
				selectedTabStyle.Padding.Bottom = Unit.Pixel(1);
				selectedTabStyle.Padding.Top = Unit.Pixel(0);
			}
	
			Style controlStyle = rp.ControlStyle;
			controlStyle.BackColor		= System.Drawing.Color.FromArgb(0xD2D0CC);
			controlStyle.BorderStyle	= BorderStyle.Ridge;
			controlStyle.BorderWidth	= Unit.Pixel(2);
			controlStyle.BorderColor	= System.Drawing.Color.FromArgb(0xA0A0A0);
			controlStyle.BorderDetails.ColorTop	= System.Drawing.Color.White;
			controlStyle.BorderDetails.ColorLeft= System.Drawing.Color.White;
			controlStyle.BorderDetails.WidthLeft	= Unit.Pixel(1);
			controlStyle.BorderDetails.WidthTop		= Unit.Pixel(1);
			controlStyle.BorderDetails.StyleTop		= BorderStyle.Solid;
			controlStyle.BorderDetails.StyleLeft	= BorderStyle.Solid;
			if ( orient.Length == 0 )
			{
				this.rp.RoundedImage.ShiftOfImages	= 2;
			}
			this.rp.RoundedImage.RightSideWidth	= 10;
			this.rp.RoundedImage.LeftSideWidth	= 10;
			// Produces "[ig_tab_win2000.gif]", or "[ig_tab_win2000Y.gif]" when orient is "Y".
			StringBuilder buf	= new StringBuilder( "ig_tab_win2000" ).Append(orient).Append(".gif");
			buf.Insert(0, "[").Append("]");
			this.rp.RoundedImage.NormalImage		= buf.ToString();
			this.rp.RoundedImage.FillStyle		= RoundedImageStyle.LeftMergedWithCenter;
		}
    #endregion

        #region DoWindowsXP
        private void DoWindowsXP( string orient, string color)
		{
			Style defaultTabStyle = rp.DefaultTabStyle;
			int color0 = 0xFEFCFD;
			// A color variant applies only to the default orientation. With orient set, the
			// variant name is dropped so the plain image names are used.
			if ( color.Length > 0 )
			{
				if ( orient.Length > 0 )
					color = string.Empty;
				else
					color0 = "o".Equals(color) ? 0xFFFFFF : 0xF8F8FF;
			}
			defaultTabStyle.BackColor = System.Drawing.Color.FromArgb(color0);
			if ( orient.Length == 0 )
			{
				defaultTabStyle.Padding.Top = Unit.Pixel(1);
				defaultTabStyle.Padding.Bottom = Unit.Pixel(0);
			}
			defaultTabStyle.Height = Unit.Pixel(21);
			
			Style selectedTabStyle = rp.SelectedTabStyle;
			if ( orient.Length == 0 )
			{
				selectedTabStyle.Padding.Bottom = Unit.Pixel(1);
				selectedTabStyle.Padding.Top = Unit.Pixel(0);
			}
	
			Style controlStyle = rp.ControlStyle;
			controlStyle.BorderStyle	= BorderStyle.Solid;
			controlStyle.BorderWidth	= Unit.Pixel(1);
			color0 = 0x949878;
			if ( color.Length > 0 )
			{
				color0 = "o".Equals( color ) ? 0xA0A0A4 : 0x949C9C;
			}
			controlStyle.BorderColor = System.Drawing.Color.FromArgb(color0);

			// For example, with no color and no orient the images are "[ig_tab_winXP3.gif]",
			// "[ig_tab_winXP2.gif]" and "[ig_tab_winXP1.gif]" for normal, hover and selected.
			StringBuilder buf = new StringBuilder( "ig_tab_winXP" ).Append(color).Append(orient).Append("3.gif");
			buf.Insert(0,"[").Append("]");
			rp.RoundedImage.NormalImage = buf.ToString();
			buf.Length = 0;
			buf.Append( "ig_tab_winXP" ).Append(color).Append(orient).Append("2.gif");
			buf.Insert(0,"[").Append("]");
			rp.RoundedImage.HoverImage		= buf.ToString();
			buf.Length = 0;
			buf.Append( "ig_tab_winXP" ).Append(color).Append(orient).Append("1.gif");
			buf.Insert(0,"[").Append("]");
			rp.RoundedImage.SelectedImage	= buf.ToString();
			if ( orient.Length == 0 )
			{
				this.rp.RoundedImage.ShiftOfImages	= 2;
			}
			this.rp.RoundedImage.RightSideWidth	= 6;
			this.rp.RoundedImage.LeftSideWidth	= 7;
			this.rp.RoundedImage.FillStyle		= RoundedImageStyle.LeftMergedWithCenter;

			// Iterates backwards so each insert at i doesn't shift the tabs still to visit. A
			// 2-pixel separator tagged "preset" goes before the first tab and before each NextRow
			// tab, and takes over the row break.
			for ( int i = rp.Tabs.Count; i-- > 0; )
			{
				TabItem tab = rp.Tabs[i];
				bool nextRow = tab.NextRow;

				if ( tab.isTab && ( i ==0 || nextRow ) )
				{
					tab = new TabSeparator(null, false);
					tab.Tag = "preset";
					tab.Style.Width = Unit.Pixel(2);
					if ( nextRow )
						tab.NextRow = true;
					rp.Tabs.Insert(i, tab);
				}
			}
		}
        #endregion

        #region DoColor
        /// <summary>
        /// Sets a two-image rounded look. The border is applied only when a non-empty border color
        /// is given.
        /// </summary>
        private void DoColor( string orient, string img, System.Drawing.Color back, System.Drawing.Color border, System.Drawing.Color backControl)
		{
			StringBuilder b = new StringBuilder( "ig_tab_" ).Append(img).Append(orient).Append("2.gif");
			this.rp.RoundedImage.SelectedImage		= b.ToString();
			b.Length = 0;
			b.Append( "ig_tab_" ).Append(img).Append(orient).Append("1.gif");
			this.rp.RoundedImage.NormalImage		= b.ToString();
			this.rp.RoundedImage.FillStyle		= RoundedImageStyle.LeftMergedWithCenter;
			Style def = rp.DefaultTabStyle;
			def.Height = Unit.Pixel(20);
			def.BackColor = back;
			Style ctl = rp.ControlStyle;
			ctl.BackColor = backControl;
			if ( border.IsEmpty == false )
			{
				ctl.BorderStyle= BorderStyle.Solid;
				ctl.BorderWidth= Unit.Pixel(1);
				ctl.BorderColor= border;
			}
		}
		#endregion

        #region DoDefaultRounded
        private void DoDefaultRounded()
		{
			Style s = rp.DefaultTabStyle;
			s.BackColor = System.Drawing.Color.FromArgb(0x7f, 0x7f, 0x7F);
			s.Height = Unit.Pixel(18);
			s = rp.SelectedTabStyle;
			s.BackColor = System.Drawing.Color.FromArgb(0xc0, 0xc0, 0xC0);
			s = rp.ControlStyle;
			s.BackColor		= System.Drawing.Color.FromArgb(0x80, 0x80, 0x80);
			s.BorderStyle		= BorderStyle.Solid;
			s.BorderWidth		= Unit.Pixel(1);
			s.BorderColor		= System.Drawing.Color.Black;
			s.BorderDetails.ColorTop	= System.Drawing.Color.White;
			s.BorderDetails.ColorLeft	= System.Drawing.Color.White;
			rp.RoundedImage.FillStyle		= RoundedImageStyle.LeftMergedWithCenter;
		}
        #endregion
		
        #region DoDefault
        private void DoDefault()
		{
			Style style = rp.ControlStyle;
			style.BackColor = Color.Empty;
			style.ForeColor = Color.Empty;
			StyleHelper.ResetFont(style);
			rp.ThreeDEffect = true;
		}
		#endregion

		#region DoMsn
		/// <summary>
		/// Sets a background-image look. It adds a "preset" separator before the first tab for
		/// left-aligned orientations, and styles the last separator, adding one when the collection
		/// doesn't end with a separator.
		/// </summary>
		private void DoMsn(string orient)
		{
			Style st = rp.DefaultTabStyle;
			st.Font.Name	 = "Arial";
			st.Font.Size	 = new FontUnit("9pt");
			st.Font.Bold	 = true;
			st.ForeColor = Color.White;
			st.BackColor = Color.Transparent;
			
			st.Padding.Left = Unit.Pixel(20);
			st.Padding.Right	= Unit.Pixel(3);
			st.Height = Unit.Pixel(34);
			
			st.BackgroundImage = "ig_tab_msn" +orient+ "2.gif";
			st.BorderStyle = BorderStyle.None;
			st.CustomRules	 = "background-repeat:no-repeat";
			if ( orient.Length > 0 )
				st.CustomRules += ";background-position:left bottom";

			st = rp.SelectedTabStyle;
			st.BackgroundImage		 = "ig_tab_msn" +orient+ "1.gif";

			st = rp.ControlStyle;
			st.BackColor	= System.Drawing.Color.FromArgb(0x4A63A5);
			st.BorderStyle	= BorderStyle.Solid;
			st.BorderWidth	= Unit.Pixel(1);
			st.BorderColor	= System.Drawing.Color.FromArgb(0x819FAD);
			st.BorderDetails.ColorRight	 = Color.FromArgb(90,120,160);
			st.BorderDetails.ColorBottom = Color.FromArgb(90,120,160);

			TabItem tab = rp.Tabs.GetTab( 0 );

			st = tab.Style;
			st.Padding.Left = Unit.Pixel(45);
			st.BackgroundImage	= "ig_tab_msn" +orient+ "0.gif";

			if ( rp.TabOrientation == TabOrientation.TopLeft || rp.TabOrientation == TabOrientation.BottomLeft )
			{
				int pos = rp.Tabs.IndexOf( tab ) - 1;
				if ( pos < 0 ) 
				{
					tab = new TabSeparator(null, false);
					tab.Tag = "preset";
					st = tab.Style;
					st.Width = Unit.Pixel(20);
					rp.Tabs.Insert( 0, tab );
				}
			}
			// The last item is used only if it is a separator. Otherwise a new "preset" separator
			// is appended, so Preset can remove it later.
			tab = rp.Tabs.Count == 0 ? null : 
				(object)rp.Tabs[rp.Tabs.Count - 1] as TabSeparator;
			if ( tab == null ) 
			{
				tab = new TabSeparator(null, false);
				tab.Tag = "preset";
				rp.Tabs.Add( tab );
			}
			st = tab.Style;
			st.BackgroundImage	= "ig_tab_msn" +orient+ "4.gif";
			st.CustomRules	 = "background-repeat:no-repeat";
			if ( orient.Length > 0 )
				st.CustomRules += ";background-position:left bottom";
				st.Width = Unit.Pixel(10);
		}
		#endregion

		#region UpdateDesigner (for Style Designer)
		internal void UpdateDesigner(string propName)
		{
			if ( this.IsDesign )
				Infragistics.WebUI.Shared.Style.UpdateDesigner(this, propName);
		}
		#endregion // UpdateDesigner

		#region IsDesign (for Design & Runtime)

		internal bool IsDesign
		{
			get
			{
				// Cached result: positive means design time and negative means runtime. It stays 0
				// until a check proves design mode, or until Render or OnPreRender mark runtime
				// with -1.
				if ( designModeFlag != 0 )
					return designModeFlag > 0;

				if ( this.Site != null && this.Site.DesignMode )
				{
					designModeFlag = 1;
					return true;
				}
				if ( this.Page != null && this.Page.Site != null && this.Page.Site.DesignMode )
				{
					designModeFlag = 1;
					return true;
				}
				if ( this.DesignMode )
				{
					designModeFlag = 1;
					return true;
				}
				return false;
			}
		}

		#endregion // IsDesign

		#region Client

		#region Client		
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		, EditorBrowsable(EditorBrowsableState.Advanced) 
		, Browsable(false)
		] 
		internal Infragistics.WebUI.WebControls.ClientMachine Client
		{
			get
			{
				if ( this.client == null )
					this.client = new Infragistics.WebUI.WebControls.ClientMachine();

				if ( client.IsReady == false )
				{
					if ( this.IsDesign == false || this.designModeFlag == -1 )
					{
						// Doubling keeps the sign, so the flag still reads as runtime after the
						// client values are filled.
						designModeFlag *= 2;
						this.client.FillValues( this );
					}
				}
				return client;
			}
		}
		#endregion // Client
		#endregion

		#region WasTabRendered

		internal bool WasTabRendered( int iTab, Tab t )
		{
			// During dummy rendering, a pane already written by a callback counts as rendered.
			// Otherwise only tabs listed in callBackTabs do.
			if (t.wasRendered &&Infragistics.WebUI.Shared.CallBackManager.IsDummyRendering(this))
				return true;

			if ( callBackTabs == null )
				return false;

			for ( int i = 0; i < callBackTabs.Length; i++ )
			{
				if ( callBackTabs[i] == iTab )
					return true;
			}
			return false;
		}

		#endregion // WasTabRendered

		#region IsAsyncPostBack

		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		, Browsable(false)
		]
		public bool IsAsyncPostBack
		{
			get { return this.callBackManager != null; }
		}
		#endregion // IsAsyncPostBack

		#region IsCallBackTab_1

		internal bool IsCallBackTab( Tab tab )
		{
			bool selected = this.Tabs.IndexOf( tab ) == SelectedTabIndex;
			// Selection is compared by collection index, so a tab not in the collection counts as
			// unselected.
			return IsCallBackTab( -1, selected, !selected, AsyncOptions, AsyncOptions.ResponseContext, tab );
		}
		#endregion // IsCallBackTab_1

		#region IsCallBackTab_fillList

		/// <summary>
		/// Decides whether a tab's pane goes into an async response. Tabs with a TargetUrl and
		/// Excluded tabs never do. A response of 4 or more takes every other tab. Otherwise bit 2
		/// takes the newly selected tab and bit 1 takes the one being left.
		/// </summary>
		private bool IsCallBackTab( int iTabItem, bool selected, bool unselected, AsyncOptions options, int response, Tab tab )
		{
			if ( tab == null )
			{
				if ( iTabItem < 0 )
					return false;
				tab = this.Tabs[iTabItem] as Tab;
				if ( tab == null )
					return false;
			}
			if ( tab.TargetUrl.Length > 0 )
				return false;
			AsyncTabOption cb = tab.AsyncOption;

			if ( cb == AsyncTabOption.Excluded )
				return false;

			if ( response >= 4 )
				return true;

			if ( options.EnableLoadOnDemand || cb == AsyncTabOption.LoadOnDemand  )
			{
				if ( selected == false && unselected == false  )
					return false;
			}

			if ( selected && (response & 2) != 0 )
				return true;

			if ( unselected && (response & 1) != 0 )
				return true;
			return false;
		}
		#endregion // IsCallBackTab_fillList

		#region FillCallBackTabs

		/// <summary>
		/// Fills callBackTabs with collection indexes of the panes to send. For example, leaving
		/// tab 1 for tab 3 with both eligible gives {1, 3}. When nothing qualifies, it falls back
		/// to the new tab, then the old one, then an empty list.
		/// </summary>
		private void FillCallBackTabs()
		{

			AsyncOptions options = this.AsyncOptions;

			int newTab = this.SelectedTabIndex;

			int i = -1, oldTab = this.iOldTab;

			int n = this.Tabs.Count;

			int response = options.ResponseContext;

			if ( response >= 4 )
			{
				#region complete callback
				while ( ++i < n )
				{
					if ( IsCallBackTab(i, false, false, options, response, null ) )
					{
                        if (callBackTabs == null)
                        {
                            callBackTabs = new int[] { i };
                        }
                        else
                        {
                            int[] iTabs = callBackTabs;
                            int atrCount = iTabs.Length;
                            callBackTabs = new int[atrCount + 1];
                            Array.Copy(iTabs, callBackTabs, atrCount);
                            callBackTabs[atrCount] = i;
                        }
                    }
                }
				#endregion // complete callback
			}
			else if ( oldTab == newTab && newTab >= 0 )
			{
				#region select current tab
				callBackTabs = new int[]{ newTab };
				#endregion // select current tab
			}
			else
			{
				#region both tabs may be valid for callback
				if ( oldTab >= 0 )
				{
					if ( IsCallBackTab( oldTab, false, oldTab != newTab, options, response, null ) )
						callBackTabs = new int[]{ oldTab };
				}
				if ( newTab >= 0 )
				{
					if ( IsCallBackTab( newTab, oldTab != newTab, false, options, response, null ) )
						callBackTabs = callBackTabs != null ? new int[]{ oldTab, newTab } : new int[]{ newTab };
				}
				#endregion // both tabs may be valid for callback
			}
			
			if ( callBackTabs == null )
			{
				#region intermediate callbacks
				if ( newTab < 0 )
					newTab = oldTab;
				
				if ( newTab >= 0 )
					callBackTabs = new int[]{ newTab };
				else
					callBackTabs = new int[0];

				#endregion // intermediate callbacks
            }
		}

		#region RenderHtmlAtIndex

		#region ICallBackResponseRenderer Members
		string Infragistics.WebUI.Shared.ICallBackResponseRenderer.RenderHtmlAtIndex(System.Web.UI.HtmlTextWriter writer, int index) 
		{
			if ( this.callBackTabs == null )
				this.FillCallBackTabs();

			// Index -1 asks for the header. The number of panes is written, and the return value
			// is the client-side expression that finds this tab control.
			if ( index == -1 )
			{
				writer.Write( this.callBackTabs == null ? "0" :
					this.callBackTabs.Length.ToString() );
				
				// The invariant culture keeps the generated script independent of the server
				// locale.
				return string.Format( System.Globalization.CultureInfo.InvariantCulture, "igtab_getTabById('{0}')", this.UniqueID );
			}

			if ( this.callBackTabs == null )
				return null;

			if ( index >= this.callBackTabs.Length )
				return null;
			
			Tab tab = this.Tabs[ this.callBackTabs[ index ] ] as Tab;
			int ret = this.Tabs.GetTabIndex( tab );
			// The slot is set to -1 while rendering and stays -1 if rendering throws. On success
			// it holds the tab-only index rather than the collection index. WasTabRendered matches
			// against that value.
			this.callBackTabs[ index ] = -1;
			if ( ret <  0 )
				return String.Empty;

			try
			{
				if ( tab.ContentPane.HasControls() ) 
				{
					tab.ContentPane.RenderControl( writer );
					tab.wasRendered = true;
				}
				this.callBackTabs[ index ] = ret;
			}
			catch ( System.NullReferenceException )
			{
			}
			catch ( System.Web.HttpException )
			{
			}
			return ret.ToString();
		}
		#endregion //ICallBackResponseRenderer Members

		#endregion // RenderHtmlAtIndex

		#region GetNumberOfHtmls

		#region ICallBackResponseRenderer Members
		int Infragistics.WebUI.Shared.ICallBackResponseRenderer.GetNumberOfHtmls()
		{
			if ( this.callBackTabs == null )
				this.FillCallBackTabs();

			// callBackTabs is filled lazily, on the first request for either the count or a pane.
			return callBackTabs == null ? 0 : callBackTabs.Length;
		}
		#endregion //ICallBackResponseRenderer Members

		#endregion // GetNumberOfHtmls

		#endregion // IsCallBackTab_fillList

		#region IProvideAppStyling Members

		[LocalizedCategory("LC_AppStyling")]
		[DefaultValue( Infragistics.WebUI.Shared.DefaultableBoolean.Default )]
		[LocalizedDescription("LD_UltraWebTab_P_EnableAppStyling")]
		public Infragistics.WebUI.Shared.DefaultableBoolean EnableAppStyling
		{
			get
			{
				object obj = this.ViewState[UltraWebTab.EnableAppStylingID];
				if ( obj is Infragistics.WebUI.Shared.DefaultableBoolean == false )
					return Infragistics.WebUI.Shared.DefaultableBoolean.Default;

				return (Infragistics.WebUI.Shared.DefaultableBoolean)obj;
			}
			set
			{
				// The cached class strings and app-styling decision depend on this value, so both
				// are dropped.
				this.ViewState[UltraWebTab.EnableAppStylingID] = value;

				this.cssStrings = null;
				this.isAppStyling = 0;
			}
		}

		[LocalizedCategory("LC_AppStyling")]
		[DefaultValue("")]
		[LocalizedDescription("LD_UltraWebTab_P_StyleSetName")]
		[Editor("Infragistics.WebUI.Design.StyleSetNameEditor, Pelvalio.WebUI.Design.v8.3" + Infragistics.WebUI.Shared.AssemblyRef.AssemblyRefString, typeof( System.Drawing.Design.UITypeEditor ) )]
		public string StyleSetName
		{
			get
			{
				object obj = this.ViewState[UltraWebTab.StyleSetNameID];

				if ( obj is string == false )
					return string.Empty;

				return (string)obj;
			}
			set
			{
				// Setting the same value does nothing, so the parsed style cache survives
				// redundant assignments.
				if ( this.StyleSetName == value )
					return;

				this.parsedStyles = null;

				this.ViewState[UltraWebTab.StyleSetNameID] = value;
			}
		}

		[LocalizedCategory("LC_AppStyling")]
		[DefaultValue("")]
		[LocalizedDescription("LD_UltraWebTab_P_StyleSetPath")]
		public string StyleSetPath 
		{
			get
			{
				object obj = this.ViewState[UltraWebTab.StyleSetPathID];

				if ( obj is string == false )
					return string.Empty;

				return (string)obj;
			}
			set
			{
				if ( this.StyleSetPath == value )
					return;

				this.parsedStyles = null;

				this.ViewState[UltraWebTab.StyleSetPathID] = value;
			}
		}

		string Infragistics.WebUI.Shared.IProvideAppStyling.StyleSheetFileName
		{
			get
			{
				return DefaultStyleSheetFileName;
			}
			set
			{
			}
		}

		Infragistics.WebUI.Shared.ParsedStyleCollection Infragistics.WebUI.Shared.IProvideAppStyling.ParsedStyles
		{
			get
			{
				return this.parsedStyles;
			}
			set
			{
				this.parsedStyles = value;
			}
		}

		string Infragistics.WebUI.Shared.IProvideAppStyling.StylePrefix
		{
			get
			{
				return StylePrefixStr;
			}
			set
			{
			}
		}

		void Infragistics.WebUI.Shared.IProvideAppStyling.DesignRefresh(bool enableAppStyling, string styleSetName, string styleSetPath)
		{
			if ( this.agent != null )
				this.agent.HandleDesignRefresh(enableAppStyling, styleSetName, styleSetPath);
		}

		string Infragistics.WebUI.Shared.IProvideAppStyling.ResolveImageUrl(string url)
		{
			if ( this.agent == null )
				return "";

			return this.agent.ResolveImageUrl( url );
		}

		string Infragistics.WebUI.Shared.IProvideAppStyling.StyleSetPathResolved
		{
			get
			{
				if ( this.agent == null )
					return "";

				return agent.StyleSetPathResolved;
			}
		}

		void Infragistics.WebUI.Shared.IProvideAppStyling.InitializeStyles()
		{
			if ( this._init1PreRender2 == 0 )
				this.OnInit( null );

			if ( this.agent == null || this.IsAppStyling == false )
				return;

			this.agent.HandleAppStylingInitializeStyles();

			// ensure that the renderer has been "rendered"
			RendererBase r = this.GetRenderer();

			r.InitStyles();

			// The style name is offset by the renderer's orientation, so each orientation gets its
			// own app-styling entry.
			this.agent.StyleInfoName = (Infragistics.WebUI.Shared.AppStyling.StyleInfoNames)((int)Infragistics.WebUI.Shared.AppStyling.StyleInfoNames.UltraWebTab + r.orient);

			// Rounded images shift the tab roles by a fixed offset. Default, hover, selected and
			// disabled then use selectedOffset plus 0 to 3.
			int selectedOffset = AppStyleIds.Default;
			if ( r.rounded != 0 )
			{
				selectedOffset = 7;

				// With rounded images, each state's image is written into that state's internal
				// rules as a background URL.
				string img = this.rp.RoundedImage.NormalImage;
				if ( img.Length > 0 )
					this.rp.DefaultTabStyle.InternalRules = string.Format( System.Globalization.CultureInfo.InvariantCulture, "background-image:url({0});", r.ImagePath(img, null) );

				img = this.rp.RoundedImage.HoverImage;
				if ( img.Length > 0 )
					this.rp.HoverTabStyle.InternalRules = string.Format( System.Globalization.CultureInfo.InvariantCulture, "background-image:url({0});", r.ImagePath(img, null) );

				img = this.rp.RoundedImage.SelectedImage;
				if ( img.Length > 0 )
					this.rp.SelectedTabStyle.InternalRules = string.Format( System.Globalization.CultureInfo.InvariantCulture, "background-image:url({0});", r.ImagePath(img, null) );

				img = this.rp.RoundedImage.DisabledImage;
				if ( img.Length > 0 )
					this.rp.DisabledTabStyle.InternalRules = string.Format( System.Globalization.CultureInfo.InvariantCulture, "background-image:url({0});", r.ImagePath(img, null) );
			}

			// get the array of appstyling styles for the tabs
			ArrayList tabStyles = new ArrayList();

			foreach ( TabItem item in this.Tabs )
			{
				Style style = item.style;

				item.cssNames = null;
				if ( Infragistics.WebUI.Shared.Style.IsDataPossible( style ) )
					tabStyles.Add( new AppStyleItem(item, style, AppStyleIds.Default) );

				Tab tab = item as Tab;

				if ( tab != null )
				{
					style = tab.hoverStyle;
					if ( Infragistics.WebUI.Shared.Style.IsDataPossible( style ) )
						tabStyles.Add( new AppStyleItem(tab, style, AppStyleIds.Hover) );

					style = tab.selectedStyle;
					if ( Infragistics.WebUI.Shared.Style.IsDataPossible( style ) )
						tabStyles.Add( new AppStyleItem(tab, style, AppStyleIds.Selected) );

					style = tab.disabledStyle;
					if ( Infragistics.WebUI.Shared.Style.IsDataPossible( style ) )
						tabStyles.Add( new AppStyleItem(tab, style, AppStyleIds.Disabled) );
				}
			}

			// A copy of the control style is registered, so app styling doesn't change
			// ControlStyle itself.
			Style debugStyle = new Style(false);
			debugStyle.CopyFrom( this.ControlStyle );

			this.agent.InitializeStyleRole( debugStyle, AppStyleRoles.Default );
			this.agent.InitializeStyleRole( this.DefaultTabStyle, selectedOffset );
			this.agent.InitializeStyleRole( this.HoverTabStyle, selectedOffset+1 );
			this.agent.InitializeStyleRole( this.SelectedTabStyle, selectedOffset+2 );
			this.agent.InitializeStyleRole( this.DisabledTabStyle, selectedOffset+3 );
			this.agent.InitializeStyleRole( this.DefaultTabSeparatorStyle, AppStyleRoles.SeparatorStyle );

			if ( r.buttonStyles > 0 ) // WARNING: THIS MUST BE KEPT IN SYNC WITH THE HX PB!
			{
				this.agent.InitializeStyleRole( this.ScrollButtons.Style, AppStyleRoles.ButtonStyle );
				this.agent.InitializeStyleRole( this.ScrollButtons.HoverStyle, AppStyleRoles.ButtonHoverStyle );
				this.agent.InitializeStyleRole( this.ScrollButtons.PressedStyle, AppStyleRoles.ButtonPressedStyle );
				this.agent.InitializeStyleRole( this.ScrollButtons.DisabledStyle, AppStyleRoles.ButtonDisabledStyle );
			}

			// have the agent prepopulate its list of css style strings for each of the styles
			foreach ( AppStyleItem item in tabStyles )
				this.agent.InitializeStyle( item.Style, item.StyleID * 10 + 1 );

			// fill up an array of css style strings
			if ( this.cssStrings == null )
				this.cssStrings = new string[12];

			this.cssStrings[1] = this.agent.GetStyleClassString( 1 );
			this.cssStrings[0] = this.agent.GetStyleClassString( debugStyle );
			this.cssStrings[2] = this.agent.GetStyleClassString( this.DefaultTabStyle );
			this.cssStrings[3] = this.agent.GetStyleClassString( this.HoverTabStyle );
			this.cssStrings[4] = this.agent.GetStyleClassString( this.SelectedTabStyle );
			this.cssStrings[5] = this.agent.GetStyleClassString( this.DisabledTabStyle );
			this.cssStrings[6] = this.agent.GetStyleClassString( this.DefaultTabSeparatorStyle );
			if ( r.rounded != 0 )
				this.cssStrings[7] = this.agent.GetStyleClassString( AppStyleIds.Images );
			if ( r.buttonStyles > 0 ) // WARNING: THIS MUST BE KEPT IN SYNC WITH THE HX PB!
			{
				this.cssStrings[8] = this.agent.GetStyleClassString( this.ScrollButtons.Style );
				this.cssStrings[9] = this.agent.GetStyleClassString( this.ScrollButtons.HoverStyle );
				this.cssStrings[10] = this.agent.GetStyleClassString( this.ScrollButtons.PressedStyle );
				this.cssStrings[11] = this.agent.GetStyleClassString( this.ScrollButtons.DisabledStyle );
			}

			// now fill the arrays of css style strings for each tab, based on the style id for the tab's style
			foreach ( AppStyleItem item in tabStyles )
			{
				TabItem styledItem = item.Item;
				if ( styledItem.cssNames == null )
					styledItem.cssNames = new string[AppStyleIds.Disabled+1];

				styledItem.cssNames[item.StyleID] = this.agent.GetStyleClassString( item.Style );
			}
		}

		private int isAppStyling;

		internal bool IsAppStyling
		{
			get 
			{ 
				// Cached as 1 or -1 after the first check. The EnableAppStyling setter resets it
				// to 0. App styling needs an agent, no explicit False, and the DHTML renderer.
				if ( this.isAppStyling == 0 )
				{
					if ( this.agent != null && this.EnableAppStyling != Infragistics.WebUI.Shared.DefaultableBoolean.False
						&& this.agent.EnableAppStylingResolved && this.GetRenderer() is DhtmlRenderer )
						this.isAppStyling = 1;
					else
						this.isAppStyling = -1;
				}
				
				return this.isAppStyling > 0;
			}
		}

		#region IGlobalCssRegistration Members

		void Infragistics.WebUI.Shared.IGlobalCssRegistration.GlobalCssAppend(StringBuilder cssItems)
		{
			// Global CSS is appended once, and only when app styling isn't providing class
			// strings.
			if ( this.globalCssRendered || this.cssStrings != null || this.IsAppStyling )
				return;

			this.globalCssRendered = true;

			DhtmlRenderer r = this.GetRenderer() as DhtmlRenderer;

			if ( r == null )
				return;

			r.InitStyles();

			r.AppendStyles( cssItems );
		}

		#endregion
		#endregion // IProvideAppStyling Members
	}
}
