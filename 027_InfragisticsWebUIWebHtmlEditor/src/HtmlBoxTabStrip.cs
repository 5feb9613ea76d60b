/*
 * Renders the editor's view-switch strip as an outer table with one row, whose cell wraps an inner
 * table holding a Design cell and an HTML cell; each cell shows an optional image followed by its
 * caption. Rendering reads the owning WebHtmlEditor for fonts, image URLs, the default-style mode
 * and the enabled state, and writes nothing inside the table when there is no owner. The highlight
 * back and fore colors live in a HighlightStyle built over the same ViewState. The highlight
 * border color and style, the image names and the background image are kept directly in ViewState,
 * while the two captions are plain fields. The Design cell gets the highlight styling, and the
 * HTML cell gets only the plain ForeColor.
 */
using System.Globalization;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;

namespace Infragistics.WebUI.WebHtmlEditor
{
	[ToolboxItem(false)]
	public class HtmlBoxTabStrip : BaseChildControl
	{
		/// <summary>
		/// Caption overrides, held in fields rather than ViewState. An empty value lets
		/// RenderContents fall back to the Resolver entry and then to a fixed word.
		/// </summary>
		private string _DesignText = "";
		private string _HtmlText = "";
		
		#region Constructor
		/// <summary>
		/// Gives the strip the fixed ID "ts", which matches the DefaultValue declared on ID.
		/// </summary>
		internal HtmlBoxTabStrip()
		{
			ID = "ts";
		}
		#endregion //Constructor

		#region Properties
		[DefaultValue( "ts" )]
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
		
		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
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
	
		/// <summary>
		/// Client element ids of the two cells, derived from ClientID; for a ClientID of "E1_ts"
		/// they are "E1_ts_d" and "E1_ts_h".
		/// </summary>
		internal string DesignTabID
		{
			get
			{
				return ClientID + "_d";
			}
		}
		
		internal string HtmlTabID
		{
			get
			{
				return ClientID + "_h";
			}
		}

		[DefaultValue( typeof(Color), "" )]
		[NotifyParentProperty( true )]
		[LocalizedDescription( "LD_HtmlBoxTabStrip_P_HighlightBackColor" )]
		public Color HighlightBackColor 
		{
			// Reading never forces the HighlightStyle into existence: before ControlStyle is
			// created the getter reports Color.Empty. The setter goes through ControlStyle, which
			// builds the style via CreateControlStyle.
			get
			{
				return ControlStyleCreated? ((HighlightStyle) ControlStyle).HighlightBackColor :  Color.Empty;
			}
			set
			{
				((HighlightStyle) ControlStyle).HighlightBackColor = value;
			}
		}

		[DefaultValue( typeof(Color), "" )]
		[NotifyParentProperty( true )]
		[LocalizedDescription( "LD_HtmlBoxTabStrip_P_HighlightBorderColor" )]
		public Color HighlightBorderColor 
		{
			get
			{
				// Stored in ViewState rather than on the style object. A missing or non-Color
				// entry reads as Color.Empty, which RenderContents replaces with a default only
				// when the editor uses default styles.
				object o = ViewState["HighlightBorderColor"];
				
				return o is Color ? (Color) o : Color.Empty;
			}
			set
			{
				ViewState["HighlightBorderColor"] = value;
			}
		}

		[DefaultValue( typeof(Color), "" )]
		[NotifyParentProperty( true )]
		[LocalizedDescription( "LD_HtmlBoxTabStrip_P_HighlightForeColor" )]
		public Color HighlightForeColor 
		{
			get
			{
				return ControlStyleCreated? ((HighlightStyle) ControlStyle).HighlightForeColor :  Color.Empty;
			}
			set
			{
				((HighlightStyle) ControlStyle).HighlightForeColor = value;
			}
		}

		[NotifyParentProperty( true )]
		[DefaultValue( BorderStyle.NotSet )]
		[LocalizedDescription( "LD_HtmlBoxTabStrip_P_HighlightBorderStyle" )]
		public BorderStyle HighlightBorderStyle
		{
			get
			{
				object o = ViewState["HighlightBorderStyle"];
				
				return o is BorderStyle ? (BorderStyle) o : BorderStyle.NotSet;
			}
			set
			{
				ViewState["HighlightBorderStyle"] = value;
			}
		}
	
