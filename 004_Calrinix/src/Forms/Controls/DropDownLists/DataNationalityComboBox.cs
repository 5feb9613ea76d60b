/*
 * Specialises DataOptionComboBox for nationalities; its only behaviour of its own is reporting the
 * Nationality option type.
 */
using Calrinix.Forms.Controls.DropDownLists;
using Calrinix.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace Calrinix.Forms.Controls.DropDownLists
{
	public class DataNationalityComboBox : DataOptionComboBox
	{
		#region "Public methods"
		public DataNationalityComboBox():base()
		{
		}	
		/// <summary>
		/// Returns a constant, so every instance reports the same option type.
		/// </summary>
		public override Calrinix.Data.Enums.DataOptionType getTypeID()
		{
			return Calrinix.Data.Enums.DataOptionType.Nationality;
		}
	#endregion
	} //end of class
}
