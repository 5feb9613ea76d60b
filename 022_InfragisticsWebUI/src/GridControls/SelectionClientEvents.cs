namespace Infragistics.Web.UI.GridControls
{
    using System.ComponentModel;
	using Infragistics.Web.UI.Framework;

    /// <summary>
    /// Client Event Framework object to represent a group of client events.
    /// </summary>
    public class SelectionClientEvents : ClientEventsBase
    {
        #region Member variables

        // client event index constants
        private const int RowSelectionChangingID = 1;
        /// <summary>
        /// These IDs start at 1, one above NumberOfProperties minus NumberOfPropertiesLocal; the
        /// base class owns the remaining slot.
        /// </summary>
        private const int RowSelectionChangedID = 2;
        private const int CellSelectionChangingID = 3;
        private const int CellSelectionChangedID = 4;
        private const int ColumnSelectionChangingID = 5;
        private const int ColumnSelectionChangedID = 6;

        // because we're declaring the number of events we implement
        // and we want to make sure that we persist the right number or index
        // on the client, this value represents the total number of client events
        // implemented on this class vs. derived ones.
        private const int NumberOfPropertiesLocal = 6;

        // total number of client events implemented (including those in the base class)
        protected const int NumberOfProperties = 7;

        /// <summary>
        /// The names must stay in the same order as IDs 1 to 6, because AddNames lines them up by
        /// position after the base names.
        /// </summary>
        private static string[] _namesLocal = new string[] {
            "RowSelectionChanging",  "RowSelectionChanged",
            "CellSelectionChanging", "CellSelectionChanged",
            "ColumnSelectionChanging", "ColumnSelectionChanged"
        };

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor for the client event collection
        /// </summary>
        /// <param name="owner">WebDataGrid that owns the collection</param>
        /// <param name="trackViewState">True if the object should personalize for use through PSM indicating it will participate in saving view state.</param>
        public SelectionClientEvents(WebDataGrid owner, bool trackViewState): base(owner, trackViewState)
        {
            // The local names are appended after the base class names, so each ID resolves to the
            // matching name here.
            this.AddNames(_namesLocal);
        }

        #endregion


        #region Client Event Properties

        /// <summary>
        /// Client event Raised after the AfterRowSelectionChange event bubbles up to the WebDataGrid element. This event cannot be canceled.
        /// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_RowSelectionChanging")]
        public string RowSelectionChanging
        {
            get { return GetProperty(SelectionClientEvents.RowSelectionChangingID); }
            set { SetProperty(SelectionClientEvents.RowSelectionChangingID, value); }
        }

        /// <summary>
        /// Client event Raised after the AfterRowSelectionChange event bubbles up to the WebDataGrid element. This event cannot be canceled.
        /// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_RowSelectionChanged")]
        public string RowSelectionChanged
        {
            get { return GetProperty(SelectionClientEvents.RowSelectionChangedID); }
            set { SetProperty(SelectionClientEvents.RowSelectionChangedID, value); }
        }

        /// <summary>
        /// Client event Raised before the GridBeforeCellSelect event bubbles up to the WebDataGrid element. This event can be canceled.
        /// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_CellSelectionChanging")]
        public string CellSelectionChanging
        {
            get { return GetProperty(SelectionClientEvents.CellSelectionChangingID); }
            set { SetProperty(SelectionClientEvents.CellSelectionChangingID, value); }
        }

        /// <summary>
        /// Client event Raised after the GridAfterCellSelect event bubbles up to the WebDataGrid element. This event cannot be canceled.
        /// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_CellSelectionChanged")]
        public string CellSelectionChanged
        {
            get { return GetProperty(SelectionClientEvents.CellSelectionChangedID); }
            set { SetProperty(SelectionClientEvents.CellSelectionChangedID, value); }
        }

        /// <summary>
        /// Client event Raised before the GridBeforeColumnSelectionChange event bubbles up to the WebDataGrid element. This event cannot be canceled.
        /// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_ColumnSelectionChanging")]
        public string ColumnSelectionChanging
        {
            get { return GetProperty(SelectionClientEvents.ColumnSelectionChangingID); }
            set { SetProperty(SelectionClientEvents.ColumnSelectionChangingID, value); }
        }

        /// <summary>
        /// Client event Raised after the GridAfterColumnSelectionChange event bubbles up to the WebDataGrid element. This event can be canceled.
        /// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_ColumnSelectionChanged")]
        public string ColumnSelectionChanged
        {
            get { return GetProperty(SelectionClientEvents.ColumnSelectionChangedID); }
            set { SetProperty(SelectionClientEvents.ColumnSelectionChangedID, value); }
        }

        #endregion


        #region Overrides

        /// <summary>
        /// Returns the postback action for the client event at the given index.
        /// </summary>
        /// <param name="indexOfClientEventName"></param>
        /// <returns></returns>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            // Postback behavior is unchanged from the base class for every selection event.
            return base.PostBackAction(indexOfClientEventName);
        }

        #endregion // Overrides

    }
}
