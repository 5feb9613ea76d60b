namespace Infragistics.WebUI.UltraWebGrid
{
	using System;
	using System.Collections;

	/// <summary>Base of the grid's event data; Cancel stops the default action.</summary>
	public class UltraGridEventArgs : EventArgs
	{
		private bool cancel;
		public bool Cancel { get { return this.cancel; } set { this.cancel = value; } }
	}

	public class LayoutEventArgs : UltraGridEventArgs
	{
		private UltraGridLayout layout;
		public LayoutEventArgs(UltraGridLayout layout) { this.layout = layout; }
		public UltraGridLayout Layout { get { return this.layout; } }
	}

	public class DataSourceEventArgs : UltraGridEventArgs
	{
		private UltraWebGrid grid;
		public DataSourceEventArgs(UltraWebGrid grid) { this.grid = grid; }
		public UltraWebGrid Grid { get { return this.grid; } }
	}

	public class RowEventArgs : UltraGridEventArgs
	{
		private UltraGridRow row;
		private object data;
		public RowEventArgs(UltraGridRow row) { this.row = row; }
		public RowEventArgs(UltraGridRow row, object data) { this.row = row; this.data = data; }
		public UltraGridRow Row { get { return this.row; } }
		public object Data { get { return this.data; } }
	}

	public class CellEventArgs : UltraGridEventArgs
	{
		private UltraGridCell cell;
		private object data;
		public CellEventArgs(UltraGridCell cell) { this.cell = cell; }
		public CellEventArgs(UltraGridCell cell, object data) { this.cell = cell; this.data = data; }
		public UltraGridCell Cell { get { return this.cell; } }
		public object Data { get { return this.data; } }
	}

	public class ColumnEventArgs : UltraGridEventArgs
	{
		private UltraGridColumn column;
		private object data;
		public ColumnEventArgs(UltraGridColumn column) { this.column = column; }
		public ColumnEventArgs(UltraGridColumn column, object data) { this.column = column; this.data = data; }
		public UltraGridColumn Column { get { return this.column; } }
		public object Data { get { return this.data; } }
	}

	public class ColumnMoveEventArgs : ColumnEventArgs
	{
		private int fromIndex, toIndex;
		public ColumnMoveEventArgs(UltraGridColumn column, int fromIndex, int toIndex, object data) : base(column, data) { this.fromIndex = fromIndex; this.toIndex = toIndex; }
		public int FromIndex { get { return this.fromIndex; } }
		public int ToIndex { get { return this.toIndex; } }
	}

	public class BandEventArgs : UltraGridEventArgs
	{
		private UltraGridBand band;
		public BandEventArgs(UltraGridBand band) { this.band = band; }
		public UltraGridBand Band { get { return this.band; } }
	}

	public class ClickEventArgs : UltraGridEventArgs
	{
		private UltraGridRow row; private UltraGridColumn column; private UltraGridCell cell;
		public ClickEventArgs(UltraGridRow row, UltraGridColumn column, UltraGridCell cell) { this.row = row; this.column = column; this.cell = cell; }
		public UltraGridRow Row { get { return this.row; } }
		public UltraGridColumn Column { get { return this.column; } }
		public UltraGridCell Cell { get { return this.cell; } }
	}

	public class FooterEventArgs : UltraGridEventArgs
	{
		private RowsCollection rows;
		public FooterEventArgs(RowsCollection rows) { this.rows = rows; }
		public RowsCollection Rows { get { return this.rows; } }
	}

	public class PageEventArgs : UltraGridEventArgs
	{
		private int newPageIndex, oldPageIndex;
		public PageEventArgs(int newPageIndex, int oldPageIndex) { this.newPageIndex = newPageIndex; this.oldPageIndex = oldPageIndex; }
		public int NewPageIndex { get { return this.newPageIndex; } }
		public int OldPageIndex { get { return this.oldPageIndex; } }
	}

	public class SortColumnEventArgs : UltraGridEventArgs
	{
		private int bandNo, columnNo; private bool shiftKey;
		public SortColumnEventArgs(int bandNo, int columnNo) { this.bandNo = bandNo; this.columnNo = columnNo; }
		public SortColumnEventArgs(int bandNo, int columnNo, bool shiftKey) : this(bandNo, columnNo) { this.shiftKey = shiftKey; }
		public int BandNo { get { return this.bandNo; } }
		public int ColumnNo { get { return this.columnNo; } }
		public bool ShiftKey { get { return this.shiftKey; } }
	}

	public class SelectedRowsEventArgs : UltraGridEventArgs
	{
		private SelectedRowsCollection rows;
		public SelectedRowsEventArgs(SelectedRowsCollection rows) { this.rows = rows; }
		public SelectedRowsCollection SelectedRows { get { return this.rows; } }
	}

	public class SelectedColumnsEventArgs : UltraGridEventArgs
	{
		private SelectedColsCollection cols;
		public SelectedColumnsEventArgs(SelectedColsCollection cols) { this.cols = cols; }
		public SelectedColsCollection SelectedColumns { get { return this.cols; } }
	}

	public class SelectedCellsEventArgs : UltraGridEventArgs
	{
		private SelectedCellsCollection cells;
		public SelectedCellsEventArgs(SelectedCellsCollection cells) { this.cells = cells; }
		public SelectedCellsCollection SelectedCells { get { return this.cells; } }
	}

	public class UpdateEventArgs : UltraGridEventArgs
	{
		private UltraWebGrid grid;
		public UpdateEventArgs(UltraWebGrid grid) { this.grid = grid; }
		public UltraWebGrid Grid { get { return this.grid; } }
	}

	public class FilterEventArgs : UltraGridEventArgs
	{
		private ColumnFilter filter; private object condition;
		public FilterEventArgs(ColumnFilter filter, object condition) { this.filter = filter; this.condition = condition; }
		public ColumnFilter ColumnFilter { get { return this.filter; } }
		public object FilterCondition { get { return this.condition; } }
	}

	public class FilterDropDownEventArgs : UltraGridEventArgs
	{
		private UltraGridColumn column; private object parentDataKey; private ArrayList list; private object values;
		public FilterDropDownEventArgs(UltraGridColumn column, object parentDataKey, ArrayList list) { this.column = column; this.parentDataKey = parentDataKey; this.list = list; }
		public FilterDropDownEventArgs(UltraGridColumn column, object parentDataKey, ArrayList list, object values) : this(column, parentDataKey, list) { this.values = values; }
		public UltraGridColumn Column { get { return this.column; } }
		public object ParentDataKey { get { return this.parentDataKey; } }
		public ArrayList WorkingList { get { return this.list; } }
		private bool handled;
		/// <summary>Set by a handler that filled the list itself.</summary>
		public bool Handled { get { return this.handled; } set { this.handled = value; } }
		public object ValueList { get { return this.values; } }
	}

	public class XmlHTTPRequestEventArgs : UltraGridEventArgs
	{
		private XmlHTTPRequestType type; private UltraGridBand band; private UltraGridColumn column; private int rowNo; private object rowDataKey; private object data;
		public XmlHTTPRequestEventArgs(XmlHTTPRequestType type, UltraGridBand band, UltraGridColumn column, int rowNo, object rowDataKey, object data)
		{ this.type = type; this.band = band; this.column = column; this.rowNo = rowNo; this.rowDataKey = rowDataKey; this.data = data; }
		public XmlHTTPRequestType Type { get { return this.type; } }
		public UltraGridBand Band { get { return this.band; } }
		public UltraGridColumn Column { get { return this.column; } }
		public int RowNo { get { return this.rowNo; } }
		public object RowDataKey { get { return this.rowDataKey; } }
		public object Data { get { return this.data; } }
	}

	public delegate void InitializeLayoutEventHandler(object sender, LayoutEventArgs e);
	public delegate void InitializeDataSourceEventHandler(object sender, UltraGridEventArgs e);
	public delegate void InitializeRowEventHandler(object sender, RowEventArgs e);
	public delegate void InitializeGroupByRowEventHandler(object sender, RowEventArgs e);
	public delegate void InitializeFooterEventHandler(object sender, FooterEventArgs e);
	public delegate void InitializeBandEventHandler(object sender, BandEventArgs e);
	public delegate void ActiveCellChangeEventHandler(object sender, CellEventArgs e);
	public delegate void ActiveRowChangeEventHandler(object sender, RowEventArgs e);
	public delegate void AddRowEventHandler(object sender, RowEventArgs e);
	public delegate void AddRowBatchEventHandler(object sender, RowEventArgs e);
	public delegate void ClickCellButtonEventHandler(object sender, CellEventArgs e);
	public delegate void ClickEventHandler(object sender, ClickEventArgs e);
	public delegate void CollapseRowEventHandler(object sender, RowEventArgs e);
	public delegate void ExpandRowEventHandler(object sender, RowEventArgs e);
	public delegate void ColumnMoveEventHandler(object sender, ColumnEventArgs e);
	public delegate void ColumnSizeChangeEventHandler(object sender, ColumnEventArgs e);
	public delegate void DeleteRowEventHandler(object sender, RowEventArgs e);
	public delegate void DeleteRowBatchEventHandler(object sender, RowEventArgs e);
	public delegate void DemandLoadEventHandler(object sender, RowEventArgs e);
	public delegate void FilterPopulatedEventHandler(object sender, FilterDropDownEventArgs e);
	public delegate void FilterPopulatingEventHandler(object sender, FilterDropDownEventArgs e);
	public delegate void GroupColumnEventHandler(object sender, ColumnEventArgs e);
	public delegate void UnGroupColumnEventHandler(object sender, ColumnEventArgs e);
	public delegate void MoveRowEventHandler(object sender, RowEventArgs e);
	public delegate void PageIndexChangedEventHandler(object sender, PageEventArgs e);
	public delegate void RowFilterAppliedEventHandler(object sender, FilterEventArgs e);
	public delegate void RowFilterApplyingEventHandler(object sender, FilterEventArgs e);
	public delegate void RowSizeChangeEventHandler(object sender, RowEventArgs e);
	public delegate void SelectedCellsChangeEventHandler(object sender, SelectedCellsEventArgs e);
	public delegate void SelectedColumnsChangeEventHandler(object sender, SelectedColumnsEventArgs e);
	public delegate void SelectedRowsChangeEventHandler(object sender, SelectedRowsEventArgs e);
	public delegate void SortColumnEventHandler(object sender, SortColumnEventArgs e);
	public delegate void TemplatedColumnRestoredEventHandler(object sender, ColumnEventArgs e);
	public delegate void UpdateCellEventHandler(object sender, CellEventArgs e);
	public delegate void UpdateCellBatchEventHandler(object sender, CellEventArgs e);
	public delegate void UpdateGridEventHandler(object sender, UpdateEventArgs e);
	public delegate void UpdateRowEventHandler(object sender, RowEventArgs e);
	public delegate void UpdateRowBatchEventHandler(object sender, RowEventArgs e);
	public delegate void XmlHTTPRequestEventHandler(object sender, XmlHTTPRequestEventArgs e);
}
