#region Using directives
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.WebUI.Shared;
#endregion

namespace Infragistics.WebUI.UltraWebGrid
{
	#region Styles and app styling
	/// <summary>Style roles of the grid's parts (class names of the app-styling roles).</summary>
	public enum GridStyleRole
	{
		None = 0, Control, Header, HeaderCol, Item, ItemCell, Alt, Sel, SelHeader, SelGrp, Col, Footer, FooterCol,
		Label, GrpItem, ExpArea, Edit, FormulaError, FormulaFooterError, FxdCell, FxdHeader, FxdFooter, GroupBandLabel,
		GroupByBox, AddNewBox, AddNewBtn, PagerArea, PageLink, PageCurrent, DropDown, DropDownSel, FilterDropDown,
		FilterOperandDropDown, FilterOperandButton, ActiveBorderLeft, ActiveBorderRight, ActiveBorderTopBottom
	}

	/// <summary>A style of the grid: the shared style with its grid, role, priority and key.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class GridItemStyle : Infragistics.WebUI.Shared.Style
	{
		private UltraWebGrid grid;
		private GridStyleRole role = GridStyleRole.None;
		private int priority;
		private string key;

		public GridItemStyle() { }

		public GridItemStyle(bool trackViewState) : base(trackViewState) { }

		public GridItemStyle(UltraWebGrid grid) : this(false, grid) { }

		public GridItemStyle(bool trackViewState, UltraWebGrid grid) : base(trackViewState)
		{
			this.grid = grid;
		}

		[Browsable(false)] public UltraWebGrid Grid { get { return this.grid; } set { this.grid = value; } }

		/// <summary>Whether the text of the cells wraps (false: nowrap).</summary>
		[DefaultValue(true), NotifyParentProperty(true)]
		public bool Wrap
		{
			get { object o = this.ViewState["Wrap"]; return o is bool ? (bool)o : true; }
			set { this.ViewState["Wrap"] = value; }
		}

		private bool HasWrap { get { return this.ViewState["Wrap"] is bool; } }

		public override void CopyFrom(System.Web.UI.WebControls.Style s)
		{
			base.CopyFrom(s);
			GridItemStyle g = s as GridItemStyle;
			if (g != null && g.HasWrap)
				this.Wrap = g.Wrap;
		}

		public override void MergeWith(System.Web.UI.WebControls.Style s)
		{
			base.MergeWith(s);
			GridItemStyle g = s as GridItemStyle;
			if (g != null && g.HasWrap && !this.HasWrap)
				this.Wrap = g.Wrap;
		}
		[Browsable(false)] public GridStyleRole Role { get { return this.role; } set { this.role = value; } }
		[Browsable(false)] public int Priority { get { return this.priority; } set { this.priority = value; } }
		[Browsable(false)] public string Key { get { return this.key; } set { this.key = value; } }

		/// <summary>True when nothing is set; with fontToo false the font is not looked at.</summary>
		public bool IsEmpty(bool fontToo)
		{
			if (fontToo)
				return this.IsEmpty();
			GridItemStyle s = new GridItemStyle();
			s.CopyFrom(this);
			Infragistics.WebUI.StyleHelper.ResetFont(s);
			return s.IsEmpty();
		}

		/// <summary>Takes the values of s this style lacks, except the css properties listed in skip ("background;padding").</summary>
		public void MergeWith(System.Web.UI.WebControls.Style s, string skip)
		{
			if (s == null)
				return;
			GridItemStyle copy = new GridItemStyle();
			copy.CopyFrom(s);
			if (skip != null)
			{
				foreach (string p in skip.Split(';'))
				{
					switch (p.Trim())
					{
						case "background": copy.BackColor = Color.Empty; copy.BackgroundImage = string.Empty; break;
						case "padding": copy.Padding.Reset(); break;
						case "border": copy.BorderColor = Color.Empty; copy.BorderStyle = BorderStyle.NotSet; copy.BorderWidth = Unit.Empty; copy.BorderDetails.Reset(); break;
						case "height": copy.Height = Unit.Empty; break;
						case "width": copy.Width = Unit.Empty; break;
					}
				}
			}
			base.MergeWith(copy);
		}

		public bool IsFontEmpty() { return base.IsFontEmpty; }
	}

	/// <summary>The style agent of the grid: class names of its styles (their CssClass here).</summary>
	public class GridWebAgent : Infragistics.WebUI.Shared.WebAgent
	{
		public GridWebAgent(Control owner) : base(owner) { }

		public new bool IsDesignMode { get { return Infragistics.WebUI.Shared.WebAgent.IsDesignMode(this.Owner); } }

		public string GetClassName(System.Web.UI.WebControls.Style style) { return this.GetStyleClassString(style); }

		public string GetClassName(System.Web.UI.WebControls.Style style, bool withParents) { return this.GetStyleClassString(style); }

		public void RegisterStyle(System.Web.UI.WebControls.Style style, GridStyleRole role) { }

		public void InitializeStyle(System.Web.UI.WebControls.Style style, string a, string b, string selector, int role) { }

		public string GetStyleClassString(string role, string defaultClass) { return string.Empty; }

		public void RegisterStyle(GridItemStyle style) { }

		/// <summary>Adds css rules to the page's style block (none: app styling is off).</summary>
		public void AddExtraCssBlock(string css) { }
	}
	#endregion Styles and app styling

	#region Row, cell, column, band
	/// <summary>A row of the grid: its cells, its child rows and its place in its collection.</summary>
	public class UltraGridRow : IStateManager
	{
		internal RowsCollection parentCollection;
		internal RowsCollection rows;
		private CellsCollection cells;
		private StateBag viewState = new StateBag();
		private bool tracking;
		private object dataKey;
		private string tag;
		internal bool InInitializeRowEvent;
		internal int DataSourceIndex = -1;
		internal object ListObject;

		public UltraGridRow() : this(false) { }

		public UltraGridRow(bool trackViewState)
		{
			this.cells = new CellsCollection(this);
			if (trackViewState)
				((IStateManager)this).TrackViewState();
		}

		public UltraGridRow(object[] cellValues) : this(false)
		{
			if (cellValues != null)
				foreach (object v in cellValues)
					this.cells.Add(v);
		}

		public CellsCollection Cells { get { return this.cells; } }

		public RowsCollection Rows
		{
			get
			{
				if (this.rows == null)
				{
					this.rows = new RowsCollection(this.tracking);
					this.rows.SetOwner(this);
					UltraGridBand band = this.Band;
					if (band != null && band.Layout != null && band.Index + 1 < band.Layout.Bands.Count)
						this.rows.Band = band.Layout.Bands[band.Index + 1];
				}
				return this.rows;
			}
		}

		public bool HasChildRows { get { return this.rows != null && this.rows.Count > 0; } }

		public UltraGridBand Band { get { return this.parentCollection == null ? null : this.parentCollection.Band; } }

		public UltraGridRow ParentRow { get { return this.parentCollection == null ? null : this.parentCollection.Owner as UltraGridRow; } }

