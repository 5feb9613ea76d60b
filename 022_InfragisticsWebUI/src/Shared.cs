/// <summary>
/// Assembly-wide names used by the assembly attributes: the namespace whose controls are
/// registered for the designer and the tag prefix they get.
/// </summary>
internal sealed class Shared
{
	internal const string AssemblyTagPrefix = "Infragistics.Web.UI.LayoutControls";
	internal const string AssemblyTagName = "ig";
}
