/*
 * Renders the editor's editing surface, whose tag depends on the owner's detected browser: an
 * iframe for CompatibleMozilla and a div otherwise. In the iframe case no content is written
 * inside the tag. Instead, AddAttributesToRender builds a complete body element from the fonts,
 * colors, background image and the editor's RealText, stores it in the editor's clientText, and
 * then sets the iframe attributes. In the div case the styles and attributes go straight onto the
 * div, and at design time RenderContents writes either the editor text or a placeholder heading
 * and paragraph. Text is not stored here; it reads and writes the owning editor's Text.
 */
using System;
using System.Collections;
using System.Text;
using System.Globalization;
using System.Reflection;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using System.Security.Permissions;

namespace Infragistics.WebUI.WebHtmlEditor
{
	[ToolboxItem(false)]
	public class HtmlBoxTextWindow : BaseChildControl
	{
		#region Constructor

		/// <summary>
		/// Cached result of IsTransparent: 0 means not yet computed, 1 means transparent and -1
		/// means opaque.
		/// </summary>
		internal int transparency = 0;

		internal HtmlBoxTextWindow()
			: base()
		{
			ID = "tw";
			// Matches the DefaultValue of "White" declared on BackColor below.
			this.BackColor = Color.White;
		}
		#endregion //Constructor
	
		#region Properties
		
		[DefaultValue( "tw" )]
		public override string ID
		{
			get
			{
				return base.ID;
			}
			set
			{
				base.ID = value;
			}
		}
	
		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		public override string Key
		{
			get
			{
				return base.Key;
			}
			set
			{
				base.Key = value;
			}
		}

		
		[DefaultValue( typeof( Color), "White" )]
		[NotifyParentProperty( true )]
		public override Color BackColor
		{
			get
			{
				return base.BackColor;
			}
			set
			{
				base.BackColor = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedDescription("LD_HtmlBoxTextWindow_P_Text")]
        [DefaultValue("")]
        public string Text
        {
            get
            {
				// Forwards to the owning editor; without an owner, reads return empty and writes
				// are dropped. The property is hidden from designer serialization, and the value
				// is held by the editor.
				WebHtmlEditor editor = OwnerEditor;

				return editor != null ? editor.Text : string.Empty;
            }
            set
            {
				WebHtmlEditor editor = OwnerEditor;

				if( editor != null )
				{
					editor.Text = value;
				}
            }
        }

		[NotifyParentProperty( true )]
		[DefaultValue( false )]
		[LocalizedDescription("LD_HtmlBoxTextWindow_P_Transparent")]
		public bool Transparent
		{
			get
			{
				object o = ViewState["Transparent"];
				
				return o is bool ? (bool) o : false;
			}
			set
			{
				ViewState["Transparent"] = value;
			}
		}

		internal bool IsTransparent
		{
			get
			{
				// Computed once per instance on first read: Transparent, or a BackColor equal to
				// Color.Transparent, gives 1. Later changes to either property do not change the
				// cached answer.
				if( transparency == 0 )
					transparency = Transparent || this.BackColor.Equals( Color.Transparent ) ? 1 : -1 ;

				return transparency > 0;

			}
		}
		
		[NotifyParentProperty( true )]
		[DefaultValue( false )]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LocalizedDescription("LD_HtmlBoxTextWindow_P_ShowWindowBorder")]
		public bool ShowWindowBorder
		{
			get
			{
				object o = ViewState["ShowWindowBorder"];
				
				return o is bool ? (bool) o : false;
			}
			set
			{
				ViewState["ShowWindowBorder"] = value;
			}
		}

		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_HtmlBoxTextWindow_P_BackgroundImageName")]
		public string BackgroundImageName
		{
			get
			{
				object o = ViewState["BackgroundImageName"];
				
				return o is string ? (string) o : string.Empty;
			}
			set
			{
				ViewState["BackgroundImageName"] = value;
			}
		}

		protected override HtmlTextWriterTag TagKey
		{
			get
			{
				WebHtmlEditor editor = OwnerEditor;

				if( editor == null )
					return HtmlTextWriterTag.Div;

				// Without an owner the tag falls back to div.
				return editor.DetectedBrowserType == BrowserType.CompatibleMozilla ? HtmlTextWriterTag.Iframe : HtmlTextWriterTag.Div;
			}
		}

		#endregion
	
		#region Methods

		#region GetBorderStr
		/// <summary>
		/// Builds a CSS border shorthand of style, width and color, with defaults for the unset
		/// parts. Dashed with 2px and no color gives "Dashed 2px #7F9DB9"; with everything unset it
		/// gives "solid 1px #7F9DB9".
		/// </summary>
		internal string GetBorderStr()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(BorderStyle == BorderStyle.NotSet ? "solid" : BorderStyle.ToString()).Append(' ');
			sb.Append(BorderWidth.IsEmpty ? "1px" : BorderWidth.ToString(CultureInfo.InvariantCulture)).Append(' ');
			sb.Append(BorderColor.IsEmpty ? "#7F9DB9" : ColorTranslator.ToHtml(BorderColor));

