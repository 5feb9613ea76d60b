/*
 * Provides a drop-down whose option type is the absence type, and can load either absence or
 * holiday options from the manager into it through setOptions.
 */
using System.Collections;
using Calrinix.Data;
using Calrinix.Data.Enums;

namespace Calrinix.Forms.Controls.DropDownLists
{
    /// <summary>
    /// Summary description for DataAbsenceReasonComboBox.
    /// </summary>
    public class DataAbsenceReasonComboBox : DataOptionComboBox
    {
		public DataAbsenceReasonComboBox() : base()
		{

		}

        /// <summary>
        /// Return the type ID
        /// </summary>
        public override DataOptionType getTypeID()
        {
            return DataOptionType.Abscence;
        }

        /// <summary>
        /// Get absence options
        /// </summary>
        public void getAbsenceOptions(bool all, bool blank)
        {
            // Without a manager the call does nothing, so the options already in the list stay
            // unchanged.
            if (manager != null)
            {
                ArrayList options = manager.getAbsenceOptionList(all);
                this.setOptions(options, blank);
            }
        }

        /// <summary>
        /// Get holiday options
        /// </summary>
        public void getHolidayOptions(bool all, bool blank)
        {
            if (manager != null)
            {
                // The same all flag selects the holiday list, and blank is passed on unchanged to
                // setOptions.
                ArrayList options = manager.getHolidayOptionList(all);
                this.setOptions(options, blank);
            }
        }
    }
}
