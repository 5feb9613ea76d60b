using System;
using System.Collections;
using System.ComponentModel;
using System.Web.UI;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// This type of collection is a <see cref="ObjectCollection"/> where you cannot predict the order in which the items 
	/// will be set to TrackViewState. An example of this is the Sprite collection. Potentially only 3 items are in
	/// the collection, but the 3rd item could have been added to the ViewState before the 1st and 10th items were added. 
	/// Normally this would throw an exception, but this collection understands this concept and handles the view state accordingly.
	/// <para class="body">
	/// Another aspect where this type of collection differs from ObjectCollection is the serialization of the items. 
	/// Because when being declared within the aspx page the type of the items is unknown unlike when being declared within code, the 
	/// serialization per item is slightly different.
	/// </para>
	/// <para class="body">
	/// This type of collection does NOT implement the View State tracking as described in the ViewStateJournal since it 
	/// works based on per-item changes and it is not possible to determine when any item was removed from collection - it is
	/// just null in the proper position. Should you add the functionality here then you would implement the ViewStateJournal 
	/// inside this class using AddRecord and AddMoveRecord when desired, should you need control over preservatin of this properly
	/// in ViewState.
	/// </para>
	/// </summary>
	public abstract class SparseObjectCollection : ObjectCollection
	{
		/// <summary>
		/// No validation is being done here, since the validation throws an exception if value is null - and this is what we want.
		/// </summary>
		/// <param name="value"></param>
		protected override void OnValidate(object value)
		{
			//Override validation here to not throw an exception
		}
		
		/// <summary>
		/// Notification from the runtime after the ViewState was loaded into an individual item - allow derived classes to perform
		/// operations on the item.
		/// </summary>
		/// <param name="index">Index of the loaded item</param>
		/// <param name="item">Item whose viewstate was loaded</param>
		protected virtual void OnItemViewStateLoaded(int index, ICollectionObject item)
		{ 
			
		}

		/// <summary>
		/// Loads the view state of the individual items in the collection and raises proper events.
		/// </summary>
		/// <param name="itemList">ArrayList of Pair objects containing the index and the required ViewState to be loaded.</param>
		protected override void LoadViewStateItems(ArrayList itemList)
		{
			// An empty list returns early, before any item-type lookup is done.
			int itemCount = itemList.Count;
			if (itemCount == 0)
				return;

			// When the collection has no ObjectCollectionItemTypeAttribute, items are created with
			// an empty type name, and CreateCollectionObject decides what that means.
			string typeName = string.Empty;
			System.ComponentModel.AttributeCollection attrs = TypeDescriptor.GetAttributes(this);
			ObjectCollectionItemTypeAttribute attr = attrs[typeof(ObjectCollectionItemTypeAttribute)] as ObjectCollectionItemTypeAttribute;
			if (attr != null)
				typeName = attr.Type.Name;
			for (int i=0; i < itemCount; i++)
			{
				Pair pair = itemList[i] as Pair;
				
				if(pair != null && pair.Second != null && pair.First is System.Int32)
				{
					// A state entry may point past the current end of the list, and slots in
					// between remain null.
					int index = (int)pair.First;
					//Since the collection is 0 based array, an index of -1 will indicate a bogus entry, bypass it.
					if(index >= 0)
					{
						// since we are dealing with a sparse object collection we need to make sure that
						// there will be place in the list for the object assigned at the proper index
						// and insert the required count on nulls to fill the gap
						while (this.List.Count <= index)
						{
							// Pads with nulls so the index can be assigned; for example, Count 1
							// and index 3 adds three nulls, making Count 4. Null items are allowed
							// because OnValidate is overridden.
							this.List.Add(null);
						}

						// A slot that is already filled keeps its item, so only gaps get new
						// objects.
						object item = this.List[index];
						if (item == null)
						{
							// Assigning through List runs the overridden OnValidate, which lets
							// nulls through.
							this.List[index] = (item = this.CreateCollectionObject(typeName));
						}

						// A factory that returns null makes loading fail instead of leaving a hole
						// that has saved state.
						if (item == null)
							throw new InvalidOperationException("LoadViewState_Exception");

						((IStateManager)item).LoadViewState(pair.Second);

						// Called after each item's state is applied, in the order the entries were
						// saved.
						this.OnItemViewStateLoaded(index, (item as ICollectionObject));
					}
					else
						throw new InvalidOperationException("LoadViewState_Exception");
				}
			}
		}

		/// <summary>
		/// Saves the view state of the individual items in the collection.
		/// </summary>
		/// <returns>Object of View State for the collection</returns>
		protected override ArrayList SaveViewStateItems()
		{
			// Null slots are skipped and their indexes are not saved, so the list can have gaps
			// again after loading.
			int itemCount = this.List.Count;
			ArrayList itemList = new ArrayList(itemCount);

			for(int i = 0; i<itemCount;i++)
			{
				ICollectionObject collectionObject = this.InnerList[i] as ICollectionObject;
				if (collectionObject != null)
				{
					// Marked dirty so that each filled slot saves its full state.
					collectionObject.SetDirty();
					object itemState = ((IStateManager)collectionObject).SaveViewState();
					if (itemState != null)
						itemList.Add(new Pair(i, itemState));
				}
			}

			return itemList;
		}

	}
}
