using System;
using System.Web.UI;
using System.Collections.Generic;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Represents a collection of <see cref="ColumnSetting"/> objects
    /// </summary>
    public abstract class ColumnSettingCollection : ObjectCollection
    {

		#region Members

		/// <summary>
		/// An explicitly set grid. When it is null, Grid falls back to ControlMain.
		/// </summary>
		private WebDataGrid _grid = null;

		#endregion Members

		#region Constructor

        /// <summary>
        /// Initializes a new instance of type <see cref="ColumnSettingCollection"/>
        /// </summary>
        /// <param name="grid">Current grid.</param>
        public ColumnSettingCollection(WebDataGrid grid)
        {
            _grid = grid;
        }
        
        /// <summary>
        /// Creates a new instance of the ColumnSettingCollection class.
        /// </summary>
        public ColumnSettingCollection()
        {
        }
		#endregion Constructor

		#region Interface Methods

		#region public
        #region Add
        /// <summary>
        /// Adds a column setting object to the collection.
        /// </summary>
        /// <param name="columnSetting"><see cref=" ColumnSetting"/> object to add to the collection.</param>
        public void Add(ColumnSetting columnSetting)
        {
            // Adding a setting during view state tracking marks the collection dirty, so the new
            // item survives postback. Insert and Remove do not do this.
            this.InternalAdd(columnSetting);
            
            if (((IStateManager)this).IsTrackingViewState)
                this.SetDirty();
        }

		#endregion //Add

        #region IndexOf
        /// <summary>
        /// Returns the index of a specific item in the collection.
        /// </summary>
        /// <param name="item">Item to locate in the collection.</param>
        /// <returns>The index of the operation to locate in the collection.</returns>
        public int IndexOf(ColumnSetting item)
        {
            return base.IndexOf(item);
        }
        #endregion //IndexOf

        #region Insert
        /// <summary>
        /// Inserts a column setting object into the collection
        /// at the specified index.
        /// </summary>
        /// <param name="index">Index to insert the item</param>
        /// <param name="item"></param>
        public void Insert(int index, ColumnSetting item)
        {
            this.InternalInsert(index, item);
        }
        #endregion //Insert

        #region Remove
        /// <summary>
        /// Removes a ColumnSetting from the collection.
        /// </summary>
        /// <param name="item"></param>
        public void Remove(ColumnSetting item)
        {
            this.InternalRemove( item );
        }
        #endregion //Remove

        #region Contains

        /// <summary>
        /// Determines whether the collection contains 
        /// the specified item.
        /// </summary>
        /// <param name="item">Item to be located in the collection.</param>
        public new bool Contains(ColumnSetting item)
        {
            return base.Contains( item );
        }

        /// <summary>
        /// Determines whether the collection contains a child 
        /// object with the specified key. This method can be used
        /// prior to the use of the List property to ensure there
        /// are no duplicate keys.</summary>
        /// <param name="key">Key of the item to find.</param>
        public bool Contains(string key)
        {
            // A linear scan comparing keys with ordinal string equality. A null key matches only
            // an item whose key is null, and ColumnKey never returns null.
            foreach (ColumnSetting item in this.List)
            {
                if (item.ColumnKey == key)
                    return true;
            }

            return false;
        }
        #endregion //Contains

        #region Indexer

        /// <summary>
        /// Returns the ColumnSetting in the collection by its zero-relative integer index.
        /// </summary>
        public new ColumnSetting this[int index]
        {
            get
            {
                return (ColumnSetting)this.List[index];
            }
            set
            {
                // The setter assigns straight into the list. It does not go through InternalAdd or
                // InternalInsert.
                this.List[index] = value;
            }
        }

        /// <summary>
        /// Returns the <see cref="ColumnSetting"/> element from the collection
        /// with the specified column key.
        /// </summary>
        /// <param name="columnKey">Key of the item to return.</param>
        public ColumnSetting this[string columnKey]
        {
            get
            {
                // Returns the first item with a matching key, or null when none matches. Duplicate
                // keys after the first are never returned.
                foreach ( ColumnSetting item in this.List )
                {
                    if ( item.ColumnKey == columnKey )
                        return item;
                }

                return null;
            }
        }

        #endregion //Indexer

		#endregion // public

		#region protected internal
		#region AttachEventHandlers
		/// <summary>
        /// Calls <see cref="ColumnSetting.AttachEventHandlers">AttachEventHandlers</see> for each ColumnSetting in the collection.
		/// </summary>
		protected internal void AttachEventHandlers()
		{
			// Re-wires each setting to its field, for example after the grid's columns have been
			// rebuilt.
			foreach (ColumnSetting setting in this)
			{
				setting.AttachEventHandlers();
			}
		}
		#endregion //AttachEventHandlers
		
		#region DetachEventHandlers
        /// <summary>
        /// Calls <see cref="ColumnSetting.DetachEventHandlers">DetachEventHandlers</see> for each ColumnSetting in the collection.
		/// </summary>
		protected internal void DetachEventHandlers()
		{
			foreach (ColumnSetting setting in this)
			{
				setting.DetachEventHandlers();
			}
		}
		#endregion //DetachEventHandlers

		#endregion //protected internal

		#endregion // Interface Methods 

		#region Protected/Internal

		protected internal WebDataGrid Grid
		{
            get
            {
                // An explicitly assigned grid takes precedence over ControlMain.
                if (_grid != null)
                    return _grid;
                return (this.ControlMain as WebDataGrid);
            }
            set
            {
                _grid = value;
            }
		}

		#endregion //Protected/Internal

    }
}
