namespace Infragistics.WebUI.UltraWebToolbar
{
	using System;
	using System.Collections;
	using System.Collections.Specialized;
	using System.ComponentModel;
	using System.Drawing;
	using System.Globalization;
	using System.Text;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using Infragistics.WebUI.Shared;
	using Infragistics.WebUI.WebControls;

	#region Names, enums, interfaces
	internal sealed class AssemblyRef
	{
		private const string AssemblyVersionString = "Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";
		public const string DESIGN = "Pelvalio.WebUI.Design.v8.3, " + AssemblyVersionString;
	}

	/// <summary>Type names of the design-time editors the toolbar's properties name.</summary>
	internal sealed class UITypeEditors
	{
		public const string FilePath = "Infragistics.WebUI.Design.FilePathUIEditor, " + AssemblyRef.DESIGN;
		public const string StyleEditor = "Infragistics.WebUI.Design.StyleEditor, " + AssemblyRef.DESIGN;
	}

	/// <summary>Horizontal alignment of an item's text.</summary>
	public enum TextAlign { NotSet = 0, Left = 1, Center = 2, Right = 3, Justify = 4 }

	/// <summary>State of a pending server event of the toolbar or an item.</summary>
	public enum PostChange { Noop = 0, Off = 1, On = 2, Selecting = 3, Deselecting = 4 }

	/// <summary>When a toggle button opens its TargetURL.</summary>
	public enum TargetUrlTriggerMode { OnClick = 0, OnToggleSelectOn = 1, OnToggleSelectOff = 2 }

	/// <summary>A toolbar item that is a button (or wraps one).</summary>
	public interface ITBarButton
	{
		TBarButton Button { get; }
	}

	/// <summary>Creates the buttons of a toolbar (its own button type).</summary>
	public interface IButtonFactory
	{
		ITBarButton Create();
	}

	/// <summary>Tells which image urls of a button were given explicitly.</summary>
	public interface IButtonImagePropertySpecifiedFlagProvider
	{
		bool IsDefaultImageSpecified { get; }
		bool IsSelectedImageSpecified { get; }
		bool IsHoverImageSpecified { get; }
		bool IsDisabledImageSpecified { get; }
	}

	/// <summary>Supplies the images of a button in place of its own image properties.</summary>
	public interface IButtonImagePropertyProvider
	{
		bool RequiresChangeIndicators { get; }
		IButtonImagePropertySpecifiedFlagProvider SpecifiedFlags { get; set; }
		string GetDefaultImage();
		string GetSelectedImage();
		string GetHoverImage();
		string GetDisabledImage();
	}

	/// <summary>A button that renders more name/value pairs (name, value, name, value...) as attributes of its element.</summary>
	public interface IRenderExtraButtonProps : System.Collections.IEnumerable
	{
	}

	/// <summary>Data of a button event: the button and what the event carries with it (a nav button's step).</summary>
	public class ButtonEvent : EventArgs
	{
		private TBarButton button;
		private object argument;
		public ButtonEvent(TBarButton button) { this.button = button; }
		public ButtonEvent(TBarButton button, object argument) { this.button = button; this.argument = argument; }
		public TBarButton Button { get { return this.button; } }
		public object Argument { get { return this.argument; } }
	}

	/// <summary>Data of a button's coming visibility change; Cancel keeps the button as it is.</summary>
	public class VisibleChangingEvent : EventArgs
	{
		private TBarButton button;
		private bool newValue;
		private bool cancel;
		public VisibleChangingEvent(TBarButton button, bool newValue) { this.button = button; this.newValue = newValue; }
		public TBarButton Button { get { return this.button; } }
		public bool NewValue { get { return this.newValue; } }
		public bool Cancel { get { return this.cancel; } set { this.cancel = value; } }
	}
	#endregion

