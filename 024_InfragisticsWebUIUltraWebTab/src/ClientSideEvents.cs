#region Using directives
using System;
using System.Web;
using System.Web.UI;
using Infragistics.WebUI.UltraWebTab;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Web.UI.Design;
using Infragistics.WebUI.Design;
using Infragistics.WebUI.Shared;
#endregion
namespace Infragistics.WebUI.UltraWebTab
{
	/// <summary>
	/// Represents the client-side events used to control the behavior and appearance of tabs in a <see cref="UltraWebTab"/> object.
	/// </summary>
	/// <remarks>
	/// <para class="body">
	/// The <b>Events</b> object corresponds to the ClientSideEvent tag set within the UltraTab.
	/// It contains a client-side event handler for each specified 
	/// event. Each client-side event handler can execute a block of JScript code or call a JScript function.
	/// </para>
	/// </remarks>
	/// <seealso cref="Tab"/>
	public class ClientSideEvents : IStateManager
	{
		/// <summary>
		/// These are the keys in the view state bag, which is created case sensitive. They must
		/// stay unique and unchanged, or handlers restored from saved view state would land on the
		/// wrong event.
		/// </summary>
		internal const string Initialize_Tabs			= "C_A";
		internal const string After_Select				= "C_B";
		internal const string Before_Select				= "C_C";
		internal const string Mouse_Over				= "C_D";
		internal const string Mouse_Out					= "C_E";
		internal const string Click_ID					= "C_F";
		internal const string BeforeAsyncSubmit_ID		= "C_G";
		internal const string BeforeAsyncResponse_ID	= "C_K";
		internal const string AfterAsyncResponse_ID		= "C_L";

		// Editor that allows adding collections of objects
		// as well as entering the value manually.
		// 
		private const string ClientSideEventEditor = "Infragistics.WebUI.Design.ClientSideEventEditor, " + AssemblyRef.Design;


		
		// DO NOT REMOVE, needed for internal serialization routines
		public ClientSideEvents() : base()
		{
		}
			

		// DO NOT REMOVE, needed for internal serialization routines
		internal ClientSideEvents(bool isTrack) : base()
		{
			// Tracking starts before any property is set, so later assignments are recorded as
			// changes and saved with view state.
			if ( isTrack )
				((IStateManager)this).TrackViewState();
		}
		

