// Stand-in for the rendering helpers of the Infragistics.WebUI.Shared assembly: WebAgent (the
// control's style/app-styling agent; no app-style sets exist on this machine, so app styling is off
// and class names come from the styles themselves), RendererBase, RenderPropsBase, ClientScript,
// CallBackManager, AssemblyRef. Called members only, written from the callers.
namespace Infragistics.WebUI.Shared.AppStyling
{
	/// <summary>Names of the style sets a control takes part in.</summary>
	[System.Flags]
	public enum StyleInfoNames
	{
		None = 0,
		Border = 1,
		Colors = 2,
		Font = 4,
		Calendar = 8,
		UltraWebTab = 16,
		WebCombo = 32,
		WebCalendarView = 64
	}
}

namespace Infragistics.WebUI.Shared
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Text;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using Infragistics.WebUI.Shared.AppStyling;

	public sealed class AssemblyRef
	{
		private AssemblyRef() { }

		// Names the Infragistics.WebUI.Shared assembly in type names of design-time attributes.
		public const string AssemblyRefString = ", Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";
	}

	/// <summary>
	/// The style agent of a control. Application styling (style sets on disk) is not installed here:
	/// EnableAppStylingResolved is false, and the class of a style is its own CssClass.
	/// </summary>
	public class WebAgent
	{
		private Control owner;
		private StyleInfoNames styleInfoName;

		public WebAgent(Control owner) : this(owner, StyleInfoNames.None)
		{
		}

		public WebAgent(Control owner, StyleInfoNames styleInfoName)
		{
			this.owner = owner;
			this.styleInfoName = styleInfoName;
		}

		public Control Owner { get { return this.owner; } }

		public StyleInfoNames StyleInfoName
		{
			get { return this.styleInfoName; }
			set { this.styleInfoName = value; }
		}

		public static bool DefaultEnableAppStyling { get { return false; } }

		public bool EnableAppStylingResolved { get { return false; } }

		public string StyleSetPathResolved { get { return string.Empty; } }

		public string StyleSetNameResolved { get { return string.Empty; } }

		public static bool IsDesignMode(Control control)
		{
			return control != null && control.Site != null && control.Site.DesignMode;
		}

		public void InitializeStyleRole(System.Web.UI.WebControls.Style style, int role)
		{
		}

		public void InitializeStyle(System.Web.UI.WebControls.Style style, int role)
		{
		}

		/// <summary>The class attribute value of a style (empty when it has none).</summary>
		public string GetStyleClassString(System.Web.UI.WebControls.Style style)
		{
			return style == null || style.CssClass == null ? string.Empty : style.CssClass;
		}

		/// <summary>The class of a style role (none without app styling).</summary>
		public string GetStyleClassString(int role)
		{
			return string.Empty;
		}

		public string ResolveImageUrl(string url)
		{
			if (url == null || url.Length == 0)
				return string.Empty;
			return Util.ClientScript.ResolveUrl(url, this.owner);
		}

		public HtmlTextWriter HandleInitRender(HtmlTextWriter output)
		{
			return output;
		}

		public void HandlePostRender()
		{
		}

		public void HandleDesignRefresh(bool enableAppStyling, string styleSetName, string styleSetPath)
		{
		}

		public void HandleAppStylingRender(HtmlTextWriter output)
		{
		}

		public void HandleAppStylingPreRender()
		{
		}

		public void HandleAppStylingOnInit(Control control)
		{
		}

		public void HandleAppStylingInitializeStyles()
		{
		}
	}

	/// <summary>Base of the controls' html renderers: the writer and its helper methods.</summary>
	public abstract class RendererBase
	{
		private int indentation = 3;
		public string newLine = "\r\n";
		public string inchar = "\t";
		public HtmlTextWriter o;
		public int _level = 0;

		public int Indentation
		{
			get { return indentation; }
			set { indentation = value; }
		}

		/// <summary>Writes the control's html.</summary>
		public virtual void Render(HtmlTextWriter output)
		{
			o = output;
			VisitObjects(output);
		}

		public abstract void VisitObjects(HtmlTextWriter o);

		public void iw(string t) { wi(); o.Write(t); }
		public void w(string t) { o.Write(t); }
		public void wl(string t) { o.Write(t); o.Write(newLine); }
		public void wl() { o.Write(newLine); }
		public void iwl(string t) { wi(); wl(t); }
		public void indent() { _level++; }
		public void outdent() { _level--; }
		public void wi() { for (int i = 0; i < _level; i++) o.Write(inchar); }

		public string writeMargin(int level)
		{
			if (Indentation <= 0)
				return string.Empty;
			return "margin-left:" + (level * Indentation).ToString() + ";";
		}

		/// <summary>Appends the css of a font ("font-family:..;font-size:..;" ...).</summary>
		public void WriteFont(StringBuilder str, FontInfo font)
		{
			str.Append(WriteFont(font, string.Empty));
		}

		/// <summary>The css of a font; each rule is followed by newLine.</summary>
		public string WriteFont(FontInfo font, string newLine)
		{
			StringBuilder sb = new StringBuilder();
			if (font == null)
				return string.Empty;
			if (font.Names.Length > 0)
				sb.Append("font-family:").Append(string.Join(",", font.Names)).Append(';').Append(newLine);
			if (!font.Size.IsEmpty)
				sb.Append("font-size:").Append(font.Size.ToString(System.Globalization.CultureInfo.InvariantCulture)).Append(';').Append(newLine);
			if (font.Bold)
				sb.Append("font-weight:bold;").Append(newLine);
			if (font.Italic)
				sb.Append("font-style:italic;").Append(newLine);
			if (font.Underline || font.Strikeout || font.Overline)
			{
				sb.Append("text-decoration:");
				if (font.Underline) sb.Append("underline ");
				if (font.Strikeout) sb.Append("line-through ");
				if (font.Overline) sb.Append("overline ");
				sb.Append(';').Append(newLine);
			}
			return sb.ToString();
		}

		/// <summary>Appends the border css of a style (and its per-side details); prefix is put before each rule.</summary>
		public void WriteBorder(StringBuilder str, System.Web.UI.WebControls.Style style, string prefix, bool control)
		{
			if (style == null)
				return;
			if (prefix == null)
				prefix = string.Empty;
			if (!style.BorderColor.IsEmpty)
				str.Append(prefix).Append("border-color:").Append(ColorTranslator.ToHtml(style.BorderColor)).Append(';');
			if (style.BorderStyle != BorderStyle.NotSet)
				str.Append(prefix).Append("border-style:").Append(style.BorderStyle.ToString().ToLowerInvariant()).Append(';');
			if (!style.BorderWidth.IsEmpty)
				str.Append(prefix).Append("border-width:").Append(style.BorderWidth.ToString(System.Globalization.CultureInfo.InvariantCulture)).Append(';');
			Style s = style as Style;
			if (s != null && s.HasBorderDetails)
				s.BorderDetails.Write(str);
		}

		/// <summary>Appends the padding or margin css of box; false when it has none.</summary>
		public bool WriteRect(StringBuilder str, Rectangle box)
		{
			if (box == null || box.IsEmpty())
				return false;
			box.Write(str, box is Margin ? "margin" : "padding");
			return true;
		}

		/// <summary>Appends the css of a control's own style attribute (its Style collection).</summary>
		public void RenderAttributes(StringBuilder str, WebControl control)
		{
			if (control == null)
				return;
			string css = control.Style.Value;
			if (css != null && css.Length > 0)
			{
				str.Append(css);
				if (!css.EndsWith(";"))
					str.Append(';');
			}
		}

		public string tohex(int val)
		{
			return (val & 0xFFFFFF).ToString("X6");
		}

		public string toWebColor(Color c)
		{
			if (c == Color.Transparent)
				return c.Name;
			return tohex(c.ToArgb());
		}
	}

	/// <summary>Base of the render-property bags: the settings kept in view state.</summary>
	public abstract class RenderPropsBase : IStateManager
	{
		private StateBag viewState;
		private bool tracking;

		protected internal StateBag ViewState
		{
			get
			{
				if (viewState == null)
				{
					viewState = new StateBag(false);
					if (tracking)
						((IStateManager)viewState).TrackViewState();
				}
				return viewState;
			}
		}

		public virtual bool IsTrackingViewState { get { return tracking; } }

		/// <summary>Client id of the owning control.</summary>
		public string Name = string.Empty;

		/// <summary>Unique (post) id of the owning control.</summary>
		public string UniqueID = string.Empty;

		public string JavaScriptFileName
		{
			get { object o = ViewState["JavaScriptFileName"]; return o is string ? (string)o : string.Empty; }
			set { ViewState["JavaScriptFileName"] = value == null ? string.Empty : value; }
		}

		public string JavaScriptFileNameCommon
		{
			get { object o = ViewState["JavaScriptFileNameCommon"]; return o is string ? (string)o : string.Empty; }
			set { ViewState["JavaScriptFileNameCommon"] = value == null ? string.Empty : value; }
		}

		public bool CompactRendering
		{
			get { object o = ViewState["CompactRendering"]; return o is bool ? (bool)o : false; }
			set { ViewState["CompactRendering"] = value; }
		}

		public virtual void TrackViewState()
		{
			tracking = true;
			if (viewState != null)
				((IStateManager)viewState).TrackViewState();
		}

		public virtual object SaveViewState()
		{
			return viewState == null ? null : ((IStateManager)viewState).SaveViewState();
		}

		public virtual void LoadViewState(object state)
		{
			if (state != null)
				((IStateManager)ViewState).LoadViewState(state);
		}

		bool IStateManager.IsTrackingViewState { get { return IsTrackingViewState; } }
		void IStateManager.TrackViewState() { TrackViewState(); }
		object IStateManager.SaveViewState() { return SaveViewState(); }
		void IStateManager.LoadViewState(object state) { LoadViewState(state); }
	}

	/// <summary>The shared string table of the controls ("Infragistics.WebUI.Shared.Strings"; its texts are not in the tree, lookups give null).</summary>
	public sealed class SR
	{
		private static System.Resources.ResourceManager resources = new System.Resources.ResourceManager("Infragistics.WebUI.Shared.Strings", typeof(SR).Assembly);

		private SR() { }

		public static string GetString(string name)
		{
			return resources.GetString(name);
		}

		public static string GetString(string name, params object[] args)
		{
			string s = resources.GetString(name);
			return s == null || args == null || args.Length == 0 ? s : string.Format(System.Globalization.CultureInfo.CurrentCulture, s, args);
		}
	}

	/// <summary>Names used by the designer of the controls.</summary>
	public static class DesignerProxy
	{
		/// <summary>The attribute that marks a designer region in design-time html.</summary>
		public static string GetDesignerRegionAttributeName()
		{
			return System.Web.UI.Design.DesignerRegion.DesignerRegionAttributeName;
		}
	}

	/// <summary>Renders the html parts of an asynchronous callback.</summary>
	public interface ICallBackResponseRenderer
	{
		int GetNumberOfHtmls();
		string RenderHtmlAtIndex(HtmlTextWriter writer, int index);
	}

	/// <summary>
	/// Handles asynchronous (out-of-band) requests of a control. This stand-in has no callback
	/// transport: every request is a full postback, so there is never a callback to answer.
	/// </summary>
	public class CallBackManager
	{
		private Control owner;

		private CallBackManager(Control owner)
		{
			this.owner = owner;
		}

		public static CallBackManager Initialize(Control owner, HttpContext context)
		{
			return new CallBackManager(owner);
		}

		public static bool IsDummyRendering(Control control)
		{
			return false;
		}

		/// <summary>The server form holding control (or, without one, the page's form); null when none.</summary>
		public static System.Web.UI.HtmlControls.HtmlForm GetHtmlForm(Page page, Control control)
		{
			for (Control c = control; c != null; c = c.Parent)
				if (c is System.Web.UI.HtmlControls.HtmlForm)
					return (System.Web.UI.HtmlControls.HtmlForm)c;
			if (page == null)
				return null;
			return page.Form != null ? page.Form : FindForm(page);
		}

		private static System.Web.UI.HtmlControls.HtmlForm FindForm(Control parent)
		{
			if (parent == null)
				return null;
			System.Web.UI.HtmlControls.HtmlForm form = parent as System.Web.UI.HtmlControls.HtmlForm;
			if (form != null)
				return form;
			foreach (Control child in parent.Controls)
			{
				form = FindForm(child);
				if (form != null)
					return form;
			}
			return null;
		}

		public bool IsCallBack { get { return false; } }

		public void OnPreRender()
		{
		}

		public void Destroy()
		{
			this.owner = null;
		}
	}
}

