// Missing pieces of Infragistics.WebUI.WebSpellChecker written from the part's own files: the spell
// checker control is absent from the first commit, so it holds only the member the option objects call
// (on a page it renders an empty span and checks nothing); the spelling options object; the string
// table and localized description attribute.
namespace Infragistics.WebUI.WebSpellChecker
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Web.UI.WebControls;
	using Infragistics.WebUI.Shared;

	/// <summary>
	/// The spell checker control (absent from the first commit): only what its option objects call; it
	/// renders an empty span.
	/// </summary>
	public class WebSpellChecker : WebControl
	{
		/// <summary>Tells the designer (when there is one) that a setting object of the control changed.</summary>
		internal void UpdateDesigner(string propertyName)
		{
			if (this.Site == null)
				return;
			IComponentChangeService changes = this.Site.GetService(typeof(IComponentChangeService)) as IComponentChangeService;
			if (changes == null)
				return;
			PropertyDescriptor settings = TypeDescriptor.GetProperties(this)["Settings"];
			changes.OnComponentChanging(this, settings);
			changes.OnComponentChanged(this, settings, null, null);
		}
	}

	/// <summary>
	/// The spelling options of the spell checker (the part's files only create, reset and test them for
	/// values).
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Serializable]
	public class SpellOptions : WebObjectBase
	{
		public SpellOptions()
		{
		}

		public override string ToString()
		{
			return this.IsEmpty ? string.Empty : "(Has Data)";
		}
	}

	/// <summary>The spell checker's string table (AssemblyRef.BaseResourceName; texts not in the tree).</summary>
	internal sealed class SR
	{
		private static readonly System.Resources.ResourceManager resources =
			new System.Resources.ResourceManager(AssemblyRef.BaseResourceName, typeof(SR).Assembly);

		private SR() { }

		public static string GetString(string name)
		{
			return resources.GetString(name);
		}
	}

	/// <summary>A localized version of the DescriptionAttribute class (a key the table lacks is shown as is).</summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
	internal sealed class LocalizedDescriptionAttribute : DescriptionAttribute
	{
		private bool loaded = false;

		public LocalizedDescriptionAttribute(string description) : base(description) { }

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
