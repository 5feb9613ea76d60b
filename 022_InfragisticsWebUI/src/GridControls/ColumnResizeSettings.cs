using System;
using System.Collections.Generic;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
	/// Represents a collection of <see cref="ColumnResizeSetting"/> objects.
    /// </summary>
    public class ColumnResizeSettings : ColumnSettingCollection
    {

		#region Constructor
        /// <summary>
		/// Creates a new instance of <see cref="ColumnResizeSettings"/> collection.
        /// </summary>
        public ColumnResizeSettings(WebDataGrid grid) : base(grid)
        {
        }

        /// <summary>
		/// Creates a new instance of <see cref="ColumnResizeSettings"/> collection.
        /// </summary>
        public ColumnResizeSettings():base()
        {
        }
	    #endregion // Constructor

		#region Base class overrides
		#region CreateCollectionObject
		/// <summary>
		/// Creates a collection object.
		/// </summary>
		/// <param name="objectType">Type of the object.</param>
		/// <returns>Object of the type ColumnResizeSetting.</returns>
		protected internal override ICollectionObject CreateCollectionObject(string objectType)
		{
			// The object type string is ignored, so every restored item becomes a
			// ColumnResizeSetting bound to this collection's grid.
			return new ColumnResizeSetting(this.Grid);
		}
		#endregion //CreateCollectionObject
		#endregion // Base class overrides

		#region Interface Methods

		#region public

        /// <summary>
        /// Adds <see cref="ColumnResizeSetting"/> object to the collection.
        /// </summary>
        /// <param name="columnResizeSetting"><see cref="ColumnResizeSetting"/> object to be added.</param>
        public void Add(ColumnResizeSetting columnResizeSetting)
        {
            this.InternalAdd(columnResizeSetting);

            // Same dirty rule as the base Add. Without it, items added during tracking are lost on
            // postback.
            if (((IStateManager)this).IsTrackingViewState)
                this.SetDirty();
        }

		#region IndexOf
		/// <summary>
		/// Returns the index of the specified item in the collection.
		/// </summary>
		/// <param name="item"><see cref="ColumnResizeSetting"/> item to locate the index for.</param>
		/// <returns>The index of where the specified item is located.</returns>
		public new int IndexOf(ColumnResizeSetting item)
		{
			return base.IndexOf(item);
		}
		#endregion //IndexOf

		#region Insert
		/// <summary>
		/// Inserts an item into the collection at the specified index.
		/// </summary>
		/// <param name="index">Index of the item.</param>
		/// <param name="item">Item to be inserted into the collection.</param>
		public new void Insert(int index, ColumnResizeSetting item)
		{
			// InternalInsert does not mark the collection dirty, unlike Add.
			base.InternalInsert(index, item);
		}
		#endregion //Insert

        #region Contains
        /// <summary>
        /// Determines whether the collection contains the item.
        /// </summary>
        /// <param name="item">Item in the collection.</param>
        public new bool Contains(ColumnResizeSetting item)
        {
            return base.Contains(item);
        }
        #endregion //Contains

        #region Remove
        /// <summary>
        /// Removes the item from the collection.
        /// </summary>
        /// <param name="item">Item to be removed</param>
        public new void Remove(ColumnResizeSetting item)
        {
            this.InternalRemove(item);
        }
        #endregion //Remove

		#endregion // public

		#region public - Indexer(s)
        /// <summary>
        /// Returns zero-bound indexed <see cref="ColumnResizeSetting"/>
        /// </summary>
        public new ColumnResizeSetting this[int index]
        {
            get
            {
                return ((ColumnResizeSetting)this.List[index]);
            }
            set
            {
                this.List[index] = value;
            }
        }

        /// <summary>
        /// Returns the <see cref="ColumnResizeSetting"/> element from the collection
        /// with the specified column key.
        /// </summary>
        /// <param name="columnKey">Key of the item to return.</param>
        public new ColumnResizeSetting this[string columnKey]
        {
            get
            {
                // The cast gives null both when no key matches and when the matching item is not a
                // ColumnResizeSetting.
                return base[columnKey] as ColumnResizeSetting;
             }
 
        }

		#endregion // public - Indexer(s)

		#endregion // Interface Methods
     }
}