namespace Infragistics.WebUI.Shared.Util
{
	using System;
	using System.IO;
	using System.Text;
	using System.Web;
	using System.Web.UI;

	/// <summary>Script registration and url resolution for the controls.</summary>
	public sealed partial class ClientScript
	{
		private ClientScript() { }

		/// <summary>Default folder of the shared images and scripts of the controls.</summary>
		public const string DefaultImageDirectory = "/ig_common/images/";

		public static bool IsScriptDirectoryDefinedInConfig()
		{
			return System.Configuration.ConfigurationManager.AppSettings["Infragistics:JavaScriptDirectory"] != null;
		}

		/// <summary>The image folder of a control, resolved against the application ("~/"); ends with '/'.</summary>
		public static string ResolveImageDirectory(string directory, Control control)
		{
			if (directory == null || directory.Length == 0)
				return string.Empty;
			string d = ResolveUrl(directory, control);
			if (!d.EndsWith("/"))
				d += "/";
			return d;
		}

		/// <summary>Resolves "~/" urls against the application path.</summary>
		public static string ResolveUrl(string url, Control control)
		{
			if (url == null || url.Length == 0)
				return string.Empty;
			if (url.StartsWith("~"))
			{
				if (control != null && control.Page != null)
					return control.ResolveUrl(url);
				if (HttpContext.Current != null)
					return VirtualPathUtility.ToAbsolute(url);
			}
			return url;
		}

