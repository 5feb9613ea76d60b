using System;

namespace Infragistics.Web.UI.GridControls
{
    public class FilteringEventArgs : EventArgs
    {
        private ColumnFilters _columnFilters;
        private bool _cancel;

        /// <summary>
        /// Creates a new instance of the <see cref="FilteringEventArgs"/> class.
        /// </summary>
		public FilteringEventArgs(ColumnFilters columnFilters)
		{
			// The collection is held by reference, so handlers see and change the live filters.
			_columnFilters = columnFilters;
		}

        #region Properties

        /// <summary>
        /// Object that contains all the Filters for the WebDataGrid
        /// </summary>
		public ColumnFilters ColumnFilters
		{
			get { return _columnFilters; }
		}

        #endregion // Properties
        #region Cancel Property

        /// <summary>
        /// true if the event should be canceled, false otherwise
        /// </summary>
        public bool Cancel
        {
            get { return _cancel; }
            set { _cancel = value; }
        }
        #endregion Cancel Property

    }
}
