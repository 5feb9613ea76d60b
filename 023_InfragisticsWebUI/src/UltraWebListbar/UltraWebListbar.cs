namespace Infragistics.WebUI.UltraWebListbar
{
	using System;
	using System.Collections;
	using System.Collections.Specialized;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Drawing;
	using System.Drawing.Design;
	using System.Text;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;
	using System.Xml;
	using System.Data;
	using Infragistics.WebUI.Design;
	using Infragistics.WebUI.Util.Serialization;
	using Infragistics.WebUI.Shared;
	using Infragistics.WebUI.Shared.AppStyling;
	using Infragistics.WebUI.Shared.Util;
	using Infragistics.WebUI.WebControls;
	using Style = Infragistics.WebUI.Shared.Style;

	/// <summary>
	///		<para>
	///			<see cref="UltraWebListbar"/> is a web server control used to display
	///			a 'navigation menu'.
	///		</para>
	///		<para>
	///			<see cref="UltraWebListbar"/> operates by defining and displaying a
	///			collection of <see cref="Group"/> objects, each of which in turn
	///			contains a collection of <see cref="Item"/> objects. Each
	///			<see cref="Group"/> has a header and expands or collapses to show
	///			or hide its associated <see cref="Item"/> collection. Groups in the
	///			<see cref="UltraWebListbar"/> can also be arranged to look like icons 
	///			as described in <see cref="ViewType"/>.
	///		</para>
	///		<para><b>Multiple Instances:</b><br/></para>
	///		<para>
	///			More than one instance of a <i>UltraWebListbar</i> control can be placed on a page.
	///		</para>
	///	</summary>
	[ ToolboxData( "<{0}:UltraWebListbar runat=server></{0}:UltraWebListbar>" )
	, DefaultProperty( "Groups" )
	, DefaultEvent( "GroupClicked" )
	, Designer( "Infragistics.WebUI.UltraWebListbar.Design.UltraWebListbarDesigner, Pelvalio.WebUI.UltraWebListbar.v8.3.Design, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb" )
	, Infragistics.WebUI.Shared.UltraLicense("UltraWebListbar")
	, LicenseProvider(typeof(Infragistics.WebUI.Shared.UltraLicenseProvider))
	, IntellisenseTargetNamespace( "http://schemas.infragistics.com/ASPNET/WebControls/UltraWebListbar" )
	]
	public class UltraWebListbar
		: WebControl, IPostBackEventHandler, IPostBackDataHandler, Infragistics.WebUI.Shared.IUltraLicensedComponent, INamingContainer, IGetClientSideEvents, IProvideDesignTimeHtml, ISupportPresetSerialization, IProvideImageDirectoryResolution, IProvideAppStyling
	{
		#region Member Variables

		// Group expanded event delegate
		private GroupExpandedEventHandler onGroupExpandedDelegate;

		// Group collapsed event delegate
		private GroupCollapsedEventHandler onGroupCollapsedDelegate;

		// Item clicked event delegate
		private ItemClickedEventHandler onItemClickedDelegate;

		// Group clicked event delegate
		private GroupClickedEventHandler onGroupClickedDelegate;

		// Listbar javascript files filename fields

		internal const string JS_FileNameDef = "ig_weblistbar2_2.js";
		internal const string JS_FileNameASC = "ig_weblistbarASC.js";
		internal const string JS_FileNameIE4 = "ig_weblistbarIE4.js";
		internal const string JS_FileNameNS4 = "ig_weblistbarNS4.js";
		internal const string JS_FileNameCommon = null;
		internal const string JS_FileName = "";
		internal const string JS_Path = "Infragistics.WebUI.UltraWebListbar.js.";

		// Up/down arrow images

		internal const string IMG_Expanded = "Infragistics.WebUI.UltraWebListbar.img.uparrows_white.gif";
		internal const string IMG_ExpandedActual = "uparrows_white.gif";
		internal const string IMG_Collapsed = "Infragistics.WebUI.UltraWebListbar.img.downarrows_white.gif";
		internal const string IMG_CollapsedActual = "downarrows_white.gif";

		// Preset filter document

		private XmlDocument filterDoc;

		// Render properties

		internal RenderProps rp;

		// license object

		private UltraLicense license;

		// Renderer object

		private LbarRendererBase renderer;
		
		/// <summary>
		/// Ordered list of group indices that are visible.
		/// </summary>
		internal ArrayList visibleIndicies;
		internal bool TrialShown;
		internal PostChange postChangeValidate;
		internal PostChange postChangeGroupState;
		private Group postChangeSelectedGroupObject;
		private PostChange postChangeSelectedGroup;        
		private PostChange postChangeSelectedItem;
		private Item postChangeSelectedItemObject;
		private int designModeFlag;

		internal WebAgent agent;
		private ParsedStyleCollection parsedStyles;
		internal string[] cssStrings;
		private int isAppStyling;
		bool mergeStyle;
		private bool upLevel = true;

		private static Unit BarWidthDefault = Unit.Percentage(100);

		#endregion //Member Variables

		#region Properties
		
		#region Public
		
			#region About

		/// <summary>
		/// Returns an informational 'splash screen' for <see cref="UltraWebListbar"/>, available at design time only.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never)
		, Editor("Infragistics.WebUI.Shared.AboutDialogEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))
		, DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )
		, ParenthesizePropertyName(true)
		, LocalizedCategory("LC_Design")
		, DesignOnly(true) 
		, LocalizedDescription("LD_UltraWebListbar_P_Aboutgetreturn")
        ]
		public object About { get { return null; } }
			#endregion //About

			#region BorderStyle , BorderWidth

		/// <summary>
		/// Gets or sets the style of the border surrounding the control. 
		/// </summary>
		[NotifyParentProperty(true)]
		public override BorderStyle BorderStyle 
		{
			get
			{
				return base.BorderStyle;
			}
			set
			{
				base.BorderStyle = value;
			}
		}

		/// <summary>
		/// Gets or sets the width of the border around the control.
		/// </summary>
		[ NotifyParentProperty(true),
			DefaultValue( typeof( Unit ), "4px" )]
		public override Unit BorderWidth 
		{
			get
			{
				return base.BorderWidth;
			}
			set
			{
				base.BorderWidth = value;
			}
		}
		
		/// <summary>
		/// DesignTime ViewState serialization support.
		/// </summary>
		protected bool ShouldSerializeBorderWidth()
		{
			return true;
		}
		/// <summary>
		/// DesignTime ViewState serialization support.
		/// </summary>
		protected bool ShouldSerializeBorderStyle()
		{
			return this.BorderStyle != BorderStyle.NotSet;
		}
		
		#endregion //BorderStyle , BorderWidth

			#region SelectedItem
		/// <summary>
		/// Gets or sets the currently selected <see cref="Item"/>.
		/// </summary>
		[ LocalizedDescription("LD_UltraWebListbar_P_SelectedItem")
		, NotifyParentProperty(true)
		, DefaultValue( null )
		, Browsable(false)
		]
		public Item SelectedItem
		{
			get
			{
				return rp.SelectedItem;
			}
			set
			{
				// for use in a postback, record whether the value of SelectedItem has changed
				if ( this.postChangeValidate == Infragistics.WebUI.UltraWebListbar.PostChange.On )
				{
					this.postChangeSelectedItem = value == rp.SelectedItem ? PostChange.Same : PostChange.On;
				}

				// if viewType is explorer bar, need to take group into account 
				if (this.ViewType == ViewType.ExplorerBar) 
				{
					rp.SelectedGroup = value == null ? 0 : value.ownerItems.ownerGroup.Control.Groups.IndexOf(value.ownerItems.ownerGroup);
				}

				// set SelectedItem property
				rp.SelectedItem = value;

				// for use in a postback, record the changed Item object
				if ( this.postChangeValidate == Infragistics.WebUI.UltraWebListbar.PostChange.On &&
					this.postChangeSelectedItem == PostChange.On )
				{
					 this.postChangeSelectedItemObject = rp.SelectedItem;
				}
			}
		}
		#endregion //SelectedItem

		#region PostBackItem
		internal bool PostBackItem
		{
			get
			{
				return this.rp.AutoPostBack.ItemClicked && this.onItemClickedDelegate != null;
			}
		}
		#endregion //PostBackItem
		
		#region PostBackGroup
		internal bool PostBackGroup
		{
			get
			{
				return this.rp.AutoPostBack.GroupClicked && this.onGroupClickedDelegate != null;
			}
		}
		#endregion //PostBackGroup
		
		#region PostBackGroupCollapsed
		internal bool PostBackGroupCollapsed
		{
			get
			{
				return this.rp.AutoPostBack.GroupCollapsed && this.onGroupCollapsedDelegate != null;
			}
		}
		#endregion //PostBackGroupCollapsed

		#region PostBackGroupExpanded
		internal bool PostBackGroupExpanded
		{
			get
			{
				return this.rp.AutoPostBack.GroupExpanded && this.onGroupExpandedDelegate != null;
			}
		}
		#endregion //PostBackGroupExpanded

		#region DefaultGroupStyle
		/// <summary>
		/// Gets or sets the <see cref="Shared.Style"/> object applied to Group headers unless
		/// overridden at the group level.
		/// </summary>
		[ LocalizedDescription("LD_UltraWebListbar_P_DefaultGroupStyle")
		, NotifyParentProperty(true)
		, LocalizedCategory("LC_Default Group")
		, DesignerSerializationVisibility( DesignerSerializationVisibility.Content )
		, PersistenceMode( PersistenceMode.InnerProperty )
		, TypeConverter(typeof(ExpandableObjectConverter) )
		, Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))
		, DefaultValue( null )
		]
		public Style DefaultGroupStyle
		{
			get 
			{
				return this.rp.DefaultGroupStyle;
			}
			set
			{
				this.rp.DefaultGroupStyle = value;
			}
		}
		
		#endregion //DefaultGroupStyle
        
		#region ImageDirectory
		/// <summary>
		/// Image Directory
		/// </summary>
		[ LocalizedDescription("LD_UltraWebListbar_P_ImageDirectory")
		, NotifyParentProperty(true)
		, DefaultValue( "" )
		, UrlProperty
		, LocalizedCategory("LC_Behavior")
		]
		public string ImageDirectory
		{
			get {return this.rp.ImageDirectory;}
			set {this.rp.ImageDirectory = value;}
		}
		#endregion //ImageDirectory
		#region ImageDirectoryResolved
		/// <summary>
		/// Returns the image directory path resolved to point to the actual location.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string ImageDirectoryResolved
		{
			get
			{
				return ClientScript.ResolveImageDirectory(this.ImageDirectory, this);
			}
		}
		#endregion //ImageDirectoryResolved

		#region IProvideImageDirectoryResolution Members
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		string IProvideImageDirectoryResolution.ResolveImageUrl(string url)
		{
			if (url == null || url.Length == 0)
				return url;

			string path = url;
			string directory = this.ImageDirectory;
			char first = path[0];
			if (directory != null && directory.Length > 0 && first != '~' && first != '.')
			{
				directory = ClientScript.ResolveImageDirectory(directory, this);
				path = url.Replace("\\", "/");
				if (path[0] == '/')
					path = path.Substring(1);
				return directory + path;
			}
			return ClientScript.ResolveUrl(url, this);
		}

		string IProvideImageDirectoryResolution.ResolveImageResourceUrl(string path)
		{
			if (this.Page == null)
				return path;
			return this.Page.ClientScript.GetWebResourceUrl(this.GetType(), path);
		}

		string IProvideImageDirectoryResolution.ResolveImageResourceUrl(Type type, string path)
		{
			if (this.Page == null)
				return path;
			return this.Page.ClientScript.GetWebResourceUrl(type, path);
		}
		#endregion //IProvideImageDirectoryResolution Members

		#region KeepInView
		/// <summary>
		/// <see cref="KeepInView"/>: Determines whether the listbar group is removed from view completely or minimized to keep the header visible
		/// </summary>
		[ LocalizedDescription("LD_UltraWebListbar_KeepInView")
		, NotifyParentProperty(true)
		, DefaultValue( KeepInView.No )
		, LocalizedCategory("LC_Behavior")
		]
		public KeepInView KeepInView
		{
			get {return this.rp.KeepInView; }
			set {this.rp.KeepInView = value; }
		}
		#endregion //KeepInView
		
		#region GroupExpandEffect
		/// <summary>
		/// <see cref="GroupExpandEffect"/>:Type of animation to use when expanding/collapsing <see cref="UltraWebListbar"/> group.
		/// </summary>
		[ LocalizedDescription("LD_UltraWebListbar_P_GroupExpandEffect")
		, NotifyParentProperty(true)
		, DefaultValue( ExpandEffect.Slide )
		, LocalizedCategory("LC_Behavior")
		]
		public ExpandEffect GroupExpandEffect
		{
			get {return this.rp.GroupExpandEffect; }
			set {this.rp.GroupExpandEffect = value; }
		}
		#endregion //GroupExpandEffect
		
		#region HeaderClickAction
		/// <summary>
		/// <see cref="HeaderClickAction"/>:type of action that will be performed on single click of 
		/// <see cref="Group"/> header
		/// </summary>
		[ LocalizedDescription("LD_UltraWebListbar_P_HeaderClickAction")
		, NotifyParentProperty(true)
		, DefaultValue( HeaderClickAction.ExpandOnDoubleClick )
		, LocalizedCategory("LC_Behavior")
		]
		public HeaderClickAction HeaderClickAction
		{
			get {return this.rp.HeaderClickAction; }
			set {this.rp.HeaderClickAction = value; }
		}
		#endregion //HeaderClickAction

		#region ViewType
		/// <summary>
		/// Gets or sets the type of control layout (Listbar, ExplorerBar, etc.).
		/// </summary>
		[ LocalizedDescription("LD_UltraWebListbar_P_ViewType")
		, LocalizedCategory("LC_Behavior")
		, DefaultValue( ViewType.Listbar )
		]
		public ViewType ViewType
		{
			get
			{
				object o = this.ViewState[ViewTypeID];

				return ( o is ViewType ) ? (ViewType)o : ViewType.Listbar;
			}
			set
			{
				this.ViewState[ViewTypeID] = value;
			}
		}
		private const string ViewTypeID = "C0";
		#endregion //ViewType

		#region Section508Compliant
		/// <summary>
		/// Specifies whether or not the control should render accessibility information such as tabIndex 
		/// and accesskey.
		/// </summary>
		[ LocalizedDescription("LD_UltraWebListbar_P_Section508Compliant")
		, NotifyParentProperty(true)
		, DefaultValue( false )
		, LocalizedCategory("LC_Behavior")
		]
		public bool Section508Compliant
		{
			get {return this.rp.Section508Compliant; }
			set {this.rp.Section508Compliant = value; }
		}
		#endregion //Section508Compliant

		#region DefaultGroupHeaderAppearance
		/// <summary>
		/// DefaultGroupHeaderAppearance property.
		/// </summary>
		[ LocalizedDescription("LD_UltraWebListbar_P_DefaultGroupHeaderAppearance")
		, LocalizedCategory("LC_Default Group")
		, NotifyParentProperty(true)
		, DesignerSerializationVisibility( DesignerSerializationVisibility.Content )
		, PersistenceMode( PersistenceMode.InnerProperty )
		, TypeConverter(typeof(ExpandableObjectConverter) )
		]
		public HeaderAppearance DefaultGroupHeaderAppearance
		{
			get 
			{
				return this.rp.DefaultGroupHeaderAppearance;
			}
			set
			{
				this.rp.DefaultGroupHeaderAppearance = value;
			}
		}
		#endregion //DefaultGroupHeaderAppearance

		#region GroupSpacing
		/// <summary>
		/// GroupSpacing
		/// </summary>
		[ LocalizedDescription("LD_UltraWebListbar_P_GroupSpacing")
		, DefaultValue( typeof( Unit ), "" )
		, LocalizedCategory("LC_Behavior")
		]
		public Unit GroupSpacing
		{
			get 
			{
				return rp.GroupSpacing;
			}
			set
			{
				rp.GroupSpacing = value;
			}
		}
		#endregion //GroupSpacing

		#region AllowGroupMoving
		/// <summary>
		/// AllowGroupMoving
		/// </summary>
		[ LocalizedDescription("LD_UltraWebListbar_P_AllowGroupMoving")
		, NotifyParentProperty(true)
		, DefaultValue( AllowGroupMoving.None )
		, LocalizedCategory("LC_Behavior")
		]
		public AllowGroupMoving AllowGroupMoving
		{
			get 
			{
				return rp.AllowGroupMoving;
			}
			set
			{
				rp.AllowGroupMoving = value;
			}
		}
		#endregion //AllowGroupMoving

		#region MergeStyles

		/// <summary>
		/// <see cref="MergeStyles"/>
		/// Determines whether the formatting from the default style sheet class applied by the Web listbar is
		/// merged with the formatting from intermediate <see cref="Group"/> or <see cref="Item"/> 
		/// style sheet classes.
		/// </summary>
		[ NotifyParentProperty(true)
		, DefaultValue(false)
		, LocalizedCategory("LC_Appearance")
		, LocalizedDescription("LD_UltraWebListbar_P_MergeStyles")
		]
		public bool MergeStyles
		{
			get { return this.rp.MergeStyles; }
			set { this.rp.MergeStyles = value; }
		}
		#endregion //MergeStyles

		#region SetDefaultListbarStyles & SetDefaultExplorerBarStyles
		/// <summary>
		/// SetDefaultListbarStyles
		/// </summary>
		public void SetDefaultListbarStyles()
		{
			rp.SetDefaultListbarStyles();
		}
		/// <summary>
		/// SetDefaultExplorerBarStyles
		/// </summary>
		public void SetDefaultExplorerBarStyles()
		{
			rp.SetDefaultExplorerBarStyles();
		}
		#endregion //SetDefaultListbarStyles & SetDefaultExplorerBarStyles

		#region NoWrap
		/// <summary>
		/// Specifies whether a text should wrap within <see cref="UltraWebListbar"/>
		/// </summary>
		[ LocalizedDescription("LD_UltraWebListbar_P_NoWrap")
		, NotifyParentProperty(true)
		, DefaultValue( false )
		, LocalizedCategory("LC_Behavior")
		]
		public bool NoWrap
		{
			get
			{
				return this.rp.NoWrap;
			}
			set
			{
				this.rp.NoWrap = value;
			}
		}
		#endregion //NoWrap

		#region JavaScriptFileNameCommon
		/// <summary>
		/// Returns/sets the common JavaScript file to be loaded
		/// </summary>
		[ LocalizedDescription("LD_UltraWebListbar_P_JavaScriptFileNameCommon")
		, NotifyParentProperty(true)
		, DefaultValue( null )
		, LocalizedCategory("LC_JavaScriptFiles")
		]
		public string JavaScriptFileNameCommon
		{
			get {return this.rp.JavaScriptFileNameCommon;}
			set {this.rp.JavaScriptFileNameCommon = value;}
		}
		#endregion //JavaScriptFileNameCommon
		
		#region JavaScriptFilename
		/// <summary>
		/// Javascript filename to be used.  Leave blank to use built-in browser-dependent names.
		/// </summary>
		[ LocalizedDescription("LD_UltraWebListbar_P_JavaScriptFilename")
		, NotifyParentProperty(true)
		, DefaultValue( "" )
		, LocalizedCategory("LC_JavaScriptFiles")
		]
		public string JavaScriptFilename
		{
			get {return this.rp.JavaScriptFileName;}
			set {this.rp.JavaScriptFileName = value;}
		}
		#endregion //JavaScriptFilename
		
		#region BrowserTarget
		/// <summary>
		/// Sets/returns the browser target type, whether upLevel or downLevel.
		/// </summary>
		[ LocalizedDescription("LD_UltraWebListbar_P_BrowserTarget")
		, DefaultValue(typeof(Infragistics.WebUI.UltraWebListbar.BrowserTarget), "Auto")
		, LocalizedCategory("LC_Behavior")
		]
		public Infragistics.WebUI.UltraWebListbar.BrowserTarget BrowserTarget
		{
			get {return this.rp.BrowserTarget;}
			set {this.rp.BrowserTarget = value;}
		}
		#endregion //BrowserTarget
		
		#region ClientSideEvents
		/// <summary>
		/// Returns the object that exposes properties which can be used to specify Javascript event handler names.
		/// </summary>
		[ LocalizedDescription("LD_UltraWebListbar_P_ClientSideEvents")
		, LocalizedCategory("LC_Behavior")
		, DesignerSerializationVisibility( DesignerSerializationVisibility.Content )
		, PersistenceMode( PersistenceMode.InnerProperty )
		, TypeConverter(typeof(ExpandableObjectConverter) )
		]
		public ClientSideEvents ClientSideEvents
		{
			get {return this.rp.ClientSideEvents;}
		}

		/// <summary>
		/// DesignTime Viewstate serialization logic
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeClientSideEvents()
		{
			return ! this.rp.ClientSideEvents.IsEmpty();
		}

		/// <summary>
		/// Resets the ClientSideEvents property.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public void ResetClientSideEvents()
		{
			this.rp.ClientSideEvents.Reset();
			Infragistics.WebUI.Shared.Style.UpdateDesigner( this, "ClientSideEvents" );
		}
		#endregion //ClientSideEvents

		#region RenderAnchors
		/// <summary>
		/// RenderAnchors
		/// </summary>
		[ LocalizedDescription("LD_UltraWebListbar_P_RenderAnchors")
		, DefaultValue( false )
		, LocalizedCategory("LC_Behavior")
		]
		public bool RenderAnchors
		{
			get {return this.rp.RenderAnchors;}
			set {this.rp.RenderAnchors = value;}
		}
		#endregion
		
		#region ImageTextAlign
		/// <summary>
		/// Aligns the image icon relative to text.
		/// </summary>
		[ LocalizedCategory("LC_Appearance")
		, LocalizedDescription("LD_UltraWebListbar_P_ImageTextAlign")
		, DefaultValue( typeof( ImageTextAlign )
						      , "middle" )
		]
		public ImageTextAlign ImageTextAlign
		{
			get
			{
				return this.rp.ImageTextAlign;
			}
			set
			{
				this.rp.ImageTextAlign = value;
			}
		}
		#endregion //ImageTextAlign
	
		#region DefaultItemStyle
		/// <summary>
		/// Gets or sets the Style object applied to new Items.
		/// </summary>
		[ LocalizedCategory("LC_Default Item")
		, LocalizedDescription("LD_UltraWebListbar_P_DefaultItemStyle")
		, TypeConverter(typeof(ExpandableObjectConverter) )
		, DesignerSerializationVisibility( DesignerSerializationVisibility.Content )
		, PersistenceMode( PersistenceMode.InnerProperty )
		, Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))
		, DefaultValue( null )
		]
		public Style DefaultItemStyle
		{
			get 
			{
				return this.rp.DefaultItemStyle;
			}
			set
			{
				this.rp.DefaultItemStyle = value;
			}
		}
		#endregion //DefaultItemStyle

		#region DefaultItemSelectedStyle
		/// <summary>
		/// Gets or sets the Style object of the selected item.
		/// </summary>
		[ LocalizedCategory("LC_Default Item")
		, LocalizedDescription("LD_UltraWebListbar_P_DefaultItemSelectedStyle")
		, DesignerSerializationVisibility( DesignerSerializationVisibility.Content )
		, PersistenceMode( PersistenceMode.InnerProperty )
		, TypeConverter(typeof(ExpandableObjectConverter) )
		, Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))
		, DefaultValue( null )
		]
		public Style DefaultItemSelectedStyle
		{
			get 
			{
				return this.rp.DefaultItemSelectedStyle;
			}
			set
			{
				this.rp.DefaultItemSelectedStyle = value;
			}
		}
		#endregion //DefaultItemSelectedStyle

		#region DefaultItemHoverStyle
		/// <summary>
		/// Gets or sets the Style object of the hovered item.
		/// </summary>
		[ LocalizedCategory("LC_Default Item")
		, LocalizedDescription("LD_UltraWebListbar_P_DefaultItemHoverStyle")
		, DesignerSerializationVisibility( DesignerSerializationVisibility.Content )
		, PersistenceMode( PersistenceMode.InnerProperty )
		, TypeConverter(typeof(ExpandableObjectConverter) )
		, Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))
		, DefaultValue( null )
		]
		public Style DefaultItemHoverStyle
		{
			get 
			{
				return this.rp.DefaultItemHoverStyle;
			}
			set
			{
				this.rp.DefaultItemHoverStyle = value;
			}
		}
		#endregion //DefaultItemHoverStyle

		#region DefaultGroupButtonStyle
		/// <summary>
		/// Gets or sets the Style of the group button (only applicable in ExplorerBar view).
		/// </summary>
		[ LocalizedDescription("LD_UltraWebListbar_P_DefaultGroupButtonStyle")
		, LocalizedCategory("LC_Default Group")
		, PersistenceMode( PersistenceMode.InnerProperty )
		, TypeConverter(typeof(ExpandableObjectConverter) )
		, DesignerSerializationVisibility( DesignerSerializationVisibility.Content )
		, Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))
		, DefaultValue( null )
		]
		public Style DefaultGroupButtonStyle
		{
			get 
			{
				return this.rp.DefaultGroupButtonStyle;
			}
			set
			{
				this.rp.DefaultGroupButtonStyle = value;
			}
		}
		#endregion //DefaultGroupButtonStyle

		#region DefaultGroupButtonSelectedStyle
		/// <summary>
		/// Gets or sets the Style of a selected group button (only applicable in ExplorerBar view).
		/// </summary>
		[ LocalizedDescription("LD_UltraWebListbar_P_DefaultGroupButtonSelectedStyle")
		, LocalizedCategory("LC_Default Group")
		, TypeConverter(typeof(ExpandableObjectConverter) )
		, PersistenceMode( PersistenceMode.InnerProperty )
		, DesignerSerializationVisibility( DesignerSerializationVisibility.Content )
		, Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))
		, DefaultValue( null )
		]
		public Style DefaultGroupButtonSelectedStyle
		{
			get 
			{
				return this.rp.DefaultGroupButtonSelectedStyle;
			}
			set
			{
				this.rp.DefaultGroupButtonSelectedStyle = value;
			}
		}
		#endregion //DefaultGroupButtonSelectedStyle

		#region DefaultGroupButtonHoverStyle
		/// <summary>
		/// Gets or sets the Style of a hovered group button (only applicable in ExplorerBar view).
		/// </summary>
		[ LocalizedDescription("LD_UltraWebListbar_P_DefaultGroupButtonHoverStyle")
		, LocalizedCategory("LC_Default Group")
		, DesignerSerializationVisibility( DesignerSerializationVisibility.Content )
		, PersistenceMode( PersistenceMode.InnerProperty )
		, TypeConverter(typeof(ExpandableObjectConverter) )
		, Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))
		, DefaultValue( null )
		]
		public Style DefaultGroupButtonHoverStyle
		{
			get 
			{
				return this.rp.DefaultGroupButtonHoverStyle;
			}
			set
			{
				this.rp.DefaultGroupButtonHoverStyle = value;
			}
		}
		#endregion //DefaultGroupButtonHoverStyle

		#region SelectedGroup
		/// <summary>
		/// Returns/sets the index of the currently selected <see cref="Group"/>.
		/// </summary>
		[ LocalizedDescription("LD_UltraWebListbar_P_SelectedGroup")
		, LocalizedCategory("LC_Appearance")
		, DefaultValue( 0 )
		]
		public int SelectedGroup
		{
			get
			{
				// Clamp selected group to a valid value
				if ( rp.Groups == null || this.Groups[rp.SelectedGroup] == null )
				{
					rp.SelectedGroup = 0;
				}

				return rp.SelectedGroup;
			}
			
			set
			{
				// If selected group is valid, process...
				if (rp.Groups != null && rp.Groups.Count > 0 && rp.Groups.Count - 1 < value || value < 0)
				{
					throw new ArgumentOutOfRangeException( "SelectedGroup", value, "The specified Group does not exist." );
				}

				// for use in a postback, record whether the value of SelectedGroup has changed
				if ( this.postChangeValidate == Infragistics.WebUI.UltraWebListbar.PostChange.On )
				{
					this.postChangeSelectedGroup = value == rp.SelectedGroup ? PostChange.Same : PostChange.On;
				}

				// set SelectedGroup property
				rp.SelectedGroup = value;

				// for use in a postback, record the changed Group object
				if ( this.postChangeValidate == Infragistics.WebUI.UltraWebListbar.PostChange.On &&
					this.postChangeSelectedGroup == PostChange.On )
				{
					this.postChangeSelectedGroupObject = this.Groups[rp.SelectedGroup] ;
				}
			}
		}
		#endregion //SelectedGroup

		#region BarWidth
		/// <summary>
		/// Gets or sets the width of the control. If set to a percentage, then group button 
		/// fill the listbar width, otherwise group button width adjust to fit their content.
		/// </summary>
		[ LocalizedCategory("LC_Appearance")
		, LocalizedDescription("LD_UltraWebListbar_P_BarWidth")
		, DefaultValue( typeof( Unit ), "" )
		]
		public Unit BarWidth
		{
			get 
			{
				object o = ViewState[BarWidthID];

				return o is Unit ? (Unit)o : Unit.Empty;
			}
			set
			{
				ViewState[BarWidthID] = value;
			}
		}
		internal Unit BarWidth2
		{
			get 
			{
				object o = ViewState[BarWidthID];

				return o is Unit && !((Unit)o).IsEmpty ? (Unit)o : BarWidthDefault;
			}
		}
		private const string BarWidthID = "D0";
		#endregion //BarWidth

		#region ItemSelectionStyle
		/// <summary>
		/// Gets or sets the <see cref="ItemSelectionStyle"/> property used in 
		/// the display of the <see cref="Item"/>s in the listbar.
		/// </summary>
		[ LocalizedCategory("LC_Default Item")
		, LocalizedDescription("LD_UltraWebListbar_P_ItemSelectionStyle")
		, DefaultValue( ItemSelectionStyle.FullRowSelection )
		]
		public ItemSelectionStyle ItemSelectionStyle
		{
			get 
			{
				object o = ViewState[ItemSelectionStyleID];

				return o is ItemSelectionStyle ? (ItemSelectionStyle)o : ItemSelectionStyle.FullRowSelection;
			}
			set
			{
				ViewState[ItemSelectionStyleID] = value;
			}
		}
		internal ItemSelectionStyle ItemSelectionStyle2
		{
			get 
			{
				object o = ViewState[ItemSelectionStyleID];

				return o is ItemSelectionStyle && (ItemSelectionStyle)o != ItemSelectionStyle.NotSet ? 
					(ItemSelectionStyle)o : ItemSelectionStyle.FullRowSelection;
			}
		}
		private const string ItemSelectionStyleID = "B0";
		#endregion //ItemSelectionStyle

		#region ItemIconStyle
		/// <summary>
		/// Gets or sets the image size of the individual <see cref="Item"/>s.
		/// </summary>
		[ LocalizedCategory("LC_Default Item")
		, LocalizedDescription("LD_UltraWebListbar_P_ItemIconStyle")
		, DefaultValue( ItemIconStyle.NotSet )
		]
		public ItemIconStyle ItemIconStyle
		{
			get 
			{
				object o = ViewState[ItemIconStyleID];

				return o is ItemIconStyle ? (ItemIconStyle)o : ItemIconStyle.NotSet;
			}
			set
			{
				ViewState[ItemIconStyleID] = value;
			}
		}
		internal ItemIconStyle ItemIconStyle2
		{
			get 
			{
				object o = ViewState[ItemIconStyleID];

				return o is ItemIconStyle && (ItemIconStyle)o != ItemIconStyle.NotSet ? (ItemIconStyle)o : 
					ViewType != ViewType.ExplorerBar ? ItemIconStyle.Small : ItemIconStyle.Large;
			}
		}
		private const string ItemIconStyleID = "A0";
		#endregion //ItemIconStyle

		#region Groups
		/// <summary>
		/// Contains a collection of <see cref="Group"/> objects displayed in the <see cref="UltraWebListbar"/>.
		/// </summary>
		[ LocalizedDescription("LD_UltraWebListbar_P_Groups")
		, PersistenceMode( PersistenceMode.InnerProperty )
		, LocalizedCategory("LC_Data")
		, Editor("Infragistics.WebUI.UltraWebListbar.Design.GroupsEditor, Pelvalio.WebUI.UltraWebListbar.v8.3.Design, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))
		, DefaultValue( "" )
		]
		public Groups Groups
		{
			get { return rp.Groups; }
		}
		#endregion //Groups

		#region AccessKey
		/// <summary>
		/// AccessKey
		/// </summary>
		[ Browsable(false) 
		, EditorBrowsable(EditorBrowsableState.Never) 
		]
		public override string AccessKey 
		{
			get
			{
				return base.AccessKey;
			}
			set
			{
				base.AccessKey = value;
			}
		}
		#endregion //AccessKey

		#region AutoNavigateSelectedItem
		/// <summary>
		/// <see cref="AutoNavigateSelectedItem"/>:if true and page load, web listbar displays highlighted 
		/// only if the highlighted item is an active link
		/// </summary>
		[ LocalizedDescription("LD_UltraWebListbar_P_AutoNavigateSelectedItem")
		, NotifyParentProperty(true)
		, DefaultValue( true )
		, LocalizedCategory("LC_Behavior")
		]
		public bool AutoNavigateSelectedItem
		{
			get {return this.rp.AutoNavigateSelectedItem; }
			set {this.rp.AutoNavigateSelectedItem = value;}
		}
		#endregion //AutoNavigateSelectedItem
		
		#region UseClientID
		/// <summary>
		/// <see cref="UseClientID"/>:if true, dynamic object ids are rendered using ClientID
		/// </summary>
		[ LocalizedDescription("LD_UltraWebListbar_P_UseClientID")
		, NotifyParentProperty(true)
		, DefaultValue( false )
		, LocalizedCategory("LC_Behavior")
		]
		public bool UseClientID
		{
			get {return this.rp.UseClientID; }
			set {this.rp.UseClientID = value;}
		}
		#endregion //UseClientID
		
		#region AutoPostBack
		/// <summary>
		/// Exposes the AutoPostBack settings.
		/// </summary>
		[ LocalizedDescription("LD_UltraWebListbar_P_AutoPostBack")
		, LocalizedCategory("LC_Behavior")
		, PersistenceMode( PersistenceMode.InnerProperty )
		, TypeConverter(typeof(ExpandableObjectConverter) )
		]
		public AutoPostBack AutoPostBack
		{
			get {return this.rp.AutoPostBack;}
		}

		/// <summary>
		/// DesignTime Viewstate serialization logic
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeAutoPostBack()
		{
			return this.rp.autoPostBack != null && !this.rp.autoPostBack.IsEmpty();
		}

		/// <summary>
		/// Resets the AutoPostBack property.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public void ResetAutoPostBack()
		{
			if ( this.rp.autoPostBack != null )
			{
				this.rp.autoPostBack.Reset();
				Infragistics.WebUI.Shared.Style.UpdateDesigner( this, "AutoPostBack" );
			}
		}
		#endregion //AutoPostBack
		#endregion //Public

		#region Internal

		#region GroupFromAddress(string grp): returns a group from an item address
		private Group GroupFromAddress (string grp)
		{
			string tmpClientID = this.ClientID;
			if(this.Parent != null && tmpClientID.StartsWith(String.Format("{0}_",this.Parent.ClientID)))
			{
				tmpClientID = tmpClientID.Remove(0,this.Parent.ClientID.Length + 1);
			}
			grp = grp.Replace(tmpClientID, "x");
			string[] arr = grp.Split(new char[]{'_'});
			return this.Groups[Int16.Parse(arr[1])];
		}
		#endregion //GroupFromAddress(string grp): returns a group from an item address

		#region GroupFromId(string groupId): returns a group from its unique id
		private Group GroupFromId(string groupId)
		{
			string tmpClientID = this.ClientID;
			if(this.Parent != null && tmpClientID.StartsWith(String.Format("{0}_",this.Parent.ClientID)))
			{
				tmpClientID = tmpClientID.Remove(0,this.Parent.ClientID.Length + 1);
			}
			groupId = groupId.Replace(tmpClientID, "x");
			string[] arr = groupId.Split(new char[]{'_'});
			return this.Groups[Int16.Parse(arr[2])];
		}
		#endregion //GroupFromId(string groupId): returns a group from its unique id
		
		#region ItemFromAddress(string itm): returns an item from its address
		private Item ItemFromAddress(string itm)
		{
			string tmpClientID = this.ClientID;
			if(this.Parent != null && tmpClientID.StartsWith(String.Format("{0}_",this.Parent.ClientID)))
			{
				tmpClientID = tmpClientID.Remove(0,this.Parent.ClientID.Length + 1);
			}
			itm = itm.Replace(tmpClientID, "x");
			string[] arr = itm.Split(new char[]{'_'});
			Group g = this.Groups[Int16.Parse(arr[1])];
			return g.Items[Int16.Parse(arr[3])];
		}
		#endregion //ItemFromAddress(string itm): returns an item from its address

		#region IsDesign
		internal bool IsDesign
		{
			get
			{
				if (this.designModeFlag != 0)
					return this.designModeFlag > 0;

				if (this.Site != null && this.Site.DesignMode || this.Page != null && this.Page.Site != null && this.Page.Site.DesignMode)
				{
					this.designModeFlag = 1;
					return true;
				}

				if (this.DesignMode)
				{
					this.designModeFlag = 1;
					return true;
				}

				return false;
			}
		}
		#endregion //IsDesign

		#endregion //Internal

		#endregion //Properties

		#region Methods

		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		public UltraWebListbar()
		{				
			// initialize license object
			this.license = LicenseManager.Validate(typeof(UltraWebListbar), this) as UltraLicense;

			// initilize fields
			this.agent = new WebAgent(this, StyleInfoNames.Border | StyleInfoNames.Colors | StyleInfoNames.Font);
			this.rp = new RenderProps(this);
			this.Height = new Unit("200px");
			this.Width = new Unit("124px");
		}		
		#endregion //Constructor

		#region Dispose
		/// <summary>
		/// Releases the license and disposes the control.
		/// </summary>
		public override void Dispose() 
		{
			if (this.license != null) 
			{
				this.license.Dispose();
				this.license = null;
			}
			base.Dispose();
		}
		#endregion //Dispose

		#region IUltraLicensedComponent.License Member
		Infragistics.WebUI.Shared.UltraLicense Infragistics.WebUI.Shared.IUltraLicensedComponent.License 
		{
			get { return this.license; }
		}
		#endregion

		#region Infragistics.WebUI.Util.Serialization.ISupportPresetSerialization Members

		#region FilterDocument
		XmlDocument Infragistics.WebUI.Util.Serialization.ISupportPresetSerialization.FilterDocument 
		{
			get
			{
				// We only need to load the document once. Once it is loaded, we 
				// can just return it at any time.
				if(this.filterDoc != null)
					return this.filterDoc;

				XmlDocument doc = null;
				System.IO.Stream stream = null;
				XmlTextReader reader = null;

				try
				{	
					stream = typeof(UltraWebListbar).Assembly.GetManifestResourceStream(typeof(UltraWebListbar), "UltraWebListbarPresetMask.xml");
					if (stream == null)
						return null;

					reader = new XmlTextReader(stream);

					if (reader != null)
					{					
						doc = new XmlDocument();
						doc.Load(reader);
					}

					this.filterDoc = doc;
				}
				catch(Exception)
				{
				}
				finally
				{
					if(reader != null)
						reader.Close();
					reader = null;

					if(stream != null)
						stream.Close();
					stream = null;
				}

				return this.filterDoc;
			}
		}
		#endregion //FilterDocument

		#region SavePreset
		/// <summary>
		/// Saves the current settings (preset) to a file.
		/// </summary>
		/// <param name="filePath"></param>
		/// <param name="name"></param>
		/// <param name="desc"></param>
		/// <param name="presetType"></param>
		public void SavePreset(string filePath, string name, string desc, PresetType presetType)
		{
			Infragistics.WebUI.Util.Serialization.Serializer.SavePreset(this,filePath, name,desc,presetType);
		}

		/// <summary>
		/// Saves the current settings (preset) to a text writer.
		/// </summary>
		/// <param name="textWriter"></param>
		/// <param name="name"></param>
		/// <param name="desc"></param>
		/// <param name="presetType"></param>
		public void SavePreset(System.IO.TextWriter textWriter, string name, string desc, PresetType presetType)
		{
			Infragistics.WebUI.Util.Serialization.Serializer.SavePreset(this,textWriter, name,desc,presetType);
		}

		/// <summary>
		/// Saves the current settings (preset) to a stream.
		/// </summary>
		/// <param name="stream"></param>
		/// <param name="name"></param>
		/// <param name="desc"></param>
		/// <param name="presetType"></param>
		public void SavePreset(System.IO.Stream stream, string name, string desc, PresetType presetType)
		{
			Infragistics.WebUI.Util.Serialization.Serializer.SavePreset(this,stream, name,desc,presetType);
		}
		#endregion //SavePreset

		#region LoadPreset
		/// <summary>
		/// Loads the preset values from the specified file.
		/// </summary>
		/// <param name="filePath"></param>
		/// <param name="reset">
		/// If true, will reset the value of each property in the object back to its
		/// default state (as if it were just instantiated) before loading the preset.
		/// Otherwise, the properties will only be overwritten if they are specified
		/// in the preset
		/// </param>
		public void LoadPreset(string filePath, bool reset)
		{
			Infragistics.WebUI.Util.Serialization.Serializer.LoadPreset(this, filePath, reset);
		}

		/// <summary>
		/// Loads the preset values from the specified stream.
		/// </summary>
		/// <param name="stream"></param>
		/// <param name="reset">
		/// If true, will reset the value of each property in the object back to its
		/// default state (as if it were just instantiated) before loading the preset.
		/// Otherwise, the properties will only be overwritten if they are specified
		/// in the preset
		/// </param>
		public void LoadPreset(System.IO.Stream stream, bool reset)
		{
			Infragistics.WebUI.Util.Serialization.Serializer.LoadPreset(this, stream, reset);
		}

		/// <summary>
		/// Loads the preset values from the specified reader.
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="reset">
		/// If true, will reset the value of each property in the object back to its
		/// default state (as if it were just instantiated) before loading the preset.
		/// Otherwise, the properties will only be overwritten if they are specified
		/// in the preset
		/// </param>
		public void LoadPreset(System.IO.TextReader reader, bool reset)
		{
			Infragistics.WebUI.Util.Serialization.Serializer.LoadPreset(this, reader, reset);
		}
		#endregion //LoadPreset

		#endregion //Infragistics.WebUI.Util.Serialization.ISupportPresetSerialization Members

		#region Public Events

		#region GroupExpanded
		/// <summary>
		/// <see cref="GroupExpanded"/> is fired when a group expands in a WebListbar control.
		/// </summary>
		public event GroupExpandedEventHandler GroupExpanded {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add 
			{
				this.onGroupExpandedDelegate += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove 
			{
				this.onGroupExpandedDelegate -= value;
			}
		}
		#endregion //GroupExpanded

		#region GroupCollapsed
		/// <summary>
		/// <see cref="GroupCollapsed"/> is fired when a group collapses in a WebListBar control.
		/// </summary>
		public event GroupCollapsedEventHandler GroupCollapsed {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add 
			{
				this.onGroupCollapsedDelegate += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove 
			{
				this.onGroupCollapsedDelegate -= value;
			}
		}
		#endregion //GroupCollapsed

		#region ItemClicked
		/// <summary>
		/// ItemClicked is fired when an item in a WebListbar control is clicked.
		/// </summary>
		public event ItemClickedEventHandler ItemClicked {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add 
			{
				this.onItemClickedDelegate += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove 
			{
				this.onItemClickedDelegate -= value;
			}
		}
		#endregion //ItemClicked
		
		#region GroupClicked
		/// <summary>
		/// GroupClicked is fired when a group in a <see cref="UltraWebListbar"/> control is clicked.
		/// </summary>
		public event GroupClickedEventHandler GroupClicked {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add 
			{
				this.onGroupClickedDelegate += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove 
			{
				this.onGroupClickedDelegate -= value;
			}
		}

		#endregion //GroupClicked

		#endregion //Public Events
		
		#region Private Methods			

		#region ImageTextAlignToString
		internal string ImageTextAlignToString (ImageTextAlign align)
		{
			switch (align)
			{
				case ImageTextAlign.Bottom: return "Bottom";
				case ImageTextAlign.Middle: return "Middle";
				case ImageTextAlign.Top: return "Top";
				case ImageTextAlign.AbsMiddle: return "absmiddle";
				case ImageTextAlign.AbsBottom: return "absbottom";
				default: return "middle";
			}
		}
		#endregion //ImageTextAlignToString

		#region CreateControlStyle

		/// <summary>
		/// Create control style.
		/// </summary>
		protected override System.Web.UI.WebControls.Style CreateControlStyle()
		{
			// the Style object used for the control style is stored in RenderProps
			return this.rp.Style;
		}
		#endregion //CreateControlStyle

		#region IPostBackDataHandler and ViewState/Request lifecycle methods
		#region RaisePostDataChangedEvent
		/// <summary>
		/// Processes the 'changed' event
		/// </summary>
		public virtual void RaisePostDataChangedEvent()
		{
			// If a group object's state changed, fire the appropriate event
			if ( this.postChangeGroupState == PostChange.On )
			{
				foreach (Group group in this.Groups)
				{
					if ( group.postChangeGroupState != PostChange.Off )
					{
						if ( group.postChangeGroupState == PostChange.On ) 
						{
							this.OnGroupExpanded( group );
						}
						else 
						{
							this.OnGroupCollapsed( group );
						}
					}
				}
			}

			// If the SelectedGroup property changed, fire the appropriate event
			if ( this.postChangeSelectedGroup == PostChange.On )
			{
				this.OnGroupClicked (this.postChangeSelectedGroupObject);
			}
			
			// If the SelectedItem property changed, fire the appropriate event
			if ( this.postChangeSelectedItem == PostChange.On )
			{
				this.OnItemClicked (this.postChangeSelectedItemObject);
			}
		}
		#endregion //RaisePostDataChangedEvent

		#region GroupOrder & SelectedIndex

		/// <summary>
		/// Designer.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ), Browsable( false ) ]
		public string GroupOrder
		{
			get
			{
				return string.Empty;
			}
			set
			{
				if ( value == null || value.Length < 3 )
					return;

				string[] array = value.Split('i');

				for ( int i = 0; i < this.Groups.Count; i++ )
				{
					if ( i >= array.Length )
						break;

					if ( array[i].Length == 0 )
						return;

					try
					{
						this.Groups[i].VisibleIndex = Convert.ToInt16( array[i] );
					}
					catch ( System.ArgumentException )
					{}
					catch ( System.FormatException )
					{}
				}
			}
		}

		/// <summary>
		/// Designer.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ), Browsable( false ) ]
		public string SelectedIndex
		{
			get
			{
				return string.Empty;
			}
			set
			{
				if ( value == null || value.Length < 3 )
					return;

				string[] array = value.Split('i');

				if ( array.Length < 2 )
					return;

				int groupIndex = -1;
				int itemIndex = -1;

				try
				{
					groupIndex = Convert.ToInt16( array[0] );
				}
					catch ( System.ArgumentException )
				{}
				catch ( System.FormatException )
				{}

				try
				{
					itemIndex = Convert.ToInt16( array[1] );
				}
				catch ( System.ArgumentException )
				{}
				catch ( System.FormatException )
				{}

				if ( groupIndex < 0 ||
						groupIndex >= this.Groups.Count ||
						itemIndex < 0 )
					return;

				Group group = this.Groups[ groupIndex ];

				if ( itemIndex >= group.Items.Count )
					return;

				// Always set the selected group first because a mistake
				// in the ordering could cause the wrong selected item!!!
				if ( this.postChangeSelectedGroup == PostChange.Off )
					this.SelectedGroup = groupIndex;

				this.SelectedItem = group.Items[ itemIndex ];
			}
		}
		#endregion

		#region Save/Load PostData
		/// <summary>
		/// LoadPostData
		/// </summary>
		/// <param name="postDataKey">postDataKey</param>
		/// <param name="values">values</param>
		public bool LoadPostData(string postDataKey, NameValueCollection values)
		{
			string data = values[this.UniqueID + "_hidden"]; 

			if ( data == null ||  data.Length < 2)
			{
				return false;
			}

			// Generate a viewstate xml document
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;

			try
			{
				doc.LoadXml(System.Web.HttpUtility.UrlDecode(data).Trim());
			}
			catch ( XmlException )
			{
				return false;
			}

			if ( !doc.HasChildNodes )
				return false;

			this.postChangeValidate = PostChange.On;

			UltraWebListbar.ProcessXmlData( doc.FirstChild, this );

			this.postChangeValidate = PostChange.Off;

			return true;
		}
		#endregion //Save/Load PostData
		#endregion //IPostBackDataHandler and ViewState/Request lifecycle methods
		#region ProcessXmlData
		// the state the client keeps in the hidden field: the selection, the group order and each group's expansion
		private static readonly string[] PostedProperties = { "SelectedGroup", "SelectedIndex", "GroupOrder", "Expanded" };

		private static void ProcessXmlData( XmlNode node, object obj )
		{
			// Sanity checks
			if ( node == null || obj == null )
				return;

			if ( obj is IList )
			{
				foreach ( XmlNode tmpNode in node.ChildNodes )
				{
					// Find the number in this node name
					string name = tmpNode.Name;
					int i;
					int len = (name == null) ? 0 : name.Length;
					for (i = -1; ++i < len; )
					{
						if (char.IsDigit(name, i))
							break;
					}
					// If found a number, use it to index the collection
					if ( i < len )
					{
						try
						{
							i = Convert.ToInt32( name.Substring(i) );
						}
						catch ( System.ArgumentException )
						{
							i = -1;
						}
						catch ( System.FormatException )
						{
							i = -1;
						}

						if ( i >= 0 && i < ((IList)obj).Count )
						{
							// Process the sub-document
							ProcessXmlData( tmpNode, ((IList)obj)[i] );
						}
					}
				}
				return;
			}

			// process node's attributes first
			// must be before child nodes because, e.g., an Item object must be
			// created by the Group object containing this node
			if ( node.Attributes != null )
			{
				foreach ( XmlAttribute attr in node.Attributes )
				{
					// get the node's equal property, when it is one of the posted ones
					PropertyDescriptor pi = Array.IndexOf( PostedProperties, attr.Name ) < 0 ? null : TypeDescriptor.GetProperties( obj ).Find( attr.Name, false );

					// if there was an equal, set the new value
					if ( pi != null )
					{
						object attrValue = System.Web.HttpUtility.UrlDecode(attr.Value);
						
						if ( pi.Converter.CanConvertFrom( typeof(string) ) )
						{
							attrValue = pi.Converter.ConvertFromString( (string)attrValue );
						}
						else if ( pi.PropertyType != typeof(object) )
						{
							// ignore any properties that cannot be set from a string
							continue;
						}

						pi.SetValue( obj, attrValue );
					}
				}
			}

			// process node's child nodes
			if ( node.ChildNodes != null )
			{
				// call UltraWebListbar.ProcessXmlData() for each child
				foreach ( XmlNode tmpNode in node.ChildNodes )
				{
					// get the node's equal property
					PropertyDescriptor pi = TypeDescriptor.GetProperties( obj ).Find( tmpNode.Name, false );

					// if there was an equal, call UltraWebListbar.ProcessXmlData()
					if ( pi != null )
					{
						UltraWebListbar.ProcessXmlData( tmpNode, pi.GetValue( obj ) );
					}
				}
			}
		}
		#endregion //ProcessXmlData
		#region IPostBackEventHandler.RaisePostBackEvent
		/// <summary>
		/// RaisePostBackEvent
		/// </summary>
		/// <param name="eventArgument">eventArgument</param>
		public void RaisePostBackEvent(string eventArgument)
		{
			string[] args = eventArgument.Split(':');
			if (args[0] != null) 
			{
				if (args[1] != null && args[1].ToString() == "GroupSelected") 
				{ 
					Group g = GroupFromId(args[0] );

					// If SelectedGroup property changed during postback,
					// don't perform 'click' event (don't want to fire GroupClicked
					// accidentally--can use GroupExpanded/GroupCollapsed)
					if ( this.postChangeSelectedGroup == PostChange.On )
						return;

					this.SelectedGroup = this.Groups.index(g);
					OnGroupClicked(g);

				} 
				else if (args[1] != null && args[1].ToString() == "ItemSelected") 
				{
					Group g = GroupFromAddress(args[0]);
					if(g != null)
					{
						Item i = ItemFromAddress(args[0]);

						// If SelectedItem property changed during postback,
						// don't perform 'click' event (don't want to override
						// possible handler setting SelectedItem to desired value)
						if ( this.postChangeSelectedItem == PostChange.On )
							return;

						// if viewType is listbar, need to take group into account 
						if (this.ViewType == ViewType.Listbar) 
						{
							if (this.SelectedGroup != this.Groups.index(g) && this.postChangeSelectedGroup == PostChange.Off) 
							{
								this.SelectedGroup = this.Groups.index(g);
								OnGroupClicked(g);
							}						
						}
						this.SelectedItem = i;
						OnItemClicked(i);
					}
					else 
					{
						// no group was found for the address, so the
						// SelectedItem is reset
						this.SelectedItem = null;
					}
				} 
				else if (args[1] != null && args[1].ToString() == "GroupExpanded") 
				{
					Group g = GroupFromId(args[0] );
					if ( null == g || g.postChangeGroupState != Infragistics.WebUI.UltraWebListbar.PostChange.Off )
					{
						return;
					}
					g.Expanded = true;
					OnGroupExpanded(g);
				}
				else if (args[1] != null && args[1].ToString() == "GroupCollapsed") 
				{
					Group g = GroupFromId(args[0] );
					if ( null == g || g.postChangeGroupState != Infragistics.WebUI.UltraWebListbar.PostChange.Off )
					{
						return;
					}
					g.Expanded = false;
					OnGroupCollapsed(g);
				}
			}
		}
		#endregion //IPostBackEventHandler.RaisePostBackEvent

		#region TrackViewState
		/// <summary>
		/// TrackViewState
		/// </summary>
		protected override void TrackViewState()
		{
			// if already tracking viewstate, return
			if (this.IsTrackingViewState)
				return;

			// track viewstate
			base.TrackViewState();
			((IStateManager)this.rp).TrackViewState();
		}
		#endregion //TrackViewState

		#region SaveViewState
		/// <summary>
		/// SaveViewState
		/// </summary>
		protected override object SaveViewState()
		{
			object baseState = base.SaveViewState();
			object rpState = ((IStateManager)this.rp).SaveViewState();

			if (baseState != null || rpState != null) 
			{
				return new object[] { baseState, rpState };
			}

			return null;
		}
		#endregion //SaveViewState
		
		#region LoadViewState
		/// <summary>
		/// LoadViewState
		/// </summary>
		/// <param name="savedState">savedState</param>
		protected override void LoadViewState(object savedState)
		{
			object baseState = null;
			object[] allStates = null;

			if (savedState != null) 
			{
				allStates = (object[])savedState;

				if (allStates.Length != 2) 
				{
					throw new ArgumentException(SR.GetString("LE_InvalidViewstate"));
				}

				baseState = allStates[0];
			}

			base.LoadViewState(baseState);

			if (allStates != null && allStates[1] != null) 
			{
				((IStateManager)this.rp).LoadViewState(allStates[1]);
			}

			// initialize back-reference
			rp.UltraWebListbar = this;

			rp.Groups.setReferences(this);
		}
		#endregion //LoadViewState
		#region IGetClientSideEvents Members
		string Infragistics.WebUI.Design.IGetClientSideEvents.GetClientSideControlName()
		{
			// use control ID, not UniqueID
			return this.ID;
		}

		object Infragistics.WebUI.Design.IGetClientSideEvents.GetClientSideEvents()
		{
			return this.ClientSideEvents;
		}
		#endregion
		#region       OnGroupExpanded
		/// <summary>
		/// OnGroupExpanded
		/// </summary>
		/// <param name="group">group</param>
		protected virtual void OnGroupExpanded(Group group)
		{
			if (this.onGroupExpandedDelegate != null) 
			{
				this.onGroupExpandedDelegate(this, new WebListbarGroupEvent(group));
			}
		}
		#endregion //OnGroupExpanded

		#region       OnGroupCollapsed
		/// <summary>
		/// OnGroupCollapsed
		/// </summary>
		/// <param name="group">group</param>
		protected virtual void OnGroupCollapsed(Group group)
		{
			if (this.onGroupCollapsedDelegate != null) 
			{
				this.onGroupCollapsedDelegate(this, new WebListbarGroupEvent(group));
			}
		}
		#endregion //OnGroupCollapsed

		#region OnItemClicked
		/// <summary>
		/// OnItemClicked
		/// </summary>
		/// <param name="item1">item</param>
		protected virtual void OnItemClicked(Item item1)
		{
			if (this.onItemClickedDelegate != null) 
			{
				this.onItemClickedDelegate(this, new WebListbarItemEvent(item1));
			}
		}
		#endregion //OnItemClicked		

		#region OnGroupClicked
		/// <summary>
		/// OnGroupClicked
		/// </summary>
		/// <param name="grp">grp</param>
		protected virtual void OnGroupClicked(Group grp) 
		{
			if (this.onGroupClickedDelegate != null) 
			{
				this.onGroupClickedDelegate(this, new WebListbarGroupEvent(grp));
			}
		}		
		#endregion //OnGroupClicked

		#region       dynamically load correct renderer
		private LbarRendererBase getRenderer() 
		{
			this.upLevel = true;
			if (this.BrowserTarget == BrowserTarget.DownLevel) 
			{
				rp.Browser = "Netscape";
				renderer = this.GetDownLevelRenderer();
			} 
			else if (this.BrowserTarget == BrowserTarget.UpLevel || IsDesign ) 
			{
			    renderer = GetUpLevelRenderer();
			}
            else
            {
				string browserName = this.Page.Request.Browser.Browser;
				string versionString = this.Page.Request.Browser.Version;
				int major = Convert.ToInt32(versionString.Split('.')[0]);
				int minor = (int)(this.Page.Request.Browser.MinorVersion * 10);
				if (browserName == "IE" || browserName == "Netscape")
				{
					rp.Browser = browserName;
					rp.BrowserVersion = major;

					if (major >= 5)
						renderer = this.GetUpLevelRenderer();
					else 
						renderer = this.GetDownLevelRenderer();
				}
				else if (browserName == "Firefox" || browserName == "Opera" || browserName == "Safari")
				{
					if (browserName == "Firefox")
						rp.Browser = "Netscape";
					renderer = this.GetUpLevelRenderer();
				}
                else
                {
					renderer = this.GetDownLevelRenderer();
                }
            }
			return renderer;
		}

		private LbarRendererBase GetDownLevelRenderer() 
		{
            this.upLevel = false;
            switch (this.ViewType)
            {
                case ViewType.Listbar:
                    if (rp.Browser == "IE")
                    {
                        renderer = new RenderDownLevelListbarIE(rp);
                    }
                    else
                    {
                        renderer = new RenderDownLevelListbarNS(rp);
                    }
                    
                    break;

                case ViewType.ExplorerBar:
                    renderer = new RenderDownLevelExplorerBar(rp);
                    break;
			}
			return renderer;
		}

		private LbarRendererBase GetUpLevelRenderer() 
		{
            switch (this.ViewType)
            {
                case ViewType.Listbar:
                    renderer = new RenderUpLevelListbar (rp);
                    break;

                case ViewType.ExplorerBar:
                    renderer = new RenderUpLevelExplorerBar(rp);
                    break;
			}
			return renderer;
		}
		#endregion //getRenderer
		#region OnPreRender
		/// <summary>
		/// OnPreRender
		/// </summary>
		protected override void OnPreRender(System.EventArgs e) 
		{
			base.OnPreRender(e);

			if(this.IsDesign)
				return;

			if(this.designModeFlag == 0)
				this.designModeFlag = -1;

			this.mergeStyle = this.MergeStyles;

			if(this.IsAppStyling)
				this.agent.HandleAppStylingPreRender();

			if (this.renderer == null) 
			{
				renderer = this.getRenderer();
			}

			// set name
			rp.Name = UniqueID;

			// register client script
			if (this.Page != null) 
			{
				this.Page.RegisterRequiresRaiseEvent(this);
				this.Page.RegisterRequiresPostBack(this);
				this.Page.GetPostBackEventReference(this);
				renderer.RenderGeneralJavaScript(this.Page);
			}

			// call EnsureChildControls
			this.EnsureChildControls();
		}
		#endregion //OnPreRender
		#region Render
		/// <summary>
		/// Render
		/// </summary>
		/// <param name="output">output</param>
		protected override void Render(HtmlTextWriter output) 
		{
			if(this.designModeFlag == 0 && !this.IsDesign)
				this.designModeFlag = -1;

			this.mergeStyle = this.MergeStyles;

			// Handle design-time Design-AppStyling render
			bool isDesignAppStyling = IsDesign && IsAppStyling;
			if (isDesignAppStyling)
				output = this.agent.HandleInitRender(output);

			// Write the Container DIV element for the AppStyling
			this.agent.HandleAppStylingRender( output );

			if ( null == renderer )
				renderer = this.getRenderer();
			
			renderer.IsAppStyling = IsAppStyling;

			// call EnsureChildControls
			this.EnsureChildControls();

			renderer.Render(output);

			// Handle design-time Design-AppStyling render
			if (isDesignAppStyling)
				this.agent.HandlePostRender();
		}
		#endregion //Render


		#region OnInit
		/// <summary>
		/// OnInit
		/// </summary>
		/// <param name="e">e</param>
		protected override void OnInit(EventArgs e) 
		{
			this.EnsureChildControls();
			base.OnInit(e);
			// Need to reset state after Load event in case it is set again.
			if (this.renderer != null)
			{
				this.renderer					= null;
				this.cssStrings					= null;
				this.isAppStyling				= 0;
				this.agent						= new WebAgent(this, StyleInfoNames.Border | StyleInfoNames.Colors | StyleInfoNames.Font);
				this.parsedStyles				= null;
			}
			this.agent.HandleAppStylingOnInit(this);

		}
		#endregion //OnInit

		#region DataBind
		/// <summary>
		/// Ensures the child controls exist before binding.
		/// </summary>
		public override void DataBind()
		{
			this.EnsureChildControls();
			base.DataBind();
		}
		#endregion //DataBind

		#region FindControl

		/// <summary>
		/// Overridden FindControl
		/// </summary>
		/// <param name="id"></param>
		public override Control FindControl(string id)
		{
			Control control = base.FindControl (id);

			if (control != null)
				return control;

			foreach (Control c in this.Controls)
			{
			    if (c is TemplateGroup)
				{
					if ((control = ((TemplateGroup)c).FindControl(id)) != null)
                        return control;
				}
			}

			return null;
		}			
		#endregion //FindControl

		#region EnsureChildControls
		/// <summary>
		/// Private method that actually does the work of creating the child
		/// controls for a group control.
		/// </summary>
		/// <param name="g"></param>
		private void CreateSingleChildControl( Group g )
		{
			bool isDynamicallyLoaded = false;

			if ( g.UserControlUrl != null && g.UserControlUrl.Length > 0 && this.Page != null && rp.UltraWebListbar.Context != null )
			{
				g.templateSetInternally = true;
				g.Template = this.Page.LoadTemplate( g.UserControlUrl );
				g.needCreateChildControl = false;
				isDynamicallyLoaded = true;
			}

			if ( g.Template != null )
			{
				TemplateGroup tempGroup = new TemplateGroup( g );

				// Create the child controls based on the template.
				//
				g.Template.InstantiateIn( tempGroup );

				// Wrap this in a try-catch because when control is added before
				// the page.intialized is complete it throws an exception.
				//
				try
				{
					this.Controls.Add( tempGroup );
				}
				catch ( System.Web.HttpException )
				{
					this.Controls.Add( tempGroup );
				}

				g.needCreateChildControl = false;

				// For UserControls set the Group's userControl property.
				//
				if ( isDynamicallyLoaded && tempGroup.Controls.Count > 0 )
				{
					foreach ( Control c in tempGroup.Controls )
					{
						if ( c is UserControl )
						{
							g.userControl = (System.Web.UI.UserControl)c;
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Overloaded EnsureChildControls
		/// </summary>
		protected override void CreateChildControls()
		{
			// Remove any existing child controls
			//
			this.Controls.Clear();

			// First, load and create the controls from .ascx files for group templates
			// that do not have a template already defined.
			//
			bool isDynamicallyLoaded = false;

			for ( int i = 0; i < this.Groups.Count; i++ )
			{
				if ( this.Groups[i].UserControlUrl != null && this.Groups[i].UserControlUrl.Length > 0 
					&& this.Page != null && this.rp.UltraWebListbar.Context != null )
				{
					// Flag that the template was set internally rather than by the user.
					//
					this.Groups[i].templateSetInternally = true;

					this.Groups[i].Template = this.Page.LoadTemplate( this.Groups[i].UserControlUrl );
					this.Groups[i].needCreateChildControl = false;
					isDynamicallyLoaded = true;
				}

				if ( this.Groups[i].Template != null )
				{
					TemplateGroup tempGroup = new TemplateGroup( this.Groups[i] );

					// Create the child controls based on the template.
					//
					this.Groups[i].Template.InstantiateIn( tempGroup );

					this.Controls.Add( tempGroup );

					this.Groups[i].needCreateChildControl = false;

					// Set the user control associated with this group.
					//
					if ( isDynamicallyLoaded && tempGroup.Controls.Count > 0 )
					{
						foreach ( Control c in tempGroup.Controls )
						{
							if ( c is UserControl )																	
							{
								this.Groups[i].userControl = (System.Web.UI.UserControl)c;
								break;
							}
						}
					}
				}
			}
		}

		internal void EnsureChildControls()
		{
			base.EnsureChildControls();
			
			for ( int i = 0; i < this.Groups.Count; i++ )
			{
				Group g = this.Groups[i];
				if ( g.needCreateChildControl )
				{
					this.CreateSingleChildControl( g );
				}
			}
		}
		#endregion //EnsureChildControls
		#region GetDesignTimeHtml
		string Infragistics.WebUI.Design.IProvideDesignTimeHtml.GetDesignTimeHtml()
		{
			string id = this.Site.Name;

			LbarRendererBase renderer = null;

			System.IO.Stream stream					= null;
			System.IO.StreamWriter streamWriter		= null;
			System.IO.StreamReader streamReader		= null;

			System.Web.UI.HtmlTextWriter htmlWriter		= null;
			
			// call EnsureChildControls
			this.EnsureChildControls();

			// ------ MemoryStream, StreamWriter and HtmlTextWriter		
			stream = new System.IO.MemoryStream();
			streamWriter = new System.IO.StreamWriter( stream );
			htmlWriter = new HtmlTextWriter( streamWriter );

			if ( this.IsAppStyling )
			{
				this.renderer = null;
				this.Render( htmlWriter );
			}
			else
			{
				
				// Switch based on browser target and view type
				if (this.BrowserTarget == BrowserTarget.DownLevel) 
				{
					rp.Browser = "Nav4";
					if (this.ViewType == ViewType.Listbar) 
					{
						renderer = new RenderDownLevelListbarIE (rp);
					} 
					else if (this.ViewType == ViewType.ExplorerBar) 
					{
						renderer = new RenderDownLevelExplorerBar(rp);
					}
				} 
				else if (this.BrowserTarget == BrowserTarget.UpLevel || 
					this.BrowserTarget == BrowserTarget.Auto) 
				{
					if (this.ViewType == ViewType.Listbar) 
					{
						renderer = new RenderUpLevelListbar (rp);
					} 
					else if (this.ViewType == ViewType.ExplorerBar) 
					{
						renderer = new RenderUpLevelExplorerBar(rp);
					}
				}

				renderer.Render (htmlWriter );
			}

			htmlWriter.Flush();

			streamWriter.Flush();
			stream.Flush();
			stream.Seek(0, System.IO.SeekOrigin.Begin);

			streamReader = new System.IO.StreamReader(stream);
			
			string html = streamReader.ReadToEnd();

			htmlWriter.Close();
			streamWriter.Close();
			stream.Close();

			return html;
		}

		#endregion //GetDesignTimeHtml
		#region IProvideAppStyling & IProvideImageDirectoryResolution Members


		#region AppStyling related properites


		


		#region EnableAppStyling
		/// <summary>
		/// Indicates whether AppStyling should be enabled for this control. When enabled,
		/// this feature provides a common user interface for customizing the appearance,
		/// images and text associated with controls that support it.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// When using the AppStyling feature, you will want to use a style set to specify
		/// the formatting (both appearance and images to use
		/// </para>
		/// <para class="note">
		/// <b>Note: </b> If <see cref="Infragistics.WebUI.Shared.WebAgent.DefaultEnableAppStyling"/> is enabled,
		/// then any control that has EnableAppStyling = 'Default', overrides to be on. Otherwise, EnableAppStyling
		/// remains turned off.
		/// </para>
		/// </remarks>
		/// <seealso cref="StyleSetName"/>
		/// <seealso cref="StyleSetPath"/>
		[ LocalizedDescription("LD_UltraWebListbar_P_EnableAppStyling")
		, LocalizedCategory("LC_AppStyling")
		, DefaultValue( DefaultableBoolean.Default )
		]
		public DefaultableBoolean EnableAppStyling
		{
			get
			{
				object o = ViewState[ EnableAppStylingID ];
				return o is DefaultableBoolean ? (DefaultableBoolean)o : DefaultableBoolean.Default;
			}
			set
			{
				ViewState[ EnableAppStylingID ] = value;
				this.cssStrings							= null;
				this.isAppStyling						= 0;
			}
		}
		private const string EnableAppStylingID = "A1";
		#endregion

		#region StyleSetName
		/// <summary>
		/// Gets or sets the name of the style set (from within the .stylexml file) to use when
		/// applying formatting to this control. If no value is provided, then the control will
		/// use the DefaultStyleSet as defined within the .stylexml file itself.
		/// </summary>
		[ LocalizedDescription("LD_UltraWebListbar_P_StyleSetName")
		, LocalizedCategory("LC_AppStyling")
		, Editor("Infragistics.WebUI.Design.StyleSetNameEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))
		, DefaultValue( "" )
		]
		public string StyleSetName 
		{
			get
			{
				object o = this.ViewState[ StyleSetNameID ];

				return o is string ? (string)o : string.Empty;
			}
			set
			{
				if ( this.StyleSetName == value )
					return;

				this.parsedStyles						= null;
				this.ViewState[ StyleSetNameID ] = value;
			}
		}
		private const string StyleSetNameID = "B1";
		#endregion //StyleSetName

		#region StyleSetPath

		/// <summary>
		/// Gets or sets the path to the .stylexml file which contains the style sets
		/// that can be applied to this control. If no value is provided, the control
		/// will use the .stylexml file that is defined as the DefaultStylePath within
		/// the global web.config file (this allows one single .stylexml to be shared 
		/// easily by all pages/applications).
		/// </summary>
		/// <see cref="StyleSetPath"/>
		[ LocalizedDescription("LD_UltraWebListbar_P_StyleSetPath")
		, LocalizedCategory("LC_AppStyling")
		, DefaultValue( "" )
		]
		public string StyleSetPath 
		{
			get
			{
				object o = this.ViewState[ StyleSetPathID ];

				return o is string ? (string)o : string.Empty;
			}
			set
			{
				if ( this.StyleSetPath == value )
					return;

				this.parsedStyles						= null;
				ViewState[ StyleSetPathID ]	= value;
			}
		}
		private const string StyleSetPathID = "C1";
		#endregion

		private const string DefaultStyleSheetFileName = "ig_listbar.css";

		#endregion

		#region Infragistics.WebUI.Shared.IProvideAppStyling.StyleSheetFileName

		string IProvideAppStyling.StyleSheetFileName
		{
			get
			{
				return DefaultStyleSheetFileName;
			}
			set{}
		}

		#endregion

		#region Infragistics.WebUI.Shared.IProvideAppStyling.ParsedStyles

		ParsedStyleCollection IProvideAppStyling.ParsedStyles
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

		#endregion

		#region Infragistics.WebUI.Shared.IProvideAppStyling.StylePrefix

		private const string StylePrefixStr = "iglb_";

		string IProvideAppStyling.StylePrefix
		{
			get
			{
				return StylePrefixStr;
			}
			set { }
		}

		#endregion
		#region Infragistics.WebUI.Shared.IProvideAppStyling.DesignRefresh

		void IProvideAppStyling.DesignRefresh( bool enableAppStyling, string styleSetName, string styleSetPath )
		{
			// Pass values to the WebAgent
			this.agent.HandleDesignRefresh( enableAppStyling, styleSetName, styleSetPath );

		}

		#endregion

		#region Infragistics.WebUI.Shared.IProvideAppStyling.ResolveImageUrl()
		string IProvideAppStyling.ResolveImageUrl(string url) 
		{
			return this.agent.ResolveImageUrl( url );
		}

		#region IProvideAppStyling.StyleSetPathResolved

		string IProvideAppStyling.StyleSetPathResolved
		{
			get
			{
				return this.agent.StyleSetPathResolved;
			}
		}
		#endregion
		#endregion

		#region InitializeStyles()

		void IProvideAppStyling.InitializeStyles()
		{
			if ( null == this.agent || !this.IsAppStyling )
				return;

			// Initialize the agent also
			this.agent.HandleAppStylingInitializeStyles();

			bool explorerBar = this.ViewType == ViewType.ExplorerBar;

			agent.InitializeStyleRole( this.ControlStyle as Style, explorerBar ? 15 : 0 );
			agent.InitializeStyleRole( this.DefaultGroupStyle, explorerBar ? 5 : 1 );
			agent.InitializeStyleRole( this.DefaultItemStyle, explorerBar ? 6 : 2 );
			agent.InitializeStyleRole( this.DefaultItemSelectedStyle, explorerBar ? 7 : 3 );
			agent.InitializeStyleRole( this.DefaultItemHoverStyle, explorerBar ? 8 : 4 );
			agent.InitializeStyleRole( this.DefaultGroupButtonStyle, 9 );
			agent.InitializeStyleRole( this.DefaultGroupButtonSelectedStyle, 10 );
			agent.InitializeStyleRole( this.DefaultGroupButtonHoverStyle, 11 );
			agent.InitializeStyleRole( this.DefaultGroupHeaderAppearance.HoverAppearance.Style, 12 );
			agent.InitializeStyleRole( this.DefaultGroupHeaderAppearance.CollapsedAppearance.Style, 13 );
			agent.InitializeStyleRole( this.DefaultGroupHeaderAppearance.ExpandedAppearance.Style, 14 );

			ArrayList styles = new ArrayList();
			foreach( Group group in this.Groups )
			{
				group.cssNames = null;
				if ( Infragistics.WebUI.Shared.Style.IsDataPossible( group.buttonStyle ) )
					styles.Add( new AppStyleItem( group, null, group.buttonStyle, 0 ) );
				if ( Infragistics.WebUI.Shared.Style.IsDataPossible( group.buttonHoverStyle ) )
					styles.Add( new AppStyleItem( group, null, group.buttonHoverStyle, 1 ) );
				if ( Infragistics.WebUI.Shared.Style.IsDataPossible( group.buttonSelectedStyle ) )
					styles.Add( new AppStyleItem( group, null, group.buttonSelectedStyle, 2 ) );

				if ( null != group.headerAppearance )
				{
					if ( null != group.headerAppearance.collapsedStyle
						&& Infragistics.WebUI.Shared.Style.IsDataPossible( group.headerAppearance.collapsedStyle.style ) )
						styles.Add( new AppStyleItem( group, null, group.headerAppearance.collapsedStyle.style, 3 ) );
					if ( null != group.headerAppearance.expandedStyle
						&& Infragistics.WebUI.Shared.Style.IsDataPossible( group.headerAppearance.expandedStyle.style ) )
						styles.Add( new AppStyleItem( group, null, group.headerAppearance.expandedStyle.style, 4 ) );
					if ( null != group.headerAppearance.hoverStyle
						&& Infragistics.WebUI.Shared.Style.IsDataPossible( group.headerAppearance.hoverStyle.style ) )
						styles.Add( new AppStyleItem( group, null, group.headerAppearance.hoverStyle.style, 5 ) );
				}

				if ( Infragistics.WebUI.Shared.Style.IsDataPossible( group.groupStyle ) )
					styles.Add( new AppStyleItem( group, null, group.groupStyle, 6 ) );
				if ( Infragistics.WebUI.Shared.Style.IsDataPossible( group.defaultItemStyle ) )
					styles.Add( new AppStyleItem( group, null, group.defaultItemStyle, 7 ) );
				if ( Infragistics.WebUI.Shared.Style.IsDataPossible( group.defaultItemHoverStyle ) )
					styles.Add( new AppStyleItem( group, null, group.defaultItemHoverStyle, 8 ) );
				if ( Infragistics.WebUI.Shared.Style.IsDataPossible( group.defaultItemSelectedStyle ) )
					styles.Add( new AppStyleItem( group, null, group.defaultItemSelectedStyle, 9 ) );

				if ( group.items != null && group.items.Count > 0 ) 
				{
					foreach( Item item in group.items ) 
					{
						item.cssNames = null;
						if ( Infragistics.WebUI.Shared.Style.IsDataPossible( item.defaultStyle ) )
							styles.Add( new AppStyleItem( null, item, item.defaultStyle, 0 ) );
						if ( Infragistics.WebUI.Shared.Style.IsDataPossible( item.hoverStyle ) )
							styles.Add( new AppStyleItem( null, item, item.hoverStyle, 1 ) );
						if ( Infragistics.WebUI.Shared.Style.IsDataPossible( item.selectedStyle ) )
							styles.Add( new AppStyleItem( null, item, item.selectedStyle, 2 ) );
					}
				}
			}
			// initialize style roles

			foreach( AppStyleItem info in styles )
				agent.InitializeStyle( info.Style, 
					( info.Item != null ? 165 : 21 ) + info.StyleID * 20 );

			// get the css class names and store in arrays
			if ( this.cssStrings == null ) 
				this.cssStrings = new string[ 10 + 1 ];
			this.cssStrings[ 10 + 0 ] = this.agent.GetStyleClassString( this.ControlStyle as Style );
            
			this.cssStrings[ 6 + 0 ] = this.agent.GetStyleClassString( this.DefaultGroupStyle );
			this.cssStrings[ 7 + 0 ] = this.agent.GetStyleClassString( this.DefaultItemStyle );
			this.cssStrings[ 9 + 0 ] = this.agent.GetStyleClassString( this.DefaultItemSelectedStyle );
			this.cssStrings[ 8 + 0 ] = this.agent.GetStyleClassString( this.DefaultItemHoverStyle );
			this.cssStrings[ 0 + 0 ] = this.agent.GetStyleClassString( this.DefaultGroupButtonStyle );
			this.cssStrings[ 2 + 0 ] = this.agent.GetStyleClassString( this.DefaultGroupButtonSelectedStyle );
			this.cssStrings[ 1 + 0 ] = this.agent.GetStyleClassString( this.DefaultGroupButtonHoverStyle );
			this.cssStrings[ 5 + 0 ] = this.agent.GetStyleClassString( this.DefaultGroupHeaderAppearance.HoverAppearance.Style );
			this.cssStrings[ 3 + 0 ] = this.agent.GetStyleClassString( this.DefaultGroupHeaderAppearance.CollapsedAppearance.Style );
			this.cssStrings[ 4 + 0 ] = this.agent.GetStyleClassString( this.DefaultGroupHeaderAppearance.ExpandedAppearance.Style );

			
			foreach( AppStyleItem info in styles ) 
			{
				Item item = info.Item;
				string[] css = null;
				if(item != null)
				{
					css = item.cssNames;
					if ( css == null ) 
						css = item.cssNames = new string[ 2 + 1 ];
				}
				else
				{
					Group group = info.Group;
					if(group == null)
						continue;

					css = group.cssNames;
					if ( css == null ) 
						css = group.cssNames = new string[ 6 + 3 + 1 ];
				}
				css[ info.StyleID ] = agent.GetStyleClassString( info.Style );
			}
		}

		#endregion

		#region IsAppStyling

		
		internal bool IsAppStyling
		{
			get 
			{
				if ( this.isAppStyling == 0 ) 
				{	// Initialize
					if (null == renderer)
						renderer = this.getRenderer();
					if ( this.EnableAppStyling != DefaultableBoolean.False &&
						this.agent.EnableAppStylingResolved && this.upLevel )
						this.isAppStyling = 1;
					else
						this.isAppStyling = -1;
				}

				return this.isAppStyling > 0;
			}
		}

		#endregion

		#region GetCss

		internal string GetCss( Group group, int flag ) 
		{
			StringBuilder css = new StringBuilder();

			if ( this.mergeStyle ) 
			{
				if ( flag == 1 || flag == 2 )
					css.Append(this.cssStrings[ 0 ]).Append(' ');
				if ( flag == 3 || flag == 5 )
					css.Append(this.cssStrings[ 4 ]).Append(' ');
			}

			css.Append(this.cssStrings[ flag ]);

			if ( null != group && null != group.cssNames && flag < 10) 
			{
				string s;
				if ( this.mergeStyle ) 
				{
					if ( flag == 1 || flag == 2 ) 
					{
						s = group.cssNames[ 0 ];
						if ( null != s )
							css.Append(' ').Append(s);
					}
					if ( flag == 3 || flag == 5 ) 
					{
						s = group.cssNames[ 4 ];
						if ( null != s )
							css.Append(' ').Append(s);
					}
				}
				s = group.cssNames[ flag ];
				if ( null != s )
					css.Append(' ').Append(s);
			}

			return css.ToString();
		}

		#endregion

		#region GetCss 2

		internal string GetCss( int groupIndex, int itemIndex, int flag ) 
		{
			Group group = groupIndex < 0 ? null : this.Groups[ groupIndex ];
			Item item = itemIndex < 0 || null == group ? null : group.items[ itemIndex ];

			StringBuilder css = new StringBuilder();

			if ( this.mergeStyle && flag > 7 )
				css.Append(this.cssStrings[7]).Append(' ');

			css.Append(this.cssStrings[ flag ]);

			string s;
			if ( null != group && null != group.cssNames ) 
			{
				if ( this.mergeStyle && flag > 7) 
				{
					s = group.cssNames[7];
					if ( null != s )
						css.Append(' ').Append(s);
				}
				s = group.cssNames[flag];
				if ( null != s )
					css.Append(' ').Append(s);
			}
			if ( null != item && null != item.cssNames ) 
			{
				if ( this.mergeStyle && flag > 7 ) 
				{
					s = item.cssNames[ 0 ];
					if ( null != s )
						css.Append(' ').Append(s);
				}

				s = item.cssNames[ flag - 7 ];
				if ( null != s )
					css.Append(' ').Append(s);
			}
			return css.ToString();
		}

		#endregion

		#endregion

		#region ImagePath

		/// <summary>
		/// ImagePath
		/// </summary>
		/// 
		/// <param name="img">image url</param>
		/// <returns>resolved image url</returns>
		internal string ImagePath( string img )
		{
			if ( null == img || img.Length == 0 )
				return string.Empty;

			// Normalize url separators
			img = img.Replace( "\\", "/" );

            // Rule for image url resolving in server environment
            //          1. absolute paths unchanged
            //          2. relative paths begining with / unchanged - ex : /images/myImgage.gif
            //          3. relative paths begining with . unchaned - ex : ../images/myImage.gif, ./myImage.gif
            //          4. relative paths begining with ~/ - changed using ResolveUrl method - ex : ~/images/myImage.gif

			char ch = img[0];	// Also may contain WebPath string
			if ( ch == '.' || ch == '/' || img.IndexOf(':') > 0 )
				return img;
			
			if(this.IsAppStyling)
				return this.agent.ResolveImageUrl ( img );
            else if (ch == '~')
            {
                return ClientScript.ResolveUrl(img, this).Replace(" ", "%20");
            }
            else
            {

                // For backward compatibility ...
                //
                string url = this.ImageDirectory;
                if (url.Equals(""))
                {
					 url = "/ig_common/images/";
                }

                if ("/ig_common/images/".Equals(url))
                {
                    // For the specified default value, use the directory where the ig_common/images files are kept, which is
                    // specified at the global level in the web.config. Use the default ImageDirectory property value of
                    // "ig_common/images" if not specified at the global level.
                    url = ClientScript.ResolveImageDirectory(url, this);
                }
                else if (url.Length > 0 && url[0] == '~')
                {
                    // ClientScript.ResolveUrl() method will resolve urls wtih ~ chars correctly
                    // whether they start with ~/ or ~ as the adjacent chars.
                    //
                    url = ClientScript.ResolveUrl(url, this);
                }

                // Make certain there's proper separators        
                url += img;
                return url.Replace(" ", "%20");
            }
		}

		#endregion //ImagePath

		#endregion

		#endregion //Methods
	}
}
