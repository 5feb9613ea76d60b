/// <summary>
/// Holds constant strings naming this assembly, product, description, build configuration and
/// string resource base name; const values are copied into referencing code at compile time.
/// </summary>
internal class AssemblyRef
{
    /// <summary>
    /// Declared public, yet reachable only inside this assembly because the class is internal.
    /// </summary>
    public const string BaseResourceName = "Infragistics.Win.UltraWinMaskedEdit.strings";
    internal const string AssemblyName = "Pelvalio.Win.UltraWinMaskedEdit.v5.3";
    internal const string AssemblyProduct = "Pelvalio.Win.UltraWinMaskedEdit";
    internal const string AssemblyDescriptionBase = "Infragistics MaskedEdit Control class library";
    internal const string Configuration = "Release";
    internal const string ProductTitleSuffix = "";
}