		/// <summary>
		/// Called to parse the InitializeTabs script that defines a client-side event handler that
		/// executes when the client-side collection containing all the tabs are initialized.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// You can use this client-side event to add a tab to a <b>UltraTabPageControl</b> or
		/// to dynamically generate tabs on the client. For additional information, see "Adding Tabs Dynamically in Client with <b>UltraWebTab</b>" in the 
		/// ASP.NET Examples help file provided with NetAdvantage for ASP.NET.
		/// </para>
		/// </remarks>
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))] 
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_ClientSideEvents_P_InitializeTabs")]
		[ClientSideEventArguments("oWebTab")]
		public string InitializeTabs
		{
			// HasData reads Length on every getter, so an unset handler must come back as the
			// empty default rather than null.
			get { return StyleHelper.GetProp(ViewState, Initialize_Tabs, string.Empty); }
			set { StyleHelper.SetProp(ViewState, Initialize_Tabs, value, string.Empty); }
		}	

		/// <summary>
		/// Called to parse the AfterSelectedTabChange script that defines a client-side event handler that
		/// executes after a different tab becomes selected in the browser.
		/// </summary>
		/// <remarks>
		/// <para class="body"> 
		/// This client-side event can be used to enable or disable tabs dynamically on the client. You can
		/// disable a tab to prevent people from clicking it. When you set the <b>Enabled</b> property to <b>False</b> for a
		/// tab, a client-side event handler is called when the tab is clicked to select a different tab.
		/// </para>
		/// </remarks>
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))] 
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_ClientSideEvents_P_AfterSelectedTabChange")]
		[ClientSideEventArguments("oWebTab, oTab, oEvent")]
		public string AfterSelectedTabChange
		{
			get { return StyleHelper.GetProp(ViewState, After_Select, string.Empty); }
			set { StyleHelper.SetProp(ViewState, After_Select, value, string.Empty); }
		}

		/// <summary>
		/// Called to parse the <b>BeforeSelectedTabChange</b> script, which defines a client-side event
		/// handler that executes before a different tab is selected in the browser.
		/// </summary>
		/// <remarks>
		/// <para class="body"> 
		/// This client-side event can be used to dynamically populate the tab's
		/// children on the client. The content of the tab's children are not populated until the
		/// tab is selected; this conserves bandwidth, but it takes time to retrieve the information when
		/// you select a tab. If you refresh data from the server when the user clicks a tab you
		/// can use this client-side event to dynamically generate a tab's children on the fly, before the tab is selected.
		/// For a code example, see 
		/// "Dynamic Population of Template in Client with <b>UltraWebTab</b>" in the ASP.NET Examples help file provided with 
		/// NetAdvantage for ASP.NET.
		/// </para>
		/// </remarks>
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))] 
		[DefaultValue("")]
		[ClientSideEventArguments("oWebTab, oTab, oEvent")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_ClientSideEvents_P_BeforeSelectedTabChange")]
		public string BeforeSelectedTabChange
		{
			get { return StyleHelper.GetProp(ViewState, Before_Select, string.Empty); }
			set { StyleHelper.SetProp(ViewState, Before_Select, value, string.Empty); }
		}
		/// <summary>
		/// Called to parse the <b>MouseOver</b> script, which defines a client-side event handler that executes when the mouse moves over an object in the client.
		/// </summary>
		/// <remarks>
		/// <para class="body"> 
		/// Use this client-side event to change the display of a tab when the mouse button moves over the tab.
		/// </para>
		/// </remarks>
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))] 
		[DefaultValue("")]
		[ClientSideEventArguments("oWebTab, oTab, oEvent")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_ClientSideEvents_P_MouseOver")]
		public string MouseOver
		{
			get { return StyleHelper.GetProp(ViewState, Mouse_Over, string.Empty); }
			set { StyleHelper.SetProp(ViewState, Mouse_Over, value, string.Empty); }
		}

		/// <summary>
		/// Called to parse the <b>MouseOut</b> script, which defines a client-side event handler that executes when the mouse moves off an object in the client.
		/// </summary>
		/// <remarks>
		/// <para class="body"> 
		/// Use this client-side event to change the display of a tab when the mouse button moves off the tab.
		/// </para>
		/// </remarks>
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))] 
		[DefaultValue("")]
		[ClientSideEventArguments("oWebTab, oTab, oEvent")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_ClientSideEvents_P_MouseOut")]
		public string MouseOut
		{
			get { return StyleHelper.GetProp(ViewState, Mouse_Out, string.Empty); }
			set { StyleHelper.SetProp(ViewState, Mouse_Out, value, string.Empty); }
		}

		/// <summary>
		/// Called to parse the Click script that defines the client-side event handler that executes when the user clicks a tab.
		/// </summary>
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))] 
		[DefaultValue("")]
		[ClientSideEventArguments("oWebTab, oTab, oEvent")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_ClientSideEvents_P_Click")]
		public string Click
		{
			get { return StyleHelper.GetProp(ViewState, Click_ID, string.Empty); }
			set { StyleHelper.SetProp(ViewState, Click_ID, value, string.Empty); }
		}

		/// <summary>
		/// Called to parse the BeforeAsyncHandler script that defines the client-side event handler that
		/// executes before the client-side tab is submitted to the server.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// This client-side event can be used to perform other tasks on the server, for instance the
		/// server could determine a view to execute based on what was placed in a field during the BeforeAsyncHandler event.
		/// </para>
		/// </remarks>
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))] 
		[DefaultValue("")]
		[ClientSideEventArguments("oWebTab, notUsed, oEvent, id")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_ClientSideEvents_P_BeforeAsyncSubmit")]
		public string BeforeAsyncSubmit
		{
			get { return StyleHelper.GetProp(ViewState, BeforeAsyncSubmit_ID, string.Empty); }
			set { StyleHelper.SetProp(ViewState, BeforeAsyncSubmit_ID, value, string.Empty); }
		}

		/// <summary>
		/// Called to parse the jScript script that defines the client-side event handler that executes before the
		/// content of the callback is displayed.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// Use this event to manipulate the callback text in the BeforeAsyncResponse event.
		/// </para>
		/// </remarks>
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))] 
		[DefaultValue("")]
		[ClientSideEventArguments("oWebTab, oWebTab, oEvent")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_ClientSideEvents_P_BeforeAsyncResponse")]
		public string BeforeAsyncResponse
		{
			get { return StyleHelper.GetProp(ViewState, BeforeAsyncResponse_ID, string.Empty); }
			set { StyleHelper.SetProp(ViewState, BeforeAsyncResponse_ID, value, string.Empty); }
		}

		
		/// <summary>
		/// Called to parse the jScript script that defines the client-side event handler that executes after the
		/// content of the callback is displayed.
		/// </summary>
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))] 
		[DefaultValue("")]
		[ClientSideEventArguments("oWebTab, oWebTab, oEvent")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_ClientSideEvents_P_AfterAsyncResponse")]
		public string AfterAsyncResponse
		{
			get { return StyleHelper.GetProp(ViewState, AfterAsyncResponse_ID, string.Empty); }
			set { StyleHelper.SetProp(ViewState, AfterAsyncResponse_ID, value, string.Empty); }
		}


		/// <summary>
		/// Converts the value of this instance to a string.
		/// </summary>
		/// <returns>Returns the converted string value.</returns>
		public override string ToString() 
		{
			// The property grid shows an empty string when no handler is set and a localized
			// marker otherwise; the script text itself is never shown.
			if (!HasData(this))
				return string.Empty;
			
			return SR.GetString("UltraWebTab_HasData");
		}

		
		/// <summary>
		/// Resets the client-side events to the default values.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// This method resets all client-side events to no data. This is the default state of the object.
		/// </para>
		/// </remarks>
		public void Reset()
		{
			// Each handler is cleared through its setter, so the empty default gets the same
			// handling as any other assignment.
			this.InitializeTabs = string.Empty;
			this.AfterSelectedTabChange = string.Empty;
			this.BeforeSelectedTabChange = string.Empty;
			this.MouseOver = string.Empty;
			this.MouseOut = string.Empty;
			this.Click = string.Empty;
			this.BeforeAsyncSubmit = string.Empty;
			this.BeforeAsyncResponse = string.Empty;
			this.AfterAsyncResponse = string.Empty;
		}
		

		/// <summary>
		/// Copies the client-side event setting of the specified tab to this object.
		/// </summary>
		/// <param name="source">The specified source object.</param>
		/// <remarks>
		/// <para class="body">
		/// When you copy a source object to a target object, the source must already exist. This method
		/// copies the data from the source to the target.
		/// </para>
		/// </remarks>
		public void CopyFrom(ClientSideEvents source) 
		{
			// A null source clears every handler instead of throwing.
			if ( null == source )
			{
				this.Reset( );
				return;
			}
			
			// Every event property has to be listed here, in Reset and in HasData. A property
			// missing from any of them is silently not copied, not cleared or not detected.
			this.InitializeTabs					= source.InitializeTabs;
			this.AfterSelectedTabChange			= source.AfterSelectedTabChange;
			this.BeforeSelectedTabChange		= source.BeforeSelectedTabChange;
			this.MouseOver						= source.MouseOver;
			this.MouseOut						= source.MouseOut;
			this.Click							= source.Click;
			this.BeforeAsyncSubmit				= source.BeforeAsyncSubmit;
			this.BeforeAsyncResponse			= source.BeforeAsyncResponse;
			this.AfterAsyncResponse				= source.AfterAsyncResponse;
		}
	

		/// <summary>
		/// Null counts as no data. Returns true as soon as any handler is non-empty.
		/// </summary>
		internal static bool HasData(ClientSideEvents events)
		{
			if (events == null)
				return false;
			return
				events.InitializeTabs.Length > 0 ||
				events.BeforeSelectedTabChange.Length > 0 ||
				events.AfterSelectedTabChange.Length > 0 ||
				events.MouseOver.Length > 0 ||
				events.MouseOut.Length > 0 ||
				events.Click.Length > 0 ||
				events.BeforeAsyncSubmit.Length > 0 ||
				events.BeforeAsyncResponse.Length > 0 ||
				events.AfterAsyncResponse.Length > 0
				;
		}
		




		//////////////////////////////////////////////////////////////////////////////////////////////////
		// IStateManager Interface
		//
		internal bool			isTrackingViewState;
		/// <summary>
		/// Created lazily on first access. While it is still null, SaveViewState returns null, so
		/// an untouched object adds nothing to view state.
		/// </summary>
		internal StateBag		viewState;

		/// <summary>
		/// Returns the contained viewstate.
		/// </summary>
		internal StateBag ViewState
		{
			get 
			{
				if (viewState == null) 
				{
					// The StateBag is case insensitive by default. We want it case sensitive.
					viewState = new StateBag(false);
					// A bag created after tracking began has to start tracking itself, or values
					// set from now on would not be saved.
					if (isTrackingViewState)
						((IStateManager)viewState).TrackViewState();
				}
				return viewState;
			}
		}

		// [IStateManager]
		bool IStateManager.IsTrackingViewState { get { return isTrackingViewState; } }
		// [/IStateManager]
		
		// [IStateManager]
		void IStateManager.LoadViewState(Object savedState) 
		{
			((IStateManager)ViewState).LoadViewState(savedState);
		}
		// [/IStateManager]

		// [IStateManager]
		Object IStateManager.SaveViewState() 
		{
			return (viewState == null ? null : ((IStateManager)viewState).SaveViewState());
		}
		// [/IStateManager]

		// [IStateManager]
		void IStateManager.TrackViewState() 
		{
			// Repeat calls are ignored. If the bag does not exist yet, the ViewState getter starts
			// tracking when it creates it.
			if (isTrackingViewState) return;
			isTrackingViewState = true;
			if (viewState != null) ((IStateManager)viewState).TrackViewState();	
		}
		// [/IStateManager]
	}
}
