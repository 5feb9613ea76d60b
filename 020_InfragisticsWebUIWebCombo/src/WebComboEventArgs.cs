namespace Infragistics.WebUI.WebCombo {
	using System;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;

	#region WebComboEventArgs

	/// <summary>
	/// Class that represents the arguments passed to a WebCombo event delegate.
	/// </summary>
	public class WebComboEventArgs : EventArgs
	{
		/// <summary>
		/// Starts out false, so the operation goes ahead unless a handler sets Cancel.
		/// </summary>
		private bool cancel;

		/// <summary>
		/// Gets or sets whether the current operation should be cancelled (such as dropping down/up a WebCombo dropdown).
		/// </summary>
		/// <returns>A <c>Boolean</c> true if the current operation should be cancelled, else false.</returns>
		public virtual bool Cancel
		{
			get { return cancel;	}
			set { cancel = value; }
		}

        private WebCombo _combo;
        /// <summary>
        /// Gets a ref to the current <see cref="Infragistics.WebUI.WebCombo.WebCombo"/>. Useful for getting 
        /// to the internal <see cref="Infragistics.WebUI.UltraWebGrid.UltraWebGrid"/> object.
        /// </summary>
        public WebCombo Combo
        {
            get { return _combo; }
        }
       
		/// <summary>
		/// Internal, so handlers always get args that the combo built around itself.
		/// </summary>
		internal WebComboEventArgs(WebCombo combo)
		{
            _combo = combo;
		}
	}

	#endregion
}
