namespace Infragistics.WebUI.WebCombo {
	using System;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using Infragistics.WebUI.UltraWebGrid;

	#region SelectedRowChangedEventArgs

	/// <summary>
	/// Class that represents the arguments passed to a 
	/// <see cref="Infragistics.WebUI.WebCombo.WebCombo.SelectedRowChanged"/>
	/// event delegate.
	/// </summary>
	public class SelectedRowChangedEventArgs : EventArgs
	{
		/// <summary>
		/// Set once by the internal constructor and read only from then on.
		/// </summary>
		private UltraGridRow _row;
		private UltraGridCell _cell;

        /// <summary>
		/// Gets a <see cref="Infragistics.WebUI.UltraWebGrid.UltraGridRow"/> object that represents 
		/// the current WebCombo selected row.
		/// </summary>
		/// <returns>A <see cref="Infragistics.WebUI.UltraWebGrid.UltraGridRow"/> object.</returns>
        public UltraGridRow Row
		{
			get { return _row; }
		}
        /// <summary>
		/// Gets a ref to a <see cref="Infragistics.WebUI.UltraWebGrid.UltraGridCell"/> object that represents 
		/// the WebCombo selected cell.
		/// </summary>
		/// <returns>A <see cref="Infragistics.WebUI.UltraWebGrid.UltraGridCell"/> object.</returns>
		public UltraGridCell Cell
		{
			get { return _cell; }
		}

        /// <summary>
        /// Internal, so only the combo raises this event; either argument may be null, because
        /// nothing here checks them.
        /// </summary>
        internal SelectedRowChangedEventArgs( UltraGridRow row, UltraGridCell cell ) {
            _row = row;
            _cell = cell;
        }
	}

	#endregion
}