		public int Index { get { return this.parentCollection == null ? -1 : this.parentCollection.IndexOf(this); } }

		public object DataKey { get { return this.dataKey; } set { this.dataKey = value; } }

		public string Tag { get { return this.tag; } set { this.tag = value; } }

		public bool Expanded
		{
			get { object o = this.viewState["Expanded"]; return o is bool ? (bool)o : false; }
			set { this.viewState["Expanded"] = value; }
		}

		public bool Hidden
		{
			get { object o = this.viewState["Hidden"]; return o is bool ? (bool)o : false; }
			set { this.viewState["Hidden"] = value; }
		}

		public bool Selected
		{
			get { object o = this.viewState["Selected"]; return o is bool ? (bool)o : false; }
			set { this.viewState["Selected"] = value; }
		}

		/// <summary>Makes this the grid's active row.</summary>
		public void Activate()
		{
			UltraGridBand band = this.Band;
			if (band != null && band.Layout != null)
				band.Layout.ActiveRow = this;
		}

		public bool Activated
		{
			get { UltraGridBand b = this.Band; return b != null && b.Layout != null && b.Layout.ActiveRow == this; }
			set { if (value) this.Activate(); }
		}

		private GridItemStyle style;
		public GridItemStyle Style { get { if (this.style == null) this.style = new GridItemStyle(this.tracking); return this.style; } }
		internal bool HasStyle { get { return this.style != null && !this.style.IsEmpty(); } }

		/// <summary>The value of this row's cell in column (null when the row has none).</summary>
		public object GetCellValue(UltraGridColumn column)
		{
			if (column == null)
				return null;
			int i = column.Index;
			return i >= 0 && i < this.cells.Count ? this.cells[i].Value : null;
		}

		/// <summary>"band_index" of this row and its parents (outermost first).</summary>
		public string GetRowLevel(bool withBand)
		{
			StringBuilder sb = new StringBuilder();
			for (UltraGridRow r = this; r != null; r = r.ParentRow)
			{
				string part = r.Index.ToString(CultureInfo.InvariantCulture);
				sb.Insert(0, sb.Length > 0 ? part + "_" : part);
			}
			return sb.ToString();
		}

		internal void setParentCollection(RowsCollection collection) { this.parentCollection = collection; }

		/// <summary>Position of the row in its collection.</summary>
		internal int CollectionIndex { get { return this.Index; } }

		/// <summary>The text of this row's cell in column.</summary>
		public string GetCellText(UltraGridColumn column)
		{
			if (column == null)
				return string.Empty;
			int i = column.Index;
			return i >= 0 && i < this.cells.Count ? this.cells[i].Text : string.Empty;
		}

		/// <summary>Takes the values, key and settings of source.</summary>
		public void CopyFrom(UltraGridRow source)
		{
			if (source == null || source == this)
				return;
			this.dataKey = source.dataKey;
			this.tag = source.tag;
			for (int i = 0; i < source.cells.Count; i++)
				this.cells[i].Value = source.cells[i].Value;
			foreach (string k in source.viewState.Keys)
				this.viewState[k] = source.viewState[k];
		}

		internal void setRows(RowsCollection rows)
		{
			this.rows = rows;
			if (rows != null)
				rows.SetOwner(this);
		}

		bool IStateManager.IsTrackingViewState { get { return this.tracking; } }
		void IStateManager.TrackViewState() { this.tracking = true; ((IStateManager)this.viewState).TrackViewState(); }
		object IStateManager.SaveViewState() { return ((IStateManager)this.viewState).SaveViewState(); }
		void IStateManager.LoadViewState(object state) { if (state != null) ((IStateManager)this.viewState).LoadViewState(state); }
	}

	/// <summary>A row that groups the rows with one value of a column (OutlookGroupBy view).</summary>
	public class GroupByRow : UltraGridRow
	{
		private object value;
		private UltraGridColumn column;
		private int columnBand = -1, columnIndex = -1;

		public GroupByRow() : base(false) { }
		public GroupByRow(bool trackViewState) : base(trackViewState) { }

		public object Value { get { return this.value; } set { this.value = value; } }

		public UltraGridColumn Column
		{
			get { return this.column; }
			set
			{
				this.column = value;
				if (value != null && value.Band != null)
				{
					this.columnBand = value.Band.Index;
					this.columnIndex = value.Index;
				}
			}
		}

		/// <summary>Finds the grouped column again after the rows were restored.</summary>
		internal void RestoreGroupColumn()
		{
			UltraGridBand band = this.Band;
			if (this.column != null || band == null || band.Layout == null)
				return;
			if (this.columnBand >= 0 && this.columnBand < band.Layout.Bands.Count && this.columnIndex >= 0
				&& this.columnIndex < band.Layout.Bands[this.columnBand].Columns.Count)
				this.column = band.Layout.Bands[this.columnBand].Columns[this.columnIndex];
		}
	}

	/// <summary>A cell of a row.</summary>
	public partial class UltraGridCell
	{
		private UltraGridRow row;
		private object value;
		private string text;
		private GridItemStyle style;
		private string tag;

		public UltraGridCell() { }
		public UltraGridCell(object value) { this.value = value; }

		internal void setRow(UltraGridRow row) { this.row = row; }

		/// <summary>Index of the cell's template container in the grid's controls (-1: none).</summary>
		internal int CellItemIndex = -1;

		internal CellsCollection PrimaryCollection { get { return this.row == null ? null : this.row.Cells; } set { if (value != null) this.row = value.Row; } }

		public UltraGridRow Row { get { return this.row; } }

		public int Index { get { return this.row == null ? -1 : this.row.Cells.IndexOf(this); } }

		public UltraGridColumn Column
		{
			get
			{
				UltraGridBand band = this.row == null ? null : this.row.Band;
				int i = this.Index;
				return band != null && i >= 0 && i < band.Columns.Count ? band.Columns[i] : null;
			}
		}

		public object Value { get { return this.value; } set { this.value = value; } }

		/// <summary>The text shown: the set text, else the value formatted by the column's Format.</summary>
		public string Text
		{
			get
			{
				if (this.text != null)
					return this.text;
				return UltraGridColumn.FormatValue(this.value, this.Column);
			}
			set { this.text = value; }
		}

		public string Tag { get { return this.tag; } set { this.tag = value; } }

		public GridItemStyle Style { get { if (this.style == null) this.style = new GridItemStyle(); return this.style; } }
		internal bool HasStyle { get { return this.style != null && !this.style.IsEmpty(); } }

		public override string ToString() { return this.Text; }
	}

	/// <summary>The column header of a column.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ColumnHeader
	{
		private string caption = string.Empty;
		private GridItemStyle style;
		private string title = string.Empty;

		[DefaultValue("")] public string Caption { get { return this.caption; } set { this.caption = value == null ? string.Empty : value; } }
		[DefaultValue("")] public string Title { get { return this.title; } set { this.title = value == null ? string.Empty : value; } }
		public GridItemStyle Style { get { if (this.style == null) this.style = new GridItemStyle(); return this.style; } }
		internal bool HasStyle { get { return this.style != null && !this.style.IsEmpty(); } }
		public override string ToString() { return this.caption; }
	}

