// Missing pieces of Infragistics.WebUI.WebHtmlEditor written from the part's own files: the base of the
// editor's child controls, their styles and helpers, the built-in dialogs, and the editor control
// (absent from the first commit: the members its child controls call; it composes those children,
// shows its text and takes the posted text back).
namespace Infragistics.WebUI.WebHtmlEditor
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Globalization;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;

	/// <summary>The string table the editor's classes read (the shared one; texts not in the tree).</summary>
	internal sealed class SR
	{
		private SR() { }

		public static string GetString(string name)
		{
			return Infragistics.WebUI.Shared.SR.GetString(name);
		}
	}

	/// <summary>Writing helpers of the editor's child controls.</summary>
	internal sealed class Shared
	{
		private Shared() { }

		/// <summary>The text of key: the one set in strings, else the default one ("" when neither has it).</summary>
		internal static string GetStr(string key, System.Collections.Specialized.NameValueCollection strings, System.Collections.Specialized.NameValueCollection defaultStrings)
		{
			string s = strings == null ? null : strings[key];
			if (s == null && defaultStrings != null)
				s = defaultStrings[key];
			return s == null ? string.Empty : s;
		}

		/// <summary>Adds the css of a font (family, size, weight, style, decoration) to the next tag.</summary>
		internal static void AddFontAttributes(HtmlTextWriter writer, FontInfo font)
		{
			if (font == null)
				return;
			if (font.Names.Length > 0)
				writer.AddStyleAttribute(HtmlTextWriterStyle.FontFamily, string.Join(",", font.Names));
			if (!font.Size.IsEmpty)
				writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, font.Size.ToString(CultureInfo.InvariantCulture));
			if (font.Bold)
				writer.AddStyleAttribute(HtmlTextWriterStyle.FontWeight, "bold");
			if (font.Italic)
				writer.AddStyleAttribute(HtmlTextWriterStyle.FontStyle, "italic");
			if (font.Underline || font.Strikeout || font.Overline)
				writer.AddStyleAttribute(HtmlTextWriterStyle.TextDecoration,
					((font.Underline ? "underline " : "") + (font.Strikeout ? "line-through " : "") + (font.Overline ? "overline" : "")).Trim());
		}
	}

	/// <summary>The localized texts of the editor's child controls, by key (null for a key without text: the
	/// callers then use their own default).</summary>
	public class StringResolver
	{
		internal StringResolver() { }

		public string this[string key]
		{
			get { return SR.GetString(key); }
		}
	}

	/// <summary>
	/// Base of the editor's child controls: their key, action and dialog id, the editor that owns them
	/// and the localized texts.
	/// </summary>
	[ToolboxItem(false)]
	public class BaseChildControl : WebControl
	{
		private static readonly StringResolver resolver = new StringResolver();
		private WebHtmlEditor ownerEditor;
		internal string _dialogID;

		public BaseChildControl() : base() { }

		internal BaseChildControl(WebHtmlEditor owner) : base()
		{
			this.ownerEditor = owner;
		}

		/// <summary>The editor this child belongs to (the one it was made for, else the nearest editor above it).</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public WebHtmlEditor OwnerEditor
		{
			get
			{
				if (this.ownerEditor != null)
					return this.ownerEditor;
				for (Control c = this.Parent; c != null; c = c.Parent)
					if (c is WebHtmlEditor)
						return (WebHtmlEditor)c;
				return null;
			}
			set { this.ownerEditor = value; }
		}

		/// <summary>The localized texts of the child.</summary>
		protected internal StringResolver Resolver { get { return resolver; } }

		/// <summary>The key the editor knows the child by.</summary>
		[DefaultValue("")]
		public virtual string Key
		{
			get { object o = ViewState["Key"]; return o is string ? (string)o : string.Empty; }
			set { ViewState["Key"] = value; }
		}

		/// <summary>What the child does when it is used.</summary>
		[DefaultValue(ActionType.None)]
		public virtual ActionType Act
		{
			get { object o = ViewState["Act"]; return o is ActionType ? (ActionType)o : ActionType.None; }
			set { ViewState["Act"] = value; }
		}

		/// <summary>The id of the dialog the child opens ("" when none).</summary>
		[DefaultValue("")]
		public virtual string DialogID
		{
			get { return this._dialogID == null ? string.Empty : this._dialogID; }
			set { this._dialogID = value; }
		}

		/// <summary>Copies the child settings (key, action, dialog id, look) of another child.</summary>
		internal void CopyProps(BaseChildControl source)
		{
			if (source == null)
				return;
			this.Key = source.Key;
			this.Act = source.Act;
			this._dialogID = source._dialogID;
			this.Enabled = source.Enabled;
			this.ToolTip = source.ToolTip;
			if (source.ControlStyleCreated)
				this.ControlStyle.CopyFrom(source.ControlStyle);
		}

		/// <summary>Adds the client script the child runs when clicked (marked for the editor's client code when mark is true).</summary>
		protected void WriteScript(HtmlTextWriter writer, WebHtmlEditor editor, string script, bool mark)
		{
			writer.AddAttribute("onclick", script);
			if (mark)
				writer.AddAttribute("igf", "m");
		}
	}

	/// <summary>The style of a dialog: its own plus the title bar's colours and font.</summary>
	public class DialogStyle : BaseStyle
	{
		public DialogStyle(StateBag bag) : base(bag) { }

		public Color TitlebarForeColor
		{
			get { object o = ViewState["TitlebarForeColor"]; return o is Color ? (Color)o : Color.Empty; }
			set { ViewState["TitlebarForeColor"] = value; }
		}

		public Color TitlebarBackColor
		{
			get { object o = ViewState["TitlebarBackColor"]; return o is Color ? (Color)o : Color.Empty; }
			set { ViewState["TitlebarBackColor"] = value; }
		}

		public string TitlebarFontName
		{
			get { object o = ViewState["TitlebarFontName"]; return o is string ? (string)o : string.Empty; }
			set { ViewState["TitlebarFontName"] = value; }
		}

		public FontUnit TitlebarFontSize
		{
			get { object o = ViewState["TitlebarFontSize"]; return o is FontUnit ? (FontUnit)o : FontUnit.Empty; }
			set { ViewState["TitlebarFontSize"] = value; }
		}
	}

	/// <summary>The style of a tab strip: its own plus the highlighted tab's colour.</summary>
	public class HighlightStyle : BaseStyle
	{
		public HighlightStyle(StateBag bag) : base(bag) { }

		public Color HighlightBackColor
		{
			get { object o = ViewState["HighlightBackColor"]; return o is Color ? (Color)o : Color.Empty; }
			set { ViewState["HighlightBackColor"] = value; }
		}

		public Color HighlightForeColor
		{
			get { object o = ViewState["HighlightForeColor"]; return o is Color ? (Color)o : Color.Empty; }
			set { ViewState["HighlightForeColor"] = value; }
		}
	}

	/// <summary>The built-in dialogs (absent from the first commit): made by HtmlBoxDialog for its type.</summary>
	[ToolboxItem(false)]
	internal class CellPropertiesDialog : BaseChildControl
	{
		internal CellPropertiesDialog(WebHtmlEditor owner) : base(owner) { }
	}

	[ToolboxItem(false)]
	internal class FindReplaceDialog : BaseChildControl
	{
		internal FindReplaceDialog(WebHtmlEditor owner) : base(owner) { }
	}

	[ToolboxItem(false)]
	internal class InsertBookmarkDialog : BaseChildControl
	{
		internal InsertBookmarkDialog(WebHtmlEditor owner) : base(owner) { }
	}

	[ToolboxItem(false)]
	internal class InsertRuleDialog : BaseChildControl
	{
		internal InsertRuleDialog(WebHtmlEditor owner) : base(owner) { }
	}

	[ToolboxItem(false)]
	internal class InsertTableDialog : BaseChildControl
	{
		internal InsertTableDialog(WebHtmlEditor owner) : base(owner) { }
	}

	[ToolboxItem(false)]
	internal class SpecialCharacterPicker : BaseChildControl
	{
		internal SpecialCharacterPicker(WebHtmlEditor owner) : base(owner) { }
	}

	/// <summary>States of a toolbar image.</summary>
	public enum ImgState
	{
		normal = 0,
		over = 1,
		pressed = 2,
		disabled = 3
	}

	/// <summary>The kind of browser the editor renders for.</summary>
	public enum BrowserType
	{
		CompatibleMicrosoft = 0,
		CompatibleMozilla = 1,
		Downlevel = 2
	}

	/// <summary>Which default looks the editor applies.</summary>
	public enum UseDefaultStyles
	{
		None = 0,
		Styles = 1,
		BackgroundImages = 2
	}

	/// <summary>
	/// The html editor control (absent from the first commit): the members its child controls call, and
	/// the editor made of the part's pieces: the tab strip, the text window showing the text, the menu
	/// with its items' dialogs and a hidden field that the client script fills with the edited text; a
	/// down-level browser gets the label and the text area instead. The posted text becomes Text.
	/// </summary>
	public class WebHtmlEditor : WebControl, INamingContainer, IPostBackDataHandler
	{
		internal const string ScriptResource = "Infragistics.WebUI.WebHtmlEditor.js.ig_WebHtmlEditor.js";

		/// <summary>The html the editor's text window starts with, as the client gets it.</summary>
		internal string clientText;

		private HtmlBoxTabStrip tabStrip;
		private HtmlBoxTextWindow textWindow;
		private DownlevelLabel downlevelLabel;
		private DownlevelTextArea downlevelTextArea;
		private HtmlBoxMenu menu;

		public HtmlBoxTabStrip TabStrip { get { this.EnsureChildControls(); return this.tabStrip; } }

		public HtmlBoxTextWindow TextWindow { get { this.EnsureChildControls(); return this.textWindow; } }

		public DownlevelLabel DownlevelLabel { get { this.EnsureChildControls(); return this.downlevelLabel; } }

		public DownlevelTextArea DownlevelTextArea { get { this.EnsureChildControls(); return this.downlevelTextArea; } }

		/// <summary>The items of the editor's menu (shown on a right click in the text window).</summary>
		public HtmlBoxMenuItemCollection MenuItems { get { this.EnsureChildControls(); return this.menu.Items; } }

		protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Div; } }

		protected override void CreateChildControls()
		{
			if (this.tabStrip != null)
				return;
			this.tabStrip = new HtmlBoxTabStrip();
			this.textWindow = new HtmlBoxTextWindow();
			this.downlevelLabel = new DownlevelLabel(string.Empty);
			this.downlevelTextArea = new DownlevelTextArea();
			this.downlevelTextArea.ID = "DownlevelTextBox";
			this.downlevelTextArea.TextChanged += delegate { this.Text = this.downlevelTextArea.Text; };
			this.menu = new HtmlBoxMenu();
			this.menu.ID = "menu";
			this.menu.Style["display"] = "none";
			foreach (Control c in new Control[] { this.tabStrip, this.textWindow, this.downlevelLabel, this.downlevelTextArea, this.menu })
				this.Controls.Add(c);
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			if (this.Page == null || this.DetectedBrowserType == BrowserType.Downlevel)
				return;
			using (System.IO.StreamReader r = new System.IO.StreamReader(typeof(WebHtmlEditor).Assembly.GetManifestResourceStream(ScriptResource)))
				this.Page.ClientScript.RegisterClientScriptBlock(typeof(WebHtmlEditor), "iged", r.ReadToEnd(), true);
			this.Page.ClientScript.RegisterOnSubmitStatement(typeof(WebHtmlEditor), this.ClientID, "iged_save('" + this.ClientID + "');");
		}

		/// <summary>Writes the pieces for the browser: down-level the label and the text area with the text; up-level
		/// the tab strip, the text window, the menu and its items' dialogs, the field the text is posted in and the
		/// call that starts the client script.</summary>
		protected override void RenderContents(HtmlTextWriter writer)
		{
			this.EnsureChildControls();
			if (this.DetectedBrowserType == BrowserType.Downlevel)
			{
				this.downlevelTextArea.Text = this.Text;
				this.downlevelLabel.RenderControl(writer);
				writer.WriteBreak();
				this.downlevelTextArea.RenderControl(writer);
				return;
			}
			if (this.TabStripDisplay)
				this.tabStrip.RenderControl(writer);
			this.clientText = null;
			this.textWindow.RenderControl(writer);
			this.menu.RenderControl(writer);
			foreach (HtmlBoxMenuItem item in this.menu.Items)
				if (item.Dialog != null && item.Dialog.DialogID.Length > 0)
				{
					TextDialog text = item.Dialog.InternalDialog as TextDialog;
					if (text != null)
						text.Text = item.Dialog.Text;
					item.Dialog.RenderControl(writer);
				}
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, this.UniqueID);
			writer.AddAttribute(HtmlTextWriterAttribute.Id, this.ClientID + "_t");
			writer.AddAttribute(HtmlTextWriterAttribute.Value, this.Text);
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			writer.Write("<script type=\"text/javascript\">iged_init('" + this.ClientID + "','" + HttpUtility.JavaScriptStringEncode(this.clientText) + "');</script>");
		}

		/// <summary>The text posted in the editor's field (up-level) becomes its Text.</summary>
		public bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection values)
		{
			string posted = values[postDataKey];
			if (posted == null || posted == this.Text)
				return false;
			this.Text = posted;
			return true;
		}

		public void RaisePostDataChangedEvent()
		{
		}

		/// <summary>The html text.</summary>
		[DefaultValue("")]
		public string Text
		{
			get { object o = ViewState["Text"]; return o is string ? (string)o : string.Empty; }
			set { ViewState["Text"] = value; }
		}

		/// <summary>The text as written into the text window (html-encoded where the browser needs it).</summary>
		internal string RealText { get { return this.Text; } }

		[DefaultValue(false)]
		public bool Section508Compliant
		{
			get { object o = ViewState["Section508Compliant"]; return o is bool ? (bool)o : false; }
			set { ViewState["Section508Compliant"] = value; }
		}

		[DefaultValue(true)]
		public bool TabStripDisplay
		{
			get { object o = ViewState["TabStripDisplay"]; return o is bool ? (bool)o : true; }
			set { ViewState["TabStripDisplay"] = value; }
		}

		[DefaultValue(UseDefaultStyles.BackgroundImages)]
		public UseDefaultStyles UseDefaultStyles
		{
			get { object o = ViewState["UseDefaultStyles"]; return o is UseDefaultStyles ? (UseDefaultStyles)o : UseDefaultStyles.BackgroundImages; }
			set { ViewState["UseDefaultStyles"] = value; }
		}

		[DefaultValue("")]
		public string ImageDirectory
		{
			get { object o = ViewState["ImageDirectory"]; return o is string ? (string)o : string.Empty; }
			set { ViewState["ImageDirectory"] = value; }
		}

		/// <summary>True when the editor and its page allow editing.</summary>
		internal bool Enabled0 { get { return this.IsEnabled; } }

		internal bool IsDesignMode { get { return this.Site != null && this.Site.DesignMode; } }

		/// <summary>The browser of the request (Mozilla-like unless Internet Explorer; a search engine's crawler is down-level).</summary>
		internal BrowserType DetectedBrowserType
		{
			get
			{
				if (Infragistics.WebUI.WebControls.ClientMachine.IsWebCrawler(this.Page))
					return BrowserType.Downlevel;
				try
				{
					HttpContext context = HttpContext.Current;
					if (context != null && context.Request.Browser.Browser == "IE")
						return BrowserType.CompatibleMicrosoft;
				}
				catch (HttpException)
				{
				}
				return BrowserType.CompatibleMozilla;
			}
		}

		internal bool IsSecureConnection
		{
			get
			{
				try
				{
					return this.Page != null && this.Page.Request.IsSecureConnection;
				}
				catch (HttpException)
				{
					return false;
				}
			}
		}

		/// <summary>The empty page an iframe loads over https.</summary>
		internal string GetSslStub()
		{
			return "javascript:''";
		}

		internal string GetFontName()
		{
			return this.Font.Name.Length > 0 ? this.Font.Name : "Arial";
		}

		internal string GetFontSize()
		{
			return this.Font.Size.IsEmpty ? "10pt" : this.Font.Size.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>The url of an image of the editor: ImageDirectory + name + state suffix + extension.</summary>
		internal string ImageUrl(string name, BaseChildControl item, ImgState state, string extension)
		{
			if (name == null || name.Length == 0)
				return string.Empty;
			string dir = this.ImageDirectory.Length > 0 ? this.ImageDirectory : Infragistics.WebUI.Shared.Util.ClientScript.DefaultImageDirectory;
			dir = Infragistics.WebUI.Shared.Util.ClientScript.ResolveImageDirectory(dir, this);
			return dir + name + (state == ImgState.normal ? string.Empty : state.ToString()) + extension;
		}

		/// <summary>The client script a toolbar item runs: the editor's action call.</summary>
		internal string ActToString(BaseChildControl item)
		{
			if (item == null || item.Act == ActionType.None)
				return string.Empty;
			return string.Format(CultureInfo.InvariantCulture, "iged_act('{0}')", item.Key.Length > 0 ? item.Key : item.Act.ToString());
		}

		/// <summary>The client script a toolbar item runs to open its dialog.</summary>
		internal string ActForDialog(BaseChildControl item, HtmlBoxDialog dialog)
		{
			return string.Format(CultureInfo.InvariantCulture, "iged_act('{0}','{1}')", item.Key, dialog.DialogID);
		}

		/// <summary>Tells the designer (when there is one) that a property of the editor changed.</summary>
		internal void UpdateDesigner(string propertyName)
		{
			if (this.Site == null)
				return;
			System.ComponentModel.Design.IComponentChangeService changes =
				this.Site.GetService(typeof(System.ComponentModel.Design.IComponentChangeService)) as System.ComponentModel.Design.IComponentChangeService;
			if (changes == null)
				return;
			PropertyDescriptor p = TypeDescriptor.GetProperties(this)[propertyName];
			changes.OnComponentChanging(this, p);
			changes.OnComponentChanged(this, p, null, null);
		}
	}
}
