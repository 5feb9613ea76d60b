/*
 * Carries the cell selection before and after a client round trip to CellSelectionChanged
 * handlers. Selection.RaiseServerEvents builds it from the pair that LoadPositionalProperty queues
 * when client state is reloaded.
 */
namespace Infragistics.Web.UI.GridControls
{
    using System;

    public class SelectedCellEventArgs : EventArgs
    {
        // corresponding member variables
        private SelectedCellCollection previousSelectedCells;
        private SelectedCellCollection currentSelectedCells;

        /// <summary>
        /// Constructor that initializes event args for cell selection
        /// </summary>
        /// <param name="previousSelectedCells"></param>
        /// <param name="currentSelectedCells"></param>
        public SelectedCellEventArgs(SelectedCellCollection previousSelectedCells, SelectedCellCollection currentSelectedCells)
        {
            // References are kept as given, not copied. From Selection, the previous list is a
            // snapshot taken before the clear, while the current one is the behavior's live
            // SelectedCells collection.
            this.previousSelectedCells = previousSelectedCells;
            this.currentSelectedCells = currentSelectedCells;
        }

        public SelectedCellCollection PreviousSelectedCells
        {
            get
            {
                return this.previousSelectedCells;
            }
        }

        public SelectedCellCollection CurrentSelectedCells
        {
            get
            {
                return this.currentSelectedCells;
            }
        }

    }
}