	/// <summary>The footer of a column (with its formula holder).</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ColumnFooter
	{
		private string caption = string.Empty;
		private FormulaHolder formulaHolder = new FormulaHolder();
		[DefaultValue("")] public string Caption { get { return this.caption; } set { this.caption = value == null ? string.Empty : value; } }
		internal FormulaHolder FormulaHolder { get { return this.formulaHolder; } }
		public override string ToString() { return this.caption; }
	}

	/// <summary>The formula of a column or footer in the page's calculation network (none here).</summary>
	internal class FormulaHolder
	{
		internal void ReAddReferenceToCalcNetwork(Infragistics.WebUI.CalcEngine.IUltraCalcManager oldCalcManager) { }
	}

	/// <summary>How a column's cells are edited.</summary>
	public enum ColumnType { NotSet = 0, Custom = 1, CheckBox = 2, DropDownList = 3, Button = 4, HyperLink = 5 }

	/// <summary>The sort order a column shows.</summary>
	public enum SortIndicator { None = 0, Ascending = 1, Descending = 2, Disabled = 3 }

	/// <summary>What the cells of a value-list column show.</summary>
	public enum ValueListDisplayStyle { NotSet = 0, DisplayText = 1, DataValue = 2, DisplayTextAndValue = 3 }

	/// <summary>A column of a band: its key (the data field), header, format and cell style.</summary>
	public partial class UltraGridColumn : KeyedObjectBase, IStateManager
	{
		internal ColumnsCollection primaryCollection;
		private StateBag viewState = new StateBag();
		private bool tracking;
		private ColumnHeader header;
		private ColumnFooter footer;
		private GridItemStyle cellStyle;
		private ValueList valueList;
		private FormulaHolder formulaHolder = new FormulaHolder();
		internal Type internalDataType;
		private int groupByHierarchyVersion;

		public UltraGridColumn() : this(false) { }

		public UltraGridColumn(bool trackViewState)
		{
			if (trackViewState)
				((IStateManager)this).TrackViewState();
		}

		public UltraGridColumn(string key, string headerText) : this(false)
		{
			this.Key = key;
			this.HeaderText = headerText;
		}

		private object Get(string k, object def) { object o = this.viewState[k]; return o == null ? def : o; }

		/// <summary>The data field the column shows.</summary>
		public string BaseColumnName { get { return (string)Get("BaseColumnName", this.Key == null ? string.Empty : this.Key); } set { this.viewState["BaseColumnName"] = value; } }

		public string HeaderText { get { return this.Header.Caption; } set { this.Header.Caption = value; } }

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public ColumnHeader Header { get { if (this.header == null) this.header = new ColumnHeader(); return this.header; } }

		public ColumnFooter Footer { get { if (this.footer == null) this.footer = new ColumnFooter(); return this.footer; } }
		public bool HasFooter { get { return this.footer != null; } }
		internal FormulaHolder FormulaHolder { get { return this.formulaHolder; } }

		public string FooterText { get { return this.Footer.Caption; } set { this.Footer.Caption = value; } }

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public GridItemStyle CellStyle { get { if (this.cellStyle == null) this.cellStyle = new GridItemStyle(this.tracking); return this.cellStyle; } }

		public Unit Width { get { return (Unit)Get("Width", Unit.Empty); } set { this.viewState["Width"] = value; } }
		public bool Hidden { get { return (bool)Get("Hidden", false); } set { this.viewState["Hidden"] = value; } }
		/// <summary>The column stays on the server: its values are not sent to the browser.</summary>
		public bool ServerOnly { get { return (bool)Get("ServerOnly", false); } set { this.viewState["ServerOnly"] = value; } }
		/// <summary>.NET format string of the cell values ("dd/MM/yyyy", "0.00").</summary>
		public string Format { get { return (string)Get("Format", string.Empty); } set { this.viewState["Format"] = value == null ? string.Empty : value; } }
		public string DataType { get { return (string)Get("DataType", this.internalDataType == null ? string.Empty : this.internalDataType.FullName); } set { this.viewState["DataType"] = value; } }
		public ColumnType Type { get { return (ColumnType)Get("Type", ColumnType.NotSet); } set { this.viewState["Type"] = value; } }
		public AllowUpdate AllowUpdate { get { return (AllowUpdate)Get("AllowUpdate", AllowUpdate.NotSet); } set { this.viewState["AllowUpdate"] = value; } }
		public AllowSizing AllowResize { get { return (AllowSizing)Get("AllowResize", AllowSizing.NotSet); } set { this.viewState["AllowResize"] = value; } }
		public bool AllowRowFiltering { get { return (bool)Get("AllowRowFiltering", true); } set { this.viewState["AllowRowFiltering"] = value; } }
		public CellMultiline CellMultiline { get { return (CellMultiline)Get("CellMultiline", CellMultiline.NotSet); } set { this.viewState["CellMultiline"] = value; } }
		public SortIndicator SortIndicator { get { return (SortIndicator)Get("SortIndicator", SortIndicator.None); } set { this.viewState["SortIndicator"] = value; } }
		public bool IsGroupByColumn { get { return (bool)Get("IsGroupBy", false); } set { this.viewState["IsGroupBy"] = value; } }
		public DefaultableBoolean SortCaseSensitive { get { return (DefaultableBoolean)Get("SortCase", DefaultableBoolean.NotSet); } set { this.viewState["SortCase"] = value; } }
		internal DefaultableBoolean SortCaseSensitiveResolved { get { return this.SortCaseSensitive == DefaultableBoolean.True ? DefaultableBoolean.True : DefaultableBoolean.False; } }
		public object DefaultCellValue { get { return Get("DefaultCellValue", null); } set { this.viewState["DefaultCellValue"] = value; } }
		public string GroupByRowDescriptionMask { get { return (string)Get("GroupByMask", string.Empty); } set { this.viewState["GroupByMask"] = value; } }
		public string EditorControlID { get { return (string)Get("EditorControlID", string.Empty); } set { this.viewState["EditorControlID"] = value; } }
		public string NullText { get { return (string)Get("NullText", string.Empty); } set { this.viewState["NullText"] = value; } }

		public ValueList ValueList { get { if (this.valueList == null) this.valueList = new ValueList(); return this.valueList; } }
		public bool HasValueList { get { return this.valueList != null && this.valueList.ValueListItems.Count > 0 || this.valueList != null && !string.IsNullOrEmpty(this.valueList.DataSourceID); } }

		public int Index { get { return this.primaryCollection == null ? -1 : this.primaryCollection.IndexOf(this); } }

		public UltraGridBand Band { get { return this.primaryCollection == null ? null : this.primaryCollection.Band; } }

		/// <summary>Moves the column to position index of its band.</summary>
		public void Move(int index)
		{
			ColumnsCollection c = this.primaryCollection;
			if (c == null)
				return;
			c.MoveColumn(this, index);
		}

		internal void setPrimaryCollection(ColumnsCollection collection) { this.primaryCollection = collection; }

