/*
 * Holds the cells of one ControlDataRecord. Count comes from the grid's field count, not from how
 * many cells have been created. Cells are created on indexer access inside a sparse list padded
 * with nulls, so saved view state can keep null placeholders for cells that were never touched.
 * Values are read from the record through the grid field at the same position. As an XPath parent,
 * the collection yields children in the order of the grid's visible-field enumerator, mapping each
 * field to the cell at that field's RenderIndex. A shared enumerator field carries the position
 * from one sibling call to the next.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Web.UI;
using System.Xml.XPath;
using System.Xml;

using Infragistics.Web.UI.GridControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
    public class ControlDataItemCollection : IEnumerable, IXPathDataNavigableParent, IXPathDataNavigableObject, IStateManager
	{
		
		#region Members

		#region Member Variables

		private ControlDataRecord		_record;
		private bool					_isTrackingViewState;
        /// <summary>
        /// Shared by GetFirstChild, GetNextSibling and GetPrevSibling. GetNextSibling reuses its
        /// current position when it is already on the item's field, which avoids a rescan.
        /// </summary>
        private VisibleItemsEnumerator _visEnumrtr;
		#endregion //Member Variables

		#region Infrastructure

		private IXPathDataNavigable _xml;
	

		#endregion //Infrastructure

		#endregion //Members

		#region Constructor

		public ControlDataItemCollection(ControlDataRecord record)
		{
			this._record	= record;
		}

        #endregion //Constructor

		#region Data Access Interface

		#region Parent Collection (ControlDataRecord)
        public ControlDataRecord Record
		{
			get
			{
				return this._record;
			}
		}
		#endregion //Parent Collection (ControlDataRecord)

		#region Grid (ControlDataSource.ControlMain)
        public BaseGrid Grid
		{
			get
			{
				// The grid is reached through the record's owning record collection, so a record
				// without an owner makes this throw.
				return this.Record.Owner.ControlMain;
			}
		}
        #endregion //Grid (ControlDataSource.ControlMain)

		#region DataSource (Grid.DataSource)


        public int Count
        {
            get
            {
				// The number of grid fields, which can exceed the number of cells created so far.
				return this.Grid.Fields.Count;
			}
        }
		#endregion DataSource (Grid.DataSource)

        #region GetValue

		public object GetValue(int index)
		{
			// An index at or past the field count throws; for example, with 5 fields, index 5
			// throws.
			if ( index >= this.Grid.Fields.Count )
				throw new System.InvalidOperationException("Requested cell index is out of bound.");

			return this.Record.GetValue(this.Grid.Fields[index]);
		}

		public object GetValue(ControlDataItem item)
		{
			// The item's position in the sparse list selects the grid field.
			return this.GetValue(this.Items.IndexOf(item));
		}

		#endregion GetValue

		#endregion //Data Access Interface

        #region Object staging

		ArrayList _items;

        private ArrayList Items
        {
            get
            {
                if (this._items == null)
                {
                    this._items = new ArrayList(10);
                }
                return this._items;
            }
        }

		/// <summary>
		/// Gets the <see cref="ControlDataItem"/> at the appropriate index.
		/// </summary>
		public ControlDataItem this[int index]
		{
			get 
			{
				// Unlike GetValue, an out-of-range index returns null instead of throwing.
				if ( index < 0 || index >= this.Grid.Fields.Count )
					return null;

				// Pads the list up to the requested slot. For example, on an empty list, index 3
				// adds four nulls and then fills slot 3, leaving slots 0 to 2 null.
				while ( this.Items.Count <= index )
				{
					this.Items.Add(null);
				}

				if ( this.Items[index] == null )
				{
					this.Items[index] = this.CreateControlDataItem();
				}
				return this.Items[index] as ControlDataItem;
			}
		}

		/// <summary>
		/// Override point for subclasses that need a derived cell type. The indexer and
		/// LoadViewState both create cells through it.
		/// </summary>
		protected virtual ControlDataItem CreateControlDataItem()
		{
			return new ControlDataItem(this);
		}

        public int IndexOf(ControlDataItem item)
        {
            return this.Items.IndexOf(item);
        }

		#endregion

		#region Methods of ControlDataItemCollection

		protected internal void NotifyPropertyChange()
		{
			this.Record.NotifyPropertyChange();
        }

		/// <summary>
		/// Resets cell values to original form.
		/// </summary>
		public virtual void Reset()
		{
			// Drops every cell so that later indexer access recreates them without their previous
			// state.
			if ( this.Items != null )
				this.Items.Clear();
		}

		#endregion //Methods of ControlDataItemCollection
		#region IXPathDataNavigableObject Members

		private void GenerateAttributes(Hashtable attributes)
		{
		}
		
        [Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        IXPathDataNavigable IXPathDataNavigableObject.Xml
		{
			get 
			{
				if ( this._xml == null)
				{
					IXPathDataNavigableObject firstChild = ((IXPathDataNavigableParent)this).GetFirstChild() as IXPathDataNavigableObject;
					IXPathDataNavigableObject nonRecordAttribute = null;
					IXPathDataNavigableObject nextSibling = null;
					IXPathDataNavigableObject prevSibling = null;
					// The "Items" node has the record as its parent and the first visible cell as
					// its first child. It has no siblings because a record owns a single item
					// collection.
					this._xml = new XPathDataNavigable(this, "Items", this.Record, firstChild,
						nonRecordAttribute, nextSibling, prevSibling, new XpathGenerateAttributes(this.GenerateAttributes));		
				}
				return this._xml;
			}
		}

		void IXPathDataNavigableObject.Reset()
		{
			this._xml = null;
		}

		#endregion

		#region IStateManager Members

		protected virtual void LoadViewState( object state )
		{
			// The state is a list aligned with cell positions and is appended to Items, so Items
			// is expected to be empty here. For example, [null, s1] leaves slot 0 null and loads a
			// new cell in slot 1 with s1.
			ArrayList items =  state as ArrayList;

			if ( items != null && items.Count > 0 )
			{
				for ( int i = 0; i < items.Count; i++ )
				{
					// If there is no state for cell, then it is not dirty.
					if ( items[i] == null )
					{
						this.Items.Add(null);
						continue;
					}
					
					ControlDataItem item = this.CreateControlDataItem();
					this.Items.Add(item);
					((IStateManager)item).LoadViewState(items[i]);
				}
			}
		}

		protected virtual object SaveViewState()
		{
			// Nothing is saved unless TrackViewState has been called on this collection.
			if ( this._isTrackingViewState == true )
			{
				if ( this.Items != null && this.Items.Count > 0 )
				{
					ArrayList state = new ArrayList();

					bool stateSaved = false;
					object itemState;
					ControlDataItem item;
					// Null slots in the ArrayList enumerate as null, and the cast accepts them.
					foreach ( ControlDataItem item1 in Items )
					{
						item = item1;
						itemState = null;

						// A cell is instantiated only when it is rendered or its value is accessed.
						// If the cellvalue is not accessed, it is not dirty.
						// Hence must take actions only when a cellvalue has been accessed.
						if ( item != null )
							itemState = ((IStateManager)item).SaveViewState();

						// A null entry is added even for untouched cells, so positions stay
						// aligned with LoadViewState.
						state.Add(itemState);
						// if a cell is dirty, then a state for a cell must have been saved.
						// and in the end the state list must contain atleast one such state.
						if( itemState != null )
							stateSaved = true;
					}

					// Save the state only if the cells are dirty.
					if ( stateSaved == true )
						return state;
				}
			}
			// Returns null when tracking is off, when there are no cells, or when no cell produced
			// state. The record then stores null for its cells.
			return null;
		}

		bool IStateManager.IsTrackingViewState
		{
			get 
			{
				return this._isTrackingViewState;
			}
		}

		void IStateManager.LoadViewState(object state)
		{
			this.LoadViewState(state);
		}

		object IStateManager.SaveViewState()
		{
			return SaveViewState();
		}

		void IStateManager.TrackViewState()
		{
			// Only sets the flag; the cells track through their own StateBag from creation.
			this._isTrackingViewState = true;
		}

		#endregion

		#region IEnumerable Members

		IEnumerator IEnumerable.GetEnumerator()
		{
			// Enumerates the sparse list itself, null placeholders included, not Count cells.
			if ( this.Items != null)
				return this.Items.GetEnumerator();

			return null;
		}


		#endregion

		#region IXPathDataNavigableParent Members

		IXPathDataNavigableChild IXPathDataNavigableParent.GetFirstChild()
		{
			IXPathDataNavigableChild child = null;
            // Each call creates a new enumerator, which resets the shared position. The first
            // visible field is mapped to the cell at that field's RenderIndex, creating the cell
            // through the indexer if needed. The result is null when there are no fields or no
            // visible field.
            if (this.Count > 0)
            {
                this._visEnumrtr = ((IVisibleItemsEnumerable)this.Grid.Fields).GetEnumerator();
                if (this._visEnumrtr.MoveNext())
                    child = this._visEnumrtr.Current as IXPathDataNavigableChild;
                if (child != null)
                    child = this[((ControlDataField)child).RenderIndex];
            }
			return child;
		}

        /// <summary>
        /// Gets the next sibling - for XPath navigation - of the item passed in.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        IXPathDataNavigableChild IXPathDataNavigableParent.GetNextSibling(IXPathDataNavigableChild item)
		{
            IXPathDataNavigableChild navigable = null;
            if (this._visEnumrtr == null)
                this._visEnumrtr = ((IVisibleItemsEnumerable)this.Grid.Fields).GetEnumerator();
            // Fast path: if the enumerator already sits on this item's field, it advances one
            // step. Otherwise it rescans from the start until it reaches that field and then moves
            // one past it. The field is chosen by the item's RenderIndex; for example, the cell at
            // position 3 maps to Fields[3].
            if (this._visEnumrtr.Current == this.Grid.Fields[((ControlDataItem)item).RenderIndex])
                this._visEnumrtr.MoveNext();
            else
            {
                this._visEnumrtr.Reset();
                while (this._visEnumrtr.MoveNext())
                {
                    if (this._visEnumrtr.Current == this.Grid.Fields[((ControlDataItem)item).RenderIndex])
                        break;
                }
                
                if( this._visEnumrtr.Current != null )
                    this._visEnumrtr.MoveNext();
            }

            // A null Current means the item's field was the last visible one, or was not found, so
            // there is no next sibling.
            if (this._visEnumrtr.Current != null)
                navigable = this[((ControlDataField)this._visEnumrtr.Current).RenderIndex];

            return navigable;
		}

        /// <summary>
        /// Gets the previous sibling - for XPath navigation - of the item passed in.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        IXPathDataNavigableChild IXPathDataNavigableParent.GetPrevSibling(IXPathDataNavigableChild item)
		{
            if (this._visEnumrtr == null)
                this._visEnumrtr = ((IVisibleItemsEnumerable)this.Grid.Fields).GetEnumerator();
            // Always rescans from the start, remembering the last visible field seen before the
            // match. If the scan runs off the end without a match, the result is null. After a
            // match the shared enumerator rests on the item's field, so a following GetNextSibling
            // for the same item takes the fast path.
            this._visEnumrtr.Reset();
            IXPathDataNavigableChild prevNavigable = null;
            while (this._visEnumrtr.MoveNext())
            {
                if (this._visEnumrtr.Current == this.Grid.Fields[((ControlDataItem)item).RenderIndex])
                    break;
                // This holds the previous field itself; it is turned into the matching cell after
                // the loop.
                prevNavigable = this._visEnumrtr.Current as IXPathDataNavigableChild;
            }
            if (this._visEnumrtr.Current == null)
                return null;
            if (prevNavigable != null)
                prevNavigable = this[((ControlDataField)prevNavigable).RenderIndex];
            return prevNavigable;
		}

		#endregion
	}

}
