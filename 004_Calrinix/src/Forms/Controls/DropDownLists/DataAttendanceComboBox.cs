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
	/// lists, here attendance categories.
	/// </summary>
	public class DataAttendanceComboBox : DataOptionComboBox
	{
		#region "Public methods"
		public DataAttendanceComboBox():base()
		{
		}	
		public override Calrinix.Data.Enums.DataOptionType getTypeID()
		{
			return Calrinix.Data.Enums.DataOptionType.ATTENDANCE;
		}
	#endregion
	} //end of class
}
