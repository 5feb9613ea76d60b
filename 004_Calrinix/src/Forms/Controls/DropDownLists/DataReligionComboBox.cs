using Calrinix.Forms.Controls;
using Calrinix.Forms.Controls.DropDownLists;
using Calrinix.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace Calrinix.Forms.Controls.DropDownLists
{
	/// <summary>
	/// Drop-down of preset options; the only thing this subclass decides is which option type it
	/// lists, here religions.
	/// </summary>
	public class DataReligionComboBox : DataOptionComboBox
	{
		#region "Public methods"
		public DataReligionComboBox():base()
		{
		}	
		public override Calrinix.Data.Enums.DataOptionType getTypeID()
		{
			return Calrinix.Data.Enums.DataOptionType.RELIGION;
		}
	#endregion
	} //end of class
}
