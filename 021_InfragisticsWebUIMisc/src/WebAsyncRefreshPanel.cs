using System;
using System.Collections;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Web.UI.HtmlControls;
using System.Runtime.InteropServices;

using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebControls;
using WebControlBase = Infragistics.WebUI.WebControls.WebControlBase;


namespace Infragistics.WebUI.Misc
{
	// Util names the shared library's Util namespace (Infragistics.WebUI.Util holds no ClientScript here).
	using Util = Infragistics.WebUI.Shared.Util;

	[ToolboxData( "<{0}:WebAsyncRefreshPanel Width=\"80px\" Height=\"20px\" runat=server></{0}:WebAsyncRefreshPanel>" )]

	[Designer( "Infragistics.WebUI.Misc.Design.WebAsyncRefreshPanelDesigner,Pelvalio.WebUI.Misc.v8.3.Design, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb" )]
	[UltraLicenseAttribute("WebAsyncRefreshPanel")]
	[ToolboxBitmap( typeof(WebAsyncRefreshPanel), "WebRefreshPanel.WebAsyncRefreshPanel.bmp" )]
	[LicenseProvider( typeof(Infragistics.WebUI.Shared.UltraLicenseProvider) )]
	[DefaultEvent( "ContentRefresh" )]
	[Infragistics.WebUI.Design.IntellisenseTargetNamespace( "http://schemas.infragistics.com/ASPNET/WebControls/WebMisc/WebAsyncRefreshPanel" )]
	public class WebAsyncRefreshPanel : Panel, ICallBackResponseRenderer, ILinkedCallBackManager, Infragistics.WebUI.Design.IGetClientSideEvents, IUltraLicensedComponent
	{
		#region Properties, data members

		// Web control is not reusable. Just let garbage collector to get rid of objects each request.
		// Never has to be surrounded by lock.

		#region Event

		/// <summary>
		/// Occurs when a refresh action is on.
		/// </summary>
		[ LocalizedDescription( "LD_WebAsyncRefreshPanel_E_ContentRefresh" ), LocalizedCategory("LC_Action") ]
		public event RefreshHandler ContentRefresh;

		#endregion Event
		

		#region Internal Properties

		/// <summary>
		/// These strings are the ViewState keys for the properties. Renaming one loses values
		/// restored from an earlier request.
		/// </summary>
		const string JavaScriptDirectoryID = "IG_0";
		const string BrowserTargetID = "IG_1";
		const string DisplayID = "IG_2";
		const string LinkedRefreshControlIDID = "IG_3";
		const string TriggerControlIDsID = "IG_4";
		const string RefreshTargetIDsID = "IG_5";
		const string OverflowID = "IG_6";
		const string CustomRulesID = "IG_7";
		const string RefreshIntervalID = "IG_8";
		const string TriggerPostBackIDsID = "IG_9";

		const string TriggerPostBackNoResponseIDsID = "IG_R"; // Removed from designer, should be saved for old applications as before.
		const string EnableRelativeLayoutID = "IG_P";


		const string RefreshCompleteID = "IG_A";
		const string InitializePanelID = "IG_I";
		const string RefreshRequestID = "IG_BS";
		const string RefreshResponseID = "IG_BR";
		const string ClientErrorID = "IG_CE";

		/// <summary>
		/// This HttpContext.Items key is shared by all panels within one request.
		/// </summary>
		const string CurrentTriggers = "WebAsyncRefreshPanel_Triggers";

		const string DefJavaScriptDirectory = "";

		/// <summary>
		/// Gets or sets the base directory that contains javascript files for the ig_shared.js resource. 
		/// </summary>
		/// <remarks>
		/// The trailing slash is required at the end. 
		/// Make sure that the account that ASPNet is running under has read permissions to the directories that contains javascript files. 
		/// </remarks>
		[LocalizedDescription( "LD_WebAsyncRefreshPanel_P_JavaScriptDirectory" )]
		[LocalizedCategory( "LC_JavaScriptFiles" )]
		[DefaultValue( DefJavaScriptDirectory )]
		public string JavaScriptDirectory
		{
			// Property getters in this class return the default when the ViewState entry is absent
			// or of another type.
			get
			{
				object o = this.ViewState[ WebAsyncRefreshPanel.JavaScriptDirectoryID ];
				if ( ! ( o is string ) )
					return WebAsyncRefreshPanel.DefJavaScriptDirectory;

				return (string)o;
			}
			set
			{
				this.ViewState[ WebAsyncRefreshPanel.JavaScriptDirectoryID ] = value;
			}
		}

		/// <summary>
		/// Determines whether the control will use normal rendering or handle uplevel (DHTML) browsers.
		/// </summary>
		[LocalizedDescription("LD_WebAsyncRefreshPanel_P_BrowserTarget")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(BrowserTarget.Uplevel)]
		public BrowserTarget BrowserTarget
		{
			get
			{
				object browserTarget = ViewState[BrowserTargetID];

				if ( ! ( browserTarget is BrowserTarget) )
					return BrowserTarget.Uplevel;

				return (BrowserTarget) browserTarget;
			}
			set
			{
				ViewState[BrowserTargetID] = value;
			}
		}

		/// <summary>
		/// Determines the display mode of the panel. 
		/// </summary>
		/// <remarks>
		/// Normally this is not necessary, although it can be used to control whether or not the panel
		/// is displayed on the page.
		/// </remarks>
		[LocalizedDescription("LD_WebAsyncRefreshPanel_P_Display")]
		[LocalizedCategory("LC_Layout")]
		[DefaultValue(Display.NotSet)]
		public Display Display
		{
			get
			{
				object display = ViewState[DisplayID];

				if ( ! ( display is Display) )
					return Display.NotSet;

				return (Display) display;

			}
			set
			{
				ViewState[DisplayID] = value;
			}
		}

		/// <summary>
		/// Determines the overflow mode of the panel.  
		/// </summary>
		/// <remarks>
		/// When <b>Hidden</b> , the panel will force sroll bars to appear when necessary. This value
		/// corresponds to CSS Overflow = Auto
		/// </remarks>
		[LocalizedDescription("LD_WebAsyncRefreshPanel_P_Overflow")]
		[LocalizedCategory("LC_Layout")]
		[DefaultValue(OverflowType.NotSet)]
		public OverflowType Overflow
		{
			get
			{
				object o = ViewState[OverflowID];
				if ( !(o is OverflowType) )
					return OverflowType.NotSet;

				return (OverflowType) o;
			}
			set
			{
				ViewState[OverflowID] = value;
			}
		}

