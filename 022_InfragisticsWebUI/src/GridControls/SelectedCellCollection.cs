namespace Infragistics.Web.UI.GridControls
{
    using System.Collections.Generic;

    /// <summary>
    /// Collection of items idetified and selected in the Grid.
    /// </summary>
    public class SelectedCellCollection : GridIDPairCollection<GridRecordItem>
    {
   		#region Constructors

        /// <summary>
        /// Initializes a new instance of <see cref="SelectedCellCollection"/> class.
        /// </summary>
        /// <param name="grid"><see cref="WebDataGrid"/> instance that owns this collection.</param>
		public SelectedCellCollection(WebDataGrid grid)
            : base(grid)
        {
        }

        #endregion

        /// <summary>
        /// Cells are identified by their own IDPair, which locates the record and the position
        /// within it.
        /// </summary>
        protected override Dictionary<string, object> ResolveIDPair(GridRecordItem item)
        {
            if (item != null)
            {
                return item.IDPair;
            }
            return null;
        }

        protected override GridRecordItem ResolveItemFromIDPair(Dictionary<string, object> idPair)
        {
            // The cast gives null unless the dictionary is really an ItemIDPair.
            return this.Grid.Rows.GetCellFromIDPair(idPair as ItemIDPair);
        }
    }
}
