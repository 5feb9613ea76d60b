// Stand-in for more of the "smart" control base of the Infragistics.WebUI.Shared assembly
// (Infragistics.WebUI.WebControls: SmartWebControl, SmartRenderer, SmartClientEvents, the control's
// agent and client machine, Image, BrowserTarget; Infragistics.WebUI.Shared: SmartCallback;
// Infragistics.WebUI.Shared.Render: IUIHierarchyNode), added for the part 029 (WebSchedule views,
// WebDialog). Called members only, written from their callers: values and sub-objects kept in view
// state by id, the client script file registered once per page, the client object made by a script
// the renderer writes, images and styles written as html.
namespace Infragistics.WebUI.WebControls
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Text;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using Infragistics.WebUI.Shared;
	using Infragistics.WebUI.Shared.AppStyling;

	/// <summary>Specifies the client browser environment of a smart control.</summary>
	public enum BrowserTarget
	{
		Auto = 0,
		UpLevel = 1,
		DownLevel = 2
	}

	public abstract partial class SmartWebControl
	{
		// The client script of the control: its registration key, its file name, the file name used when
		// JavaScriptFileName is not set, and the name of the embedded resource.
		protected string clientScriptRegisterKey;
		protected string javaScriptFile;
		protected string defaultJavaScriptFileName;
		protected string resourceJavaScript;
		protected string defaultStyleSheetFileName;
		protected StyleInfoNames styleInfoName;

		private Hashtable subObjects;
		private SmartClientMachine client;

		private const string JavaScriptFileNameId = "JavaScriptFileName";
		private const string JavaScriptDirectoryId = "JavaScriptDirectory";
		private const string StyleSheetFileNameId = "StyleSheetFileName";
		private const string StyleSheetDirectoryId = "StyleSheetDirectory";
		private const string StyleSetPathId = "StyleSetPath";
		private const string BrowserTargetId = "BrowserTarget";

		/// <summary>Makes the renderer when there is none yet.</summary>
		protected void EnsureRenderer()
		{
			if (this.renderer == null)
				this.renderer = this.CreateRenderer();
		}

		/// <summary>The type the control reports (itself unless a subclass says otherwise).</summary>
		public virtual Type GetControlType()
		{
			return this.GetType();
		}

		/// <summary>The browser the control renders for.</summary>
		public virtual BrowserTarget BrowserTarget
		{
			get { object o = this.ViewState[BrowserTargetId]; return o is BrowserTarget ? (BrowserTarget)o : BrowserTarget.Auto; }
			set { this.ViewState[BrowserTargetId] = value; }
		}

		/// <summary>The script file of the control (the default file name when not set).</summary>
		public virtual string JavaScriptFileName
		{
			get { return this.GetValue(JavaScriptFileNameId, this.defaultJavaScriptFileName); }
			set { this.SetValue(JavaScriptFileNameId, value); }
		}

		/// <summary>The folder the script file is read from; empty: the script embedded in the assembly.</summary>
		public string JavaScriptDirectory
		{
			get { return this.GetValue(JavaScriptDirectoryId, string.Empty); }
			set { this.SetValue(JavaScriptDirectoryId, value); }
		}

		/// <summary>The style sheet of the control (the default file name when not set).</summary>
		public virtual string StyleSheetFileName
		{
			get { return this.GetValue(StyleSheetFileNameId, this.defaultStyleSheetFileName); }
			set { this.SetValue(StyleSheetFileNameId, value); }
		}

		public string StyleSheetDirectory
		{
			get { return this.GetValue(StyleSheetDirectoryId, string.Empty); }
			set { this.SetValue(StyleSheetDirectoryId, value); }
		}

		/// <summary>The folder of the style sets (app styling, off on this machine).</summary>
		public virtual string StyleSetPath
		{
			get { return this.GetValue(StyleSetPathId, this.WebAgent.StyleSetPathResolved); }
			set { this.SetValue(StyleSetPathId, value); }
		}

		/// <summary>The embedded preset file of the control (none in the base).</summary>
		protected virtual string PresetMaskResourcePath { get { return null; } }

		/// <summary>The prefix of the control's style class names.</summary>
		protected virtual string ControlPrefix { get { return string.Empty; } }

		/// <summary>The embedded style sheet for a style sheet name (none in the base).</summary>
		protected virtual string GetResourceCss(string cssStyleSheetName)
		{
			return null;
		}

		/// <summary>The style of the control (its ControlStyle, an Infragistics.WebUI.Shared.Style).</summary>
		[Browsable(false)]
		public new Infragistics.WebUI.Shared.Style Style
		{
			get { return this.ControlStyle as Infragistics.WebUI.Shared.Style; }
		}

		/// <summary>What the browser of the request can do.</summary>
		public SmartClientMachine Client
		{
			get
			{
				if (this.client == null)
				{
					this.client = new SmartClientMachine();
					this.client.FillValues(this);
				}
				return this.client;
			}
		}

		#region Values and sub-objects

		protected string GetValue(string id, string defaultValue)
		{
			object o = this.ViewState[id];
			return o is string ? (string)o : defaultValue;
		}

		protected int GetValue(string id, int defaultValue)
		{
			object o = this.ViewState[id];
			return o is int ? (int)o : defaultValue;
		}

		protected bool GetValue(string id, bool defaultValue)
		{
			object o = this.ViewState[id];
			return o is bool ? (bool)o : defaultValue;
		}

		/// <summary>The value kept under id, or defaultValue when none is kept.</summary>
		protected object GetValue(string id, object defaultValue)
		{
			object o = this.ViewState[id];
			return o != null ? o : defaultValue;
		}

		protected void SetValue(string id, object value)
		{
			this.ViewState[id] = value;
		}

		/// <summary>The sub-object (style, image, client events) kept under id; null when none.</summary>
		protected internal object GetSubObject(string id)
		{
			return this.subObjects == null ? null : this.subObjects[id];
		}

		protected void SetSubObject(string id, object value)
		{
			if (this.subObjects == null)
				this.subObjects = new Hashtable();
			this.subObjects[id] = value;
			if (this.IsTrackingViewState && value is IStateManager)
				((IStateManager)value).TrackViewState();
		}

		/// <summary>
		/// Makes the sub-object whose state was saved under id, when view state is loaded (none in the base).
		/// </summary>
		protected virtual IStateManager CreateSubObject(string id)
		{
			return null;
		}

		/// <summary>Tells a designer that the sub-object under id changed.</summary>
		protected void UpdateDesigner(string id)
		{
			Infragistics.WebUI.Shared.Style.UpdateDesigner(this, id);
		}

		protected override void TrackViewState()
		{
			base.TrackViewState();
			if (this.subObjects != null)
				foreach (object o in this.subObjects.Values)
					if (o is IStateManager)
						((IStateManager)o).TrackViewState();
		}

		protected override object SaveViewState()
		{
			object own = base.SaveViewState();
			Hashtable subs = null;
			if (this.subObjects != null)
				foreach (DictionaryEntry e in this.subObjects)
				{
					IStateManager sm = e.Value as IStateManager;
					object state = sm == null ? null : sm.SaveViewState();
					if (state != null)
					{
						if (subs == null)
							subs = new Hashtable();
						subs[e.Key] = state;
					}
				}
			return own == null && subs == null ? null : new Pair(own, subs);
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
			Hashtable subs = p.Second as Hashtable;
			if (subs == null)
				return;
			foreach (DictionaryEntry e in subs)
			{
				IStateManager sm = this.GetSubObject((string)e.Key) as IStateManager;
				if (sm == null)
					sm = this.CreateSubObject((string)e.Key);
				if (sm != null)
					sm.LoadViewState(e.Value);
			}
		}

		#endregion Values and sub-objects

		#region Styles

		/// <summary>
		/// Gives a style its defaults for its role id. Without app styling (no style sets on this machine)
		/// the defaults come from the control's style sheet, so nothing is set on the style.
		/// </summary>
		protected void InitializeStyle(string id, Infragistics.WebUI.Shared.Style style)
		{
		}

		/// <summary>Gives the styles their defaults; the renderer initializes the styles it writes.</summary>
		protected virtual void InitializeStyles()
		{
			this.EnsureRenderer();
			if (this.renderer != null)
				this.renderer.InitializeStylesInternal(this.WebAgent);
		}

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			this.InitializeStyles();
		}

		#endregion Styles

		/// <summary>The html of the control is the renderer's.</summary>
		protected override void RenderContents(HtmlTextWriter writer)
		{
			if (this.Renderer != null)
				this.Renderer.RenderContents(writer);
		}

		/// <summary>Registers the control's client script once per page (file or embedded resource).</summary>
		private void RegisterClientScriptInclude()
		{
			Infragistics.WebUI.Shared.Util.ClientScript.ResolveAndRegisterClientScriptInclude(this.JavaScriptDirectory,
				this.resourceJavaScript, this.JavaScriptFileName, this.javaScriptFile, this,
				this.clientScriptRegisterKey == null ? this.resourceJavaScript : this.clientScriptRegisterKey, this.GetControlType());
		}

		/// <summary>
		/// The control with the given id in the page: searched from the naming container up to the page,
		/// then through the whole page by ID or UniqueID.
		/// </summary>
		protected Control FindControlInPage(string id)
		{
			if (id == null || id.Length == 0)
				return null;
			for (Control container = this.NamingContainer; container != null; container = container.NamingContainer)
			{
				Control c = container.FindControl(id);
				if (c != null)
					return c;
				if (container is Page)
					break;
			}
			Control root = this.Page;
			if (root == null)
			{
				root = this;
				while (root.Parent != null)
					root = root.Parent;
			}
			return FindById(root, id);
		}

		private static Control FindById(Control parent, string id)
		{
			foreach (Control c in parent.Controls)
			{
				if (c.ID == id || c.UniqueID == id)
					return c;
				Control found = FindById(c, id);
				if (found != null)
					return found;
			}
			return null;
		}
	}

	public abstract partial class SmartRenderer
	{
		/// <summary>The renderer's work before the page renders: the styles get their defaults.</summary>
		public virtual void PreRender()
		{
			this.InitializeStyles(this.webAgent);
		}

		/// <summary>Gives the styles the renderer writes their defaults (none in the base).</summary>
		protected virtual void InitializeStyles(WebAgent webAgent)
		{
		}

		internal void InitializeStylesInternal(WebAgent webAgent)
		{
			this.InitializeStyles(webAgent);
		}

		/// <summary>Writes the script block that makes the control's client object.</summary>
		public void RenderControlCreate(HtmlTextWriter output, string className)
		{
			StringBuilder script = this.RenderControlScript(className);
			if (script == null)
				return;
			output.Write("<script type=\"text/javascript\">");
			output.Write(script.ToString());
			output.Write("</script>");
		}

		/// <summary>
		/// Writes the handlers of the control's client events ("ClientEvents" sub-object) as
		/// [["name","handler"],...], followed by a comma.
		/// </summary>
		private void RenderSmartClientEvents(StringBuilder buffer)
		{
			SmartClientEvents events = this.smartWebControl == null ? null : this.smartWebControl.GetSubObject("ClientEvents") as SmartClientEvents;
			if (events == null)
				return;
			buffer.Append('[');
			bool first = true;
			foreach (string name in events.GetClientEventNames())
			{
				string handler = events.GetHandler(name);
				if (handler == null || handler.Length == 0)
					continue;
				if (!first)
					buffer.Append(',');
				buffer.Append('[').Append(ToScriptValue(name)).Append(',').Append(ToScriptValue(handler)).Append(']');
				first = false;
			}
			buffer.Append("],");
		}
	}

	/// <summary>The agent of a smart control: the shared agent with the design flag and css links.</summary>
	public partial class SmartWebAgent : WebAgent
	{
		private static bool compatibilityMode;

		public SmartWebAgent(Control owner, StyleInfoNames styleInfoName) : base(owner, styleInfoName)
		{
		}

		/// <summary>True when the owner is on a designer surface.</summary>
		public new bool IsDesignMode { get { return WebAgent.IsDesignMode(this.Owner); } }

		/// <summary>Compatibility mode of the agents (shared by all).</summary>
		public bool CompatibilityMode
		{
			get { return compatibilityMode; }
			set { compatibilityMode = value; }
		}

		/// <summary>Adds a link to a style sheet to the page's head (once per url).</summary>
		public void AddCssLink(string url, bool resolved)
		{
			Control owner = this.Owner;
			Page page = owner == null ? null : owner.Page;
			if (page == null || url == null || url.Length == 0)
				return;
			if (!resolved)
				url = this.ResolveImageUrl(url);
			if (page.Items["igcss:" + url] != null)
				return;
			page.Items["igcss:" + url] = true;
			if (page.Header != null)
			{
				System.Web.UI.HtmlControls.HtmlLink link = new System.Web.UI.HtmlControls.HtmlLink();
				link.Href = url;
				link.Attributes["rel"] = "stylesheet";
				link.Attributes["type"] = "text/css";
				page.Header.Controls.Add(link);
			}
			else
				page.ClientScript.RegisterClientScriptBlock(typeof(SmartWebAgent), "igcss:" + url,
					"<link rel=\"stylesheet\" type=\"text/css\" href=\"" + url + "\" />", false);
		}
	}

	/// <summary>The client machine with the Safari flag.</summary>
	public partial class SmartClientMachine : ClientMachine
	{
		private bool isSafari;

		public bool IsSafari { get { return this.isSafari; } }

		public new void FillValues(Control control)
		{
			base.FillValues(control);
			try
			{
				System.Web.HttpContext context = System.Web.HttpContext.Current;
				this.isSafari = context != null && context.Request.Browser.Browser == "Safari";
			}
			catch (System.Web.HttpException)
			{
				this.isSafari = false;
			}
		}
	}

	/// <summary>An image of a control (url, size, alternate text) kept in view state.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class Image : IStateManager
	{
		private StateBag viewState = new StateBag(false);
		private bool tracking;
		private object owner;
		private string defaultAlternateText = string.Empty;

		public Image() : this(null, false)
		{
		}

		public Image(object owner, bool trackViewState)
		{
			this.owner = owner;
			if (trackViewState)
				((IStateManager)this).TrackViewState();
		}

		public string Url
		{
			get { object o = this.viewState["Url"]; return o == null ? string.Empty : (string)o; }
			set { this.viewState["Url"] = value; }
		}

		public Unit Width
		{
			get { object o = this.viewState["Width"]; return o == null ? Unit.Empty : (Unit)o; }
			set { this.viewState["Width"] = value; }
		}

		public Unit Height
		{
			get { object o = this.viewState["Height"]; return o == null ? Unit.Empty : (Unit)o; }
			set { this.viewState["Height"] = value; }
		}

		/// <summary>The alternate text (the default alternate text when none is set).</summary>
		public string AlternateText
		{
			get { object o = this.viewState["AlternateText"]; return o == null ? this.defaultAlternateText : (string)o; }
			set { this.viewState["AlternateText"] = value; }
		}

		public string DefaultAlternateText
		{
			get { return this.defaultAlternateText; }
			set { this.defaultAlternateText = value == null ? string.Empty : value; }
		}

		/// <summary>True when something is set.</summary>
		public bool ShouldSerialize()
		{
			return this.viewState.Count > 0;
		}

		public void Reset()
		{
			this.viewState.Clear();
		}

		/// <summary>Writes the image as an img element.</summary>
		public void Render(HtmlTextWriter output)
		{
			output.AddAttribute(HtmlTextWriterAttribute.Src, this.Url);
			output.AddAttribute(HtmlTextWriterAttribute.Alt, this.AlternateText);
			if (!this.Width.IsEmpty)
				output.AddStyleAttribute(HtmlTextWriterStyle.Width, this.Width.ToString(System.Globalization.CultureInfo.InvariantCulture));
			if (!this.Height.IsEmpty)
				output.AddStyleAttribute(HtmlTextWriterStyle.Height, this.Height.ToString(System.Globalization.CultureInfo.InvariantCulture));
			output.AddStyleAttribute("border-width", "0px");
			output.RenderBeginTag(HtmlTextWriterTag.Img);
			output.RenderEndTag();
		}

		public override string ToString()
		{
			return this.Url;
		}

		bool IStateManager.IsTrackingViewState { get { return this.tracking; } }

		void IStateManager.TrackViewState()
		{
			this.tracking = true;
			((IStateManager)this.viewState).TrackViewState();
		}

		object IStateManager.SaveViewState()
		{
			return ((IStateManager)this.viewState).SaveViewState();
		}

		void IStateManager.LoadViewState(object state)
		{
			if (state != null)
				((IStateManager)this.viewState).LoadViewState(state);
		}
	}
}