		/// <summary>
		/// Adds the control's client script to the page once (by key): from scriptDirectory + fileName when
		/// a directory is given, else inline from the resource of the assembly of type.
		/// </summary>
		public static void ResolveAndRegisterClientScriptInclude(string scriptDirectory, string resourceName,
			string fileName, string shortName, Control control, string key, Type type)
		{
			Page page = control == null ? null : control.Page;
			if (page == null)
				return;
			if (page.ClientScript.IsClientScriptBlockRegistered(type, key) || page.ClientScript.IsClientScriptIncludeRegistered(type, key))
				return;
			if (scriptDirectory != null && scriptDirectory.Length > 0)
			{
				string dir = ResolveImageDirectory(scriptDirectory, control);
				page.ClientScript.RegisterClientScriptInclude(type, key, dir + (fileName != null && fileName.Length > 0 ? fileName : shortName));
				return;
			}
			string script = ReadResource(type, resourceName);
			if (script != null)
				page.ClientScript.RegisterClientScriptBlock(type, key, "<script type=\"text/javascript\">\r\n" + script + "\r\n</script>\r\n");
		}

		/// <summary>Registers a script common to several controls, once per page, from the assembly of the control.</summary>
		public static void RegisterCommonScriptResource(Control control, Page page, string resourceName)
		{
			if (page == null || control == null || resourceName == null || resourceName.Length == 0)
				return;
			Type type = control.GetType();
			if (page.ClientScript.IsClientScriptBlockRegistered(typeof(ClientScript), resourceName))
				return;
			string script = ReadResource(type, resourceName);
			if (script != null)
				page.ClientScript.RegisterClientScriptBlock(typeof(ClientScript), resourceName, "<script type=\"text/javascript\">\r\n" + script + "\r\n</script>\r\n");
		}

