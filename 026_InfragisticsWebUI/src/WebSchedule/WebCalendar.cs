namespace Infragistics.WebUI.WebSchedule
{
	using System;
	using System.ComponentModel;
	using System.Collections.Specialized;
	using System.Globalization;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using Infragistics.WebUI.Shared;
	using Infragistics.WebUI.WebControls;

	/// <summary>
	/// Month calendar: the drop-down of a WebDateChooser (owner) or a control of its own. Its html
	/// is written by CalendarRenderUpLevel; the selected date comes back in the post field htmlID
	/// (yyyy-MM-dd) written by RenderField.
	/// </summary>
	[ToolboxData("<{0}:WebCalendar runat=server></{0}:WebCalendar>")]
	public class WebCalendar : WebControl, INamingContainer, IPostBackDataHandler
	{
		// The date chooser that shows this calendar as its drop-down, or null.
		internal WebDateChooser owner;
		internal CalendarLayout layout;
		// Class names per style role once app styling resolved them, else null.
		internal string[] cssStrings;
		// 0 unknown, -1 run time, > 0 design time.
		internal int designModeFlag;
		// -1 unknown, 0 disabled, 1 enabled.
		internal int enabled0 = -1;
		internal bool autoPostValue;
		internal bool autoPostMonth;
		internal bool globalCssRendered;

		private CultureInfo culture;
		private CalendarClientSideEvents clientSideEvents;
		private CalendarAutoPostBack autoPostBack;
		private ClientMachine client;
		private CalendarRenderUpLevel renderer;
		private DateTime oldValue;

		public WebCalendar()
		{
			this.layout = new CalendarLayout(this, false);
		}

		public event ValueChangedHandler ValueChanged;
		public event VisibleMonthChangedHandler VisibleMonthChanged;

		#region Properties
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CalendarLayout Layout
		{
			get { return this.layout; }
		}

		/// <summary>The selected date (the layout's).</summary>
		[Browsable(false)]
		public DateTime SelectedDate
		{
			get { return this.layout.SelectedDate; }
			set { this.layout.SelectedDate = value; }
		}

		/// <summary>Culture of the names and formats (the owner's, else the page's).</summary>
		[Browsable(false)]
		public CultureInfo Culture
		{
			get { return this.culture != null ? this.culture : CultureInfo.CurrentCulture; }
			set { this.culture = value; }
		}

		[DefaultValue("")]
		public string ImageDirectory
		{
			get { object o = this.ViewState["ImageDirectory"]; return o is string ? (string)o : string.Empty; }
			set { this.ViewState["ImageDirectory"] = value == null ? string.Empty : value; }
		}

		[DefaultValue("")]
		public string JavaScriptFileName
		{
			get { object o = this.ViewState["JavaScriptFileName"]; return o is string ? (string)o : string.Empty; }
			set { this.ViewState["JavaScriptFileName"] = value == null ? string.Empty : value; }
		}

		[DefaultValue("")]
		public string JavaScriptFileNameCommon
		{
			get { object o = this.ViewState["JavaScriptFileNameCommon"]; return o is string ? (string)o : string.Empty; }
			set { this.ViewState["JavaScriptFileNameCommon"] = value == null ? string.Empty : value; }
		}

		[DefaultValue(false)]
		public bool EnableKeyboardNavigation
		{
			get { object o = this.ViewState["EnableKeyboardNavigation"]; return o is bool ? (bool)o : false; }
			set { this.ViewState["EnableKeyboardNavigation"] = value; }
		}

		[DefaultValue(false)]
		public bool CompactRendering
		{
			get { object o = this.ViewState["CompactRendering"]; return o is bool ? (bool)o : false; }
			set { this.ViewState["CompactRendering"] = value; }
		}

		[DefaultValue(false)]
		public bool Section508Compliant
		{
			get { object o = this.ViewState["Section508"]; return o is bool ? (bool)o : false; }
			set { this.ViewState["Section508"] = value; }
		}

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CalendarClientSideEvents ClientSideEvents
		{
			get
			{
				if (this.clientSideEvents == null)
					this.clientSideEvents = new CalendarClientSideEvents(this.IsTrackingViewState);
				return this.clientSideEvents;
			}
		}

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CalendarAutoPostBack AutoPostBack
		{
			get
			{
				if (this.autoPostBack == null)
					this.autoPostBack = new CalendarAutoPostBack(this);
				return this.autoPostBack;
			}
		}
		#endregion Properties

		#region Internal
		internal bool IsDesign
		{
			get
			{
				if (this.designModeFlag == 0)
					this.designModeFlag = (this.Site != null && this.Site.DesignMode) ? 1 : -1;
				return this.designModeFlag > 0;
			}
		}

		internal bool IsAppStyling
		{
			get { return false; }
		}

		internal ClientMachine Client
		{
			get
			{
				if (this.client == null)
				{
					this.client = new ClientMachine();
					this.client.FillValues(this);
				}
				return this.client;
			}
		}

		internal bool IsIE
		{
			get { return this.Client.IsIE; }
		}

		internal bool Enabled0
		{
			get
			{
				if (this.enabled0 == 0)
					return false;
				if (this.owner != null)
					return this.owner.Enabled;
				return this.Enabled;
			}
		}

		/// <summary>Id of the calendar's elements in the page.</summary>
		internal string htmlID
		{
			get { return this.owner != null ? this.owner.ClientID + "_cal" : this.ClientID; }
		}

		/// <summary>Prefix of the calendar's css classes.</summary>
		internal string cssID
		{
			get { return "igcal" + this.htmlID; }
		}

		/// <summary>The client script file (none is deployed: the calendar works by postback).</summary>
		internal string JSFile
		{
			get { return this.JavaScriptFileName; }
		}

		internal StateBag GetBag()
		{
			return this.ViewState;
		}

		internal string GetInternalFooterText()
		{
			return "Today: " + DateTime.Today.ToString(this.Culture.DateTimeFormat.ShortDatePattern, this.Culture);
		}

		/// <summary>Writes the hidden field that posts the selected date.</summary>
		internal void RenderField(HtmlTextWriter o)
		{
			DateTime d = this.SelectedDate;
			o.Write("<input type=\"hidden\" name=\"");
			o.Write(this.UniqueID);
			o.Write("\" id=\"");
			o.Write(this.htmlID);
			o.Write("_hidden\" value=\"");
			if (d != DateTime.MinValue)
				o.Write(d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
			o.Write("\" />");
		}

		/// <summary>An image url resolved against the calendar's (or its owner's) image directory.</summary>
		internal static string ImagePath(string img, WebCalendar calendar)
		{
			if (img == null || img.Length == 0)
				return string.Empty;
			if (img.StartsWith("~") || img.StartsWith("/") || img.IndexOf(':') > 0 || calendar == null)
				return Infragistics.WebUI.Shared.Util.ClientScript.ResolveUrl(img, calendar);
			return Infragistics.WebUI.Shared.Util.ClientScript.ResolveImageDirectory(calendar.ImageDirectory, calendar) + img;
		}

		private CalendarRenderUpLevel GetRenderer()
		{
			if (this.renderer == null)
				this.renderer = new CalendarRenderUpLevel(this);
			return this.renderer;
		}
		#endregion Internal

		#region Rendering and postback
		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			if (this.Page != null && this.owner == null)
				this.Page.RegisterRequiresPostBack(this);
		}

		protected override void Render(HtmlTextWriter output)
		{
			CalendarRenderUpLevel r = this.GetRenderer();
			r.Render(output);
			r.RenderControl(output);
		}

		bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			string s = postCollection[this.UniqueID];
			if (s == null || s.Length == 0)
				return false;
			DateTime d;
			if (!DateTime.TryParseExact(s, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
				return false;
			this.oldValue = this.SelectedDate;
			if (d == this.oldValue)
				return false;
			this.SelectedDate = d;
			return true;
		}

		void IPostBackDataHandler.RaisePostDataChangedEvent()
		{
			if (this.ValueChanged != null)
				this.ValueChanged(this, new ValueChangedEventArgs(this, this.SelectedDate, this.oldValue));
			if (this.VisibleMonthChanged != null && (this.SelectedDate.Month != this.oldValue.Month || this.SelectedDate.Year != this.oldValue.Year))
				this.VisibleMonthChanged(this, new VisibleMonthChangedEventArgs(this, this.SelectedDate, this.oldValue));
		}

		protected override void TrackViewState()
		{
			base.TrackViewState();
			((IStateManager)this.layout).TrackViewState();
		}

		protected override object SaveViewState()
		{
			object baseState = base.SaveViewState();
			object layoutState = ((IStateManager)this.layout).SaveViewState();
			if (baseState == null && layoutState == null)
				return null;
			return new Pair(baseState, layoutState);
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
			if (p.Second != null)
				((IStateManager)this.layout).LoadViewState(p.Second);
		}
		#endregion Rendering and postback
	}
}
