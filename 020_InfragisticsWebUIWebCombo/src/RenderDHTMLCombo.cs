/*
 * Renders the rich client-side combo as HTML and script. The output is an outer div holding a text
 * input and a drop image, then a container div into which the dropdown grid is rendered, then a
 * startup script that calls igcmbo_initCombo. Render first aligns the grid's active and selected
 * row with the combo's selected row and sizes the grid, then writes the markup. It calls
 * renderInitialization last, so the script comes after the grid markup. That script combines the
 * grid's post-render JavaScript with the positional arrays from RenderComboProps and
 * RenderClientSideEvents. IsXP chooses between the two drop-image sets, both in the props array
 * and in the img tag.
 */
namespace Infragistics.WebUI.WebCombo
{
	using System;
	using System.Web.UI;
	using System.Text;
	using System.Web.UI.WebControls;
	using System.Drawing;

	using Infragistics.WebUI.Shared;
	using Infragistics.WebUI.Shared.Util;
	using Infragistics.WebUI.UltraWebGrid;
	using System.Globalization;

	internal class RenderDHTMLCombo : ComboRendererBase	
	{
        internal RenderDHTMLCombo(RenderProps props) : base(props)
		{
			// With compact rendering, newLine and inchar become empty strings, so every later
			// append of them adds nothing.
			if ( rp.CompactRendering )
			{
				newLine = "";
				inchar = "";
			}
		}

		public override string RenderGeneralJavaScript()
		{
			StringBuilder b = new StringBuilder();
			// The result is a leading space and newLine, then a single external script tag that
			// points at rp.JavaScriptFileName.
			b.Append(" ");
			b.Append(newLine) ;
			b.Append("<script type=\"text/javascript\" src=\"") ;
			b.Append(rp.JavaScriptFileName + "\"></script>" +  newLine) ;

			return b.ToString();
		}

		public override string RenderSpecificJavaScript()
		{
			return String.Empty;
		}

		private bool hasColor(Color c)
		{
			// An empty Color means no color was set, so callers write an empty "" slot rather than
			// a hex value.
			return !c.IsEmpty;
		}

