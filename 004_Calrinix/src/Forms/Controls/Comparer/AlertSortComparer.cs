/*
 * Orders UltraGrid cells by where their Tag text falls in a fixed severity list (scheduled,
 * completed, green, yellow, red). Compare returns the difference of the two positions, so a
 * negative result puts x first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Infragistics.Win.UltraWinGrid;

namespace Calrinix.Forms.Controls.Comparer
{
    public class AlertSortComparer : IComparer
    {
        public AlertSortComparer()
        {
        }

        #region IComparer Members

        int IComparer.Compare(object x, object y)
        {
            int val = 0;
            UltraGridCell cellX = (UltraGridCell)x;
            UltraGridCell cellY = (UltraGridCell)y;

            // If either cell or either Tag is null, val stays 0 and the pair counts as equal.
            if (cellX != null && cellY != null && cellX.Tag != null && cellY.Tag != null)
            {
                ArrayList list = new ArrayList();
                list.Add("scheduled");
                list.Add("completed");
                list.Add("green");
                list.Add("yellow");
                list.Add("red");

                // For example, "red" against "green" gives 4 - 2 = 2. A tag that is not in the
                // list, or differs in case, gets -1 and sorts before "scheduled".
                val = list.IndexOf(cellX.Tag.ToString()) - list.IndexOf(cellY.Tag.ToString());
            }
            return val;
        }

        #endregion
    }
}
