using System;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Infragistics.WebUI.Shared;

namespace Infragistics.WebUI.WebDataInput
{
	/// <summary>Handles the server Click of a WebImageButton.</summary>
	public delegate void ClickHandler(object sender, ButtonEventArgs e);

	/// <summary>Data of a WebImageButton click.</summary>
	public class ButtonEventArgs : EventArgs
	{
		private string argument;

		public ButtonEventArgs(string argument)
		{
			this.argument = argument == null ? string.Empty : argument;
		}

		/// <summary>The postback argument of the click.</summary>
		public string Argument { get { return this.argument; } }
	}

	/// <summary>Rounded-corner rendering of a WebImageButton.</summary>
	public enum ButtonRoundedCornersType
	{
		Auto = 0,
		FixedSize = 1,
		VariableSize = 2
	}

	/// <summary>Client-side (browser) handlers of a WebImageButton.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ButtonClientSideEvents
	{
		private WebImageButton owner;

		internal ButtonClientSideEvents(WebImageButton owner)
		{
			this.owner = owner;
		}

		/// <summary>Name of the function called with (oButton, oEvent) on click; oEvent.cancel = true stops the submit.</summary>
		[DefaultValue(""), NotifyParentProperty(true)]
		public string Click
		{
			get { object o = this.owner.GetBag()["ceClick"]; return o is string ? (string)o : string.Empty; }
			set { this.owner.GetBag()["ceClick"] = value == null ? string.Empty : value; }
		}

		public override string ToString()
		{
			return string.Empty;
		}
	}

	/// <summary>Image of a button appearance.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ButtonImage
	{
		private WebImageButton owner;
		private string id;

		internal ButtonImage(WebImageButton owner, string id)
		{
			this.owner = owner;
			this.id = id;
		}

		[DefaultValue(""), NotifyParentProperty(true)]
		public string Url
		{
			get { object o = this.owner.GetBag()[this.id]; return o is string ? (string)o : string.Empty; }
			set { this.owner.GetBag()[this.id] = value == null ? string.Empty : value; }
		}

		public override string ToString()
		{
			return this.Url;
		}
	}

	/// <summary>Look of a WebImageButton: its style and image.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ButtonAppearance
	{
		private Infragistics.WebUI.Shared.Style style;
		private ButtonImage image;

		internal ButtonAppearance(WebImageButton owner)
		{
			this.image = new ButtonImage(owner, "ImgUrl");
		}

		[NotifyParentProperty(true)]
		public Infragistics.WebUI.Shared.Style Style
		{
			get
			{
				if (this.style == null)
					this.style = new Infragistics.WebUI.Shared.Style();
				return this.style;
			}
		}

		[NotifyParentProperty(true)]
		public ButtonImage Image
		{
			get { return this.image; }
		}

		internal bool HasStyle { get { return this.style != null && !this.style.IsEmpty(); } }

		public override string ToString()
		{
			return string.Empty;
		}
	}

	/// <summary>
	/// A button with text and an optional image. A click calls the ClientSideEvents.Click function
	/// (which may cancel) and, when AutoSubmit is on, posts back and raises Click on the server.
	/// </summary>
	[ToolboxData("<{0}:WebImageButton runat=server></{0}:WebImageButton>"), DefaultEvent("Click")]
	public class WebImageButton : WebControl, IPostBackEventHandler
	{
		private static readonly object EventClick = new object();

		private ButtonRoundedCorners roundedCorners;
		private ButtonAppearance appearance;
		private ButtonClientSideEvents clientSideEvents;

		public WebImageButton() : base(HtmlTextWriterTag.Button)
		{
		}

		public event ClickHandler Click
		{
			add { this.Events.AddHandler(EventClick, value); }
			remove { this.Events.RemoveHandler(EventClick, value); }
		}

		#region Properties
		[DefaultValue(""), Bindable(true)]
		public string Text
		{
			get { object o = this.ViewState["Text"]; return o is string ? (string)o : string.Empty; }
			set { this.ViewState["Text"] = value == null ? string.Empty : value; }
		}

		/// <summary>When true a click submits the page and raises the server Click.</summary>
		[DefaultValue(true)]
		public bool AutoSubmit
		{
			get { object o = this.ViewState["AutoSubmit"]; return o is bool ? (bool)o : true; }
			set { this.ViewState["AutoSubmit"] = value; }
		}

