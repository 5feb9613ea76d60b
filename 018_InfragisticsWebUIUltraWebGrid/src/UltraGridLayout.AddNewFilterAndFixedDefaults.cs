#region Using directives
using System;
using System.ComponentModel;
using System.Web.UI;
using Infragistics.WebUI.Shared;
#endregion

namespace Infragistics.WebUI.UltraWebGrid
{
	/// <summary>Whether fixed (non-scrolling) column headers show their pin button.</summary>
	public enum FixedHeaderIndicator { NotSet = 0, Button = 1, None = 2 }

	/// <summary>How fixed columns keep in place while the grid scrolls.</summary>
	public enum FixedColumnScrollType { NotSet = 0, Simple = 1, Smooth = 2 }

	/// <summary>
	/// The members of UltraGridLayout that the other pieces use and none declares: the defaults of
	/// the add-new row, the filters and the fixed (non-scrolling) parts.
	/// </summary>
	public partial class UltraGridLayout
	{
		private AddNewRow addNewRowDefault;
		private FilterOptions filterOptionsDefault;


		/// <summary>Defaults of the add-new row of every band.</summary>
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AddNewRow AddNewRowDefault
		{
			get
			{
				if (this.addNewRowDefault == null)
				{
					this.addNewRowDefault = new AddNewRow();
					if (this.IsTrackingViewState)
						this.addNewRowDefault.TrackViewState();
				}
				return this.addNewRowDefault;
			}
		}

		/// <summary>Defaults of the row filters of every band.</summary>
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public FilterOptions FilterOptionsDefault
		{
			get
			{
				if (this.filterOptionsDefault == null)
				{
					this.filterOptionsDefault = new FilterOptions();
					if (this.IsTrackingViewState)
						this.filterOptionsDefault.TrackViewState();
				}
				return this.filterOptionsDefault;
			}
		}

		/// <summary>Row filtering of the grid (the default filter options'; not set: none).</summary>
		internal RowFiltering AllowRowFilteringResolved
		{
			get
			{
				RowFiltering f = this.filterOptionsDefault == null ? RowFiltering.NotSet : this.filterOptionsDefault.AllowRowFiltering;
				return f == RowFiltering.NotSet ? RowFiltering.No : f;
			}
		}

		public GridItemStyle FixedCellStyleDefault { get { if (this.fixedCellStyleDefault == null) this.fixedCellStyleDefault = new GridItemStyle(this.IsTrackingViewState, this.Grid); return this.fixedCellStyleDefault; } }
		public GridItemStyle FixedHeaderStyleDefault { get { if (this.fixedHeaderStyleDefault == null) this.fixedHeaderStyleDefault = new GridItemStyle(this.IsTrackingViewState, this.Grid); return this.fixedHeaderStyleDefault; } }
		public GridItemStyle FixedFooterStyleDefault { get { if (this.fixedFooterStyleDefault == null) this.fixedFooterStyleDefault = new GridItemStyle(this.IsTrackingViewState, this.Grid); return this.fixedFooterStyleDefault; } }
		internal bool HasFixedCellStyleDefault { get { return this.fixedCellStyleDefault != null && !this.fixedCellStyleDefault.IsEmpty(); } }
		internal bool HasFixedHeaderStyleDefault { get { return this.fixedHeaderStyleDefault != null && !this.fixedHeaderStyleDefault.IsEmpty(); } }
		internal bool HasFixedFooterStyleDefault { get { return this.fixedFooterStyleDefault != null && !this.fixedFooterStyleDefault.IsEmpty(); } }

		[DefaultValue(FixedHeaderIndicator.NotSet)]
		public FixedHeaderIndicator FixedHeaderIndicatorDefault
		{
			get { object o = this.ViewState["FixedHeaderIndicator"]; return o is FixedHeaderIndicator ? (FixedHeaderIndicator)o : FixedHeaderIndicator.NotSet; }
			set { this.ViewState["FixedHeaderIndicator"] = value; }
		}

		[DefaultValue(FixedColumnScrollType.NotSet)]
		public FixedColumnScrollType FixedColumnScrollType
		{
			get { object o = this.ViewState["FixedColumnScrollType"]; return o is FixedColumnScrollType ? (FixedColumnScrollType)o : FixedColumnScrollType.NotSet; }
			set { this.ViewState["FixedColumnScrollType"] = value; }
		}

		/// <summary>Whether the columns the rows are grouped by are hidden.</summary>
		[DefaultValue(false)]
		public bool GroupByColumnsHiddenDefault
		{
			get { object o = this.ViewState["GroupByColumnsHidden"]; return o is bool ? (bool)o : false; }
			set { this.ViewState["GroupByColumnsHidden"] = value; }
		}

		/// <summary>Whether the column headers stay in place while the rows scroll.</summary>
		[DefaultValue(false)]
		public bool UseFixedHeaders
		{
			get { object o = this.ViewState["UseFixedHeaders"]; return o is bool ? (bool)o : false; }
			set { this.ViewState["UseFixedHeaders"] = value; }
		}

		/// <summary>The horizontal scroll position of the fixed columns (posted back by the client script).</summary>
		[Browsable(false), DefaultValue(0)]
		public int ScrollLeft
		{
			get { object o = this.ViewState["ScrollLeft"]; return o is int ? (int)o : 0; }
			set { this.ViewState["ScrollLeft"] = value; }
		}
	}
}
