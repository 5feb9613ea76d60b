/*
 * Declares the grid's enumerations and event delegates: pager options, filter rule sets, editor
 * data modes, selection and sorting modes, integer property ids for grid behaviors and settings,
 * and style role ids. It also declares the handler signatures for activation, resizing, sorting,
 * filtering, paging, row editing and selection. None of it holds logic; the numbers are the
 * contract.
 */
#region using directives

using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using System.ComponentModel;

using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.GridControls;

#endregion using directives


namespace Infragistics.Web.UI.GridControls
{
	public enum PagerMode
	{
		Numeric = 0,
		NextPrevious = 1,
		NextPreviousFirstLast = 2,
		NumericFirstLast = 3
	}

	public enum PagerAppearance
	{
		Top = 0,
		Bottom = 1,
		Both = 2
	}

	#region Enumerations

	public enum AddNewRowAlignment
	{
		Top = 0,
		Bottom = 1
	}

	/// <summary>
	/// Each filter rule set (boolean, date-time, numeric, text) uses All = 0, so an unassigned rule
	/// reads as All.
	/// </summary>
	public enum BooleanFilterRules
	{
		All = 0,
		True = 1,
		False = 2
	}

	public enum CellClickAction
	{
		Cell = 0,
		Row = 1
	}

	/// <summary>
	/// In each id and role enum here, Count is one past the highest named id: GridSelectionProps
	/// names 1 to 7 and has Count 8, and WebDataGridFilterRoles names 1 to 15 and has Count 16. A
	/// new id takes Count's old value, and Count rises by one.
	/// </summary>
	public enum CellEditingProps
	{
		Count = 1
	}

	public enum ColumnEditSettingProps
	{
		ReadOnly = 0,
		Count = 1
	}

	public enum ColumnFilterProps
	{
		ColumnKey = 0,
		ColumnType = 1,
		Count = 2
	}

	public enum ColumnResizeSettingProps
	{
		EnableResize = 0,
		MinimumWidth = 1,
		MaximumWidth = 2,
		Count = 3
	}

	public enum ColumnResizingProps
	{
		Count = 0
	}

	public enum ColumnSettingProps
	{
		Count = 0
	}

	/// <summary>
	/// Values are 0, 1, 2, 4 and 8, not consecutive, so code that casts stored integers to this
	/// type must use these exact numbers; 3, 5, 6 and 7 name no member.
	/// </summary>
	public enum DateDataMode
	{
		Date = 0,
		EditModeText = 1,
		Text = 2,
		DateOrNull = 4,
		DateOrDBNull = 8
	}

	public enum DateTimeFilterRules
	{
		All = 0,
		Equals = 1,
		Before = 2,
		After = 3,
		Tomorrow = 4,
		Today = 5,
		Yesterday = 6,
		NextWeek = 7,
		ThisWeek = 8,
		LastWeek = 9,
		NextMonth = 10,
		ThisMonth = 11,
		LastMonth = 12,
		NextQuarter = 13,
		ThisQuarter = 14,
		LastQuarter = 15,
		NextYear = 16,
		ThisYear = 17,
		LastYear = 18,
		YearToDate = 19
	}

	public enum EditModeActionsProps
	{
		MouseClick = 0,
		EnableF2 = 1,
		EnableOnActive = 2,
		EnableOnKeyPress = 3,
		Count = 4
	}

	public enum EditMouseClickAction
	{
		None = 0,
		Single = 1,
		Double = 2
	}

	public enum EditorProviderProps
	{
		ID = 0,
		Count = 1
	}

	public enum FilteringAlignment
	{
		Top = 0,
		Bottom = 1
	}

	public enum FilteringVisibility
	{
		Visible = 0,
		Hidden = 1
	}

	/// <summary>
	/// ActiveCell starts at 1, the value of GridBehaviorProps.Count. The deleting, filtering,
	/// selection, sorting and row adding id sets below also begin at 1, leaving id 0 unnamed in
	/// each.
	/// </summary>
	public enum GridActivationProps
	{
		ActiveCell = 1,
		Count = 2
	}

	public enum GridBehaviorProps
	{
		Name = 0,
		Count = 1
	}

