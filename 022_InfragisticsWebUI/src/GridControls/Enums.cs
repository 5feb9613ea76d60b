using System.Web.UI;
using System.Security.Permissions;

using Infragistics.Web.UI;
using Infragistics.Web.UI.GridControls;

namespace Infragistics.Web.UI.GridControls
{
    #region enum "WebDataGridSelectionRoles"
    /// <summary>
    /// Roles of the cell, row selector and header styles applied when selected; Count follows the
    /// last role, so it equals the number of roles.
    /// </summary>
    public enum WebDataGridSelectionRoles
    {
        SelectedCell,
        SelectedRowSelector,
        SelectedRowSelectorImage,
        SelectedHeader,
        Count
    }
    #endregion //enum "WebDataGridSelectionRoles"

    #region enum "WebDataGridRowSelectorRoles"

    /// <summary>
    /// Count is 3 and stays equal to the number of roles only while new roles go before it.
    /// </summary>
    public enum WebDataGridRowSelectorRoles
    {
        RowSelector,
        HeaderRowSelector,
        FooterRowSelector,
        Count
    }

    #endregion //enum "WebDataGridRowSelectorRoles"

    #region enum "WebDataGridAddingRoles"

    /// <summary>
    /// Numbering starts at 1, so no role has the value 0 and Count is 7, one more than the number
    /// of roles.
    /// </summary>
    public enum WebDataGridRowAddingRoles
    {
        AddNewRow = 1,                              //TR and cells under the TBODY. 
        AddNewRowTop,                               //TR and cells under the TBODY when the setting is Top.
        AddNewRowBottom,                            //TR and cells under the TBODY when the setting is Bottom.
        AddNewRowSelectorImageCssClass,             // Row selector element that is added under normal row. WHen the template is defined in <Behaviors.RowSelectors.AddNewRowSelectorSettings>
        AddNewRowSelectorCssClass,                  // Row selector element that is added under normal row. WHen the template is defined in <Behaviors.RowSelectors.AddNewRowSelectorSettings>
        AddNewRowScrollbarIntersection,             // cell that is added under the TBODY when the grid render a scrollbar and row addins is enabled when the setting is Bottom.
        Count
    }
    #endregion //enum "WebDataGridAddingRoles

}
