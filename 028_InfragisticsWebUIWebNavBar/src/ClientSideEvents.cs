/*
 * Stores the names of client-side script handlers for a nav bar control, one string property per
 * event, and carries them across postbacks through ASP.NET view state. Every property reads and
 * writes the StateBag returned by the protected ViewState property. A standalone instance lazily
 * creates and owns its bag, while an instance built with a parent takes the parent's bag from
 * GetVS on each access and does not store it. SaveViewState, TrackViewState, SetDirty and Reset
 * act only on the owned bag, whereas LoadViewState goes through ViewState and so loads into
 * whichever bag that returns. TrackViewState may run before or after the bag exists, because the
 * lazy getter starts tracking on a bag created later.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Design;

namespace Infragistics.WebUI.WebNavBar
{
	#region Class ClientSideEvents

	/// <summary>
	/// Enables control by client script methods.
	/// </summary>
	public class ClientSideEvents : IStateManager
	{
		/// <summary>
		/// Assembly-qualified type name passed as a string to each Editor attribute below, so the
		/// design-time editor type is resolved by name only when a designer asks for it.
		/// </summary>
		private const string ClientSideEventEditor = "Infragistics.WebUI.Design.ClientSideEventEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb"; 
		/// <summary>
		/// When non-null and no bag is owned yet, ViewState hands out this control's GetVS result
		/// instead of creating a bag; being internal, it can also be assigned after construction.
		/// </summary>
		internal WebNavBar parent = null;
		/// <summary>
		/// Set by TrackViewState and read by the ViewState getter, so a bag created lazily after
		/// tracking began also starts tracking.
		/// </summary>
		private bool isTrackingViewState;
		/// <summary>
		/// Created only by the ViewState getter while parent is null; once created it is returned
		/// even if parent is assigned later, and only Reset clears it.
		/// </summary>
		private StateBag _viewState = null;

		/// <summary>
		/// Initializes a new <see cref="ClientSideEvents"/> instance.
		/// </summary>
		public ClientSideEvents()
		{
		} 

		/// <summary>
		/// Gives the instance a parent whose bag holds the handler values; the ViewState getter
		/// then never creates _viewState.
		/// </summary>
		internal ClientSideEvents(WebNavBar parent)
		{
			this.parent				= parent;
		} 
		#region Client side events:

        /// <summary>
        /// Method that is called when a button is clicked.
        /// </summary>
        [LocalizedDescription("LD_ClientSideEvents_P_Click")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
		[DefaultValue("")]
		[ClientSideEventArguments("oNavBar, oButton, oEvent")]
        public string Click
        {
            get
            {
		// Every handler getter has this shape: a missing key yields null, not the empty string,
		// and the cast throws InvalidCastException if the key holds a non-string value. The key
		// equals the property name, so changing a key string would stop previously saved state
		// from being read back.
		object oRetVal = this.ViewState["Click"];
		return (oRetVal == null) ? null : (string)oRetVal;
            }
            set
            {
                // Writes to whichever bag ViewState returns; for a standalone instance the first
                // set, like the first get, creates the bag. While the bag is tracking, StateBag
                // marks the item dirty so SaveViewState includes it.
                ViewState["Click"] = value;
            }
        }

        /// <summary>
        /// Method that is called when the control is initialized.
        /// </summary>
        [LocalizedDescription("LD_ClientSideEvents_P_Initialize")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
		[DefaultValue("")]
		[ClientSideEventArguments("oNavBar, oEvent")]
        public string Initialize
        {
            get
            {
		object oRetVal = this.ViewState["Initialize"];
		return (oRetVal == null) ? null : (string)oRetVal;
            }
            set
            {
                ViewState["Initialize"] = value;
            }
        }

        /// <summary>
        /// Method that is called when mouse is over an item.
        /// </summary>
        [LocalizedDescription("LD_ClientSideEvents_P_MouseOver")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
		[DefaultValue("")]
		[ClientSideEventArguments("oNavBar, oItem, oEvent")]
        public string MouseOver
        {
            get
            {
		object oRetVal = this.ViewState["MouseOver"];
		return (oRetVal == null) ? null : (string)oRetVal;
            }
            set
            {
                ViewState["MouseOver"] = value;
            }
        }

        /// <summary>
        /// Method that is called when mouse is out of a button.
        /// </summary>
        [LocalizedDescription("LD_ClientSideEvents_P_MouseOut")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
		[DefaultValue("")]
		[ClientSideEventArguments("oNavBar, oButton, oEvent")]
        public string MouseOut
        {
            get
            {
		object oRetVal = this.ViewState["MouseOut"];
		return (oRetVal == null) ? null : (string)oRetVal;
            }
            set
            {
                ViewState["MouseOut"] = value;
            }
        }

       /// <summary>
        /// Method that is called before move to start.
        /// </summary>
        [LocalizedDescription("LD_ClientSideEvents_P_BeforeMoveToStart")]
	[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
	[DefaultValue("")]
	[ClientSideEventArguments("oNavBar, oButton, oEvent")]
        public string BeforeMoveToStart
        {
            get
            {
		// The move handlers come in Before and After pairs for start, backward, previous, next,
		// forward and end; each stores its own key, so setting BeforeMoveToStart leaves
		// AfterMoveToStart null.
		object oRetVal = this.ViewState["BeforeMoveToStart"];
		return (oRetVal == null) ? null : (string)oRetVal;
            }
            set
            {
                ViewState["BeforeMoveToStart"] = value;
            }
        }

       /// <summary>
        /// Method that is called after move to start.
        /// </summary>
        [LocalizedDescription("LD_ClientSideEvents_P_AfterMoveToStart")]
	[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
	[DefaultValue("")]
	[ClientSideEventArguments("oNavBar, oButton, oEvent")]
        public string AfterMoveToStart
        {
            get
            {
		object oRetVal = this.ViewState["AfterMoveToStart"];
		return (oRetVal == null) ? null : (string)oRetVal;
            }
            set
            {
                ViewState["AfterMoveToStart"] = value;
            }
        }

       /// <summary>
        /// Method that is called before move backward.
        /// </summary>
        [LocalizedDescription("LD_ClientSideEvents_P_BeforeMoveBackward")]
	[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
	[DefaultValue("")]
	[ClientSideEventArguments("oNavBar, oButton, oEvent")]
        public string BeforeMoveBackward
        {
            get
            {
		object oRetVal = this.ViewState["BeforeMoveBackward"];
		return (oRetVal == null) ? null : (string)oRetVal;
            }
            set
            {
                ViewState["BeforeMoveBackward"] = value;
            }
        }

       /// <summary>
        /// Method that is called after move backward.
        /// </summary>
        [LocalizedDescription("LD_ClientSideEvents_P_AfterMoveBackward")]
	[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
	[DefaultValue("")]
	[ClientSideEventArguments("oNavBar, oButton, oEvent")]
        public string AfterMoveBackward
        {
            get
            {
		object oRetVal = this.ViewState["AfterMoveBackward"];
		return (oRetVal == null) ? null : (string)oRetVal;
            }
            set
            {
                ViewState["AfterMoveBackward"] = value;
            }
        }

       /// <summary>
        /// Method that is called before move to previous.
        /// </summary>
        [LocalizedDescription("LD_ClientSideEvents_P_BeforeMovePrev")]
	[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
	[DefaultValue("")]
	[ClientSideEventArguments("oNavBar, oButton, oEvent")]
        public string BeforeMovePrev
        {
            get
            {
		object oRetVal = this.ViewState["BeforeMovePrev"];
		return (oRetVal == null) ? null : (string)oRetVal;
            }
            set
            {
                ViewState["BeforeMovePrev"] = value;
            }
        }

       /// <summary>
        /// Method that is called after move to previous.
        /// </summary>
        [LocalizedDescription("LD_ClientSideEvents_P_AfterMovePrev")]
	[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
	[DefaultValue("")]
	[ClientSideEventArguments("oNavBar, oButton, oEvent")]
        public string AfterMovePrev
        {
            get
            {
		object oRetVal = this.ViewState["AfterMovePrev"];
		return (oRetVal == null) ? null : (string)oRetVal;
            }
            set
            {
                ViewState["AfterMovePrev"] = value;
            }
        }

       /// <summary>
        /// Method that is called before move next.
        /// </summary>
        [LocalizedDescription("LD_ClientSideEvents_P_BeforeMoveNext")]
	[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
	[DefaultValue("")]
	[ClientSideEventArguments("oNavBar, oButton, oEvent")]
        public string BeforeMoveNext
        {
            get
            {
		object oRetVal = this.ViewState["BeforeMoveNext"];
		return (oRetVal == null) ? null : (string)oRetVal;
            }
            set
            {
                ViewState["BeforeMoveNext"] = value;
            }
        }

       /// <summary>
        /// Method that is called after move next.
        /// </summary>
        [LocalizedDescription("LD_ClientSideEvents_P_AfterMoveNext")]
	[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
	[DefaultValue("")]
	[ClientSideEventArguments("oNavBar, oButton, oEvent")]
        public string AfterMoveNext
        {
            get
            {
		object oRetVal = this.ViewState["AfterMoveNext"];
		return (oRetVal == null) ? null : (string)oRetVal;
            }
            set
            {
                ViewState["AfterMoveNext"] = value;
            }
        }

       /// <summary>
        /// Method that is called before move forward.
        /// </summary>
        [LocalizedDescription("LD_ClientSideEvents_P_BeforeMoveForward")]
	[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
	[DefaultValue("")]
	[ClientSideEventArguments("oNavBar, oButton, oEvent")]
        public string BeforeMoveForward
        {
            get
            {
		object oRetVal = this.ViewState["BeforeMoveForward"];
		return (oRetVal == null) ? null : (string)oRetVal;
            }
            set
            {
                ViewState["BeforeMoveForward"] = value;
            }
        }

       /// <summary>
        /// Method that is called after move forward.
        /// </summary>
        [LocalizedDescription("LD_ClientSideEvents_P_AfterMoveForward")]
	[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
	[DefaultValue("")]
	[ClientSideEventArguments("oNavBar, oButton, oEvent")]
        public string AfterMoveForward
        {
            get
            {
		object oRetVal = this.ViewState["AfterMoveForward"];
		return (oRetVal == null) ? null : (string)oRetVal;
            }
            set
            {
                ViewState["AfterMoveForward"] = value;
            }
        }

       /// <summary>
        /// Method that is called before move to end.
        /// </summary>
        [LocalizedDescription("LD_ClientSideEvents_P_BeforeMoveToEnd")]
	[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
	[DefaultValue("")]
	[ClientSideEventArguments("oNavBar, oButton, oEvent")]
        public string BeforeMoveToEnd
        {
            get
            {
		object oRetVal = this.ViewState["BeforeMoveToEnd"];
		return (oRetVal == null) ? null : (string)oRetVal;
            }
            set
            {
                ViewState["BeforeMoveToEnd"] = value;
            }
        }

       /// <summary>
        /// Method that is called after move to end.
        /// </summary>
        [LocalizedDescription("LD_ClientSideEvents_P_AfterMoveToEnd")]
	[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
	[DefaultValue("")]
	[ClientSideEventArguments("oNavBar, oButton, oEvent")]
        public string AfterMoveToEnd
        {
            get
            {
		object oRetVal = this.ViewState["AfterMoveToEnd"];
		return (oRetVal == null) ? null : (string)oRetVal;
            }
            set
            {
                ViewState["AfterMoveToEnd"] = value;
            }
        }

        /// <summary>
        /// Occurs before a row is added to a grid when the user clicks on the Insert Item button.
        /// </summary>
        [LocalizedDescription("LD_ClientSideEvents_P_BeforeInsertRow")]
        [Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [ClientSideEventArguments("oNavBar, oButton, oEvent")]
        public string BeforeInsertRow
        {
            get
            {
                // Insert and delete row handlers use the same key-per-property storage as the move
                // handlers and share their script argument list.
                object oRetVal = this.ViewState["BeforeInsertRow"];
                return (oRetVal == null) ? null : (string)oRetVal;
            }
            set
            {
                ViewState["BeforeInsertRow"] = value;
            }
        }

        /// <summary>
        /// Occurs after user clicks on the Insert Item button to add a row to a grid.
        /// </summary>
        [LocalizedDescription("LD_ClientSideEvents_P_AfterInsertRow")]
        [Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [ClientSideEventArguments("oNavBar, oButton, oEvent")]
        public string AfterInsertRow
        {
            get
            {
                object oRetVal = this.ViewState["AfterInsertRow"];
                return (oRetVal == null) ? null : (string)oRetVal;
            }
            set
            {
                ViewState["AfterInsertRow"] = value;
            }
        }

        /// <summary>
        /// Occurs before a row is deleted from a grid when the user clicks on the Delete Item button.
        /// </summary>
        [LocalizedDescription("LD_ClientSideEvents_P_BeforeDeleteRow")]
        [Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [ClientSideEventArguments("oNavBar, oButton, oEvent")]
        public string BeforeDeleteRow
        {
            get
            {
                object oRetVal = this.ViewState["BeforeDeleteRow"];
                return (oRetVal == null) ? null : (string)oRetVal;
            }
            set
            {
                ViewState["BeforeDeleteRow"] = value;
            }
        }

        /// <summary>
        /// Occurs after user clicks on the Delete Item button to delete a row from a grid.
        /// </summary>
        [LocalizedDescription("LD_ClientSideEvents_P_AfterDeleteRow")]
        [Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [ClientSideEventArguments("oNavBar, oButton, oEvent")]
        public string AfterDeleteRow
        {
            get
            {
                object oRetVal = this.ViewState["AfterDeleteRow"];
                return (oRetVal == null) ? null : (string)oRetVal;
            }
            set
            {
                ViewState["AfterDeleteRow"] = value;
            }
        }

		#endregion //Client Side Events

        /// <summary>
        /// Returns an empty string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns the empty string whatever handlers are set, so displaying this object shows
            // nothing instead of the default type name.
            return "";
        }

		/// <summary>
		/// Clears the ViewState of the ClientSideEvents object.
		/// Do not call directly.
		/// </summary>
		public void Reset()
		{
			// For a standalone instance this drops every stored handler, and the next access
			// creates an empty bag, tracking again if IsTrackingViewState is true. When the
			// parent's bag is in use, _viewState is already null and the parent's values are
			// untouched.
			_viewState = null;
		}

        /// <summary>
        /// Copy ClientSideEvent instance
        /// </summary>
        /// <param name="passin"></param>
        /// <returns></returns>
        public ClientSideEvents CopyFrom(ClientSideEvents passin)
        {
            // A null passin passes the identity check and throws NullReferenceException at the
            // first property read. Copying goes through the public getters and setters, so a
            // standalone source with Click set copies correctly into an instance backed by a
            // parent's bag, and a null source value is written as null rather than skipped.
            if (passin == this) // Copying ourselves is a recipe for disaster...
                return this;
            // Every handler, including the move, insert and delete handlers, is copied.
            Click = passin.Click;
            Initialize = passin.Initialize;			
            MouseOver = passin.MouseOver;
            MouseOut = passin.MouseOut;
            BeforeMoveToStart = passin.BeforeMoveToStart;
            AfterMoveToStart = passin.AfterMoveToStart;
            BeforeMoveBackward = passin.BeforeMoveBackward;
            AfterMoveBackward = passin.AfterMoveBackward;
            BeforeMovePrev = passin.BeforeMovePrev;
            AfterMovePrev = passin.AfterMovePrev;
            BeforeMoveNext = passin.BeforeMoveNext;
            AfterMoveNext = passin.AfterMoveNext;
            BeforeMoveForward = passin.BeforeMoveForward;
            AfterMoveForward = passin.AfterMoveForward;
            BeforeMoveToEnd = passin.BeforeMoveToEnd;
            AfterMoveToEnd = passin.AfterMoveToEnd;
            // Insert and delete handlers are copied last; any new handler property must be added
            // to this list as well, or copies will drop it.
            BeforeInsertRow = passin.BeforeInsertRow;
            AfterInsertRow = passin.AfterInsertRow;
            BeforeDeleteRow = passin.BeforeDeleteRow;
            AfterDeleteRow = passin.AfterDeleteRow;
            return this;
        }

		#region protected members

		/// <summary>
		/// Indicates whether the <see cref="ViewState"/> is being tracked for 
		/// changes for <see cref="StateBag"/> persistence purposes.
		/// </summary>
		protected bool IsTrackingViewState
		{
			// Only changes the flag; unlike IStateManager.TrackViewState, this setter does not
			// start tracking on a bag that already exists.
			get { return this.isTrackingViewState; }
			set { this.isTrackingViewState = value; }
		}

		/// <summary>
		/// Returns the Container StateBag. Do not use directly!
		/// </summary>
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		protected System.Web.UI.StateBag ViewState
		{
			get
			{
				// Lazy creation happens on any access, including a getter, so merely reading Click
				// on a standalone instance allocates the bag.
				if(this._viewState == null)
				{
					// With a parent, the parent's bag is returned on every call and not cached, so
					// _viewState stays null and SaveViewState, TrackViewState and SetDirty find no
					// bag of their own.
					if(this.parent == null) //Standalone
					{
						// Passing false makes keys case-sensitive, so "Click" and "click" would be
						// separate entries.
						this._viewState = new StateBag(false);
						// Needed when TrackViewState ran before the first access; without it,
						// values set afterwards would not be marked dirty and would be left out of
						// SaveViewState.
						if(this.IsTrackingViewState)
							((IStateManager)this._viewState).TrackViewState();
					}
					else
						return parent.GetVS();
				}
				return this._viewState;
			}

		}

		#endregion //protected properties

		#region internal functions

		/// <summary>
		/// Marks every key in the owned bag dirty so the next SaveViewState emits all of them. For
		/// example, a Click value set before TrackViewState is not dirty and would otherwise be
		/// omitted. With no owned bag, including the parented case, nothing happens.
		/// </summary>
		internal void SetDirty()
		{
			if (this._viewState != null)
			{
				ICollection keys = this._viewState.Keys;
				foreach (string viewKey in keys)
				{
					this._viewState.SetItemDirty(viewKey, true);
				}
			}
		}

		#endregion //internal functions
		
		#region IStateManager Implementation

		#region IsTrackingViewState

		/// <summary>
		/// The explicit interface member returns the protected property, so the framework and
		/// derived classes read the same flag.
		/// </summary>
		bool IStateManager.IsTrackingViewState
		{
			get
			{
				return this.IsTrackingViewState;
			}
		}

		#endregion //IsTrackingViewState

		#region LoadViewState

		void IStateManager.LoadViewState(object savedState)
		{
			// A null savedState, which SaveViewState returns when nothing was stored, is skipped
			// so no bag is created for it. Otherwise the ViewState getter supplies the target,
			// creating the owned bag if standalone or returning the parent's bag.
			if (savedState != null) 
			{
				((IStateManager)this.ViewState).LoadViewState(savedState);
			}
		}
		#endregion //LoadViewState

		#region SaveViewState

		object IStateManager.SaveViewState()
		{
		    object outputState = null;
			// Only the owned bag is saved, and StateBag's own result can still be null when no
			// item is dirty. Without an owned bag, as when a parent supplies the bag, null is
			// returned.
			if (this._viewState != null)
			{
			    outputState = ((IStateManager)this._viewState).SaveViewState();
				return outputState;
			}
			return null;
		}
		#endregion //SaveViewState

		#region TrackViewState

		void IStateManager.TrackViewState()
		{
			// The flag is set first and unconditionally, so a bag created later by the ViewState
			// getter also starts tracking, while an existing bag starts tracking at once.
			this.IsTrackingViewState = true;
			if (this._viewState != null)
				((IStateManager)this._viewState).TrackViewState();
		}

		#endregion //TrackViewState

		#endregion //IStateManager Implementation
	}

	#endregion  //End Class ClientSideEvents
}
