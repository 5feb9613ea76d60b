namespace Infragistics.WebUI.UltraWebGrid
{
	using System;

	/// <summary>How the grid shows its bands.</summary>
	public enum ViewType { NotSet = 0, Flat = 1, Hierarchical = 2, OutlookGroupBy = 3 }
	/// <summary>Which cell borders are drawn.</summary>
	public enum UltraGridLines { NotSet = 0, None = 1, Horizontal = 2, Vertical = 3, Both = 4 }
	/// <summary>What a click on a column header does.</summary>
	public enum HeaderClickAction { NotSet = 0, Select = 1, SortSingle = 2, SortMulti = 3 }
	/// <summary>What a click on a cell does.</summary>
	public enum CellClickAction { NotSet = 0, Edit = 1, RowSelect = 2, CellSelect = 3 }
	/// <summary>How much the grid relies on browser script.</summary>
	public enum BrowserLevel { NotSet = 0, Auto = 0, Default = 0, UpLevel = 1, DownLevel = 2, Xml = 3 }
	/// <summary>Browser the rendering aims at.</summary>
	public enum BrowserTarget { Auto = 0, IE4 = 1, IE5 = 2, IE6 = 3, Net4 = 4, Net6 = 5, Net7 = 6, FireFox = 7, Custom = 8 }
	public enum AllowSorting { NotSet = 0, No = 1, Yes = 2, OnClient = 3 }
	/// <summary>Which parts stay in place while the rows scroll.</summary>
	public enum StationaryMargins { NotSet = 0, No = 1, None = 1, Header = 2, Footer = 3, HeaderAndFooter = 4, HeaderOnXml = 5 }
	public enum SelectType { NotSet = 0, None = 1, Single = 2, Extended = 3 }
	/// <summary>When the grid loads its rows.</summary>
	public enum LoadOnDemand { NotSet = 0, Automatic = 1, Manual = 2, Xml = 3 }
	public enum XmlLoadOnDemandType { NotSet = 0, Accumulative = 1, Virtual = 2, Synchronous = 3 }
	public enum AllowSizing { NotSet = 0, Fixed = 1, Free = 2 }
	public enum CellMultiline { NotSet = 0, No = 1, Yes = 2 }
	public enum RowFiltering { NotSet = 0, No = 1, OnServer = 2, OnClient = 3 }
	public enum RowFilterMode { NotSet = 0, AllRowsInBand = 1, SiblingRowsOnly = 2 }
	public enum AllowUpdate { NotSet = 0, No = 1, Yes = 2, RowTemplateOnly = 3 }
	public enum AllowDelete { NotSet = 0, No = 1, Yes = 2 }
	public enum AllowAddNew { NotSet = 0, No = 1, Yes = 2 }
	public enum AllowColumnMoving { NotSet = 0, None = 1, OnClient = 2, OnServer = 3 }
	public enum AddNewRowVisible { NotSet = 0, No = 1, Yes = 2 }
	public enum AddNewRowView { NotSet = 0, Top = 1, Bottom = 2 }
	public enum BorderCollapse { NotSet = 0, Collapse = 1, Separate = 2 }
	public enum CellTitleMode { NotSet = 0, Never = 1, Always = 2, OnOverflow = 3 }
	public enum Expandable { NotSet = 0, No = 1, Yes = 2 }
	public enum FilterComparisonType { Default = 0, CaseSensitive = 1, CaseInsensitive = 2 }
	public enum FilterEvaluationTrigger { NotSet = 0, OnEnter = 1, OnKeyPress = 2 }
	public enum FilterUIType { Default = 0, HeaderIcons = 1, FilterRow = 2 }
	public enum IndentationType { NotSet = 0, Indented = 1, Flat = 2 }
	public enum PagerAlignment { NotSet = 0, Left = 1, Center = 2, Right = 3 }
	public enum PagerAppearance { NotSet = 0, Top = 1, Bottom = 2, Both = 3 }
	public enum PagerStyleMode { NotSet = 0, Numeric = 1, PrevNext = 2, CustomLabels = 3, QuickPages = 4, ComboBox = 5 }
	public enum ReadOnly { NotSet = 0, LevelZero = 1, LevelOne = 2, LevelTwo = 3 }
	public enum RowLocation { NotSet = 0, Top = 1, Bottom = 2 }
	public enum RowNumbering { None = 0, ByDataIsland = 1, ByBandLevel = 2, Continuous = 3 }
	public enum RowSelectors { NotSet = 0, No = 1, Yes = 2 }
	public enum ScrollBar { NotSet = 0, Auto = 1, Always = 2, Never = 3 }
	public enum ScrollBarView { NotSet = 0, Horizontal = 1, Vertical = 2, Both = 3 }
	public enum ShowFilterString { NotSet = 0, No = 1, Yes = 2 }
	public enum ShowMarginInfo { NotSet = 0, No = 1, Yes = 2 }
	public enum SortingAlgorithm { NotSet = 0, Inherited = 1, QuickSort = 2, InsertionSort = 3 }
	public enum TableLayout { NotSet = 0, Auto = 1, Fixed = 2 }
	public enum XmlHTTPRequestType { NotSet = 0, Sort = 1, ExpandRow = 2, MoreRows = 3, Filter = 4, Page = 5 }
	public enum StateChanges { None = 0, Added = 1, Changed = 2, Deleted = 4 }
}
