/*
 * Holds the names of the grid's client script resources as string constants. Each script has two
 * names: a plain one whose folder segment is "js", and a "_release" twin that differs only in that
 * folder segment. The class has no state or methods, and nothing here picks which name of a pair
 * is used.
 */
namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Has no access modifier, so the class is internal and visible only inside its own assembly.
	/// Being const, each value is copied into the code that reads it when that code is compiled.
	/// </summary>
	class WebDataGridAssemblyRef
	{
		/// <summary>
		/// A type name written as plain text, so renaming or moving the grid type does not update
		/// it.
		/// </summary>
		internal const string WebDataGridTypeName = "Infragistics.Web.UI.WebDataGrid";
		/// <summary>
		/// Each name joins the namespace, a folder path and the file name with dots, the usual .NET
		/// form for embedded resource names. The compiler does not check that a matching resource
		/// exists, so a typo still builds.
		/// </summary>
		internal const string WebDataGridScript = "Infragistics.Web.UI.GridControls.WebDataGrid.js.igWebDataGrid.js";
		/// <summary>
		/// Release twin of the constant above. Keep both members of every pair in step when a
		/// script is added, renamed or moved.
		/// </summary>
		internal const string WebDataGridScript_release = "Infragistics.Web.UI.GridControls.WebDataGrid.js_obf.igWebDataGrid.js";
		internal const string WebDataGridBaseScript = "Infragistics.Web.UI.GridControls.WebDataGrid.js.igWebDataGridBase.js";
		internal const string WebDataGridBaseScript_release = "Infragistics.Web.UI.GridControls.WebDataGrid.js_obf.igWebDataGridBase.js";
		internal const string WebDataGridEditorProvidersScript = "Infragistics.Web.UI.GridControls.WebDataGrid.js.igWebDataGridEditorProviders.js";
		internal const string WebDataGridEditorProvidersScript_release = "Infragistics.Web.UI.GridControls.WebDataGrid.js_obf.igWebDataGridEditorProviders.js";

		/// <summary>
		/// Pairs for the individual grid features follow, one pair per script file, all in the same
		/// two-folder pattern.
		/// </summary>
		internal const string WebDataGridActivationScript = "Infragistics.Web.UI.GridControls.WebDataGrid.js.igWebDataGridActivation.js";
		internal const string WebDataGridActivationScript_release = "Infragistics.Web.UI.GridControls.WebDataGrid.js_obf.igWebDataGridActivation.js";
		internal const string WebDataGridColumnResizingScript = "Infragistics.Web.UI.GridControls.WebDataGrid.js.igWebDataGridColumnResizing.js";
		internal const string WebDataGridColumnResizingScript_release = "Infragistics.Web.UI.GridControls.WebDataGrid.js_obf.igWebDataGridColumnResizing.js";
		internal const string WebDataGridEditBaseScript = "Infragistics.Web.UI.GridControls.WebDataGrid.js.igWebDataGridEditBase.js";
		internal const string WebDataGridEditBaseScript_release = "Infragistics.Web.UI.GridControls.WebDataGrid.js_obf.igWebDataGridEditBase.js";
		internal const string WebDataGridRowAddingScript = "Infragistics.Web.UI.GridControls.WebDataGrid.js.igWebDataGridRowAdding.js";
		internal const string WebDataGridRowAddingScript_release = "Infragistics.Web.UI.GridControls.WebDataGrid.js_obf.igWebDataGridRowAdding.js";
		internal const string WebDataGridDeletingScript = "Infragistics.Web.UI.GridControls.WebDataGrid.js.igWebDataGridDeleting.js";
		internal const string WebDataGridDeletingScript_release = "Infragistics.Web.UI.GridControls.WebDataGrid.js_obf.igWebDataGridDeleting.js";
		internal const string WebDataGridRowEditingTemplateScript = "Infragistics.Web.UI.GridControls.WebDataGrid.js.igWebDataGridRowEditingTemplate.js";
		internal const string WebDataGridRowEditingTemplateScript_release = "Infragistics.Web.UI.GridControls.WebDataGrid.js_obf.igWebDataGridRowEditingTemplate.js";
		internal const string WebDataGridEditingScript = "Infragistics.Web.UI.GridControls.WebDataGrid.js.igWebDataGridEditing.js";
		internal const string WebDataGridEditingScript_release = "Infragistics.Web.UI.GridControls.WebDataGrid.js_obf.igWebDataGridEditing.js";
		/// <summary>
		/// This constant's name omits "Grid", which its file name igWebDataGridCellEditing.js has,
		/// so search by either spelling before changing it.
		/// </summary>
		internal const string WebDataCellEditingScript = "Infragistics.Web.UI.GridControls.WebDataGrid.js.igWebDataGridCellEditing.js";
		internal const string WebDataCellEditingScript_release = "Infragistics.Web.UI.GridControls.WebDataGrid.js_obf.igWebDataGridCellEditing.js";
		internal const string WebDataGridFilteringScript = "Infragistics.Web.UI.GridControls.WebDataGrid.js.igWebDataGridFiltering.js";
		internal const string WebDataGridFilteringScript_release = "Infragistics.Web.UI.GridControls.WebDataGrid.js_obf.igWebDataGridFiltering.js";
		internal const string WebDataGridPagingScript = "Infragistics.Web.UI.GridControls.WebDataGrid.js.igWebDataGridPaging.js";
		internal const string WebDataGridPagingScript_release = "Infragistics.Web.UI.GridControls.WebDataGrid.js_obf.igWebDataGridPaging.js";
		internal const string WebDataGridRowSelectorsScript = "Infragistics.Web.UI.GridControls.WebDataGrid.js.igWebDataGridRowSelectors.js";
		internal const string WebDataGridRowSelectorsScript_release = "Infragistics.Web.UI.GridControls.WebDataGrid.js_obf.igWebDataGridRowSelectors.js";
		internal const string WebDataGridSelectionScript = "Infragistics.Web.UI.GridControls.WebDataGrid.js.igWebDataGridSelection.js";
		internal const string WebDataGridSelectionScript_release = "Infragistics.Web.UI.GridControls.WebDataGrid.js_obf.igWebDataGridSelection.js";
		internal const string WebDataGridSortingScript = "Infragistics.Web.UI.GridControls.WebDataGrid.js.igWebDataGridSorting.js";
		internal const string WebDataGridSortingScript_release = "Infragistics.Web.UI.GridControls.WebDataGrid.js_obf.igWebDataGridSorting.js";
	}
}
