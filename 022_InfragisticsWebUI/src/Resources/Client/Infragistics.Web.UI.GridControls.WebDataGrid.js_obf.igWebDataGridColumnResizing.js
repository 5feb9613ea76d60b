// Infragistics.Web.UI.GridControls.WebDataGrid.js_obf.igWebDataGridColumnResizing.js
// Loaded for its control by the server; the server code calls no function of it.
if (typeof(Sys) !== "undefined") Sys.Application.notifyScriptLoaded();
