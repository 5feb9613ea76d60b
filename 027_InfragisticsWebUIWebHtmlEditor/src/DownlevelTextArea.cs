namespace Infragistics.WebUI.WebHtmlEditor {

	using System;
	using System.ComponentModel;
	using System.Collections.Specialized;
	using System.Globalization;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	
	/// <summary>
	/// <b>DownlevelTextArea Class</b>:  Multi-line text child control for displays not supporting designMode.
	/// </summary>
	/// <remarks>
	/// <p class="body">The <b>DownlevelTextArea</b> control allows you to add a multiline text area control to a Toolbar control.</p>
	/// </remarks>
	public class DownlevelTextArea : BaseChildControl, IPostBackDataHandler {

		// constructor
		internal DownlevelTextArea() {}

		#region Immplementation of BaseChildControl

		/// <summary>
		/// Get/Set uniquely identifying name
		/// </summary>
		[DefaultValue("DownlevelTextBox")]
		public override string ID {
			get { return base.ID; }
			set { base.ID = value; }
		}

		/// <summary>
		/// Hides the Key property in the property grid editor
		/// </summary>
		[Browsable(false),EditorBrowsable(EditorBrowsableState.Never)]
		public override string Key {
			get { return base.Key; }
			set { base.Key = value; }
		}

		#endregion
		#region DownlevelTextArea Properties

		/// <summary>
		/// Get/Set visible columns to display horizontally in the text area input.  Defaults to 60.
		/// </summary>
		[LocalizedDescription("LD_DownlevelTextArea_P_Columns")]
		[NotifyParentProperty(true)]
		[DefaultValue(60)]
		public int Columns {
			get { 
				object o = ViewState["Columns"];
				if (o != null) return (int)o;  
				// This fallback must stay equal to the DefaultValue attribute, or the designer
				// will serialize or reset the property wrongly.
				return 60;
			}
			set { ViewState["Columns"] = value; }
		}

		/// <summary>
		/// Get/Set visible rows to display vertically in the text area input.  Defaults to 18.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(18)]
		[LocalizedDescription("LD_DownlevelTextArea_P_Rows")]
		public int Rows {
			get { 
				object o = ViewState["Rows"];
				if (o != null) return (int)o;  
				// Must match DefaultValue(18) for the same reason as Columns.
				return 18;  
			}
			set { ViewState["Rows"] = value; }
		}

		/// <summary>
		/// Get/Set text to display in text area.  Defaults to string.Empty.
		/// </summary>
		[LocalizedDescription("LD_DownlevelTextArea_P_Text")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string Text {
			get { 
				object o = ViewState["Text"];
				if (o != null)  return (string)o;
				// The getter never returns null: an unset value, or a stored null, reads as an
				// empty string.
				return "";
			}
			set { ViewState["Text"] = value; }
		}

		/// <summary>
		/// Get/Set if wrap text when exceeds horizontal columns.  Defaults to false.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(false)]
		[LocalizedDescription("LD_DownlevelTextArea_P_Wrap")]
		public bool Wrap {
			get { 
				object o = ViewState["Wrap"];
				// An unset value reads as false.
				return (o != null && (bool)o);
			}
			set { ViewState["Wrap"] = value; }
		}

		#endregion
		#region Event: TextChangedEvent, OnTextChanged

		//Object key for event
		private static readonly object EventTextChanged = new object();

		/// <summary>
		/// Contol text changed event server side
		/// </summary>
		public event EventHandler TextChanged {
			// Handlers live in the shared Events list under a static key, so instances without
			// subscribers carry no delegate field.
			add		{ Events.AddHandler(EventTextChanged, value); }
			remove	{ Events.RemoveHandler(EventTextChanged, value); }
		}

		#endregion
		#region Implementation of IPostBackDataHandler

		// Detect a change in the text region; determine if event will fire after load.  IPostBackDataHandler
		bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection values) {
			string oldT = this.Text;
			// The post key is UniqueID, the same value written as the name attribute in
			// AddAttributesToRender; the two must stay in step.
			string newT = values[this.UniqueID];
			// If the field is missing from the post, newT is null and never equals oldT, so Text
			// is cleared and the change is still reported.
			if (!oldT.Equals(newT)) {
				this.Text = newT;
				// Returning true makes the page call RaisePostDataChangedEvent later, after every
				// control has loaded its post data.
				return true;
			}
			return false;
		}

		// Fire the event; IPostBackDataHandler 
		void IPostBackDataHandler.RaisePostDataChangedEvent() {
			OnTextChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Calls the corresponding delegate method
		/// </summary>
		protected virtual void OnTextChanged(EventArgs e) {
			EventHandler eh = Events[EventTextChanged] as EventHandler;
			if (eh != null) eh(this, e);
		}

		#endregion
		#region Implementation of Control

		/// <summary>
		/// Returns HtmlTextWriterTag.Textarea
		/// </summary>
		protected override HtmlTextWriterTag TagKey {
			get { return HtmlTextWriterTag.Textarea; }
		}

		/// <summary>
		/// Add attributes for rendering.
		/// </summary>
		/// <param name="writer"></param>
		protected override void AddAttributesToRender(HtmlTextWriter writer) {
			base.AddAttributesToRender(writer);
			// A value of 0 leaves the attribute out, so the browser's own size applies.
			if (this.Columns != 0) {
				writer.AddAttribute(HtmlTextWriterAttribute.Cols, this.Columns.ToString());
			}
			if (this.Rows != 0) {
				writer.AddAttribute(HtmlTextWriterAttribute.Rows, this.Rows.ToString());
			}
			// With "hard" wrapping, the browser submits the line breaks it inserted at wrap points
			// as part of the value.
			if (this.Wrap)  writer.AddAttribute(HtmlTextWriterAttribute.Wrap, "hard");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, this.UniqueID);
		}

		/// <summary>
		/// Render contents of control; simply writes the text inside the textarea tag
		/// </summary>
		/// <param name="writer"></param>
		protected override void RenderContents(HtmlTextWriter writer) {
			// Encoding keeps the text from closing the textarea tag early; the browser decodes the
			// entities, so the posted value matches the original text.
			HttpUtility.HtmlEncode(Text, writer);
		}
		
		/// <summary>
		/// Create control's internal style
		/// </summary>
		/// <returns></returns>
		protected override Style CreateControlStyle() {
			return new BaseStyle(ViewState); 
		}

		#endregion

		/// <summary>
		/// Convert to a string ... returns rows and columns in format: "Rows:rows, Columns:columns"
		/// </summary>
		/// <returns></returns>
		public override string ToString() {
			// Invariant culture keeps the output the same whatever the server's culture, e.g.
			// "Rows:18, Columns:60".
			return string.Format(CultureInfo.InvariantCulture, "Rows:{0}, Columns:{1}", this.Rows, this.Columns);
		}
		
	} // DownlevelTextArea
}
