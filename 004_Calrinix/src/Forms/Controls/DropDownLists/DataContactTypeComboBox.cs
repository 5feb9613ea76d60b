/*
 * Overrides getTypeID from DataOptionComboBox to report DataOptionType.ContactType, and adds no
 * other behaviour to that base combo box.
 */
namespace Calrinix.Forms.Controls.DropDownLists
{
	/// <summary>
	/// Derived from DataOptionComboBox.
	/// </summary>
	public class DataContactTypeComboBox : DataOptionComboBox
	{
		public DataContactTypeComboBox() : base()
		{
		}
		
		#region DataOptionComboBox Implementation

		public override Data.Enums.DataOptionType getTypeID()
		{
			return Data.Enums.DataOptionType.ContactType;
		}

		#endregion //DataOptionComboBox Implementation
	}
}