		/// <summary>
		/// Registers a script (a startup script when startup is true) under key; returns the script
		/// block text.
		/// </summary>
		public static string RegisterScriptBlock(Control control, Type type, string key, StringBuilder script, bool startup, int flags)
		{
			return RegisterScriptBlock(control, type, key, script.ToString(), startup, flags);
		}

		public static string RegisterScriptBlock(Control control, Type type, string key, string script, bool startup, int flags)
		{
			string block = "<script type=\"text/javascript\">\r\n" + script + "\r\n</script>\r\n";
			Page page = control == null ? null : control.Page;
			if (page == null)
				return block;
			if (startup)
				page.ClientScript.RegisterStartupScript(type, key, block);
			else
				page.ClientScript.RegisterClientScriptBlock(type, key, block);
			return block;
		}

		/// <summary>True when the control is asked to render nothing (no page and no html writer).</summary>
		public static bool IsNullRendering(Control control, HtmlTextWriter output)
		{
			return output == null;
		}

		/// <summary>The WebResource.axd url of a resource of the assembly of type.</summary>
		public static string GetWebResourceUrl(Page page, Type type, string resourceName)
		{
			return page == null ? resourceName : page.ClientScript.GetWebResourceUrl(type, resourceName);
		}

		private static string ReadResource(Type type, string resourceName)
		{
			if (type == null || resourceName == null || resourceName.Length == 0)
				return null;
			Stream s = type.Assembly.GetManifestResourceStream(resourceName);
			if (s == null)
				return null;
			using (StreamReader r = new StreamReader(s))
				return r.ReadToEnd();
		}
	}
}