		/// <summary>
		/// Specifies HTML within the style attribute of the control. 
		/// </summary>
		/// <remarks>
		/// This property can be used to specify the style data
		/// to the WebControlBase object after the object has been decorated with the VSPropertyAttributes object. 
		/// <br />
		/// Example: <br />
		/// control.CustomRules = "border-style:dotted;border-width:2;"
		/// </remarks>
		[LocalizedDescription("LD_WebAsyncRefreshPanel_P_CustomRules")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		public string CustomRules
		{
			get
			{
				object customRules = ViewState[CustomRulesID];
				if ( !(customRules is string) )
					return string.Empty;

				return (string) customRules;
			}
			set 
			{
				ViewState[CustomRulesID] = value;
			}		
		}

		/// <summary>
		/// Identifies the remove part of the panel. Specifies the ID of the element that a refresh response should be applied to. 
		/// The caller must pass the name of the control in this field. This is done the same way as validator controls are identified. 
		/// </summary>
		[LocalizedDescription("LD_WebAsyncRefreshPanel_P_LinkedRefreshControlID")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue("")]
		[Editor("Infragistics.WebUI.Design.LinkedRefreshControlIDEditor,Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string LinkedRefreshControlID
		{
			get
			{
				object linkedRefreshControlID = ViewState[LinkedRefreshControlIDID];
				if ( !(linkedRefreshControlID is string) )
					return string.Empty;

				return (string) linkedRefreshControlID;
			}
			set 
			{
				ViewState[LinkedRefreshControlIDID] = value;
			}
		}
		
		/// <summary>
		/// Specifies the list of controls that force a re-render. At present it should only contain dropdown lists, checkboxes, and text boxes. 
		/// </summary>
		[LocalizedDescription("LD_WebAsyncRefreshPanel_P_TriggerControlIDs")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue("")]
		[Editor("Infragistics.WebUI.Misc.Design.TriggerControlIDsEditor,Pelvalio.WebUI.Misc.v8.3.Design, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string TriggerControlIDs
		{
			get
			{
				object triggerControlIDs = ViewState[TriggerControlIDsID];
				if ( !(triggerControlIDs is string) )
					return string.Empty;

				return (string) triggerControlIDs;
			}
			set 
			{
				ViewState[TriggerControlIDsID] = value;
			}		
		}	
		
		/// <summary>
		/// Specifies the controls that force a re-render using RaisePostBackEvent. This control will cause a postback.
		/// </summary>
		[LocalizedDescription("LD_WebAsyncRefreshPanel_P_TriggerPostBackIDs")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue("")]
		[Editor("Infragistics.WebUI.Misc.Design.TriggerPostBackIDsEditor,Pelvalio.WebUI.Misc.v8.3.Design, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string TriggerPostBackIDs
		{
			get
			{
				object triggerPostBackIDs = ViewState[TriggerPostBackIDsID];
				if ( !(triggerPostBackIDs is string) )
					return string.Empty;

				return (string) triggerPostBackIDs;
			}
			set 
			{
				ViewState[TriggerPostBackIDsID] = value;
			}		
		}	

		/// <summary>
		/// Specifies the controls that force a re-render using RaisePostBackEvent.  This controls will cause a full page refresh.
		/// </summary>
		[LocalizedDescription("LD_WebAsyncRefreshPanel_P_TriggerPostBackNoResponseIDs")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue("")]
		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		[Editor("Infragistics.WebUI.Misc.Design.TriggerPostBackNoResponseIDsEditor,Pelvalio.WebUI.Misc.v8.3.Design, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string TriggerPostBackNoResponseIDs
		{
			get
			{
				object triggerPostBackNoResponseIDs = ViewState[TriggerPostBackNoResponseIDsID];
				if ( !(triggerPostBackNoResponseIDs is string) )
					return string.Empty;

				return (string) triggerPostBackNoResponseIDs;
			}
			set 
			{
				ViewState[TriggerPostBackNoResponseIDsID] = value;
			}		
		}	
		
		/// <summary>
		/// Specifies a comma separated list of IDs of the elements that refresh response will be applied to. 
		/// </summary>
		[LocalizedDescription("LD_WebAsyncRefreshPanel_P_RefreshTargetIDs")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue("")]
		[Editor("Infragistics.WebUI.Misc.Design.RefreshTargetIDsEditor,Pelvalio.WebUI.Misc.v8.3.Design, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string RefreshTargetIDs
		{
			get
			{
				object refreshTargetIDs = ViewState[RefreshTargetIDsID];
				if ( !(refreshTargetIDs is string) )
					return string.Empty;

				return (string) refreshTargetIDs;
			}
			set 
			{
				ViewState[RefreshTargetIDsID] = value;
			}		
		}	

		/// <summary>
		/// Identifies the frequency in milliseconds that a refresh will be raised at. 
		/// </summary>
		[LocalizedDescription("LD_WebAsyncRefreshPanel_P_RefreshInterval")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(0)]
		public int RefreshInterval
		{
			get
			{
				object refreshInterval = ViewState[RefreshIntervalID];
				if ( !(refreshInterval is int) )
					return 0;

				return (int) refreshInterval;
			}
			set 
			{
				ViewState[RefreshIntervalID] = value;
			}		
		}

		/// <summary>
		/// Hooks the panel with IWebAsyncCallBackManager within the same request. 
		/// Must be used after first asyc partial refresh callback, if new html 
		/// area was reinitialized (otherwise can be set once). The main idea is to 
		/// have possibility to use panel as linked one into other panels. 
		/// Please define iframe within this panel, if more than one panel will use the same link. 
		/// </summary>
		/// <param name="control">An object that inplements IWebAsyncCallBackManager instance's method</param>
		public void AddLinkedResponseRenderer(object control)
		{
			// Null is ignored. A renderer added twice is kept once, so calling this again after a
			// refresh is harmless.
			if ( control == null )
				return;

			int i;

			// 2 calls of this methods may happens. Remove any previouse possible adding of the same renderer.
			if ( this.linkedPanels == null )
			{
				this.linkedPanels = new object[]{ control };
				return;
			}
			
			// Duplicates are found by reference. After the loop, i equals the old length, which is
			// the new slot for control.
			for ( i = 0; i < this.linkedPanels.Length; i++ )
				if ( this.linkedPanels[i] == control )
					return;

			// Add new panel.
			object[] newArray = new object[i + 1];
			newArray[i] = control;

			while ( i-- > 0)
				newArray[i] = this.linkedPanels[i];

			this.linkedPanels = newArray;
		}

		bool wasRendered = false;
		bool wasAddedLinkedPanels = false;
				
		ArrayList listOfLinkedPanels;
		int indexShift;
		object[] linkedPanels;
		CallBackManager callBackManager;
		ClientMachine client = null;
		WebAsyncRefreshPanelClientSideEvents clientSideEvents;

		int childWithMultiHtmlsNumber = -1;
		int childWithMultiHtmlsStart = -1;

		/// <summary>
		/// Determines whether or not the panel should display the region relative its parent element.  
		/// </summary>
		[LocalizedDescription("LD_WebAsyncRefreshPanel_P_EnableRelativeLayout")]
		[LocalizedCategory("LC_Layout")]
		[DefaultValue(false)]
		public bool EnableRelativeLayout
		{
			get
			{
				object enableRelativeLayout = ViewState[EnableRelativeLayoutID];
				if ( !(enableRelativeLayout is bool) )
					return false;

				return (bool) enableRelativeLayout;
			}
			set 
			{
				ViewState[EnableRelativeLayoutID] = value;
			}		
		}


		#region Hide inherited properties

		/// <summary>
		/// Hides the DefaultButton property inherited from Panel.
		/// </summary>
		[ Browsable(false), EditorBrowsable( EditorBrowsableState.Never ), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public override string DefaultButton
		{ 
			get
			{
				return base.DefaultButton; 
			}
			set
			{
				base.DefaultButton = value;
			}
		}

		/// <summary>
		/// Hides the ScrollBars property inherited from Panel. Please set the Overflow property instead and use the HTML <b>visiblity with CustomRules</b>"visiblity:visible" in order to achieve the same results.
		/// </summary>
		[ Browsable(false), EditorBrowsable( EditorBrowsableState.Never ), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public override ScrollBars ScrollBars
		{ 
			get
			{
				return base.ScrollBars; 
			}
			set
			{
				base.ScrollBars = value;
			}
		}

		/// <summary>
		/// Hides the GroupingText property inherited from Panel. You can use CustomRules to achieve the same results.
		/// </summary>
		[ Browsable(false), EditorBrowsable( EditorBrowsableState.Never ), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public override string GroupingText
		{ 
			get
			{
				return base.GroupingText; 
			}
			set
			{
				base.GroupingText = value;
			}
		}

		#endregion // Hide inherited properties


		#region ClientSideEvents

		string Infragistics.WebUI.Design.IGetClientSideEvents.GetClientSideControlName()
		{
			return this.ID;
		}

		object Infragistics.WebUI.Design.IGetClientSideEvents.GetClientSideEvents()
		{
			return this.ClientSideEvents;
		}

		/// <summary>
		/// Returns client-side event handler specification object 
		/// </summary>
		[LocalizedDescription( "LD_WebAsyncRefreshPanel_P_ClientSideEvents" ), LocalizedCategory("LC_Behavior")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[TypeConverter( typeof(ExpandableObjectConverter) )]
		public WebAsyncRefreshPanelClientSideEvents ClientSideEvents
		{
			get
			{
				if ( this.clientSideEvents == null )
					this.clientSideEvents = new WebAsyncRefreshPanelClientSideEvents( this );

				return this.clientSideEvents;
			}			
		}

		/// <summary>
		/// The designer persists ClientSideEvents only when at least one handler is set.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public bool ShouldSerializeClientSideEvents()    { return 
					this.InitializePanel.Length != 0 
				|| this.RefreshResponse.Length != 0 
				|| this.RefreshRequest.Length != 0 
				|| this.RefreshComplete.Length != 0 
				|| this.ClientError.Length != 0;   
		}

		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetClientSideEvents()		
		{
			// Clears all five handlers. In the designer, each property and the container are
			// refreshed.
			this.ViewState.Remove(InitializePanelID);
			this.ViewState.Remove(RefreshRequestID);
			this.ViewState.Remove(RefreshResponseID);
			this.ViewState.Remove(RefreshCompleteID);
			this.ViewState.Remove(ClientErrorID);

			if ( this.IsDesign )
			{
				Infragistics.WebUI.Shared.Style.UpdateDesigner(this, "InitializePanel");
				Infragistics.WebUI.Shared.Style.UpdateDesigner(this, "RefreshRequest");
				Infragistics.WebUI.Shared.Style.UpdateDesigner(this, "RefreshResponse");
				Infragistics.WebUI.Shared.Style.UpdateDesigner(this, "RefreshComplete");
				Infragistics.WebUI.Shared.Style.UpdateDesigner(this, "ClientError");
				Infragistics.WebUI.Shared.Style.UpdateDesigner(this, "ClientSideEvents");
			}
		}


		/// <summary>
		/// Javascript event fired during the loading of the panel. Argument is IG_WARP instance.
		/// </summary>
		[DefaultValue( "" ),	EditorBrowsable( EditorBrowsableState.Never ), Browsable( false ) ]
		public string InitializePanel
		{
			get
			{
				object o = this.ViewState[ WebAsyncRefreshPanel.InitializePanelID ];
				if ( ! ( o is string ) )
					return string.Empty;

				return (string)o;
			}
			set
			{
				this.ViewState[ WebAsyncRefreshPanel.InitializePanelID ] = value;

				if ( this.IsDesign )
					Infragistics.WebUI.Shared.Style.UpdateDesigner( this, "InitializePanel" );
			}
		}

		/// <summary>
		/// Gets or sets the JavaScript function to handle the client event after the partial refresh. 
		/// The argument of the function is Infragistics.WebUI.Misc.WebAsyncRefreshPanelEventArgs object.
		/// </summary>
		[DefaultValue( "" ),	EditorBrowsable( EditorBrowsableState.Never ), Browsable( false ) ]
		public string RefreshResponse
		{
			get
			{
				object o = this.ViewState[ WebAsyncRefreshPanel.RefreshResponseID ];
				if ( ! ( o is string ) )
					return string.Empty;

				return (string)o;
			}
			set
			{
				this.ViewState[ WebAsyncRefreshPanel.RefreshResponseID ] = value;

				if ( this.IsDesign )
					Infragistics.WebUI.Shared.Style.UpdateDesigner( this, "RefreshResponse" );
			}
		}

		/// <summary>
		/// Gets or sets the client event just before the refresh request is sent. 
		/// The argument of the method is Infragistics.WebUI.Misc.WebAsyncRefreshPanel, web refresh panel object.
		/// </summary>
		[DefaultValue( "" ),	EditorBrowsable( EditorBrowsableState.Never ), Browsable( false ) ]
		public string RefreshRequest
		{
			get
			{
				object o = this.ViewState[ WebAsyncRefreshPanel.RefreshRequestID ];
				if ( ! ( o is string ) )
					return string.Empty;

				return (string)o;
			}
			set
			{
				this.ViewState[ WebAsyncRefreshPanel.RefreshRequestID ] = value;

				if ( this.IsDesign )
					Infragistics.WebUI.Shared.Style.UpdateDesigner( this, "RefreshRequest" );
			}
		}
		
		/// <summary>
		/// Gets or sets the client event that is raised when the partial refresh process was succeeded. 
		/// The argument of the function is Infragistics.WebUI.Misc.WebAsyncRefreshPanel.
		/// </summary>
		[DefaultValue( "" ),	EditorBrowsable( EditorBrowsableState.Never ), Browsable( false ) ]
		public string RefreshComplete
		{
			get
			{
				object o = this.ViewState[ WebAsyncRefreshPanel.RefreshCompleteID ];
				if ( ! ( o is string ) )
					return string.Empty;

				return (string)o;
			}
			set
			{
				this.ViewState[ WebAsyncRefreshPanel.RefreshCompleteID ] = value;

				if ( this.IsDesign )
					Infragistics.WebUI.Shared.Style.UpdateDesigner( this, "RefreshComplete" );
			}
		}

		/// <summary>
		/// Gets or sets the client event that is raised when the partial refresh process was failed because carious exceptions. 
		/// The argument of the function is Infragistics.WebUI.Misc.WebAsyncRefreshPanelErrorEventArgs.
		/// </summary>
		[DefaultValue( "" ),	Browsable( false ),	EditorBrowsable( EditorBrowsableState.Never ) ]
		public string ClientError
		{
			get
			{
				object o = this.ViewState[ WebAsyncRefreshPanel.ClientErrorID ];
				if ( ! ( o is string ) )
					return string.Empty;

				return (string)o;
			}
			set
			{
				this.ViewState[ WebAsyncRefreshPanel.ClientErrorID ] = value;

				if ( this.IsDesign )
					Infragistics.WebUI.Shared.Style.UpdateDesigner( this, "ClientError" );
			}
		}
		

		#endregion // ClientSideEvents


		/// <summary>
		/// Gets or sets whether this is an ASYNC page update.  
		/// </summary>
		[Browsable( false ),	DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool IsAsyncPostBack 
		{
			get
			{
				// True only after OnInit created a callback manager.
				return this.callBackManager != null;
			}
		}


		#endregion // Internal Properties

		
		#region Design-Level Related Property: About

		/// <summary>
		/// Returns or sets an instance of the about box dialog for this component.
		/// </summary>
		[
			DesignOnly(true),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			ParenthesizePropertyName(true),
			EditorBrowsable(EditorBrowsableState.Never),
			LocalizedCategory("LC_Design"),
			LocalizedDescription("LD_Control_P_About"),
			Editor("Infragistics.WebUI.Shared.AboutDialogEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))
		]
		public object About { get { return null; } }

		#endregion Design-Level Related Property: About


		// Web control is not reusable. Just let garbage collector to get rid of objects each request.
		// Never has to be surrounded by lock.

		#endregion Properties, data members
		

		#region Constructors

		/// <summary>
		/// Initializes a new instance of <see cref="WebAsyncRefreshPanel"/>.
		/// </summary>
		public WebAsyncRefreshPanel() : base()
		{
			// LicenseManager.Validate throws LicenseException when no valid license is found.
			this.license = LicenseManager.Validate( typeof(WebAsyncRefreshPanel), this ) as UltraLicense;
		}

		#endregion // Constructors


		#region Methods

		#region Not Document Public Methods
		#region ICallBackResponseRenderer interface
		// For AccessorTable
		string ICallBackResponseRenderer.RenderHtmlAtIndex(HtmlTextWriter writer, int index)
		{
			// Without a callback manager, only the first call produces output. Every later call
			// returns null.
			if ( this.callBackManager == null && this.wasRendered )
				return null;

			this.wasRendered = true;

			if ( index == 0 ) 
				this.RenderContents(writer);

			if ( this.callBackManager == null )
				return this.UniqueID;

			// The linked list is built once per instance, on the first call that has a callback
			// manager. Links added after that call are not picked up on this instance.
			if ( this.listOfLinkedPanels == null )
			{
				this.listOfLinkedPanels = new ArrayList();
				this.AppendLinkedPanels( this.listOfLinkedPanels );
			}

			if ( index == 0 )
			{
				this.indexShift = 0;
				return this.UniqueID;
			}

			// Worked example with indexShift 0 and a linked child at list position 2 that reports
			// 3 HTMLs. Outer indexes 3, 4, 5 and 6 reach the child with -1, 0, 1 and 2. Outer
			// index 7 then adds 3 to indexShift and lands on list position 3.
			index -= this.indexShift;
			// The pre-decrement turns the outer index into a 0-based position in
			// listOfLinkedPanels. Position 0 there follows this panel's own slot.
			int originalIndex = --index;

			// While a multi-HTML child is being walked, every outer index maps back to that
			// child's list position.
			if ( this.childWithMultiHtmlsStart >= 0 )
			{
				if ( --this.childWithMultiHtmlsNumber >= 0 )
				{
					index = this.childWithMultiHtmlsStart;
				}
				else
				{
					// The child is exhausted. Its extra slots are added to indexShift so that
					// later outer indexes line up with list positions again.
					int len = originalIndex - this.childWithMultiHtmlsStart - 1;
					this.childWithMultiHtmlsStart = -1;
					this.indexShift += len;
					index -= len;
					originalIndex = index;
				}
			}

			if ( index >= listOfLinkedPanels.Count )
				return null;

			object o = this.listOfLinkedPanels[ index ];
			ICallBackResponseRenderer renderer = o as ICallBackResponseRenderer;

			if ( renderer != null )
			{
				// A child is asked for its HTML count only when no child walk is in progress. A
				// negative count means a single render at child index 0 with no walk.
				if ( this.childWithMultiHtmlsNumber < 0 )
				{
					this.childWithMultiHtmlsStart = -1;
					this.childWithMultiHtmlsNumber = renderer.GetNumberOfHtmls();

					// A child that reports zero HTMLs gets an empty string for its slot and
					// nothing is written.
					if ( this.childWithMultiHtmlsNumber == 0 )
					{
						this.childWithMultiHtmlsNumber = -1;
						return string.Empty;
					}

					index = 0;

					if ( this.childWithMultiHtmlsNumber > 0 )
					{
						// The walk starts here. The child first receives index -1, and its result
						// is prefixed with "+" to mark that first slot.
						this.childWithMultiHtmlsStart = originalIndex;
						index = -1;
					}
				}
				else
				{
					// Offset from the walk start, minus one, so the child sees 0, 1, 2 and so on
					// on the calls after its -1 call.
					index = originalIndex - index - 1;
				}

				string ret = renderer.RenderHtmlAtIndex(writer, index);

				if ( index == -1 )
					ret = "+" + ret;

				return ret;
			}

			// Anything that is not an ICallBackResponseRenderer is sent as a value-only update.
			return this.RenderLinkedControl(writer, o);
		}

		// For AccessorTable
		int ICallBackResponseRenderer.GetNumberOfHtmls()
		{
			return -1;
		}

		/// <summary>
		/// Writes a single value for a linked control and returns a type code followed by its
		/// UniqueID. The codes are "-0" for text or value, "-1" for the checked state, "-2" for the
		/// selected index, "-3" for label text and "-4" for the image URL. Subclasses match the
		/// first base-class test that fits, so a RadioButton is handled as a CheckBox.
		/// </summary>
		private string RenderLinkedControl(HtmlTextWriter writer, object o)
		{
			TextBox textEdit = o as TextBox;

			if ( textEdit != null )
			{
				writer.Write(textEdit.Text);
				return "-0" + textEdit.UniqueID;
			}
			
			HtmlInputText htmlTextBox = o as HtmlInputText;

			if ( htmlTextBox != null )
			{
				writer.Write(htmlTextBox.Value);
				return "-0" + htmlTextBox.UniqueID;
			}

			HtmlTextArea textArea = o as HtmlTextArea;

			if ( textArea != null )
			{
				writer.Write(textArea.Value);			
				return "-0" + textArea.UniqueID;
			}

			CheckBox checkBox = o as CheckBox;

			if ( checkBox != null )
			{
				writer.Write(checkBox.Checked);			
				return "-1" + checkBox.UniqueID;
			}

			HtmlInputCheckBox htmlCheckBox = o as HtmlInputCheckBox;

			if ( htmlCheckBox != null )
			{
				writer.Write(htmlCheckBox.Checked);			
				return "-1" + htmlCheckBox.UniqueID;
			}

			DropDownList dropDown = o as DropDownList;

			if ( dropDown != null )
			{
				writer.Write(dropDown.SelectedIndex);			
				return "-2" + dropDown.UniqueID;
			}

			HtmlSelect htmlSelect = o as HtmlSelect;

			if ( htmlSelect != null )
			{
				writer.Write(htmlSelect.SelectedIndex);			
				return "-2" + htmlSelect.UniqueID;
			}

			Label textLabel = o as Label;

			if ( textLabel != null)
			{
				writer.Write(textLabel.Text);
				return "-3" + textLabel.UniqueID;
			}

			System.Web.UI.WebControls.Image image = o as System.Web.UI.WebControls.Image;

			if ( image != null )
			{
				writer.Write(image.ImageUrl);
				return "-4" + image.UniqueID;
			}

			HtmlImage htmlImage = o as HtmlImage;

			if ( htmlImage != null)
			{
				writer.Write(htmlImage.Src);
				return "-4" + htmlImage.UniqueID;
			}

			Control control = o as Control;
			PropertyDescriptor propertyDescriptor;

			// && binds tighter than ||. The Value property is looked up only when there is no Text
			// property, so Text wins when both exist. Controls with neither property, and
			// non-controls, produce null.
			if ( 
					control == null
				||	( propertyDescriptor = TypeDescriptor.GetProperties(control).Find("Text", false) ) == null
				&&	( propertyDescriptor = TypeDescriptor.GetProperties(control).Find("Value", false) ) == null
			)
			{
				return null;
			}

			o = propertyDescriptor.GetValue(control);
			writer.Write( o == null ? string.Empty : o.ToString() );

			return "-0" + control.UniqueID;
		}

		/// <summary>
		/// Flattens this panel's links into list in a fixed order: linkedPanels, then
		/// RefreshTargetIDs, then LinkedRefreshControlID. That order decides the output slot of
		/// each entry. Nested panels are expanded in place rather than added.
		/// </summary>
		private void AppendLinkedPanels( ArrayList list)
		{
			// Stops recursion when panels link to each other in a cycle. Each panel expands at
			// most once per instance.
			if ( this.wasAddedLinkedPanels)
				return;
			
			// A panel adds itself only when it has no callback manager.
			if ( this.callBackManager == null && (list.Count == 0 || list.IndexOf(this) < 0) )
				list.Add(this);

			this.wasAddedLinkedPanels = true;

			if ( this.linkedPanels != null)
			{
				WebAsyncRefreshPanel webPanel;
                
				for ( int i = 0; i < this.linkedPanels.Length; i++)
				{
					object control = this.linkedPanels[i];
					
					if ( control != null )
					{
						// Entries already in the list are skipped, so a control reached through
						// several links gets only one slot.
						if ( list.Count > 0 && list.IndexOf(control) >= 0 )
							continue;

						webPanel = control as WebAsyncRefreshPanel;

						if ( webPanel != null )
							webPanel.AppendLinkedPanels(list);
						else
							list.Add(control);
					}
				}
			}
			
			string s = this.RefreshTargetIDs;
			
			if ( s.Length > 0 )
			{
				string[] array = s.Split(',');

				for ( int i = 0; i < array.Length; i++)
				{
					Control control = this.FindPanel( array[i].Trim() );
					
					if ( control != null )
					{
						if ( list.Count > 0 && list.IndexOf(control) >= 0 )
							continue;
						
						WebAsyncRefreshPanel webPanel = control as WebAsyncRefreshPanel;
						
						if ( webPanel != null )
							webPanel.AppendLinkedPanels(list);
						else
							list.Add(control);
					}
				}
			}

			if ( ( s = this.LinkedRefreshControlID ).Length > 0 )
			{
				Control control = this.FindPanel(s);

				if ( control != null && ( list.Count <= 0 || list.IndexOf(control) < 0 ) )
				{
					WebAsyncRefreshPanel webPanel = control as WebAsyncRefreshPanel;

						if ( webPanel != null )
							webPanel.AppendLinkedPanels(list);
						else
							list.Add(control);
				}					
			}
		}

		#endregion ICallBackResponseRenderer interface


		#region ILinkedCallBackManager interface

		/// <summary>
		/// Adds the trigger to the list of linked request triggers.
		/// </summary>
		/// <param name="id">ID of control to be added as a trigger.</param>
		public void AddLinkedRequestTrigger( string id )
		{
			id = AddUnique( this.TriggerControlIDs, id);

			if ( id != null)
				this.TriggerControlIDs = id;
		}

		/// <summary>
		/// Adds the trigger to the list of linked request triggers.
		/// </summary>
		/// <param name="control">Instance of control to be added as a trigger.</param>
		public void AddLinkedRequestTrigger( System.Web.UI.Control control )
		{
			if ( control != null )
				this.AddLinkedRequestTrigger( control.UniqueID );
		}

		/// <summary>
		/// Removes the trigger from the list of linked request triggers.
		/// </summary>
		/// <param name="id">ID of control to be removed as a trigger.</param>
		public void RemoveLinkedRequestTrigger( string id )
		{
			id = RemoveUnique( this.TriggerControlIDs, id);

			if ( id != null )
				this.TriggerControlIDs = id;
		}

		/// <summary>
		/// Removes the trigger from the list of linked request triggers.
		/// </summary>
		/// <param name="control">Instance of control to be removed as a trigger.</param>
		public void RemoveLinkedRequestTrigger( System.Web.UI.Control control )
		{
			if ( control != null )
				this.RemoveLinkedRequestTrigger( control.UniqueID );
		}

		/// <summary>
		/// Adds the trigger that causes a postback refresh to the list of triggers.
		/// </summary>
		/// <param name="id">ID of control to be added as a trigger.</param>
		public void AddTriggerPostBack( string id )
		{
			id = AddUnique( this.TriggerPostBackIDs, id);

			if ( id != null)
				this.TriggerPostBackIDs = id;
		}

		/// <summary>
		/// Adds the trigger that causes a postback refresh to the list of triggers.
		/// </summary>
		/// <param name="control">Instance of control to be added as a trigger.</param>
		public void AddTriggerPostBack( System.Web.UI.Control control )
		{
			if ( control != null )
				this.AddTriggerPostBack( control.UniqueID );
		}

		/// <summary>
		/// Removes the trigger that causes a postback refresh from the list of triggers.
		/// </summary>
		/// <param name="id">ID of control to be removed as a trigger.</param>
		public void RemoveTriggerPostBack( string id )
		{
			id = RemoveUnique( this.TriggerPostBackIDs, id);

			if ( id != null )
				this.TriggerPostBackIDs = id;
		}

		/// <summary>
		/// Removes the trigger that causes a postback refresh from the list of triggers.
		/// </summary>
		/// <param name="control">Instance of control to be removed as a trigger.</param>
		public void RemoveTriggerPostBack( System.Web.UI.Control control )
		{
			if ( control != null )
				this.RemoveTriggerPostBack( control.UniqueID );
		}

		/// <summary>
		/// Adds the target to the non-draggable list of linked targets.
		/// </summary>
		/// <param name="id">ID of control to be added as a target.</param>
		public void AddRefreshTarget( string id )
		{
			id = AddUnique( this.RefreshTargetIDs, id);

			if ( id != null)
				this.RefreshTargetIDs = id;
		}
		
		/// <summary>
		/// Adds the target to the list of linked targets to be refreshed.
		/// </summary>
		/// <param name="control">Instance of control to be added as a target.</param>
		public void AddRefreshTarget( System.Web.UI.Control control )
		{
			if ( control != null )
				this.AddRefreshTarget( control.UniqueID );
		}

		/// <summary>
		/// Removes the target from the list of linked targets to be refreshed.
		/// </summary>
		/// <param name="id">ID of control to be removed as a target.</param>
		public void RemoveRefreshTarget( string id )
		{
			id = RemoveUnique( this.RefreshTargetIDs, id);

			if ( id != null )
				this.RefreshTargetIDs = id;
		}

		/// <summary>
		/// Removes the target from the list of linked targets to be refreshed.
		/// </summary>
		/// <param name="control">Instance of control to be removed as a target.</param>
		public void RemoveRefreshTarget( System.Web.UI.Control control )
		{
			if ( control != null )
				this.RemoveRefreshTarget( control.UniqueID );
		}

		/// <summary>
		/// Adds the trigger that causes a full postback (and no response) to the list of triggers.
		/// </summary>
		/// <param name="id">ID of control to be added as a trigger.</param>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public void AddTriggerPostBackNoResponse( string id )
		{
			id = AddUnique( this.TriggerPostBackNoResponseIDs, id);

			if ( id != null)
				this.TriggerPostBackNoResponseIDs = id;
		}

		/// <summary>
		/// Adds the trigger that causes a full postback (and no resposne) to the list of triggers.
		/// </summary>
		/// <param name="control">Instance of control to be added as a trigger.</param>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public void AddTriggerPostBackNoResponse( System.Web.UI.Control control )
		{
			if ( control != null )
				this.AddTriggerPostBackNoResponse( control.UniqueID );
		}

		/// <summary>
		/// Removes the trigger that causes a full page postback from the list of triggers.
		/// </summary>
		/// <param name="id">ID of control to be removed as a trigger.</param>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public void RemoveTriggerPostBackNoResponse( string id )
		{
			id = RemoveUnique( this.TriggerPostBackNoResponseIDs, id);

			if ( id != null )
				this.TriggerPostBackNoResponseIDs = id;
		}

		/// <summary>
		/// Removes the trigger that causes a full page postback from the list of triggers.
		/// </summary>
		/// <param name="control">Instance of control to be removed as a trigger.</param>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public void RemoveTriggerPostBackNoResponse( System.Web.UI.Control control )
		{
			if ( control != null)
				this.RemoveTriggerPostBackNoResponse( control.UniqueID );
		}


		/// <summary>
		/// Case-insensitive append. Returns null for a null, blank or already present item, and
		/// callers store only non-null results. Example: "a,b" plus "C" gives "a,b,C", and "a,b"
		/// plus "B" gives null.
		/// </summary>
		private string AddUnique( string list, string item )
		{
			if ( item == null )
				return null;

			item = item.Trim();

			if ( item.Length == 0 )
				return null;

			// An empty list becomes the trimmed item alone, with no leading comma.
			if ( list.Length == 0 )
				return item;

			string[] array = list.ToLower( CultureInfo.InvariantCulture ).Split( ',' );
			string s = item.ToLower( CultureInfo.InvariantCulture );
			int i = array.Length;

			while( i-- > 0)
				if ( array[i].Equals(s) )
					return null;

			return string.Format(CultureInfo.InvariantCulture, "{0},{1}", list, item);
		}


		/// <summary>
		/// Case-insensitive removal of every matching entry, with whitespace trimmed. Returns null
		/// when nothing matched, so callers leave the property unchanged. Example: "a, B ,c" minus
		/// "b" gives "a,c". Removing the only entry gives an empty string, not null.
		/// </summary>
		private string RemoveUnique( string list, string item )
		{
			if ( item == null || list.Length == 0 )
				return null;

			item = item.Trim();

			if ( item.Length == 0 )
				return null;

			string[] array = list.Split( ',' );
			string s = item.ToLower( CultureInfo.InvariantCulture );
			int i = array.Length;
			bool wasRemoved = false;

			while( i-- > 0)
			{
				array[i] = array[i].Trim();

				if ( array[i].ToLower( CultureInfo.InvariantCulture ).Equals(s) )
				{
					array[i] = null;
					wasRemoved = true;
				}
			}
			
			if ( ! wasRemoved )
				return null;
			
			// Not very efficient, but after wards - saves many of not needed instances. 
			StringBuilder builder = new StringBuilder();
			// From here wasRemoved means "no item written yet", so no comma goes before the first
			// entry.
			i = -1;

			while( ++i < array.Length)
			{
				item = array[i];

				if ( item != null && item.Length != 0 )
				{
					if ( ! wasRemoved )
						builder.Append(',');

					builder.Append(item);
					wasRemoved = false;
				}
			}
			
			return builder.ToString();
		}
		
		/// <summary>
		/// IDs are resolved inside the page's form. Null or empty IDs give null.
		/// </summary>
		private Control FindPanel( string id )
		{
			if ( id == null || id.Length < 1 )
				return null;
			
			HtmlForm form = CallBackManager.GetHtmlForm( this.Page, null );

			return WebControlBase.FindControl( form, id );
		}

		#endregion ILinkedCallBackManager interface


		#region ControlBase

		/// <summary>
		/// Downlevel is checked before design mode, so a Downlevel setting wins even in the
		/// designer. Client detection runs once and is cached per instance.
		/// </summary>
		private bool IsUpLevel()
		{
			if ( this.BrowserTarget == BrowserTarget.Downlevel)
				return false;

			if ( this.IsDesign )
				return true;

			if ( this.client == null)
				this.client = new ClientMachine();

			if ( ! this.client.IsReady)
				this.client.FillValues(this);


			return this.client.IsUpLevel;
		}

		private bool IsDesign
		{
			get
			{
				if (
						( this.Site != null && this.Site.DesignMode)
					||	( this.Page != null && this.Page.Site != null && this.Page.Site.DesignMode)
				)
				{
					return true;
				}

				if (this.DesignMode)
					return true;
				
				return false;
			}
		}
		#endregion


		/// <summary>
		/// Writes the opening div by hand. Style declarations come in this order: CustomRules,
		/// relative position, CssStyle entries, then typed properties. A later CSS declaration of
		/// the same property wins, so typed properties such as Width override CustomRules.
		/// </summary>
		private void RenderStart(HtmlTextWriter writer)
		{
			writer.Write("<div");

			writer.Write(" id=\"" + this.ClientID + "\"");
			
			if (this.CssClass.Length > 0)
				writer.Write(" class=\"" + this.CssClass + "\"");
			
			System.Web.UI.AttributeCollection controlAttributes = this.Attributes;
			
			if ( controlAttributes != null )
			{
				// STYLE is skipped because the style attribute is assembled separately below.
				foreach (string key in controlAttributes.Keys)
					if ( ! key.ToUpper().Equals("STYLE"))
						writer.Write(" " + key + "=\"" + controlAttributes[key] + "\"");
			}

			writer.Write(" style=\"");
			
			// == Style ==
			string customRules = this.CustomRules.Trim();
			// Rules of four characters or fewer are ignored.
			if ( customRules.Length > 4 )
			{
				// Quotes are stripped so the rules cannot end the style attribute early. A missing
				// final ';' is added, so "color:red" becomes "color:red;".
				writer.Write(customRules.Replace("'", "").Replace("\"",""));

				if ( customRules[ customRules.Length - 1 ] != ';' )
					writer.Write(";");
			}

			if ( this.EnableRelativeLayout )
				writer.Write("position:relative;");

            CssStyleCollection controlCssStyles = this.Attributes.CssStyle;
			
			if (controlCssStyles != null && controlCssStyles.Count > 0)
			{
				foreach (string key in controlCssStyles.Keys)
					writer.Write(key + ":" + controlCssStyles[key] + ";" );
			}

			if ( ! this.Width.IsEmpty)
				writer.Write("width:" + this.Width.ToString(CultureInfo.InvariantCulture) + ";" );
			
			if ( ! this.Height.IsEmpty)
				writer.Write("height:" + this.Height.ToString(CultureInfo.InvariantCulture) + ";" );
			
			if ( ! this.BackColor.IsEmpty)
				writer.Write("background-color:" + ColorTranslator.ToHtml(this.BackColor) + ";" );
			
			if ( ! this.BorderWidth.IsEmpty)
				writer.Write("border-width:" + this.BorderWidth.ToString(CultureInfo.InvariantCulture) + ";" );
			
			if ( ! this.BorderColor.IsEmpty)
				writer.Write("border-color:" + ColorTranslator.ToHtml(this.BorderColor) + ";" );
			
			if ( this.BorderStyle != System.Web.UI.WebControls.BorderStyle.NotSet)
				writer.Write("border-style:" + this.BorderStyle.ToString() + ";" );
			
			if ( ! this.ForeColor.IsEmpty)
				writer.Write("color:" + ColorTranslator.ToHtml(this.ForeColor) + ";" );
			
			FontInfo fontInfo = this.Font;

			int fontNamesLength = fontInfo.Names.Length;

			if ( fontNamesLength > 0)
			{
				writer.Write("font-family:");
				bool hasAnyNamesBefore = false;
				
				for ( int i = 0; i < fontNamesLength; i++)
				{
					// Font names of one character or less are skipped.
					if ( fontInfo.Names[i].Length > 1)
					{
						if ( hasAnyNamesBefore)
							writer.Write(",");
						
						writer.Write( fontInfo.Names[i] );
						hasAnyNamesBefore = true;
					}
				}

				writer.Write(";");
			}

			if ( ! fontInfo.Size.IsEmpty)
				writer.Write("font-size:" + fontInfo.Size.ToString(CultureInfo.InvariantCulture) + ";" );
			
			if ( fontInfo.Bold )
				writer.Write("font-weight:bold;");
			
			if ( fontInfo.Italic )
				writer.Write("font-style:italic;");
			
			if ( fontInfo.Underline || fontInfo.Overline || fontInfo.Strikeout )
			{
				writer.Write("text-decoration:");

				if ( fontInfo.Underline )
					writer.Write("underline");

				if ( fontInfo.Overline )
					writer.Write(" overline");

				if ( fontInfo.Strikeout )
					writer.Write(" line-through");

				writer.Write(";");
			}

			customRules = this.BackImageUrl.Trim();

			// Spaces in the image URL are escaped as %20. URLs of one character or less are
			// ignored.
			if (	customRules.Length > 1)
				writer.Write("background-image:url(" + Util.ClientScript.ResolveUrl( customRules.Replace(" ", "%20"), this ) + ");");

				if ( this.Overflow != Misc.OverflowType.NotSet )
					writer.Write("overflow:" + this.Overflow.ToString().ToLower( CultureInfo.InvariantCulture ) + ";" );

				if ( this.Display != Display.NotSet)
				{
					switch( this.Display )
					{
						case Display.Inline : customRules = "inline"; break;
						case Display.Block : customRules = "block"; break;
						// None also sets visibility:hidden.
						case Display.None : customRules = "none;visibility:hidden"; break;
						default : customRules = null; break;
					}

					if ( customRules != null )
						writer.Write("display:" + customRules + ";" );
				}

				ContentDirection direction = this.Direction;

				if ( direction != ContentDirection.NotSet )
					writer.Write("direction:" + ( direction == ContentDirection.LeftToRight ? "ltr" : "rtl" ) + ";" );

			writer.Write("\"");
			// == End of Style ==

			if ( ! this.Wrap )
				writer.Write(" nowrap=\"nowrap\"");

			if ( this.HorizontalAlign != System.Web.UI.WebControls.HorizontalAlign.NotSet )
				writer.Write(" align=\"" + this.HorizontalAlign.ToString() + "\"");
			
			if (this.AccessKey.Length > 0)
				writer.Write(" accesskey=\"" + this.AccessKey + "\"");
			
			if (this.TabIndex != 0)
				writer.Write(" tabindex=\"" + this.TabIndex + "\"");
			
			if (this.ToolTip.Length > 0)
				writer.Write(" title=\"" + this.ToolTip.Replace("\"", "&quot;") + "\"");

			writer.Write(">");
		}

		private void RenderEnd(HtmlTextWriter writer)
		{
			writer.Write("</div>");

			Page page = this.Page;

			StringBuilder sb = new StringBuilder();
			
			sb.Append("try{");
			
			// The script calls newPanel(clientID, uniqueID, requestTriggers or null, [handlers],
			// postBackTriggers or null[, noResponseTriggers]). Arguments are positional, so the
			// order here must match the client script.
			sb.Append("ig_shared.getCBManager().newPanel('").Append(this.ClientID).Append("','").Append(this.UniqueID).Append("',");
			
			// Quotes and spaces are removed so that no ID can end the quoted script strings.
			string triggerIds = this.TriggerControlIDs
						.Replace("'", string.Empty)
						.Replace("\"", string.Empty)
						.Replace(" ", string.Empty);

			HttpContext context = null;

			// The HttpContext is used only when this panel has request triggers. Without a
			// context, the duplicate-trigger check below is skipped.
			if ( triggerIds.Length > 0)
			{
				try
				{
					context = HttpContext.Current;

					if ( context != null && context.Items == null)
						context = null; // It could be null
				}
				catch (Exception)
				{
					// unable to obtain http context
				}
			}

			if ( context != null)
			{
				string[] array = triggerIds.ToLower( CultureInfo.InvariantCulture ).Split( ',' );
				// HttpContext.Items collects the lower-cased trigger IDs of every panel rendered
				// so far in this request.
				string[] triggerIdsOther = context.Items[ WebAsyncRefreshPanel.CurrentTriggers ] as String[];

				if ( triggerIdsOther != null && triggerIdsOther.Length > 0 )
				{
																// join the two arrays
					string[] arrayJoined = new string[ array.Length + triggerIdsOther.Length];

					int index;
					int lenSource = array.Length;

					// First copy initial items
					for ( index = 0; index < lenSource; index++ )
					{
						arrayJoined[index] = array[index];
						
						// Check duplicates
						for ( int j = 0; j < triggerIdsOther.Length; j++)
						{
							// The same trigger ID in two panels of one request throws
							// ArgumentException. The comparison is case-insensitive because both
							// arrays are lower-cased.
							if ( array[index].Equals(triggerIdsOther[j] ) )
								throw new ArgumentException( "Same trigger '" + array[index] + "' can not be used for different WebAsyncRefreshPanels. Please use LinkedRefreshControlID property instead.", triggerIds );

							// The earlier panels' IDs are copied behind this panel's IDs, only
							// once, during the pass for the first item.
							if ( index == 0)
								arrayJoined[lenSource + j] = triggerIdsOther[j];
						}
					}
					array = arrayJoined;
				}
				
				context.Items[ WebAsyncRefreshPanel.CurrentTriggers ] = array;
			}
																// Set request triggers ID
			if ( triggerIds.Length == 0)
			{
				sb.Append("null");
			}
			else
			{
				this.AppendIDs(sb, triggerIds);
			}
			
			sb.Append(",[");
			
			// The handler array is left empty when no handler is set and the interval is not
			// positive.
			int refreshInterval = this.RefreshInterval;
			bool hasAnyEventHended = refreshInterval > 0;
			string[] clientEventNames = 
				new string[] {
					this.InitializePanel,
					this.RefreshRequest,
					this.RefreshResponse,
					this.RefreshComplete,
					this.ClientError
				};

			int i = 5;

			// Scans from the last handler back and stops at the first one that is set.
			while( ! hasAnyEventHended && i-- > 0)
				hasAnyEventHended = clientEventNames[i].Length > 0;

			if ( hasAnyEventHended)
			{                                                   // Set client event handlers
				i = -1;
				// The five handler slots are always written in this fixed order, with null for
				// unset ones. Example: RefreshComplete "done" and an interval of 5000 give
				// [null,null,null,'done',null,5000].
				while( ++i < 5)
				{
					if ( i > 0)
						sb.Append(',');

					if ( clientEventNames[i].Length == 0)
						sb.Append("null");
					else
						sb.Append("'").Append(clientEventNames[i].Replace("'", "&quot;")).Append("'");
				}

				// The interval is a sixth element only when positive. Zero or a negative value
				// sends no interval.
				if ( refreshInterval > 0)
					sb.Append(",").Append(refreshInterval);
			}
			
			sb.Append("],");
			
			triggerIds = this.TriggerPostBackIDs
					.Replace("'", string.Empty)
					.Replace("\"", string.Empty)
					.Replace(" ", string.Empty);

			if ( triggerIds.Length == 0)
			{                      
										// Trigger PostBack IDs ( no asynch post back ) 
				sb.Append("null");
			}
			else
			{
				this.AppendIDs(sb, triggerIds);
			}

			triggerIds = this.TriggerPostBackNoResponseIDs
					.Replace("'", string.Empty)
					.Replace("\"", string.Empty)
					.Replace(" ", string.Empty);

			// The no-response list is appended only when non-empty, so the call then has one more
			// argument.
			if ( triggerIds.Length > 0)
			{
				sb.Append(',');
				this.AppendIDs(sb, triggerIds);
			}
			sb.Append(");");

			// An init failure on the client only sets the status bar text, so other scripts on the
			// page keep running.
			sb.Append("}catch(e){window.status='Can not init ").Append(this.UniqueID).Append("';}");
						
			// The key is unique per panel, so several panels each register their own start script.
			string script = string.Format(CultureInfo.InvariantCulture, "_{0}_start", this.UniqueID);
			string text = Infragistics.WebUI.Shared.Util.ClientScript.RegisterScriptBlock(this, typeof(WebAsyncRefreshPanel), script, sb, true, 0 );
			
			// When RegisterScriptBlock returns more than one character, that text is written
			// inline right after the closing div.
			if ( text.Length > 1 )
				writer.Write(text);
		}

		/// <summary>
		/// Writes a JavaScript array of quoted IDs. '$' and ':' become '_' so that UniqueID-style
		/// names match client IDs.
		/// </summary>
		private void AppendIDs(StringBuilder str, string idsString)
		{
			str.Append('[');
			string[] idsArray = idsString.Split( ',' );

			for( int i = 0; i < idsArray.Length; i++ )
			{
				idsArray[i] = idsArray[i].Trim().Replace( '$', '_' ).Replace( ':', '_' );

				if ( idsArray[i].Length != 0)
				{
					if ( i > 0)
						str.Append(',');

					str.Append ('\'').Append(idsArray[i]).Append('\'');
				}
			}

			str.Append(']');
		}

		#region WebControl

		/// <summary>
		/// Overrides <see cref="Control.OnInit"/> and initializes the control enabling Atlas or Callback handling if configured.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);

			Page page = this.Page;

			// No callback manager is created for a missing page, downlevel browsers or the
			// designer. IsAsyncPostBack and ContentRefresh both depend on that manager.
			if ( page == null || ! this.IsUpLevel() || this.IsDesign )
				return;

			this.callBackManager = CallBackManager.Initialize( this, this.Context);

			if ( page.IsPostBack )
				page.PreRender += new System.EventHandler(this.PageOnPreRender);
		}

		/// <summary>
		/// Raises the LOAD event.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);

			// ContentRefresh is raised only when a callback manager was created in OnInit.
			if ( this.callBackManager != null && this.ContentRefresh != null )
				this.ContentRefresh(this, new EventArgs());
		}

		/// <summary>
		/// Hooked only on postbacks. Registers this panel with the panel named by
		/// LinkedRefreshControlID, so that the other panel includes this one in its response.
		/// </summary>
		private void PageOnPreRender(object sender, EventArgs e)
		{
			Control control = this.FindPanel( this.LinkedRefreshControlID );

			if ( control is ILinkedCallBackManager )
				(control as ILinkedCallBackManager).AddLinkedResponseRenderer( this );
		}

		/// <summary>
		/// Overrides <see cref="Control.OnPreRender"/> and registers the client script resources of the panel.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender( e );

			Page page = this.Page;

			if ( this.IsDesign || page == null)
				return;
			
			if ( this.callBackManager != null)
				this.callBackManager.OnPreRender();

			string jsDir = this.JavaScriptDirectory;
			
			if ( jsDir.Length > 0)
			{
				// A trailing slash is added when missing. Example: "scripts" becomes
				// "scripts/ig_shared.js". An empty directory passes an empty path.
				if ( jsDir[ jsDir.Length - 1 ] != '/')
					jsDir += '/';

				jsDir += "ig_shared.js";
			}

			Util.ClientScript.RegisterCommonScriptResource( this, page, jsDir );		
			// The reference itself is discarded. The call makes ASP.NET emit its postback script
			// for this control.
			page.ClientScript.GetPostBackEventReference( this, this.UniqueID);
		}

		/// <summary>
		/// Overrides <see cref="Control.Render"/> if necessary returns original rendering without functionality.
		/// </summary>
		protected override void Render(HtmlTextWriter writer)
		{
			// During null rendering, only the inner contents are written, and only when no
			// callback manager exists. Exceptions there are swallowed.
			if ( Util.ClientScript.IsNullRendering(this, writer) )
			{
				if ( this.callBackManager == null )
				{
					// CB Manager is not used as it is in previouse implementation
					try
					{
						this.RenderContents(writer);
					}
					catch (Exception)
					{
						// Renderer table could be empty
					}
				}

				return;
			}

			// Wev'e started rendering rendering only for uplevel or designer, 
			// but initialized cbAcessor; need to reset it.
			if ( this.callBackManager != null)
				this.callBackManager.Destroy();

			// Downlevel and designer output uses the plain Panel rendering, without this panel's
			// style or script.
			if ( ! this.IsUpLevel() || this.IsDesign)
			{
				base.Render(writer);
				return;
			}

			this.RenderStart(writer);
			
			this.RenderContents(writer);

			this.RenderEnd(writer);
		}

		#endregion WebControl

		#region ILicenseProvider Members

		private UltraLicense license;

		UltraLicense IUltraLicensedComponent.License
		{
			get
			{
				return this.license;
			}
		}

		/// <summary>
		/// Releases unmanged resources.
		/// </summary>
		public override void Dispose()
		{
			// The license is nulled after disposal, so a second Dispose call does not dispose it
			// again.
			if ( this.license != null )
				this.license.Dispose();

			this.license = null;

			base.Dispose();
		}

		#endregion
		#endregion Not Documented Public Methods
		#endregion Methods
	}
}
