using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Security.Permissions;

namespace Infragistics.Web.UI.GridControls
{
	public class FilteringClientEvents : EditableClientEvents
	{
		#region data

		/// <summary>
		/// Local names are appended after the base class names, so index i of this array maps to
		/// event ID i + 5; the order here must match the ID constants below.
		/// </summary>
		private static string[] _namesLocal = new string[] { "DataFiltering", "DataFiltered", "ColumnFilterAdded", "FilterDropdownDisplaying", 
            "FilterDropdownDisplayed", "FilterDropdownHiding", "FilterDropdownHidden"};

		/// <summary>
		/// IDs 5 to 11 follow the base class events; NumberOfProperties is 12, the 5 base events
		/// plus the 7 local ones.
		/// </summary>
		private const int DataFilteringID = 5;
		private const int DataFilteredID = 6;
		private const int ColumnFilterAddedID = 7;

		private const int FilterDropdownDisplayingID = 8;
		private const int FilterDropdownDisplayedID = 9;
		private const int FilterDropdownHidingID = 10;
		private const int FilterDropdownHiddenID = 11;

		private const int NumberOfPropertiesLocal = 7;
		protected const int NumberOfProperties = 12;
		#endregion

		Filtering _gridFiltering;

		private Filtering Filtering
		{
			get
			{
				return _gridFiltering;
			}
		}

		#region Constructor

		public FilteringClientEvents(WebDataGrid owner, Filtering gridFiltering, bool trackViewState)
			: base(owner, trackViewState)
		{
			this.AddNames(_namesLocal);

			_gridFiltering = gridFiltering;
		}

		#endregion

        #region DataFiltering Property
        /// <summary>
        /// Gets or sets the name of the javascript function that is fired before the data is filtered.
        /// </summary>
		[NotifyParentProperty(true),
		DefaultValue(""),
		LocalizedDescription("LD_CV_DataFiltering")]
		public string DataFiltering
		{
			get
			{
				return this.GetProperty(FilteringClientEvents.DataFilteringID);
			}
			set
			{
				this.SetProperty(FilteringClientEvents.DataFilteringID, value);
			}
		}
        #endregion DataFiltering Property 

        #region DataFiltered Property
        /// <summary>
        /// Gets or sets the name of the javascript function that is fired after the data has been filtered.
        /// </summary>
		[LocalizedDescription("LD_CV_DataFiltered"),
		DefaultValue(""),
		NotifyParentProperty(true)]
		public string DataFiltered
		{
			get
			{
				return this.GetProperty(DataFilteredID);
			}
			set
			{
				this.SetProperty(DataFilteredID, value);
			}
		}
		#endregion

		#region ColumnFilterAdded Property

		/// <summary>
		/// Gets or sets the name of the javascript function that is fired when a column filter is added to Filters collection.
		/// </summary>
		[DefaultValue(""),
		LocalizedDescription("LD_CV_ColumnFilterAdded"),
		NotifyParentProperty(true)]
		public string ColumnFilterAdded
		{
			get
			{
				return this.GetProperty(ColumnFilterAddedID);
			}
			set
			{
				this.SetProperty(ColumnFilterAddedID, value);
			}
		}
		#endregion

		#region FilterDropdownDisplaying

		/// <summary>
		/// Gets or sets the name of the javascript function that is fired before the filter dropdown is displayed.
		/// </summary>
		[NotifyParentProperty(true),
		DefaultValue(""),
		LocalizedDescription("LD_CV_FilterDropdownDisplaying")]
		public string FilterDropdownDisplaying
		{
			get { return GetProperty( FilterDropdownDisplayingID ); }
			set { SetProperty( FilterDropdownDisplayingID, value ); }
		}

		#endregion // FilterDropdownDisplaying

		#region FilterDropdownDisplayed

		/// <summary>
		/// Gets or sets the name of the javascript function that is fired after the filter dropdown is displayed.
		/// </summary>
		[NotifyParentProperty(true),
		DefaultValue(""),
		LocalizedDescription("LD_CV_FilterDropdownDisplayed")]
        public string FilterDropdownDisplayed
		{
			get { return GetProperty( FilterDropdownDisplayedID ); }
			set { SetProperty( FilterDropdownDisplayedID, value ); }
		}

		#endregion // FilterDropdownDisplayed

		#region FilterDropdownHiding

		/// <summary>
		/// Gets or sets the name of the javascript function that is fired before the filter dropdown is hidden.
		/// </summary>
		[NotifyParentProperty(true),
		DefaultValue(""),
		LocalizedDescription("LD_CV_FilterDropdownHiding")]
        public string FilterDropdownHiding
		{
			get { return GetProperty( FilterDropdownHidingID ); }
			set { SetProperty( FilterDropdownHidingID, value ); }
		}

		#endregion // FilterDropdownHiding

		#region FilterDropdownHidden

		/// <summary>
		/// Gets or sets the name of the javascript function that is fired after the filter dropdown is hidden.
		/// </summary>
		[NotifyParentProperty(true),
		DefaultValue(""),
		LocalizedDescription("LD_CV_FilterDropdownHidden")]
        public string FilterDropdownHidden
		{
			get { return GetProperty( FilterDropdownHiddenID ); }
			set { SetProperty( FilterDropdownHiddenID, value ); }
		}

		#endregion // FilterDropdownHidden
		protected override AutoPostBackFlag PostBackAction( int indexOfClientEventName )
		{
			switch ( indexOfClientEventName )
			{
				// Only DataFiltering triggers a postback of its own: asynchronous when the grid
				// uses AJAX, a full postback otherwise.
				case FilteringClientEvents.DataFilteringID:
					if ( this.Filtering.Grid.EnableAjax )
						return AutoPostBackFlag.Async;
					else
						return AutoPostBackFlag.On;
				default:
					return base.PostBackAction( indexOfClientEventName );
			}
		}
	}
}
