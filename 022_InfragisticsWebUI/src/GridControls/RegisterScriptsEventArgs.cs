using System;
using System.Collections.Generic;
using System.Web.UI;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Provides data for the RegisterScripts event of a grid.
    /// </summary>
    public class RegisterScriptsEventArgs : EventArgs
    {
        /// <summary>
        /// This is the caller's list itself, not a copy, so references added by a handler go into
        /// the caller's collection.
        /// </summary>
        private List<ScriptReference> _scriptReferences;
        /// <summary>
        /// Initializes a new instance of RegisterScriptsEventArgs.
        /// </summary>
        /// <param name="scriptReferences">Collection of script references.</param>
        public RegisterScriptsEventArgs(List<ScriptReference> scriptReferences)
        {
            _scriptReferences = scriptReferences;
        }

        /// <summary>
        /// Gets the script references to be added.
        /// </summary>
        public List<ScriptReference> ScriptReferences
        {
            get { return _scriptReferences; }
        }
    }
}
