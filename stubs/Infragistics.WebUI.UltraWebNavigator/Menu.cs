// Stand-in for the UltraWebMenu of Infragistics.WebUI.UltraWebNavigator that the web app's shell
// (039 MainMenu) builds: a bar of top items whose sub-items drop down on hover (css only); an item
// opens its TargetUrl in its TargetFrame (or the menu's). Only the members the page calls.
namespace Infragistics.WebUI.UltraWebNavigator
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Globalization;
	using System.Text;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using Infragistics.WebUI.Shared;
	using Style = Infragistics.WebUI.Shared.Style;

	/// <summary>Horizontal alignment of the top items' text.</summary>
	public enum TextAlignment { NotSet = 0, Left = 1, Center = 2, Right = 3 }

	/// <summary>Effect of a sub-menu opening.</summary>
	public enum ExpandEffectType { NotSet = 0, None = 1, Shadow = 2, Fade = 3, Slide = 4 }

	/// <summary>How sub-menus open.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ExpandEffects
	{
		private Color shadowColor = Color.Empty;
		private ExpandEffectType type = ExpandEffectType.NotSet;
		public Color ShadowColor { get { return this.shadowColor; } set { this.shadowColor = value; } }
		public ExpandEffectType Type { get { return this.type; } set { this.type = value; } }
		public override string ToString() { return string.Empty; }
	}

	/// <summary>The items of a menu or of an item.</summary>
	public class Items : CollectionBase
	{
		public Item this[int index] { get { return (Item)this.InnerList[index]; } }
		public int Add(Item item) { return this.InnerList.Add(item); }
		public Item Add(string text) { Item i = new Item(); i.Text = text; this.InnerList.Add(i); return i; }
	}

	/// <summary>A menu item (or a separator).</summary>
	public class Item
	{
		private Items items = new Items();
		private Style style;
		private string text = string.Empty, targetUrl = string.Empty, targetFrame = string.Empty, imageUrl = string.Empty, hoverClass = string.Empty;
		private bool separator;

		public string Text { get { return this.text; } set { this.text = value == null ? string.Empty : value; } }
		public string TargetUrl { get { return this.targetUrl; } set { this.targetUrl = value == null ? string.Empty : value; } }
		public string TargetFrame { get { return this.targetFrame; } set { this.targetFrame = value == null ? string.Empty : value; } }
		public string ImageUrl { get { return this.imageUrl; } set { this.imageUrl = value == null ? string.Empty : value; } }
		/// <summary>Css class of the item under the mouse.</summary>
		public string HoverClass { get { return this.hoverClass; } set { this.hoverClass = value == null ? string.Empty : value; } }
		public bool Separator { get { return this.separator; } set { this.separator = value; } }
		public Items Items { get { return this.items; } }
		public Style Style { get { if (this.style == null) this.style = new Style(); return this.style; } }
		/// <summary>The item's style (the same object as Style).</summary>
		public Style Styles { get { return this.Style; } }
	}

	/// <summary>A drop-down menu bar.</summary>
	[ToolboxData("<{0}:UltraWebMenu runat=server></{0}:UltraWebMenu>"), ParseChildren(true), PersistChildren(false)]
	public class UltraWebMenu : WebControl
	{
		private Items items = new Items();
		private Style islandStyle = new Style(), itemStyle = new Style(), hoverItemStyle = new Style(), disabledStyle = new Style(), separatorStyle = new Style(), topSelectedStyle = new Style();
		private ExpandEffects expandEffects = new ExpandEffects();

		public UltraWebMenu() : base(HtmlTextWriterTag.Div) { }

		private object Get(string key, object def) { object o = this.ViewState[key]; return o == null ? def : o; }

		public Items Items { get { return this.items; } }
		public Style IslandStyle { get { return this.islandStyle; } }
		public Style ItemStyle { get { return this.itemStyle; } }
		public Style HoverItemStyle { get { return this.hoverItemStyle; } }
		public Style DisabledStyle { get { return this.disabledStyle; } }
		public Style SeparatorStyle { get { return this.separatorStyle; } }
		public Style TopSelectedStyle { get { return this.topSelectedStyle; } }
		public ExpandEffects ExpandEffects { get { return this.expandEffects; } }
		public string ImageDirectory { get { return (string)Get("ImageDirectory", string.Empty); } set { this.ViewState["ImageDirectory"] = value; } }
		public string FileUrl { get { return (string)Get("FileUrl", string.Empty); } set { this.ViewState["FileUrl"] = value; } }
		public string TargetUrl { get { return (string)Get("TargetUrl", string.Empty); } set { this.ViewState["TargetUrl"] = value; } }
		public string TargetFrame { get { return (string)Get("TargetFrame", string.Empty); } set { this.ViewState["TargetFrame"] = value; } }
		public Cursors Cursor { get { return (Cursors)Get("Cursor", Cursors.NotSet); } set { this.ViewState["Cursor"] = value; } }
		/// <summary>Alignment of the top items (the control's spelling).</summary>
		public TextAlignment TopAligment { get { return (TextAlignment)Get("TopAligment", TextAlignment.NotSet); } set { this.ViewState["TopAligment"] = value; } }

		private string Url(string url)
		{
			if (url == null || url.Length == 0)
				return string.Empty;
			if (url.StartsWith("~") || url.StartsWith("/") || url.IndexOf(':') > 0)
				return Infragistics.WebUI.Shared.Util.ClientScript.ResolveUrl(url, this);
			return Infragistics.WebUI.Shared.Util.ClientScript.ResolveImageDirectory(this.ImageDirectory, this) + url;
		}

		private string Click(Item item)
		{
			if (item.TargetUrl.Length == 0)
				return string.Empty;
			string url = HttpUtility.JavaScriptStringEncode(Infragistics.WebUI.Shared.Util.ClientScript.ResolveUrl(item.TargetUrl, this));
			string frame = item.TargetFrame.Length > 0 ? item.TargetFrame : this.TargetFrame;
			if (frame.Length == 0)
				return "location.href='" + url + "';";
			return "window.open('" + url + "','" + HttpUtility.JavaScriptStringEncode(frame) + "');";
		}

		private static object SaveItems(Items list)
		{
			object[] a = new object[list.Count];
			for (int i = 0; i < a.Length; i++)
			{
				Item it = list[i];
				a[i] = new object[] { it.Text, it.TargetUrl, it.TargetFrame, it.ImageUrl, it.HoverClass, it.Separator, it.Items.Count > 0 ? SaveItems(it.Items) : null };
			}
			return a;
		}

		private static void LoadItems(Items list, object[] a)
		{
			foreach (object[] s in a)
			{
				Item it = new Item();
				it.Text = (string)s[0];
				it.TargetUrl = (string)s[1];
				it.TargetFrame = (string)s[2];
				it.ImageUrl = (string)s[3];
				it.HoverClass = (string)s[4];
				it.Separator = (bool)s[5];
				if (s[6] != null)
					LoadItems(it.Items, (object[])s[6]);
				list.Add(it);
			}
		}

		/// <summary>The control's state and its items, so items made on the first request come back on a postback.</summary>
		protected override object SaveViewState()
		{
			return new Pair(base.SaveViewState(), this.items.Count > 0 ? SaveItems(this.items) : null);
		}

		protected override void LoadViewState(object savedState)
		{
			Pair p = savedState as Pair;
			if (p == null)
			{
				base.LoadViewState(savedState);
				return;
			}
			base.LoadViewState(p.First);
			if (p.Second != null && this.items.Count == 0)
				LoadItems(this.items, (object[])p.Second);
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			string id = this.ClientID;
			string shadow = this.expandEffects.Type == ExpandEffectType.Shadow ? "box-shadow:3px 3px 3px " + (this.expandEffects.ShadowColor.IsEmpty ? "gray" : ColorTranslator.ToHtml(this.expandEffects.ShadowColor)) + ";" : string.Empty;
			writer.Write("<style type=\"text/css\">");
			writer.Write("#" + id + " ul{list-style:none;margin:0;padding:0;}");
			writer.Write("#" + id + " li{position:relative;}");
			writer.Write("#" + id + " > ul > li{display:inline-block;" + this.itemStyle.ToCssString() + "}");
			writer.Write("#" + id + " li ul{display:none;position:absolute;left:0;top:100%;z-index:1000;min-width:160px;" + this.islandStyle.ToCssString() + shadow + "}");
			writer.Write("#" + id + " li ul li ul{left:100%;top:0;}");
			writer.Write("#" + id + " li:hover > ul{display:block;}");
			writer.Write("#" + id + " li li{" + this.itemStyle.ToCssString() + "}");
			writer.Write("#" + id + " li:hover{" + this.hoverItemStyle.ToCssString() + "}");
			writer.Write("#" + id + " > ul > li:hover{" + this.topSelectedStyle.ToCssString() + "}");
			writer.Write("#" + id + " li.igsep{" + this.separatorStyle.ToCssString() + "}");
			writer.WriteLine("</style>");
			string align = this.TopAligment == TextAlignment.NotSet ? string.Empty : " style=\"text-align:" + this.TopAligment.ToString().ToLowerInvariant() + "\"";
			writer.Write("<ul" + align + ">");
			foreach (Item item in this.items)
				this.RenderItem(writer, item);
			writer.WriteLine("</ul>");
		}

		private void RenderItem(HtmlTextWriter writer, Item item)
		{
			if (item.Separator)
			{
				writer.Write("<li class=\"igsep\">&nbsp;</li>");
				return;
			}
			writer.Write("<li");
			string css = item.Style.ToCssString();
			if (css.Length > 0)
				writer.Write(" style=\"" + HttpUtility.HtmlAttributeEncode(css) + "\"");
			if (item.HoverClass.Length > 0)
				writer.Write(" onmouseover=\"this.className='" + HttpUtility.HtmlAttributeEncode(item.HoverClass) + "'\" onmouseout=\"this.className=''\"");
			string click = this.Click(item);
			if (click.Length > 0)
				writer.Write(" onclick=\"" + HttpUtility.HtmlAttributeEncode(click) + "event.cancelBubble=true;if(event.stopPropagation)event.stopPropagation();\"");
			writer.Write(">");
			string img = this.Url(item.ImageUrl);
			if (img.Length > 0)
				writer.Write("<img alt=\"\" style=\"vertical-align:middle\" src=\"" + HttpUtility.HtmlAttributeEncode(img) + "\" />&nbsp;");
			writer.Write(HttpUtility.HtmlEncode(item.Text));
			if (item.Items.Count > 0)
			{
				writer.Write("<ul>");
				foreach (Item sub in item.Items)
					this.RenderItem(writer, sub);
				writer.Write("</ul>");
			}
			writer.Write("</li>");
		}
	}
}
