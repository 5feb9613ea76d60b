namespace Infragistics.WebUI.UltraWebListbar
{
	using System;
	using System.Drawing;
	using System.Globalization;
	using System.Text;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using Style = Infragistics.WebUI.Shared.Style;

	#region RenderProps
	/// <summary>
	/// The settings of one UltraWebListbar that its renderers read; the groups, styles and selection
	/// are kept in view state (IStateManager).
	/// </summary>
	internal class RenderProps : IStateManager
	{
		internal UltraWebListbar UltraWebListbar;
		internal AutoPostBack autoPostBack;
		internal string Name = string.Empty;
		internal string Browser = string.Empty;
		internal int BrowserVersion;
		private Groups groups;
		private StateBag bag = new StateBag();
		private bool tracking;
		private Style style, groupStyle, itemStyle, itemHoverStyle, itemSelectedStyle, buttonStyle, buttonHoverStyle, buttonSelectedStyle;
		private HeaderAppearance headerAppearance;
		private ClientSideEvents clientSideEvents;

		internal RenderProps(UltraWebListbar control)
		{
			this.UltraWebListbar = control;
			this.groups = new Groups(control);
		}

		private object Get(string key, object def) { object o = this.bag[key]; return o == null ? def : o; }

		private Style Make(ref Style s)
		{
			if (s == null)
			{
				s = new Style();
				if (this.tracking)
					((IStateManager)s).TrackViewState();
			}
			return s;
		}

		internal Groups Groups { get { return this.groups; } }

		/// <summary>The control style.</summary>
		internal Style Style { get { return Make(ref style); } }
		internal Style DefaultGroupStyle { get { return Make(ref groupStyle); } set { groupStyle = value; } }
		internal Style DefaultItemStyle { get { return Make(ref itemStyle); } set { itemStyle = value; } }
		internal Style DefaultItemHoverStyle { get { return Make(ref itemHoverStyle); } set { itemHoverStyle = value; } }
		internal Style DefaultItemSelectedStyle { get { return Make(ref itemSelectedStyle); } set { itemSelectedStyle = value; } }
		internal Style DefaultGroupButtonStyle { get { return Make(ref buttonStyle); } set { buttonStyle = value; } }
		internal Style DefaultGroupButtonHoverStyle { get { return Make(ref buttonHoverStyle); } set { buttonHoverStyle = value; } }
		internal Style DefaultGroupButtonSelectedStyle { get { return Make(ref buttonSelectedStyle); } set { buttonSelectedStyle = value; } }

		internal HeaderAppearance DefaultGroupHeaderAppearance
		{
			get
			{
				if (this.headerAppearance == null)
				{
					this.headerAppearance = new HeaderAppearance();
					if (this.tracking)
						((IStateManager)this.headerAppearance).TrackViewState();
				}
				return this.headerAppearance;
			}
			set { this.headerAppearance = value; }
		}

		internal ClientSideEvents ClientSideEvents
		{
			get
			{
				if (this.clientSideEvents == null)
				{
					this.clientSideEvents = new ClientSideEvents();
					if (this.tracking)
						((IStateManager)this.clientSideEvents).TrackViewState();
				}
				return this.clientSideEvents;
			}
		}

		internal AutoPostBack AutoPostBack
		{
			get
			{
				if (this.autoPostBack == null)
					this.autoPostBack = new AutoPostBack(this.bag);
				return this.autoPostBack;
			}
		}

		internal int SelectedGroup { get { return (int)Get("SelGroup", 0); } set { bag["SelGroup"] = value; } }

		/// <summary>The selected item (stored as group and item index).</summary>
		internal Item SelectedItem
		{
			get
			{
				object o = bag["SelItem"];
				if (!(o is Pair))
					return null;
				Pair p = (Pair)o;
				Group g = this.groups[(int)p.First];
				return g == null ? null : g.Items[(int)p.Second];
			}
			set
			{
				if (value == null || value.ownerItems == null || value.ownerItems.ownerGroup == null)
				{
					bag.Remove("SelItem");
					return;
				}
				bag["SelItem"] = new Pair(this.groups.IndexOf(value.ownerItems.ownerGroup), value.ownerItems.IndexOf(value));
			}
		}

		internal AllowGroupMoving AllowGroupMoving { get { return (AllowGroupMoving)Get("AllowMove", AllowGroupMoving.None); } set { bag["AllowMove"] = value; } }
		internal bool AutoNavigateSelectedItem { get { return (bool)Get("AutoNav", true); } set { bag["AutoNav"] = value; } }
		internal BrowserTarget BrowserTarget { get { return (BrowserTarget)Get("BrowserTarget", BrowserTarget.Auto); } set { bag["BrowserTarget"] = value; } }
		internal ExpandEffect GroupExpandEffect { get { return (ExpandEffect)Get("Expand", ExpandEffect.None); } set { bag["Expand"] = value; } }
		internal Unit GroupSpacing { get { return (Unit)Get("Spacing", Unit.Empty); } set { bag["Spacing"] = value; } }
		internal HeaderClickAction HeaderClickAction { get { return (HeaderClickAction)Get("HeaderClick", HeaderClickAction.NotSet); } set { bag["HeaderClick"] = value; } }
		internal string ImageDirectory { get { return (string)Get("ImageDir", string.Empty); } set { bag["ImageDir"] = value == null ? string.Empty : value; } }
		internal ImageTextAlign ImageTextAlign { get { return (ImageTextAlign)Get("ImgAlign", ImageTextAlign.NotSet); } set { bag["ImgAlign"] = value; } }
		internal string JavaScriptFileName { get { return (string)Get("JS", string.Empty); } set { bag["JS"] = value == null ? string.Empty : value; } }
		internal string JavaScriptFileNameCommon { get { return (string)Get("JSCommon", string.Empty); } set { bag["JSCommon"] = value == null ? string.Empty : value; } }
		internal KeepInView KeepInView { get { return (KeepInView)Get("KeepInView", KeepInView.No); } set { bag["KeepInView"] = value; } }
		internal bool MergeStyles { get { return (bool)Get("Merge", true); } set { bag["Merge"] = value; } }
		internal bool NoWrap { get { return (bool)Get("NoWrap", false); } set { bag["NoWrap"] = value; } }
		internal bool RenderAnchors { get { return (bool)Get("Anchors", false); } set { bag["Anchors"] = value; } }
		internal bool Section508Compliant { get { return (bool)Get("508", false); } set { bag["508"] = value; } }
		internal bool UseClientID { get { return (bool)Get("UseClientID", false); } set { bag["UseClientID"] = value; } }

		/// <summary>The list bar look: dark buttons over a light group.</summary>
		internal void SetDefaultListbarStyles()
		{
			this.DefaultGroupButtonStyle.BackColor = Color.FromArgb(0xD4, 0xD0, 0xC8);
			this.DefaultGroupButtonStyle.BorderStyle = BorderStyle.Outset;
			this.DefaultGroupButtonStyle.BorderWidth = Unit.Pixel(1);
			this.DefaultGroupButtonHoverStyle.BackColor = Color.FromArgb(0xE0, 0xDC, 0xD4);
			this.DefaultGroupStyle.BackColor = Color.FromArgb(0x80, 0x80, 0x80);
			this.DefaultItemStyle.ForeColor = Color.White;
		}

		/// <summary>The explorer bar look: blue headers over white groups.</summary>
		internal void SetDefaultExplorerBarStyles()
		{
			this.DefaultGroupHeaderAppearance.CollapsedAppearance.Style.BackColor = Color.FromArgb(0x31, 0x6A, 0xC5);
			this.DefaultGroupHeaderAppearance.ExpandedAppearance.Style.BackColor = Color.FromArgb(0x31, 0x6A, 0xC5);
			this.DefaultGroupHeaderAppearance.CollapsedAppearance.Style.ForeColor = Color.White;
			this.DefaultGroupHeaderAppearance.ExpandedAppearance.Style.ForeColor = Color.White;
			this.DefaultGroupStyle.BackColor = Color.White;
		}

		private static object Save(IStateManager s) { return s == null ? null : s.SaveViewState(); }

		bool IStateManager.IsTrackingViewState { get { return this.tracking; } }

		void IStateManager.TrackViewState()
		{
			this.tracking = true;
			((IStateManager)this.bag).TrackViewState();
			((IStateManager)this.groups).TrackViewState();
			foreach (IStateManager s in new IStateManager[] { style, groupStyle, itemStyle, itemHoverStyle, itemSelectedStyle, buttonStyle, buttonHoverStyle, buttonSelectedStyle, headerAppearance, clientSideEvents })
				if (s != null)
					s.TrackViewState();
		}

		object IStateManager.SaveViewState()
		{
			return new object[] {
				((IStateManager)this.bag).SaveViewState(), ((IStateManager)this.groups).SaveViewState(),
				Save(groupStyle), Save(itemStyle), Save(itemHoverStyle), Save(itemSelectedStyle),
				Save(buttonStyle), Save(buttonHoverStyle), Save(buttonSelectedStyle), Save(headerAppearance), Save(clientSideEvents)
			};
		}

		void IStateManager.LoadViewState(object state)
		{
			object[] a = state as object[];
			if (a == null || a.Length != 11)
				return;
			if (a[0] != null) ((IStateManager)this.bag).LoadViewState(a[0]);
			if (a[1] != null) ((IStateManager)this.groups).LoadViewState(a[1]);
			if (a[2] != null) ((IStateManager)this.DefaultGroupStyle).LoadViewState(a[2]);
			if (a[3] != null) ((IStateManager)this.DefaultItemStyle).LoadViewState(a[3]);
			if (a[4] != null) ((IStateManager)this.DefaultItemHoverStyle).LoadViewState(a[4]);
			if (a[5] != null) ((IStateManager)this.DefaultItemSelectedStyle).LoadViewState(a[5]);
			if (a[6] != null) ((IStateManager)this.DefaultGroupButtonStyle).LoadViewState(a[6]);
			if (a[7] != null) ((IStateManager)this.DefaultGroupButtonHoverStyle).LoadViewState(a[7]);
			if (a[8] != null) ((IStateManager)this.DefaultGroupButtonSelectedStyle).LoadViewState(a[8]);
			if (a[9] != null) ((IStateManager)this.DefaultGroupHeaderAppearance).LoadViewState(a[9]);
			if (a[10] != null) ((IStateManager)this.ClientSideEvents).LoadViewState(a[10]);
		}
	}
	#endregion // RenderProps

	#region Renderers
	/// <summary>
	/// Writes the bar: each group as a header button followed by its items (only the selected
	/// group's in a list bar, every expanded group's in an explorer bar). An item opens its
	/// TargetUrl in its TargetFrame and, when ItemClicked posts back, posts
	/// "{id}_{group}_Item_{item}:ItemSelected"; a group header posts "{id}_Group_{group}:GroupSelected".
	/// </summary>
	internal abstract class LbarRendererBase : Infragistics.WebUI.Shared.RendererBase
	{
		internal RenderProps rp;
		internal bool IsAppStyling;
		protected bool explorerBar;

		internal LbarRendererBase(RenderProps rp, bool explorerBar)
		{
			this.rp = rp;
			this.explorerBar = explorerBar;
		}

		/// <summary>Registers the script the bar needs (none beyond the inline handlers and the postback function).</summary>
		internal virtual void RenderGeneralJavaScript(Page page)
		{
			if (page != null && this.NeedsPostBack())
				page.ClientScript.GetPostBackEventReference(this.rp.UltraWebListbar, string.Empty);
		}

		private bool NeedsPostBack()
		{
			AutoPostBack a = this.rp.AutoPostBack;
			return a.ItemClicked || a.GroupClicked;
		}

		private static string Css(System.Web.UI.WebControls.Style s)
		{
			Style st = s as Style;
			if (st == null)
			{
				st = new Style();
				if (s != null)
					st.CopyFrom(s);
			}
			return HttpUtility.HtmlAttributeEncode(st.ToCssString());
		}

		private static Style Merge(System.Web.UI.WebControls.Style own, System.Web.UI.WebControls.Style def)
		{
			Style s = new Style();
			if (own != null)
				s.CopyFrom(own);
			if (def != null)
				s.MergeWith(def);
			return s;
		}

		private void Attr(string name, string value)
		{
			if (value == null || value.Length == 0)
				return;
			this.w(" ");
			this.w(name);
			this.w("=\"");
			this.w(value);
			this.w("\"");
		}

		private string Image(string url)
		{
			if (url == null || url.Length == 0)
				return string.Empty;
			if (url.StartsWith("~") || url.StartsWith("/") || url.IndexOf(':') > 0)
				return Infragistics.WebUI.Shared.Util.ClientScript.ResolveUrl(url, this.rp.UltraWebListbar);
			return Infragistics.WebUI.Shared.Util.ClientScript.ResolveImageDirectory(this.rp.ImageDirectory, this.rp.UltraWebListbar) + url;
		}

		public override void VisitObjects(HtmlTextWriter o)
		{
			UltraWebListbar bar = this.rp.UltraWebListbar;
			string id = bar.ClientID;
			Page page = bar.Page;
			int selectedGroup = this.rp.SelectedGroup;
			Item selectedItem = this.rp.SelectedItem;
			Style control = new Style();
			control.CopyFrom(bar.ControlStyle);
			string css = control.ToCssString();
			if (!bar.Width.IsEmpty) css += "width:" + bar.Width.ToString(CultureInfo.InvariantCulture) + ";";
			if (!bar.Height.IsEmpty) css += "height:" + bar.Height.ToString(CultureInfo.InvariantCulture) + ";";

			this.iw("<table cellspacing=\"0\" cellpadding=\"0\" id=\"");
			this.w(id);
			this.w("\"");
			this.Attr("class", bar.CssClass);
			this.Attr("style", HttpUtility.HtmlAttributeEncode(css));
			this.wl(">");
			for (int g = 0; g < this.rp.Groups.Count; g++)
			{
				Group group = this.rp.Groups[g];
				bool open = this.explorerBar ? group.Expanded : g == selectedGroup;
				string groupId = id + "_Group_" + g.ToString(CultureInfo.InvariantCulture);
				this.iw("<tr><td id=\"");
				this.w(groupId);
				this.w("\"");
				this.Attr("style", Css(Merge(open ? group.ButtonSelectedStyle : group.ButtonStyle, open ? this.rp.DefaultGroupButtonSelectedStyle : this.rp.DefaultGroupButtonStyle)));
				if (this.rp.AutoPostBack.GroupClicked && page != null)
					this.Attr("onclick", HttpUtility.HtmlAttributeEncode(page.ClientScript.GetPostBackEventReference(bar, groupId + ":GroupSelected")));
				this.w(">");
				this.w(HttpUtility.HtmlEncode(group.Text));
				this.wl("</td></tr>");
				if (!open)
					continue;
				this.iw("<tr><td");
				this.Attr("style", Css(Merge(group.GroupStyle, this.rp.DefaultGroupStyle)));
				this.wl("><table cellspacing=\"0\" cellpadding=\"0\" style=\"width:100%\">");
				for (int i = 0; i < group.Items.Count; i++)
					this.RenderItem(page, bar, id, g, i, group, group.Items[i], group.Items[i] == selectedItem);
				this.iwl("</table></td></tr>");
			}
			this.iwl("</table>");
		}

		private void RenderItem(Page page, UltraWebListbar bar, string id, int g, int i, Group group, Item item, bool selected)
		{
			string address = id + "_" + g.ToString(CultureInfo.InvariantCulture) + "_Item_" + i.ToString(CultureInfo.InvariantCulture);
			Style s = Merge(selected ? item.SelectedStyle : item.DefaultStyle, selected ? this.rp.DefaultItemSelectedStyle : this.rp.DefaultItemStyle);
			StringBuilder click = new StringBuilder();
			if (item.TargetUrl.Length > 0)
			{
				string url = HttpUtility.JavaScriptStringEncode(Infragistics.WebUI.Shared.Util.ClientScript.ResolveUrl(item.TargetUrl, bar));
				string frame = HttpUtility.JavaScriptStringEncode(item.TargetFrame);
				if (frame.Length > 0)
					click.Append("window.open('").Append(url).Append("','").Append(frame).Append("');");
				else
					click.Append("location.href='").Append(url).Append("';");
			}
			if (this.rp.AutoPostBack.ItemClicked && page != null)
				click.Append(page.ClientScript.GetPostBackEventReference(bar, address + ":ItemSelected")).Append(';');
			this.iw("<tr><td id=\"");
			this.w(address);
			this.w("\"");
			this.Attr("class", s.CssClass);
			this.Attr("style", Css(s));
			this.Attr("title", HttpUtility.HtmlAttributeEncode(item.ToolTip));
			this.Attr("onclick", HttpUtility.HtmlAttributeEncode(click.ToString()));
			string hover = item.HoverStyle.CssClass;
			if (hover.Length > 0 && s.CssClass.Length > 0)
			{
				this.Attr("onmouseover", "this.className='" + HttpUtility.HtmlAttributeEncode(hover) + "'");
				this.Attr("onmouseout", "this.className='" + HttpUtility.HtmlAttributeEncode(s.CssClass) + "'");
			}
			this.w(">");
			string img = this.Image(selected && item.SelectedImage.Length > 0 ? item.SelectedImage : item.Image);
			if (img.Length > 0)
			{
				this.w("<img alt=\"\" style=\"vertical-align:middle\" src=\"");
				this.w(HttpUtility.HtmlAttributeEncode(img));
				this.w("\" />");
				this.w(group.ImageTextAlign == ImageTextAlign.Bottom || group.ImageTextAlign == ImageTextAlign.AbsBottom ? "<br />" : "&nbsp;");
			}
			this.w(HttpUtility.HtmlEncode(item.Text));
			this.wl("</td></tr>");
		}
	}

	internal class RenderUpLevelListbar : LbarRendererBase
	{
		internal RenderUpLevelListbar(RenderProps rp) : base(rp, false) { }
	}

	internal class RenderUpLevelExplorerBar : LbarRendererBase
	{
		internal RenderUpLevelExplorerBar(RenderProps rp) : base(rp, true) { }
	}

	internal class RenderDownLevelListbarIE : LbarRendererBase
	{
		internal RenderDownLevelListbarIE(RenderProps rp) : base(rp, false) { }
	}

	internal class RenderDownLevelListbarNS : LbarRendererBase
	{
		internal RenderDownLevelListbarNS(RenderProps rp) : base(rp, false) { }
	}

	internal class RenderDownLevelExplorerBar : LbarRendererBase
	{
		internal RenderDownLevelExplorerBar(RenderProps rp) : base(rp, true) { }
	}
	#endregion // Renderers
}