namespace Infragistics.WebUI.WebControls
{
	using System;
	using System.Web;
	using System.Web.UI;

	/// <summary>What the client browser can do, read from the request's browser capabilities.</summary>
	public class ClientMachine
	{
		private bool ready;
		private bool isIE, isFirefox, isNetscape, isMac, isUpLevel, isIE4;
		private int majorVersion;

		public ClientMachine() { }

		public bool IsReady { get { return ready; } }
		public bool IsIE { get { return isIE; } }
		public bool IsIE4 { get { return isIE4; } }
		public bool IsIE7 { get { return isIE && majorVersion == 7; } }
		public bool IsFirefox { get { return isFirefox; } }
		public bool IsNetscape { get { return isNetscape; } }
		public bool IsMac { get { return isMac; } }
		public bool IsUpLevel { get { return isUpLevel; } }
		public int MajorVersion { get { return majorVersion; } }

		/// <summary>Reads the browser of the current request (none: an up-level browser is assumed).</summary>
		public void FillValues(Control control)
		{
			ready = true;
			HttpContext context = HttpContext.Current;
			HttpBrowserCapabilities b = null;
			try
			{
				if (context != null)
					b = context.Request.Browser;
			}
			catch (HttpException)
			{
				b = null;
			}
			if (b == null)
			{
				isUpLevel = true;
				majorVersion = 5;
				return;
			}
			string name = b.Browser == null ? string.Empty : b.Browser;
			isIE = name == "IE" || name == "InternetExplorer";
			isFirefox = name == "Firefox";
			isNetscape = name == "Netscape";
			isMac = b.Platform != null && b.Platform.StartsWith("Mac");
			majorVersion = b.MajorVersion;
			isIE4 = isIE && majorVersion == 4;
			// Every browser of today runs script and has a DOM (the browser definitions of the
			// runtime often do not know them); only crawlers get the down-level rendering.
			isUpLevel = !b.Crawler;
		}

		/// <summary>True when the request comes from a search engine's crawler.</summary>
		public static bool IsWebCrawler(Page page)
		{
			if (page == null)
				return false;
			try
			{
				return page.Request != null && page.Request.Browser.Crawler;
			}
			catch (HttpException)
			{
				return false;
			}
		}
	}
}
