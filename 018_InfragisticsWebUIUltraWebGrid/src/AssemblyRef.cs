/*
 * Constant strings naming assemblies by full identity, built at compile time by joining each
 * assembly name to one shared suffix.
 */
namespace Infragistics.WebUI.UltraWebGrid
{        
    #region Using directives

    using System;

    #endregion
        
    class AssemblyRef
    {
        #region Variables

        /// <summary>
        /// Shared by all three assembly constants, so their version, culture and key stay the same.
        /// </summary>
        private const string AssemblyVersionString = "Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

        public const string Design = "Pelvalio.WebUI.Design.v8.3, " + AssemblyVersionString;
        public const string Designer = "Pelvalio.WebUI.UltraWebGrid.v8.3.Design, " + AssemblyVersionString;
        /// <summary>
        /// A resource base name, not an assembly reference, so it takes no suffix.
        /// </summary>
        public const string BaseResourceName = "Infragistics.WebUI.UltraWebGrid.Strings";
        public const string FormulaBuilderDesign = "Pelvalio.WebUI.UltraWebCalcManager.v8.3.Design, " + AssemblyVersionString;

        #endregion
    }
}