namespace Infragistics.WebUI.Shared.Render
{
	using System.Web.UI;

	/// <summary>A node of a rendered element tree: writes its html.</summary>
	public partial interface IUIHierarchyNode
	{
		IUIHierarchyNode ParentNode { get; }

		void Render(HtmlTextWriter output);
	}
}

namespace Infragistics.WebUI.Shared
{
	using System.IO;
	using System.Text;
	using System.Web.UI;
	using Infragistics.WebUI.WebControls;

	/// <summary>Answers of the smart controls to client callbacks.</summary>
	public sealed partial class SmartCallback
	{
		private SmartCallback() { }

		/// <summary>
		/// The styles of a control for a "styles" callback: a script array of [property name, class name]
		/// for each of its public Style properties that has a class.
		/// </summary>
		public static StringWriter GetStylesArray(Control control, WebAgent webAgent)
		{
			StringBuilder sb = new StringBuilder("[");
			bool first = true;
			foreach (System.Reflection.PropertyInfo pi in control.GetType().GetProperties())
			{
				if (!typeof(System.Web.UI.WebControls.Style).IsAssignableFrom(pi.PropertyType) || pi.GetIndexParameters().Length > 0)
					continue;
				System.Web.UI.WebControls.Style style = pi.GetValue(control, null) as System.Web.UI.WebControls.Style;
				string css = webAgent.GetStyleClassString(style);
				if (css.Length == 0)
					continue;
				if (!first)
					sb.Append(',');
				sb.Append("[\"").Append(pi.Name).Append("\",\"").Append(css.Replace("\"", "\\\"")).Append("\"]");
				first = false;
			}
			sb.Append(']');
			return new StringWriter(sb);
		}
	}
}

namespace Infragistics.WebUI.Shared.Util
{
	using System.Web.UI;

	public sealed partial class ClientScript
	{
		/// <summary>The folder of a style sheet, resolved against the application ("~/"); ends with '/'.</summary>
		public static string ResolveCSSDirectory(string directory, Control control)
		{
			return ResolveImageDirectory(directory, control);
		}
	}
}
