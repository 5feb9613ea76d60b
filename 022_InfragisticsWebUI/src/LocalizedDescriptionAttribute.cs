using System;
using System.ComponentModel;

namespace Infragistics.Web.UI
{
	/// <summary>
	/// LocalizedDescriptionAttribute gets values from string resources.
	/// </summary>
	[AttributeUsage(AttributeTargets.All,
		AllowMultiple=false, Inherited=true)]
	public sealed class LocalizedDescriptionAttribute : DescriptionAttribute
	{
		/// <summary>
		/// The lookup runs only on first read, and the result replaces the key in DescriptionValue.
		/// </summary>
		private bool loaded = false;
		
		/// <summary>
		/// The constructor.
		/// </summary>
		/// <param name="description">
		/// The description string.
		/// </param>
		public LocalizedDescriptionAttribute(string description) : base(description)
		{
		}
		
		/// <summary>
		/// Overrides the base Description to get from resources.
		/// </summary>
		public override string Description
		{
			get
			{
				if(!loaded)
				{
					// The flag is set before the lookup, so a failed or empty lookup is not
					// retried on a later read.
					loaded = true;
					// After this, base.Description returns the localized text, or an empty string
					// if the key is missing.
					DescriptionValue = SR.GetString(base.Description);
				}
				return base.Description;
			}
		}
	}
}
