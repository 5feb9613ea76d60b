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
	/// lists, here ethnic origins.
	/// </summary>
	public class DataEthnicOriginComboBox : DataOptionComboBox
	{
		#region "Public methods"
		public DataEthnicOriginComboBox():base()
		{
		}	
		public override Calrinix.Data.Enums.DataOptionType getTypeID()
		{
			return Calrinix.Data.Enums.DataOptionType.ETHNIC_ORIGIN;
		}
	#endregion
	} //end of class
}