	public enum GridDeletingProps
	{
		ExemptedRows = 1,
		Count = 2
	}

	public enum GridFieldProps
	{
		Width = 0,
		Count = 1
	}

	public enum GridFilteringProps
	{
		Visibility = 1,
		RuleDropdownZIndex = 2,
		Count = 3
	}

	public enum GridSelectionProps
	{
		CellClickAction = 1,
		CellSelectType = 2,
		RowSelectType = 3,
		ColumnSelectType = 4,
		SelectedCells = 5,
		SelectedRows = 6,
		SelectedColumns = 7,
		Count = 8
	}

	public enum GridSortingProps
	{
		SortedColumns = 1,
		Count = 2
	}

	public enum MaskDataMode
	{
		RawText = 0,
		RawTextWithRequiredPrompts = 1,
		RawTextWithAllPrompts = 2,
		RawTextWithLiterals = 3,
		RawTextWithRequiredPromptsAndLiterals = 4,
		AllText = 5
	}

	public enum MaskDisplayMode
	{
		Mask = 0,
		BlankWhenEmpty = 1
	}

	/// <summary>
	/// SameAsDecimalPlaces is -1, below None. Every other member equals the number of places it
	/// names, from None (0) to Eight (8).
	/// </summary>
	public enum MinDecimalPlaces
	{
		SameAsDecimalPlaces = -1,
		None = 0,
		One = 1,
		Two = 2,
		Three = 3,
		Four = 4,
		Five = 5,
		Six = 6,
		Seven = 7,
		Eight = 8
	}

	/// <summary>
	/// Text is 0, so an unassigned mode reads as Text. The other members cover Double, Float,
	/// Decimal and the signed and unsigned integral types from Long down to Byte.
	/// </summary>
	public enum NumericDataMode
	{
		Text = 0,
		Double = 1,
		Float = 2,
		Decimal = 3,
		Long = 4,
		Ulong = 5,
		Int = 6,
		Uint = 7,
		Short = 8,
		Ushort = 9,
		Sbyte = 10,
		Byte = 11
	}

	public enum NumericFilterRules
	{
		All = 0,
		Equals = 1,
		DoesNotEqual = 2,
		GreaterThan = 3,
		GreaterThanOrEqualTo = 4,
		LessThan = 5,
		LessThanOrEqualTo = 6
	}

	public enum RowAddingProps
	{
		Alignment = 1,
		Count = 2
	}

	/// <summary>
	/// RowSelectorMouseClick is 4, equal to EditModeActionsProps.Count, whose ids run from 0 to 3;
	/// ids 0 to 3 are not named in this enum.
	/// </summary>
	public enum RowEditModeActionsProps
	{
		RowSelectorMouseClick = 4,
		Count = 5
	}

	/// <summary>
	/// Internal, so visible only inside this assembly; the column key, the control ID and the two
	/// JavaScript strings take ids 0 to 3.
	/// </summary>
	internal enum RowEditingClientBindingProps
	{
		ColumnKey = 0,
		ControlID = 1,
		GetValueJavaScript = 2,
		SetValueJavaScript = 3,
		Count = 4
	}

	public enum RowEditingTemplateProps
	{
		Count = 1
	}

	public enum RuleBoolNodeProps
	{
		Rule = 0,
		Count = 1
	}

	public enum RuleDateNodeProps
	{
		Rule = 0,
		Value = 1,
		Count = 2
	}

	public enum RuleNumberNodeProps
	{
		Rule = 0,
		Value = 1,
		Count = 2
	}

	public enum RuleTextNodeProps
	{
		Rule = 0,
		Value = 1,
		Count = 2
	}

	public enum SelectType
	{
		None = 0,
		Single = 1,
		Multiple = 2
	}

	public enum SortingColumnSettingProps
	{
		Sortable = 0,
		Count = 1
	}

	public enum SortingMode
	{
		Single = 0,
		Multi = 1
	}

	public enum SpinButtonDisplay
	{
		None = 0,
		OnRight = 1,
		OnLeft = 2
	}

	public enum TextFilterRules
	{
		All = 0,
		Equals = 1,
		DoesNotEqual = 2,
		BeginsWith = 3,
		EndsWith = 4,
		Contains = 5,
		DoesNotContain = 6
	}

