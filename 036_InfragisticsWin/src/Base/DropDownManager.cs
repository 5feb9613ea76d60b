using System;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// Keeps track of the drop downs shown by the controls and closes them up.
	/// </summary>
	public static partial class DropDownManager
	{
		/// <summary>
		/// Asked before a drop down is closed up automatically; returning false keeps it open.
		/// </summary>
		public delegate bool AutoCloseUpDelegate( Control dropDownControl );
	}
}
