/*
 * Combo box whose only added behaviour is reporting DataOptionType.DataDisciplinary from getTypeID
 * to its DataOptionComboBox base.
 */
namespace Calrinix.Forms.Controls.DropDownLists
{
	/// <summary>
	/// Summary description for DataDisciplinaryComboBox.
	/// </summary>
	public class DataDisciplinaryComboBox : DataOptionComboBox
	{
		public DataDisciplinaryComboBox()
		{
		}

		public override Calrinix.Data.Enums.DataOptionType getTypeID() 
		{
			return Calrinix.Data.Enums.DataOptionType.DataDisciplinary;
		}
	}
}
