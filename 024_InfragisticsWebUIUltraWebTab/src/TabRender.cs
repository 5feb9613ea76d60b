namespace Infragistics.WebUI.UltraWebTab
{
	using System;
	using System.Collections;
	using System.Globalization;
	using System.Text;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using Style = Infragistics.WebUI.Shared.Style;

	#region RenderProps
	/// <summary>
	/// The settings of one UltraWebTab that its renderers read: kept in the control's view state, the
	/// styles and the tab list saved with it (SaveState/LoadState).
	/// </summary>
	internal class RenderProps
	{
		internal UltraWebTab owner;
		internal string htmlID = string.Empty;
		internal string cssID = string.Empty;
		internal string formID = string.Empty;
		internal string postMethod;
		internal bool doPostBack;
		internal bool oldPane;
		internal int selectedIndex;
		internal Style defaultTabStyle, hoverTabStyle, selectedTabStyle, disabledTabStyle, defaultTabSeparatorStyle;
		internal RoundedImage roundedImage;
		internal ClientSideEvents clientSideEvents;
		internal ScrollButtons scrollButtons;
		private Style controlStyle;
		private Tabs tabs;
		private bool tracking;

		internal RenderProps(UltraWebTab owner)
		{
			this.owner = owner;
		}

		internal StateBag ViewState { get { return this.owner.GetBag(); } }

		internal bool IsTrackingViewState { get { return this.tracking; } }

		private object Get(string key, object def) { object o = this.ViewState[key]; return o == null ? def : o; }

		internal Tabs Tabs { get { if (this.tabs == null) this.tabs = new Tabs(); return this.tabs; } }

		internal Style ControlStyle { get { if (this.controlStyle == null) this.controlStyle = new Style(this.ViewState); return this.controlStyle; } }

		internal Style DefaultTabStyle { get { if (defaultTabStyle == null) defaultTabStyle = new Style(); return defaultTabStyle; } set { defaultTabStyle = value; } }
		internal Style HoverTabStyle { get { if (hoverTabStyle == null) hoverTabStyle = new Style(); return hoverTabStyle; } set { hoverTabStyle = value; } }
		internal Style SelectedTabStyle { get { if (selectedTabStyle == null) selectedTabStyle = new Style(); return selectedTabStyle; } set { selectedTabStyle = value; } }
		internal Style DisabledTabStyle { get { if (disabledTabStyle == null) disabledTabStyle = new Style(); return disabledTabStyle; } set { disabledTabStyle = value; } }
		internal Style DefaultTabSeparatorStyle { get { if (defaultTabSeparatorStyle == null) defaultTabSeparatorStyle = new Style(); return defaultTabSeparatorStyle; } set { defaultTabSeparatorStyle = value; } }

		internal RoundedImage RoundedImage
		{
			get { if (roundedImage == null) roundedImage = new RoundedImage(); return roundedImage; }
			set { roundedImage = value; }
		}

		internal ClientSideEvents ClientSideEvents
		{
			get { if (clientSideEvents == null) clientSideEvents = new ClientSideEvents(this.tracking); return clientSideEvents; }
			set { clientSideEvents = value; }
		}

		internal ScrollButtons ScrollButtons
		{
			get { if (scrollButtons == null) scrollButtons = new ScrollButtons(this); return scrollButtons; }
		}

		internal TabOrientation TabOrientation { get { return (TabOrientation)Get("TabOrient", TabOrientation.TopLeft); } set { ViewState["TabOrient"] = value; } }
		internal TextOrientation TextOrientation { get { return (TextOrientation)Get("TextOrient", TextOrientation.Horizontal); } set { ViewState["TextOrient"] = value; } }
		internal DisplayMode DisplayMode { get { return (DisplayMode)Get("DisplayMode", DisplayMode.SingleRow); } set { ViewState["DisplayMode"] = value; } }
		internal BrowserTarget BrowserTarget { get { return (BrowserTarget)Get("BrowserTarget", BrowserTarget.Auto); } set { ViewState["BrowserTarget"] = value; } }
		internal bool ThreeDEffect { get { return (bool)Get("ThreeD", true); } set { ViewState["ThreeD"] = value; } }
		internal bool Section508Compliant { get { return (bool)Get("508", false); } set { ViewState["508"] = value; } }
		internal bool LoadAllTargetUrls { get { return (bool)Get("LoadAllUrls", false); } set { ViewState["LoadAllUrls"] = value; } }
		internal bool FixedLayout { get { return (bool)Get("FixedLayout", false); } set { ViewState["FixedLayout"] = value; } }
		internal bool DynamicTabs { get { return (bool)Get("DynamicTabs", false); } set { ViewState["DynamicTabs"] = value; } }
		internal int BarHeight { get { return (int)Get("BarHeight", 0); } set { ViewState["BarHeight"] = value; } }
		internal int SpaceOnLeft { get { return (int)Get("SpaceLeft", 0); } set { ViewState["SpaceLeft"] = value; } }
		internal int SpaceOnRight { get { return (int)Get("SpaceRight", 0); } set { ViewState["SpaceRight"] = value; } }
		internal string ImageDirectory { get { return (string)Get("ImageDir", string.Empty); } set { ViewState["ImageDir"] = value == null ? string.Empty : value; } }
		internal string JavaScript { get { return (string)Get("JS", string.Empty); } set { ViewState["JS"] = value == null ? string.Empty : value; } }

		/// <summary>Index of the selected Tab (separators not counted).</summary>
		internal int SelectedIndex
		{
			get { return this.selectedIndex; }
			set { this.selectedIndex = value; }
		}

		/// <summary>Collection index of the selected Tab.</summary>
		internal int SelectedIndexAbsolute
		{
			get { return this.Tabs.ConvertTabIndexToCollectionIndex(this.selectedIndex); }
		}

		internal Tab SelectedTabReference
		{
			get { return this.Tabs.GetTab(this.selectedIndex); }
		}

		internal void UpdateDesigner(string propertyName)
		{
			Infragistics.WebUI.Shared.Style.UpdateDesigner(this.owner, propertyName);
		}

		internal void TrackState()
		{
			this.tracking = true;
			if (this.clientSideEvents != null)
				((IStateManager)this.clientSideEvents).TrackViewState();
		}

		private static object SaveStyle(Style s) { return s == null ? null : ((IStateManager)s).SaveViewState(); }

		private static Style LoadStyle(object state)
		{
			if (state == null)
				return null;
			Style s = new Style();
			((IStateManager)s).LoadViewState(state);
			return s;
		}

		/// <summary>The control's view state with the styles, events, selected tab and the tab list.</summary>
		internal object SaveState(object baseState)
		{
			ArrayList list = new ArrayList();
			foreach (TabItem item in this.Tabs)
			{
				Tab tab = item as Tab;
				list.Add(new object[] { tab != null, item.Text, item.Key, item.Tooltip, item.NextRow, tab == null ? string.Empty : tab.TargetUrl });
			}
			foreach (Style s in new Style[] { defaultTabStyle, hoverTabStyle, selectedTabStyle, disabledTabStyle, defaultTabSeparatorStyle })
				if (s != null)
					((IStateManager)s).TrackViewState();
			return new object[] {
				baseState, this.selectedIndex, list.ToArray(),
				SaveStyle(defaultTabStyle), SaveStyle(hoverTabStyle), SaveStyle(selectedTabStyle), SaveStyle(disabledTabStyle), SaveStyle(defaultTabSeparatorStyle),
				this.clientSideEvents == null ? null : ((IStateManager)this.clientSideEvents).SaveViewState()
			};
		}

		/// <summary>Restores what SaveState kept; returns the control's own view state. Tabs already made by the page stay.</summary>
		internal object LoadState(object savedState)
		{
			object[] a = savedState as object[];
			if (a == null || a.Length != 9)
				return savedState;
			this.selectedIndex = (int)a[1];
			if (this.Tabs.Count == 0 && a[2] is object[])
			{
				foreach (object[] t in (object[])a[2])
				{
					TabItem item = (bool)t[0] ? (TabItem)new Tab() : new TabSeparator();
					item.Text = (string)t[1];
					item.Key = (string)t[2];
					item.Tooltip = (string)t[3];
					item.NextRow = (bool)t[4];
					if (item is Tab)
						((Tab)item).TargetUrl = (string)t[5];
					this.Tabs.Add(item);
				}
			}
			if (a[3] != null) defaultTabStyle = LoadStyle(a[3]);
			if (a[4] != null) hoverTabStyle = LoadStyle(a[4]);
			if (a[5] != null) selectedTabStyle = LoadStyle(a[5]);
			if (a[6] != null) disabledTabStyle = LoadStyle(a[6]);
			if (a[7] != null) defaultTabSeparatorStyle = LoadStyle(a[7]);
			if (a[8] != null)
				((IStateManager)this.ClientSideEvents).LoadViewState(a[8]);
			return a[0];
		}
	}
	#endregion // RenderProps

	#region RendererBase
	/// <summary>
	/// Writes the tab strip: a row of tab cells, then the content pane of each tab (the selected one
	/// shown), and the hidden field named htmlID that posts the selected tab index back.
	/// </summary>
	internal abstract class RendererBase : Infragistics.WebUI.Shared.RendererBase
	{
		internal RenderProps rp;
		// 0 tabs on top, 1 tabs at the bottom (TabOrientation / 2 for the horizontal ones)
		internal int orient;
		// 1 when RoundedImage draws the tabs
		internal int rounded;
		// number of scroll button styles written
		internal int buttonStyles;
		internal bool upLevel;
		private Style tabStyle, hoverStyle, selectedStyle, disabledStyle, separatorStyle;

		internal RendererBase(RenderProps rp, bool upLevel)
		{
			this.rp = rp;
			this.upLevel = upLevel;
		}

		/// <summary>Merges the tab styles with the control's font and colours.</summary>
		internal void InitStyles()
		{
			this.orient = ((int)this.rp.TabOrientation) / 2 == 1 ? 1 : 0;
			this.rounded = this.rp.RoundedImage.IsEmpty ? 0 : 1;
			this.tabStyle = new Style(false);
			this.tabStyle.CopyFrom(this.rp.DefaultTabStyle);
			this.tabStyle.Font.MergeWith(this.rp.owner.Font);
			this.hoverStyle = new Style(false);
			this.hoverStyle.CopyFrom(this.tabStyle);
			this.hoverStyle.CopyFrom(this.rp.HoverTabStyle);
			this.selectedStyle = new Style(false);
			this.selectedStyle.CopyFrom(this.tabStyle);
			this.selectedStyle.CopyFrom(this.rp.SelectedTabStyle);
			this.disabledStyle = new Style(false);
			this.disabledStyle.CopyFrom(this.tabStyle);
			this.disabledStyle.CopyFrom(this.rp.DisabledTabStyle);
			this.separatorStyle = new Style(false);
			this.separatorStyle.CopyFrom(this.rp.DefaultTabSeparatorStyle);
		}

		/// <summary>An image url resolved against the image directory (or dir when given).</summary>
		internal string ImagePath(string img, string dir)
		{
			if (img == null || img.Length == 0)
				return string.Empty;
			if (img.StartsWith("~") || img.StartsWith("/") || img.IndexOf(':') > 0)
				return Infragistics.WebUI.Shared.Util.ClientScript.ResolveUrl(img, this.rp.owner);
			return Infragistics.WebUI.Shared.Util.ClientScript.ResolveImageDirectory(dir != null ? dir : this.rp.ImageDirectory, this.rp.owner) + img;
		}

		private string Css(Style s, string image)
		{
			string css = s.ToCssString();
			if (image != null && image.Length > 0)
				css += "background-image:url(" + this.ImagePath(image, null) + ");background-repeat:no-repeat;";
			return HttpUtility.HtmlAttributeEncode(css);
		}

		public override void VisitObjects(HtmlTextWriter o)
		{
			if (this.tabStyle == null)
				this.InitStyles();
			UltraWebTab owner = this.rp.owner;
			string id = this.rp.htmlID.Length > 0 ? this.rp.htmlID : owner.ClientID;
			int selected = this.rp.SelectedIndex;
			Style control = new Style(false);
			control.CopyFrom(owner.ControlStyle);
			string ctl = control.ToCssString();
			if (!owner.Width.IsEmpty) ctl += "width:" + owner.Width.ToString(CultureInfo.InvariantCulture) + ";";

			this.iw("<table cellspacing=\"0\" cellpadding=\"0\" id=\"");
			this.w(id);
			this.w("\"");
			if (owner.CssClass.Length > 0) { this.w(" class=\""); this.w(owner.CssClass); this.w("\""); }
			if (ctl.Length > 0) { this.w(" style=\""); this.w(HttpUtility.HtmlAttributeEncode(ctl)); this.w("\""); }
			this.wl(">");
			if (this.orient == 1)
				this.WritePanes(o, id, selected);
			this.WriteTabRow(id, selected);
			if (this.orient != 1)
				this.WritePanes(o, id, selected);
			this.iwl("</table>");
			this.iw("<input type=\"hidden\" name=\"");
			this.w(id);
			this.w("\" id=\"");
			this.w(id);
			this.w("_hidden\" value=\"");
			this.w(selected.ToString(CultureInfo.InvariantCulture));
			this.wl("\" />");
			if (this.upLevel)
				this.WriteInitScript(id, selected);
		}

		private void WriteTabRow(string id, int selected)
		{
			RoundedImage ri = this.rp.RoundedImage;
			this.iwl("<tr><td><table cellspacing=\"0\" cellpadding=\"0\"><tr>");
			int tabIndex = -1;
			foreach (TabItem item in this.rp.Tabs)
			{
				Tab tab = item as Tab;
				if (tab == null)
				{
					this.iw("<td style=\"");
					this.w(this.Css(this.separatorStyle, null));
					this.wl("\">&nbsp;</td>");
					continue;
				}
				tabIndex++;
				if (!tab.Visible)
					continue;
				bool isSelected = tabIndex == selected;
				Style s = !tab.Enabled ? this.disabledStyle : isSelected ? this.selectedStyle : this.tabStyle;
				if (isSelected && tab.selectedStyle != null) { s = new Style(false); s.CopyFrom(this.selectedStyle); s.CopyFrom(tab.selectedStyle); }
				else if (!isSelected && tab.style != null) { s = new Style(false); s.CopyFrom(this.tabStyle); s.CopyFrom(tab.style); }
				string img = !tab.Enabled ? ri.DisabledImage : isSelected ? ri.SelectedImage : ri.NormalImage;
				this.iw("<td id=\"");
				this.w(id + "_td" + tabIndex.ToString(CultureInfo.InvariantCulture));
				this.w("\" style=\"");
				this.w(this.Css(s, img));
				this.w("white-space:nowrap;\"");
				if (tab.Tooltip.Length > 0) { this.w(" title=\""); this.w(HttpUtility.HtmlAttributeEncode(tab.Tooltip)); this.w("\""); }
				if (tab.Enabled)
				{
					this.w(" onclick=\"igtab_selectTab('");
					this.w(id);
					this.w("',");
					this.w(tabIndex.ToString(CultureInfo.InvariantCulture));
					this.w(",event)\"");
				}
				this.w(">");
				this.w(HttpUtility.HtmlEncode(tab.Text));
				this.wl("</td>");
			}
			this.iwl("</tr></table></td></tr>");
		}

		private void WritePanes(HtmlTextWriter o, string id, int selected)
		{
			this.iwl("<tr><td>");
			int tabIndex = -1;
			foreach (TabItem item in this.rp.Tabs)
			{
				Tab tab = item as Tab;
				if (tab == null)
					continue;
				tabIndex++;
				this.iw("<div id=\"");
				this.w(id + "_div" + tabIndex.ToString(CultureInfo.InvariantCulture));
				this.w("\"");
				if (tabIndex != selected)
					this.w(" style=\"display:none\"");
				this.wl(">");
				if (tab.TargetUrl.Length > 0)
				{
					this.iw("<iframe frameborder=\"0\" style=\"width:100%;height:100%\" src=\"");
					this.w(HttpUtility.HtmlAttributeEncode(Infragistics.WebUI.Shared.Util.ClientScript.ResolveUrl(tab.TargetUrl, this.rp.owner)));
					this.w("\" title=\"");
					this.w(HttpUtility.HtmlAttributeEncode(tab.FrameTitle));
					this.wl("\"></iframe>");
				}
				else if (tab.ContentPane.Parent != null)
					tab.ContentPane.RenderControl(o);
				this.iwl("</div>");
			}
			this.iwl("</td></tr>");
		}

		/// <summary>Gives the client script (igtab_*) the tabs, the selected one and the handlers.</summary>
		private void WriteInitScript(string id, int selected)
		{
			StringBuilder keys = new StringBuilder();
			foreach (TabItem item in this.rp.Tabs)
			{
				if (!(item is Tab))
					continue;
				if (keys.Length > 0)
					keys.Append(',');
				keys.Append('\'').Append(HttpUtility.JavaScriptStringEncode(item.Key)).Append('\'');
			}
			ClientSideEvents ev = this.rp.ClientSideEvents;
			this.iw("<script type=\"text/javascript\">igtab_init('");
			this.w(id);
			this.w("',[");
			this.w(keys.ToString());
			this.w("],");
			this.w(selected.ToString(CultureInfo.InvariantCulture));
			this.w(",'");
			this.w(HttpUtility.JavaScriptStringEncode(ev.AfterSelectedTabChange));
			this.w("','");
			this.w(HttpUtility.JavaScriptStringEncode(this.rp.doPostBack && this.rp.postMethod != null ? this.rp.postMethod : string.Empty));
			this.wl("');</script>");
		}
	}

	/// <summary>Renderer for script-capable browsers: tabs switch in the page (ig_webtab.js).</summary>
	internal class DhtmlRenderer : RendererBase
	{
		internal DhtmlRenderer(RenderProps rp) : base(rp, true)
		{
		}

		/// <summary>Adds the tab strip's css rules (by id) to the page's shared style block.</summary>
		internal void AppendStyles(StringBuilder str)
		{
			string css = this.rp.DefaultTabStyle.ToCssString();
			if (css.Length > 0)
				str.Append('#').Append(this.rp.htmlID).Append(" td{").Append(css).Append('}');
		}
	}

	/// <summary>Renderer for browsers without script: a tab click posts back.</summary>
	internal class DownLevelRenderer : RendererBase
	{
		internal DownLevelRenderer(RenderProps rp) : base(rp, false)
		{
		}
	}
	#endregion // RendererBase
}