	#region Style
	/// <summary>The style of the toolbar and its items: the shared style with the toolbar's text alignment.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Style : Infragistics.WebUI.Shared.Style
	{
		private TextAlign textAlign = TextAlign.NotSet;

		public Style() { }

		[DefaultValue(TextAlign.NotSet), NotifyParentProperty(true)]
		public new TextAlign TextAlign
		{
			get { return this.textAlign; }
			set
			{
				this.textAlign = value;
				base.TextAlign = value == TextAlign.Left ? HorizontalAlign.Left : value == TextAlign.Center ? HorizontalAlign.Center
					: value == TextAlign.Right ? HorizontalAlign.Right : value == TextAlign.Justify ? HorizontalAlign.Justify : HorizontalAlign.NotSet;
			}
		}

		/// <summary>Takes the values of s this style lacks; the text alignment too when withAlign is true.</summary>
		public void MergeWith(System.Web.UI.WebControls.Style s, bool withAlign)
		{
			base.MergeWith(s);
			Style t = s as Style;
			if (withAlign && t != null && this.textAlign == TextAlign.NotSet)
				this.TextAlign = t.textAlign;
		}

		public override void MergeWith(System.Web.UI.WebControls.Style s)
		{
			this.MergeWith(s, true);
		}
	}
	#endregion

