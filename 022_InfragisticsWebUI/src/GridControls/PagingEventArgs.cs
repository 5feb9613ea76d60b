namespace Infragistics.Web.UI.GridControls
{
	#region Usings

	using System;
	using System.Drawing.Design;
	#endregion
    /// <summary>
    /// Event arguments for page index changes.
    /// </summary>
    public class PagingEventArgs : EventArgs
    {
        #region Members

        /// <summary>
        /// -1 is only a field default; the constructor always overwrites it.
        /// </summary>
        private int _oldPageIndex = -1;

        #endregion

		public PagingEventArgs( int oldPageIndex )
        {
            this._oldPageIndex = oldPageIndex;
        }

		/// <summary>
		/// Returns the page index before the change.
		/// </summary>
		public int OldPageIndex
		{
			get { return this._oldPageIndex; }
		}
	}
}
