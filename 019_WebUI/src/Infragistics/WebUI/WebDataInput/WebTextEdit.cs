using System;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Infragistics.WebUI.Shared;

namespace Infragistics.WebUI.WebDataInput
{
	/// <summary>
	/// Text editor: renders an html input (RenderDownLevel) and takes its text back from the post.
	/// </summary>
	[ToolboxData("<{0}:WebTextEdit runat=server></{0}:WebTextEdit>")]
	public class WebTextEdit : WebControl, IPostBackDataHandler
	{
		// 0 text, 1 numeric, 5 currency (set by the derived editors' constructors)
		internal int editType = 0;

		private ClientSideEvents clientSideEvents;

		public WebTextEdit() : base(HtmlTextWriterTag.Input)
		{
		}

		/// <summary>Raised after a postback that changed the text.</summary>
		public event EventHandler ValueChange;

		#region Properties
		[LocalizedCategory("LC_Behavior"), DefaultValue("")]
		public virtual string Text
		{
			get
			{
				object o = this.ViewState["Text"];
				return o is string ? (string)o : string.Empty;
			}
			set { this.ViewState["Text"] = value == null ? string.Empty : value; }
		}

		[DefaultValue(false)]
		public bool PasswordMode
		{
			get { object o = this.ViewState["PasswordMode"]; return o is bool ? (bool)o : false; }
			set { this.ViewState["PasswordMode"] = value; }
		}

		[DefaultValue(TextBoxMode.SingleLine)]
		public TextBoxMode TextMode
		{
			get { return this.PasswordMode ? TextBoxMode.Password : TextBoxMode.SingleLine; }
			set { this.PasswordMode = value == TextBoxMode.Password; }
		}

		[DefaultValue(false)]
		public bool ReadOnly
		{
			get { object o = this.ViewState["ReadOnly"]; return o is bool ? (bool)o : false; }
			set { this.ViewState["ReadOnly"] = value; }
		}

		[DefaultValue(0)]
		public int MaxLength
		{
			get { object o = this.ViewState["MaxLength"]; return o is int ? (int)o : 0; }
			set { this.ViewState["MaxLength"] = value; }
		}

		[DefaultValue(0)]
		public int Columns
		{
			get { object o = this.ViewState["Columns"]; return o is int ? (int)o : 0; }
			set { this.ViewState["Columns"] = value; }
		}

		/// <summary>Text shown when the editor has no value.</summary>
		[DefaultValue("")]
		public string NullText
		{
			get { object o = this.ViewState["NullText"]; return o is string ? (string)o : string.Empty; }
			set { this.ViewState["NullText"] = value == null ? string.Empty : value; }
		}

		[DefaultValue(false)]
		public bool Section508Compliant
		{
			get { object o = this.ViewState["Section508"]; return o is bool ? (bool)o : false; }
			set { this.ViewState["Section508"] = value; }
		}

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ClientSideEvents ClientSideEvents
		{
			get
			{
				if (this.clientSideEvents == null)
					this.clientSideEvents = new ClientSideEvents(this.IsTrackingViewState);
				return this.clientSideEvents;
			}
		}
		#endregion Properties

		#region Internal
		internal StateBag GetBag()
		{
			return this.ViewState;
		}

		/// <summary>The id and name of the rendered input.</summary>
		internal string htmlID
		{
			get { return this.ClientID; }
		}

		internal bool Enabled0
		{
			get
			{
				for (Control c = this; c != null; c = c.Parent)
				{
					WebControl wc = c as WebControl;
					if (wc != null && !wc.Enabled)
						return false;
				}
				return true;
			}
		}

		/// <summary>The text the browser shows.</summary>
		internal virtual string GetClientText()
		{
			return this.Text;
		}

		/// <summary>The text as an html attribute value.</summary>
		internal static string ToElementValue(string text)
		{
			return text == null ? string.Empty : HttpUtility.HtmlAttributeEncode(text);
		}

		/// <summary>Takes the posted text; returns true when it changed.</summary>
		internal virtual bool SetPostedText(string text)
		{
			if (text == this.GetClientText())
				return false;
			this.Text = text;
			return true;
		}
		#endregion Internal

		#region Rendering and postback
		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			if (this.Page != null)
				this.Page.RegisterRequiresPostBack(this);
		}

		protected override void Render(HtmlTextWriter output)
		{
			RenderDownLevel r = new RenderDownLevel(this);
			r.Render(output);
		}

		bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			if (this.ReadOnly || !this.Enabled0)
				return false;
			string text = postCollection[this.htmlID];
			if (text == null)
				text = postCollection[postDataKey];
			if (text == null)
				return false;
			return this.SetPostedText(text);
		}

		void IPostBackDataHandler.RaisePostDataChangedEvent()
		{
			if (this.ValueChange != null)
				this.ValueChange(this, EventArgs.Empty);
		}

		protected override object SaveViewState()
		{
			object baseState = base.SaveViewState();
			object events = this.clientSideEvents == null ? null : ((IStateManager)this.clientSideEvents).SaveViewState();
			if (baseState == null && events == null)
				return null;
			return new Pair(baseState, events);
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
				((IStateManager)this.ClientSideEvents).LoadViewState(p.Second);
		}
		#endregion Rendering and postback
	}
}
