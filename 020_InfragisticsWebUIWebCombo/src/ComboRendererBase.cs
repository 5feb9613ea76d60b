/*
 * Base classes for turning a combo's settings into HTML, CSS and script text. RendererBase keeps
 * the HtmlTextWriter handed to Render and writes indented output through it. It also turns colors
 * into hex digits. ComboRendererBase adds the shared RenderProps and builds inline CSS from
 * ASP.NET Style and FontInfo values. It also writes the hidden data field and resolves image paths
 * against the configured image directory.
 */
using System;
using Infragistics.WebUI.UltraWebGrid;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Drawing;
using Infragistics.WebUI.Shared;
using System.Text;

namespace Infragistics.WebUI.WebCombo
{
	// Style is the ASP.NET style (the shared library's Style derives from it).
	using Style = System.Web.UI.WebControls.Style;


	/// <summary>
	/// An abstract baseclass for renderers
	/// </summary>
	public abstract class RendererBase
	{


		private int indentation = 3;
		internal string newLine = "\r\n";
		internal string inchar = "\t";



		/// <summary>
		/// The number of spaces in an indent
		/// </summary>
		public int Indentation 
		{
			get { return indentation; }
			set { indentation = value; }
		}


		/// <summary>
		/// Every write helper goes through this writer, so Render must run before any of them;
		/// until then it is null.
		/// </summary>
		internal HtmlTextWriter o;
		internal int _level = 0;


	
		/// <summary>
		/// Render 
		/// </summary>
		/// <param name="output"></param>
		public virtual void Render(HtmlTextWriter output)
		{
			o = output;
		}

		#region utility methods
		internal void iw(String t) {
			//Does a pretty indent
			wi();
			o.Write(t);
		}

		internal void w(String t) {
			//So I always use the same writer
			o.Write(t);
		}

		internal void wl(String t) {
			o.Write(t);
			o.Write(newLine);
		}
	
		internal void wl() {
			o.Write(newLine);
		}

		internal void iwl(String t) {
			wi();
			wl(t);
		}
		internal void indent() {
			_level++;
		}

		internal void outdent() {
			_level--;
		}

		/// <summary>
		/// Writes one inchar per _level, so the indent depends on indent/outdent calls and not on
		/// Indentation.
		/// </summary>
		internal void wi() {
			//Writes In
			for (int i = 0; i < _level; i++)
				o.Write(inchar);
		}

		/// <summary>
		/// Multiplies the level by Indentation and gives no unit; level 2 with the default 3 gives
		/// "margin-left:6;". The result is empty when Indentation is zero or negative.
		/// </summary>
		internal  String writeMargin(int level) 
		{
			String x;
			int v = level * Indentation;
			StringBuilder i = new StringBuilder();

			if (Indentation > 0) {
				i.Append("margin-left:");
				i.Append(v.ToString());
				i.Append(";");
			}
			x = i.ToString();
			return x;
		}

		/// <summary>
		/// Reads the low 24 bits one nibble at a time and prepends each digit, so alpha is dropped.
		/// For example, 0xFF102030 gives "102030". There is no leading '#'; callers add it.
		/// </summary>
		internal String tohex(int val) {
			int mask = 0xF;
			String s = "";
			String hexChars = "0123456789ABCDEF";
			int shift = 0;

			//always 6 chars
			for (int i = 0; i < 6; i++) 
			{
				s = hexChars[(val & mask) >> shift] + s;
				mask <<= 0x4;
				shift += 0x4;
			}
			return s;
		}

		internal String toWebColor(System.Drawing.Color c) 
		{
			// Transparent has no hex form here, so its color name is returned instead.
			if (c == System.Drawing.Color.Transparent) 
			{
				return c.Name;
			}

			return tohex(c.ToArgb());
		}

		#endregion
	
	}


	/// <summary>
	/// Pairs the shared RenderProps with the two script outputs that each concrete combo renderer
	/// must supply.
	/// </summary>
	internal abstract class ComboRendererBase:RendererBase
	{

		internal RenderProps rp;


		internal ComboRendererBase(RenderProps rp) 
		{
			this.rp=rp;
		}


		#region Abstract Methods

		public abstract String RenderGeneralJavaScript();
		public abstract String RenderSpecificJavaScript() ;

		#endregion
		#region utility methods
		
		protected String writeStyles(Style style)
		{
			// Uses the instance newLine ("\r\n" by default) as the separator after each
			// declaration.
			return writeStyles(style, newLine);
		}


