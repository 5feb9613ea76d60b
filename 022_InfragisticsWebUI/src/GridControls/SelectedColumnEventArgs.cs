/*
 * Hands the column selection before and after a client round trip to ColumnSelectionChanged
 * handlers. Selection.RaiseServerEvents creates it from the old and new collections that
 * LoadPositionalProperty queues.
 */
namespace Infragistics.Web.UI.GridControls
{
    using System;

    public class SelectedColumnEventArgs : EventArgs
    {
        // corresponding member variables
        private SelectedColumnCollection previousSelectedColumns;
        private SelectedColumnCollection currentSelectedColumns;

        /// <summary>
        /// Constructor that initializes the event args for column selection
        /// </summary>
        /// <param name="previousSelectedColumns"></param>
        /// <param name="currentSelectedColumns"></param>
        public SelectedColumnEventArgs(SelectedColumnCollection previousSelectedColumns, SelectedColumnCollection currentSelectedColumns)
        {
            this.previousSelectedColumns = previousSelectedColumns;
            this.currentSelectedColumns = currentSelectedColumns;
        }

        public SelectedColumnCollection PreviousSelectedColumns
        {
            get
            {
                return this.previousSelectedColumns;
            }
        }

        /// <summary>
        /// In that path this is the behavior's own SelectedColumns object, which holds only indexes
        /// inside Grid.Fields. PreviousSelectedColumns is a copy taken before the clear.
        /// </summary>
        public SelectedColumnCollection CurrentSelectedColumns
        {
            get
            {
                return this.currentSelectedColumns;
            }
        }

    }
}
