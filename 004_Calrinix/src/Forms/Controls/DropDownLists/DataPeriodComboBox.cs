/*
 * Overrides getTypeID from DataOptionComboBox to report DataOptionType.Period, and adds no other
 * behaviour to that base combo box.
 */
namespace Calrinix.Forms.Controls.DropDownLists
{
	/// <summary>
	/// Derived from DataOptionComboBox.
	/// </summary>
	public class DataPeriodComboBox : DataOptionComboBox
	{
		public DataPeriodComboBox() : base()
		{
		}
		
		#region DataOptionComboBox Implementation

		public override Data.Enums.DataOptionType getTypeID()
		{
			return Data.Enums.DataOptionType.Period;
		}

		#endregion //DataOptionComboBox Implementation
	}
}
