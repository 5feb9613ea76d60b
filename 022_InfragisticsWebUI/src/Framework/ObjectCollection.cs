using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Collections;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// Collection of Web objects that have a name. Contents are saved in the <see cref="System.Web.UI.Control.ViewState"/> of the owner. 
	/// <para class="body">
	/// Whenever the items are added/removed/reordered, rather than overwriting the entire <see cref="System.Web.UI.Control.ViewState"/> 
	/// using the <b>SaveViewState</b> method, only the collection changes are stored. We refer to this technique as delta-based 
	/// view state. This decreases the amount of data that needs to be written to the <see cref="System.Web.UI.Control.ViewState"/>.
	/// The reduction is significant if the collection contains many items. For more detailed discussion 
	/// see the ViewStateJournal class.
	/// </para>
	/// </summary>
	public abstract class ObjectCollection : CollectionBase, IStateManager
	{
		#region Private Members

		/// <summary>
		/// Set by IStateManager.TrackViewState and never reset here; inserts are journaled only
		/// while it is true, so items added before tracking starts are not recorded.
		/// </summary>
		private bool					_tracking = false;
		private object					_owner = null;
		private WebControl				_controlMain = null;
		private ViewStateJournal		_viewStateJournal = null;


		#endregion //Private Members			

		#region Constructor

		/// <summary>
		/// Constructor for the ObjectCollection.
		/// </summary>
		protected ObjectCollection()
		{
		}

		#endregion //Constructor

		/// <summary>
		/// Creates a new collection item of the specified object type.
		/// </summary>
		/// <param name="objectType">Type identifier of the item to be created.</param>
		/// <returns></returns>
		protected internal abstract ICollectionObject CreateCollectionObject(string objectType);

		/// <summary>
		/// Must run before any insert of a Control item, because InternalInsert casts the owner to
		/// Control and adds the item to its Controls collection.
		/// </summary>
		protected internal virtual void InitializeReferences(WebControl controlMain, object owner)
		{
			_controlMain = controlMain;
			_owner = owner;
		}

		#region Properties

		internal protected object Owner
		{
			get
			{
				return _owner;
			}

			set
			{
				_owner = value;
			}
		}

        internal protected WebControl ControlMain
		{
			get
			{
				return _controlMain;
			}

			set
			{
				_controlMain = value;
			}
		}

		/// <summary>
		/// Provides access to the ViewStateJournal
		/// </summary>
		protected ViewStateJournal ViewStateJournal
		{
			get
			{
				// Created lazily; HasViewStateJournal lets callers test for a journal without
				// creating one as a side effect.
				if( this._viewStateJournal == null )
					this._viewStateJournal = new ViewStateJournal();
				return this._viewStateJournal;
			}
		}

		/// <summary>
		/// Indicates whether the ViewStateJournal has been initialized
		/// </summary>
		protected bool HasViewStateJournal
		{
			get
			{
				return this._viewStateJournal != null;
			}
		}

		/// <summary>
		/// Set to Dirty all ICollectionObject within collection.
		/// </summary>
		public virtual void SetDirty()
		{
			// Marks every item dirty so its whole state is written on the next save, not only
			// changes made after tracking began.
			foreach( ICollectionObject item in this.List )
				item.SetDirty();
		}

		/// <summary>
		/// Returns true if ObjectCollection is ReadOnly.
		/// </summary>
		public virtual bool IsReadOnly
		{
			get
			{
				return false;
			}
		}

		#endregion //Properties

		#region Collection Manipulation Methods

		#region ICollectionObject Manipulation Methods

		
		/// <summary>
		/// Returns ICollectionObject specified by the index parameter.
		/// </summary>
		/// <param name="index">zero-based index of ICollectionObject.</param>
		/// <returns></returns>
        internal protected virtual ICollectionObject GetItem(int index)
		{
			return (ICollectionObject)this.InnerList[index];
		}

		/// <summary>
		/// Provides zero-based index for specified item
		/// </summary>
		/// <param name="webObject">WebObject to be indexed</param>
		/// <returns></returns>
		public virtual int IndexOf(ICollectionObject webObject)
		{
			return this.InnerList.IndexOf(webObject) ;
		}
        
		/// <summary>
		/// Returns true if the collection contains webObject object.
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public bool Contains(ICollectionObject value)
		{
			return this.InnerList.Contains(value);
		}
		
		/// <summary>
		/// Adds an item to the end of the ObjectCollection
		/// </summary>
		/// <param name="webObject"></param>
		/// <returns></returns>
		protected int InternalAdd( ICollectionObject webObject )
		{
			// An index of -1 tells InternalInsert to append at the end instead of inserting.
			return this.InternalInsert(-1, webObject );
		}

		/// <summary>
		/// Adds the specified IcollectionObject to the location in the ObjectCollection
		/// specified by index
		/// </summary>
		/// <param name="index">
		/// Specifies the location in the ObjectCollection where the specified ICollectionObject
		/// is to be added.
		/// </param>
		/// <param name="collectionObject">
		/// Specifies the object to be added to the ObjectCollection. 
		/// </param>
		/// <returns></returns>
        internal protected virtual int InternalInsert(int index, ICollectionObject collectionObject)
		{
			//whether the child control was added via an insert or add..
			bool wasInserted = false;
			// The argument name passed here is the text "ArgumentNullException", not the parameter
			// name.
			if (collectionObject == null)
				throw new ArgumentNullException("ArgumentNullException");

			// OnInsert runs before the item is tracked or placed in the list, so it sees the
			// collection as it was before the insert.
			OnInsert(index, collectionObject); //Performs process before inserting to ObjectCollection
			
			//If the ObjectCollection.TrackViewState() method has been invoked, the collection item should begin tracking view state
			if ((this as IStateManager).IsTrackingViewState)
			{
				((IStateManager)collectionObject).TrackViewState();
				// An item added after tracking began starts tracking at once and is marked dirty,
				// so all of its state is saved rather than being lost as untracked.
				collectionObject.SetDirty();
			}
			//if index = -1 the method InnerList.Add invoked
			if (index == -1)
			{
				InnerList.Add(collectionObject);
				// After an append the returned index is the new last position; for example, with 3
				// items the added item lands at index 2.
				index = InnerList.Count - 1; 
			}
			else//InnerList.Insert invoked
			{
				wasInserted = true;
				// An insert shifts every later item, which is why IDs are rebuilt below instead of
				// being assigned from this single index.
				InnerList.Insert(index, collectionObject);
			}

			//invoke the item's collection added event
			collectionObject.OnAddedToCollection(this);

			// The controls tree must keep the same order as the list, so the item is added at the
			// same index in the owner's Controls.
			if (collectionObject is Control)
			{
				if (wasInserted)
				{
					// regenerate ids of all items as we should behave as if we were added last
					// we should not try to set the id of this control as soon as we are inserted since
					// the access to GetUniqueID in the Control's Id property setter can cause exceptions / errors
					this.ReCreateIds();
				}
				else
				{
					// in this case we can assign an Id as all of the other items above us are already in their place
					((CollectionControlObject)collectionObject).SetID(index.ToString());
				}

				((Control)this._owner).Controls.AddAt(index, ((Control)collectionObject)); // Inserts ICollectionObject based on Control at index location in the owner's Controls collection
			}
			else
				if (collectionObject is UIObject)
			{
				// UIObject items are not controls, but an insert still moves their template
				// container IDs, so all of them are rebuilt.
				if (wasInserted)
				{
					// regenerate ids of all items as we should behave as if we were added last
					// we should not try to set the id of this control as soon as we are inserted since
					// the access to GetUniqueID in the Control's Id property setter can cause exceptions / errors
					this.ReCreateIds();
				}
				else
				{
					// in this case we can assign template container if any is specified
					UIObject uiObj = (collectionObject as UIObject);

					// Only appended items take this branch, so their FullAddress is already final
					// when the container ID is set.
					if (uiObj.HasTemplate)
						uiObj.TemplateContainer.ID = uiObj.FullAddress;
				}
			}

			//Performs actions AFTER inserting to ObjectCollection
			OnInsertComplete(index, collectionObject);

			// The journal gets a record only while tracking, so inserts made while rebuilding from
			// the journal or before tracking are not recorded again.
			if (this._tracking)
				this.ViewStateJournal.AddRecord(index, ViewStateJournal.Inserted, collectionObject);			
			
			return index;
		}

		/// <summary>
		/// Regenerates the IDs of all items in the list as if we would all be added last, sets the IDs of every item based on its index
		/// in the internal list
		/// </summary>
		private void ReCreateIds()
		{
			// Each item gets its list index as its ID; for example, after inserting at 0 into
			// [A,B] the IDs become new=0, A=1, B=2. This keeps IDs the same as those that follow
			// replaying the journal on postback.
			for (int i = 0; i < this.Count; i++)
			{
				CollectionControlObject collControlObject = this.GetItem(i) as CollectionControlObject;

				if (collControlObject != null)
				{
					// The "tmpl" prefix keeps the template container ID apart from the item's own
					// ID, which is only its index.
					if (collControlObject.HasTemplate)
						collControlObject.TemplateContainer.ID = "tmpl" + collControlObject.FullAddress;

					collControlObject.SetID(i.ToString());
				}
				else 
				{
					UIObject uiObj = (this.GetItem(i) as UIObject);
					
					if (uiObj != null && uiObj.HasTemplate)
						uiObj.TemplateContainer.ID = uiObj.FullAddress;
				}
			}
		}

		/// <summary>
		/// Removes all ICollectionObjects from the ObjectCollection.
		/// </summary>
		public virtual void Clear()
		{
			// Clearing the list does not remove the child controls, so the owner's Controls
			// collection is cleared here as well. This removes every child of the owner, not only
			// the collection items.
			this.InternalClear();

			Control owner = (this.Owner as Control);

			if (owner != null)
				owner.Controls.Clear();
		}

		/// <summary>
		/// Internal method to clear ICollectionObjects from the collection.
		/// </summary>
		protected void InternalClear()
		{
			// Going through List calls OnClear, which clears item templates before the items are
			// dropped.
			this.List.Clear();

			// A clear record wipes the earlier journal text, so the saved journal starts at "c.-1"
			// and older records are not replayed.
			this.ViewStateJournal.AddRecord(-1, ViewStateJournal.Cleared, null);
		}

		/// <summary>
		/// Performs process when clear forced on collection. 
		/// </summary>
		protected override void OnClear()
		{
			// Runs before the list is emptied, so the items can still be enumerated here.
			foreach (object item in this)
			{
				if (item is UIObject)
					((UIObject)item).ClearTemplate();
				else if (item is ControlObject)
					((ControlObject)item).ClearTemplate();
			}

			base.OnClear();
		}

		/// <summary>
		/// Performs process when ICollectionObject removed from collection.
		/// </summary>
		/// <param name="index"></param>
		/// <param name="value"></param>
		protected override void OnRemove(int index, object value)
		{
			base.OnRemove(index, value);
		}

		/// <summary>
		/// Removes specified ICollectionObject from ObjectCollection.
		/// </summary>
		/// <param name="collectionObject"></param>
		protected void InternalRemove(ICollectionObject collectionObject)
		{
			//Performs process when ICollectionObject removed from ObjectCollection.
			collectionObject.OnRemovedFromCollection(this);

			//Find item in collection and remove it.
			int index = this.List.IndexOf(collectionObject); 
			// The index is read before removal because the journal records the position the item
			// held before it was removed.
			this.List.Remove(collectionObject);

			// Unlike inserts, removals are journaled even when not tracking; the journal itself
			// ignores records while it is loading.
			this.ViewStateJournal.AddRecord(index, ViewStateJournal.Removed, null);

			//If item is a web control, remove it from the Controls collection of its parent.
			
			if (collectionObject is ControlObject)
			{
				ControlObject controlObject = (ControlObject)collectionObject;

				if (controlObject.HasTemplate)
					controlObject.ClearTemplate();

				// Assumes a ControlObject item has a Parent; if it has none, this throws after the
				// item has already left the list.
				controlObject.Parent.Controls.Remove(controlObject);
			}
			else if (collectionObject is UIObject)
			{
				// clear the template if any
				if (((UIObject)collectionObject).HasTemplate)
					((UIObject)collectionObject).ClearTemplate();
			}

			// since some items were removed from the list we need to recreate the ID's of each control
			this.ReCreateIds();
		}

		/// <summary>
		/// Moves an item to newIndex, where newIndex is counted after the item has been taken out.
		/// For example, in [A,B,C] moving A to 2 gives [B,C,A] and records "m.0.2".
		/// </summary>
		protected void InternalMove(ICollectionObject collectionObject, int newIndex)
		{
			int oldIndex = this.List.IndexOf(collectionObject);
			this.List.Remove(collectionObject);
			this.List.Insert(newIndex, collectionObject);
			// Move records are written whether or not tracking is on, the same as removals.
			this.ViewStateJournal.AddMoveRecord(oldIndex, newIndex);
			this.ReCreateIds();
		}


		/// <summary>
		/// Removes ICollectionObject at index location.
		/// </summary>
		/// <param name="index"></param>
		protected void InternalRemove(int index)
		{
			// An out-of-range index throws here, before anything is changed or journaled.
			ICollectionObject collectionObject = (ICollectionObject)List[index];
			this.InternalRemove(collectionObject); 
		}

		/// <summary>
		/// Removes ICollectionObject at index location.
		/// </summary>
		/// <param name="index"></param>
		public void RemoveAt(int index)
		{
			this.InternalRemove(index);
		}

		/// <summary>
		/// Removes specified ICollectionObject.
		/// </summary>
		/// <param name="collectionObject"></param>
		public virtual void Remove(ICollectionObject collectionObject)
		{
			// Removing an item that is not in the collection does nothing and raises no error.
			int index = IndexOf(collectionObject);
			if (index >= 0)
				this.RemoveAt(index);
		}
		
		/// <summary>
		/// Performs process when an item is validated. Verifies that the item being added 
		/// is not null.
		/// </summary>
		/// <param name="value"></param>
		protected override void OnValidate(object value)
		{
			// Applies to operations made through List; a null item is rejected before the list
			// changes.
			if (value == null)
				throw new ArgumentNullException("value");
		}
				
		#endregion //ICollectionObject Manipulation Methods
		
		#region View State

		/// <summary>
		/// Loads the ObjectCollection view state.
		/// </summary>
		protected virtual void LoadViewState(object savedState)
		{
			// Any state that is not a Pair, including null, is ignored and leaves the collection
			// as it is.
			Pair statePair = savedState as Pair;

			// state must be a pair
			if (statePair == null) 
				return;

			// The journal is replayed first so the list has the right count and order before the
			// per-item state, stored by index, is applied.
			object journalState = statePair.First;
			ArrayList itemArray = (ArrayList)statePair.Second;

			// (journalState == null) 
			// thie is the case when collection has only added/removed operations
			// delta-based view state is necessary only when item(s) are reordered
			if (journalState != null)
				this.ViewStateJournal.LoadJournalState(this, journalState as string);

			// An item list that is missing from the pair would throw here, since a null array is
			// read for its Count.
			this.LoadViewStateItems(itemArray);
		}

		/// <summary>
		/// Processes an array of items referencing the properties of the items being loaded from view state. 
		/// Each entry pairs the index of an item with its saved state, which is loaded into the item at that index.
		/// </summary>
		/// <param name="itemList">Array of items to process.</param>
		protected virtual void LoadViewStateItems(ArrayList itemList)
		{
			int itemCount = itemList.Count;
			if (itemCount == 0)
				return;

			for(int i = 0;i<itemCount;i++)
			{
				Pair pair = itemList[i] as Pair;
				
				// Entries that do not have an Int32 index and a non-null state are skipped without
				// any error.
				if(pair != null && pair.Second != null && pair.First is System.Int32)
				{
					int index = (int)pair.First;
                    // An index outside the rebuilt list means the journal and the item state do
                    // not agree, so loading stops with an exception.
                    if (index >= 0 && index < this.Count)
						((IStateManager)this.List[index]).LoadViewState(pair.Second);
					else
						throw new InvalidOperationException("LoadViewState_Exception");
				}
			}
		}

		#region IStateManager Members

		void IStateManager.LoadViewState(object savedState)
		{
			this.LoadViewState(savedState);
		}

		/// <summary>
		/// Saves the ObjectCollection view state.
		/// </summary>
		/// <returns></returns>
		protected virtual object SaveViewState()
		{
			// The journal comes first in the Pair, and LoadViewState expects it in that position.
			object journalState = this.ViewStateJournal.SaveJournalState();
			ArrayList itemState = this.SaveViewStateItems();

			// Returns null when there is nothing to save, so the owner stores no state for this
			// collection.
			if ((journalState != null) || (itemState.Count > 0))
				return new Pair(journalState, itemState);
			else
				return null;
		}

		/// <summary>
		/// Creates an array of the state of the items in the collection, each paired with its index.
		/// </summary>
		/// <returns></returns>
		protected virtual ArrayList SaveViewStateItems()
		{
			int itemCount = this.List.Count;
			ArrayList itemList = new ArrayList(itemCount);

			for(int i = 0; i < itemCount; i++)
			{
				// This path assumes no null items; a null entry throws at the SetDirty call.
				ICollectionObject collectionObject = this.InnerList[i] as ICollectionObject;

				// Every item is marked dirty before saving, so each item's full state is written
				// whether it changed or not.
				collectionObject.SetDirty();

				object itemState = ((IStateManager)collectionObject).SaveViewState();
				if (itemState != null)
					itemList.Add(new Pair(i, itemState));
			}

			return itemList;
		}

		object IStateManager.SaveViewState()
		{
			return this.SaveViewState();
		}

		void IStateManager.TrackViewState()
		{
			// The flag is set before the items start tracking, so items inserted from here on are
			// tracked and journaled.
			this._tracking = true;
			
			foreach (IStateManager item in this.List)
				item.TrackViewState();
		}

		bool IStateManager.IsTrackingViewState
		{
			get
			{
				return this._tracking;
			}
		}

		#endregion //IStateManager Members

		#endregion //View State

		#endregion //Collection Manipulation Methods

	}
}
