/*
 * Holds ColumnFilter objects for a grid, looked up by column key. Add and Insert first remove any
 * filter with the same key. Key lookups are linear, ordinal and case-sensitive, and return the
 * first match. Filters created while state is restored are bound to this collection's grid.
 */
using Infragistics.Web.UI.Framework;
using System;
using System.Data.SqlClient;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Caching;
using Infragistics.Web.UI;
using System.Security.Permissions;

namespace Infragistics.Web.UI.GridControls
{
	public class ColumnFilters : ObjectCollection
	{
		private WebDataGrid _grid;

		public ColumnFilters(WebDataGrid grid)
		{
			this._grid = grid;
		}

		protected internal override ICollectionObject CreateCollectionObject(string objectType)
		{
			// The objectType argument is ignored, so every created item is a ColumnFilter bound to
			// the grid.
			return new ColumnFilter(_grid);
		}

		public void Add(ColumnFilter item)
		{
			// Replaces a filter with the same key. For example, adding a second "Price" filter
			// removes the first.
			DeleteColumnFilterIfExists(item);

			base.InternalAdd(item);
			if (((IStateManager)this).IsTrackingViewState)
				this.SetDirty();
		}

		public int IndexOf(ColumnFilter item)
		{
			return base.IndexOf(item);
		}

		public ColumnFilter GetFilter(string key)
		{
			foreach (ColumnFilter filter in List)
			{
				// The match is ordinal and case-sensitive, so "price" does not find "Price".
				if (string.Equals(filter.ColumnKey, key))
					return filter;
			}

			return null;
		}

		public void Insert(int index, ColumnFilter item)
		{
			DeleteColumnFilterIfExists(item);

			base.InternalInsert(index, item);
		}

		public bool Contains(ColumnFilter item)
		{
			return base.Contains(item);
		}

		public bool Contains(string key)
		{
			foreach (ColumnFilter filter in List)
			{
				if (string.Equals(filter.ColumnKey, key))
					return true;
			}

			return false;
		}

		public void Remove(ColumnFilter item)
		{
			base.InternalRemove(item);
		}

		public ColumnFilter this[int index]
		{
			get
			{
				return List[index] as ColumnFilter;
			}
			set
			{
				List[index] = value;
			}
		}

		public ColumnFilter this[string columnKey]
		{
			get
			{
				// Returns null when no filter has the key.
				return this.GetFilter(columnKey);
			}
		}

		protected internal WebDataGrid Grid
		{
			get
			{
				return _grid;
			}
			set
			{
				_grid = value;
			}
		}

		private void DeleteColumnFilterIfExists(ColumnFilter item)
		{
			ColumnFilter filter = this.GetFilter(item.ColumnKey);
			if (filter != null)
				this.Remove(filter);
		}
	}


}
