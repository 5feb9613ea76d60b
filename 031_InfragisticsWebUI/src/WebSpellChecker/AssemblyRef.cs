/*
 * Gathers, as compile-time string constants, the assembly-qualified names of designer and editor
 * types and the manifest resource names of the spell checker's script, style sheet and image
 * files.
 */
namespace Infragistics.WebUI.WebSpellChecker
{
    /// <summary>
    /// Summary description for AssemblyRef.
    /// </summary>
    class AssemblyRef
    {
        /// <summary>
        /// These assembly-qualified names carry the same version string, 8.3.20083.1009, as the
        /// license table; a const value is copied into each assembly that uses it at compile time.
        /// </summary>
        public const string WebSpellCheckerDesigner = "Pelvalio.WebUI.WebSpellChecker.v8.3.Design, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";
        public const string Design = "Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";
        public const string BaseResourceName = "Infragistics.WebUI.WebSpellChecker.Strings";
        public const string ClientSideEventEditor = "Infragistics.WebUI.Design.ClientSideEventEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

        #region JavaScript Resource

        /// <summary>
        /// Each resource name is this prefix plus a file name, for example
        /// "Infragistics.WebUI.WebSpellChecker.Js.ig_spellchecker.js", and the whole string must
        /// match the embedded resource name exactly.
        /// </summary>
        internal const string ResJavaScriptDirectory = "Infragistics.WebUI.WebSpellChecker.Js.";
        internal const string ResWebSpellCheckerJavaScript = ResJavaScriptDirectory + "ig_spellchecker.js";
        internal const string ResWebSpellCheckerDialogJavaScript = ResJavaScriptDirectory + "ig_spellcheckerdialog.js";
        #endregion JavaScript Resource

        #region Css Resource

        internal const string ResCssDefaultDirectory = "Infragistics.WebUI.WebSpellChecker.ResCss.";
        internal const string ResDialogCssDefault = ResCssDefaultDirectory + "ig_spellcheckerdialog.css";

        #endregion Css Resource

        #region Image Resource
        internal const string ResImageDirectory = "Infragistics.WebUI.WebSpellChecker.Images.";
        internal const string ResBackgroundImage = ResImageDirectory + "page_bg.jpg";
        internal const string ResButtonBackgroundImage = ResImageDirectory + "button_bg.jpg";
        internal const string ResButtonHoverImage = ResImageDirectory + "button_hover.jpg";

        #endregion Image Resource

        public AssemblyRef()
        {
        }
    }
}
