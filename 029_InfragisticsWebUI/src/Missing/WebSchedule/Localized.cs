// The string lookup of the WebSchedule namespace (its localized attributes, 026's, are compiled in by
// the project): it reads the part's string table through the WebDialog SR (WebDialog/WebDialogActivator.cs),
// which loads "Infragistics.WebUI.WebSchedule.Strings".
namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// Loads localized strings from the assembly resources.
	/// </summary>
	internal sealed partial class SR
	{
		private SR() {}

		public static string GetString(string name)
		{
			return Infragistics.WebUI.WebDialog.SR.GetString(name);
		}

		public static string GetString(string name, params object[] args)
		{
			return Infragistics.WebUI.WebDialog.SR.GetString(name, args);
		}
	}
}
