// Stand-in for the view-state option objects of the Infragistics.WebUI.Shared assembly (WebObjectBase,
// and Infragistics.WebUI.WebControls.SmartClientEvents), added for the parts 031 (WebSpellChecker
// options and client events) and 029 (WebSchedule and WebDialog client events). Called members only,
// written from their callers: values kept by id (an unset id gives the caller's default) and sub-objects.
namespace Infragistics.WebUI.Shared
{
	using System;
	using System.Collections;
	using System.Web.UI;

	/// <summary>An object whose values are kept by id in a state bag.</summary>
	[Serializable]
	public abstract class WebObjectBase : IStateManager
	{
		[NonSerialized]
		private StateBag viewState;
		private Hashtable subObjects;
		private bool tracking;

		protected StateBag ViewState
		{
			get
			{
				if (this.viewState == null)
				{
					this.viewState = new StateBag(false);
					if (this.tracking)
						((IStateManager)this.viewState).TrackViewState();
				}
				return this.viewState;
			}
		}

		protected string GetValue(string id, string defaultValue)
		{
			object o = this.ViewState[id];
			return o is string ? (string)o : defaultValue;
		}

		protected int GetValue(string id, int defaultValue)
		{
			object o = this.ViewState[id];
			return o is int ? (int)o : defaultValue;
		}

		protected bool GetValue(string id, bool defaultValue)
		{
			object o = this.ViewState[id];
			return o is bool ? (bool)o : defaultValue;
		}

		protected void SetValue(string id, object value)
		{
			this.ViewState[id] = value;
		}

		/// <summary>The sub-object kept under id (null when none).</summary>
		protected object GetSubObject(string id)
		{
			return this.subObjects == null ? null : this.subObjects[id];
		}

		protected void SetSubObject(string id, object value)
		{
			if (this.subObjects == null)
				this.subObjects = new Hashtable();
			this.subObjects[id] = value;
			if (this.tracking && value is IStateManager)
				((IStateManager)value).TrackViewState();
		}

		/// <summary>True when no value is set.</summary>
		public bool IsEmpty { get { return this.viewState == null || this.viewState.Count == 0; } }

		/// <summary>Clears every value (back to the defaults).</summary>
		public virtual void Reset()
		{
			if (this.viewState != null)
				this.viewState.Clear();
		}

		bool IStateManager.IsTrackingViewState { get { return this.tracking; } }

		void IStateManager.TrackViewState()
		{
			this.tracking = true;
			if (this.viewState != null)
				((IStateManager)this.viewState).TrackViewState();
			if (this.subObjects != null)
				foreach (object o in this.subObjects.Values)
					if (o is IStateManager)
						((IStateManager)o).TrackViewState();
		}

		object IStateManager.SaveViewState()
		{
			object own = this.viewState == null ? null : ((IStateManager)this.viewState).SaveViewState();
			Hashtable subs = null;
			if (this.subObjects != null)
				foreach (DictionaryEntry e in this.subObjects)
				{
					IStateManager sm = e.Value as IStateManager;
					object s = sm == null ? null : sm.SaveViewState();
					if (s != null)
					{
						if (subs == null)
							subs = new Hashtable();
						subs[e.Key] = s;
					}
				}
			return own == null && subs == null ? null : new Pair(own, subs);
		}

		void IStateManager.LoadViewState(object state)
		{
			Pair p = state as Pair;
			if (p == null)
				return;
			if (p.First != null)
				((IStateManager)this.ViewState).LoadViewState(p.First);
			Hashtable subs = p.Second as Hashtable;
			if (subs != null && this.subObjects != null)
				foreach (DictionaryEntry e in subs)
				{
					IStateManager sm = this.subObjects[e.Key] as IStateManager;
					if (sm != null)
						sm.LoadViewState(e.Value);
				}
		}
	}
}

namespace Infragistics.WebUI.WebControls
{
	using System;
	using System.Web.UI;
	using Infragistics.WebUI.Shared;

	/// <summary>The client-side event handlers (script function names) of a control, by event name.</summary>
	public abstract partial class SmartClientEvents : WebObjectBase
	{
		private object owner;

		protected SmartClientEvents(object owner, bool trackViewState)
		{
			this.owner = owner;
			if (trackViewState)
				((IStateManager)this).TrackViewState();
		}

		/// <summary>The control the events belong to.</summary>
		public object Owner { get { return this.owner; } }

		/// <summary>The names of the events, in the order the client expects them.</summary>
		protected abstract string[] GetClientEventNameList();

		/// <summary>The names of the events with a handler set.</summary>
		public string[] GetClientEventNames()
		{
			return GetClientEventNameList();
		}

		/// <summary>The handler of an event ("" when none).</summary>
		public string GetHandler(string name)
		{
			return this.GetValue(name, string.Empty);
		}
	}
}
