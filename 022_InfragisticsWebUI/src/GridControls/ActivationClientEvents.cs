using System;
using System.Web.UI;
using Infragistics.Web.UI.Framework;
using System.ComponentModel;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// ActivationClientEvents defines dhtml functions used with WebDataGrid Activation functionality.
	/// </summary>
	public class ActivationClientEvents : Infragistics.Web.UI.Framework.ClientEventsBase
    {
		#region Constructor

        /// <summary>
        /// Initializes an instance of ActivationClientEvents.
        /// </summary>
        /// <param name="owner">The owner WebDataGrid.</param>
        /// <param name="trackViewState"></param>
        public ActivationClientEvents(WebDataGrid owner, bool trackViewState)
            : base(owner, trackViewState)
        {
            // Appended after the base "Initialize", so ActiveCellChanging gets list index 1 and
            // ActiveCellChanged gets index 2, matching the ids below.
            AddNames(_namesLocal);
        }

		#endregion // Constructor

		#region Constants

		/// <summary>
		/// ActiveCellChanging name.
		/// </summary>
		private const int ActiveCellChangingID = ClientEventsBase.NumberOfProperties;

		/// <summary>
		/// ActiveCellChanged name.
		/// </summary>
		private const int ActiveCellChangedID = ActiveCellChangingID + 1;

		/// <summary>
		/// Number of the local properties.
		/// </summary>
		private const int NumberOfPropertiesLocal = 2;

		/// <summary>
		/// Number of the properties in this class.
		/// </summary>
		protected new const int NumberOfProperties = ClientEventsBase.NumberOfProperties + NumberOfPropertiesLocal;

		/// <summary>
		/// Client events defined by this class.
		/// </summary>
		private static string[] _namesLocal = new string[] 
		{ 
			"ActiveCellChanging",
            "ActiveCellChanged"
		};

        #endregion // Constants

        #region ActiveCellChanging
        /// <summary>
		/// Gets or sets the name of client-side function which Active Cell Changing event on the WebDataGrid.
		/// </summary>
		[DefaultValue("")]
		[LocalizedDescription("LD_CV_ActiveCellChanging")]
		[NotifyParentProperty(true)]
        public string ActiveCellChanging
        {
			get { return this.GetProperty(ActiveCellChangingID); }
			set { this.SetProperty(ActiveCellChangingID, value); }
        }
        #endregion // ActiveCellChanging

		#region ActiveCellChanged
        /// <summary>
		/// Gets or sets the name of client-side function which Active Cell Changed event on the WebDataGrid.
        /// </summary>
		[DefaultValue("")]
		[LocalizedDescription("LD_CV_ActiveCellChanged")]
		[NotifyParentProperty(true)]
		public string ActiveCellChanged
        {
			get { return this.GetProperty(ActiveCellChangedID); }
			set { this.SetProperty(ActiveCellChangedID, value); }
        }
        #endregion // ActiveCellChanged

		#region Methods

		#region PostBackAction
		/// <summary>
		/// Returns the postback behavior of the base class.
		/// </summary>
		/// <param name="indexOfClientEventName">Index of the event.</param>
		/// <returns>The postback behavior for the event.</returns>
		protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
		{
			// Both activation events use the base default, which is AutoPostBackFlag.Off, so they
			// are rendered only when a handler name is set.
			return base.PostBackAction(indexOfClientEventName);
		}
		#endregion // PostBackAction

		#endregion // Methods
    }
}