	public enum WebDataGridActivationRoles
	{
		ActiveCell = 0,
		ActiveRow = 1,
		ActiveColumn = 2,
		ActiveRowSelectorImage = 3,
		Count = 4
	}

	public enum WebDataGridColumnResizingRoles
	{
		ResizeIndicator = 0,
		Count = 1
	}

	public enum WebDataGridEditBaseRoles
	{
		EditCell = 0,
		Count = 1
	}

	/// <summary>
	/// Ids begin at 1, so 0 names no role here, unlike the other role enums in this file, which
	/// start their first role at 0.
	/// </summary>
	public enum WebDataGridFilterRoles
	{
		FilterRow = 1,
		FilterRowTop = 2,
		FilterRowBottom = 3,
		FilterRuleDropDown = 4,
		FilterRuleDropDownItem = 5,
		FilterRuleDropDownSelectedItem = 6,
		FilterButton = 7,
		FilterDisabled = 8,
		FilterRuleDropDownHoverItem = 9,
		FilterScrollbarIntersection = 10,
		FilterRowSelectorImage = 11,
		FilterRowSelectorCssClass = 12,
		FilterRowCell = 13,
		FilterRowTopCell = 14,
		FilterRowBottomCell = 15,
		Count = 16
	}

	public enum WebDataGridPagerRoles
	{
		Pager = 0,
		PageCurrent = 1,
		PageLink = 2,
		Count = 3
	}

	public enum WebDataGridProps
	{
		RowCount = 1,
		ScrollTop = 2,
		ScrollLeft = 3,
		Count = 4
	}

	public enum WebDataGridRoles
	{
		Control = 0,
		Header = 1,
		HeaderCaption = 2,
		Footer = 3,
		FooterCaption = 4,
		Item = 5,
		AltItem = 6,
		ScrollbarIntersection = 7,
		HeaderScrollbarIntersection = 8,
		FooterScrollbarIntersection = 9,
		Count = 10
	}

	#endregion // Enumerations

	#region Delegates

	/// <summary>
	/// Every delegate here except FormatRecordItemValue follows the void (sender, e) event pattern.
	/// PageIndexChanging and PageIndexChanged share PagingEventArgs, while the row and filter
	/// before/after pairs use separate argument types.
	/// </summary>
	public delegate void ActiveCellChangedEventHandler(object sender, ActiveCellEventArgs e);
	public delegate void ColumnResizedEventHandler(object sender, ColumnResizingEventArgs e);
	public delegate void ColumnSortedHandler(object sender, SortingEventArgs e);
	public delegate void DataFilteredHandler(object sender, FilteredEventArgs e);
	public delegate void DataFilteringHandler(object sender, FilteringEventArgs e);
	/// <summary>
	/// Returns the text for a value of the given field, so unlike the event handlers it yields a
	/// string.
	/// </summary>
	public delegate string FormatRecordItemValue(ControlDataField field, object value);
	public delegate void InitializeRowEventHandler(object sender, RowEventArgs e);
	public delegate void ItemCommandEventHandler(object sender, HandleCommandEventArgs e);
	public delegate void KeyChangedEventHandler(object sender, KeyChangedEventArgs e);
	public delegate void PageIndexChangedHandler(object sender, PagingEventArgs e);
	public delegate void PageIndexChangingHandler(object sender, PagingEventArgs e);
	public delegate void RowAddedHandler(object sender, RowAddedEventArgs e);
	public delegate void RowAddingHandler(object sender, RowAddingEventArgs e);
	public delegate void RowDeletedHandler(object sender, RowDeletedEventArgs e);
	public delegate void RowDeletingHandler(object sender, RowDeletingEventArgs e);
	public delegate void RowUpdatedHandler(object sender, RowUpdatedEventArgs e);
	public delegate void RowUpdatingHandler(object sender, RowUpdatingEventArgs e);
	public delegate void SelectedCellEventHandler(object sender, SelectedCellEventArgs e);
	public delegate void SelectedColumnEventHandler(object sender, SelectedColumnEventArgs e);
	public delegate void SelectedRowEventHandler(object sender, SelectedRowEventArgs e);

	#endregion // Delegates
}
