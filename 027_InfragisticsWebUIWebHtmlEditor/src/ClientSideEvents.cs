#region Using directives

using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;

using Infragistics.WebUI.Design;

#endregion

namespace Infragistics.WebUI.WebHtmlEditor
{
	/// <summary>
	/// A class for managing the client side events of the WebHtmlEditor.
	/// </summary>
	public class ClientSideEvents
	{
		#region Private Members
		
		/// <summary>
		/// The editor type is named by an assembly-qualified string so this assembly needs no
		/// compile-time reference to the design assembly.
		/// </summary>
		private const string ClientSideEventEditor = "Infragistics.WebUI.Design.ClientSideEventEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";
		/// <summary>
		/// These short keys share the owner's state bag, so they must stay unique within it and
		/// unchanged, or saved handler names are lost.
		/// </summary>
		private const string InitializeID = "CSE_I";
		private const string AfterActionID = "CSE_AA";
		private const string BeforeActionID = "CSE_BA";
		private const string KeyDownID = "CSE_KD";
		private const string KeyPressID = "CSE_KP";
		private const string FocusID = "CSE_F";
		private const string BlurID = "CSE_B";		
				
		private StateBag viewState;
		#endregion //Private Members

		#region Constructor
		internal ClientSideEvents(StateBag viewState)
		{
			// The state bag comes from the owner and may be null; every member then acts as empty
			// and ignores writes.
			this.viewState = viewState;
		}
		#endregion //Constructor

		#region Public Properties
		/// <summary>
		/// Gets or sets the name of a write-only property that will fire when the client-side WebHtmlEditor has been completely initialized.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Initialize event:
		/// <br>
		/// This event fires after the control is completely initialized. It receives one parameter that will allow you to reference 
		/// the WebHtmlEditor's instance on the client-side which can then be used to execute methods and or manipulate properties using 
		/// client-side code.
		/// </p>
		/// </remarks>	
		[LocalizedDescription("LD_ClientSideEvents_P_Initialize")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("oEditor")]
		public string Initialize
		{
			get
			{
				// With no state bag, or a non-string entry, the getter returns an empty string, so
				// callers never get null.
				object val = (viewState != null) ? viewState[InitializeID] : null;					
				return (val is string) ? (string)val : String.Empty;
			}
			set
			{
				// Without a state bag the value is dropped silently, with no exception.
				if(viewState != null)
					viewState[InitializeID] = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the name of a write-only property that will fire immediately before the client-side WebHtmlEditor executes an action.
		/// </summary>		
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("oEditor, actID, oEvent, p4, p5, p6, p7, p8, act")]
		[LocalizedDescription("LD_ClientSideEvents_P_BeforeAction")]
		public string BeforeAction
		{
			get
			{
				object val = (viewState != null) ? viewState[BeforeActionID] : null;					
				return (val is string) ? (string)val : String.Empty;
			}
			set
			{
				if(viewState != null)
					viewState[BeforeActionID] = value;
			}
		}

		/// <summary>
		/// Gets or sets the name of a write-only property that will fire each time an action has executed on the client-side WebHtmlEditor.
		/// </summary>		
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("oEditor, actID, oEvent, p4, p5, p6, p7, p8, act")]
		[LocalizedDescription("LD_ClientSideEvents_P_AfterAction")]
		public string AfterAction
		{
			get
			{
				object val = (viewState != null) ? viewState[AfterActionID] : null;					
				return (val is string) ? (string)val : String.Empty;
			}
			set
			{
				if(viewState != null)
					viewState[AfterActionID] = value;
			}
		}

