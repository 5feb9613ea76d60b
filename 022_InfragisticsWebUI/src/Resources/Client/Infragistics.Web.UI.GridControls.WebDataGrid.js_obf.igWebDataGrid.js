// Infragistics.Web.UI.GridControls.WebDataGrid.js_obf.igWebDataGrid.js
// The client type the server registers the WebDataGrid under (its RunBot sets the descriptor's
// Type); the client state in "props" is held and posted back by ExtenderBase.
Type.registerNamespace("Infragistics.Web.UI");

Infragistics.Web.UI.WebDataGrid = function(element)
{
	Infragistics.Web.UI.WebDataGrid.initializeBase(this, [element]);
};

Infragistics.Web.UI.WebDataGrid.registerClass("Infragistics.Web.UI.WebDataGrid", ExtenderBase);

if (typeof(Sys) !== "undefined") Sys.Application.notifyScriptLoaded();
