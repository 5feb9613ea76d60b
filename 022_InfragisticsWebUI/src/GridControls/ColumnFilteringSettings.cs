using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;
using System.Security.Permissions;

namespace Infragistics.Web.UI.GridControls
{	
	/// <summary>
	/// A collection of ColumnFilteringSettings.
	/// </summary>
	public class ColumnFilteringSettings : ColumnSettingCollection
	{
		/// <summary>
		/// Initializes a new instance of the ColumnFilteringSettings class.
		/// </summary>
		public ColumnFilteringSettings()
		{
		}

		/// <summary>
		/// Initializes a new instance of the ColumnFilteringSettings class.
		/// </summary>
		/// <param name="grid">The owning grid.</param>
		public ColumnFilteringSettings(WebDataGrid grid)
			: base(grid)
		{
		}

		#region ObjectCollection Overrides
		/// <summary>
		/// Creates a new ColumnFilteringSetting object and returns a ICollectionObject to manage it.
		/// </summary>
		/// <param name="objectType">The type of the item.</param>
		protected internal override ICollectionObject CreateCollectionObject(string objectType)
		{
			// The object type is ignored; every restored item is a ColumnFilteringSetting bound to
			// the owning grid.
			return new ColumnFilteringSetting(this.Grid);
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Adds a new ColumnFilteringSetting to the end of the collection.
		/// </summary>
		/// <param name="item">The new item to add to the collection.</param>
		public void Add(ColumnFilteringSetting item)
		{
			// Unlike ColumnFilters.Add, this does not remove an existing setting with the same
			// column key.
			base.InternalAdd(item);
			if (((IStateManager)this).IsTrackingViewState)
			{
				this.SetDirty();
			}
		}

		/// <summary>
		/// Returns the index of the specified item in the collection.
		/// </summary>
		/// <param name="item">The ColumnFilteringSetting to find the index of.</param>
		/// <returns>The index of the item.</returns>
		public int IndexOf(ColumnFilteringSetting item)
		{
			return base.IndexOf(item);
		}

		/// <summary>
		/// Retrieves a filter settings by the column key.
		/// </summary>
		/// <param name="key">The key of the column setting.</param>
		/// <returns>The column setting that matches the specified key.</returns>
		public ColumnFilteringSetting GetFilterSettings(string key)
		{
			foreach (ColumnFilteringSetting item in this.List)
			{
				// Key matching ignores case using the current culture, so "Name" and "NAME" find
				// the same setting.
				if (string.Equals(item.ColumnKey, key, StringComparison.CurrentCultureIgnoreCase))
					return item;
			}

			return null;
		}

		/// <summary>
		/// Inserts the specified item into the collection at the specified index.
		/// </summary>
		/// <param name="index">The zero based index.</param>
		/// <param name="item">The item to insert.</param>
		public void Insert(int index, ColumnFilteringSetting item)
		{
			base.InternalInsert(index, item);
		}

		/// <summary>
		/// Returns a value indicating if the specified item exists in the collection.
		/// </summary>
		public bool Contains(ColumnFilteringSetting item)
		{
			return base.Contains(item);
		}

		/// <summary>
		/// Removes the specified item from the collection.
		/// </summary>
		public void Remove(ColumnFilteringSetting item)
		{
			base.InternalRemove(item);
		}
		#endregion

		#region public properties
		/// <summary>
		/// Gets the ColumnFilteringSetting with the specified column key.
		/// </summary>
		public ColumnFilteringSetting this[string columnKey]
		{
			get
			{
				return base[columnKey] as ColumnFilteringSetting;
			}
		}
		#endregion
	}

}
