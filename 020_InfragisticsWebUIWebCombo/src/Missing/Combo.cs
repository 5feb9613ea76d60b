// Missing pieces of Infragistics.WebUI.WebCombo written from the part's own files: the combo's render
// properties (the state its renderers read), its enums, event delegate, drop-down interface and the
// localized attributes.
namespace Infragistics.WebUI.WebCombo
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using Infragistics.WebUI.Shared;
	using Infragistics.WebUI.UltraWebGrid;

	/// <summary>A localized version of the DescriptionAttribute class (texts from the shared string table; a key it lacks is shown as is).</summary>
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
					string text = Infragistics.WebUI.Shared.SR.GetString(base.Description);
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
			return Infragistics.WebUI.Shared.SR.GetString(value);
		}
	}

	/// <summary>How typing in the combo's text finds rows.</summary>
	public enum TypeAhead
	{
		/// <summary>Rows whose text starts with the typed text, case-sensitive.</summary>
		Simple = 0,
		/// <summary>Locale-aware search, not case-sensitive.</summary>
		Extended = 1,
		/// <summary>Rows are asked from the server as the user types (needs EnableXmlHTTP).</summary>
		Suggest = 2
	}

	/// <summary>The effect used to open the drop-down.</summary>
	public enum ExpandEffectType
	{
		NotSet = 0,
		Fade = 1,
		Iris = 2,
		Slide = 3,
		RandomDissolve = 4,
		GradientWipe = 5,
		Pixelate = 6
	}

	/// <summary>How rows are loaded on demand into the drop-down.</summary>
	public enum ComboLoadOnDemandType
	{
		/// <summary>Each request replaces the rows.</summary>
		Synchronous = 0,
		/// <summary>Each request adds rows to those already loaded.</summary>
		Accumulative = 1
	}

	/// <summary>Handles the SelectedRowChanged event of the combo.</summary>
	public delegate void SelectedRowChangedEventHandler(object sender, SelectedRowChangedEventArgs e);

	/// <summary>A control whose drop-down the designer can show.</summary>
	public interface ICanDropDown
	{
		bool DropDownVisible { get; set; }
	}

	/// <summary>
	/// The render properties of a combo: the settings and state its renderers write (the combo and its
	/// drop-down grid, styles, images, values).
	/// </summary>
	internal class RenderProps : RenderPropsBase
	{
		/// <summary>The combo these properties belong to.</summary>
		public WebCombo combo;

		/// <summary>The grid shown in the drop-down.</summary>
		public UltraWebGrid grid;

		/// <summary>Set when the page handles SelectedRowChanged (the client then posts selection changes).</summary>
		public bool SelectedRowChangedEvent;

		/// <summary>Shows the drop-down on the design surface.</summary>
		public bool _showDesignTimeDropDown;

		/// <summary>The data value as posted back (not yet converted).</summary>
		public object dataValue;

		private Infragistics.WebUI.Shared.Style comboStyle;
		private Infragistics.WebUI.Shared.Style selStyle;
		private ClientSideEvents clientSideEvents;
		private ExpandEffects expandEffects;
		private UltraGridRow selectedRow;
		private int selectedIndex = -1;

		/// <summary>The style of the combo's box.</summary>
		public Infragistics.WebUI.Shared.Style Style
		{
			get
			{
				if (comboStyle == null)
				{
					comboStyle = new Infragistics.WebUI.Shared.Style(this.IsTrackingViewState);
					if (this.IsTrackingViewState)
						((IStateManager)comboStyle).TrackViewState();
				}
				return comboStyle;
			}
		}

		/// <summary>The style of the combo's box (as the renderers write it).</summary>
		public Infragistics.WebUI.Shared.Style style { get { return this.Style; } }

		/// <summary>The style of the selected text.</summary>
		public Infragistics.WebUI.Shared.Style SelStyle
		{
			get
			{
				if (selStyle == null)
				{
					selStyle = new Infragistics.WebUI.Shared.Style(this.IsTrackingViewState);
					if (this.IsTrackingViewState)
						((IStateManager)selStyle).TrackViewState();
				}
				return selStyle;
			}
		}

		public ClientSideEvents ClientSideEvents
		{
			get
			{
				if (clientSideEvents == null)
					clientSideEvents = new ClientSideEvents();
				return clientSideEvents;
			}
			set { clientSideEvents = value; }
		}

		public ExpandEffects ExpandEffects
		{
			get
			{
				if (expandEffects == null)
					expandEffects = new ExpandEffects();
				return expandEffects;
			}
			set { expandEffects = value; }
		}

		public string Version
		{
			get { return Get("Version", string.Empty); }
			set { ViewState["Version"] = value; }
		}

		public Color SelForeColor
		{
			get { return this.SelStyle.ForeColor; }
			set { this.SelStyle.ForeColor = value; }
		}

		public Color SelBackColor
		{
			get { return this.SelStyle.BackColor; }
			set { this.SelStyle.BackColor = value; }
		}

		public bool EnableXmlHTTP
		{
			get { return Get("EnableXmlHTTP", false); }
			set { ViewState["EnableXmlHTTP"] = value; }
		}

		public bool EnableProgressIndicator
		{
			get { return Get("EnableProgressIndicator", true); }
			set { ViewState["EnableProgressIndicator"] = value; }
		}

		public string ImageDirectory
		{
			get { return Get("ImageDirectory", string.Empty); }
			set { ViewState["ImageDirectory"] = value; }
		}

		public TypeAhead ComboTypeAhead
		{
			get { object o = ViewState["ComboTypeAhead"]; return o is TypeAhead ? (TypeAhead)o : TypeAhead.Extended; }
			set { ViewState["ComboTypeAhead"] = value; }
		}

		public bool Editable
		{
			get { return Get("Editable", false); }
			set { ViewState["Editable"] = value; }
		}

		public bool HideDropDowns
		{
			get { return Get("HideDropDowns", true); }
			set { ViewState["HideDropDowns"] = value; }
		}

		public string DataTextField
		{
			get { return Get("DataTextField", string.Empty); }
			set { ViewState["DataTextField"] = value; }
		}

		public string DataValueField
		{
			get { return Get("DataValueField", string.Empty); }
			set { ViewState["DataValueField"] = value; }
		}

		public string DisplayValue
		{
			get { object o = ViewState["DisplayValue"]; return o as string; }
			set { ViewState["DisplayValue"] = value; }
		}

		/// <summary>The value of the selected row's value column (the posted value until it is converted).</summary>
		public object DataValue
		{
			get { return dataValue; }
			set { dataValue = value; }
		}

		/// <summary>The selected row of the drop-down grid (null when none).</summary>
		public UltraGridRow SelectedRow
		{
			get { return selectedRow; }
			set
			{
				selectedRow = value;
				selectedIndex = value == null ? -1 : value.Index;
			}
		}

		/// <summary>The index of the selected row (-1: none).</summary>
		public int SelectedIndex
		{
			get { return selectedIndex; }
			set { selectedIndex = value; }
		}

		public Unit DropdownWidth
		{
			get { object o = ViewState["DropdownWidth"]; return o is Unit ? (Unit)o : Unit.Pixel(325); }
			set { ViewState["DropdownWidth"] = value; }
		}

		public Unit DropdownHeight
		{
			get { object o = ViewState["DropdownHeight"]; return o is Unit ? (Unit)o : Unit.Pixel(130); }
			set { ViewState["DropdownHeight"] = value; }
		}

		public string BaseTableName
		{
			get { return Get("BaseTableName", string.Empty); }
			set { ViewState["BaseTableName"] = value; }
		}

		public string DropImage1 { get { return Get("DropImage1", string.Empty); } set { ViewState["DropImage1"] = value; } }
		public string DropImage2 { get { return Get("DropImage2", string.Empty); } set { ViewState["DropImage2"] = value; } }
		public string DropImageXP1 { get { return Get("DropImageXP1", string.Empty); } set { ViewState["DropImageXP1"] = value; } }
		public string DropImageXP2 { get { return Get("DropImageXP2", string.Empty); } set { ViewState["DropImageXP2"] = value; } }

		/// <summary>The url of a drop button image: the set one (under ImageDirectory) or the combo's embedded default.</summary>
		private string ResolveImage(string image, string resourceName)
		{
			if (image != null && image.Length > 0)
			{
				if (image.StartsWith("/") || image.StartsWith("~") || image.IndexOf("://") > 0 || this.ImageDirectory.Length == 0)
					return Infragistics.WebUI.Shared.Util.ClientScript.ResolveUrl(image, combo);
				return Infragistics.WebUI.Shared.Util.ClientScript.ResolveImageDirectory(this.ImageDirectory, combo) + image;
			}
			Page page = combo == null ? null : combo.Page;
			return Infragistics.WebUI.Shared.Util.ClientScript.GetWebResourceUrl(page, typeof(WebCombo), resourceName);
		}

		public string DropImage1Resolved { get { return ResolveImage(DropImage1, WebCombo.RES_DROP_IMG_1); } }
		public string DropImage2Resolved { get { return ResolveImage(DropImage2, WebCombo.RES_DROP_IMG_2); } }
		public string DropImageXP1Resolved { get { return ResolveImage(DropImageXP1, WebCombo.RES_DROP_IMG_XP1); } }
		public string DropImageXP2Resolved { get { return ResolveImage(DropImageXP2, WebCombo.RES_DROP_IMG_XP2); } }

		private string Get(string key, string defaultValue)
		{
			object o = ViewState[key];
			return o is string ? (string)o : defaultValue;
		}

		private bool Get(string key, bool defaultValue)
		{
			object o = ViewState[key];
			return o is bool ? (bool)o : defaultValue;
		}

		public override void TrackViewState()
		{
			base.TrackViewState();
			if (comboStyle != null)
				((IStateManager)comboStyle).TrackViewState();
			if (selStyle != null)
				((IStateManager)selStyle).TrackViewState();
		}

		public override object SaveViewState()
		{
			object own = base.SaveViewState();
			object s1 = comboStyle == null ? null : ((IStateManager)comboStyle).SaveViewState();
			object s2 = selStyle == null ? null : ((IStateManager)selStyle).SaveViewState();
			if (own == null && s1 == null && s2 == null)
				return null;
			return new Triplet(own, s1, s2);
		}

		public override void LoadViewState(object state)
		{
			Triplet t = state as Triplet;
			if (t == null)
				return;
			base.LoadViewState(t.First);
			if (t.Second != null)
				((IStateManager)this.Style).LoadViewState(t.Second);
			if (t.Third != null)
				((IStateManager)this.SelStyle).LoadViewState(t.Third);
		}
	}
}

namespace Infragistics.WebUI.WebCombo
{
	/// <summary>Handles the InitializeDataSource event of the combo (the page sets the combo's data source).</summary>
	public delegate void InitializeDataSourceEventHandler(object sender, WebComboEventArgs e);
}
