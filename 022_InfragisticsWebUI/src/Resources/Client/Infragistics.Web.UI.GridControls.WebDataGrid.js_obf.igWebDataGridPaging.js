// Infragistics.Web.UI.GridControls.WebDataGrid.js_obf.igWebDataGridPaging.js
// Loaded for its control by the server; the server code calls no function of it.
if (typeof(Sys) !== "undefined") Sys.Application.notifyScriptLoaded();
