/*
 * Holds, as internal string constants, the client-side type name of the splitter and the resource
 * names of its two scripts, so that other splitter code can refer to them from one place.
 */
using System.Web.UI;
using System.Security.Permissions;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.LayoutControls
{
    #region SplitterAssemblyRef
    internal class SplitterAssemblyRef
    {
        internal const string SplitterTypeName = "Infragistics.Web.UI.WebSplitter";
        internal const string SplitterBehavior = "Infragistics.Web.UI.LayoutControls.WebSplitter.js.igSplitter.js";
        internal const string SplitterCore_release = "Infragistics.Web.UI.LayoutControls.WebSplitter.js_obf.igSplitterCore.js";
    }

    #endregion //SplitterAssemblyRef
}