	#region ButtonImageUrls
	/// <summary>The image urls of a button (as the list bar's ItemImageUrls).</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ButtonImageUrls : IStateManager
	{
		private bool tracking;
		private SimpleImage defaultImage, selectedImage, hoverImage, disabledImage;

		public ButtonImageUrls() { }

		public ButtonImageUrls(bool isTrackingViewState) { this.tracking = isTrackingViewState; }

		private SimpleImage Make()
		{
			SimpleImage i = new SimpleImage(null);
			if (this.tracking)
				((IStateManager)i).TrackViewState();
			return i;
		}

		[NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SimpleImage DefaultImage { get { if (defaultImage == null) defaultImage = Make(); return defaultImage; } }
		[NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SimpleImage SelectedImage { get { if (selectedImage == null) selectedImage = Make(); return selectedImage; } }
		[NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SimpleImage HoverImage { get { if (hoverImage == null) hoverImage = Make(); return hoverImage; } }
		[NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SimpleImage DisabledImage { get { if (disabledImage == null) disabledImage = Make(); return disabledImage; } }

		private SimpleImage[] All { get { return new SimpleImage[] { defaultImage, selectedImage, hoverImage, disabledImage }; } }

		public override string ToString() { return string.Empty; }

		bool IStateManager.IsTrackingViewState { get { return this.tracking; } }

		void IStateManager.TrackViewState()
		{
			this.tracking = true;
			foreach (SimpleImage i in this.All)
				if (i != null)
					((IStateManager)i).TrackViewState();
		}

		object IStateManager.SaveViewState()
		{
			SimpleImage[] all = this.All;
			object[] s = new object[all.Length];
			bool any = false;
			for (int i = 0; i < all.Length; i++)
			{
				s[i] = all[i] == null ? null : ((IStateManager)all[i]).SaveViewState();
				any |= s[i] != null;
			}
			return any ? s : null;
		}

		void IStateManager.LoadViewState(object state)
		{
			object[] s = state as object[];
			if (s == null || s.Length != 4)
				return;
			if (s[0] != null) ((IStateManager)this.DefaultImage).LoadViewState(s[0]);
			if (s[1] != null) ((IStateManager)this.SelectedImage).LoadViewState(s[1]);
			if (s[2] != null) ((IStateManager)this.HoverImage).LoadViewState(s[2]);
			if (s[3] != null) ((IStateManager)this.DisabledImage).LoadViewState(s[3]);
		}
	}
	#endregion

	#region Collections
	/// <summary>The items of a toolbar (buttons, separators, labels, groups, custom controls).</summary>
	public class ToolbarItems : KeyedObjectCollectionBase
	{
		private object owner;

		internal ToolbarItems(object owner)
		{
			this.owner = owner;
		}

		public override bool AllowDuplicateKeys { get { return true; } }

		public object this[int index] { get { return this.List[index]; } }

		public int Add(TBObject item)
		{
			item.parent = this.owner;
			return this.InternalAdd(item);
		}

		public int Add(TBCustom item)
		{
			return this.InternalAdd(item);
		}

		/// <summary>The button with the given key, or null when no button has it.</summary>
		public TBarButton FromKeyButton(string key)
		{
			int index = this.IndexOf(key);
			return index < 0 ? null : this.List[index] as TBarButton;
		}

		/// <summary>The button item with the given key, or null when no button item has it.</summary>
		public ITBarButton FromKeyIButton(string key)
		{
			int index = this.IndexOf(key);
			return index < 0 ? null : this.List[index] as ITBarButton;
		}

		public void Insert(int index, TBObject item)
		{
			item.parent = this.owner;
			this.InternalInsert(index, item);
		}

		public void Remove(object item)
		{
			IKeyedObject k = item as IKeyedObject;
			if (k != null)
				this.InternalRemove(k);
		}

		public void Clear()
		{
			this.InternalClear();
		}

		/// <summary>Position of an item (its number in the item ids).</summary>
		public int Index(object item)
		{
			return this.List.IndexOf(item);
		}

		/// <summary>Points the items back at their owner (after loading).</summary>
		internal void setReferences(object owner)
		{
			this.owner = owner;
			foreach (object o in this.List)
			{
				TBObject t = o as TBObject;
				if (t != null)
					t.parent = owner;
			}
		}

		internal void InitializeLifetime(int stage)
		{
			foreach (object o in this.List)
			{
				TBObject t = o as TBObject;
				if (t != null)
					t.InitializeLifetime(stage);
			}
		}
	}

	/// <summary>The buttons of a TBButtonGroup.</summary>
	public class CheckItems : ToolbarItems
	{
		internal CheckItems(TBButtonGroup group) : base(group) { }

		public new TBarButton this[int index] { get { return (TBarButton)base[index]; } }
	}
	#endregion

	#region RenderProps and renderer
	/// <summary>The settings of a toolbar that its renderer and items read.</summary>
	internal class RenderProps
	{
		private UltraWebToolbar owner;

		internal RenderProps(UltraWebToolbar owner) { this.owner = owner; }

		internal string ImageDirectory
		{
			get { object o = this.owner.GetBag()["ImageDirectory"]; return o is string ? (string)o : string.Empty; }
			set { this.owner.GetBag()["ImageDirectory"] = value == null ? string.Empty : value; }
		}
	}

	/// <summary>
	/// Writes a toolbar: a style block with the css classes of the toolbar and of its items (the items'
	/// own WriteStyles), then one table row of item cells. A button opens its TargetURL in its
	/// TargetFrame, or posts back "Item_n" when it has none.
	/// </summary>
	public class ToolBarRendererBase : RendererBase
	{
		internal UltraWebToolbar toolbar;

		/// <summary>True while a button's own style is written.</summary>
		public bool IsRenderingButton;

		internal ToolBarRendererBase(UltraWebToolbar toolbar)
		{
			this.toolbar = toolbar;
		}

		/// <summary>The css text of a style; a background image is looked up in imagebase.</summary>
		public string writeStyles(System.Web.UI.WebControls.Style style, string newline, string imagebase)
		{
			Infragistics.WebUI.Shared.Style s = style as Infragistics.WebUI.Shared.Style;
			if (s == null)
			{
				s = new Infragistics.WebUI.Shared.Style();
				if (style != null)
					s.CopyFrom(style);
			}
			string bg = s.BackgroundImage;
			if (bg.Length > 0 && imagebase != null && bg.IndexOf('/') < 0 && bg.IndexOf(':') < 0)
			{
				s = (Infragistics.WebUI.Shared.Style)CopyOf(s);
				s.BackgroundImage = imagebase + bg;
			}
			string css = s.ToCssString();
			if (this.IsRenderingButton && !this.toolbar.ItemWidthDefault.IsEmpty && s.Width.IsEmpty)
				css += "width:" + this.toolbar.ItemWidthDefault.ToString(CultureInfo.InvariantCulture) + ";";
			return css.Replace(";", ";" + newline);
		}

		private static System.Web.UI.WebControls.Style CopyOf(Infragistics.WebUI.Shared.Style s)
		{
			Infragistics.WebUI.Shared.Style c = new Infragistics.WebUI.Shared.Style();
			c.CopyFrom(s);
			return c;
		}

		private string Image(string url)
		{
			if (url == null || url.Length == 0)
				return string.Empty;
			if (url.StartsWith("~") || url.StartsWith("/") || url.IndexOf(':') > 0)
				return Infragistics.WebUI.Shared.Util.ClientScript.ResolveUrl(url, this.toolbar);
			return Infragistics.WebUI.Shared.Util.ClientScript.ResolveImageDirectory(this.toolbar.rp.ImageDirectory, this.toolbar) + url;
		}

		public override void VisitObjects(HtmlTextWriter o)
		{
			UltraWebToolbar tb = this.toolbar;
			StringBuilder css = new StringBuilder();
			string imagebase = Infragistics.WebUI.Shared.Util.ClientScript.ResolveImageDirectory(tb.rp.ImageDirectory, tb);
			AppendClass(css, tb.ClientID + "def", this.writeStyles(tb.DefaultStyle, "", imagebase));
			AppendClass(css, tb.ClientID + "hov", this.writeStyles(tb.HoverStyleMerged, "", imagebase));
			AppendClass(css, tb.ClientID + "sel", this.writeStyles(tb.SelectedStyleMerged, "", imagebase));
			foreach (object item in tb.Items)
			{
				TBObject t = item as TBObject;
				if (t != null)
					css.Append(t.WriteStyles(this, ""));
			}
			if (css.Length > 0)
			{
				this.w("<style type=\"text/css\">");
				this.w(css.ToString());
				this.wl("</style>");
			}
			Infragistics.WebUI.Shared.Style control = new Infragistics.WebUI.Shared.Style();
			control.CopyFrom(tb.ControlStyle);
			string ctl = control.ToCssString();
			if (!tb.Width.IsEmpty) ctl += "width:" + tb.Width.ToString(CultureInfo.InvariantCulture) + ";";
			if (!tb.Height.IsEmpty) ctl += "height:" + tb.Height.ToString(CultureInfo.InvariantCulture) + ";";
			this.w("<table cellspacing=\"0\" cellpadding=\"0\" id=\"");
			this.w(tb.ClientID);
			this.w("\"");
			if (tb.CssClass.Length > 0) { this.w(" class=\""); this.w(tb.CssClass); this.w("\""); }
			if (ctl.Length > 0) { this.w(" style=\""); this.w(HttpUtility.HtmlAttributeEncode(ctl)); this.w("\""); }
			this.wl("><tr>");
			foreach (object item in tb.Items)
				this.RenderItem(o, item);
			this.wl("</tr></table>");
		}

		private static void AppendClass(StringBuilder css, string name, string rules)
		{
			if (rules != null && rules.Length > 0)
				css.Append('.').Append(name).Append('{').Append(rules).Append('}');
		}

		private void RenderItem(HtmlTextWriter o, object item)
		{
			TBarButton button = item as TBarButton;
			if (button != null)
			{
				this.RenderButton(button);
				return;
			}
			TBButtonGroup group = item as TBButtonGroup;
			if (group != null)
			{
				for (int i = 0; i < group.Buttons.Count; i++)
					this.RenderButton(group.Buttons[i]);
				return;
			}
			TBSeparator separator = item as TBSeparator;
			if (separator != null)
			{
				this.w("<td class=\"");
				this.w(HttpUtility.HtmlAttributeEncode(separator.GetDefStyleClsName()));
				this.w("\">");
				string img = this.Image(separator.Image);
				if (img.Length > 0) { this.w("<img alt=\"\" src=\""); this.w(HttpUtility.HtmlAttributeEncode(img)); this.w("\" />"); }
				this.wl("</td>");
				return;
			}
			TBLabel label = item as TBLabel;
			if (label != null)
			{
				this.w("<td class=\"");
				this.w(HttpUtility.HtmlAttributeEncode(label.GetDefStyleClsName()));
				this.w("\">");
				this.w(HttpUtility.HtmlEncode(label.Text));
				this.wl("</td>");
				return;
			}
			Control custom = item as Control;
			if (custom != null)
			{
				this.w("<td>");
				custom.RenderControl(o);
				this.wl("</td>");
			}
		}

		private void RenderButton(TBarButton b)
		{
			if (!b.Visible)
				return;
			UltraWebToolbar tb = this.toolbar;
			string def = b.Selected ? b.GetSelStyleClsName() : b.GetDefStyleClsName();
			string hov = b.GetHovStyleClsName();
			this.w("<td id=\"");
			this.w(tb.ClientID + "_" + b.ID);
			this.w("\" class=\"");
			this.w(HttpUtility.HtmlAttributeEncode(def));
			this.w("\"");
			string tip = b.ToolTip == null ? string.Empty : b.ToolTip;
			string url = b.TargetURL == null ? string.Empty : b.TargetURL;
			string frame = b.TargetFrame == null ? string.Empty : b.TargetFrame;
			string text = b.Text == null ? string.Empty : b.Text;
			if (tip.Length > 0) { this.w(" title=\""); this.w(HttpUtility.HtmlAttributeEncode(tip)); this.w("\""); }
			IRenderExtraButtonProps extra = b as IRenderExtraButtonProps;
			if (extra != null)
			{
				System.Collections.IEnumerator props = extra.GetEnumerator();
				while (props.MoveNext())
				{
					string name = Convert.ToString(props.Current, CultureInfo.InvariantCulture);
					string value = props.MoveNext() ? Convert.ToString(props.Current, CultureInfo.InvariantCulture) : string.Empty;
					this.w(" " + name + "=\"" + HttpUtility.HtmlAttributeEncode(value) + "\"");
				}
			}
			if (b.Enabled)
			{
				StringBuilder click = new StringBuilder();
				if (url.Length > 0)
				{
					string u = HttpUtility.JavaScriptStringEncode(Infragistics.WebUI.Shared.Util.ClientScript.ResolveUrl(url, tb));
					if (frame.Length > 0)
						click.Append("window.open('").Append(u).Append("','").Append(HttpUtility.JavaScriptStringEncode(frame)).Append("');");
					else
						click.Append("location.href='").Append(u).Append("';");
				}
				else if (tb.Page != null)
					click.Append(tb.Page.ClientScript.GetPostBackEventReference(tb, b.ID)).Append(';');
				this.w(" onclick=\"");
				this.w(HttpUtility.HtmlAttributeEncode(click.ToString()));
				this.w("\"");
				if (hov.Length > 0 && hov != def)
				{
					this.w(" onmouseover=\"this.className='" + HttpUtility.HtmlAttributeEncode(hov) + "'\"");
					this.w(" onmouseout=\"this.className='" + HttpUtility.HtmlAttributeEncode(def) + "'\"");
				}
			}
			this.w(">");
			string img = this.Image(b.Enabled ? b.GetDefaultImage() : b.GetDisabledImage());
			if (img.Length > 0)
			{
				this.w("<img alt=\"\" style=\"vertical-align:middle\" src=\"");
				this.w(HttpUtility.HtmlAttributeEncode(img));
				this.w("\" />");
				if (text.Length > 0)
					this.w("&nbsp;");
			}
			this.w(HttpUtility.HtmlEncode(text));
			this.wl("</td>");
		}
	}
	#endregion

	#region UltraWebToolbar
	/// <summary>
	/// A toolbar of buttons, separators, labels and button groups. A button with a TargetURL opens it;
	/// one without posts back and raises ButtonClicked.
	/// </summary>
	[ToolboxData("<{0}:UltraWebToolbar runat=server></{0}:UltraWebToolbar>"), ParseChildren(true), PersistChildren(false), DefaultEvent("ButtonClicked")]
	public class UltraWebToolbar : WebControl, IPostBackEventHandler, IButtonFactory, INamingContainer
	{
		internal RenderProps rp;
		internal PostChange postChangeState = PostChange.Noop;
		internal PostChange postChangeValidate = PostChange.Off;
		private ToolbarItems items;
		private Style defaultStyle, hoverStyle, selectedStyle;
		private bool initialized;

		public UltraWebToolbar()
		{
			this.rp = new RenderProps(this);
			this.items = new ToolbarItems(this);
		}

		public delegate void ButtonClickedEventHandler(object sender, ButtonEvent e);
		public delegate void VisibleChangingEventHandler(object sender, VisibleChangingEvent e);

		public event ButtonClickedEventHandler ButtonClicked;

		/// <summary>A button's visibility is about to change; a handler may cancel it.</summary>
		public event VisibleChangingEventHandler VisibleChanging;

		#region Properties
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public ToolbarItems Items { get { return this.items; } }

		[DefaultValue("")]
		public string ImageDirectory
		{
			get { return this.rp.ImageDirectory; }
			set { this.rp.ImageDirectory = value; }
		}

		/// <summary>Width of the buttons that set none.</summary>
		public Unit ItemWidthDefault
		{
			get { object o = this.ViewState["ItemWidth"]; return o is Unit ? (Unit)o : Unit.Empty; }
			set { this.ViewState["ItemWidth"] = value; }
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Style DefaultStyle { get { if (this.defaultStyle == null) this.defaultStyle = this.Make(); return this.defaultStyle; } }

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Style HoverStyle { get { if (this.hoverStyle == null) this.hoverStyle = this.Make(); return this.hoverStyle; } }

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Style SelectedStyle { get { if (this.selectedStyle == null) this.selectedStyle = this.Make(); return this.selectedStyle; } }

		private Style Make()
		{
			Style s = new Style();
			if (this.IsTrackingViewState)
				((IStateManager)s).TrackViewState();
			return s;
		}

		internal Style HoverStyleMerged
		{
			get
			{
				Style s = new Style();
				s.CopyFrom(this.HoverStyle);
				s.TextAlign = this.HoverStyle.TextAlign;
				s.MergeWith(this.DefaultStyle, true);
				return s;
			}
		}

		internal Style SelectedStyleMerged
		{
			get
			{
				Style s = new Style();
				s.CopyFrom(this.SelectedStyle);
				s.TextAlign = this.SelectedStyle.TextAlign;
				s.MergeWith(this.DefaultStyle, true);
				return s;
			}
		}

		/// <summary>True until the control has been initialised (before OnInit ran).</summary>
		internal bool HasNotInitialized { get { return !this.initialized; } }
		#endregion

		#region Internal
		internal StateBag GetBag()
		{
			return this.ViewState;
		}

		internal string GetDefStyleClsName() { return this.DefaultStyle.CssClass.Length > 0 ? this.DefaultStyle.CssClass : this.ClientID + "def"; }
		internal string GetHovStyleClsName() { return this.HoverStyle.CssClass.Length > 0 ? this.HoverStyle.CssClass : this.ClientID + "hov"; }
		internal string GetSelStyleClsName() { return this.SelectedStyle.CssClass.Length > 0 ? this.SelectedStyle.CssClass : this.ClientID + "sel"; }

		/// <summary>An item's visibility is about to change; returns whether it may (no VisibleChanging handler cancelled it).</summary>
		internal bool OnVisibleChanging(TBObject item, bool visible)
		{
			if (this.VisibleChanging == null)
				return true;
			VisibleChangingEvent e = new VisibleChangingEvent(item as TBarButton, visible);
			this.VisibleChanging(this, e);
			return !e.Cancel;
		}

		ITBarButton IButtonFactory.Create()
		{
			return new TBarButton();
		}
		#endregion

		#region Life cycle
		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			this.initialized = true;
			this.items.InitializeLifetime((int)InitLifecycle.Init);
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			if (this.Page != null)
				this.Page.ClientScript.GetPostBackEventReference(this, string.Empty);
		}

		protected override void Render(HtmlTextWriter output)
		{
			ToolBarRendererBase r = new ToolBarRendererBase(this);
			r.Render(output);
		}

		/// <summary>A button without a TargetURL was clicked ("Item_n" or "Group_n_m").</summary>
		public void RaisePostBackEvent(string eventArgument)
		{
			TBarButton b = this.FindButton(eventArgument);
			if (b != null && this.ButtonClicked != null)
				this.ButtonClicked(this, new ButtonEvent(b));
		}

		private TBarButton FindButton(string id)
		{
			foreach (object item in this.items)
			{
				TBarButton b = item as TBarButton;
				if (b != null && b.ID == id)
					return b;
				TBButtonGroup g = item as TBButtonGroup;
				if (g != null)
					for (int i = 0; i < g.Buttons.Count; i++)
						if (g.Buttons[i].ID == id)
							return g.Buttons[i];
			}
			return null;
		}

		protected override void TrackViewState()
		{
			base.TrackViewState();
			foreach (Style s in new Style[] { defaultStyle, hoverStyle, selectedStyle })
				if (s != null)
					((IStateManager)s).TrackViewState();
		}

		/// <summary>The control's state, its styles and its items (type and state of each), so items made on the first request come back.</summary>
		protected override object SaveViewState()
		{
			ArrayList saved = new ArrayList();
			foreach (object item in this.items)
			{
				TBObject t = item as TBObject;
				if (t == null || !(t is IStateManager))
					continue;
				if (!((IStateManager)t).IsTrackingViewState)
					((IStateManager)t).TrackViewState();
				t.SetDirty();
				saved.Add(new object[] { t.GetType().AssemblyQualifiedName, ((IStateManager)t).SaveViewState() });
			}
			return new object[] {
				base.SaveViewState(),
				defaultStyle == null ? null : ((IStateManager)defaultStyle).SaveViewState(),
				hoverStyle == null ? null : ((IStateManager)hoverStyle).SaveViewState(),
				selectedStyle == null ? null : ((IStateManager)selectedStyle).SaveViewState(),
				saved.Count == 0 ? null : saved.ToArray()
			};
		}

		protected override void LoadViewState(object savedState)
		{
			object[] a = savedState as object[];
			if (a == null || a.Length != 5)
			{
				base.LoadViewState(savedState);
				return;
			}
			base.LoadViewState(a[0]);
			if (a[1] != null) ((IStateManager)this.DefaultStyle).LoadViewState(a[1]);
			if (a[2] != null) ((IStateManager)this.HoverStyle).LoadViewState(a[2]);
			if (a[3] != null) ((IStateManager)this.SelectedStyle).LoadViewState(a[3]);
			object[] saved = a[4] as object[];
			if (saved == null || this.items.Count > 0)
				return;
			foreach (object[] entry in saved)
			{
				Type type = Type.GetType((string)entry[0]);
				TBObject t = type == null ? null : Activator.CreateInstance(type) as TBObject;
				if (t == null)
					continue;
				this.items.Add(t);
				((IStateManager)t).TrackViewState();
				((IStateManager)t).LoadViewState(entry[1]);
			}
		}
		#endregion
	}
	#endregion
}

namespace Infragistics.WebUI.UltraWebToolbar
{
	using System.ComponentModel;

	/// <summary>A text box item of the toolbar; its text is kept in view state.</summary>
	public class TBTextBox : TBFocusable
	{
		public TBTextBox() : base()
		{
		}

		[DefaultValue("")]
		public string Text
		{
			get { object o = ViewState["Text"]; return o is string ? (string)o : string.Empty; }
			set { ViewState["Text"] = value; }
		}

		protected internal override string WriteDefaultStyle(ToolBarRendererBase renderer, string newline)
		{
			return "";
		}

		protected internal override string WriteSelectedStyle(ToolBarRendererBase renderer, string newline)
		{
			return "";
		}

		protected internal override string WriteHoverStyle(ToolBarRendererBase renderer, string newline)
		{
			return "";
		}
	}
}
