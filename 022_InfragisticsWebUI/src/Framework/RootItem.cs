/*
 * Gives the top of an item hierarchy a fixed identity: an empty FullAddress and a Level of -1. It
 * returns the data-bound control main passed to its constructor instead of casting ControlMain.
 * InnerItems uses that control main to create the root's child collection. A child whose
 * ParentItem is this root then starts its address at its own index and its level at 0.
 */
using System.Drawing.Design;
using System.ComponentModel;
using System.Web.UI;

using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.Framework
{
    public class RootItem : HierarchicalUIObject
    {
        #region Members

        /// <summary>
        /// The HierarchicalDataBoundControlMain override reads and writes this field, so the root
        /// does not depend on ControlMain being set.
        /// </summary>
        Data.HierarchicalDataBoundControlMain _hierarchicalDataBoundControlMain;

        #endregion //Members

        #region Constructor

        internal RootItem(Data.HierarchicalDataBoundControlMain hierarchicalDataBoundControlMain)
        {
            this._hierarchicalDataBoundControlMain = hierarchicalDataBoundControlMain;
        }

        #endregion //Constructor

        #region Base Class Overrides

        #region HierarchicalDataBoundControlMain

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal override HierarchicalDataBoundControlMain HierarchicalDataBoundControlMain
        {
            get
            {
                return this._hierarchicalDataBoundControlMain;
            }
            set
            {
                this._hierarchicalDataBoundControlMain = value;
            }
        }

        #endregion //HierarchicalDataBoundControlMain

		#region FullAddress

		/// <summary>
		/// Gets an empty string, as the item has no parent.
		/// </summary>
		protected internal override string FullAddress
		{
			get
			{
				// A child whose ParentItem is the root sees an empty parent address, so no dot is
				// added and its address is just its index, e.g. "2".
				return string.Empty;
			}
		}

		#endregion // FullAddress

        #region Level

        /// <summary>
        /// Gets a value indicating the indentation level of the root node.
        /// </summary>
        public override int Level
        {
            get
            {
                // With -1 here, a child of the root gets ParentItem.Level + 1 = 0.
                return -1;
            }
        }

        #endregion // Level
        #endregion //Base Class Overrides
    }
}
