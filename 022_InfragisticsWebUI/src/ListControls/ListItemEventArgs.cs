/*
 * Event arguments that carry one ListItem, given to the constructor and exposed read-only through
 * Item.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Drawing.Design;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Infragistics.Web.UI;

namespace Infragistics.Web.UI.ListControls
{
    public class ListItemEventArgs : EventArgs
    {
        #region Member Variables

        private ListItem _item;
        
        #endregion //Member Variables

        #region Constructor
        
        public ListItemEventArgs(ListItem item)
        {
            // Stored as given and never checked, so Item can return null.
            _item = item;
        }

        #endregion //Constructor

        #region Properties

		/// <summary>
		/// Gets the <see cref="ListItem"/> that this relates to.
		/// </summary>
        public ListItem Item
		{
			get{ return this._item; }
		}

        #endregion //Properties
    }
}
