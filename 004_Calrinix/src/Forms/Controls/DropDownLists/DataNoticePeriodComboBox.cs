using Calrinix.Data.Enums;

namespace Calrinix.Forms.Controls.DropDownLists
{
    /// <summary>
    /// Summary description for DataNoticePeriodComboBox.
    /// </summary>
    public class DataNoticePeriodComboBox : DataOptionComboBox
    {
		public DataNoticePeriodComboBox() : base()
		{

		}

        /// <summary>
        /// Return the type ID
        /// </summary>
        public override DataOptionType getTypeID()
        {
            // The base class uses this value to choose which configured option category fills the
            // list, so it must match notice periods.
            return DataOptionType.NoticePeriods;
        }
    }
}
