// Missing pieces of Infragistics.WebUI.Misc written from the part's own files: the enums and delegate
// of the refresh panel, its client events object and linked-manager interface, the localized
// attributes, and the group box (absent from the first commit: the members its renderer calls, its
// child controls, its render through that renderer) with the renderer base and css classes the
// up-level group box renderer uses.
namespace Infragistics.WebUI.Misc
{
	using System;
	using System.ComponentModel;
	using System.Web.UI;
	using System.Web.UI.WebControls;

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

	/// <summary>Which browsers get the asynchronous (up-level) panel.</summary>
	public enum BrowserTarget
	{
		/// <summary>Script-capable browsers get the asynchronous panel.</summary>
		Uplevel = 0,
		/// <summary>Every browser gets a plain panel.</summary>
		Downlevel = 1
	}

	/// <summary>The css display of the panel.</summary>
	public enum Display
	{
		NotSet = 0,
		Inline = 1,
		Block = 2,
		None = 3
	}

	/// <summary>The css overflow of the panel.</summary>
	public enum OverflowType
	{
		NotSet = 0,
		Visible = 1,
		Hidden = 2,
		Scroll = 3,
		Auto = 4
	}

	/// <summary>Handles the refresh of the panel's content on an asynchronous request.</summary>
	public delegate void RefreshHandler(object sender, EventArgs e);

	/// <summary>A control that can send other controls' html with its own asynchronous response.</summary>
	public interface ILinkedCallBackManager
	{
		/// <summary>Adds a control whose html goes with this control's response.</summary>
		void AddLinkedResponseRenderer(object control);
	}

	/// <summary>
	/// The client-side event handlers of a refresh panel; the handlers are kept by the panel.
	/// </summary>
	public class WebAsyncRefreshPanelClientSideEvents
	{
		private WebAsyncRefreshPanel owner;

		internal WebAsyncRefreshPanelClientSideEvents(WebAsyncRefreshPanel owner)
		{
			this.owner = owner;
		}

		[DefaultValue(""), NotifyParentProperty(true)]
		public string InitializePanel { get { return owner.InitializePanel; } set { owner.InitializePanel = value; } }

		[DefaultValue(""), NotifyParentProperty(true)]
		public string RefreshRequest { get { return owner.RefreshRequest; } set { owner.RefreshRequest = value; } }

		[DefaultValue(""), NotifyParentProperty(true)]
		public string RefreshResponse { get { return owner.RefreshResponse; } set { owner.RefreshResponse = value; } }

		[DefaultValue(""), NotifyParentProperty(true)]
		public string RefreshComplete { get { return owner.RefreshComplete; } set { owner.RefreshComplete = value; } }

		[DefaultValue(""), NotifyParentProperty(true)]
		public string ClientError { get { return owner.ClientError; } set { owner.ClientError = value; } }

		public override string ToString()
		{
			return owner.ShouldSerializeClientSideEvents() ? "(Has Data)" : string.Empty;
		}
	}

	/// <summary>
	/// The group box control (absent from the first commit): the members its renderer calls; it takes
	/// the controls in its markup as its children and renders through RenderUpLevelGroupBox.
	/// </summary>
	[ParseChildren(false), PersistChildren(true)]
	public class WebGroupBox : WebControl
	{
		public WebGroupBox() : base(HtmlTextWriterTag.Fieldset)
		{
		}

		/// <summary>The title written in the legend.</summary>
		[DefaultValue("")]
		public string Text
		{
			get { object o = this.ViewState["Text"]; return o is string ? (string)o : string.Empty; }
			set { this.ViewState["Text"] = value; }
		}

		/// <summary>Where the legend stands.</summary>
		[DefaultValue(HorizontalAlign.NotSet)]
		public HorizontalAlign TitleAlignment
		{
			get { object o = this.ViewState["TitleAlignment"]; return o is HorizontalAlign ? (HorizontalAlign)o : HorizontalAlign.NotSet; }
			set { this.ViewState["TitleAlignment"] = value; }
		}

		/// <summary>Writes the child controls.</summary>
		internal void RenderContentsInternal(HtmlTextWriter writer)
		{
			this.RenderContents(writer);
		}

		/// <summary>Writes the box (fieldset, legend with the title, the child controls).</summary>
		protected override void Render(HtmlTextWriter writer)
		{
			new RenderUpLevelGroupBox(this).Render(writer);
		}
	}
}

namespace Infragistics.WebUI.Misc.RenderUtils
{
	using System;
	using System.Collections;
	using System.Web.UI;

	/// <summary>A css class of a rendered region: its style and extra attributes.</summary>
	public class CssStyleClass
	{
		private string name;
		private System.Web.UI.WebControls.Style style;
		private Hashtable attributeList;

		public CssStyleClass(string name, System.Web.UI.WebControls.Style style)
		{
			this.name = name;
			this.style = style;
		}

		public string Name { get { return name; } }

		public System.Web.UI.WebControls.Style Style { get { return style; } set { style = value; } }

		/// <summary>Attributes written with the class (null: none).</summary>
		public Hashtable AttributeList { get { return attributeList; } set { attributeList = value; } }
	}

	/// <summary>The css classes of a renderer, by region key, in the order they were added.</summary>
	public class CssStyleClassCollection
	{
		private ArrayList keys = new ArrayList();
		private Hashtable classes = new Hashtable();

		public CssStyleClass this[string regionKey] { get { return (CssStyleClass)classes[regionKey]; } }

		public int Count { get { return keys.Count; } }

