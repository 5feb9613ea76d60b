// Infragistics.Web.UI.LayoutControls.WebSplitter.js_obf.igSplitterCore.js
// The client type the server registers the WebSplitter under (its RunBot sets the descriptor's
// Type); the client state in "props" is held and posted back by ExtenderBase.
Type.registerNamespace("Infragistics.Web.UI");

Infragistics.Web.UI.WebSplitter = function(element)
{
	Infragistics.Web.UI.WebSplitter.initializeBase(this, [element]);
};

Infragistics.Web.UI.WebSplitter.registerClass("Infragistics.Web.UI.WebSplitter", ExtenderBase);

if (typeof(Sys) !== "undefined") Sys.Application.notifyScriptLoaded();