		internal void BumpGroupByHierarchyVersion() { this.groupByHierarchyVersion++; }

		/// <summary>Takes the settings of source.</summary>
		public virtual UltraGridColumn CopyFrom(UltraGridColumn source)
		{
			if (source == null || source == this)
				return this;
			this.Key = source.Key;
			foreach (string k in source.viewState.Keys)
				this.viewState[k] = source.viewState[k];
			this.HeaderText = source.HeaderText;
			if (source.cellStyle != null)
				this.CellStyle.CopyFrom(source.cellStyle);
			this.internalDataType = source.internalDataType;
			return this;
		}

		/// <summary>A cell value as text, by the column's Format (invariant of nothing: page culture).</summary>
		internal static string FormatValue(object value, UltraGridColumn column)
		{
			if (value == null || value is DBNull)
				return column == null ? string.Empty : column.NullText;
			string format = column == null ? string.Empty : column.Format;
			IFormattable f = value as IFormattable;
			if (f != null && format.Length > 0)
				return f.ToString(format, CultureInfo.CurrentCulture);
			if (value is DateTime && column != null && format.Length == 0)
				return ((DateTime)value).ToString(CultureInfo.CurrentCulture);
			return Convert.ToString(value, CultureInfo.CurrentCulture);
		}

		bool IStateManager.IsTrackingViewState { get { return this.tracking; } }
		void IStateManager.TrackViewState() { this.tracking = true; ((IStateManager)this.viewState).TrackViewState(); }
		object IStateManager.SaveViewState() { return ((IStateManager)this.viewState).SaveViewState(); }
		void IStateManager.LoadViewState(object state) { if (state != null) ((IStateManager)this.viewState).LoadViewState(state); }
	}

	/// <summary>A band: one level of the grid's rows with its columns and the data key field.</summary>
	public partial class UltraGridBand : KeyedObjectBase, IStateManager
	{
		internal BandsCollection primaryCollection;
		internal string lastKey;
		private ColumnsCollection columns;
		private StateBag viewState = new StateBag();
		private bool tracking;
		private SortedColsCollection sortedColumns = new SortedColsCollection();
		private ColumnFiltersCollection columnFilters;
		private GridItemStyle rowStyle;
		private GridReference calcReference;
		internal int CurrentRowNumber;

		public UltraGridBand() : this(false) { }

		public UltraGridBand(bool trackViewState)
		{
			this.columns = new ColumnsCollection(this);
			if (trackViewState)
				((IStateManager)this).TrackViewState();
		}

		private object Get(string k, object def) { object o = this.viewState[k]; return o == null ? def : o; }

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public ColumnsCollection Columns { get { return this.columns; } }

		/// <summary>The field whose value is each row's DataKey.</summary>
		public string DataKeyField { get { return (string)Get("DataKeyField", string.Empty); } set { this.viewState["DataKeyField"] = value == null ? string.Empty : value; } }
		public string BaseTableName { get { return (string)Get("BaseTableName", string.Empty); } set { this.viewState["BaseTableName"] = value; } }
		public AllowUpdate AllowUpdate { get { return (AllowUpdate)Get("AllowUpdate", AllowUpdate.NotSet); } set { this.viewState["AllowUpdate"] = value; } }
		public AllowDelete AllowDelete { get { return (AllowDelete)Get("AllowDelete", AllowDelete.NotSet); } set { this.viewState["AllowDelete"] = value; } }
		public AllowAddNew AllowAdd { get { return (AllowAddNew)Get("AllowAdd", AllowAddNew.NotSet); } set { this.viewState["AllowAdd"] = value; } }
		public RowFiltering AllowRowFiltering { get { return (RowFiltering)Get("AllowRowFiltering", RowFiltering.NotSet); } set { this.viewState["AllowRowFiltering"] = value; } }
		public RowFilterMode RowFilterMode { get { return (RowFilterMode)Get("RowFilterMode", RowFilterMode.NotSet); } set { this.viewState["RowFilterMode"] = value; } }
		public SelectType SelectTypeRow { get { return (SelectType)Get("SelectTypeRow", SelectType.NotSet); } set { this.viewState["SelectTypeRow"] = value; } }
		public HeaderClickAction HeaderClickAction { get { return (HeaderClickAction)Get("HeaderClickAction", HeaderClickAction.NotSet); } set { this.viewState["HeaderClickAction"] = value; } }
		public CellClickAction CellClickAction { get { return (CellClickAction)Get("CellClickAction", CellClickAction.NotSet); } set { this.viewState["CellClickAction"] = value; } }
		public AllowSorting AllowSorting { get { return (AllowSorting)Get("AllowSorting", AllowSorting.NotSet); } set { this.viewState["AllowSorting"] = value; } }

		internal RowFiltering AllowRowFilteringResolved
		{
			get
			{
				RowFiltering f = this.AllowRowFiltering;
				if (f == RowFiltering.NotSet && this.Layout != null)
					f = this.Layout.AllowRowFilteringResolved;
				return f == RowFiltering.NotSet ? RowFiltering.No : f;
			}
		}

		internal RowFilterMode RowFilterModeResolved { get { RowFilterMode m = this.RowFilterMode; return m == RowFilterMode.NotSet ? RowFilterMode.AllRowsInBand : m; } }

		public GridItemStyle RowStyle { get { if (this.rowStyle == null) this.rowStyle = new GridItemStyle(this.tracking); return this.rowStyle; } }

		internal GridItemStyle RowStyleMerged
		{
			get
			{
				GridItemStyle s = new GridItemStyle();
				if (this.rowStyle != null)
					s.CopyFrom(this.rowStyle);
				if (this.Layout != null)
					s.MergeWith(this.Layout.RowStyleDefault);
				return s;
			}
		}

		public SortedColsCollection SortedColumns { get { return this.sortedColumns; } }

		public ColumnFiltersCollection ColumnFilters { get { if (this.columnFilters == null) this.columnFilters = new ColumnFiltersCollection(); return this.columnFilters; } }

		public int Index { get { return this.primaryCollection == null ? -1 : this.primaryCollection.IndexOf(this); } }

		private UltraGridLayout layout;
		public UltraGridLayout Layout { get { return this.layout != null ? this.layout : this.primaryCollection == null ? null : this.primaryCollection.Lo; } set { this.layout = value; } }

		internal string sortOrder;

		/// <summary>The template rows are edited in (a form under the row).</summary>
		[Browsable(false), PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(RowEditItem))]
		public ITemplate RowEditTemplate { get { return this.rowEditTemplate; } set { this.rowEditTemplate = value; } }
		private ITemplate rowEditTemplate;
		internal RowEditItem RowEditItem;

		private AddNewRow addNewRow;
		public AddNewRow AddNewRow { get { if (this.addNewRow == null) this.addNewRow = new AddNewRow(); return this.addNewRow; } }

		/// <summary>Takes the key, settings and columns of source.</summary>
		public void CopyFrom(UltraGridBand source)
		{
			if (source == null || source == this)
				return;
			this.Key = source.Key;
			foreach (string k in source.viewState.Keys)
				this.viewState[k] = source.viewState[k];
			this.columns.Clear();
			foreach (UltraGridColumn c in source.columns)
				this.columns.Add(new UltraGridColumn().CopyFrom(c));
		}

