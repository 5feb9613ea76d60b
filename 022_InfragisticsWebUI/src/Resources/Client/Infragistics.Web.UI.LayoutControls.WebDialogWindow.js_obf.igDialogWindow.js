// Infragistics.Web.UI.LayoutControls.WebDialogWindow.js_obf.igDialogWindow.js
// The client type the server registers the WebDialogWindow under (its RunBot sets the descriptor's
// Type); the client state in "props" is held and posted back by ExtenderBase.
Type.registerNamespace("Infragistics.Web.UI");

Infragistics.Web.UI.WebDialogWindow = function(element)
{
	Infragistics.Web.UI.WebDialogWindow.initializeBase(this, [element]);
};

Infragistics.Web.UI.WebDialogWindow.registerClass("Infragistics.Web.UI.WebDialogWindow", ExtenderBase);

if (typeof(Sys) !== "undefined") Sys.Application.notifyScriptLoaded();