		[NotifyParentProperty( true )]
		[DefaultValue( "html.gif" )]
		[LocalizedDescription( "LD_HtmlBoxTabStrip_P_HtmlImageName" )]
		public string HtmlImageName
		{
			get
			{
				// A null entry yields "html.gif", but an explicitly stored empty string is
				// returned as is, and RenderContents then skips the image.
				object o = ViewState["HtmlImageName"];

				return o == null ? "html.gif" : (string) o;
			}
			set
			{
				ViewState["HtmlImageName"] = value;
			}
		}
	
		[NotifyParentProperty( true )]
		[DefaultValue( "" )]
		[LocalizedDescription( "LD_HtmlBoxTabStrip_P_HtmlText" )]
		public string HtmlText
		{
			get
			{
				return _HtmlText;
			}
			set
			{
				_HtmlText = value;
			}
		}
	
		[NotifyParentProperty( true )]
		[DefaultValue( "design.gif" )]
		[LocalizedDescription( "LD_HtmlBoxTabStrip_P_DesignImageName" )]
		public string DesignImageName
		{
			get
			{
				object o = ViewState["DesignImageName"];

				return o == null ? "design.gif" : (string) o;
			}
			set
			{
				ViewState["DesignImageName"] = value;
			}
		}
	
		[NotifyParentProperty( true )]
		[DefaultValue( "" )]
		[LocalizedDescription( "LD_HtmlBoxTabStrip_P_DesignText" )]
		public string DesignText
		{
			get
			{
				return _DesignText;
			}
			set
			{
				_DesignText = value;
			}
		}
	
		[NotifyParentProperty( true )]
		[DefaultValue( "" )]
		[LocalizedDescription( "LD_HtmlBoxTabStrip_P_BackgroundImage" )]
		public string BackgroundImage
		{
			get
			{
				// A missing or non-string entry reads as empty, which RenderContents may replace
				// with "backimagerow.gif" when the editor's UseDefaultStyles is BackgroundImages.
				object o = ViewState["BackgroundImage"];
				
				return o is string ? (string) o : string.Empty;
			}
			set
			{
				ViewState["BackgroundImage"] = value;
			}
		}
	
		protected override HtmlTextWriterTag TagKey
		{
			get
			{
				// The control's own tag is the outer table, and RenderContents writes everything
				// inside it.
				return HtmlTextWriterTag.Table;
			}
		}

		#endregion
	
		#region Methods
		
		/// <summary>
		/// Adds the attributes to render.
		/// </summary>
		/// <param name="writer">The writer.</param>
		protected override void AddAttributesToRender( HtmlTextWriter writer )
		{
			// Without an owning editor no attributes are written at all, not even the base ones,
			// since the font defaults come from the editor.
			WebHtmlEditor edit = OwnerEditor;

			if( edit == null )
				return;

			// A zero Width, which is also what an unset Unit holds, stretches the table to full
			// width.
			if (this.Width.Value == 0)
				writer.AddStyleAttribute( HtmlTextWriterStyle.Width, "100%" );
			
			writer.AddStyleAttribute( HtmlTextWriterStyle.BorderStyle, BorderStyle.ToString() );
			writer.AddAttribute( HtmlTextWriterAttribute.Border, "0" );
			writer.AddAttribute( HtmlTextWriterAttribute.Cellpadding, "0" );
			writer.AddAttribute( HtmlTextWriterAttribute.Cellspacing, "0" );

			base.AddAttributesToRender( writer );

			// Font size and family fall back to the editor's values only when this control's Font
			// leaves them empty. They are added after the base attributes.
			if( Font.Size.IsEmpty )
				writer.AddStyleAttribute( HtmlTextWriterStyle.FontSize, edit.GetFontSize() );

			if( Font.Name.Length == 0 )
				writer.AddStyleAttribute( HtmlTextWriterStyle.FontFamily, edit.GetFontName() );

			writer.AddAttribute( HtmlTextWriterAttribute.Border, "0" );
		}