			return sb.ToString();
		} 
		#endregion //GetBorderStr

		protected override void AddAttributesToRender( HtmlTextWriter writer )
		{
			WebHtmlEditor editor = OwnerEditor;

			if (editor == null)
				return;

			// The default size is "10pt" when Font.Size is empty, and the family falls back to the
			// editor's font name. Both values feed the body style string and the div style.
			string fontSize = Font.Size.IsEmpty ? "10pt" : this.Font.Size.ToString(CultureInfo.InvariantCulture);

			string fontName = Font.Name;

			if (fontName.Length == 0)
				fontName = editor.GetFontName();

			// Tab order and access key are taken from the editor rather than this control. They
			// are written only when tabIndex is positive or the key is non-empty.
			int tabIndex = editor.TabIndex;
			string accessKey = editor.AccessKey;

			if( editor.DetectedBrowserType == BrowserType.CompatibleMozilla )
			{
				// With an opaque BackColor, no ForeColor, no decorations and family Arial, this
				// yields <body bgcolor='...'
				// style='font-family:Arial;font-size:10pt;'>text</body>. bgcolor is left out when
				// the window is transparent or BackColor is empty.
				StringBuilder sb = new StringBuilder( "<body" );

				if( ! this.IsTransparent && !this.BackColor.IsEmpty)
					sb.Append(" bgcolor='").Append(ColorTranslator.ToHtml(this.BackColor)).Append("'");

				sb.Append( " style='" );

				if( ! this.ForeColor.IsEmpty )
                    sb.Append("color:").Append(ColorTranslator.ToHtml(this.ForeColor)).Append(";");

				if( this.IsTransparent )
					sb.Append( "background-color:transparent;" );

				sb.Append("font-family:").Append(fontName).Append( ";" );

				if( Font.Bold )
					sb.Append("font-weight:bold;");

				if( Font.Italic )
					sb.Append("font-style:italic;");

				// Decorations are joined with spaces, so underline plus strikeout gives "underline
				// line-through".
				string textDecoration = string.Empty;

				if( Font.Underline )
					textDecoration = "underline";

				if( Font.Overline )
					textDecoration += " overline";

				if( Font.Strikeout )
					textDecoration += " line-through";

				if( textDecoration.Length > 0)
					sb.Append("text-decoration:").Append(textDecoration).Append(";");

				sb.Append("font-size:").Append(fontSize).Append(";");

				// close the attribute
				sb.Append("'");

				if( BackgroundImageName.Length > 0 )
					sb.Append(" background='").Append(editor.ImageUrl( BackgroundImageName, null, ImgState.normal, string.Empty )).Append("'");

				// Cache the contents in the editor since we'll change the
				// actual src url on rendering.
				//
				sb.Append(">");
				// The stored string is the whole body, text included; the iframe receives no inner
				// content from this method.
				sb.Append(editor.RealText).Append("</body>");
				editor.clientText = sb.ToString();

				if( IsTransparent )
					writer.AddAttribute( "ALLOWTRANSPARENCY", "true" );

				if (!this.ShowWindowBorder)
					writer.AddAttribute("frameborder", "0");

				writer.AddAttribute( HtmlTextWriterAttribute.Width, "100%" );
                writer.AddAttribute(HtmlTextWriterAttribute.Height, "100%");

                // Base attributes are added after the iframe-specific ones and before src, tab
                // index and access key.
                base.AddAttributesToRender(writer);

				// A src is set only on secure connections, and it points at the URL returned by
				// the editor's GetSslStub.
				if( editor.IsSecureConnection )
					writer.AddAttribute( HtmlTextWriterAttribute.Src, editor.GetSslStub() );

				if( tabIndex > 0 )
					writer.AddAttribute( HtmlTextWriterAttribute.Tabindex, tabIndex.ToString( CultureInfo.InvariantCulture ) );

				if( accessKey.Length > 0 )
					writer.AddAttribute( HtmlTextWriterAttribute.Accesskey, accessKey );
			}
			else
			{
				// This branch does not call base.AddAttributesToRender, so the id, the class and
				// every entry of Attributes are written here by hand.
				bool hasClass = this.CssClass.Length > 0;

				writer.AddAttribute(HtmlTextWriterAttribute.Id, this.ClientID);

				if( ! this.ForeColor.IsEmpty )
                    writer.AddStyleAttribute(HtmlTextWriterStyle.Color, ColorTranslator.ToHtml(this.ForeColor));

				if (hasClass)
					writer.AddAttribute(HtmlTextWriterAttribute.Class, this.CssClass);
					

				Shared.AddFontAttributes(writer, Font);

				// A CSS class suppresses the default font family and size, leaving them to the
				// class.
				if( Font.Name.Length == 0 && ! hasClass)
					writer.AddStyleAttribute( HtmlTextWriterStyle.FontFamily, fontName );
					
				if(Font.Size.IsEmpty && !hasClass)
					writer.AddStyleAttribute( HtmlTextWriterStyle.FontSize, fontSize );

				if( BackgroundImageName.Length > 0 )
					writer.AddStyleAttribute( HtmlTextWriterStyle.BackgroundImage, "url(" + editor.ImageUrl( BackgroundImageName, null, ImgState.normal, string.Empty ) + ")" );

				writer.AddAttribute( HtmlTextWriterAttribute.Align, "left" );

				writer.AddStyleAttribute( HtmlTextWriterStyle.Height, "100%" );
				writer.AddStyleAttribute( HtmlTextWriterStyle.Width, "100%" );

				IEnumerator e = this.Attributes.Keys.GetEnumerator();

				while (e.MoveNext())
				{
					string key = (string)e.Current;
					writer.AddAttribute(key, Attributes[key]);
				}

				if( tabIndex > 0 )
					writer.AddAttribute( HtmlTextWriterAttribute.Tabindex, tabIndex.ToString( CultureInfo.InvariantCulture ) );

				if( accessKey.Length > 0 )
					writer.AddAttribute( HtmlTextWriterAttribute.Accesskey, accessKey );

				// Angle brackets in the tooltip are replaced with entity text before it becomes
				// the title attribute.
				if( ToolTip.Length > 0 )
					writer.AddAttribute( HtmlTextWriterAttribute.Title, ToolTip.Replace( ">", "&gt" ).Replace( "<", "&lt" ) );
			}
		}