		private bool hasColor(Color c)
		{
			return !c.IsEmpty;
		}
		/// <summary>
		/// Empty colors, NotSet border style and Empty units are skipped. A null style gives an
		/// empty string.
		/// </summary>
		protected String writeStyles(Style style, String newLine)
		{
			StringBuilder sb = new StringBuilder();

			if (style == null)
				return sb.ToString();
			
			sb.Append(writeFont(style.Font, newLine));

			//Need to convert the colors to hex, and the enums into strings
			String color;
			if (hasColor(style.BackColor)) 
			{
				// Transparent gets its own keyword, because tohex would emit the color's low 24
				// bits.
				if (style.BackColor == System.Drawing.Color.Transparent)
				{
					sb.Append(" background-Color:transparent;");
					sb.Append(newLine);
				}
				else
				{
					color = tohex(style.BackColor.ToArgb());
					sb.Append(" background:#");
					sb.Append(color);
					sb.Append(";");
					sb.Append(newLine);
				}
			}

			String sColor;
			if (hasColor(style.BorderColor)) 
			{
				sColor = tohex(style.BorderColor.ToArgb());
				sb.Append(" border-color:#");
				sb.Append(sColor);
				sb.Append(";");
				sb.Append(newLine);
			}
			
			String sColor2;
			if (hasColor(style.ForeColor)) 
			{
				sColor2 = tohex(style.ForeColor.ToArgb());
				sb.Append(" color:#");
				sb.Append(sColor2);
				sb.Append(";");
				sb.Append(newLine);
			}

			String bs;
			if (style.BorderStyle != BorderStyle.NotSet)
			{
				bs = borderStyleToString(style.BorderStyle);
				sb.Append(" border-style:");
				sb.Append(bs);
				sb.Append(";");
				sb.Append(newLine);
			}

			if (style.BorderWidth != Unit.Empty) 
			{
				sb.Append(" border-width:");
				sb.Append(style.BorderWidth.ToString());
				sb.Append(";");
				sb.Append(newLine);
			}
			
			if (style.Width != Unit.Empty) 
			{
				sb.Append(" width:");
				sb.Append(style.Width.ToString());
				sb.Append(";");
				sb.Append(newLine);
			}
			
			if (style.Height != Unit.Empty) 
			{
				sb.Append(" height:");
				sb.Append(style.Height.ToString());
				sb.Append(";");
				sb.Append(newLine);
			}
			return sb.ToString();
		}
		

		protected String writeFont(FontInfo font, String newLine)
		{
			String s = "";
			//fontname
			if (font.Name!=null && font.Name.Length > 0) 
			{
				s = s + " font-family:" + font.Name + "; " + newLine;
			}
			
			//font size
			if (font.Size != FontUnit.Empty) 
			{
				s = s + " font-size:" + font.Size.ToString() + "; " + newLine;
			}
			
			//bold
			if (font.Bold) 
			{
				s = s + " font-weight:bold; " + newLine;
			} 
			else if (font.Name!=null && font.Name.Length > 0) 
			{
				s = s + " font-weight:normal;" + newLine;
			}			
			//italic
			if (font.Italic) 
			{
				s = s + " font-style:italic;" + newLine;
			}

			//dec
			if ((font.Underline) || (font.Overline) || (font.Strikeout)) 
			{
				s +=" text-decoration:";

				if (font.Underline) 
				{
					s += " underline";
				}

				if (font.Overline) 
				{
					s += " overline";
				}
				if (font.Strikeout) 
				{
					s += " line-through";
				}
				s = s + ";" + newLine;
			}

			return s;
		}

		protected String borderStyleToString(BorderStyle bs)
		{
			switch( bs )
			{
				// NotSet and any unlisted value map to an empty string.
				case BorderStyle.NotSet: return "";
				case BorderStyle.None: return "none";
				case BorderStyle.Dashed: return "dashed";
				case BorderStyle.Dotted: return "dotted";
				case BorderStyle.Groove: return "groove";
				case BorderStyle.Double: return "double";
				case BorderStyle.Inset: return "inset";
				case BorderStyle.Outset: return "outset";
				case BorderStyle.Ridge: return "ridge";
				case BorderStyle.Solid: return "solid";
				default: return "";
			}
		}

		internal void writeHiddenDataField()
		{
			if (rp.combo.IsDesign) return;

			iw("<input type=\"hidden\" id=\"" + rp.combo.ClientID + "\" name=\"" + rp.Name + "\" value=\"" +
				((rp.combo.PostedData["SelectWhere"] != null) ? "SelectWhere\u0002" + HttpUtility.HtmlAttributeEncode((string)rp.combo.PostedData["SelectWhere"]) : string.Empty) +
				 "\">");
		}

		internal  String resolveImage(String image)
		{
			if (image == null) return "";
			int lastSlash = image.LastIndexOf("/");
			// Rooted, absolute-URL and explicitly relative paths pass through unchanged.
			if ( image.StartsWith( "/" ) || image.IndexOf( "://" ) != -1 || image.StartsWith( "./" ) || image.StartsWith( "../" ) ) return image;
            
			if (rp.ImageDirectory != null && rp.ImageDirectory.Length > 0) 
			{
				// When an image directory is set, only the file name is kept. For example,
				// "img/x.gif" becomes the resolved directory plus "x.gif".
				if ( lastSlash != -1 )
					image = image.Substring( lastSlash + 1, image.Length - lastSlash - 1 );

				// Resolve the path relative to the application.
				return Shared.Util.ClientScript.ResolveImageDirectory( rp.ImageDirectory, rp.combo ) + image;
			}

			// Without an image directory, a bare file name is still prefixed with the directory
			// resolved from an empty string. Paths containing a slash are returned as given.
			if ( lastSlash == -1 )
				return Shared.Util.ClientScript.ResolveImageDirectory( "", rp.combo ) + image;

			return image;
		}
		#endregion

	}


}
