using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web;
using System.Web.UI;
using System.Drawing.Design;
using Microsoft.Win32;
using Infragistics.WebUI.Design;

namespace Infragistics.WebUI.WebDataInput
{
	#region DesignerProxy
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Browsable(false)]
	public static class DesignerProxy
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public static class SR
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[Browsable(false)]
			public static string GetString(string name)
			{
				return Infragistics.WebUI.WebDataInput.SR.GetString(name);
			}
		}
	}
	#endregion // DesignerProxy

	/// <summary>
	/// Custom class which defines attributes and events on a 
	/// <see cref="WebTextEdit" /> which may be mapped to client side 
	/// event handlers.  
	/// </summary>
	/// <remarks>
	/// <p>The properties available are the most common events which occur 
	/// in the rich client side object model which is rendered as a result 
	/// of digesting a WebTextEdit instance.  In cases where certain events
	/// are not yet defined, it is still possible to use attribute binding 
	/// and the attributes collection to accomplish the same functionality.</p>
	/// </remarks>
	public class ClientSideEvents : IStateManager
	{
		// events
		private const string		InitializeID			= "A";
		/// <summary>
		/// Each one-letter constant is the key under which one handler name is stored in the state
		/// bag. Keys must stay unique and unchanged, because saved page state from earlier requests
		/// is read back by these keys.
		/// </summary>
		private const string		CustomButtonPressID		= "B";
		private const string		CustomButtonClickID		= "C";
		private const string		BeforeValueChangeID		= "D";
		private const string		ValueChangeID			= "E";
		private const string		TextChangedID			= "F";
		private const string		KeyDownID				= "G";
		private const string		KeyPressID				= "H";
		private const string		BlurID					= "K";
		private const string		FocusID					= "L";
		private const string		SpinID					= "M";
		private const string		InvalidValueID			= "O";
		private const string		MouseDownID				= "P";
		private const string		MouseUpID				= "R";
		private const string		MouseMoveID				= "S";
		private const string		MouseOutID				= "T";


		/// <summary>
		/// Given as a type-name string rather than a type, so the design-time editor assembly is
		/// loaded only by the designer and is not needed when the page runs.
		/// </summary>
		private const string		ClientSideEventEditor	=
			"Infragistics.WebUI.Design.ClientSideEventEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

		private bool isTrackingViewState = false;
		private StateBag viewState;

		/// <summary>
		/// Constructs an instance of <see cref="ClientSideEvents" />.
		/// </summary>
		public ClientSideEvents()
		{
		}

		/// <summary>
		/// The internal overload lets the owning control create the instance already tracking, so
		/// values assigned right after construction are marked dirty and saved with the page state.
		/// </summary>
		internal ClientSideEvents(bool isTrack)
		{
			if (isTrack)
			{
				((IStateManager)this).TrackViewState();
			}
		}

		#region Properties

		#region Initialize

		/// <summary>
		/// Returns or sets the <see cref="T:System.String" /> which is used to reference
		/// the client of this event.  This is the name of the client-side method to call during an event.
		/// </summary>
		[
		LocalizedDescription("LD_ClientSideEvents_Initialize")
		,ClientSideEventArguments("oEdit, text")
		,DefaultValue("")
		,NotifyParentProperty(true)
		,Editor(ClientSideEvents.ClientSideEventEditor, typeof(UITypeEditor))
		]
		public string Initialize
		{
			get
			{
				object value = this.ViewState[InitializeID];
				// A missing entry or a stored null reads as an empty string, so callers can test
				// Length without checking for null. The same pattern is used by every event
				// property below.
				return value is string ? (string)value : string.Empty;
			}
			set
			{
				this.ViewState[ClientSideEvents.InitializeID] = value;
			}
		}

		#endregion // Initialize

		#region ValueChange
		/// <summary>
		/// Returns or sets the <see cref="T:System.String" /> which is used to reference
		/// the client of this event.  This is the name of the client-side method to call during an event.
		/// </summary>
		[
		LocalizedDescription("LD_ClientSideEvents_ValueChange")
		,ClientSideEventArguments("oEdit, oldValue, oEvent")
		,DefaultValue("")
		,NotifyParentProperty(true)
		,Editor(ClientSideEvents.ClientSideEventEditor, typeof(UITypeEditor))
		]
		public string ValueChange
		{
			get
			{
				object value = this.ViewState[ValueChangeID];
				return value is string ? (string)value : string.Empty;
			}
			set
			{
				this.ViewState[ClientSideEvents.ValueChangeID] = value;
			}
		}

		#endregion //ValueChange
		#region TextChanged
		/// <summary>
		/// Returns or sets the <see cref="T:System.String" /> which is used to reference
		/// the client of this event.  This is the name of the client-side method to call during an event.
		/// </summary>
		[
		LocalizedDescription("LD_ClientSideEvents_TextChanged")
		,ClientSideEventArguments("oEdit, newText, oEvent")
		,DefaultValue("")
		,NotifyParentProperty(true)
		,Editor(ClientSideEvents.ClientSideEventEditor, typeof(UITypeEditor))
		]
		public string TextChanged
		{
			get
			{
				object value = this.ViewState[TextChangedID];
				return value is string ? (string)value : string.Empty;
			}
			set
			{
				this.ViewState[ClientSideEvents.TextChangedID] = value;
			}
		}

		#endregion //TextChanged
		#region InvalidValue
		/// <summary>
		/// Returns or sets the <see cref="T:System.String" /> which is used to reference
		/// the client of this event.  This is the name of the client-side method to call during an event.
		/// </summary>
		[
		LocalizedDescription("LD_ClientSideEvents_InvalidValue")
		,ClientSideEventArguments("oEdit, fields, oEvent")
		,DefaultValue("")
		,NotifyParentProperty(true)
		,Editor(ClientSideEvents.ClientSideEventEditor, typeof(UITypeEditor))
		]
		public string InvalidValue
		{
			get
			{
				object value = this.ViewState[InvalidValueID];
				return value is string ? (string)value : string.Empty;
			}
			set
			{
				this.ViewState[ClientSideEvents.InvalidValueID] = value;
			}
		}

		#endregion // InvalidValue
		#region CustomButtonPress

		/// <summary>
		/// Returns or sets the <see cref="T:System.String" /> which is used to reference
		/// the client of this event.  This is the name of the client-side method to call during an event.
		/// </summary>
		[
		LocalizedDescription("LD_ClientSideEvents_CustomButtonPress")
		,ClientSideEventArguments("oEdit, text, oEvent")
		,DefaultValue("")
		,NotifyParentProperty(true)
		,Editor(ClientSideEvents.ClientSideEventEditor, typeof(UITypeEditor))
		]
		public string CustomButtonPress
		{
			get
			{
				object value = this.ViewState[CustomButtonPressID];
				return value is string ? (string)value : string.Empty;
			}
			set
			{
                this.ViewState[ClientSideEvents.CustomButtonPressID] = value;
			}
		}

		#endregion //CustomButtonPress
		#region KeyDown

		/// <summary>
		/// Returns or sets the <see cref="T:System.String" /> which is used to reference
		/// the client of this event.  This is the name of the client-side method to call during an event.
		/// </summary>
		[
		LocalizedDescription("LD_ClientSideEvents_KeyDown")
		,ClientSideEventArguments("oEdit, keyCode, oEvent")
		,DefaultValue("")
		,NotifyParentProperty(true)
		,Editor(ClientSideEvents.ClientSideEventEditor, typeof(UITypeEditor))
		]
		public string KeyDown
		{
			get
			{
				object value = this.ViewState[KeyDownID];
				return value is string ? (string)value : string.Empty;
			}
			set
			{
				this.ViewState[ClientSideEvents.KeyDownID] = value;
			}
		}

		#endregion // KeyDown
		#region KeyPress

		/// <summary>
		/// Returns or sets the <see cref="T:System.String" /> which is used to reference
		/// the client of this event.  This is the name of the client-side method to call during an event.
		/// </summary>
		[
		LocalizedDescription("LD_ClientSideEvents_KeyPress")
		,ClientSideEventArguments("oEdit, keyCode, oEvent")
		,DefaultValue("")
		,NotifyParentProperty(true)
		,Editor(ClientSideEvents.ClientSideEventEditor, typeof(UITypeEditor))
		]
		public string KeyPress
		{
			get
			{
				object value = this.ViewState[KeyPressID];
				return value is string ? (string)value : string.Empty;
			}
			set
			{
				this.ViewState[ClientSideEvents.KeyPressID] = value;
			}
		}

		#endregion // KeyPress

		#region Focus
		/// <summary>
		/// Returns or sets the <see cref="T:System.String" /> which is used to reference
		/// the client of this event.  This is the name of the client-side method to call during an event.
		/// </summary>
		[
		LocalizedDescription("LD_ClientSideEvents_Focus")
		,ClientSideEventArguments("oEdit, text, oEvent")
		,DefaultValue("")
		,NotifyParentProperty(true)
		,Editor(ClientSideEvents.ClientSideEventEditor, typeof(UITypeEditor))
		]
		public string Focus
		{
			get
			{
				object value = this.ViewState[FocusID];
				return value is string ? (string)value : string.Empty;
			}
			set
			{
				this.ViewState[ClientSideEvents.FocusID] = value;
			}
		}
		#endregion // Focus

		#region Blur
		/// <summary>
		/// Returns or sets the <see cref="T:System.String" /> which is used to reference
		/// the client of this event.  This is the name of the client-side method to call during an event.
		/// </summary>
		[
		LocalizedDescription("LD_ClientSideEvents_Blur")
		,ClientSideEventArguments("oEdit, text, oEvent")
		,DefaultValue("")
		,NotifyParentProperty(true)
		,Editor(ClientSideEvents.ClientSideEventEditor, typeof(UITypeEditor))
		]
		public string Blur
		{
			get
			{
				object value = this.ViewState[BlurID];
				return value is string ? (string)value : string.Empty;
			}
			set
			{
				this.ViewState[ClientSideEvents.BlurID] = value;
			}
		}

		#endregion // Blur

		#region Spin
		/// <summary>
		/// Returns or sets the <see cref="T:System.String" /> which is used to reference
		/// the client of this event.  This is the name of the client-side method to call during an event.
		/// </summary>
		[
		LocalizedDescription("LD_ClientSideEvents_Spin")
		,ClientSideEventArguments("oEdit, delta, oEvent")
		,DefaultValue("")
		,NotifyParentProperty(true)
		,Editor(ClientSideEvents.ClientSideEventEditor, typeof(UITypeEditor))
		]
		public string Spin
		{
			get
			{
				object value = this.ViewState[SpinID];
				return value is string ? (string)value : string.Empty;
			}
			set
			{
				this.ViewState[ClientSideEvents.SpinID] = value;
			}
		}

		#endregion // Spin 

		#region MouseDown
		/// <summary>
		/// Returns or sets the <see cref="T:System.String" /> which is used to reference
		/// the client of this event.  This is the name of the client-side method to call during an event.
		/// </summary>
		[
		LocalizedDescription("LD_ClientSideEvents_MouseDown")
		,ClientSideEventArguments("oEdit, text, oEvent")
		,DefaultValue("")
		,NotifyParentProperty(true)
		,Editor(ClientSideEvents.ClientSideEventEditor, typeof(UITypeEditor))
		]
		public string MouseDown
		{
			get
			{
				object value = this.ViewState[MouseDownID];
				return value is string ? (string)value : string.Empty;
			}
			set
			{
				this.ViewState[ClientSideEvents.MouseDownID] = value;
			}
		}
		#endregion // MouseDown
		#region MouseUp
		/// <summary>
		/// Returns or sets the <see cref="T:System.String" /> which is used to reference
		/// the client of this event.  This is the name of the client-side method to call during an event.
		/// </summary>
		[
		LocalizedDescription("LD_ClientSideEvents_MouseUp")
		,ClientSideEventArguments("oEdit, text, oEvent")
		,DefaultValue("")
		,NotifyParentProperty(true)
		,Editor(ClientSideEvents.ClientSideEventEditor, typeof(UITypeEditor))
		]
		public string MouseUp
		{
			get
			{
				object value = this.ViewState[MouseUpID];
				return value is string ? (string)value : string.Empty;
			}
			set
			{
				this.ViewState[ClientSideEvents.MouseUpID] = value;
			}
		}
		#endregion // MouseUp
		#region MouseMove

		/// <summary>
		/// Returns or sets the <see cref="T:System.String" /> which is used to reference
		/// the client of this event.  This is the name of the client-side method to call during an event.
		/// </summary>
		[
		LocalizedDescription("LD_ClientSideEvents_MouseMove")
		,ClientSideEventArguments("oEdit, text, oEvent")
		,DefaultValue("")
		,NotifyParentProperty(true)
		,Editor(ClientSideEvents.ClientSideEventEditor, typeof(UITypeEditor))
		]
		public string MouseMove
		{
			get
			{
				object value = this.ViewState[MouseMoveID];
				return value is string ? (string)value : string.Empty;
			}
			set
			{
				this.ViewState[ClientSideEvents.MouseMoveID] = value;
			}
		}
		#endregion // MouseMove
		#region MouseOut
		/// <summary>
		/// Returns or sets the <see cref="T:System.String" /> which is used to reference
		/// the client of this event.  This is the name of the client-side method to call during an event.
		/// </summary>
		[
		LocalizedDescription("LD_ClientSideEvents_MouseOut")
		,ClientSideEventArguments("oEdit, text, oEvent")
		,DefaultValue("")
		,NotifyParentProperty(true)
		,Editor(ClientSideEvents.ClientSideEventEditor, typeof(UITypeEditor))
		]
		public string MouseOut
		{
			get
			{
				object value = this.ViewState[MouseOutID];
				return value is string ? (string)value : string.Empty;
			}
			set
			{
				this.ViewState[ClientSideEvents.MouseOutID] = value;
			}
		}
		#endregion // MouseOut

		#endregion // Properties

		#region Base Class Overrides
		/// <summary>
		/// Returns a string representation of the current instance.
		/// </summary>
		/// <returns>A <see cref="System.String"/> indicating that handlers are set, or an empty string.</returns>
		public override string ToString()
		{
			string toString	= String.Empty;

			if (this.HasData())
			{
				try
				{
					// A missing localized resource leaves the result empty rather than throwing,
					// so showing this instance, for example in a property grid, cannot fail.
					toString	= SR.GetString("ToString_HasData");
				}
				catch (System.Resources.MissingManifestResourceException)
				{
				}
			}

			return toString;
		}
		#endregion // Base Class Overrides

		#region IStateManager Members

		/// <summary>
		/// Sets the instance back to its pristine state.
		/// </summary>
		public void Reset()
		{
			// Clearing leaves the bag in place and does not change whether it is tracking; a bag
			// that was never created stays null.
			if (this.viewState != null)
				this.viewState.Clear();
		}

		internal bool HasData()
		{
			// An empty or absent bag answers false at once, without reading the fourteen
			// properties, each of which would otherwise create the bag through the ViewState
			// getter.
			if (!ClientSideEvents.IsDataPossible(this))
				return false;

			// Every event property must be listed here; a property left out would hold a handler
			// name while this still reported no data.
			return (
				this.Initialize.Length			> 0 ||
				this.InvalidValue.Length		> 0 ||
				this.TextChanged.Length			> 0 ||
				this.ValueChange.Length			> 0 ||
				this.CustomButtonPress.Length		> 0 ||
				this.KeyDown.Length				> 0 ||
				this.Blur.Length				> 0 ||
				this.Focus.Length				> 0 ||
				this.KeyPress.Length			> 0 ||
				this.Spin.Length				> 0 ||
				this.MouseDown.Length			> 0 ||
				this.MouseMove.Length			> 0 ||
				this.MouseOut.Length			> 0 ||
				this.MouseUp.Length				> 0

				);
		}

		/// <summary>
		/// Copies the state from the instance to this instance.
		/// </summary>
		public void Copy( ClientSideEvents evts )
		{
			// When the source has no stored values, nothing is copied and the existing handler
			// names on this instance are kept, not cleared.
			if (!ClientSideEvents.IsDataPossible(evts))
				return;

			// Assigning through the setters puts every key into this bag, even as empty strings,
			// so after a copy the bag is non-empty and marked dirty when tracking is on.
			this.Initialize							= evts.Initialize;
			this.InvalidValue						= evts.InvalidValue;
			this.TextChanged						= evts.TextChanged;
			this.ValueChange						= evts.ValueChange;
			this.CustomButtonPress					= evts.CustomButtonPress;
			this.KeyPress							= evts.KeyPress;
			this.KeyDown							= evts.KeyDown;
			this.Blur								= evts.Blur;
			this.Focus								= evts.Focus;
			this.Spin								= evts.Spin;
			this.MouseDown							= evts.MouseDown;
			this.MouseMove							= evts.MouseMove;
			this.MouseOut							= evts.MouseOut;
			this.MouseUp							= evts.MouseUp;
		}

		internal static bool IsDataPossible(ClientSideEvents evts)
		{
			// Checks the backing field rather than the ViewState property, so that asking whether
			// data exists never creates an empty bag as a side effect. A null instance, a
			// never-touched bag and an emptied bag all count as having no data.
			return (evts != null && evts.viewState != null && evts.viewState.Count > 0);
		}

		internal StateBag ViewState
		{
			get
			{
				if (this.viewState == null)
				{
					// The bag is created lazily and is not case-insensitive, so the one-letter
					// keys must match exactly. If tracking started before the bag existed, it is
					// switched on here so later writes are still recorded.
					this.viewState = new StateBag(false);

					if (this.isTrackingViewState)
					{
						((IStateManager)this.viewState).TrackViewState();
					}
				}

				return this.viewState;
			}
		}

		bool IStateManager.IsTrackingViewState
		{
			get
			{
				return this.isTrackingViewState;
			}
		}

		/// <summary>
		/// Loading goes through the property, so restoring state creates the bag first if needed,
		/// with tracking applied when it is already on.
		/// </summary>
		void IStateManager.LoadViewState(object savedState)
		{
			((IStateManager)this.ViewState).LoadViewState(savedState);
		}

		object IStateManager.SaveViewState()
		{
			// A bag that was never created saves as null, which adds nothing to the page state for
			// an untouched instance.
			return (this.viewState == null) ? null : ((IStateManager)this.viewState).SaveViewState();
		}

		void IStateManager.TrackViewState()
		{
			// Repeated calls do nothing, so the bag is never asked to start tracking twice.
			if (this.isTrackingViewState)
				return;

			this.isTrackingViewState = true;

			if (this.viewState != null)
				((IStateManager)this.viewState).TrackViewState();
		}

		#endregion
	}
}