		protected override void RenderContents( HtmlTextWriter writer )
		{
			WebHtmlEditor editor = OwnerEditor;

			if( editor == null )
				return;

			// Content is written here only in design mode: the editor's Text when RealText is
			// non-empty, else a centered placeholder heading and paragraph. Outside design mode
			// only base.RenderContents runs.
			if( editor.IsDesignMode )
			{
                if (editor.RealText.Length == 0)
                {
                    writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");
                    writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "100%");
                    writer.AddAttribute(HtmlTextWriterAttribute.Align, "center");
                    writer.RenderBeginTag(HtmlTextWriterTag.Div);
                    writer.RenderBeginTag(HtmlTextWriterTag.H1);

                    string tmpDT = Resolver["DesignTimeVersionLabel"];

                    if ((tmpDT == null) || (tmpDT.Length == 0))
                        tmpDT = "HTML Editor {0}";

                    if (tmpDT.IndexOf("{0}") >= 0)
                        tmpDT = string.Format(CultureInfo.InvariantCulture, tmpDT, GetAssemblyAttributes().Substring(9));

                    writer.Write(tmpDT);

                    writer.RenderEndTag();
                    writer.RenderBeginTag(HtmlTextWriterTag.P);

                    tmpDT = Resolver["DesignTimeTextLabel"];

                    if ((tmpDT == null) || (tmpDT.Length == 0))
                        tmpDT = "This is text that is displayed at design time for Infragistics.WebUI.WebHtmlEditor.";
                    writer.Write(tmpDT);

                    writer.RenderEndTag();
                    writer.RenderEndTag();
                }
                else
                {
                    writer.Write(editor.Text);
                }
			}

			base.RenderContents( writer );
		}

		/// <summary>
		/// Creates the control style.
		/// </summary>
		/// <returns></returns>
		protected override Style CreateControlStyle()
		{
			// Backs ControlStyle with a BaseStyle over this control's ViewState.
			return new BaseStyle( ViewState );
		}

		/// <summary>
		/// Returns a <see cref="string"/> containing the current <see cref="HtmlBoxTextWindow"/> design time display member.
		/// </summary>
		/// <returns>A string containing the property containing the design-time text to display.</returns>
		public override string ToString()
		{
			// The design-time display text for the window is empty.
			return string.Empty;
		}
		#endregion

        /// <summary>
        /// Returns a string version of the assembly information.
        /// </summary>
        /// <returns>string containing the assembly information.</returns>
        private string GetAssemblyAttributes()
        {
            try
            {
                // Takes the second comma-separated part of the assembly's full name, which carries
                // the version after a leading space. If that fails, the exception message is
                // returned in its place, and RenderContents still applies Substring(9) to it.
                Assembly asm = Assembly.GetExecutingAssembly();

                string[] s = asm.FullName.Split(',');

                string version = s[1];

                return version;
            }
            catch (Exception e)
            {
                return e.Message.ToString();
            }
        }

	}
}
