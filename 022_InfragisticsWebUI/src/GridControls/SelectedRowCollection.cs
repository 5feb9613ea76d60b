namespace Infragistics.Web.UI.GridControls
{
    using System.Collections.Generic;

    /// <summary>
    /// Collection of items idetified and selected in the Grid.
    /// </summary>
    public class SelectedRowCollection : GridIDPairCollection<GridRecord>
    {
   		#region Constructors

        /// <summary>
        /// Initializes a new instance of <see cref="SelectedRowCollection"/> class.
        /// </summary>
        /// <param name="grid"><see cref="WebDataGrid"/> instance that owns this collection.</param>
		public SelectedRowCollection(WebDataGrid grid)
            : base(grid)
        {
        }

        #endregion

        /// <summary>
        /// Rows are identified by the record's IDPair.
        /// </summary>
        protected override Dictionary<string, object> ResolveIDPair(GridRecord item)
        {
            if (item != null)
            {
                return item.IDPair;
            }
            return null;
        }

        protected override GridRecord ResolveItemFromIDPair(Dictionary<string, object> idPair)
        {
            // The cast gives null unless the dictionary is really an IDPair.
            return Grid.Rows.FromIDPair(idPair as IDPair);
        }
    }
}
