using System;

using System.ComponentModel;
using System.ComponentModel.Design;
using Infragistics.WebUI.WebSchedule.Util;
using Infragistics.WebUI.Design;


using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.WebUI.Shared;

namespace Infragistics.WebUI.WebDropDown
{
    using Infragistics.WebUI;

	/// <summary>
	/// Control that stores the client-side events.
	/// </summary>
	public class ClientSideEvents : IStateManager
	{
		
		/// <summary>
		/// The editor is named by an assembly-qualified string, so this assembly needs no
		/// compile-time reference to the design assembly. The type is resolved only when a designer
		/// asks for the editor.
		/// </summary>
		private const string ClientSideEventEditor = "Infragistics.WebUI.Design.ClientSideEventEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

		/// <summary>
		/// Constructor
		/// </summary>
		public ClientSideEvents()
		{			
		}

		#region ClientSideEvents Members

		/// <summary>
		/// Clears the client-side events.
		/// </summary>
		public void Reset()
		{
			// Checks the field, not ViewState, so that resetting never creates an empty bag. With
			// no bag, nothing was ever set and there is nothing to clear.
			if (this._viewState != null)
			{
				this._viewState.Clear();				
			}			
		}

		/// <summary>
		/// Determines whether any client side events exists or not.
		/// </summary>
		internal static bool IsDataPossible(ClientSideEvents evts)
		{
			// Reads the field rather than ViewState, so the check never creates a bag. A property
			// set to an empty string still leaves its key in the bag and counts as data.
			return (evts != null && evts._viewState != null && evts._viewState.Count > 0);
		}

		#endregion

		#region Public Members

