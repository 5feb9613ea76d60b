using System.Web;
using System.Web.UI; 
using System.Web.UI.WebControls;
using System.ComponentModel;
using Infragistics.WebUI;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Design;
using System.Security.Permissions;
using System.Drawing.Design;

namespace Infragistics.WebUI.WebCombo
{	
	/// <summary>
	/// Sets client-side event handlers for a WebCombo.
	/// </summary>
	public class ClientSideEvents: IStateManager
	{
		#region Constructor
		/// <summary>
		/// Constructs a ClientSideEvents class.
		/// </summary>
		public ClientSideEvents()
		{
		}
		#endregion //Constructor

		/// <summary>
		/// Returns an empty string.
		/// </summary>
		public override string ToString()
		{
			return "";
		}

		#region ClientSideEventEditor
		/// <summary>
		/// Used in the Editor attributes below, so it has to be a compile-time constant.
		/// </summary>
		private const string ClientSideEventEditor = "Infragistics.WebUI.Design.ClientSideEventEditor, " + AssemblyRef.Design;
		#endregion //ClientSideEventEditor

		#region InitializeCombo

		/// <summary>
		/// Returns or sets the script to call when the browser receives WebComboPopulatedClient notification from the server. 
		/// </summary>
		[LocalizedDescription("LD_ClientSideEvents_P_InitializeCombo")]
		[ClientSideEventArgumentsAttribute("webComboId")]
		[NotifyParentProperty( true ) ]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		[DefaultValue("")]
		public string InitializeCombo
		{
			get	
			{
				// A property that was never set reads back as "" rather than null, which matches
				// its DefaultValue("").
				object z = ViewState["InitializeCombo"];
				return (z == null) ? "" : (string)z;
			}

			set 
			{
				// Assigning null stores null in the StateBag, and the getter then reads it back as
				// "".
				ViewState["InitializeCombo"] = value;
			}
		}
		#endregion //InitializeCombo
		
