// Missing pieces of Infragistics.WebUI.WebNavBar written from the part's own files: the nav bar control
// is absent from the first commit, so it holds only the members its own classes call; the enums,
// render delegate and in-grid renderer of the grid plug-in; the string table and localized attributes.
namespace Infragistics.WebUI.WebNavBar
{
	using System;
	using System.ComponentModel;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using Infragistics.WebUI.UltraWebGrid;

	/// <summary>The nav bar's string table (the shared one; texts not in the tree).</summary>
	internal sealed class SR
	{
		private SR() { }

		public static string GetString(string name)
		{
			return Infragistics.WebUI.Shared.SR.GetString(name);
		}
	}

	/// <summary>A localized version of the DescriptionAttribute class (a key without text is shown as is).</summary>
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

	/// <summary>A localized version of the CategoryAttribute class.</summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
	internal sealed class LocalizedCategoryAttribute : CategoryAttribute
	{
		public LocalizedCategoryAttribute(string category) : base(category) { }

		protected override string GetLocalizedString(string value)
		{
			return SR.GetString(value);
		}
	}

	/// <summary>Where the nav bar stands against the grid it drives.</summary>
	public enum NavBarPosition
	{
		Top = 0,
		Bottom = 1
	}

	/// <summary>The image set of the nav bar's buttons.</summary>
	public enum NavBarTheme
	{
		Custom = 0
	}

	/// <summary>What one step of a nav button moves over.</summary>
	public enum NavUnit
	{
		Rows = 0,
		Pages = 1,
		TreeNodes = 2
	}

	/// <summary>Writes the nav bar's html where the grid gives it room.</summary>
	public delegate void RenderDelegate(HtmlTextWriter writer);

	/// <summary>The grid plug-in's renderer: writes the nav bar at the top or bottom of the grid.</summary>
	internal class InGridRenderer : IPlugInRender
	{
		private RenderDelegate render;
		private RenderLocation location;

		internal InGridRenderer(RenderDelegate render, RenderLocation location)
		{
			this.render = render;
			this.location = location;
		}

		public RenderLocation Location { get { return this.location; } }

		public void Render(HtmlTextWriter writer)
		{
			if (this.render != null)
				this.render(writer);
		}
	}

	/// <summary>
	/// The nav bar control (absent from the first commit): only the members its own classes call.
	/// </summary>
	public class WebNavBar : WebControl
	{
		/// <summary>The folder of the built-in button images.</summary>
		internal static readonly string defaultThemeFolder = Infragistics.WebUI.Shared.Util.ClientScript.DefaultImageDirectory + "NavBar";

		/// <summary>The view state the nav bar's setting objects keep their values in.</summary>
		internal StateBag GetVS()
		{
			return this.ViewState;
		}
	}
}

namespace Infragistics.WebUI.WebNavBar
{
	/// <summary>A move of a nav button: so many units forward (negative: back).</summary>
	public class RelativeStep
	{
		private int step;
		private NavUnit unit;

		public RelativeStep(int step, NavUnit unit)
		{
			this.step = step;
			this.unit = unit;
		}

		public int Step { get { return step; } }

		public NavUnit Unit { get { return unit; } }
	}

	/// <summary>A move over the rows of all bands, depth first when DepthFirst is set.</summary>
	public class BandedRelativeStep : RelativeStep
	{
		private bool depthFirst;

		public BandedRelativeStep(int step, NavUnit unit, bool depthFirst) : base(step, unit)
		{
			this.depthFirst = depthFirst;
		}

		public bool DepthFirst { get { return depthFirst; } }
	}
}