		/// <summary>
		/// Gets or sets a value indicating the name of the javascript function to call when the date chooser's value changes. 
		/// </summary>
		[NotifyParentProperty(true)]		                    		
        [DefaultValue("")]        		
        [LocalizedDescription("LD_ClientSideEvents_P_ValueChanged")][Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))][ClientSideEventArguments("oDateChooser, newValue, oEvent")]
		public string ValueChanged
		{
			get
			{
				object obj = this.ViewState["ValueChanged"];
				// An unset key reads as an empty string, which matches DefaultValue(""), so an
				// unset event is treated as the default.
				return (obj == null) ? string.Empty : (string)obj;
			}
			set
			{				
				// Writing through ViewState creates the bag on first use. Once tracking has
				// started, the entry is marked dirty and is included in SaveViewState.
				this.ViewState["ValueChanged"] = value;				
			}
		}
        
		/// <summary>
		///  Gets or sets a value indicating the name of the javascript function to call when the date chooser's text changes. 
		/// </summary>
		[NotifyParentProperty(true)]		                    		
        [DefaultValue("")]        		
        [LocalizedDescription("LD_ClientSideEvents_P_TextChanged")][Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))][ClientSideEventArguments("oDateChooser, newText, oEvent")]
		public string TextChanged
		{
			get
			{
				object obj = this.ViewState["TextChanged"];
				return (obj == null) ? string.Empty : (string)obj;
			}
			set
			{				
				this.ViewState["TextChanged"] = value;				
			}
		}
        
		/// <summary>
		///  Gets or sets a value indicating the name of the javascript that is fired when the drop down is about to be shown.
		/// </summary>
		[NotifyParentProperty(true)]		                    		
        [DefaultValue("")]        		
        [LocalizedDescription("LD_ClientSideEvents_P_BeforeDropDown")][Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))][ClientSideEventArguments("oDateChooser, dropDownPanel, oEvent")]
		public string BeforeDropDown
		{
			get
			{
				object obj = this.ViewState["BeforeDropDown"];
				return (obj == null) ? string.Empty : (string)obj;
			}
			set
			{				
				this.ViewState["BeforeDropDown"] = value;				
			}
		}
        
		/// <summary>
		///  Gets or sets a value indicating the name of the javascript that is fired after the drop down appears.
		/// </summary>
		[NotifyParentProperty(true)]		                    		
        [DefaultValue("")]        		
        [LocalizedDescription("LD_ClientSideEvents_P_AfterDropDown")][Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))][ClientSideEventArguments("oDateChooser, dropDownPanel, oEvent")]
		public string AfterDropDown
		{
			get
			{
				object obj = this.ViewState["AfterDropDown"];
				return (obj == null) ? string.Empty : (string)obj;
			}
			set
			{				
				this.ViewState["AfterDropDown"] = value;				
			}
		}
        
		/// <summary>
		///  Gets or sets a value indicating the name of the javascript function to call when the edit's key is pressed down.
		/// </summary>
		[NotifyParentProperty(true)]		                    		
        [DefaultValue("")]        		
        [LocalizedDescription("LD_ClientSideEvents_P_EditKeyDown")][Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))][ClientSideEventArguments("oDateChooser, keyCode, oEvent")]
		public string EditKeyDown
		{
			get
			{
				object obj = this.ViewState["EditKeyDown"];
				return (obj == null) ? string.Empty : (string)obj;
			}
			set
			{				
				this.ViewState["EditKeyDown"] = value;				
			}
		}
        
		/// <summary>
		///  Gets or sets a value indicating the name of the javascript function to call when the edit's key is release (up).
		/// </summary>
		[NotifyParentProperty(true)]		                    		
        [DefaultValue("")]        		
        [LocalizedDescription("LD_ClientSideEvents_P_EditKeyUp")][Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))][ClientSideEventArguments("oDateChooser, keyCode, oEvent")]
		public string EditKeyUp
		{
			get
			{
				object obj = this.ViewState["EditKeyUp"];
				return (obj == null) ? string.Empty : (string)obj;
			}
			set
			{				
				this.ViewState["EditKeyUp"] = value;				
			}
		}
        
		/// <summary>
		///  Gets or sets a value indicating the name of the javascript function to call when the drop-down will be closed.
		/// </summary>
		[NotifyParentProperty(true)]		                    		
        [DefaultValue("")]        		
        [LocalizedDescription("LD_ClientSideEvents_P_BeforeCloseUp")][Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))][ClientSideEventArguments("oDateChooser, dropDownPanel, oEvent")]
		public string BeforeCloseUp
		{
			get
			{
				object obj = this.ViewState["BeforeCloseUp"];
				return (obj == null) ? string.Empty : (string)obj;
			}
			set
			{				
				this.ViewState["BeforeCloseUp"] = value;				
			}
		}
        
		/// <summary>
		///  Gets or sets a value indicating the name of the javascript function to call after the drop-down was closed.
		/// </summary>
		[NotifyParentProperty(true)]		                    		
        [DefaultValue("")]        		
        [LocalizedDescription("LD_ClientSideEvents_P_AfterCloseUp")][Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))][ClientSideEventArguments("oDateChooser, dropDownPanel, oEvent")]
		public string AfterCloseUp
		{
			get
			{
				object obj = this.ViewState["AfterCloseUp"];
				return (obj == null) ? string.Empty : (string)obj;
			}
			set
			{				
				this.ViewState["AfterCloseUp"] = value;				
			}
		}        		

		#endregion
		#region StateBag

		/// <summary>
		/// ViewState property. StateBag is the ViewState storage collection.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected StateBag ViewState
		{
			get
			{
				if (this._viewState == null)
				{
					// A StateBag built with false uses case-sensitive keys, so "ValueChanged" and
					// "valuechanged" would be separate entries.
					this._viewState = new StateBag(false);

					// A bag created lazily after TrackViewState must start tracking itself.
					// Otherwise values set later in the request would not be marked dirty and
					// would be missing from the saved state.
					if (this._isTrackingViewState)
					{
						((IStateManager)this._viewState).TrackViewState();
					}
				}
				return this._viewState;
			}
		}

		bool IStateManager.IsTrackingViewState
		{
			get
			{
				return this._isTrackingViewState;
			}
		}

		/// <summary>
		/// LoadViewState
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void LoadViewState( object savedState )
		{
			// A null state means nothing was saved. Skipping it avoids creating an empty bag.
			if ( savedState != null )
				((IStateManager)this.ViewState).LoadViewState(savedState);
		}

		/// <summary>
		/// SaveViewState
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object SaveViewState()
		{
			// Returns null when no event was ever set, so nothing is added to the page's saved
			// state.
			return (null == this._viewState) ? null : ((IStateManager)this._viewState).SaveViewState();		
		}

		/// <summary>
		/// TrackViewState
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void TrackViewState()
		{
			// The flag is set even when no bag exists yet, so that a bag the ViewState getter
			// creates later starts out tracking.
			this._isTrackingViewState = true;
			if (null != this._viewState)
			{
				((IStateManager)this._viewState).TrackViewState();
			}
		}

		private bool _isTrackingViewState;
		private StateBag _viewState = null;

		#endregion
	}
}
