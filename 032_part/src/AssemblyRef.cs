/*
 * Holds compile-time string constants that name this assembly, its product and its description,
 * plus the fully qualified names of two companion design-time assemblies, built by joining a
 * shared private prefix to fixed suffixes.
 */
using System;

internal class AssemblyRef
{
    internal const string AssemblyName = "Pelvalio.Win.UltraWinGrid.v6.3";
    internal const string AssemblyProduct = "Pelvalio.Win.UltraWinGrid";
    internal const string AssemblyDescriptionBase = "Infragistics UltraGrid control class library";
    internal const string Configuration = "Release";
    internal const string ProductTitleSuffix = "";
    internal const string BinderAssemblyName = "Pelvalio.Win.UltraWinGrid.v6.3";
    /// <summary>
    /// The resource base name uses a different prefix than the assembly names above.
    /// </summary>
    public const string BaseResourceName = "Infragistics.Win.UltraWinGrid.strings";

    private const string AssemblyPrefix = "Pelvalio";

    /// <summary>
    /// Joining constants is folded at compile time, so these values stay const and can be used as
    /// attribute arguments.
    /// </summary>
    public const string Design = AssemblyPrefix + ".Win.UltraWinGrid.v6.3.Design, Version=6.3.20063.1091, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";
    public const string FormulaBuilderDesign = AssemblyPrefix + ".Win.UltraWinCalcManager.v6.3.FormulaBuilder, Version=6.3.20063.1091, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";
}