		internal IParticipateInAppStyling AppStylingParticipant { get { return this.Layout; } }

		internal GridReference CalcReference { get { if (this.calcReference == null) this.calcReference = new GridReference(this); return this.calcReference; } }

		internal void ResetCalcReference() { this.calcReference = null; }

		internal void setPrimaryCollection(BandsCollection collection) { this.primaryCollection = collection; }

		bool IStateManager.IsTrackingViewState { get { return this.tracking; } }
		void IStateManager.TrackViewState() { this.tracking = true; ((IStateManager)this.viewState).TrackViewState(); }
		object IStateManager.SaveViewState() { return ((IStateManager)this.viewState).SaveViewState(); }
		void IStateManager.LoadViewState(object state) { if (state != null) ((IStateManager)this.viewState).LoadViewState(state); }
	}
	#endregion Row, cell, column, band

	#region Collections
	/// <summary>The rows of a band level (of the grid or of a parent row).</summary>
	public class RowsCollection : IEnumerable, IStateManager
	{
		private ArrayList list = new ArrayList();
		private UltraGridBand band;
		private object owner;
		private bool tracking;
		internal ArrayList changes = new ArrayList();
		internal int CurrentRowNumber;
		private ColumnFiltersCollection columnFilters;

		public RowsCollection() { }
		public RowsCollection(bool trackViewState) { this.tracking = trackViewState; }

		public int Count { get { return this.list.Count; } }
		/// <summary>The row at index; null out of range (the combo asks for its selected index, -1 when none).</summary>
		public UltraGridRow this[int index] { get { return index >= 0 && index < this.list.Count ? (UltraGridRow)this.list[index] : null; } }
		public UltraGridBand Band { get { return this.band; } set { this.band = value; } }
		public object Owner { get { return this.owner; } }
		public bool IsTrackingViewState { get { return this.tracking; } }
		public ColumnFiltersCollection ColumnFilters { get { if (this.columnFilters == null) this.columnFilters = new ColumnFiltersCollection(); return this.columnFilters; } }

		internal void SetOwner(object owner) { this.owner = owner; }

		public int Add(UltraGridRow row) { return this.Add(row, false, true); }

		/// <summary>Adds a row (recorded as a change unless loading).</summary>
		public int Add(UltraGridRow row, bool loading, bool record)
		{
			row.setParentCollection(this);
			if (this.tracking)
				((IStateManager)row).TrackViewState();
			int i = this.list.Add(row);
			if (record)
				this.RecordChange(UltraWebGrid.CreateCollectionChangeTriplet(1, i, 1));
			return i;
		}

		internal int InternalAdd(UltraGridRow row)
		{
			row.setParentCollection(this);
			return this.list.Add(row);
		}

		public void Insert(int index, UltraGridRow row)
		{
			row.setParentCollection(this);
			this.list.Insert(index, row);
		}

		public void Remove(UltraGridRow row) { this.list.Remove(row); }
		public void RemoveAt(int index) { this.list.RemoveAt(index); }
		public void Clear() { this.list.Clear(); }
		public void Clear(bool recordChanges) { this.list.Clear(); if (!recordChanges) this.changes.Clear(); }
		public int IndexOf(UltraGridRow row) { return this.list.IndexOf(row); }
		public IEnumerator GetEnumerator() { return this.list.GetEnumerator(); }

		internal void RecordChange(int[] change) { this.changes.Add(change); }
		internal void CopyChanges(ArrayList changes) { this.changes = new ArrayList(changes); }

		/// <summary>Sorts the rows by the band's sorted columns.</summary>
		public void Sort()
		{
			if (this.band == null || this.band.SortedColumns.Count == 0)
				return;
			this.list.Sort(new RowComparer(this.band.SortedColumns));
		}

		internal void setColumnFilters(ColumnFiltersCollection filters) { this.columnFilters = filters; }

		bool IStateManager.IsTrackingViewState { get { return this.tracking; } }

		void IStateManager.TrackViewState()
		{
			this.tracking = true;
			foreach (UltraGridRow r in this.list)
				((IStateManager)r).TrackViewState();
		}

		/// <summary>Each row's values, key, state and child rows.</summary>
		object IStateManager.SaveViewState()
		{
			if (this.list.Count == 0)
				return null;
			object[] rows = new object[this.list.Count];
			for (int i = 0; i < rows.Length; i++)
			{
				UltraGridRow r = (UltraGridRow)this.list[i];
				object[] values = new object[r.Cells.Count];
				for (int j = 0; j < values.Length; j++)
				{
					object v = r.Cells[j].Value;
					values[j] = v == null || v is DBNull || v.GetType().IsPrimitive || v is string || v is DateTime || v is decimal ? v : v.ToString();
				}
				object key = r.DataKey;
				if (key != null && !(key.GetType().IsPrimitive || key is string || key is DateTime || key is decimal))
					key = key.ToString();
				rows[i] = new object[] { values, key, ((IStateManager)r).SaveViewState(), r.rows == null ? null : ((IStateManager)r.rows).SaveViewState() };
			}
			return rows;
		}

		/// <summary>Makes the saved rows again (when the page did not bind new ones).</summary>
		void IStateManager.LoadViewState(object state)
		{
			object[] rows = state as object[];
			if (rows == null || this.list.Count > 0)
				return;
			foreach (object[] saved in rows)
			{
				UltraGridRow r = new UltraGridRow(this.tracking);
				this.InternalAdd(r);
				object[] values = (object[])saved[0];
				for (int j = 0; j < values.Length; j++)
					r.Cells[j].Value = values[j];
				r.DataKey = saved[1];
				((IStateManager)r).LoadViewState(saved[2]);
				if (saved[3] != null)
					((IStateManager)r.Rows).LoadViewState(saved[3]);
			}
		}

		/// <summary>The id of a templated cell's container: column key and row index.</summary>
		internal string GenerateCellItemID(CellItem item)
		{
			UltraGridCell cell = item.Cell;
			string key = cell.Column == null ? "c" + cell.Index : cell.Column.Key;
			return "ci_" + key + "_" + (cell.Row == null ? 0 : cell.Row.Index).ToString(CultureInfo.InvariantCulture);
		}

		private class RowComparer : IComparer
		{
			private SortedColsCollection columns;
			internal RowComparer(SortedColsCollection columns) { this.columns = columns; }
			public int Compare(object x, object y)
			{
				UltraGridRow a = (UltraGridRow)x, b = (UltraGridRow)y;
				foreach (UltraGridColumn c in this.columns)
				{
					object va = a.GetCellValue(c), vb = b.GetCellValue(c);
					int r;
					if (va == null || va is DBNull) r = (vb == null || vb is DBNull) ? 0 : -1;
					else if (vb == null || vb is DBNull) r = 1;
					else if (va is IComparable && va.GetType() == vb.GetType()) r = ((IComparable)va).CompareTo(vb);
					else r = string.Compare(va.ToString(), vb.ToString(), StringComparison.CurrentCulture);
					if (c.SortIndicator == SortIndicator.Descending) r = -r;
					if (r != 0) return r;
				}
				return 0;
			}
		}
	}

	/// <summary>The cells of a row.</summary>
	public class CellsCollection : IEnumerable
	{
		private ArrayList list = new ArrayList();
		private UltraGridRow row;

		internal CellsCollection(UltraGridRow row) { this.row = row; }

		public UltraGridRow Row { get { return this.row; } set { this.row = value; foreach (UltraGridCell c in this.list) c.setRow(value); } }

		public int Count { get { return this.list.Count; } }

		/// <summary>The cell at index (cells are made on demand up to the band's column count).</summary>
		public UltraGridCell this[int index]
		{
			get
			{
				while (index >= this.list.Count)
					this.Add(null);
				return (UltraGridCell)this.list[index];
			}
		}

		public UltraGridCell Add(object value)
		{
			UltraGridCell cell = new UltraGridCell(value);
			cell.setRow(this.row);
			this.list.Add(cell);
			return cell;
		}

		/// <summary>The cell of the column with this key, or null.</summary>
		public UltraGridCell FromKey(string key)
		{
			UltraGridBand band = this.row.Band;
			if (band == null)
				return null;
			UltraGridColumn c = band.Columns.FromKey(key);
			return c == null ? null : this[c.Index];
		}

		public int IndexOf(UltraGridCell cell) { return this.list.IndexOf(cell); }
		public IEnumerator GetEnumerator() { return this.list.GetEnumerator(); }
	}

	/// <summary>The columns of a band.</summary>
	public class ColumnsCollection : KeyedObjectCollectionBase
	{
		private UltraGridBand band;

		public ColumnsCollection() { }
		internal ColumnsCollection(UltraGridBand band) { this.band = band; }

		public UltraGridBand Band { get { return this.band; } }

		internal void setBand(UltraGridBand band)
		{
			this.band = band;
			foreach (UltraGridColumn c in this.List)
				c.setPrimaryCollection(this);
		}

		public UltraGridColumn this[int index] { get { return (UltraGridColumn)this.List[index]; } }
		public UltraGridColumn this[string key] { get { return this.FromKey(key); } }

		/// <summary>The column with this key (case-insensitive), or null.</summary>
		public UltraGridColumn FromKey(string key)
		{
			int i = this.IndexOf(key);
			return i < 0 ? null : (UltraGridColumn)this.List[i];
		}

		public int Add(UltraGridColumn column)
		{
			column.setPrimaryCollection(this);
			return this.InternalAdd(column);
		}

		public UltraGridColumn Add(string key, string headerText)
		{
			UltraGridColumn c = new UltraGridColumn(key, headerText);
			this.Add(c);
			return c;
		}

		public void Insert(int index, UltraGridColumn column)
		{
			column.setPrimaryCollection(this);
			this.InternalInsert(index, column);
		}

		public void Remove(UltraGridColumn column) { this.InternalRemove(column); }
		public void RemoveAt(int index) { this.InternalRemove(index); }
		public void Clear() { this.InternalClear(); }
		public int IndexOf(UltraGridColumn column) { return this.List.IndexOf(column); }

		internal void MoveColumn(UltraGridColumn column, int index)
		{
			this.List.Remove(column);
			if (index < 0) index = 0;
			if (index > this.List.Count) index = this.List.Count;
			this.List.Insert(index, column);
		}
	}

	/// <summary>The bands of a grid.</summary>
	public class BandsCollection : KeyedObjectCollectionBase, IStateManager
	{
		private UltraGridLayout lo;
		private bool tracking;

		bool IStateManager.IsTrackingViewState { get { return this.tracking; } }

		void IStateManager.TrackViewState()
		{
			this.tracking = true;
			foreach (UltraGridBand b in this.List)
				((IStateManager)b).TrackViewState();
		}

		/// <summary>Each band's key and settings and its columns' keys, captions and settings.</summary>
		object IStateManager.SaveViewState()
		{
			if (this.Count == 0)
				return null;
			object[] bands = new object[this.Count];
			for (int i = 0; i < bands.Length; i++)
			{
				UltraGridBand b = (UltraGridBand)this.List[i];
				object[] cols = new object[b.Columns.Count];
				for (int j = 0; j < cols.Length; j++)
				{
					UltraGridColumn c = b.Columns[j];
					cols[j] = new object[] { c.Key, c.HeaderText, ((IStateManager)c).SaveViewState(), c.internalDataType == null ? null : c.internalDataType.AssemblyQualifiedName,
						((IStateManager)c.CellStyle).SaveViewState(), ((IStateManager)c.Header.Style).SaveViewState() };
				}
				bands[i] = new object[] { b.Key, ((IStateManager)b).SaveViewState(), cols };
			}
			return bands;
		}

		/// <summary>Makes the saved bands and columns again (when none were made on this request).</summary>
		void IStateManager.LoadViewState(object state)
		{
			object[] bands = state as object[];
			if (bands == null)
				return;
			for (int i = 0; i < bands.Length; i++)
			{
				object[] saved = (object[])bands[i];
				if (i >= this.Count)
					this.Add(new UltraGridBand(this.tracking));
				UltraGridBand b = (UltraGridBand)this.List[i];
				b.Key = (string)saved[0];
				((IStateManager)b).LoadViewState(saved[1]);
				object[] cols = (object[])saved[2];
				for (int j = 0; j < cols.Length; j++)
				{
					object[] sc = (object[])cols[j];
					UltraGridColumn c = b.Columns.FromKey((string)sc[0]);
					if (c == null)
					{
						c = new UltraGridColumn(this.tracking);
						c.Key = (string)sc[0];
						b.Columns.Add(c);
					}
					c.HeaderText = (string)sc[1];
					((IStateManager)c).LoadViewState(sc[2]);
					if (sc[3] != null)
						c.internalDataType = Type.GetType((string)sc[3]);
					((IStateManager)c.CellStyle).LoadViewState(sc[4]);
					((IStateManager)c.Header.Style).LoadViewState(sc[5]);
				}
			}
		}

		public BandsCollection() { }

		internal UltraGridLayout Lo { get { return this.lo; } set { this.lo = value; } }

		public UltraGridBand this[int index] { get { return (UltraGridBand)this.List[index]; } }
		public UltraGridBand this[string key] { get { int i = this.IndexOf(key); return i < 0 ? null : (UltraGridBand)this.List[i]; } }

		public int Add(UltraGridBand band)
		{
			band.setPrimaryCollection(this);
			return this.InternalAdd(band);
		}

		public void RemoveAt(int index) { this.InternalRemove(index); }
		public void Clear() { this.InternalClear(); }
		public int IndexOf(UltraGridBand band) { return this.List.IndexOf(band); }
	}

	/// <summary>The sorted columns of a band, in sort order.</summary>
	public class SortedColsCollection : IEnumerable
	{
		private ArrayList list = new ArrayList();
		private UltraGridBand band;
		internal void setBand(UltraGridBand band) { this.band = band; }
		/// <summary>Restores the sort saved as column indexes (nothing saved: no sort).</summary>
		internal void RestoreFromStrings() { }
		public int Count { get { return this.list.Count; } }
		public UltraGridColumn this[int index] { get { return (UltraGridColumn)this.list[index]; } }
		public int Add(UltraGridColumn column) { return this.list.Contains(column) ? this.list.IndexOf(column) : this.list.Add(column); }
		public void Remove(UltraGridColumn column) { this.list.Remove(column); }
		public void Clear() { this.list.Clear(); }
		public int IndexOf(UltraGridColumn column) { return this.list.IndexOf(column); }
		public IEnumerator GetEnumerator() { return this.list.GetEnumerator(); }
	}

	/// <summary>Base of the selected-object collections of a layout.</summary>
	public abstract class SelectedCollectionBase : IEnumerable, IStateManager
	{
		private bool tracking;
		bool IStateManager.IsTrackingViewState { get { return this.tracking; } }
		void IStateManager.TrackViewState() { this.tracking = true; }
		object IStateManager.SaveViewState() { return null; }
		void IStateManager.LoadViewState(object state) { }

		protected ArrayList list = new ArrayList();
		internal UltraGridLayout lo;
		internal string[] savedStrings;

		public int Count { get { return this.list.Count; } }
		public IEnumerator GetEnumerator() { return this.list.GetEnumerator(); }
		public void Clear() { this.list.Clear(); }
		internal int index(object o) { return this.list.IndexOf(o); }

		/// <summary>Restores the selection saved as row levels (nothing saved: nothing selected).</summary>
		internal void RestoreFromStrings() { }
	}

	public class SelectedRowsCollection : SelectedCollectionBase
	{
		public SelectedRowsCollection() { }
		public SelectedRowsCollection(UltraGridLayout lo) { this.lo = lo; }
		public UltraGridRow this[int i] { get { return (UltraGridRow)this.list[i]; } }
		public int Add(UltraGridRow row) { return this.list.Add(row); }
		public void Remove(UltraGridRow row) { this.list.Remove(row); }
	}

	public class SelectedColsCollection : SelectedCollectionBase
	{
		public SelectedColsCollection() { }
		public SelectedColsCollection(UltraGridLayout lo) { this.lo = lo; }
		public UltraGridColumn this[int i] { get { return (UltraGridColumn)this.list[i]; } }
		public int Add(UltraGridColumn column) { return this.list.Add(column); }
		public void Remove(UltraGridColumn column) { this.list.Remove(column); }
	}

	public class SelectedCellsCollection : SelectedCollectionBase
	{
		public SelectedCellsCollection() { }
		public SelectedCellsCollection(UltraGridLayout lo) { this.lo = lo; }
		public UltraGridCell this[int i] { get { return (UltraGridCell)this.list[i]; } }
		public int Add(UltraGridCell cell) { return this.list.Add(cell); }
		public void Remove(UltraGridCell cell) { this.list.Remove(cell); }
	}

	public class SortRowsCollection : RowsCollection { }
	#endregion Collections

	#region Value lists and filters
	/// <summary>An item of a value list: a data value and its display text.</summary>
	public class ValueListItem
	{
		private object dataValue; private string displayText;
		public ValueListItem() { }
		public ValueListItem(object dataValue, string displayText) { this.dataValue = dataValue; this.displayText = displayText; }
		public object DataValue { get { return this.dataValue; } set { this.dataValue = value; } }
		internal ValueListItemsCollection PrimaryCollection;
		public string DisplayText { get { return this.displayText; } set { this.displayText = value; } }
		public override string ToString() { return this.displayText; }
	}

	public class ValueListItemsCollection : CollectionBase
	{
		internal ValueList ValueList;
		public ValueListItem this[int i] { get { return (ValueListItem)this.InnerList[i]; } }
		public int Add(ValueListItem item) { return this.InnerList.Add(item); }
		public ValueListItem Add(object dataValue, string displayText) { ValueListItem i = new ValueListItem(dataValue, displayText); this.InnerList.Add(i); return i; }
	}

	/// <summary>The values a column's cells choose from.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class ValueList
	{
		private ValueListItemsCollection items = new ValueListItemsCollection();
		private string dataSourceID = string.Empty;
		private ValueListDisplayStyle displayStyle = ValueListDisplayStyle.NotSet;
		private WebControl webCombo;

		public ValueListItemsCollection ValueListItems { get { return this.items; } }
		public string DataSourceID { get { return this.dataSourceID; } set { this.dataSourceID = value == null ? string.Empty : value; } }
		public ValueListDisplayStyle DisplayStyle { get { return this.displayStyle; } set { this.displayStyle = value; } }
		public WebControl WebCombo { get { return this.webCombo; } set { this.webCombo = value; } }

		/// <summary>Loads the items from the data source control named DataSourceID (none bound here).</summary>
		public void DataBind() { }

		public override string ToString() { return string.Empty; }
	}

	/// <summary>How a filter condition compares.</summary>
	public enum FilterComparisionOperator { All = 0, Equals = 1, NotEquals = 2, GreaterThan = 3, GreaterThanOrEqualTo = 4, LessThan = 5, LessThanOrEqualTo = 6, Like = 7, NotLike = 8, Contains = 9, DoesNotContain = 10, StartsWith = 11, EndsWith = 12, Empty = 13, NotEmpty = 14 }

	public class FilterCondition
	{
		private FilterComparisionOperator op; private object compareValue;
		public FilterCondition(FilterComparisionOperator op, object compareValue) { this.op = op; this.compareValue = compareValue; }
		public FilterComparisionOperator ComparisonOperator { get { return this.op; } set { this.op = value; } }
		public object CompareValue { get { return this.compareValue; } set { this.compareValue = value; } }
	}

	public class FilterConditionsCollection : CollectionBase
	{
		public FilterCondition this[int i] { get { return (FilterCondition)this.InnerList[i]; } }
		public FilterCondition Add(FilterComparisionOperator op, object compareValue) { FilterCondition c = new FilterCondition(op, compareValue); this.InnerList.Add(c); return c; }
	}

	/// <summary>The filter of one column.</summary>
	public class ColumnFilter
	{
		private UltraGridColumn column; private FilterConditionsCollection conditions = new FilterConditionsCollection();
		public ColumnFilter(UltraGridColumn column) { this.column = column; }
		public UltraGridColumn Column { get { return this.column; } }
		public FilterConditionsCollection FilterConditions { get { return this.conditions; } }
	}

	public class ColumnFiltersCollection : CollectionBase
	{
		public ColumnFilter this[int i] { get { return (ColumnFilter)this.InnerList[i]; } }
		public ColumnFilter Add(UltraGridColumn column) { ColumnFilter f = new ColumnFilter(column); this.InnerList.Add(f); return f; }
		public ColumnFilter GetFilterByColumn(UltraGridColumn column)
		{
			foreach (ColumnFilter f in this.InnerList)
				if (f.Column == column)
					return f;
			return null;
		}
	}
	#endregion Value lists and filters

	#region Layout pieces
	/// <summary>The look of the active row's border.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ActivationObject : IStateManager
	{
		private bool trackingState;
		bool IStateManager.IsTrackingViewState { get { return this.trackingState; } }
		void IStateManager.TrackViewState() { this.trackingState = true; }
		object IStateManager.SaveViewState() { return null; }
		void IStateManager.LoadViewState(object state) { }

		private UltraGridLayout lo;
		private bool allowActivation = true;
		private GridItemStyle l = new GridItemStyle(), r = new GridItemStyle(), tb = new GridItemStyle();
		[DefaultValue(true)] public bool AllowActivation { get { return this.allowActivation; } set { this.allowActivation = value; } }
		internal GridItemStyle RenderStyleL { get { return this.l; } }
		internal GridItemStyle RenderStyleR { get { return this.r; } }
		internal GridItemStyle RenderStyleTB { get { return this.tb; } }
		internal void setLayout(UltraGridLayout lo) { this.lo = lo; }
		public void CopyFrom(ActivationObject o) { if (o != null) this.allowActivation = o.allowActivation; }
		public override string ToString() { return string.Empty; }
	}

	/// <summary>The box rows are added from.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class AddNewBox : IStateManager
	{
		private bool trackingState;
		bool IStateManager.IsTrackingViewState { get { return this.trackingState; } }
		void IStateManager.TrackViewState() { this.trackingState = true; }
		object IStateManager.SaveViewState() { return null; }
		void IStateManager.LoadViewState(object state) { }

		internal UltraGridLayout lo;
		private bool hidden = true;
		private GridItemStyle boxStyle, buttonStyle;
		[DefaultValue(true)] public bool Hidden { get { return this.hidden; } set { this.hidden = value; } }
		public GridItemStyle BoxStyle { get { if (this.boxStyle == null) this.boxStyle = new GridItemStyle(); return this.boxStyle; } }
		public GridItemStyle ButtonStyle { get { if (this.buttonStyle == null) this.buttonStyle = new GridItemStyle(); return this.buttonStyle; } }
		internal bool HasButtonStyle { get { return this.buttonStyle != null && !this.buttonStyle.IsEmpty(); } }
		public void Reset() { this.hidden = true; this.boxStyle = null; this.buttonStyle = null; }
		public void CopyFrom(AddNewBox o) { if (o == null) return; this.hidden = o.hidden; if (o.boxStyle != null) this.BoxStyle.CopyFrom(o.boxStyle); if (o.buttonStyle != null) this.ButtonStyle.CopyFrom(o.buttonStyle); }
		public override string ToString() { return string.Empty; }
	}

	/// <summary>The box columns are dragged to for grouping (OutlookGroupBy).</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class GroupByBox : IStateManager
	{
		private bool trackingState;
		bool IStateManager.IsTrackingViewState { get { return this.trackingState; } }
		void IStateManager.TrackViewState() { this.trackingState = true; }
		object IStateManager.SaveViewState() { return null; }
		void IStateManager.LoadViewState(object state) { }

		internal UltraGridLayout lo;
		private GridItemStyle boxStyle, bandLabelStyle;
		public GridItemStyle BoxStyle { get { if (this.boxStyle == null) this.boxStyle = new GridItemStyle(); return this.boxStyle; } }
		public GridItemStyle BandLabelStyle { get { if (this.bandLabelStyle == null) this.bandLabelStyle = new GridItemStyle(); return this.bandLabelStyle; } }
		internal bool HasStyle { get { return this.boxStyle != null && !this.boxStyle.IsEmpty(); } }
		internal bool HasBandLabelStyle { get { return this.bandLabelStyle != null && !this.bandLabelStyle.IsEmpty(); } }
		public void CopyFrom(GroupByBox o) { if (o == null) return; if (o.boxStyle != null) this.BoxStyle.CopyFrom(o.boxStyle); if (o.bandLabelStyle != null) this.BandLabelStyle.CopyFrom(o.bandLabelStyle); }
		public override string ToString() { return string.Empty; }
	}

	/// <summary>The texts the grid shows (overrides of its built-in strings).</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Strings : IStateManager
	{
		private bool trackingState;
		bool IStateManager.IsTrackingViewState { get { return this.trackingState; } }
		void IStateManager.TrackViewState() { this.trackingState = true; }
		object IStateManager.SaveViewState() { return null; }
		void IStateManager.LoadViewState(object state) { }

		internal UltraGridLayout lo;
		private Hashtable values = new Hashtable();
		public string this[string key] { get { return (string)this.values[key]; } set { this.values[key] = value; } }
		public void CopyFrom(Strings o) { if (o != null) this.values = (Hashtable)o.values.Clone(); }
		public override string ToString() { return string.Empty; }
	}

	/// <summary>The reference of the grid (or a band) in a calculation network.</summary>
	public class GridReference
	{
		private object owner;
		public GridReference(object owner) { this.owner = owner; }
		internal void VerifyGroupLevelFooterFormulas() { }
	}

	/// <summary>Walks the cells whose values failed their column's validation (none are checked here).</summary>
	public class InvalidCellsEnumerator : IEnumerator
	{
		private UltraWebGrid grid;
		public InvalidCellsEnumerator(UltraWebGrid grid) { this.grid = grid; }
		public object Current { get { return null; } }
		public bool MoveNext() { return false; }
		public void Reset() { }
	}
	#endregion Layout pieces

	#region Template items
	/// <summary>The container a templated column's header template is instantiated in.</summary>
	[ToolboxItem(false)]
	public class HeaderItem : Control, INamingContainer
	{
		private TemplatedColumn column;
		public HeaderItem(TemplatedColumn column) { this.column = column; }
		public TemplatedColumn Column { get { return this.column; } }
	}

	/// <summary>The container a templated column's footer template is instantiated in.</summary>
	[ToolboxItem(false)]
	public class FooterItem : Control, INamingContainer
	{
		private TemplatedColumn column;
		public FooterItem(TemplatedColumn column) { this.column = column; }
		public TemplatedColumn Column { get { return this.column; } }
	}

	/// <summary>The container a templated column's cell template is instantiated in (one per cell).</summary>
	[ToolboxItem(false)]
	public class CellItem : Control, INamingContainer, IDataItemContainer
	{
		private UltraGridCell cell;
		public CellItem(UltraGridCell cell) { this.cell = cell; }
		public UltraGridCell Cell { get { return this.cell; } }
		public object Value { get { return this.cell.Value; } }
		object IDataItemContainer.DataItem { get { return this.cell.Row == null ? null : this.cell.Row.ListObject; } }
		int IDataItemContainer.DataItemIndex { get { return this.cell.Row == null ? -1 : this.cell.Row.Index; } }
		int IDataItemContainer.DisplayIndex { get { return this.cell.Row == null ? -1 : this.cell.Row.Index; } }
	}
	#endregion Template items

	public interface IPlugInFactory { IPlugInRender CreateExternalRenderer(); }
	public interface IResolveStyles { }
	public interface ICanEditNavBar { }
}