		public void Add(string regionKey, CssStyleClass cssClass)
		{
			if (!classes.ContainsKey(regionKey))
				keys.Add(regionKey);
			classes[regionKey] = cssClass;
		}

		/// <summary>Removes the class of a region (nothing when there is none).</summary>
		public void RemoveAt(string regionKey)
		{
			keys.Remove(regionKey);
			classes.Remove(regionKey);
		}
	}
}

namespace Infragistics.WebUI.Misc.Internal
{
	using System;
	using System.Text;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using Infragistics.WebUI.Misc.RenderUtils;
	using Infragistics.WebUI.Shared;

	/// <summary>
	/// Base of the group box renderers: the css classes of the box's regions ("ctl" the box, "brdr" and
	/// "default_brdr" its border) and the writing of the box's element.
	/// </summary>
	public abstract class GroupBoxRenderBase : RendererBase
	{
		protected WebGroupBox owner;
		private bool isDesignMode;
		private CssStyleClassCollection classes = new CssStyleClassCollection();

		protected GroupBoxRenderBase(WebGroupBox owner, bool isDesignMode)
		{
			this.owner = owner;
			this.isDesignMode = isDesignMode;
		}

		protected WebGroupBox OwnerGroupBox { get { return owner; } }

		protected bool IsDesignMode { get { return isDesignMode; } }

		protected CssStyleClassCollection Classes { get { return classes; } }

		/// <summary>Maps the box's regions to their css classes (the box's own style), then lets the renderer adjust them.</summary>
		protected void CreateCssRegionMappings()
		{
			classes = new CssStyleClassCollection();
			classes.Add("ctl", new CssStyleClass("ctl", owner.ControlStyle));
			System.Web.UI.WebControls.Style border = new System.Web.UI.WebControls.Style();
			border.CopyFrom(owner.ControlStyle);
			classes.Add("brdr", new CssStyleClass("brdr", border));
			classes.Add("default_brdr", new CssStyleClass("default_brdr", new System.Web.UI.WebControls.Style()));
			this.PrepareStyleDefaults();
		}

		/// <summary>Adjusts the default classes before rendering.</summary>
		protected internal virtual void PrepareStyleDefaults()
		{
		}

		/// <summary>The class attribute of a region.</summary>
		protected virtual string GetResolvedClassNameString(string regionKey)
		{
			CssStyleClass c = classes[regionKey];
			if (c == null || c.Style == null || c.Style.CssClass == null)
				return string.Empty;
			return c.Style.CssClass;
		}

		/// <summary>Writes the opening tag of the box with its id, class, style and attributes.</summary>
		protected void RenderBeginTag(HtmlTextWriter writer, string tagName)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Id, owner.ClientID);
			string className = this.GetResolvedClassNameString("ctl");
			if (className.Length > 0)
				writer.AddAttribute(HtmlTextWriterAttribute.Class, className);
			CssStyleClass ctl = classes["ctl"];
			if (ctl != null && ctl.AttributeList != null)
				foreach (System.Collections.DictionaryEntry e in ctl.AttributeList)
					writer.AddAttribute(e.Key.ToString(), e.Value == null ? string.Empty : e.Value.ToString());
			StringBuilder css = new StringBuilder();
			CssStyleClass brdr = classes["brdr"];
			if (brdr != null)
				this.WriteBorder(css, brdr.Style, string.Empty, true);
			this.RenderAttributes(css, owner);
			if (!owner.Width.IsEmpty)
				css.Append("width:").Append(owner.Width.ToString()).Append(';');
			if (!owner.Height.IsEmpty)
				css.Append("height:").Append(owner.Height.ToString()).Append(';');
			if (css.Length > 0)
				writer.AddAttribute(HtmlTextWriterAttribute.Style, css.ToString());
			writer.RenderBeginTag(tagName);
		}
	}
}

namespace Infragistics.WebUI.Shared.Collections.Specialized
{
	/// <summary>
	/// The specialized collections namespace of the shared library, which RenderUpLevelGroupBox imports;
	/// none of its types is called by this part, this holder only lets the import resolve.
	/// </summary>
	internal sealed class SpecializedNamespace
	{
		private SpecializedNamespace() { }
	}
}

namespace Infragistics.WebUI.Misc
{
	using System.Web.UI;

	/// <summary>
	/// The style agent of the page styler: the shared agent plus the page-level members the styler calls.
	/// Application styling is not installed here (see the shared WebAgent), so there are no style sets to
	/// register the page's controls with, nor design-time controls to refresh.
	/// </summary>
	public class WebAgent : Infragistics.WebUI.Shared.WebAgent
	{
		private StyleInfo styleInfo = new StyleInfo();

		public WebAgent(Control owner) : base(owner) { }

		/// <summary>True in a designer.</summary>
		public new bool IsDesignMode { get { return Infragistics.WebUI.Shared.WebAgent.IsDesignMode(this.Owner); } }

		/// <summary>The style set information of the control (no style set: no style sheet file).</summary>
		public StyleInfo StyleInfo { get { return this.styleInfo; } }

		/// <summary>Makes the control the page's styler (kept in the page's items).</summary>
		public void RegisterPageControl(Control control)
		{
			if (control != null && control.Page != null)
				control.Page.Items[typeof(WebAgent)] = control;
		}

		/// <summary>Refreshes the design-time controls of the page (none without a designer).</summary>
		public void RefreshDesignTimeControls(Page page)
		{
		}
	}

	/// <summary>Style set information of a control.</summary>
	public class StyleInfo
	{
		/// <summary>The style sheet file of the style set (empty without app styling).</summary>
		public string CssFileName { get { return string.Empty; } }
	}
}