		protected string RenderComboProps()
		{
			// The result is a JavaScript array literal whose elements are identified only by
			// position, so each branch below appends exactly one element, an empty "" when a value
			// is missing, to keep later positions aligned.
			StringBuilder comboProps = new StringBuilder(300);
			comboProps.Append("[");
			comboProps.Append("'" + rp.combo.UniqueID + "',");
			comboProps.Append("'" + rp.Name + "',");
			// The same IsXP choice decides the src of the drop image in Render, so the script and
			// the markup start with the same image.
			comboProps.Append("'" + (this.IsXP() ? rp.DropImageXP1Resolved : rp.DropImage1Resolved) + "',");
			comboProps.Append("'" + (this.IsXP() ? rp.DropImageXP2Resolved : rp.DropImage2Resolved) + "',");
			comboProps.Append("\"" + rp.ExpandEffects.Duration.ToString() + "\",");
			comboProps.Append("\"" + rp.ExpandEffects.Opacity.ToString() + "\",");
			comboProps.Append("\"" + rp.ExpandEffects.Type.ToString() + "\",");
            // The shadow color is always written with a leading '#'. The fore, selected-fore and
            // selected-back colors below go through tohex without '#', and the back color goes
            // through toWebColor.
            comboProps.Append("\"#" + tohex(rp.ExpandEffects.ShadowColor.ToArgb()) + "\",");
			comboProps.Append("\"" + rp.ExpandEffects.ShadowWidth + "\",");
            string c;
			if (hasColor(rp.Style.ForeColor))
			{
                c = tohex(rp.Style.ForeColor.ToArgb());
				comboProps.Append( String.Format("\"{0}\",", c));
			}
            else
            {
                comboProps.Append("\"\",");
            }
			if (hasColor(rp.Style.BackColor))
			{	
                comboProps.Append(String.Format("\"{0}\",", toWebColor(rp.Style.BackColor)));
			}
			else
			{
				comboProps.Append("\"\",");
			}

			string selForeColor;
			if ( hasColor( rp.SelForeColor ) )
			{
				selForeColor = tohex( rp.SelForeColor.ToArgb() );
				comboProps.Append( String.Format( "\"{0}\",", selForeColor ) );
			}
			else
			{
				comboProps.Append( "\"\"," );
			}
		
			string selBackColor;
			
			if ( hasColor( rp.SelBackColor ) )
			{
				selBackColor = tohex( rp.SelBackColor.ToArgb() );
				comboProps.Append( String.Format( "\"{0}\",", selBackColor ) );
			}
			
            else
			{
				comboProps.Append( "\"\"," );
			}
			string p;
			// UrlEncodeUnicode turns spaces into '+', so replacing '+' puts the spaces back:
			// "First Name" becomes "First+Name" and then "First Name" again. A literal '+' in the
			// name is encoded as %2b and is left alone.
			p = System.Web.HttpUtility.UrlEncodeUnicode(rp.DataTextField);
			if (p != null)
				p = p.Replace("+", " ");
			comboProps.Append( "\"" + p + "\"," );
			comboProps.Append( "\"PH\"," );
			p = System.Web.HttpUtility.UrlEncodeUnicode(rp.DataValueField);
			if (p != null)
				p = p.Replace("+", " ");
			comboProps.Append( "\"" + p + "\"," );
			comboProps.Append( "\"\"," );

			comboProps.Append( rp.HideDropDowns ? "true," : "false," );
			comboProps.Append( rp.Editable ? "true," : "false,");
			comboProps.Append( "\"" + rp.combo.CssClass + "\",");
			comboProps.Append( "\"" + rp.combo.prompt + "\",");
			// SelectedIndex is appended unquoted, so it reaches the script as a number.
			comboProps.Append( rp.combo.SelectedIndex );


			// An editable combo with Simple type-ahead is sent as 2. Every other combination is
			// sent as the integer value of its TypeAhead enum.
			if (rp.ComboTypeAhead == TypeAhead.Simple && rp.Editable)
				comboProps.Append("," + 2);
			else
				comboProps.Append("," + (int)rp.ComboTypeAhead);
			comboProps.Append(",'" + rp.combo.ClientID + "'");
			comboProps.Append(",\"" + rp.grid.Bands[0].SelectWhere + "\",");

			// Boolean.ToString gives "True" or "False", so it is lowercased to make a JavaScript
			// boolean literal.
			comboProps.Append(rp.EnableProgressIndicator.ToString().ToLower(CultureInfo.CurrentCulture));
            comboProps.Append(",\"");
            // A null DataValue becomes an empty quoted string. Any other value is URL-encoded.
            comboProps.Append(rp.DataValue == null? String.Empty: System.Web.HttpUtility.UrlEncode(rp.DataValue.ToString()));
			
			comboProps.Append("\"");
            comboProps.Append(",\"" + rp.combo.WebAgent.GetStyleClassString(rp.SelStyle) + "\"");
			comboProps.Append("]");
			return comboProps.ToString();
		}
		protected string RenderClientSideEvents()
		{
			// Builds nine [handlerName, flag] pairs in a fixed order. Only AfterSelectChange can
			// carry flag 1, and only when rp.SelectedRowChangedEvent is set.
			StringBuilder clientSideEvents = new StringBuilder(128);
			clientSideEvents.Append("[");
			clientSideEvents.Append("[\"" + rp.ClientSideEvents.InitializeCombo + "\",0]," );
			clientSideEvents.Append("[\"" + rp.ClientSideEvents.EditKeyDown + "\",0]," );
			clientSideEvents.Append("[\"" + rp.ClientSideEvents.EditKeyUp + "\",0]," );
			clientSideEvents.Append("[\"" + rp.ClientSideEvents.BeforeDropDown + "\",0]," );
			clientSideEvents.Append("[\"" + rp.ClientSideEvents.AfterDropDown + "\",0]," );
			clientSideEvents.Append("[\"" + rp.ClientSideEvents.BeforeCloseUp + "\",0]," );
			clientSideEvents.Append("[\"" + rp.ClientSideEvents.AfterCloseUp + "\",0]," );
			clientSideEvents.Append("[\"" + rp.ClientSideEvents.BeforeSelectChange + "\",0]," );
			if(rp.SelectedRowChangedEvent)
				clientSideEvents.Append("[\"" + rp.ClientSideEvents.AfterSelectChange + "\",1]");
			else
				clientSideEvents.Append("[\"" + rp.ClientSideEvents.AfterSelectChange + "\",0]");

			clientSideEvents.Append("]");

			return clientSideEvents.ToString();
		}
		public override void Render(HtmlTextWriter output)
		{
			base.Render(output);

			// The active row and the selection are set on the grid before the grid itself is
			// rendered further down, so the dropdown opens on the current selection, or with none.
			UltraGridRow r = rp.combo.SelectedRow;
			if (r != null)
			{
				// Preserve this for when the dropdown is opened...
				rp.grid.DisplayLayout.ActiveRow = r;
				rp.grid.DisplayLayout.ActiveRow.Selected = true;
			}
			else
			{
				// Preserve cleanliness when dropdown is hidden...
				rp.grid.DisplayLayout.ActiveRow = null;
				rp.grid.DisplayLayout.SelectedRows.Clear();
			}


			// With a percentage dropdown width, the grid fills 100% of its container, and the
			// container div gets the percentage width itself.
			if (rp.DropdownWidth.Type == UnitType.Percentage)
				rp.grid.Width = Unit.Percentage(100);
			else
				rp.grid.Width	 = rp.DropdownWidth;
			rp.grid.Height	 = rp.DropdownHeight;

			this.writeHiddenDataField();

			// At design time with the dropdown shown, a wrapper div carries only the position,
			// left and top of the combo. The full CssStyle copy onto the _Main div is then
			// skipped, and the wrapper is closed at the end of Render.
			if ( rp.combo.IsDesign && rp._showDesignTimeDropDown )
			{
				w("<div style=\"");
				if ( rp.combo.Attributes.CssStyle[HtmlTextWriterStyle.Position] != null )
				{
					w( String.Format( "position:{0};", rp.combo.Attributes.CssStyle[HtmlTextWriterStyle.Position] ) );
				}
				if ( rp.combo.Attributes.CssStyle[HtmlTextWriterStyle.Left] != null )
				{
					w( String.Format( "left:{0};", rp.combo.Attributes.CssStyle[HtmlTextWriterStyle.Left] ) );
				}
				if ( rp.combo.Attributes.CssStyle[HtmlTextWriterStyle.Top] != null )
				{
					w( String.Format( "top:{0};", rp.combo.Attributes.CssStyle[HtmlTextWriterStyle.Top] ) );
				}
				w( "\">" );
			}

			w("<div id='" + rp.Name + "_Main'");
			if (!rp.combo.Enabled) w(" disabled=\"disabled\" ");
			w(" onmousedown=\"javascript:igcmbo_onmousedown(event,'" + rp.Name + "');\"");
			w(" onmouseup=\"javascript:igcmbo_onmouseup(event,'" + rp.Name + "');\"");
			w(" ondblclick=\"javascript:igcmbo_ondblclick(event,'" + rp.Name + "');\"");
			w(" onmouseout=\"javascript:igcmbo_onmouseout(event,'" + rp.Name + "');\"");
			w(" onfocus=\"javascript:igcmbo_onfocus(event,'" + rp.Name + "');\"");
			// The resize handler is attached only when the combo width is a percentage.
			if (!rp.style.Width.IsEmpty && rp.style.Width.Type == UnitType.Percentage)
			{
				w(" onresize=\"javascript:igcmbo_onresize(event,'" + rp.Name + "');\"");
			}

			w(" style=\"");
			
			if ( rp.combo.IsDesign ) {
			    w( writeStyles( rp.Style, "" ) );
			}

            string c = null;
            // The ValueList attribute "1" hides the main div, except when the control's Site is in
            // design mode.
            c = rp.combo.Attributes["ValueList"];
            if (c == "1" && !(rp.combo.Site != null && rp.combo.Site.DesignMode))
                w("display:none;visibility:hidden;");

			if ( rp.combo.Attributes.CssStyle != null )
			{
				if (!(rp.combo.IsDesign && rp._showDesignTimeDropDown) )
				{
					foreach (string key in rp.combo.Attributes.CssStyle.Keys)
					{
						w(key + ":" + rp.combo.Attributes.CssStyle[key] + ";");
					}
				}
			}

			// At design time a combo without a height gets a default of 22px.
			if ( rp.combo.IsDesign && rp.combo.Height.IsEmpty )
			{
				w( "height:22px;" );
			}

			w("\"");
			if (rp.combo.WebAgent.EnableAppStylingResolved || !rp.Style.IsEmpty())
			{
				w(" class=\"" + rp.combo.WebAgent.GetStyleClassString(rp.Style) + "\"");
			}
			w( ">\r\n" );
			{
				// DisplayValue takes precedence. Otherwise the text of SelectedCell is used when
				// SelectedIndex is not -1, and otherwise the input starts empty.
				String displayValue = "";

				if (rp.DisplayValue != null)
				{
					displayValue = rp.DisplayValue;
				}
				else if (rp.SelectedIndex != -1)
				{
					UltraGridCell cell = rp.combo.SelectedCell;
					if (cell != null)
						displayValue = cell.GetText();
				}

				// A pixel combo width is reduced by 26 for the input, so 200px becomes 174px. Any
				// other width type keeps 100.
				double width = 100;
				if (rp.combo.Width.Type == UnitType.Pixel)
        	        width = rp.combo.Width.Value - 26;

				// A pixel height loses twice the border width when a border style is set, so 30px
				// with a 2px border gives 26px. Any other height type keeps 22.
				double height = 22;
				if (rp.combo.Height.Type == UnitType.Pixel)
				{
					height= rp.combo.Height.Value;
                    if (rp.combo.BorderStyle != BorderStyle.None && !rp.combo.BorderWidth.IsEmpty)
						height= height - (rp.combo.BorderWidth.Value * 2);
				}

				string inputSizeString = "";
				// Percentage widths and heights are left out here. A percentage or empty height
				// becomes height:100% on the input instead. Non-pixel units are written as pt.
				if (!rp.combo.Width.IsEmpty)
				{
					if (rp.combo.Width.Type != UnitType.Percentage)
    	                inputSizeString += string.Format("width:{0}{1};", width, rp.combo.Width.Type == UnitType.Pixel? "px":"pt");
				}

				if (!rp.combo.Height.IsEmpty)
				{
					if (rp.combo.Height.Type != UnitType.Percentage)
						inputSizeString += string.Format("height:{0}{1};", height, rp.combo.Height.Type == UnitType.Pixel? "px":"pt");
				}

				w("<input type=text id='" + rp.Name + "_input'");
				
				// A read-only input still gets the key-up handler when type-ahead is Extended or
				// Suggest.
				if (!rp.Editable)
				{
					w(" readonly ");
					if (rp.ComboTypeAhead == TypeAhead.Extended || rp.ComboTypeAhead == TypeAhead.Suggest)
						w(" onkeyup=\"igcmbo_editkeyup(event, '" + rp.Name + "');\"");
				}
				else
				{
					w(" onkeyup=\"igcmbo_editkeyup(event, '" + rp.Name + "');\"");
				}
				w(" onkeypress=\"javascript:igcmbo_keypress(event, '" + rp.Name + "');\"");
				w(" onkeydown=\"javascript:igcmbo_editkeydown(event, '" + rp.Name + "');\"");
				w(" onfocus=\"javascript:igcmbo_oneditfocus(event, '" + rp.Name + "');\"");
				w(" onblur=\"javascript:igcmbo_onblur(event, '" + rp.Name + "');\"");
				// The display value is HTML-encoded because it sits inside a quoted attribute.
				w(" value=\"" + System.Web.HttpUtility.HtmlEncode(displayValue) + "\"");
				w(" tabindex='" + rp.combo.TabIndex.ToString() + "'");
				if ( (rp.combo.ToolTip != null) && (rp.combo.ToolTip.Length > 0) )
				{
					w(" title='" + rp.combo.ToolTip + "'");
				}
				if (!rp.combo.Enabled) 
					w(" disabled=\"disabled\" ");

				w(" style=\"");

				Unit _height = rp.Style.Height;
				Unit _width  = rp.Style.Width;
				rp.Style.Width = rp.Style.Height = Unit.Empty;

				w("float:left;");
				w(inputSizeString);
				if (rp.combo.Height.IsEmpty || (rp.combo.Height.Type == UnitType.Percentage))
					w("height:100%;");


				rp.Style.Height = _height;			
				rp.Style.Width  = _width;
				w("padding-left:3px;border-style:none;border-width:0px;\"");
				if (rp.combo.WebAgent.EnableAppStylingResolved || !rp.Style.IsEmpty())
				{
					w(" class=\"" + rp.combo.WebAgent.GetStyleClassString(rp.Style) + "\"");
				}
				w( ">\r\n" );

				string sAltTextAttribute = "";
				// With Section508Compliant set, the drop image gets alt text taken from the
				// resource string.
				if (rp.combo.DropDownLayout.Section508Compliant)
					sAltTextAttribute = "alt='" + SR.GetString("LD_DropDownButton_DefaultAlternateText") + "' ";
				w("<img id='" + rp.Name + "_img' vspace='0' hspace='0' " + sAltTextAttribute);
				w("src='" + ( this.IsXP() ? rp.DropImageXP1Resolved : rp.DropImage1Resolved ) + "' style=\"float:right;width:16px;height:100%;margin:0;padding:0;\">");
				w("</div>\r\n");
				
				// At runtime the container is absolutely positioned and hidden at first. At design
				// time it is rendered only when _showDesignTimeDropDown is set, and then it stays
				// visible.
				if ( !rp.combo.IsDesign || rp._showDesignTimeDropDown )
				{
					w( "<div id='" + rp.Name + "_container' onkeydown=\"igcmbo_dropdownkeydown(event, '" + rp.Name + "')\" style=\"z-index:10000;" );
					if ( !rp.combo.IsDesign )
					{
						w( "position:absolute;" );
						if (rp.DropdownWidth.Type == UnitType.Percentage)
						{
							w( String.Format( "width:{0};", rp.DropdownWidth ) );
						}
						if (rp.DropdownHeight.Type == UnitType.Percentage)
						{
							w( String.Format( "height:{0};", rp.DropdownHeight ) );
						}
					}

					if (!rp._showDesignTimeDropDown)
					{
						w( "display:none;visibility:hidden;" );
					}

                    // Firefox is detected by a case-insensitive substring match on the user agent.
                    // A NullReferenceException or HttpException while reading the request leaves
                    // isMozilla false.
                    bool isMozilla = false;
                   
                    try{
						if (rp.combo.IsDesign == false && rp.combo.Page != null && rp.combo.Page.Request != null)
						{
							string userAgent = rp.combo.Page.Request.UserAgent;
							if (userAgent != null)
								isMozilla = !(userAgent.ToLower(CultureInfo.InvariantCulture).IndexOf("firefox")==-1);
						}
					}
					catch(System.NullReferenceException)
					{}
					catch(System.Web.HttpException)
					{}
					
					// overflow:auto is added only when the browser is neither Firefox nor IE7.
					bool setAutoOverflowStyle = !isMozilla && !rp.combo.Client.IsIE7;
					if (setAutoOverflowStyle)
						w("overflow:auto;");

					w("\">\r\n");
					
					rp.grid.RenderControl( output );
					
					w("</div>\r\n");
					this.renderInitialization();
				}
				if ( rp.combo.IsDesign && rp._showDesignTimeDropDown ) {
					w( "</div>" );
				}
			}
		}


