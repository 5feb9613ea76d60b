// Missing pieces of Infragistics.WebUI.WebNavBar written from the part's own files: the nav bar control
// (absent from the first commit: the members its own classes call; a toolbar of its nav buttons and
// extension buttons, whose clicks the nav buttons raise); the enums, render delegate and in-grid
// renderer of the grid plug-in; the move objects of a click; the string table and localized attributes.
namespace Infragistics.WebUI.WebNavBar
{
	using System;
	using System.ComponentModel;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using Infragistics.WebUI.UltraWebGrid;
	using Infragistics.WebUI.UltraWebToolbar;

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
	/// The nav bar control (absent from the first commit): the members its own classes call, and a toolbar
	/// holding its nav buttons (one per move its client events name: to the start, a page back, a row
	/// back, a row on, a page on, to the end) and its extension buttons (insert, delete, submit), with the
	/// theme's images; a click on a nav button raises that button's Click, as on a toolbar.
	/// </summary>
	public class WebNavBar : WebControl, INamingContainer
	{
		/// <summary>The folder of the built-in button images.</summary>
		internal static readonly string defaultThemeFolder = Infragistics.WebUI.Shared.Util.ClientScript.DefaultImageDirectory + "NavBar";

		private UltraWebToolbar toolbar;
		private ExtensionButtonCollection extension;
		private NavButton[] buttons;

		public WebNavBar()
		{
			this.extension = new ExtensionButtonCollection(this);
			this.buttons = new NavButton[] { Nav("start", 1, -int.MaxValue, NavUnit.Rows), Nav("backward", 2, -1, NavUnit.Pages),
				Nav("prev", 3, -1, NavUnit.Rows), Nav("next", 4, 1, NavUnit.Rows), Nav("forward", 5, 1, NavUnit.Pages), Nav("end", 6, int.MaxValue, NavUnit.Rows) };
		}

		private static NavButton Nav(string key, int tabIndex, int step, NavUnit unit)
		{
			NavButton b = new NavButton(key, tabIndex, new ImageSettings());
			b.Step = step;
			b.StepUnit = unit;
			return b;
		}

		public NavButton MoveToStart { get { return this.buttons[0]; } }
		public NavButton MoveBackward { get { return this.buttons[1]; } }
		public NavButton MovePrev { get { return this.buttons[2]; } }
		public NavButton MoveNext { get { return this.buttons[3]; } }
		public NavButton MoveForward { get { return this.buttons[4]; } }
		public NavButton MoveToEnd { get { return this.buttons[5]; } }

		/// <summary>The insert, delete and submit buttons.</summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public ExtensionButtonCollection Extension { get { return this.extension; } }

		/// <summary>The toolbar of the buttons: made once, it gets its items back from its view state on a post back; the
		/// nav buttons listen to its clicks.</summary>
		protected override void CreateChildControls()
		{
			this.toolbar = new UltraWebToolbar();
			this.toolbar.ID = "tb";
			this.Controls.Add(this.toolbar);
			foreach (NavButton b in this.buttons)
			{
				b.Init(this.toolbar);
				if (this.toolbar.Items.FromKeyButton(b.Key) == null)
					this.toolbar.Items.Add(b);
			}
			this.extension.Init(this.toolbar, NavBarTheme.Custom);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			this.EnsureChildControls();
			foreach (NavButton b in this.buttons)
				b.OnLoad();
			this.extension.OnLoad();
		}

		/// <summary>A button without images of its own gets the theme's: key_up.gif, key_hover.gif, key_disabled.gif.</summary>
		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			this.EnsureChildControls();
			foreach (object item in this.toolbar.Items)
			{
				TBarButton b = item as TBarButton;
				if (b == null || b.Image.Length > 0)
					continue;
				b.Image = defaultThemeFolder + "/" + b.Key + "_up.gif";
				b.HoverImage = defaultThemeFolder + "/" + b.Key + "_hover.gif";
				b.DisabledImage = defaultThemeFolder + "/" + b.Key + "_disabled.gif";
			}
		}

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
