namespace Infragistics.Web.UI.GridControls
{
    using System.Collections.Generic;

    /// <summary>
    /// Collection of items idetified and selected in the Grid.
    /// </summary>
    public class SelectedColumnCollection : GridIDPairCollection<GridField>
    {
   		#region Constructors

        /// <summary>
        /// Initializes a new instance of <see cref="SelectedColumnCollection"/> class.
        /// </summary>
        /// <param name="grid"><see cref="WebDataGrid"/> instance that owns this collection.</param>
		public SelectedColumnCollection(WebDataGrid grid)
            : base(grid)
        {
        }

        #endregion

        /// <summary>
        /// Columns are identified by the field's IDPair.
        /// </summary>
        protected override Dictionary<string, object> ResolveIDPair(GridField item)
        {
            if (item != null)
            {
                return item.IDPair;
            }

            return null;
        }

        protected override GridField ResolveItemFromIDPair(Dictionary<string, object> idPair)
        {
            // The cast gives null unless the dictionary is really an IDPair.
            return Grid.Fields.FromIDPair( idPair as IDPair ) as GridField;
        }
    }
}