		/// <summary>
		/// Gets or sets the name of a write-only property that will fire when a key is pressed on the client-side WebHtmlEditor.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// KeyDown event:
		/// <br>
		/// This event fires whenever a user key downs within the control. It receives three parameters: the WebHtmlEditor on the client-side, 
		/// the <b>keyCode </b>that was depressed as an integer and <b>oEvent</b>, which is the actual event. The WebHtmlEditor instance 
		/// would allow the user to not only read what key was pressed but also detect various states such as if the SHIFT key was pressed 
		/// using the properties available from that instance.<br>
		/// All of this happens immediately before the Web Form's AutoPostback occurs and immediately before acting upon the actual 
		/// interior key. You can use this for advanced key stroke handling but is generally not recommended for most scenarios. Additionally 
		/// you can disable the buttons that the user sees, which will effectively disable this behavior also as a side benefit.
		/// </p>
		/// </remarks>	
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("oEditor, keyCode, oEvent")]
		[LocalizedDescription("LD_ClientSideEvents_P_KeyDown")]
		public string KeyDown
		{
			get
			{
				// A missing state bag or a non-string entry gives an empty string, so callers can
				// always test Length.
				object val = (viewState != null) ? viewState[KeyDownID] : null;
				return (val is string) ? (string)val : String.Empty;
			}
			set
			{
				if(viewState != null)
					viewState[KeyDownID] = value;
			}
		}

		/// <summary>
		/// Gets or sets the name of a write-only property that will fire when a key is pressed on the client-side WebHtmlEditor.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// KeyPress event:
		/// <br>
		/// This event fires whenever a user presses a key within the control. It receives three parameters: the WebHtmlEditor on the client-side, 
		/// the <b>keyCode </b>that was pressed as an integer and <b>oEvent</b>, which is the actual event.
		/// </p>
		/// </remarks>	
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("oEditor, keyCode, oEvent")]
		[LocalizedDescription("LD_ClientSideEvents_P_KeyPress")]
		public string KeyPress
		{
			get
			{
				object val = (viewState != null) ? viewState[KeyPressID] : null;
				return (val is string) ? (string)val : String.Empty;
			}
			set
			{
				if(viewState != null)
					viewState[KeyPressID] = value;
			}
		}

		/// <summary>
		/// Gets or sets the name of a write-only property that will fire when the client-side WebHtmlEditor gains focus.
		/// </summary>	
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("oEditor")]
		[LocalizedDescription("LD_ClientSideEvents_P_Focus")]
		public string Focus
		{
			get
			{
				object val = (viewState != null) ? viewState[FocusID] : null;					
				return (val is string) ? (string)val : String.Empty;
			}
			set
			{
				if(viewState != null)
					viewState[FocusID] = value;
			}
		}

		/// <summary>
		/// Gets or sets the name of a write-only property that will fire when the client-side WebHtmlEditor loses focus.
		/// </summary>	
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("oEditor")]
		[LocalizedDescription("LD_ClientSideEvents_P_Blur")]
		public string Blur
		{
			get
			{
				object val = (viewState != null) ? viewState[BlurID] : null;					
				return (val is string) ? (string)val : String.Empty;
			}
			set
			{
				if(viewState != null)
					viewState[BlurID] = value;
			}
		}
		#endregion //Public Properties

		#region Public Methods
		/// <summary>
		/// Returns whether the client-side events are in the default state.
		/// </summary>
		public bool IsEmpty()
		{
			// Without a state bag nothing can be stored, so the events always count as empty.
			if (viewState == null)
				return true;

			// A handler set to an empty string counts the same as one that was never set.
			return (Initialize.Length == 0 &&
				BeforeAction.Length == 0 &&
				AfterAction.Length == 0 &&
				KeyDown.Length == 0 &&
				KeyPress.Length == 0  && 
				Focus.Length == 0  && 
				Blur.Length == 0);
		}	

		/// <summary>
		/// Resets the values for these client-side events.
		/// </summary>		
		public void Reset()
		{
			if(viewState == null)
				return;
			
			// Removing the keys, rather than writing empty strings, makes the getters return empty
			// again.
			viewState.Remove(InitializeID);
			viewState.Remove(AfterActionID);
			viewState.Remove(BeforeActionID);
			viewState.Remove(KeyDownID);
			viewState.Remove(KeyPressID);
			viewState.Remove(FocusID);
			viewState.Remove(BlurID);			
		}

		/// <summary>
		/// Returns a string that indicates whether or not the any client-side events have been specified.
		/// </summary>		
		/// <returns>Returns a string that indicates whether or not the any client-side events have been specified.</returns>
		public override string ToString()
		{
			// The empty string keeps the property grid blank when no handler is set; otherwise a
			// localized marker is shown.
			if(IsEmpty())
				return string.Empty;

			return SR.GetString("LD_HasData");
		}
		#endregion //Public Methods
	}
}
