/*
 * Orders UltraGrid cells by where their Tag text falls in a fixed risk list, from Negligible up to
 * Very High. Compare returns the difference of the two positions, so a negative result puts x
 * first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Infragistics.Win.UltraWinGrid;

namespace Calrinix.Forms.Controls.Comparer
{
    public class RiskRatingSortComparer : IComparer
    {
        public RiskRatingSortComparer()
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
                list.Add("Negligible");
                list.Add("Low");
                list.Add("Medium");
                list.Add("High");
                list.Add("Very High");

                // For example, "High" against "Low" gives 3 - 1 = 2. An unlisted or differently
                // cased tag gets -1 and sorts before "Negligible".
                val = list.IndexOf(cellX.Tag.ToString()) - list.IndexOf(cellY.Tag.ToString());
            }
            return val;
        }

        #endregion
    }
}
