using System;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI.Framework.AppStyling
{
	#region RoleInfo

	/// <summary>
	/// One styling role of a control: its name (the css class is the control's prefix plus this
	/// name) and the index of the control property whose css class is merged with it.
	/// </summary>
	public class RoleInfo
	{
		private string name;
		private int index = -1;
		private int propertyIndex;
		private string baseRole;
		private int states;

		public RoleInfo(string name, int propertyIndex) : this(name, propertyIndex, null, 0)
		{
		}

		public RoleInfo(string name, int propertyIndex, string baseRole, int states)
		{
			this.name = name;
			this.propertyIndex = propertyIndex;
			this.baseRole = baseRole;
			this.states = states;
		}

		public string Name
		{
			get { return this.name; }
		}

		/// <summary>
		/// The place of the role in the control's role list (set when a behavior's roles are
		/// joined to its control's).
		/// </summary>
		public int Index
		{
			get { return this.index; }
			set { this.index = value; }
		}

		public int PropertyIndex
		{
			get { return this.propertyIndex; }
		}

		public string BaseRole
		{
			get { return this.baseRole; }
		}

		public int States
		{
			get { return this.states; }
		}
	}

	#endregion // RoleInfo

	#region AppStyleInfo

	/// <summary>
	/// The styling description of a control: its name, style sheet, class prefix and roles.
	/// </summary>
	public class AppStyleInfo
	{
		private string controlName;
		private string cssFileName;
		private string cssPrefix;
		private RoleInfo[] roles;

		public AppStyleInfo(string controlName, string cssFileName, string cssPrefix, RoleInfo[] roles)
		{
			this.controlName = controlName;
			this.cssFileName = cssFileName;
			this.cssPrefix = cssPrefix;
			this.roles = roles == null ? new RoleInfo[0] : roles;
		}

		public string ControlName
		{
			get { return this.controlName; }
		}

		public string CssFileName
		{
			get { return this.cssFileName; }
		}

		public string CssPrefix
		{
			get { return this.cssPrefix; }
		}

		public RoleInfo[] Roles
		{
			get { return this.roles; }
		}
	}

	#endregion // AppStyleInfo

	#region ClientActionsPriority

	/// <summary>
	/// Priorities of role styles applied by client actions: a style with a higher priority is
	/// applied over one with a lower.
	/// </summary>
	public static class ClientActionsPriority
	{
		public const int Low = 100;
		public const int Medium = 200;
		public const int High = 300;
	}

	#endregion // ClientActionsPriority

	#region StyleInfoCatalog

	/// <summary>
	/// Names used in the css selectors of style roles.
	/// </summary>
	public static class StyleInfoCatalog
	{
		/// <summary>
		/// Stands for the style set name in a role's selector; replaced when the style sheet is
		/// written.
		/// </summary>
		public const string SelectorStyleSetNamePlaceHolder = "{StyleSetName}";
	}

	#endregion // StyleInfoCatalog

	#region ParsedStyleCollection

	/// <summary>
	/// The css classes read from a style set, keyed by class name.
	/// </summary>
	public class ParsedStyleCollection : Hashtable
	{
	}

	#endregion // ParsedStyleCollection

	#region AppStylingManagerDesign

	/// <summary>
	/// The styling settings used where there is no request (design time).
	/// </summary>
	internal class AppStylingManagerDesign : AppStylingManager
	{
		internal AppStylingManagerDesign(WebControl control) : base(control)
		{
			this.DesignMode = true;
		}
	}

	#endregion // AppStylingManagerDesign

	#region StyleBot

	/// <summary>
	/// Applies App Styling to a control: registers it with the page's CssBuilder, links the style
	/// set's style sheet and builds the css class names of the control's roles.
	/// </summary>
	public class StyleBot
	{
		private Control _control;
		private IProvideAppStyling _provider;
		private AppStyleInfo _styleInfo;
		private CssBuilder _cssBuilder;

		public StyleBot(Control control, IProvideAppStyling iProvideAppStyling)
		{
			this._control = control;
			this._provider = iProvideAppStyling;
		}

		internal static AppStylingManager GetRuntimeAppStylingManager()
		{
			CssBuilder builder = CssBuilder.GetRuntimeCssBuilder();
			return builder == null ? null : builder.Asm;
		}

		protected Control Control
		{
			get { return this._control; }
		}

		public bool IsDesignMode
		{
			get { return HttpContext.Current == null; }
		}

		public AppStylingManager AppStylingManager
		{
			get { return AppStylingManager.Settings; }
		}

		public AppStyleInfo StyleInfo
		{
			get
			{
				if (this._styleInfo == null && this._provider != null)
					this._styleInfo = this._provider.AppStyleInfo;
				if (this._styleInfo == null)
					this._styleInfo = new AppStyleInfo(string.Empty, string.Empty, string.Empty, null);
				return this._styleInfo;
			}
		}

		/// <summary>
		/// App Styling is always on (AppStylingManager.EnableAppStyling), unless the control turns
		/// it off through its own EnableAppStyling.
		/// </summary>
		public bool EnableAppStylingResolved
		{
			get
			{
				RunBot bot = this._provider as RunBot;
				if (bot != null && bot.EnableAppStyling == DefaultableBoolean.False)
					return false;
				return this.AppStylingManager.EnableAppStyling;
			}
		}

		/// <summary>
		/// Compatibility mode keeps the role classes even when App Styling is turned off.
		/// </summary>
		public bool CompatibilityMode
		{
			get { return false; }
		}

		public string StyleSetName
		{
			get
			{
				string name = this._provider == null ? string.Empty : this._provider.StyleSetName;
				if (name == null || name.Length == 0)
					name = this.AppStylingManager.StyleSetName;
				return name == null || name.Length == 0 ? "Default" : name;
			}
		}

		public string StyleSetPathResolved
		{
			get
			{
				string path = this._provider == null ? string.Empty : this._provider.StyleSetPath;
				if (path == null || path.Length == 0)
					path = this.AppStylingManager.StyleSetPath;
				if (!path.EndsWith("/"))
					path += "/";
				return path + this.StyleSetName + "/";
			}
		}

		public virtual void HandleOnInit(WebControl control)
		{
			this._cssBuilder = CssBuilder.GetCssBuilder(control, this.IsDesignMode);
			if (this._cssBuilder != null)
				this._cssBuilder.OnInit(control);
		}

		public virtual void HandlePreRender()
		{
			if (this._cssBuilder != null)
				this._cssBuilder.OnPreRender(this._control);
		}

		public virtual HtmlTextWriter HandleInitRender(HtmlTextWriter writer)
		{
			return writer;
		}

		public virtual void HandleRender(HtmlTextWriter htmlWriter)
		{
			if (this._cssBuilder != null)
				this._cssBuilder.OnRender(this._control, htmlWriter);
		}

		public virtual void HandlePostRender2()
		{
		}

		/// <summary>
		/// Links the style sheet of the control and the shared style sheet of the style set.
		/// </summary>
		public virtual void HandleInitializeStyles()
		{
			if (!this.EnableAppStylingResolved || this._cssBuilder == null || this._control.Page == null)
				return;

			string path = this.StyleSetPathResolved;
			string cssFile = this.StyleInfo.CssFileName;
			if (cssFile != null && cssFile.Length > 0)
				this._cssBuilder.AddCssLink(this._control.Page.ResolveUrl(path + cssFile), false);
			this._cssBuilder.AddCssLink(this._control.Page.ResolveUrl(path + "ig_shared.css"), false);
		}

		public virtual void HandleDesignRefresh(bool enableAppStyling, string styleSetName, string styleSetPath)
		{
			this._styleInfo = null;
		}

		public string ResolveImageUrl(string url)
		{
			return this.ResolveImageUrl(url, false);
		}

		/// <summary>
		/// A rooted or absolute url is kept; a bare file name is taken from the style set's
		/// images folder. For client script the url is resolved for the browser.
		/// </summary>
		public string ResolveImageUrl(string url, bool forClientScript)
		{
			if (url == null || url.Length == 0)
				return string.Empty;

			if (url.IndexOf('/') < 0 && url.IndexOf('\\') < 0 && this.EnableAppStylingResolved)
			{
				string dir = this.AppStylingManager.ImageDirectoryOverride;
				if (dir == null || dir.Length == 0)
					dir = this.StyleSetPathResolved + "images/";
				url = dir + url;
			}

			if (forClientScript && this._control != null && this._control.Page != null && url.StartsWith("~"))
				url = this._control.Page.ResolveClientUrl(url);

			return url;
		}

		/// <summary>
		/// Returns the class of the role at the index ("prefix" + role name), or empty when there
		/// is no such role.
		/// </summary>
		public string GetStyleClassString(int roleIndex)
		{
			RoleInfo[] roles = this.StyleInfo.Roles;
			if (!this.EnableAppStylingResolved || roleIndex < 0 || roleIndex >= roles.Length)
				return string.Empty;
			return this.StyleInfo.CssPrefix + roles[roleIndex].Name;
		}

		/// <summary>
		/// Returns the class of the role followed by the given css class.
		/// </summary>
		public string GetStyleClassString(int roleIndex, string cssClass)
		{
			string role = this.GetStyleClassString(roleIndex);
			if (cssClass == null || cssClass.Length == 0)
				return role;
			if (role.Length == 0)
				return cssClass;
			return role + " " + cssClass;
		}

		/// <summary>
		/// Returns the value of a class attribute: the class of the role at the index (when App
		/// Styling is on), then the css class set on the object.
		/// </summary>
		public string GetCssClassAttribute(string cssClass, int appStylingIndex)
		{
			if (cssClass == null)
				cssClass = string.Empty;
			if (appStylingIndex < 0)
				return cssClass;
			return this.GetStyleClassString(appStylingIndex, cssClass).Trim();
		}
	}

	#endregion // StyleBot
}
