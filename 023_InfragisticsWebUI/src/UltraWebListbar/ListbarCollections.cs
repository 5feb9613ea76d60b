namespace Infragistics.WebUI.UltraWebListbar
{
	using System;
	using System.Collections;
	using System.Web.UI;

	/// <summary>The groups of an UltraWebListbar; kept in view state with their items.</summary>
	public class Groups : IEnumerable, IStateManager
	{
		private ArrayList list = new ArrayList();
		private UltraWebListbar control;
		private bool tracking;

		public Groups()
		{
		}

		internal Groups(UltraWebListbar control)
		{
			this.control = control;
		}

		/// <summary>The listbar the groups belong to.</summary>
		public UltraWebListbar Control { get { return this.control; } }

		public int Count { get { return this.list.Count; } }

		public Group this[int index]
		{
			get { return index >= 0 && index < this.list.Count ? (Group)this.list[index] : null; }
		}

		public Group this[string key]
		{
			get
			{
				foreach (Group g in this.list)
					if (g.Key == key)
						return g;
				return null;
			}
		}

		public Group FromKey(string key) { return this[key]; }

		public Group Add(Group group)
		{
			this.list.Add(group);
			group.ownerGroups = this;
			group.setReferences();
			if (this.tracking)
			{
				((IStateManager)group).TrackViewState();
				group.SetDirty();
			}
			return group;
		}

		public Group Add(string text)
		{
			return this.Add(new Group(text));
		}

		public void Remove(Group group)
		{
			this.list.Remove(group);
			group.ownerGroups = null;
		}

		public void Clear()
		{
			foreach (Group g in this.list)
				g.ownerGroups = null;
			this.list.Clear();
		}

		public int IndexOf(Group group) { return this.list.IndexOf(group); }

		/// <summary>Position of the group (its client id number).</summary>
		internal int index(Group group) { return this.list.IndexOf(group); }

		public IEnumerator GetEnumerator() { return this.list.GetEnumerator(); }

		/// <summary>Points the groups (and their items) back at their owners, as after loading view state.</summary>
		internal void setReferences(UltraWebListbar control)
		{
			this.control = control;
			foreach (Group g in this.list)
			{
				g.ownerGroups = this;
				g.setReferences();
			}
		}

		bool IStateManager.IsTrackingViewState { get { return this.tracking; } }

		void IStateManager.TrackViewState()
		{
			this.tracking = true;
			foreach (Group g in this.list)
				((IStateManager)g).TrackViewState();
		}

		object IStateManager.SaveViewState()
		{
			if (this.list.Count == 0)
				return null;
			object[] states = new object[this.list.Count];
			for (int i = 0; i < states.Length; i++)
				states[i] = ((IStateManager)this.list[i]).SaveViewState();
			return states;
		}

		/// <summary>Loads each group's state, making the groups a page did not add again.</summary>
		void IStateManager.LoadViewState(object state)
		{
			object[] states = state as object[];
			if (states == null)
				return;
			for (int i = 0; i < states.Length; i++)
			{
				if (i >= this.list.Count)
					this.Add(new Group());
				if (states[i] != null)
					((IStateManager)this.list[i]).LoadViewState(states[i]);
			}
		}
	}

	/// <summary>The items of a group; kept in view state.</summary>
	public class Items : IEnumerable, IStateManager
	{
		private ArrayList list = new ArrayList();
		internal Group ownerGroup;
		private bool tracking;

		public Items(Group ownerGroup)
		{
			this.ownerGroup = ownerGroup;
		}

		public int Count { get { return this.list.Count; } }

		public Item this[int index]
		{
			get { return index >= 0 && index < this.list.Count ? (Item)this.list[index] : null; }
		}

		public Item this[string key]
		{
			get
			{
				foreach (Item i in this.list)
					if (i.Key == key)
						return i;
				return null;
			}
		}

		public Item FromKey(string key) { return this[key]; }

		public Item Add(Item item)
		{
			this.list.Add(item);
			item.ownerItems = this;
			if (this.tracking)
			{
				((IStateManager)item).TrackViewState();
				item.SetDirty();
			}
			return item;
		}

		public Item Add(string text)
		{
			return this.Add(new Item(text, string.Empty));
		}

		public void Remove(Item item)
		{
			this.list.Remove(item);
			item.ownerItems = null;
		}

		public void Clear()
		{
			foreach (Item i in this.list)
				i.ownerItems = null;
			this.list.Clear();
		}

		public int IndexOf(Item item) { return this.list.IndexOf(item); }

		/// <summary>Position of the item (its client id number).</summary>
		internal int index(Item item) { return this.list.IndexOf(item); }

		public IEnumerator GetEnumerator() { return this.list.GetEnumerator(); }

		internal void setReferences()
		{
			foreach (Item i in this.list)
				i.ownerItems = this;
		}

		bool IStateManager.IsTrackingViewState { get { return this.tracking; } }

		void IStateManager.TrackViewState()
		{
			this.tracking = true;
			foreach (Item i in this.list)
				((IStateManager)i).TrackViewState();
		}

		object IStateManager.SaveViewState()
		{
			if (this.list.Count == 0)
				return null;
			object[] states = new object[this.list.Count];
			for (int i = 0; i < states.Length; i++)
				states[i] = ((IStateManager)this.list[i]).SaveViewState();
			return states;
		}

		void IStateManager.LoadViewState(object state)
		{
			object[] states = state as object[];
			if (states == null)
				return;
			for (int i = 0; i < states.Length; i++)
			{
				if (i >= this.list.Count)
					this.Add(new Item());
				if (states[i] != null)
					((IStateManager)this.list[i]).LoadViewState(states[i]);
			}
		}
	}
}