		#region BeforeDropDown
		/// <summary>
		/// Returns or sets the script to call before the dropdown is displayed.
		/// </summary>
		[ClientSideEventArgumentsAttribute("webComboId")]
		[LocalizedDescription("LD_ClientSideEvents_P_BeforeDropDown")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		[NotifyParentProperty( true ) ]
		[DefaultValue("")]
		public string BeforeDropDown
		{
			get	
			{	
				object z = ViewState["BeforeDropDown"];
				return (z == null) ? "" : (string)z;
			}
			set 
			{
				ViewState["BeforeDropDown"] = value;
			}
		}
		#endregion //BeforeDropDown
		#region AfterDropDown
		/// <summary>
		/// Returns or sets the script to call after the dropdown is displayed.
		/// </summary>
		[ClientSideEventArgumentsAttribute("webComboId")]
		[LocalizedDescription("LD_ClientSideEvents_P_AfterDropDown")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		[NotifyParentProperty( true ) ]
		[DefaultValue("")]
		public string AfterDropDown
		{
			get	
			{	
				object z = ViewState["AfterDropDown"];
				return (z == null) ? "" : (string)z;
			}
			set 
			{
				ViewState["AfterDropDown"] = value;
			}
		}
		#endregion //AfterDropDown
		#region BeforeCloseUp
		/// <summary>
		/// Returns or sets the script to call before the combo's drop-down list closes.
		/// </summary>
		[ClientSideEventArgumentsAttribute("webComboId")]
		[LocalizedDescription("LD_ClientSideEvents_P_BeforeCloseUp")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		[NotifyParentProperty( true ) ]
		[DefaultValue("")]
		public string BeforeCloseUp
		{
			get	
			{	
				object z = ViewState["BeforeCloseUp"];
				return (z == null) ? "" : (string)z;
			}
			set 
			{
				ViewState["BeforeCloseUp"] = value;
			}
		}
		#endregion //BeforeCloseUp
		#region AfterCloseUp
		/// <summary>
		/// Returns or sets the script to call after the combo's drop-down list closes
		/// </summary>
		[ClientSideEventArgumentsAttribute("webComboId")]
		[LocalizedDescription("LD_ClientSideEvents_P_AfterCloseUp")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		[NotifyParentProperty( true ) ]
		[DefaultValue("")]
		public string AfterCloseUp
		{
			get	
			{	
				object z = ViewState["AfterCloseUp"];
				return (z == null) ? "" : (string)z;
			}
			set 
			{
				ViewState["AfterCloseUp"] = value;
			}
		}
		#endregion //AfterCloseUp
		#region AfterSelectChange
		/// <summary>
		/// Returns or sets the script to call after the combo's selection changes due to server roung trip.
		/// </summary>
		[ClientSideEventArgumentsAttribute("webComboId")]
		[LocalizedDescription("LD_ClientSideEvents_P_AfterSelectChange")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		[NotifyParentProperty( true ) ]
		[DefaultValue("")]
		public string AfterSelectChange
		{
			get	
			{	
				object z = ViewState["AfterSelectChange"];
				return (z == null) ? "" : (string)z;
			}
			set 
			{
				ViewState["AfterSelectChange"] = value;
			}
		}
		#endregion //AfterSelectChange

		#region EditKeyDown
		/// <summary>
		/// Returns or sets the script to call in the edit field's onKeyDown event.
		/// </summary>
		[ClientSideEventArgumentsAttribute("webComboId,newValue,keyCode")]
		[LocalizedDescription("LD_ClientSideEvents_P_EditKeyDown")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		[NotifyParentProperty( true ) ]
		[DefaultValue("")]
		public string EditKeyDown
		{
			get	
			{	
				// Handler arguments for the key events are webComboId, newValue and keyCode, as
				// declared in the attribute above.
				object z = ViewState["EditKeyDown"];
				return (z == null) ? "" : (string)z;
			}

			set 
			{
				ViewState["EditKeyDown"] = value;
			}
		}


		#endregion //EditKeyDown
		#region EditKeyUp
		/// <summary>
		/// Returns or sets the script to call in the edit field's onKeyUp event.
		/// </summary>
		[ClientSideEventArgumentsAttribute("webComboId,newValue,keyCode")]
		[LocalizedDescription("LD_ClientSideEvents_P_EditKeyUp")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		[NotifyParentProperty( true ) ]
		[DefaultValue("")]
		public string EditKeyUp
		{
			get	
			{	
				object z = ViewState["EditKeyUp"];
				return (z == null) ? "" : (string)z;
			}
			set 
			{
				ViewState["EditKeyUp"] = value;
			}
		}
		#endregion //EditKeyUp
		#region BeforeSelectChange
		/// <summary>
		/// Returns or sets the script to call when the combo's selection is going to changed due to server round trip.
		/// </summary>
		[ClientSideEventArgumentsAttribute("webComboId")]
		[LocalizedDescription("LD_ClientSideEvents_P_BeforeSelectChange")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		[NotifyParentProperty( true ) ]
		[DefaultValue("")]
		public string BeforeSelectChange
		{
			get	
			{	
				object z = ViewState["BeforeSelectChange"];
				return (z == null) ? "" : (string)z;
			}
			set 
			{
				ViewState["BeforeSelectChange"] = value;
			}
		}
		#endregion //BeforeSelectChange

		#region StateBag
		private	StateBag		_viewState;
		private	bool			_isTrackingViewState;

		/// <summary>
		/// Gets the view state for this property.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden)]
		protected StateBag ViewState
		{ 
			get
			{
				// The bag is created only when first used. If tracking has already started, the
				// new bag must track too, or values set after that point would not be marked dirty
				// and would be lost on postback.
				if (_viewState == null) 
				{
					// A StateBag created with false compares keys case-sensitively, so
					// "BeforeDropDown" and "beforedropdown" would be different entries.
					_viewState = new StateBag(false);
					if (_isTrackingViewState) 
					{
						((IStateManager) _viewState).TrackViewState();
					}
				}
				return _viewState;
			}
		}

		bool IStateManager.IsTrackingViewState 
		{
			get
			{
				return _isTrackingViewState;
			}
		}


		void IStateManager.LoadViewState(object savedState) 
		{
			// With no saved state, nothing is done and the bag is not created.
			if (savedState != null)
			{
				((IStateManager) ViewState).LoadViewState(savedState);
			}
		}


		object IStateManager.SaveViewState() 
		{
			// Returns null when no property was ever touched, so nothing is added to the page's
			// view state.
			return( (_viewState != null ) ? ((IStateManager) _viewState).SaveViewState() : null );
		}


		void IStateManager.TrackViewState() 
		{
			// The flag is set first so that a bag created later by the ViewState getter also
			// starts tracking.
			_isTrackingViewState = true;

			if (_viewState != null)
			{
				((IStateManager)_viewState).TrackViewState();
			}
		}
		#endregion // StateBag
	}
}