		/// <summary>
		/// Renders the contents.
		/// </summary>
		/// <param name="writer">The writer.</param>
		protected override void RenderContents( HtmlTextWriter writer )
		{
			WebHtmlEditor edit = OwnerEditor;

			if( edit == null )
				return;

			// Caption fallback chain: the field value, then the Resolver entry, then "Design". The
			// null check covers a null result from Resolver.
			string DesignText = _DesignText;

			if( DesignText.Length == 0 )
				DesignText = Resolver[ "DesignText" ];

			if( DesignText == null || DesignText.Length == 0 )
				DesignText = "Design";

			string HtmlText = _HtmlText;

			if( HtmlText.Length == 0 )
				HtmlText = Resolver[ "HtmlText" ];

			if( HtmlText == null || HtmlText.Length == 0 )
				HtmlText = "HTML";

			// An explicit name wins; with none and BackgroundImages default styles,
			// "backimagerow.gif" is used. Names of two characters or fewer count as none, so "" or
			// "x" give no background, while "bg.gif" becomes url(...) around the URL from
			// edit.ImageUrl.
			string img = BackgroundImage;

			if( img.Length == 0 && edit.UseDefaultStyles == UseDefaultStyles.BackgroundImages )
				img = "backimagerow.gif";

			if( img.Length > 2 )
				img = string.Format( CultureInfo.InvariantCulture, "url({0})", edit.ImageUrl( img, null, ImgState.normal, string.Empty ) );
			else
				img = null;

			writer.RenderBeginTag( HtmlTextWriterTag.Tr );

			// Attributes apply to the next tag begun, so this background lands on the outer cell
			// and the Border attribute below lands on the inner table.
			if( img != null )
				writer.AddStyleAttribute( HtmlTextWriterStyle.BackgroundImage, img );

			writer.RenderBeginTag( HtmlTextWriterTag.Td );
			writer.AddAttribute( HtmlTextWriterAttribute.Border, "0" );
			writer.RenderBeginTag( HtmlTextWriterTag.Table );
			writer.RenderBeginTag( HtmlTextWriterTag.Tr );

			// The cells get script from WriteScript and a pointer cursor only when both the editor
			// (Enabled0) and this strip are enabled. The Design cell passes false and the HTML
			// cell passes true to iged_act, with ActionType.ChangeView formatted in as the first
			// argument.
			if( edit.Enabled0 && Enabled )
			{
				WriteScript( writer, edit, string.Format( CultureInfo.InvariantCulture, "iged_act('{0}',false)", ActionType.ChangeView ), false );
				writer.AddStyleAttribute( "cursor", "pointer" );
			}

			writer.AddAttribute( "nowrap", "true" );
			writer.AddStyleAttribute( "padding", "2px" );
			writer.AddStyleAttribute( HtmlTextWriterStyle.BorderWidth, "1px" );
			
			//add font props
			Shared.AddFontAttributes( writer, Font );

			if( Font.Size.IsEmpty )
				writer.AddStyleAttribute( HtmlTextWriterStyle.FontSize, edit.GetFontSize() );

			if( Font.Name.Length == 0 )
				writer.AddStyleAttribute( HtmlTextWriterStyle.FontFamily, edit.GetFontName() );

			// Design cell highlight: unless UseDefaultStyles is None, each unset value is replaced
			// by a default (white background, #316AC5 border, Solid style). With None the property
			// is left out entirely. The highlight fore color has no default.
			Color c = HighlightBackColor;
			string s = c.IsEmpty ? string.Empty : ColorTranslator.ToHtml( c );

			if( s.Length == 0 && edit.UseDefaultStyles != UseDefaultStyles.None )
				s = "white";

			if( s.Length > 0 )
				writer.AddStyleAttribute( HtmlTextWriterStyle.BackgroundColor, s );

			c = HighlightBorderColor;
			s = c.IsEmpty ? string.Empty : ColorTranslator.ToHtml( c );

			if( s.Length == 0 && edit.UseDefaultStyles != UseDefaultStyles.None )
				s = "#316AC5";

			if( s.Length > 0 )
				writer.AddStyleAttribute( HtmlTextWriterStyle.BorderColor, s );

			c = HighlightForeColor;
			s = c.IsEmpty ? string.Empty : ColorTranslator.ToHtml( c );

			if( s.Length > 0 )
				writer.AddStyleAttribute( HtmlTextWriterStyle.Color, s );

			BorderStyle bs = HighlightBorderStyle;
			
			if( bs == BorderStyle.NotSet && edit.UseDefaultStyles != UseDefaultStyles.None )
				bs = BorderStyle.Solid;

			if( bs != BorderStyle.NotSet )
				writer.AddStyleAttribute( HtmlTextWriterStyle.BorderStyle, bs.ToString() );

			// The id must be added before RenderBeginTag so that it lands on the Design cell.
			writer.AddAttribute( HtmlTextWriterAttribute.Id, DesignTabID );
			writer.RenderBeginTag( HtmlTextWriterTag.Td );

			if( DesignImageName.Length > 0 )
			{
				writer.AddAttribute( HtmlTextWriterAttribute.Src, edit.ImageUrl( DesignImageName, null, ImgState.normal, string.Empty ) );

                // Alt text is written only when the parent editor reports Section508Compliant.
                if (((WebHtmlEditor)Parent).Section508Compliant)
					writer.AddAttribute( HtmlTextWriterAttribute.Alt, DesignText );

				writer.RenderBeginTag( HtmlTextWriterTag.Img );
				writer.RenderEndTag();
			}
				
			writer.Write( "&nbsp;" );
			writer.Write( DesignText );
			writer.Write( "&nbsp;" );
			writer.RenderEndTag();

			if( edit.Enabled0 && Enabled )
			{
				// The HTML cell also carries an explicit onclick holding the same iged_act call
				// that is passed to WriteScript.
				writer.AddAttribute( "onclick", string.Format( CultureInfo.InvariantCulture, "iged_act('{0}',true)", ActionType.ChangeView ) );
				WriteScript( writer, edit, string.Format( CultureInfo.InvariantCulture, "iged_act('{0}',true)", ActionType.ChangeView ), false );
				writer.AddStyleAttribute( "cursor", "pointer" );
			}
			
			writer.AddAttribute( "nowrap", "true" );
			writer.AddStyleAttribute( "padding", "2px" );
			writer.AddStyleAttribute( HtmlTextWriterStyle.BorderWidth, "1px" );
			Shared.AddFontAttributes( writer, Font );

			if( Font.Size.IsEmpty )
				writer.AddStyleAttribute( HtmlTextWriterStyle.FontSize, edit.GetFontSize() );

			if( Font.Name.Length == 0 )
				writer.AddStyleAttribute( HtmlTextWriterStyle.FontFamily, edit.GetFontName() );

			// Unlike the Design cell, the HTML cell takes no highlight styling, only this
			// control's ForeColor.
			if( !ForeColor.IsEmpty )
                writer.AddStyleAttribute( HtmlTextWriterStyle.Color, ColorTranslator.ToHtml( ForeColor ) );

			writer.AddAttribute( HtmlTextWriterAttribute.Id, HtmlTabID );
			writer.RenderBeginTag( HtmlTextWriterTag.Td );

			if( HtmlImageName.Length > 0 )
			{
				writer.AddAttribute( HtmlTextWriterAttribute.Src, edit.ImageUrl( HtmlImageName, null, ImgState.normal, string.Empty ) );

				if (((WebHtmlEditor)Parent).Section508Compliant)
					writer.AddAttribute( HtmlTextWriterAttribute.Alt, HtmlText );

				writer.RenderBeginTag( HtmlTextWriterTag.Img );
				writer.RenderEndTag();
			}
				
			writer.Write( "&nbsp;" );
			writer.Write( HtmlText );
			writer.Write( "&nbsp;" );
			writer.RenderEndTag();

			// Closes, in order, the inner row, the inner table, the outer cell and the outer row;
			// the outer table tag itself is closed by the base render.
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
		}

		/// <summary>
		/// Creates the control style.
		/// </summary>
		/// <returns></returns>
		protected override Style CreateControlStyle()
		{
			// Backs ControlStyle with a HighlightStyle sharing this control's ViewState, which is
			// why the highlight color accessors cast ControlStyle to HighlightStyle.
			return new HighlightStyle( ViewState );
		}
		
		/// <summary>
		/// Returns a <see cref="string"/> containing the current <see cref="HtmlBoxTabStrip"/> design time display member.
		/// </summary>
		/// <returns>A string containing the property containing the design-time text to display.</returns>
		public override string ToString()
		{
			// Shown at design time: "Visible" or "Hidden" following the editor's TabStripDisplay,
			// or empty when there is no owner.
			WebHtmlEditor edit = OwnerEditor;

			if( edit == null )
				return string.Empty;

			return edit.TabStripDisplay ? "Visible" : "Hidden";
		}
		#endregion
	}
}