		/// <summary>Folder of the button's images (empty: urls are used as given).</summary>
		[DefaultValue("")]
		public string ImageDirectory
		{
			get { object o = this.ViewState["ImageDirectory"]; return o is string ? (string)o : string.Empty; }
			set { this.ViewState["ImageDirectory"] = value == null ? string.Empty : value; }
		}

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ButtonRoundedCorners RoundedCorners
		{
			get
			{
				if (this.roundedCorners == null)
					this.roundedCorners = new ButtonRoundedCorners(this);
				return this.roundedCorners;
			}
		}

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ButtonAppearance Appearance
		{
			get
			{
				if (this.appearance == null)
					this.appearance = new ButtonAppearance(this);
				return this.appearance;
			}
		}

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ButtonClientSideEvents ClientSideEvents
		{
			get
			{
				if (this.clientSideEvents == null)
					this.clientSideEvents = new ButtonClientSideEvents(this);
				return this.clientSideEvents;
			}
		}
		#endregion Properties

		#region Internal
		internal StateBag GetBag()
		{
			return this.ViewState;
		}

		internal void UpdateDesigner(string propertyName)
		{
			Infragistics.WebUI.Shared.Style.UpdateDesigner(this, propertyName);
		}

		private string ResolveImage(string url)
		{
			if (url == null || url.Length == 0)
				return string.Empty;
			if (url.StartsWith("~") || url.StartsWith("/") || url.IndexOf(':') > 0)
				return Infragistics.WebUI.Shared.Util.ClientScript.ResolveUrl(url, this);
			return Infragistics.WebUI.Shared.Util.ClientScript.ResolveImageDirectory(this.ImageDirectory, this) + url;
		}

		/// <summary>The script run on click: the page's onclick, the client Click handler, then the postback.</summary>
		internal string GetClickScript()
		{
			StringBuilder sb = new StringBuilder();
			string own = this.Attributes["onclick"];
			if (own != null && own.Length > 0)
			{
				sb.Append(own);
				if (!own.TrimEnd().EndsWith(";"))
					sb.Append(';');
			}
			sb.Append("var oEvent={cancel:false};");
			string handler = this.ClientSideEvents.Click;
			if (handler.Length > 0)
				sb.Append("if(typeof(").Append(handler).Append(")=='function')").Append(handler).Append("(this,oEvent);");
			if (this.AutoSubmit && this.Page != null)
				sb.Append("if(!oEvent.cancel){").Append(this.Page.ClientScript.GetPostBackEventReference(this, string.Empty)).Append(";}");
			sb.Append("return false;");
			return sb.ToString();
		}
		#endregion Internal

		#region Rendering and postback
		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			string onclick = this.Attributes["onclick"];
			if (onclick != null)
				this.Attributes.Remove("onclick");
			try
			{
				if (this.appearance != null && this.appearance.HasStyle)
					this.ControlStyle.MergeWith(this.appearance.Style);
				writer.AddAttribute(HtmlTextWriterAttribute.Type, "button");
				writer.AddAttribute(HtmlTextWriterAttribute.Name, this.UniqueID);
				base.AddAttributesToRender(writer);
				if (onclick != null)
					this.Attributes["onclick"] = onclick;
				if (this.IsEnabled)
					writer.AddAttribute(HtmlTextWriterAttribute.Onclick, this.GetClickScript());
			}
			finally
			{
				if (onclick != null)
					this.Attributes["onclick"] = onclick;
			}
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			string img = this.ResolveImage(this.Appearance.Image.Url);
			if (img.Length > 0)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Src, img);
				writer.AddAttribute(HtmlTextWriterAttribute.Alt, string.Empty);
				writer.AddStyleAttribute("vertical-align", "middle");
				writer.RenderBeginTag(HtmlTextWriterTag.Img);
				writer.RenderEndTag();
				if (this.Text.Length > 0)
					writer.Write("&nbsp;");
			}
			writer.Write(HttpUtility.HtmlEncode(this.Text));
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			if (this.Page != null && this.AutoSubmit)
				this.Page.ClientScript.GetPostBackEventReference(this, string.Empty);
		}

		/// <summary>Raises Click.</summary>
		protected virtual void OnClick(ButtonEventArgs e)
		{
			ClickHandler handler = (ClickHandler)this.Events[EventClick];
			if (handler != null)
				handler(this, e);
		}

		void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
		{
			this.OnClick(new ButtonEventArgs(eventArgument));
		}
		#endregion Rendering and postback
	}
}
