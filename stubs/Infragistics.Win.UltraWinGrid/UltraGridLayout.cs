// Stand-in for the Infragistics.Win.UltraWinGrid library (outside code no registry serves): the grid's layout
// (bands, columns and the settings the screens give them), written from its callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// The bands and display settings of a grid.
	/// </summary>
	public class UltraGridLayout
	{
		private UltraGrid grid;
		private BandsCollection bands;
		private UltraGridOverride over = new UltraGridOverride();
		private UltraGridUIElement uiElement;

		internal UltraGridLayout( UltraGrid grid )
		{
			this.grid = grid;
			this.bands = new BandsCollection( grid );
			this.uiElement = new UltraGridUIElement( grid );
			this.Appearance = new Infragistics.Win.Appearance();
			this.ScrollBounds = ScrollBounds.ScrollToLastItem;
			this.ScrollStyle = ScrollStyle.Deferred;
		}

		internal UltraGrid Grid { get { return this.grid; } }

		public Infragistics.Win.Appearance Appearance { get; set; }
		public AutoFitStyle AutoFitStyle { get; set; }
		public BandsCollection Bands { get { return this.bands; } }
		public BandsCollection BandsSerializer { get { return this.bands; } }
		public int InterBandSpacing { get; set; }
		public UltraGridOverride Override { get { return this.over; } }
		public Color RowConnectorColor { get; set; }
		public RowConnectorStyle RowConnectorStyle { get; set; }
		public RowsCollection Rows { get { return this.grid.Rows; } }
		public ScrollBounds ScrollBounds { get; set; }
		public ScrollStyle ScrollStyle { get; set; }
		public Scrollbars Scrollbars { get; set; }
		public TabNavigation TabNavigation { get; set; }
		public UltraGridUIElement UIElement { get { return this.uiElement; } }
		public bool UseFixedHeaders { get; set; }
		public ViewStyle ViewStyle { get; set; }
		public ViewStyleBand ViewStyleBand { get; set; }
	}

	/// <summary>
	/// Settings shared by every band of the grid.
	/// </summary>
	public class UltraGridOverride
	{
		internal UltraGridOverride()
		{
			this.ActiveRowAppearance = new Infragistics.Win.Appearance();
			this.CardAreaAppearance = new Infragistics.Win.Appearance();
			this.CellButtonAppearance = new Infragistics.Win.Appearance();
			this.HeaderAppearance = new Infragistics.Win.Appearance();
			this.RowAppearance = new Infragistics.Win.Appearance();
			this.RowSelectorAppearance = new Infragistics.Win.Appearance();
			this.SelectedRowAppearance = new Infragistics.Win.Appearance();
			this.AllowDelete = DefaultableBoolean.Default;
			this.AllowUpdate = DefaultableBoolean.Default;
			this.AllowRowFiltering = DefaultableBoolean.Default;
			this.RowSelectors = DefaultableBoolean.Default;
		}

		public Infragistics.Win.Appearance ActiveRowAppearance { get; set; }
		public AllowAddNew AllowAddNew { get; set; }
		public DefaultableBoolean AllowDelete { get; set; }
		public DefaultableBoolean AllowRowFiltering { get; set; }
		public AllowRowSummaries AllowRowSummaries { get; set; }
		public DefaultableBoolean AllowUpdate { get; set; }
		public Infragistics.Win.AppearanceBase CardAreaAppearance { get; set; }
		public Infragistics.Win.Appearance CellButtonAppearance { get; set; }
		public CellClickAction CellClickAction { get; set; }
		public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }
		public Infragistics.Win.AppearanceBase HeaderAppearance { get; set; }
		public HeaderClickAction HeaderClickAction { get; set; }
		public Infragistics.Win.Appearance RowAppearance { get; set; }
		public Infragistics.Win.AppearanceBase RowSelectorAppearance { get; set; }
		public int RowSelectorWidth { get; set; }
		public DefaultableBoolean RowSelectors { get; set; }
		public RowSizing RowSizing { get; set; }
		public int RowSpacingBefore { get; set; }
		public SelectType SelectTypeCell { get; set; }
		public SelectType SelectTypeCol { get; set; }
		public SelectType SelectTypeRow { get; set; }
		public Infragistics.Win.AppearanceBase SelectedRowAppearance { get; set; }
	}

	/// <summary>
	/// The bands of a grid; this grid shows one band (band 0) of its data source.
	/// </summary>
	public class BandsCollection : IEnumerable
	{
		private UltraGrid grid;
		private UltraGridBand band0;

		internal BandsCollection( UltraGrid grid )
		{
			this.grid = grid;
			this.band0 = new UltraGridBand( "Band 0", -1 );
			this.band0.Grid = grid;
		}

		internal UltraGridBand Band0 { get { return this.band0; } }

		public int Count { get { return 1; } }

		public UltraGridBand this[ int index ]
		{
			get
			{
				if ( index != 0 )
					throw new ArgumentOutOfRangeException( "index" );
				return this.band0;
			}
		}

		/// <summary>
		/// Takes a band made in the designer (its columns and their settings) as band 0.
		/// </summary>
		public void Add( UltraGridBand band )
		{
			band.Grid = this.grid;
			this.band0 = band;
		}

		public IEnumerator GetEnumerator()
		{
			return new UltraGridBand[] { this.band0 }.GetEnumerator();
		}
	}

	/// <summary>
	/// A band: the columns of one list of the data source.
	/// </summary>
	public class UltraGridBand
	{
		private string key;
		private ColumnsCollection columns;
		private ColumnFiltersCollection columnFilters;
		private SummarySettingsCollection summaries = new SummarySettingsCollection();
		private SortedColumnsCollection sortedColumns;
		private BandHeader header;
		private UltraGrid grid;

		public UltraGridBand( string key, int parentIndex )
		{
			this.key = key;
			this.columns = new ColumnsCollection( this );
			this.columnFilters = new ColumnFiltersCollection( this );
			this.sortedColumns = new SortedColumnsCollection( this );
			this.header = new BandHeader( this );
			this.header.Caption = key;
		}

		internal UltraGrid Grid { get { return this.grid; } set { this.grid = value; } }

		public string Key { get { return this.key; } }
		public ColumnsCollection Columns { get { return this.columns; } }
		public ColumnFiltersCollection ColumnFilters { get { return this.columnFilters; } }
		public BandHeader Header { get { return this.header; } }
		public SummarySettingsCollection Summaries { get { return this.summaries; } }
		public string SummaryFooterCaption { get; set; }
		public SortedColumnsCollection SortedColumns { get { return this.sortedColumns; } }

		/// <summary>
		/// Makes one column per property of the list's items, keeping the columns (and their settings)
		/// already made for the same names.
		/// </summary>
		internal void BindColumns( IList list )
		{
			if ( list == null )
				return;
			PropertyDescriptorCollection properties = ListBindingHelper.GetListItemProperties( list );
			List<UltraGridColumn> bound = new List<UltraGridColumn>();
			foreach ( PropertyDescriptor property in properties )
			{
				UltraGridColumn column = this.columns.FromKey( property.Name );
				if ( column == null )
					column = new UltraGridColumn( property.Name );
				column.Bind( this, property );
				bound.Add( column );
			}
			this.columns.Reset( bound );
		}
	}

	/// <summary>
	/// The columns of a band, in data source order.
	/// </summary>
	public class ColumnsCollection : IEnumerable
	{
		private UltraGridBand band;
		private List<UltraGridColumn> list = new List<UltraGridColumn>();

		internal ColumnsCollection( UltraGridBand band ) { this.band = band; }

		public int Count { get { return this.list.Count; } }

		public UltraGridColumn this[ int index ] { get { return this.list[ index ]; } }

		public UltraGridColumn this[ string key ]
		{
			get
			{
				UltraGridColumn column = this.FromKey( key );
				if ( column == null )
					throw new ArgumentException( "No column " + key );
				return column;
			}
		}

		public bool Exists( string key )
		{
			return this.FromKey( key ) != null;
		}

		public void AddRange( object[] columns )
		{
			foreach ( UltraGridColumn column in columns )
			{
				column.Band = this.band;
				this.list.Add( column );
			}
		}

		internal UltraGridColumn FromKey( string key )
		{
			foreach ( UltraGridColumn column in this.list )
			{
				if ( string.Equals( column.Key, key, StringComparison.OrdinalIgnoreCase ) )
					return column;
			}
			return null;
		}

		internal void Reset( List<UltraGridColumn> columns )
		{
			this.list = columns;
		}

		internal int IndexOf( UltraGridColumn column ) { return this.list.IndexOf( column ); }

		public IEnumerator GetEnumerator() { return this.list.GetEnumerator(); }
	}

	/// <summary>
	/// A column of a band: a property of the data source's items and how it is shown.
	/// </summary>
	public class UltraGridColumn
	{
		private string key;
		private UltraGridBand band;
		private PropertyDescriptor property;
		private ColumnHeader header;
		private SortIndicator sortIndicator;
		private bool hidden;

		public UltraGridColumn( string key )
		{
			this.key = key;
			this.header = new ColumnHeader( this );
			this.header.Caption = key;
			this.CellAppearance = new Infragistics.Win.Appearance();
			this.CellButtonAppearance = new Infragistics.Win.Appearance();
			this.CellMultiLine = DefaultableBoolean.Default;
			this.AutoEdit = true;
		}

		public UltraGridColumn( string key, int index ) : this( key ) { }

		public UltraGridColumn( string key, int index, object valueList, int sortIndex, SortIndicator sortIndicator, bool hidden ) : this( key )
		{
			this.sortIndicator = sortIndicator;
			this.hidden = hidden;
		}

		internal UltraGridBand Band { get { return this.band; } set { this.band = value; } }

		internal PropertyDescriptor Property { get { return this.property; } }

		internal void Bind( UltraGridBand band, PropertyDescriptor property )
		{
			this.band = band;
			this.property = property;
		}

		public string Key { get { return this.key; } }
		public int Index { get { return this.band == null ? -1 : this.band.Columns.IndexOf( this ); } }
		public ColumnHeader Header { get { return this.header; } }
		public Type DataType { get { return this.property == null ? typeof( string ) : this.property.PropertyType; } }
		public Infragistics.Win.Appearance CellAppearance { get; set; }
		public Infragistics.Win.Appearance CellButtonAppearance { get; set; }
		public DefaultableBoolean CellMultiLine { get; set; }
		public Activation CellActivation { get; set; }
		public bool AutoEdit { get; set; }
		public ColumnAutoSizeMode AutoSizeMode { get; set; }
		public ColumnStyle Style
		{
			get { return this.style; }
			set { this.style = value; this.Relayout(); }
		}

		private ColumnStyle style;
		public string Format { get; set; }
		public int MinWidth
		{
			get { return this.minWidth; }
			set { this.minWidth = value; this.Relayout(); }
		}

		private int minWidth;
		public int MaxWidth { get; set; }
		public Infragistics.Win.ValueList ValueList { get; set; }
		public System.Collections.IComparer SortComparer { get; set; }

		public bool Hidden
		{
			get { return this.hidden; }
			set { this.hidden = value; this.Relayout(); }
		}

		private int width;

		/// <summary>
		/// The width shown (that of the grid's column once bound).
		/// </summary>
		public int Width
		{
			get
			{
				DataGridViewColumn viewColumn = this.ViewColumn;
				return viewColumn != null ? viewColumn.Width : this.width;
			}
			set
			{
				this.width = value;
				DataGridViewColumn viewColumn = this.ViewColumn;
				if ( viewColumn != null )
					viewColumn.Width = Math.Max( value, viewColumn.MinimumWidth );
			}
		}

		/// <summary>
		/// The sort order shown; setting it sorts the rows by this column.
		/// </summary>
		public SortIndicator SortIndicator
		{
			get { return this.sortIndicator; }
			set
			{
				this.sortIndicator = value;
				DataGridViewColumn viewColumn = this.ViewColumn;
				if ( viewColumn == null || value == SortIndicator.None )
					return;
				try
				{
					viewColumn.DataGridView.Sort( viewColumn, value == SortIndicator.Descending ? ListSortDirection.Descending : ListSortDirection.Ascending );
				}
				catch ( InvalidOperationException )
				{
				}
			}
		}

		/// <summary>
		/// Fits the width to the cells' text.
		/// </summary>
		public void PerformAutoResize( PerformAutoSizeType type )
		{
			DataGridViewColumn viewColumn = this.ViewColumn;
			if ( viewColumn != null && type != PerformAutoSizeType.None && viewColumn.DataGridView.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.None )
				viewColumn.DataGridView.AutoResizeColumn( viewColumn.Index, DataGridViewAutoSizeColumnMode.AllCells );
		}

		private DataGridViewColumn ViewColumn
		{
			get { return this.band == null || this.band.Grid == null ? null : this.band.Grid.ViewColumn( this ); }
		}

		internal void Relayout()
		{
			if ( this.band != null && this.band.Grid != null )
				this.band.Grid.ApplyLayout();
		}
	}

	/// <summary>
	/// A header: its caption and position.
	/// </summary>
	public class HeaderBase
	{
		private string caption;

		public string Caption
		{
			get { return this.caption; }
			set { this.caption = value; this.OnChanged(); }
		}

		public int VisiblePosition { get; set; }

		public virtual UltraGridColumn Column { get { return null; } }

		internal virtual void OnChanged() { }
	}

	/// <summary>
	/// The header of a column.
	/// </summary>
	public class ColumnHeader : HeaderBase
	{
		private UltraGridColumn column;

		internal ColumnHeader( UltraGridColumn column ) { this.column = column; }

		public override UltraGridColumn Column { get { return this.column; } }

		internal override void OnChanged()
		{
			this.column.Relayout();
		}
	}

	/// <summary>
	/// The header of a band.
	/// </summary>
	public class BandHeader : HeaderBase
	{
		private UltraGridBand band;

		internal BandHeader( UltraGridBand band ) { this.band = band; }

		public UltraGridBand Band { get { return this.band; } }
	}

	/// <summary>
	/// The columns the rows are sorted by.
	/// </summary>
	public class SortedColumnsCollection
	{
		private UltraGridBand band;

		internal SortedColumnsCollection( UltraGridBand band ) { this.band = band; }

		/// <summary>
		/// Sorts the rows by the column.
		/// </summary>
		public void Add( UltraGridColumn column, bool descending, bool groupBy )
		{
			column.SortIndicator = descending ? SortIndicator.Descending : SortIndicator.Ascending;
		}
	}
}
