using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Infragistics.WebUI.WebHtmlEditor
{
	/// <summary>
	/// Represents the dialog object within the editor.
	/// </summary>
	[ToolboxItem(false)]
	[ParseChildren(true)]
	[PersistChildren(false)]
	public class HtmlBoxDialog : BaseChildControl
	{
		private InternalDialogType _DialogType;
		private BaseChildControl _InternalDialog;
		private StringValueCollection _Strings;
		private StringValueCollection _defStrings;
		private string _Caption = string.Empty;

		/// <summary>
		/// Initializes a new instance of the HtmlBoxDialog class.
		/// </summary>
		public HtmlBoxDialog()
		{
		}

		internal HtmlBoxDialog(WebHtmlEditor owner) : base(owner)
		{
		}

		/// <summary>
		/// Specifies appearance of the dialog.
		/// </summary>
		[DefaultValue(ActionType.InternalWindowWithTitlebar)]
		public override ActionType Act
		{
			get
			{
				// Every value except InternalWindow, including the base default, reads back as
				// InternalWindowWithTitlebar, so a dialog never reports an action type other than
				// these two.
				ActionType a = base.Act;
				if (a != ActionType.InternalWindow)
					return ActionType.InternalWindowWithTitlebar;

				return a;
			}
			set
			{
				base.Act = value;
			}
		}

		/// <summary>
		/// Specifies the type of a dialog within HtmlEditor.
		/// </summary>
		[DefaultValue(InternalDialogType.NotSet)]
		[NotifyParentProperty(true)]
		public InternalDialogType InternalDialogType
		{
			get
			{
				return this._DialogType;
			}
			set
			{
				// Changing the type after children were built would leave a dialog of the old
				// kind, so child creation is flagged stale and rerun at once.
				this._DialogType = value;
				this.ChildControlsCreated = false;
				this.EnsureChildControls();
			}
		}

		/// <summary>
		/// Specifies dialog Caption.
		/// </summary>
		[DefaultValue("")]
        [LocalizedDescription("LD_HtmlBoxDialog_P_Caption")]
		[NotifyParentProperty(true)]
		public string Caption
		{
			get
			{ return this._Caption; }
			set
			{ this._Caption = value; }
		}

		internal string GetCaptionStr()
		{
			// An explicit Caption wins; otherwise the caption comes from the resolver for the
			// dialog type, and types with no caption key give an empty string, never null.
			string s = this._Caption;
			if (s != null && s.Length > 0)
				return s;

			switch (this._DialogType)
			{
				case InternalDialogType.FindReplace:
					s = this.Resolver["FindReplaceDialogCaption"];
					break;
				case InternalDialogType.InsertRule:
					s = this.Resolver["InsertRuleDialogCaption"];
					break;
				case InternalDialogType.InsertBookmark:
					s = this.Resolver["InsertBookmarkDialogCaption"];
					break;
				case InternalDialogType.ModifyTable:
					s = this.Resolver["ModifyTableCaption"];
					break;
				case InternalDialogType.InsertTable:
					s = this.Resolver["InsertTableDialogCaption"];
					break;
				case InternalDialogType.CellProperties:
					s = this.Resolver["CellPropertiesCaption"];
					break;
				case InternalDialogType.Text:
					
					// A Text dialog gets the help caption only when its parent's action is Help;
					// any other Text dialog has no default caption.
					BaseChildControl cc = this.Parent as BaseChildControl;
					if (cc != null && this._DialogType == InternalDialogType.Text && cc.Act == ActionType.Help)
					{
						s = this.Resolver["HelpDialogCaption"];
					}
					break;

			}

			if (s != null)
				return s;

			return string.Empty;
		}
        
		/// <summary>
		/// Specifies the custom collection of string related values which are used by internal dialog.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[NotifyParentProperty(true)]
        [LocalizedDescription("LD_HtmlBoxDialog_P_Strings")]
		[TypeConverter(typeof(Infragistics.WebUI.WebHtmlEditor.StringValueCollectionConverter))]
		[Editor(typeof(StringsCollection), typeof(System.Drawing.Design.UITypeEditor))]
		public StringValueCollection Strings
		{
			get
			{
				if (this._Strings == null)
					this._Strings = new StringValueCollection();
				return this._Strings;
			}
			set
			{ this._Strings = value; }
		}

		/// <summary>
		/// Called internal (design-time)
		/// </summary>
		/// <returns>True if serialized.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeStrings()
		{
			// Strings are written out only when the collection exists and holds entries, so
			// touching the getter alone does not cause serialization.
			return (this._Strings != null && this._Strings.Count > 0);
		}

		/// <summary>
		/// Called internal (design-time)
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetStrings()
		{
			this._Strings = null;
		}

		/// <summary>
		/// Specifies the content of the internal dialog (html).
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
        [LocalizedDescription("LD_HtmlBoxDialog_P_Text")]
		public string Text
		{
			get
			{
				object o = this.ViewState["Text"];
				if (o is string)
					return (string)o;
                 return string.Empty;
			}
			set
			{
				this.ViewState["Text"] = value;
			}
		}

		/// <summary>
		/// Specifies the filename of the page where the HtmlBoxDialog originally appears.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
        [LocalizedDescription("LD_HtmlBoxDialog_P_ExternalFile")]
		public string ExternalFile
		{
			get
			{
				object o = this.ViewState["ExternalFile"];
				if (o is string)
					return (string)o;
                return string.Empty;
			}
			set
			{
				this.ViewState["ExternalFile"] = value;
			}
		}
		
		
		/// <summary>
		/// Specifies the HTML ID of the Div Tag where the HtmlBoxDialog appears if the ExternalFile property is set. Accepts standard HTML IDs as well as server control IDs (in this case there will be names mangling inside of the ExternalFile. 
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
        [LocalizedDescription("LD_HtmlBoxDialog_P_DialogContentID")]
		public string DialogContentID
		{
			get
			{
				object o = this.ViewState["DialogContentID"];
				if (o is string)
					return (string)o;
				else
					return string.Empty;
			}
			set
			{
				this.ViewState["DialogContentID"] = value;
			}
		}

		/// <summary>
		/// Unqiue ID of a cotrol. Default is 'iged_0_t', 'iged_0_c' etc.
		/// </summary>
		public override string DialogID
		{
			get
			{
				// Lookup order is DialogContentID, then the base ID, then a fixed ID per dialog
				// type, so a content ID always overrides the built-in one.
				string s = this.DialogContentID;
				if (s.Length > 0)
					return s;

				s = base.DialogID;
				if (s.Length > 0)
					return s;

				InternalDialogType dt = this.InternalDialogType;
				switch(dt)
				{
					case InternalDialogType.InsertTable:
					case InternalDialogType.ModifyTable:
						// Insert and modify table share one ID because they share the same dialog
						// class below.
						return "iged_0_t";
					case InternalDialogType.CellProperties:
						return "iged_0_c";
					case InternalDialogType.Text:
						BaseChildControl cc = this.Parent as BaseChildControl;
						if (cc != null && cc.Act == ActionType.Help)
						{
							// The generated ID is stored in _dialogID so that later reads return
							// it from base.DialogID and do not make a new one.
							return this._dialogID = "iged_0_hlp";
						}
						// Takes the first 9 characters of a GUID and drops the dash, leaving 8 hex
						// digits; for example "1a2b3c4d-" becomes "1a2b3c4d".
						string id = Guid.NewGuid().ToString().Substring(0, 9).Replace("-", "");
						return this._dialogID = "_customdialog" + id;
					default:
						return string.Empty;
				}
			}
		}

		/// <summary>
		///  Gets/sets if the Titlebar is shown, and if it has what controls
		/// </summary>
		[DefaultValue(DialogType.InternalWindowWithTitlebar)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_HtmlBoxDialog_P_Type")]
		public DialogType Type
		{
			// Type is a cast view of Act, so it also reads back only InternalWindow or
			// InternalWindowWithTitlebar.
			get{return (DialogType)this.Act;}
			set{this.Act = (ActionType)value;}
		}
		
		/// <summary>
		/// Specifies the name of the image to be used in the dialog titlebar.
		/// </summary>
		[DefaultValue("")]
		[LocalizedDescription("LD_HtmlBoxDialog_P_TitlebarImageName")]
		[NotifyParentProperty(true)]
		public string TitlebarImageName
		{
			get
			{
				object o = this.ViewState["TitlebarImageName"];
				if (o != null)
					 return (string)o;
                return string.Empty;
			}
			set
			{ this.ViewState["TitlebarImageName"] = value; }
		}
		
		/// <summary>
		/// Specifies the name of the image to be used in the dialog titlebar when Titlebar has StaticXImage style.
		/// </summary>
		[DefaultValue("")]
		[LocalizedDescription("LD_HtmlBoxDialog_P_TitlebarXImageName")]
		[NotifyParentProperty(true)]
		public string TitlebarXImageName
		{
			get
			{
				object o = this.ViewState["TitlebarXImageName"];
				if (o is string)
					 return (string)o;
                return string.Empty;
			}
			set
			{
                this.ViewState["TitlebarXImageName"] = value; 
            }
		}

		/// <summary>
		/// Specifies the foreground color of the dialog titlebar. Returns System.Color.Empty when it is not explicitly set.
		/// </summary>
		[DefaultValue(typeof(System.Drawing.Color), "")]
		[LocalizedDescription("LD_HtmlBoxDialog_P_TitlebarForeColor")]
		[NotifyParentProperty(true)]
		public System.Drawing.Color TitlebarForeColor
		{
			get
			{
				// The getter does not create the style, so reading a titlebar value before any is
				// set returns Empty and leaves nothing extra in view state; the setter creates it.
				if (this.ControlStyleCreated)
					return ((DialogStyle)this.ControlStyle).TitlebarForeColor;
                return System.Drawing.Color.Empty;
			}
			set
			{
				((DialogStyle)this.ControlStyle).TitlebarForeColor = value;
			}
		}
		
		/// <summary>
		/// Specifies the background color of the dialog titlebar. Returns System.Color.Empty when it is not explicitly set.
		/// </summary>
		[DefaultValue(typeof(System.Drawing.Color), "")]
		[LocalizedDescription("LD_HtmlBoxDialog_P_TitlebarBackColor")]
		[NotifyParentProperty(true)]
		public System.Drawing.Color TitlebarBackColor
		{
			get
			{
				if (this.ControlStyleCreated)
					return ((DialogStyle)this.ControlStyle).TitlebarBackColor;
				return System.Drawing.Color.Empty;
			}
			set
			{
				((DialogStyle)this.ControlStyle).TitlebarBackColor = value;
			}
		}
        
		/// <summary>
		/// Specifies the name of the font used in the dialog titlebar.
		/// </summary>
		[DefaultValue("")]
		[LocalizedDescription("LD_HtmlBoxDialog_P_TitlebarFontName")]
		[NotifyParentProperty(true)]
		public string TitlebarFontName
		{
			get
			{
				if (this.ControlStyleCreated) 
					return ((DialogStyle)this.ControlStyle).TitlebarFontName;
                return string.Empty;
			}
			set
			{
				((DialogStyle)this.ControlStyle).TitlebarFontName = value;
			}
		}

		/// <summary>
		/// Specifies the size of the font used in the dialog titlebar.
		/// </summary>
		[DefaultValue(typeof(System.Web.UI.WebControls.FontUnit), "")]
		[LocalizedDescription("LD_HtmlBoxDialog_P_TitlebarFontSize")]
		[NotifyParentProperty(true)]
		public System.Web.UI.WebControls.FontUnit TitlebarFontSize
		{
			get
			{
				if (this.ControlStyleCreated) 
					return ((DialogStyle)this.ControlStyle).TitlebarFontSize;
                return System.Web.UI.WebControls.FontUnit.Empty;
			}
			set
			{
				((DialogStyle)this.ControlStyle).TitlebarFontSize = value;
			}
		}
		
		internal string GetTitlebarImageNameStr()
		{
			string s = this.TitlebarImageName;
			if (s.Length > 0)
				return s;

			switch(this.InternalDialogType)
			{
				case InternalDialogType.InsertTable:
				case InternalDialogType.ModifyTable:
					return "tableproperties.gif";
				case InternalDialogType.CellProperties:
					return "cellproperties.gif";
				case InternalDialogType.Text:
					return "custom.gif";
			}
			
			return string.Empty;
		}


		/// <summary>
		/// Gets the HTML tag rendered for the control.
		/// </summary>
		protected override HtmlTextWriterTag TagKey
		{
			get
			{ 
				return HtmlTextWriterTag.Div;
			}
		}

		/// <summary>
		/// Creates the control style.
		/// This method is used by the Style property only if the control style hasn't been created yet. 
		/// </summary>
		/// <returns>The new style.</returns>
		protected override Style CreateControlStyle() 
		{
			// The style keeps its values in this control's view state, so titlebar settings
			// persist with the dialog.
			return new DialogStyle(this.ViewState);
		}

		/// <summary>
		/// Adds the attributes of the opening tag through the passed HtmlTextWriter.
		/// </summary>
		/// <param name="writer">The HtmlTextWriter object used to render the dialog's opening tag attributes.</param>
		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			// The wrapper is rendered hidden, absolutely positioned and not displayed; it only
			// becomes visible when shown on the client.
			writer.AddStyleAttribute(HtmlTextWriterStyle.Visibility, "hidden");
			writer.AddStyleAttribute(HtmlTextWriterStyle.Position, "absolute");
			writer.AddStyleAttribute("display", "none");
			// The wrapper takes the inner dialog's ID, which the InternalDialog getter has just
			// set from DialogID.
			writer.AddAttribute(HtmlTextWriterAttribute.Id, this.InternalDialog.DialogID);
		}
	
		/// <summary>
		/// Override. Renders the control's innerContents.
		/// </summary>
		/// <param name="writer">The HtmlTextWriter object used to render the dialog's innerContents.</param>
		protected override void RenderContents(HtmlTextWriter writer)
		{
			this.EnsureChildControls();
			this.InternalDialog.RenderControl(writer);
		}
		
		internal BaseChildControl InternalDialog
		{
			get
			{
				// The concrete dialog is picked from the type only on first access; later type
				// changes do not replace it here.
				if (this._InternalDialog == null)
				{
					switch(this._DialogType)
					{
						case InternalDialogType.CellProperties:
							this._InternalDialog = new CellPropertiesDialog(this.OwnerEditor);
							break;
						case InternalDialogType.FindReplace:
							this._InternalDialog = new FindReplaceDialog(this.OwnerEditor);
							break;
						case InternalDialogType.InsertBookmark:
							this._InternalDialog = new InsertBookmarkDialog(this.OwnerEditor);
							break;
						case InternalDialogType.InsertRule:
							this._InternalDialog = new InsertRuleDialog(this.OwnerEditor);
							break;
						case InternalDialogType.InsertTable:
						case InternalDialogType.ModifyTable:
							this._InternalDialog = new InsertTableDialog(this.OwnerEditor);
							break;
						case InternalDialogType.SpecialCharacterPicker:
							this._InternalDialog = new SpecialCharacterPicker(this.OwnerEditor);
							break;
						default:
							// NotSet, Text and any unlisted type fall back to a TextDialog.
							this._InternalDialog = new TextDialog(this.OwnerEditor);
							break;
					}
				}
				// Runs on every access, so the inner dialog always carries the current DialogID
				// and owner.
				string s = this.DialogID;
				if (s.Length > 0)
					this._InternalDialog._dialogID = s;

				this._InternalDialog.OwnerEditor = this.OwnerEditor;
				// Adds the inner dialog to Controls on every access.
				this.Controls.Add(this._InternalDialog);
				return this._InternalDialog;
			}
		}

		internal string GetStr(string key)
		{
			// Defaults are built once on first lookup and then cached for the current dialog type.
			if (this._defStrings == null)
				this._defStrings = this.GetDefaultStrings();

			// Keys found in Strings take precedence over the localized defaults.
			return Shared.GetStr(key, this._Strings, this._defStrings);
		}

		private StringValueCollection GetDefaultStrings()
		{
			StringValueCollection svc = new StringValueCollection();
			switch (this._DialogType)
			{
				case InternalDialogType.FindReplace:
					svc.Add("DialogOK", this.Resolver["DialogOK"]);
					svc.Add("DialogCancel", this.Resolver["DialogCancel"]);
					svc.Add("DialogFind", this.Resolver["DialogFind"]);
					svc.Add("DialogFindNext", this.Resolver["DialogFindNext"]);
					svc.Add("DialogReplace", this.Resolver["DialogReplace"]);
					svc.Add("DialogReplaceWith", this.Resolver["DialogReplaceWith"]);
					svc.Add("DialogReplaceAll", this.Resolver["DialogReplaceAll"]);
					svc.Add("DialogMatchCase", this.Resolver["DialogMatchCase"]);
					svc.Add("DialogMatchWord", this.Resolver["DialogMatchWord"]);
					break;
				case InternalDialogType.InsertRule:
					svc.Add("DialogOK", this.Resolver["DialogOK"]);
					svc.Add("DialogCancel", this.Resolver["DialogCancel"]);
					svc.Add("DialogWidth", this.Resolver["DialogWidth"]);
					svc.Add("DialogSize", this.Resolver["DialogSize"]);
					svc.Add("DialogAlign", this.Resolver["DialogAlign"]);
					svc.Add("DialogLeft", this.Resolver["DialogLeft"]);
					svc.Add("DialogCenter", this.Resolver["DialogCenter"]);
					svc.Add("DialogRight", this.Resolver["DialogRight"]);
					svc.Add("DialogColor", this.Resolver["DialogColor"]);
					svc.Add("DialogColorPreview", this.Resolver["DialogColorPreview"]);
					svc.Add("DialogHexColor", this.Resolver["DialogHexColor"]);
					svc.Add("DialogSolidLine", this.Resolver["DialogSolidLine"]);
					break;
				case InternalDialogType.InsertBookmark:
					svc.Add("DialogOK", this.Resolver["DialogOK"]);
					svc.Add("DialogCancel", this.Resolver["DialogCancel"]);
					svc.Add("DialogBookmarkName", this.Resolver["DialogBookmarkName"]);
					break;
				case InternalDialogType.InsertTable:
				case InternalDialogType.ModifyTable:
					svc.Add("DialogOK", this.Resolver["DialogOK"]);
					svc.Add("DialogCancel", this.Resolver["DialogCancel"]);
					svc.Add("DialogSize", this.Resolver["DialogSize"]);
					svc.Add("DialogRows", this.Resolver["DialogRows"]);
					svc.Add("DialogCols", this.Resolver["DialogCols"]);
					svc.Add("DialogLayout", this.Resolver["DialogLayout"]);
					svc.Add("DialogAlign", this.Resolver["DialogAlign"]);
					svc.Add("DialogCellpadding", this.Resolver["DialogCellpadding"]);
					svc.Add("DialogCellspacing", this.Resolver["DialogCellspacing"]);
					svc.Add("DialogBorderSize", this.Resolver["DialogBorderSize"]);
					svc.Add("DialogWidth", this.Resolver["DialogWidth"]);
					svc.Add("DialogColor", this.Resolver["DialogColor"]);
					svc.Add("DialogBackgroundColor", this.Resolver["DialogBackgroundColor"]);
					svc.Add("DialogBorderColor", this.Resolver["DialogBorderColor"]);
					svc.Add("DialogLeft", this.Resolver["DialogLeft"]);
					svc.Add("DialogCenter", this.Resolver["DialogCenter"]);
					svc.Add("DialogRight", this.Resolver["DialogRight"]);
					svc.Add("DialogDefault", this.Resolver["DialogDefault"]);
					svc.Add("DialogNone", this.Resolver["DialogNone"]);
					break;
				case InternalDialogType.CellProperties:
					svc.Add("DialogOK", this.Resolver["DialogOK"]);
					svc.Add("DialogCancel", this.Resolver["DialogCancel"]);
					svc.Add("DialogLayout", this.Resolver["DialogLayout"]);
					svc.Add("DialogHorizontalAlignment", this.Resolver["DialogHorizontalAlignment"]);
					svc.Add("DialogVerticalAlignment", this.Resolver["DialogVerticalAlignment"]);
					svc.Add("DialogWidth", this.Resolver["DialogWidth"]);
					svc.Add("DialogHeight", this.Resolver["DialogHeight"]);
					svc.Add("DialogNoWrap", this.Resolver["DialogNoWrap"]);
					svc.Add("DialogColor", this.Resolver["DialogColor"]);
					svc.Add("DialogBackgroundColor", this.Resolver["DialogBackgroundColor"]);
					svc.Add("DialogBorderColor", this.Resolver["DialogBorderColor"]);
					svc.Add("DialogLeft", this.Resolver["DialogLeft"]);
					svc.Add("DialogCenter", this.Resolver["DialogCenter"]);
					svc.Add("DialogRight", this.Resolver["DialogRight"]);
					svc.Add("DialogDefault", this.Resolver["DialogDefault"]);
					svc.Add("DialogTop", this.Resolver["DialogTop"]);
					svc.Add("DialogMiddle", this.Resolver["DialogMiddle"]);
					svc.Add("DialogBottom", this.Resolver["DialogBottom"]);
					svc.Add("DialogBaseline", this.Resolver["DialogBaseline"]);
					svc.Add("DialogNone", this.Resolver["DialogNone"]);
					break;
				// Text dialogs get no default strings; their content comes from Text.
				case InternalDialogType.Text:
					break;
			}
			
			return svc;
		}

		internal void InternalTrackViewState()
		{
			this.TrackViewState();
		}
	}
}
