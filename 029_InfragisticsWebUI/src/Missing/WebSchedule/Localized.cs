// The string lookup and the localized attributes of the WebSchedule namespace: the schedule files of
// this part use them unqualified; they read the part's string table through the WebDialog SR
// (WebDialog/WebDialogActivator.cs), which loads "Infragistics.WebUI.WebSchedule.Strings".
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

	/// <summary>
	/// Category attribute whose text is read from the localized resources.
	/// </summary>
	[System.AttributeUsage( System.AttributeTargets.All, AllowMultiple = false, Inherited = true )]
	internal sealed partial class LocalizedCategoryAttribute : System.ComponentModel.CategoryAttribute 
	{
		public LocalizedCategoryAttribute( string category ) : base( category ) {}

		protected override string GetLocalizedString(string value) 
		{
			return SR.GetString(value);
		}
	}

	/// <summary>
	/// Description attribute whose text is read from the localized resources (once, on first read).
	/// </summary>
	[System.AttributeUsage( System.AttributeTargets.All, AllowMultiple = false, Inherited = true )]
	internal sealed partial class LocalizedDescriptionAttribute : System.ComponentModel.DescriptionAttribute 
	{
		bool loaded = false;

		public LocalizedDescriptionAttribute( string description ) : base( description ) {}

		public override string Description   
		{
			get 
			{
				if (!loaded) 
				{
					loaded = true;
					DescriptionValue = SR.GetString(base.Description);
				}
				return base.Description;
			} 
		}
	}
}
