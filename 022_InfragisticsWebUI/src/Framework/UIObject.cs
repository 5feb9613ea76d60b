/*
 * Base for UI objects that adds three things to ObjectBase: an HTML attribute collection, a
 * template container, and client state flags packed into one integer. Attributes live in their own
 * lazily created StateBag, and view state is saved as a two-element array of the base state and
 * that bag's state. Templates are created through the RunBot of ControlMain, but only when
 * ControlMain implements IControlMain. Subclasses seed flag defaults through EnsureFlags and
 * EnsureFlag, and StateBot packs the flags into property slot 0. When the packed value still
 * equals the seeded defaults at save time, it is dropped.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;



namespace Infragistics.Web.UI.Framework
{
	public class UIObject : ObjectBase, IUIObject, IObjectBase, IStateManager, IClientState, ITemplatedObject
	{
		#region declarations

		private System.Web.UI.AttributeCollection _attributes = null;
		private StateBag _attributeState = null;

		private WebControl _controlMain = null;

		private TemplateContainer _templateContainer = null;
		private ITemplate _template;

		/// <summary>
		/// Holds the per-flag defaults seeded by EnsureFlag; these are read only when the packed
		/// flags are first computed.
		/// </summary>
		private Hashtable _flagsHT = new Hashtable();
		/// <summary>
		/// The packed value computed from the seeded defaults, used to tell whether any flag
		/// changed before saving.
		/// </summary>
		private int _defaultFlags = -1;

		#endregion declarations 


		#region Constructors

		protected UIObject() { }

		protected UIObject(bool trackViewState) : base(trackViewState) { }


		protected UIObject(int propCount, bool trackViewState) : base(propCount, trackViewState) { }

		#endregion Constructors


		#region Properties

		protected internal WebControl ControlMain 
		{
			get {	return _controlMain;			}
			set {	_controlMain = value;
			}
		}

		protected internal bool HasTemplate { 
			// Reading TemplateContainer creates a container, so this becomes true after any access
			// to that property and false again after ClearTemplate.
			get { return (_templateContainer != null); } 
		}
		
		bool ITemplatedObject.HasTemplate { 
			get { return HasTemplate; }
		}


		[
		PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty),
		Browsable(false), Bindable(false),
		TemplateContainer(typeof(TemplateContainer)),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		protected internal TemplateContainer TemplateContainer  
		{
			get
			{	if (_templateContainer == null)
					_templateContainer = new TemplateContainer(this);
		
				return _templateContainer;
			}
			set 
			{	_templateContainer = value;
			}
		}

		TemplateContainer ITemplatedObject.TemplateContainer {
			get { return this.TemplateContainer; }
		}

		[
		Browsable(false),
		PersistenceMode(PersistenceMode.InnerProperty)
		]	
		public ITemplate Template 
		{	get { return _template;		}
			set { _template = value;	}
		}


		public System.Web.UI.Control FindControl(string id)
		{
			// Returns null when no container exists, without creating one.
			return (HasTemplate)? this.TemplateContainer.FindControl(id) : null;
		}


		public void EnsureTemplate(Control control)
		{
			// Has no effect unless ControlMain implements IControlMain.
			if ( this.ControlMain is IControlMain )
			{
				((IControlMain)this.ControlMain).RunBot.InstantiateTemplate(this, control);
			}
		}


		public void EnsureTemplate()
		{
			if (this.ControlMain is IControlMain && _template != null)
			{
				((IControlMain)this.ControlMain).RunBot.InstantiateTemplate(this, _template);
			}
		}


		protected internal virtual void ClearTemplate()
		{
			// Detaches the container from its parent control before forgetting it; the next read
			// of TemplateContainer builds a new, empty one.
			if (HasTemplate && this.TemplateContainer.Parent != null)
				this.TemplateContainer.Parent.Controls.Remove(this.TemplateContainer);
			
			_templateContainer = null;
		}


		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
		Browsable(false)
		]
		public System.Web.UI.AttributeCollection Attributes
		{
			get 
			{
				// Creates the case-insensitive StateBag on first use. If tracking has already
				// begun, the bag starts tracking too, so attributes added afterwards are saved.
				if (_attributes == null) 
				{
					if (_attributeState == null) 
					{
						_attributeState = new StateBag(true);
						if (IsTrackingViewState)
							((IStateManager)_attributeState).TrackViewState();
					}
					_attributes = new System.Web.UI.AttributeCollection(_attributeState);
				}
				return _attributes;
			}
		}


		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		public bool HasAttributes 
		{
			get { return (_attributes != null); }
		}


		public override bool IsDirty()
		{
			// Any attribute at all marks the object dirty, even when the base class reports no
			// changes.
			return (HasAttributes && Attributes.Count > 0) || base.IsDirty();
		}


		protected override object SaveViewState() 
		{
			object[] state = null;
			// Returns null when there is neither base state nor an attribute collection, so
			// LoadViewState sees nothing to restore.
			object baseState = base.SaveViewState();
			if (baseState != null || HasAttributes) 
			{
				state = new object[2];
				state[0] = baseState;
				if (HasAttributes)
					state[1] = ((IStateManager)_attributeState).SaveViewState();
			}
			return state;
		}


		void IStateManager.TrackViewState() 
		{
			this.TrackViewState();
		}


		protected override void LoadViewState(object savedState) 
		{
			if (savedState != null) 
			{
				object[] state = (object[])savedState;

				// Only the two-element array from SaveViewState is accepted; any other length
				// throws.
				if (state.Length != 2)
					throw new ArgumentException(SR.GetString("InvalidViewState"));

				base.LoadViewState(state[0]);
				// Reading Attributes creates the StateBag when it is missing, so the saved
				// attribute state always has a target.
				if (state[1] != null && this.Attributes != null)
					((IStateManager)_attributeState).LoadViewState(state[1]);
			}
		}


		protected override void TrackViewState() 
		{
			base.TrackViewState();

			// When the collection does not exist yet, tracking starts on it later, at creation in
			// the Attributes getter.
			if (HasAttributes)
				((IStateManager)_attributeState).TrackViewState();
		}


		protected override void SaveClientProperties() 
		{
			// Overridden so that the flags are saved in their compact form.
			PrivateEnsureFlags();

			// An unchanged flag value is cleared to -1, which removes slot 0. A later SetValue
			// then recomputes the defaults before applying its change.
			if (_defaultFlags == Flags)
				Flags = -1;

			base.SaveClientProperties();
		}

		#endregion Properties

		#region Client Flags

		protected int Flags 
		{
			// Slot 0 is the only property this class declares (PropCount is 1); -1 means no flags
			// have been computed or stored.
			get { return GetValue(0, -1); }
			set 
			{
				// Storing null instead of -1 removes the slot, so the getter falls back to -1.
				if (value == -1)
					SetValue(0, null);
				else
					SetValue(0, value);
			}
		}

	

		private bool GetBoolFlag(ClientUIFlags flag)
		{
			// A missing entry reads as false; a stored entry must be a boolean or the cast throws.
			object value = _flagsHT[flag];

			return (value == null) ? false : (bool)value;
		}

		private DefaultableBoolean GetDBFlag(ClientUIFlags flag)
		{
			object value = _flagsHT[flag];

			return (value == null) ? DefaultableBoolean.NotSet : (DefaultableBoolean)value;
		}

		private void PrivateEnsureFlags()
		{
			// Runs only while nothing is stored. It lets the subclass seed _flagsHT, packs the
			// twelve values, and records the result as both the current and the default flags.
			if (Flags == -1)
			{
				EnsureFlags();

				_defaultFlags = Flags = StateBot.CalculateFlags(
					GetDBFlag(ClientUIFlags.Visible),
					GetDBFlag(ClientUIFlags.Enabled),
					GetDBFlag(ClientUIFlags.Selectable),
					GetBoolFlag(ClientUIFlags.Selected),
					GetDBFlag(ClientUIFlags.Hoverable),
					GetBoolFlag(ClientUIFlags.Hovered),
					GetDBFlag(ClientUIFlags.Editable),
					GetDBFlag(ClientUIFlags.Focusable),
					GetBoolFlag(ClientUIFlags.Focused),
					GetDBFlag(ClientUIFlags.Draggable),
					GetDBFlag(ClientUIFlags.Droppable),
					GetDBFlag(ClientUIFlags.KBNavigable)
					);
			}
		}

		protected virtual void EnsureFlags() { }

		protected void EnsureFlag(ClientUIFlags flag, object val)
		{
			_flagsHT[flag] = val;
		}

		#region Protected Get

		protected bool GetValue(ClientUIFlags flag, bool defaultVal, ClientUIFlagType flagType)
		{
			// Before any flag has been set, the caller's default is returned without consulting
			// the seeded defaults.
			if (Flags == -1)
				return defaultVal;

			if (flagType == ClientUIFlagType.Boolean) 
			{
				return StateBot.CheckBoolFlag(Flags, flag);
			}
			else
			{
				DefaultableBoolean flagVal = StateBot.CheckFlag(Flags, flag);
				// A three-state flag left NotSet also falls back to the caller's default.
				if (flagVal == DefaultableBoolean.NotSet)
					return defaultVal;

				return (flagVal == DefaultableBoolean.True);
			}
		}
		#endregion Protected Get

		#region Protected Set
		protected void SetValue(ClientUIFlags flag, DefaultableBoolean value)
		{
			PrivateEnsureFlags();

			// Remove the old value of the flag first, then add in the new value.
			Flags -= StateBot.CheckFlagValueDB(Flags, flag);
			Flags += StateBot.CalculateFlag(flag, value);
		}

		protected void SetValue(ClientUIFlags flag, bool value)
		{
			PrivateEnsureFlags();

			Flags -= StateBot.CheckFlagValueBool(Flags, flag);
			Flags += StateBot.CalculateFlag(flag, value);
		}
		#endregion Protected Set

		#endregion Client Flags
		#region IUIObject interfaces

		string IObjectBase.FullAddress { get { return FullAddress; } }
		protected override int PropCount { get { return 1; }}
		#endregion IUIObject interfaces
	}
}
