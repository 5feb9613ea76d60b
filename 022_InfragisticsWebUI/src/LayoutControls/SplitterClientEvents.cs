namespace Infragistics.Web.UI.LayoutControls
{
	using System.ComponentModel;
	using Infragistics.Web.UI.Framework;
	#region SplitterClientEvents
	/// <summary>
	/// Encapsulates client events that apply to all splitter panes contained within a splitter control
	/// </summary>
	public class SplitterClientEvents : ClientEventsBase
	{
		#region Constr

		/// <summary>
		/// Hide constructor modifies protection because this object is processed via the ClientEvents property after being created in the WebSplitter
		/// </summary>
		protected internal SplitterClientEvents(WebSplitter owner, bool trackViewState) : base(owner, trackViewState)
		{
			// The names are registered in array order. That order must follow the index constants
			// below.
			AddNames(_namesLocal);
		}

		#endregion // Constr

		#region Indices

		/// <summary>
		/// Each ID is its name's position in _namesLocal plus one. For example, ID 1 is
		/// "SplitterBarMouseDown" at position 0. Reordering either list shifts which script a
		/// property maps to.
		/// </summary>
		private const int SplitterBarMouseDownID = 1;
		private const int SplitterBarMouseUpID = 2;
		private const int SplitterBarMouseOverID = 3;
		private const int SplitterBarMouseOutID = 4;
		private const int SplitterBarMovingID = 5;
		private const int SplitterBarPositionChangingID = 6;
		private const int SplitterBarPositionChangedID = 7;
		private const int CollapseButtonMouseOverID = 8;
		private const int CollapseButtonMouseOutID = 9;
		private const int CollapsingID = 10;
		private const int CollapsedID = 11;
		private const int ExpandingID = 12;
		private const int ExpandedID = 13;
		private const int NumberOfPropertiesLocal = 12;
		/// <summary>
		/// Inheriting objects should use start with this value for placing their new indices
		/// </summary>
		protected const int NumberOfProperties = NumberOfPropertiesLocal + 1;

		#endregion // Indices

		#region Props

		#region SplitterBarMouseDown
		/// <summary>
		/// Gets/sets the name of a javascript function which will be invoked when the mouse button is pressed over any splitter bar in the control
		/// </summary>
        [LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMouseDown")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string SplitterBarMouseDown
		{
			get { return GetProperty(SplitterBarMouseDownID); }
			set { SetProperty(SplitterBarMouseDownID, value); }
		}
		#endregion //SplitterBarMouseDown

		#region SplitterBarMouseUp
		/// <summary>
		/// Gets/sets the name of a javascript function which will be invoked when the mouse button is released over any splitter bar in the control
		/// </summary>
		[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMouseUp")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string SplitterBarMouseUp
		{
			get { return GetProperty(SplitterBarMouseUpID); }
			set { SetProperty(SplitterBarMouseUpID, value); }
		}
		#endregion //SplitterBarMouseUp

		#region SplitterBarMouseOver
		/// <summary>
		/// Gets/sets the name of a javascript function which will be invoked when the mouse is over top of any splitter bar in the control
		/// </summary>
		[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMouseOver")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string SplitterBarMouseOver
		{
			get { return GetProperty(SplitterBarMouseOverID); }
			set { SetProperty(SplitterBarMouseOverID, value); }
		}
		#endregion //SplitterBarMouseOver

		#region SplitterBarMouseOut
		/// <summary>
		/// Gets/sets the name of a javascript function which will be invoked when the mouse has moved off any splitter bar in the control
		/// </summary>
		[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMouseOut")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string SplitterBarMouseOut
		{
			get { return GetProperty(SplitterBarMouseOutID); }
			set { SetProperty(SplitterBarMouseOutID, value); }
		}
		#endregion //SplitterBarMouseOut

		#region SplitterBarMoving
		/// <summary>
		/// Gets/sets the name of a javascript function which will be invoked when the move action of a splitter bar in the control has been canceled
		/// </summary>
		[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMoving")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string SplitterBarMoving
		{
			get { return GetProperty(SplitterBarMovingID); }
			set { SetProperty(SplitterBarMovingID, value); }
		}
		#endregion //SplitterBarMoving

		#region SplitterBarPositionChanging
		/// <summary>
		/// Gets/sets the name of a javascript function which will be invoked when a splitter bar in the control has been
		/// moved but the position has not been force resized
		/// </summary>
		[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarPositionChanging")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string SplitterBarPositionChanging
		{
			get { return GetProperty(SplitterBarPositionChangingID); }
			set { SetProperty(SplitterBarPositionChangingID, value); }
		}
		#endregion //SplitterBarPositionChanging

		#region SplitterBarPositionChanged
		/// <summary>
		/// Gets/sets the name of a javascript function which will be invoked when a splitter bar in the control has been
		/// moved and the position has been completed, forcing the panes to resize themselves to fit in the new available space
		/// </summary>
		[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarPositionChanged")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string SplitterBarPositionChanged
		{
			get { return GetProperty(SplitterBarPositionChangedID); }
			set { SetProperty(SplitterBarPositionChangedID, value); }
		}
		#endregion //SplitterBarPositionChanged

		#region CollapseButtonMouseOver
		/// <summary>
		/// Gets/sets the name of a javascript function which will be invoked when the mouse is over top of any collapse button in the control
		/// </summary>
        [LocalizedDescription("LD_SplitterClientEvents_P_CollapseButtonMouseOver")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string CollapseButtonMouseOver
		{
			get { return GetProperty(CollapseButtonMouseOverID); }
			set { SetProperty(CollapseButtonMouseOverID, value); }
		}
		#endregion //CollapseButtonMouseOver

		#region CollapseButtonMouseOut
		/// <summary>
		/// Gets/sets the name of a javascript function which will be invoked when the mouse has moved off any collapse button in the control
		/// </summary>
        [LocalizedDescription("LD_SplitterClientEvents_P_CollapseButtonMouseOut")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string CollapseButtonMouseOut
		{
			get { return GetProperty(CollapseButtonMouseOutID); }
			set { SetProperty(CollapseButtonMouseOutID, value); }
		}
		#endregion //CollapseButtonMouseOut

		#region Collapsing
		/// <summary>
		/// Gets/sets the name of a javascript function which will be invoked when the a pane is about to be collapsed
		/// </summary>
		[LocalizedDescription("LD_SplitterClientEvents_P_Collapsing")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string Collapsing
		{
			get { return GetProperty(CollapsingID); }
			set { SetProperty(CollapsingID, value); }
		}
		#endregion //Collapsing

		#region Collapsed
		/// <summary>
		/// Gets/sets the name of a javascript function which will be invoked when a pane has been collapsed
		/// </summary>
        [LocalizedDescription("LD_SplitterClientEvents_P_Collapsed")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string Collapsed
		{
			get { return GetProperty(CollapsedID); }
			set { SetProperty(CollapsedID, value); }
		}
		#endregion //Collapsed

		#region Expanding
		/// <summary>
		/// Gets/sets the name of a javascript function which will be invoked when the a pane is about to be expanded
		/// </summary>
		[LocalizedDescription("LD_SplitterClientEvents_P_Expanding")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string Expanding
		{
			get { return GetProperty(ExpandingID); }
			set { SetProperty(ExpandingID, value); }
		}
		#endregion //Expanding

		#region Expanded
		/// <summary>
		/// Gets/sets the name of a javascript function which will be invoked when a pane has been expanded
		/// </summary>
		[LocalizedDescription("LD_SplitterClientEvents_P_Expanded")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string Expanded
		{
			get { return GetProperty(ExpandedID); }
			set { SetProperty(ExpandedID, value); }
		}
		#endregion //Expanded

		#endregion // Props

        #region Private Members

        private SplitterAutoPostBackFlags AutoPostBackFlags
        {
            get
            {
                // The owner's flags are read once and then cached. Later replacement of the
                // owner's flags object is not seen here.
                if (_autoPostBack == null)
                    _autoPostBack = ((WebSplitter)Owner).AutoPostBackFlags;
                return _autoPostBack;
            }
        }
        #endregion
        /// <summary>
        /// Identifies if a postback has been requested for specific client events.
        /// </summary>
        /// <param name="indexOfClientEventName"></param>
        /// <returns></returns>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
		{
			// Only Collapsed, Expanded and SplitterBarPositionChanged can trigger a postback.
			// Every other client event stays client-only.
			int id = indexOfClientEventName;
			switch (id)
			{
				case CollapsedID:
                    return AutoPostBackFlags.Collapsed;
				
				case ExpandedID:
                    return AutoPostBackFlags.Expanded;

				case SplitterBarPositionChangedID:
                    return AutoPostBackFlags.SplitterBarPositionChanged;
			}
			return AutoPostBackFlag.Off;
		}

        /// <summary>
        /// The position in this array defines each event's ID, as noted on the constants.
        /// </summary>
        private static string[] _namesLocal = new string[] {
			"SplitterBarMouseDown",
			"SplitterBarMouseUp",
			"SplitterBarMouseOver",
			"SplitterBarMouseOut",
			"SplitterBarMoving",
			"SplitterBarPositionChanging",
			"SplitterBarPositionChanged",
			"CollapseButtonMouseOver",
			"CollapseButtonMouseOut",
			"Collapsing",
			"Collapsed",
			"Expanding",
			"Expanded"
		};

        private SplitterAutoPostBackFlags _autoPostBack;
    }
	#endregion // SplitterClientEvents
}
