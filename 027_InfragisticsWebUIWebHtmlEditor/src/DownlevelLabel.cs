namespace Infragistics.WebUI.WebHtmlEditor {

	using System;
	using System.ComponentModel;
	using System.Web.UI;
	using System.Web.UI.WebControls;

	/// <summary>
	/// <b>DownlevelLabel Class</b>:  Plain text label child control.
	/// </summary>
	/// <remarks>
	/// <p class="body">The <b>DownlevelLabel</b> control allows you to add an internal plain text label control to a Toolbar control.</p>
	/// </remarks>
	[ToolboxItem(false)]
	public class DownlevelLabel : BaseChildControl {
		
		// constructor
		internal DownlevelLabel(string text) {
			// ID is fixed to the same value as the DefaultValue attribute on ID, so the designer
			// sees it as the default and does not persist it.
			this.ID = "DownlevelLabel";
		}

		/// <summary>
		/// Get/Set uniquely identifying name
		/// </summary>
		[DefaultValue("DownlevelLabel")]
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

		/// <summary>
		/// Get/Set text
		/// </summary>
		[LocalizedDescription("LD_DownlevelLabel_P_Text")]
		[NotifyParentProperty(true)]
		public string Text {
			get { 
				object o = ViewState["Text"];
				if (o != null)  return (string)o;
				// The fallback is not stored in ViewState, so an unset label always shows the
				// current resource value rather than a copy taken at some earlier time.
				return Resolver["DownlevelLabelText"]; 
			}
			set { ViewState["Text"] = value; }
		}

		/// <summary>
		/// Determine if need to serialize Text.  
		/// </summary>
		/// <remarks>
		/// <b>Note:</b>  Hides Text, but still allows internal setting.
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeText() {
			// Text is persisted only when it was set explicitly and differs from the resource
			// default; setting it to the default text leaves nothing to serialize.
			return ViewState["Text"] != null && !ViewState["Text"].Equals(Resolver["DownlevelLabelText"]);
		}
		
		/// <summary>
		/// Restore default Text
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetText() {
			// Removing the key brings back the resource fallback in the getter.
			ViewState.Remove("Text");
			WebHtmlEditor wacHtmlEditor = Parent as WebHtmlEditor;
			// The designer refresh happens only when the parent is a WebHtmlEditor; otherwise the
			// reset is silent.
			if (wacHtmlEditor != null)	wacHtmlEditor.UpdateDesigner("DownlevelLabel");	
		}

		/// <summary>
		/// Add extender attrubutes
		/// </summary>
		/// <param name="writer"></param>
		protected override void AddAttributesToRender(HtmlTextWriter writer) {
			base.AddAttributesToRender(writer);
		}

		/// <summary>
		/// Render contents of control; simply renders as span tag
		/// </summary>
		/// <param name="writer"></param>
		protected override void RenderContents(HtmlTextWriter writer) {
			writer.Write(Text);
		}

		/// <summary>
		/// Create control's internal style
		/// </summary>
		/// <returns></returns>
		protected override Style CreateControlStyle() {
			// The style shares this control's ViewState, so style settings are saved and restored
			// along with Text.
			return new BaseStyle(ViewState);
		}
		
		/// <summary>
		/// Convert to a string ... returns the value of Text.
		/// </summary>
		/// <returns></returns>
		public override string ToString() {
			return Text;
		}
	}
}
