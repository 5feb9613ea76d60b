/*
 * Passes the row selection before and after a client round trip to RowSelectionChanged handlers.
 * Selection.RaiseServerEvents builds it from its queued event list.
 */
namespace Infragistics.Web.UI.GridControls
{
    using System;

    public class SelectedRowEventArgs : EventArgs
    {
        // corresponding member variables
        private SelectedRowCollection previousSelectedRows;
        private SelectedRowCollection currentSelectedRows;

        /// <summary>
        /// Constructor that initializes the event args for row selection
        /// </summary>
        /// <param name="previousSelectedRows"></param>
        /// <param name="currentSelectedRows"></param>
        public SelectedRowEventArgs(SelectedRowCollection previousSelectedRows, SelectedRowCollection currentSelectedRows)
        {
            // Both arguments are stored as given and can be null, because RaiseServerEvents casts
            // them with "as". The previous list is a snapshot, and the current one is the live
            // SelectedRows.
            this.previousSelectedRows = previousSelectedRows;
            this.currentSelectedRows = currentSelectedRows;
        }

        public SelectedRowCollection PreviousSelectedRows
        {
            get
            {
                return this.previousSelectedRows;
            }
        }

        public SelectedRowCollection CurrentSelectedRows
        {
            get
            {
                return this.currentSelectedRows;
            }
        }

    }
}
