// Infragistics.Web.UI.ListControls.WebImageViewer.js.igImageViewer.js
// The client type the server registers the WebImageViewer under (its RunBot sets the descriptor's
// Type); the client state in "props" is held and posted back by ExtenderBase.
Type.registerNamespace("Infragistics.Web.UI");

Infragistics.Web.UI.WebImageViewer = function(element)
{
	Infragistics.Web.UI.WebImageViewer.initializeBase(this, [element]);
};

Infragistics.Web.UI.WebImageViewer.registerClass("Infragistics.Web.UI.WebImageViewer", ExtenderBase);

if (typeof(Sys) !== "undefined") Sys.Application.notifyScriptLoaded();