        /// <summary>
        /// Nothing is emitted in design mode or when the first band has no columns. A
        /// DataValueField or DataTextField that names a key missing from the grid columns throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        protected void renderInitialization()
		{
          
            if (this.rp.combo.IsDesign)
                return;

            if (rp.grid.Bands.Count == 0 || rp.grid.Bands[0].Columns.Count == 0)
                return;

            if (rp.combo.DataValueField != null && rp.combo.DataValueField.Length > 0 &&
                    rp.grid.Columns.FromKey(rp.combo.DataValueField) == null)
                throw new ArgumentOutOfRangeException(string.Format(SR.GetString("LE_DataValueDataTextField_NotFound"), "DataValueField", rp.combo.DataValueField));

            if (rp.combo.DataTextField != null && rp.combo.DataTextField.Length > 0 &&
                    rp.grid.Columns.FromKey(rp.combo.DataTextField) == null)
                throw new ArgumentOutOfRangeException(string.Format(SR.GetString("LE_DataValueDataTextField_NotFound"), "DataTextField", rp.combo.DataTextField));
 
            StringBuilder script = new StringBuilder();

            StringBuilder scriptPost = rp.grid.RenderedPostJavaScript;

        	if (scriptPost != null)
        		script.Append(scriptPost.ToString()).Append("\r\n");

            // The script declares a variable named "o" followed by rp.Name and assigns it the
            // result of igcmbo_initCombo, called with the name, the props array and the events
            // array.
            script.Append("var o").Append(rp.Name).Append("=igcmbo_initCombo('").Append(rp.Name).Append("'");
            script.Append(",").Append(this.RenderComboProps()).Append(",").Append(this.RenderClientSideEvents());
            script.Append(");");

            // The script block is registered under "_" + UniqueID + "_start". The returned string
            // is passed to iwl only when it is longer than one character.
            String strBlockKey = String.Format(CultureInfo.InvariantCulture, "_{0}_start", rp.combo.UniqueID);
            String oMatch = Infragistics.WebUI.Shared.Util.ClientScript.RegisterScriptBlock(rp.combo, typeof(WebCombo), strBlockKey, script, true, 0);

            if (oMatch.Length > 1)
                iwl(oMatch);
		}

