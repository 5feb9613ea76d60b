using System;

namespace Infragistics.Web.UI.GridControls
{
    public class FilteredEventArgs : EventArgs
    {
        #region Properties

        /// <summary>
        /// Object that contains all the Filters for the WebDataGrid that were applied/
        /// </summary>
        public ColumnFilters ColumnFilters
		{
			get { return _columnFilters; }
		}
        #endregion // Properties

        #region Constructor

        /// <summary>
        /// Creates a new instance of the <b>FilteredEventArgs</b> class.
        /// </summary>
		public FilteredEventArgs(ColumnFilters columnFilters)
		{
			// The collection is held by reference, not copied.
			_columnFilters = columnFilters;
		}

        private ColumnFilters _columnFilters;

        #endregion // Constructor
    }
}
