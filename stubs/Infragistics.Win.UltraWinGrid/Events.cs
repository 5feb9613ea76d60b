// Stand-in for the Infragistics.Win.UltraWinGrid library (outside code no registry serves): event arguments,
// delegates, exporter interface and enumerations, written from their callers.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinGrid
{
	public class InitializeLayoutEventArgs : EventArgs
	{
		private UltraGridLayout layout;
		public InitializeLayoutEventArgs( UltraGridLayout layout ) { this.layout = layout; }
		public UltraGridLayout Layout { get { return this.layout; } }
	}

	public class CellEventArgs : EventArgs
	{
		private UltraGridCell cell;
		public CellEventArgs( UltraGridCell cell ) { this.cell = cell; }
		public UltraGridCell Cell { get { return this.cell; } }
	}

	public class DoubleClickRowEventArgs : EventArgs
	{
		private UltraGridRow row;
		public DoubleClickRowEventArgs( UltraGridRow row ) { this.row = row; }
		public UltraGridRow Row { get { return this.row; } }
	}

	public class FilterRowEventArgs : EventArgs
	{
		private UltraGridRow row;
		public FilterRowEventArgs( UltraGridRow row, bool rowFilteredOut ) { this.row = row; this.RowFilteredOut = rowFilteredOut; }
		public UltraGridRow Row { get { return this.row; } }
		public bool RowFilteredOut { get; set; }
	}

	public class BeforeRowFilterChangedEventArgs : CancelEventArgs
	{
		private ColumnFilter newColumnFilter;
		public BeforeRowFilterChangedEventArgs( ColumnFilter newColumnFilter ) { this.newColumnFilter = newColumnFilter; }
		public ColumnFilter NewColumnFilter { get { return this.newColumnFilter; } }
	}

	public class AfterRowFilterChangedEventArgs : EventArgs
	{
		private ColumnFilter newColumnFilter;
		public AfterRowFilterChangedEventArgs( ColumnFilter newColumnFilter ) { this.newColumnFilter = newColumnFilter; }
		public ColumnFilter NewColumnFilter { get { return this.newColumnFilter; } }
	}

	public class BeforeRowFilterDropDownPopulateEventArgs : EventArgs
	{
		private UltraGridColumn column;
		private ValueList valueList;
		public BeforeRowFilterDropDownPopulateEventArgs( UltraGridColumn column, ValueList valueList ) { this.column = column; this.valueList = valueList; }
		public UltraGridColumn Column { get { return this.column; } }
		public ValueList ValueList { get { return this.valueList; } }
	}

	public class SummaryValueChangedEventArgs : EventArgs
	{
		private SummaryValue summaryValue;
		public SummaryValueChangedEventArgs( SummaryValue summaryValue ) { this.summaryValue = summaryValue; }
		public SummaryValue SummaryValue { get { return this.summaryValue; } }
	}

	/// <summary>
	/// Passed with each row to an exporter.
	/// </summary>
	public class ProcessRowParams
	{
		public bool SkipDescendants { get; set; }
	}

	/// <summary>
	/// Receives a grid's rows one by one from UltraGrid.Export.
	/// </summary>
	public interface IUltraGridExporter
	{
		void BeginExport( UltraGridLayout exportLayout, RowsCollection rows );
		void ProcessRow( UltraGridRow row, ProcessRowParams processRowParams );
		void EndExport( bool canceled );
	}

	public delegate void InitializeLayoutEventHandler( object sender, InitializeLayoutEventArgs e );
	public delegate void CellEventHandler( object sender, CellEventArgs e );
	public delegate void DoubleClickRowEventHandler( object sender, DoubleClickRowEventArgs e );
	public delegate void AfterRowFilterChangedEventHandler( object sender, AfterRowFilterChangedEventArgs e );
	public delegate void BeforeRowFilterChangedEventHandler( object sender, BeforeRowFilterChangedEventArgs e );
	public delegate void BeforeRowFilterDropDownPopulateEventHandler( object sender, BeforeRowFilterDropDownPopulateEventArgs e );
	public delegate void FilterRowEventHandler( object sender, FilterRowEventArgs e );
	public delegate void SummaryValueChangedEventHandler( object sender, SummaryValueChangedEventArgs e );

	public enum Activation { AllowEdit, ActivateOnly, NoEdit, Disabled }
	public enum AllowAddNew { Default, No, Yes }
	public enum AllowRowSummaries { Default, False, True }
	public enum AutoFitStyle { None, ResizeAllColumns, ExtendLastColumn }
	public enum CellClickAction { Default, Edit, RowSelect, CellSelect }
	public enum ColumnAutoSizeMode { Default, None, VisibleRows, AllRowsInBand }
	public enum ColumnStyle { Default, Button, CheckBox }
	public enum FilterComparisionOperator { Equals, NotEquals, LessThan, LessThanOrEqualTo, GreaterThan, GreaterThanOrEqualTo, Like, Contains, StartsWith }
	public enum FilterLogicalOperator { And, Or }
	public enum HeaderClickAction { Default, Select, SortSingle, SortMulti }
	public enum PerformAutoSizeType { None, VisibleRows, AllRowsInBand }
	public enum RowConnectorStyle { Default, None, Solid }
	public enum RowSizing { Default, Fixed, AutoFixed, AutoFree }
	public enum Scrollbars { Default, None, Horizontal, Vertical, Both, Automatic }
	public enum ScrollBounds { ScrollToLastItem, ScrollToFill }
	public enum ScrollStyle { Deferred, Immediate }
	public enum SelectType { Default, None, Single, Extended }
	public enum SortIndicator { None, Ascending, Descending, Disabled }
	public enum SummaryType { Sum, Average }
	public enum TabNavigation { NextCell, NextControl }
	public enum UltraGridAction { EnterEditMode }
	public enum ViewStyle { SingleBand, MultiBand }
	public enum ViewStyleBand { Vertical, Horizontal, OutlookGroupBy }
}
