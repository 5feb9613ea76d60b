// The string table and the localized designer attributes of this assembly (missing from the tree).
using System;
using System.ComponentModel;
using System.Resources;

namespace Infragistics.WebUI.Data
{
	/// <summary>
	/// Reads the strings of this assembly ("Infragistics.WebUI.Data.Strings"; the texts are not in the
	/// tree, so a lookup gives null).
	/// </summary>
	internal sealed class SR
	{
		private static ResourceManager resources = new ResourceManager("Infragistics.WebUI.Data.Strings", typeof(SR).Assembly);

		private SR()
		{
		}

		public static string GetString(string name)
		{
			return resources.GetString(name);
		}
	}

	/// <summary>
	/// Category attribute whose text is read from the localized resources.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
	internal sealed class LocalizedCategoryAttribute : CategoryAttribute
	{
		public LocalizedCategoryAttribute(string category) : base(category) {}

		protected override string GetLocalizedString(string value)
		{
			return SR.GetString(value);
		}
	}

	/// <summary>
	/// Description attribute whose text is read from the localized resources; a key with no text
	/// keeps the key.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
	internal sealed class LocalizedDescriptionAttribute : DescriptionAttribute
	{
		private bool loaded = false;

		public LocalizedDescriptionAttribute(string description) : base(description) {}

		public override string Description
		{
			get
			{
				if (!loaded)
				{
					loaded = true;
					string text = SR.GetString(base.Description);
					if (text != null)
						DescriptionValue = text;
				}
				return base.Description;
			}
		}
	}
}
