/*
 * Holds the resource names of the assembly's embedded client scripts and string tables, and
 * reports whether the current request runs with debugging enabled.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;
using System.Web.Compilation;

namespace Infragistics.Web.UI
{
    internal class FrameworkAssemblyRef
    {
        /// <summary>
        /// Semicolon-separated list of resource base names; each entry matches the base name that a
        /// strongly typed string class, such as ImageViewerStrings or SplitterStrings, passes to
        /// its ResourceManager.
        /// </summary>
        public const string BaseResourceName = "Infragistics.Web.UI.Resources.DialogWindowStrings;Infragistics.Web.UI.Resources.ImageViewerStrings;Infragistics.Web.UI.Resources.SplitterStrings;Infragistics.Web.UI.Resources.DataTreeStrings;Infragistics.Web.UI.Resources.WebDataGridStrings;Infragistics.Web.UI.Resources.SliderStrings;Infragistics.Web.UI.Resources.ProgressBarStrings;Infragistics.Web.UI.Resources.FxStrings";

        /// <summary>
        /// Manifest resource names of client scripts; a lookup succeeds only when the string
        /// matches the embedded name exactly, so renaming a script file means changing its constant
        /// too.
        /// </summary>
        internal const string ControlMain = "Infragistics.Web.UI.Scripts.0_igControlMain.js";
        internal const string Collections = "Infragistics.Web.UI.Scripts.2_igCollections.js";
        internal const string UIBehaviors = "Infragistics.Web.UI.Scripts.3_igUIBehaviors.js";
        internal const string Enums = "Infragistics.Web.UI.Scripts.4_igEnums.js";
        internal const string Objects = "Infragistics.Web.UI.Scripts.5_igObjects.js";
        internal const string ClientStateManager = "Infragistics.Web.UI.Scripts.7_igClientStateManager.js";
        internal const string Callback = "Infragistics.Web.UI.Scripts.8_igCallback.js";
        internal const string PropertyManagers = "Infragistics.Web.UI.Scripts.9_igPropertyManagers.js";
        internal const string Core = "Infragistics.Web.UI.Scripts_obf.igCore.js";

        
        /// <summary>
        /// Shared scripts come in pairs: a base name under SharedScripts and a _release name
        /// pointing at a different resource folder.
        /// </summary>
        internal const string LayoutPane = "Infragistics.Web.UI.SharedScripts.igLayoutPane.js";
        internal const string LayoutPane_release = "Infragistics.Web.UI.SharedScripts_obf.igLayoutPane.js";

        internal const string Animation = "Infragistics.Web.UI.SharedScripts.igAnimation.js";
        internal const string Animation_release = "Infragistics.Web.UI.SharedScripts_obf.igAnimation.js";

        internal const string ResizeBehavior = "Infragistics.Web.UI.SharedScripts.igResizeBehavior.js";
        internal const string ResizeBehavior_release = "Infragistics.Web.UI.SharedScripts_obf.igResizeBehavior.js";

        internal const string DragDrop = "Infragistics.Web.UI.SharedScripts.igDragDrop.js";
        internal const string DragDrop_release = "Infragistics.Web.UI.SharedScripts_obf.igDragDrop.js";

        internal const string DropDown = "Infragistics.Web.UI.SharedScripts.igDropDown.js";
        internal const string DropDown_release = "Infragistics.Web.UI.SharedScripts_obf.igDropDown.js";
        
        public const string naKeyString = @"Infragistics\NetAdvantage\Net\Full\ASP.NET\CLR2x";

        /// <summary>
        /// Returns false when there is no current HttpContext, such as outside a request, so it
        /// never dereferences null; otherwise it returns the application's compilation debug
        /// setting.
        /// </summary>
        public static bool IsDebug
        {
            get
            {
                if ( HttpContext.Current == null )
                {
                    return false;
                }
                return HttpContext.Current.IsDebuggingEnabled;
            }
        }
    }
}
