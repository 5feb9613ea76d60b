// Stand-in for the "smart" control base of the Infragistics.WebUI.Shared assembly
// (Infragistics.WebUI.WebControls: SmartWebControl, SmartRenderer), added for the parts 017 (UltraWebGauge)
// and 029 (WebSchedule views, WebDialog). Called members only, written from their callers: a control
// renders through the renderer its CreateRenderer gives, which writes the control's html and the
// client object's property list.
namespace Infragistics.WebUI.WebControls
{
	using System;
	using System.Collections;
	using System.Globalization;
	using System.Text;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using Infragistics.WebUI.Shared;

	/// <summary>A web control that renders through a <see cref="SmartRenderer"/>.</summary>
	public abstract partial class SmartWebControl : WebControl
	{
		protected SmartRenderer renderer;
		private SmartWebAgent webAgent;

		protected SmartWebControl() : base(HtmlTextWriterTag.Div)
		{
		}

		/// <summary>The renderer of this control (made once by CreateRenderer).</summary>
		protected abstract SmartRenderer CreateRenderer();

		public SmartRenderer Renderer
		{
			get
			{
				if (this.renderer == null)
					this.renderer = this.CreateRenderer();
				return this.renderer;
			}
		}

		public SmartWebAgent WebAgent
		{
			get
			{
				if (this.webAgent == null)
					this.webAgent = new SmartWebAgent(this, this.styleInfoName);
				return this.webAgent;
			}
		}

		/// <summary>True in a designer.</summary>
		public bool IsDesignMode { get { return Infragistics.WebUI.Shared.WebAgent.IsDesignMode(this); } }

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			// A control that names its client script file registers it; it writes its client object itself.
			if (this.Page != null && this.resourceJavaScript != null)
				this.RegisterClientScriptInclude();
			else if (this.Page != null && this.Renderer != null)
			{
				StringBuilder script = this.Renderer.RenderControlScript(this.GetType().Name);
				if (script != null && script.Length > 0)
					this.Page.ClientScript.RegisterStartupScript(this.GetType(), this.ClientID, script.ToString(), true);
			}
		}

		/// <summary>The html of the control is the renderer's.</summary>
		protected override void Render(HtmlTextWriter writer)
		{
			this.RenderContents(writer);
		}
	}

	/// <summary>Writes a <see cref="SmartWebControl"/>: its html and its client object.</summary>
	public abstract partial class SmartRenderer
	{
		protected SmartWebControl smartWebControl;
		protected WebAgent webAgent;

		protected SmartRenderer(SmartWebControl smartWebControl, WebAgent webAgent)
		{
			this.smartWebControl = smartWebControl;
			this.webAgent = webAgent;
		}

		public Page Page { get { return this.smartWebControl == null ? null : this.smartWebControl.Page; } }

		public bool DesignMode { get { return this.smartWebControl != null && this.smartWebControl.IsDesignMode; } }

		/// <summary>
		/// The script that makes the client object: "var o&lt;ClientID&gt; = new &lt;className&gt;(id, [props]);".
		/// </summary>
		public virtual StringBuilder RenderControlScript(string className)
		{
			if (this.smartWebControl == null)
				return null;
			ArrayList propertyList = new ArrayList();
			StringBuilder props = new StringBuilder();
			this.RenderControlProperties(propertyList, props);
			if (props.Length > 0 && props[props.Length - 1] == ',')
				props.Length--;
			StringBuilder sb = new StringBuilder();
			string id = this.smartWebControl.ClientID;
			sb.Append("var o").Append(id).Append(" = (typeof(").Append(className).Append(")!='undefined') ? new ")
				.Append(className).Append("(\"").Append(id).Append("\",[").Append(props.ToString()).Append("]) : null;");
			return sb;
		}

		/// <summary>
		/// Writes each property of the list as a script value followed by a comma, then the client events.
		/// </summary>
		protected virtual void RenderControlProperties(ArrayList propertyList, StringBuilder buffer)
		{
			foreach (object property in propertyList)
				buffer.Append(ToScriptValue(property)).Append(',');
			this.RenderClientEvents(propertyList, buffer);
		}

		/// <summary>Writes the client events (none in the base).</summary>
		protected virtual void RenderClientEvents(ArrayList propertyList, StringBuilder buffer)
		{
			this.RenderSmartClientEvents(buffer);
		}

		/// <summary>Writes the inner html of the control.</summary>
		public virtual void RenderContents(HtmlTextWriter output)
		{
		}

		/// <summary>The hidden field the client writes its state to (posted back as &lt;UniqueID&gt;_Data).</summary>
		public void RenderPostDataField(HtmlTextWriter output)
		{
			output.Write("<input type=\"hidden\" name=\"");
			output.Write(this.smartWebControl.UniqueID);
			output.Write("_Data\" id=\"");
			output.Write(this.smartWebControl.ClientID);
			output.Write("_Data\" value=\"\" />");
		}

		/// <summary>A value as a script literal: strings quoted and escaped, booleans and numbers invariant.</summary>
		protected static string ToScriptValue(object value)
		{
			if (value == null)
				return "null";
			if (value is bool)
				return (bool)value ? "true" : "false";
			if (value is Enum)
				return Convert.ToInt32(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
			if (value is int || value is long || value is short || value is byte || value is double || value is float || value is decimal)
				return Convert.ToString(value, CultureInfo.InvariantCulture);
			if (value is System.Web.UI.WebControls.Style)
				return "\"" + ((System.Web.UI.WebControls.Style)value).CssClass + "\"";
			if (value is Unit)
				return "\"" + ((Unit)value).ToString(CultureInfo.InvariantCulture) + "\"";
			string s = value.ToString();
			return "\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\n", "\\n") + "\"";
		}
	}
}
