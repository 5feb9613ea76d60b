/*
 * Registers the assembly's tag prefix and an embedded XML text resource for ASP.NET, and holds the
 * type name and script resource names that the dialog window code refers to.
 */
using System.Security.Permissions;

[assembly: System.Web.UI.TagPrefix( Shared.AssemblyTagPrefix, Shared.AssemblyTagName )]
/// <summary>
/// The name must match the embedded resource's manifest name for it to be served.
/// </summary>
[ assembly: System.Web.UI.WebResource( "Infragistics.Web.UI.LayoutControls.texts.xml", "text/xml" ) ]

namespace Infragistics.Web.UI.LayoutControls
{
    #region DialogWindowAssemblyRef

    internal class DialogWindowAssemblyRef
    {
        // DialogWindow
        internal const string DialogWindowTypeName = "Infragistics.Web.UI.WebDialogWindow";
        internal const string DialogWindowBehavior = "Infragistics.Web.UI.LayoutControls.WebDialogWindow.js.igDialogWindow.js";
        /// <summary>
        /// Release counterpart of the behavior script name above.
        /// </summary>
        internal const string DialogWindowBehavior_release = "Infragistics.Web.UI.LayoutControls.WebDialogWindow.js_obf.igDialogWindow.js";
    }

    #endregion DialogWindowAssemblyRef
}