		private bool IsXP()
		{
		    // Design mode counts as XP. Otherwise the digits and dots after "Windows NT" are read,
		    // skipping spaces. "Windows NT 6.1" gives major 6, so the result is true. "Windows NT
		    // 5.0" and "Windows NT 5" give false. A null user agent or a missing page or request
		    // throws NullReferenceException, which is caught, and the result is false.
		    if ( rp.combo.IsDesign ) {
		        return true;
			}

			try
			{
				string agent = rp.combo.Page.Request.UserAgent;

				int pos = agent.IndexOf("Windows NT");
				if (pos >= 0)
				{
					pos += 10;
					while (pos < agent.Length && agent[pos] == ' ')
						pos++;
                	    
					StringBuilder windowsVersion = new StringBuilder();
					while (pos < agent.Length && (agent[pos] == '.' || (agent[pos] >= '0' && agent[pos] <= '9')))
					{
						windowsVersion.Append(agent[pos]);
						pos++;
					}

					if (windowsVersion.Length > 0)
					{
						string[] windowsVersionStrings = windowsVersion.ToString().Split('.');

						if ((Int32.Parse(windowsVersionStrings[0]) == 5 && windowsVersionStrings.Length > 1 && Int32.Parse(windowsVersionStrings[1]) >= 1) || Int32.Parse(windowsVersionStrings[0]) > 5)
						{
							return true;
						}
					}
				}
			}
			catch(System.NullReferenceException)
			{}
			catch(System.Web.HttpException)
			{}

			return false;
		}
	}

}
