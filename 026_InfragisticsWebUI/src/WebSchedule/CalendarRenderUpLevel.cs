/*
 * Renders a WebCalendar as nested HTML tables and also builds the client-side start script.
 * RenderControl is the entry point and runs in order: an optional style block from AppendStyles,
 * the hidden field, the outer table, the title/navigation row from DrawButtons, the day grid from
 * DrawCalendar, the footer, and finally the script registration. Cells get their classes in one of
 * two ways. When calendar.cssStrings is null, class names are built from cssID plus the
 * one-character suffix constants, and those names match the rules AppendStyles emits; otherwise
 * the class names come straight from cssStrings. The borderCollapse field is shared: WriteStyle
 * sets it while rendering the control style, and DrawCalendar reads it later.
 */
namespace Infragistics.WebUI.WebSchedule
{
	using System;
	using Infragistics.WebUI.Shared;
    using System.Globalization;
    using System.Drawing;
    using System.ComponentModel;
    using System.Security.Permissions;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using Infragistics.WebUI.Shared.Util;
	using System.Text;
	using Style = System.Web.UI.WebControls.Style;

	internal class CalendarRenderUpLevel : CalendarRendererBase
	{
		/// <summary>
		/// Class-name suffixes appended to calendar.cssID. RenderClass, DrawDay, DrawDOW and the
		/// cssID-based fields of RenderScriptMain must all use the same digit for the same style.
		/// </summary>
		const string DayClass = "0";
		const string WeekendClass = "1";
		const string OtherClass = "2";
		const string TodayClass = "3";
		const string SelectedClass = "4";
		const string WeekNumberClass = "5";
		const string HeaderClass = "7";
		/// <summary>
		/// Field separator inside the packed client strings. FilterComaAndQuot escapes commas in
		/// values so they cannot be mistaken for this separator.
		/// </summary>
		const char Sep1 = ',';
		/// <summary>
		/// Holds a border-collapse declaration for the day grid table. It is reset in
		/// RenderControl, may be filled from CustomRules by WriteStyle with flag 3, and is
		/// defaulted by DrawCalendar when grid lines are shown.
		/// </summary>
		string borderCollapse = System.String.Empty;

		public CalendarRenderUpLevel( WebCalendar calendar )
		{
			this.calendar = calendar;
		}	

		/// <summary>
		/// Builds a call to igcal_init with four quoted arguments in a fixed order: the html id,
		/// the date list, the settings list and the strings list. All are wrapped in try/catch so a
		/// script failure only sets window.status. Nothing is appended when JSFile is shorter than
		/// 3 characters.
		/// </summary>
		public override void AppendInitScript( System.Text.StringBuilder str )
		{
			if ( calendar.JSFile.Length < 3 ) return;

			str.Append("try{igcal_init(\"");
			str.Append(calendar.htmlID).Append("\",\"");
			RenderDates( str );			
			str.Append("\",\""); 
			RenderScriptMain( str );
			str.Append("\",\"");
			RenderStrings( str );
			str.Append("\");}catch(i){window.status=\"Can't init script for WebCalendar\";}");
		}

		private void RenderSpecificJavaScript()
		{
			// Calendars that have an owner do not register their own start script here.
			if ( calendar.owner != null ) return;

			System.Text.StringBuilder buffer = new System.Text.StringBuilder( 2000 );
			
			AppendInitScript( buffer );

			// An empty or near-empty buffer means AppendInitScript returned early, so there is
			// nothing to register.
			if ( buffer.Length < 5 ) return;

			// The key is made unique per control instance as "_<UniqueID>_start". The returned
			// text is written to the output only when it is longer than 5 characters.
			string script = Infragistics.WebUI.Shared.Util.ClientScript.RegisterScriptBlock(
				calendar, typeof( WebCalendar ),
				string.Format( CultureInfo.InvariantCulture, "_{0}_start", calendar.UniqueID ),
				buffer, true, 0 );

			if ( script.Length > 5 ) this.iwl( script );
		}

		/// <summary>
		/// Appends comma-separated numbers in a fixed order. First the selected year, month and
		/// day, left empty when there is no selection. Then the visible year and month, the min
		/// date as Y,M,D, the max date as Y,M,D, and optionally a year offset. Each position is
		/// significant, so reordering any part shifts the rest.
		/// </summary>
		private void RenderDates( System.Text.StringBuilder str )
		{
			System.DateTime day = this.calendar.SelectedDate;
			if ( CalendarLayout.EqualDay( System.DateTime.MinValue, day ) )
				str.Append(",,,");
			else str.Append( day.Year ).Append(',').Append( day.Month 
				).Append(',').Append( day.Day ).Append(',');

			day = this.calendar.Layout.GetVisibleMonth( false );
			str.Append( day.Year ).Append(',').Append( day.Month );

			day = this.calendar.Layout.MinDate;
			str.Append(',').
			  Append( day.Year ).Append(',').Append( day.Month ).Append(',').Append( day.Day );

			day = this.calendar.Layout.MaxDate;
			// A MaxDate of MinValue means no upper limit, so DateTime.MaxValue is sent instead.
			if ( System.DateTime.MinValue.Equals( day ) ) day = System.DateTime.MaxValue;
			str.Append(',').
			  Append( day.Year ).Append(',').Append( day.Month ).Append(',').Append( day.Day );

			// Formats the current year in the calendar's culture and parses its digits right to
			// left. The final value appended is the difference from the Gregorian year. For
			// example, if the culture renders 2024 as "2567", factor2 is 2567 and the value
			// appended is 543; if it renders "2024", the value is 0. The offset is omitted
			// entirely if the text is not 3 or 4 characters long or contains a non-digit.
			day = System.DateTime.Now;
			string year1 = day.ToString( "yyyy", this.calendar.Culture );
			int sum1 = 1, factor2 = 0;
			int i = year1.Length;
			if ( i < 3 || i > 4 ) return;
			while ( i-- > 0 )
			{
				if ( !Char.IsDigit( year1[i] ) ) return;
				factor2 += sum1 * ( year1[i] - '0' );
				sum1 *= 10;
			}
			str.Append(',').Append( factor2 - day.Year );	
		}

		/// <summary>
		/// Packs the settings into one Sep1-separated string whose field positions are fixed.
		/// Boolean fields are "1" when true and empty when false. The last six fields are class
		/// lists for day, weekend, other-month, today, selected and week-number cells.
		/// </summary>
		private void RenderScriptMain( System.Text.StringBuilder str )
		{
			str.Append( calendar.UniqueID ).Append(Sep1);
			if ( calendar.Enabled0 ) str.Append('1');
			str.Append(Sep1);

			if ( calendar.Layout.AllowNull )
				str.Append('1');
			str.Append(Sep1);

			if ( calendar.Layout.ReadOnly ) str.Append('1');
			str.Append(Sep1);

			str.Append( titlePattern );
			str.Append(Sep1);

			str.Append(dow).Append(Sep1);

			// 0 means arrows or images, 1 means short month names, 2 means full month names. The
			// value stays 0 when ShowNextPrevMonth is off.
			int temp1 = 0;		// next/previous month link
			if ( calendar.Layout.ShowNextPrevMonth )
				switch ( calendar.Layout.NextPrevFormat )
			{
				case NextPrevFormat.ShortMonth	: temp1 = 1; break;
				case NextPrevFormat.FullMonth	: temp1 = 2; break;
			}
			str.Append(temp1).Append(Sep1); 

			// HideOtherMonthDays (value 2) takes precedence over ChangeMonthToDateClicked (value
			// 1).
			temp1 = 0;	// hide other month days
			if ( calendar.layout.HideOtherMonthDays ) temp1 = 2;
				else if ( calendar.Layout.ChangeMonthToDateClicked ) temp1 = 1;
			str.Append( temp1.ToString( CultureInfo.InvariantCulture ) ).Append(Sep1);
			if ( calendar.autoPostValue ) str.Append('1');
			str.Append(Sep1);
			if ( calendar.autoPostMonth ) str.Append('1');
			str.Append(Sep1);

			str.Append( (int)calendar.Layout.DayNameFormat ).Append(Sep1);
			str.Append( (int)calendar.Layout.VisibleDayNames ).Append(Sep1);
			// Starts at -2 only for IE on non-Mac. It is then replaced by the owner's TabIndex, or
			// else the calendar's own, if keyboard navigation is enabled on that control. Any
			// value that is still negative is sent as -1.
			temp1 = ( calendar.Client.IsIE && !calendar.Client.IsMac ) ? -2 : -1;
			if ( temp1 == -2 && calendar.owner != null && 
					calendar.owner.EnableKeyboardNavigation )
				temp1 = calendar.owner.TabIndex;
			if ( temp1 == -2 && calendar.EnableKeyboardNavigation )
				temp1 = calendar.TabIndex;
			str.Append( temp1 < 0 ? -1 : temp1 ).Append(Sep1);
			
			temp1 = 0;
			// Week numbers are encoded by week rule: FirstDay gives 1, FirstFourDayWeek gives 4,
			// and any other rule gives 7. When week numbers are disabled the value is 0.
			if ( calendar.Layout.EnableWeekNumbers )
			{
				CalendarWeekRule wr = calendar.Layout.WeekRule;
				if ( wr == CalendarWeekRule.FirstDay ) temp1 = 1;
				else if ( wr == CalendarWeekRule.FirstFourDayWeek ) temp1 = 4;
				else temp1 = 7;
			}
			str.Append(temp1).Append(Sep1);
			// Three empty fields keep the later class fields at their expected positions.
			str.Append(Sep1); // not for upLevel
			str.Append(Sep1);
			str.Append(Sep1);

			string css;
			// Without cssStrings, each class list is cssID plus the matching suffix, for example
			// cssID + "0", followed by the layout style's own CssClass if it has one. With
			// cssStrings, only the mapped class string is sent.
			if ( this.calendar.cssStrings == null )
			{
				str.Append(calendar.cssID).Append("0");
				css = calendar.Layout.DayStyle.CssClass;
				if ( css.Length > 0 ) str.Append(' ').Append( css );
			}
			else 
			{
				css = this.calendar.cssStrings[DayCss];
				if ( css != null && css.Length > 0 ) 
					str.Append( css );
			}
			str.Append(Sep1);

			if ( this.calendar.cssStrings == null )
			{
				str.Append(calendar.cssID).Append("1");
				css = calendar.Layout.WeekendDayStyle.CssClass;
				if ( css.Length > 0 ) str.Append(' ').Append( css );
			}
			else 
			{
				css = this.calendar.cssStrings[WeekendDayCss];
				if ( css != null && css.Length > 0 ) 
					str.Append( css );
			}

			str.Append(Sep1);

			if ( this.calendar.cssStrings == null )
			{
				str.Append(calendar.cssID).Append("2");
				css = calendar.Layout.OtherMonthDayStyle.CssClass;
				if ( css.Length > 0 ) str.Append(' ').Append( css );
			}
			else 
			{
				css = this.calendar.cssStrings[OtherDayCss];
				if ( css != null && css.Length > 0 ) 
					str.Append( css );
			}

			str.Append(Sep1);

			if ( this.calendar.cssStrings == null )
			{
				str.Append(calendar.cssID).Append("3");
				css = calendar.Layout.TodayDayStyle.CssClass;
				if ( css.Length > 0 ) str.Append(' ').Append( css );
			}
			else 
			{
				css = this.calendar.cssStrings[TodayDayCss];
				if ( css != null && css.Length > 0 ) 
					str.Append( css );
			}

			str.Append(Sep1);

			if ( this.calendar.cssStrings == null )
			{
				str.Append(calendar.cssID).Append("4");
				css = calendar.Layout.SelectedDayStyle.CssClass;
				if ( css.Length > 0 ) str.Append(' ').Append( css );
			}
			else 
			{
				css = this.calendar.cssStrings[SelectedDayCss];
				if ( css != null && css.Length > 0 ) 
					str.Append( css );
			}

			str.Append(Sep1);

			if ( this.calendar.cssStrings == null )
			{
				str.Append(calendar.cssID).Append("5");
				css = calendar.Layout.WeekNumberStyle.CssClass;
				if ( css.Length > 0 ) str.Append(' ').Append( css );
			}
			else 
			{
				css = this.calendar.cssStrings[WeekNumberCss];
				if ( css != null && css.Length > 0 ) 
					str.Append( css );
			}
		}

		/// <summary>
		/// Appends the 12 month names, then the seven client event handler names, with no separator
		/// after RenderDay. The 12 short month names follow only when monthsShort is set, each
		/// preceded by a separator. The client therefore sees either 19 or 31 fields.
		/// </summary>
		private void RenderStrings( System.Text.StringBuilder str )
		{
			for ( int i = 0; i < 12; ++i )
			{
				FilterComaAndQuot( str, months[i] ).Append(Sep1);
			}

			CalendarClientSideEvents cse = this.calendar.ClientSideEvents;
			FilterComaAndQuot( str, cse.InitializeCalendar ).Append(Sep1);
			FilterComaAndQuot( str, cse.DateClicked ).Append(Sep1);
			FilterComaAndQuot( str, cse.MonthChanged ).Append(Sep1);
			FilterComaAndQuot( str, cse.MonthChanging ).Append(Sep1);
			FilterComaAndQuot( str, cse.ValueChanged ).Append(Sep1);
			FilterComaAndQuot( str, cse.ValueChanging ).Append(Sep1);
			FilterComaAndQuot( str, cse.RenderDay );
			if ( monthsShort != null )
			{
				for ( int i = 0; i < 12; ++i )
				{
					str.Append(Sep1);
					FilterComaAndQuot( str, monthsShort[i] );
				}
			}
		}

		/// <summary>
		/// Trims the value and replaces double quotes with &amp;quot; and commas with &amp;coma;.
		/// This keeps the value from closing the quoted script argument or being split on Sep1.
		/// Returns the same builder so calls can be chained.
		/// </summary>
		private System.Text.StringBuilder FilterComaAndQuot( System.Text.StringBuilder str, string val )
		{			
			if ( val.Length > 0 )
			{
				val = val.Trim().Replace("\"", "&quot;").Replace( ",", "&coma;" );
				if ( val.Length > 0 ) str.Append( val );
			}
			return str;
		}

		/// <summary>
		/// Emits one CSS rule per cell state. The flag passed to WriteStyle controls the extra
		/// declarations: 0 for day cells, 10 for state overlays (which never get a default cursor),
		/// 1 for headers and 13 for week numbers.
		/// </summary>
		public override void AppendStyles( System.Text.StringBuilder str )
		{			
			RenderClass( str, dayStyle, DayClass, 0 );
			RenderClass( str, this.calendar.Layout.WeekendDayStyle, 
				WeekendClass, 10 );
			RenderClass( str, this.calendar.Layout.OtherMonthDayStyle, 
				OtherClass, 10 );
			RenderClass( str, this.calendar.Layout.TodayDayStyle, 
				TodayClass, 10 );
			RenderClass( str, selectedDayStyle, SelectedClass, 10 );
			RenderClass( str, dayHeaderStyle, HeaderClass, 1 );
			RenderClass( str, weekNumberStyle, WeekNumberClass, 13 );
		}

		private void RenderClass( System.Text.StringBuilder str, Infragistics.WebUI.Shared.Style s, string sName, int flag )
		{
			// Produces a rule of the form ".<cssID><suffix>{declarations}".
			str.Append("\r\n\t.").Append(calendar.cssID).Append( sName );
			str.Append('{').Append( WriteStyle( s, flag ) ).Append('}');
		}

		private string RenderStyleClasses()
		{
			// Returns nothing in design mode, where DrawDay and DrawDOW write inline styles
			// instead, or when the global CSS has already been rendered.
			if ( this.calendar.IsDesign || this.calendar.globalCssRendered )
				return string.Empty;

			System.Text.StringBuilder str = 
				new System.Text.StringBuilder("\r\n<style type=\"text/css\">");
			AppendStyles( str );
			return str.Append( "\r\n</style>\r" ).ToString();
		}


		public override void RenderControl(HtmlTextWriter output)
		{
			// With cssStrings set, the css field is cleared, so later fallbacks to css write no
			// generated class.
			if ( calendar.cssStrings == null )
				w( RenderStyleClasses() );
			else css = null;

			if ( calendar.owner == null && !calendar.IsDesign )
                calendar.RenderField( o );

			iw("<table cellspacing=\"0\" cellpadding=\"0\" id=\"igcal");w(calendar.htmlID);w("\"");

			if ( !calendar.Enabled0 ) w(" disabled=\"true\"");

			w(" style=\"");
			// Must be cleared before WriteStyle with flag 3, which may store a border-collapse
			// rule from CustomRules. DrawCalendar reads this value afterwards for the grid table.
			borderCollapse = string.Empty;
			w(WriteStyle(calendar.ControlStyle, 3)); w("\"");

			string tt = calendar.ToolTip;
			if ( tt.Length > 0 ) 
			{
				w(" title=\"");w(tt.Replace("\"","&quot;"));w("\"");
			}

			string cssClass = this.calendar.cssStrings == null ? css : 
				this.calendar.cssStrings[ControlCss];
			WriteCss( cssClass );

			System.Web.UI.AttributeCollection ac = this.calendar.Attributes;
			if ( ac != null )
			{
				// Copies every custom attribute except style, matched case-insensitively, because
				// the style attribute has already been written above.
				foreach( string key in ac.Keys )
				{
					if ( !key.ToUpper( CultureInfo.InvariantCulture )
						.Equals( "STYLE" ) )
					{
						w(" "); w( key ); w("=\""); w( ac[key] ); 
						w("\"");
					}
				}
			}

			wl(">");
			indent();

			DrawButtons();

			iwl("<tr><td height=\"100%\">");
			indent();			    

			DrawCalendar( output );

			outdent();iwl("</td></tr>");

			DrawFooter();

			outdent();iwl("</table>");

			// Client script is registered only at run time, after all markup has been written.
			if (!calendar.IsDesign)
				RenderSpecificJavaScript();
		}


		/// <summary>
		/// Writes the title cell. In the cssStrings == null path, titleStyle is written inline as
		/// well as its class.
		/// </summary>
		private void DrawTitle()
		{
			iw("<td nowrap=\"nowrap\" align=\"center\" width=\"100%\" id=\""
				);w(calendar.htmlID);w("_" + TitleID);w("\"");

			string css = null;
			if ( this.calendar.cssStrings == null )
			{
				w(" style=\"");w( WriteStyle( titleStyle, 6 )); w("\"");
				css = titleStyle.CssClass;
			}
			else css = this.calendar.cssStrings[TitleCss];
			WriteCss( css );
			
			w(">");w(this.title);wl("</td>");
		}


		private void DrawButtons()
		{
			// type is a bit set: 2 when either drop-down is shown, and 1 added when the title is
			// shown. So 3 means a title plus drop-downs. In that case the drop-downs go on a
			// second row and the prev/next cells get rowspan 2 to span both rows.
			int type = (this.calendar.Layout.ShowMonthDropDown || 
				this.calendar.Layout.ShowYearDropDown) ? 2 : 0;

			if ( this.calendar.Layout.ShowTitle ) type |= 1;

			// The navigation row is skipped entirely when there is no title, no drop-down and no
			// prev/next link.
			if ( type == 0 && !this.calendar.Layout.ShowTitle && 
					!this.calendar.Layout.ShowNextPrevMonth ) return;

			iwl("<tr><td>");
			indent();iw("<table width=\"100%\" height=\"100%\" cellspacing=\"0\""
				); w(" cellpadding=\"");w(calendar.Layout.CellPadding.ToString());
				w("\"");
			string cssClass = this.calendar.cssStrings == null ? css : null;
			WriteCss( cssClass );

			Color backColor = Color.Empty;
			// Background comes from dropDownStyle only when type is exactly 2; otherwise it comes
			// from titleStyle. When the renderer's style is null, the layout's style is used, and
			// transparent or empty colours are not written.
			Infragistics.WebUI.Shared.Style ds = 
				( type == 2 ? dropDownStyle : titleStyle );
			if ( ds == null ) ds = type == 2 ? calendar.Layout.DropDownStyle 
				: calendar.Layout.TitleStyle;
			if ( ds != null ) backColor = ds.BackColor;
			if ( !backColor.IsEmpty && !backColor.Equals( Color.Transparent ) )
			{
				w(" bgcolor=\"");w(ColorTranslator.ToHtml( backColor )); 
				w("\"");
			}

			wl(">");
			indent();

			// Shared attribute text for both prev and next cells, built once so the two cells
			// match.
			StringBuilder rs = new StringBuilder( 
				"nowrap=\"nowrap\" align=\"center\"" );
			if ( type == 3 ) rs.Append(" rowspan=\"2\"");
			Unit width = calendar.Layout.NextPrevStyle.Width;
			if ( !width.IsEmpty ) rs.Append(" width=\"")
									 .Append( width.ToString( 
									 CultureInfo.InvariantCulture ) )
									 .Append("\"");
			string img = null;
			string text = null;
			string tds = rs.ToString();

			if ( calendar.Layout.ShowNextPrevMonth )
			{
				switch ( this.calendar.Layout.NextPrevFormat )
				{
					case NextPrevFormat.ShortMonth :
						// monthBefore.Month is 1-based, so 1 is subtracted to index the 0-based
						// name arrays; for example March (3) reads index 2.
						text = this.monthsShort[ monthBefore.Month - 1 ]; break;
					case NextPrevFormat.FullMonth :
						text = months[ monthBefore.Month - 1 ]; break;
					// In the default format an image is used: the configured URL, or a default
					// file name under app styling. If ImagePath resolves it to null, the cell
					// falls back to PrevMonthText.
					default :
						img = calendar.Layout.PrevMonthImageUrl;
						if ( img.Length == 0 && calendar.IsAppStyling )
							img = "ig_cal_prev.gif";
						if ( (img = ImagePath( img )) == null )
							text = Fix( calendar.Layout.PrevMonthText );
						break;
				}
                iw("<td ");w(tds );w(" id=\"");w(calendar.htmlID);w("_");w( 
					PrevMonthID.ToString());w("\"");
				if ( this.calendar.cssStrings == null )
				{
					w(" style=\"");w( WriteStyle( 
						nextPrevStyle, 4 )); w("\"");
					cssClass = nextPrevStyle.CssClass;
				}
				else cssClass = this.calendar.cssStrings[PrevNextCss];
				WriteCss( cssClass );
				
				// cssClass is reused here to hold the escaped alternate text. It becomes a title
				// attribute when text is shown, or the img alt when an image is shown.
				cssClass = this.calendar.layout.PrevMonthAlternateText.Replace("\"","&quot;");
				if ( cssClass.Length > 0 && img == null ) 
				{ 
					w(" title=\"");w(cssClass);w("\"");
				}
                w(">");
				if ( img == null )
				{
					// With IsWebdings set, a Webdings glyph replaces the month text. This only
					// applies when no image is used.
					if ( calendar.layout.IsWebdings )
						w("<font face=\"Webdings\">3</font>");
					else w(text);
				}
				else
				{
					w("<IMG border=\"0\" src=\"");w(img); w("\" alt=\"")
						;w(cssClass);w("\" align=\"middle\" />");
				}
				wl("</td>");
			}

			// Without a title or drop-down, an empty full-width cell still keeps the prev and next
			// links at the two edges.
			if ( type == 0 )
			{
				iwl("<td width=\"100%\"");
				if ( this.calendar.cssStrings == null )
				{
					w(" style=\"");w( WriteStyle( titleStyle, 6 )); w("\"");
					cssClass = titleStyle.CssClass;
				}
				else cssClass = this.calendar.cssStrings[TitleCss];
				WriteCss( cssClass ); w(">"); wl("</td>");
			}
			else
			{
				if (( type & 1) == 1 ) DrawTitle();
				if ( type == 2 ) DrawDropDown( false );
			}

			if ( calendar.Layout.ShowNextPrevMonth )
			{
				switch ( this.calendar.Layout.NextPrevFormat )
				{
					case NextPrevFormat.ShortMonth :
						text = this.monthsShort[ monthAfter.Month - 1 ]; break;
					case NextPrevFormat.FullMonth :
						text = months[ monthAfter.Month - 1 ]; break;
					default :
						img = calendar.Layout.NextMonthImageUrl;
						if ( img.Length == 0 && calendar.IsAppStyling )
							img = "ig_cal_next.gif";
						if ( (img = ImagePath( img )) == null )
							text = Fix( calendar.Layout.NextMonthText );
						break;
				}
				iw("<td ");w(tds);w(" id=\"");w(calendar.htmlID);w(
					"_" + NextMonthID);w("\" ");
								
				if ( this.calendar.cssStrings == null )
				{
					w("style=\"");w( WriteStyle( 
						nextPrevStyle, 4 )); w("\"");
					cssClass = nextPrevStyle.CssClass;
				}
				else cssClass = this.calendar.cssStrings[PrevNextCss];
				WriteCss( cssClass );

				cssClass = this.calendar.layout.NextMonthAlternateText.Replace("\"","&quot;");
				if ( cssClass.Length > 0 && img == null ) 
				{ 
					w(" title=\"");w(cssClass);w("\"");
				}
				w(">");
				if ( img == null )
				{
					if ( calendar.layout.IsWebdings )
						w("<font face=\"Webdings\">4</font>");
					else w(text);
				}
				else
				{
					w("<IMG border=\"0\" src=\"");w(img); w("\" alt=\"")
						;w(cssClass);w("\" align=\"middle\" />");
				}
				w("</td>");
			}
			wl();

			// For type 3 the drop-downs fill a second row beneath the title. For type 2 they were
			// already placed in the middle cell above.
			if ( type == 3 ) DrawDropDown( true );

			outdent();iwl("</table>");
			outdent();iwl("</td></tr>");
		}

		/// <summary>
		/// tr controls whether the cell is wrapped in its own table row. yearFirst decides whether
		/// the year selector comes before the month selector.
		/// </summary>
		private void DrawDropDown( bool tr )
		{
			wi(); if (tr) w("<tr>");
			w("<td nowrap=\"nowrap\" align=\"center\" width=\"100%\" ");

			string cssClass = null;
			if ( this.calendar.cssStrings == null )
			{
					w("style=\"");w( WriteStyle( titleStyle, 6 )); w("\"");
					cssClass = titleStyle.CssClass;
			}
			else cssClass = this.calendar.cssStrings[TitleCss];
			WriteCss( cssClass );
			w(">");

			wl();
			if ( yearFirst ) { DrawDropYear(); DrawDropMonth(); }
			else { DrawDropMonth(); DrawDropYear(); }

			iw("</td>"); if (tr) w("</tr>"); wl();
		}

		private void DrawDropMonth()
		{
			if ( calendar.Layout.ShowMonthDropDown )
			{
				indent();iw("<select id=\"");w( calendar.htmlID );w("_" + MonthDropID);w("\" ");
				if ( !calendar.Enabled0 ) w(" disabled=\"true\"");
				Unit width = this.calendar.Layout.MonthSelectorWidth;
				if ( !width.IsEmpty ) 
				{
					w(" width=\"");w( width.ToString( CultureInfo.InvariantCulture
						) ); w("\"");
				}

				string cssClass = null;
				if ( this.calendar.cssStrings == null )
				{
					w("style=\"");w( WriteStyle( dropDownStyle, 7 )); w("\"");
					cssClass = dropDownStyle.CssClass;
				}
				else cssClass = this.calendar.cssStrings[DropDownCss];
				WriteCss( cssClass );

				w(">");
				// date.Month is 1-based, so option index Month - 1 is marked selected.
				int sel = this.date.Month - 1;
				for ( int i = 0; i < 12; ++i )
				{
					w( i == sel ? "<option selected>" : "<option>" ); 
					w( this.months[i] ); w("</option>");
				}
				w("</select>");wl();outdent();
			}
		}

		private void DrawDropYear()
		{
			if ( calendar.Layout.ShowYearDropDown )
			{
				indent();iw("<select id=\"");w( calendar.htmlID );w("_" + YearDropID);w("\" ");
				if ( !calendar.Enabled0 ) w(" disabled=\"true\"");
				Unit width = calendar.Layout.YearSelectorWidth;
				if ( !width.IsEmpty ) 
				{
					w(" width=\"");w( width.ToString( CultureInfo.InvariantCulture
						) ); w("\"");
				}

				string cssClass = null;
				if ( this.calendar.cssStrings == null )
				{
					w("style=\"");w( WriteStyle( dropDownStyle, 7 )); w("\"");
					cssClass = dropDownStyle.CssClass;
				}
				else cssClass = this.calendar.cssStrings[DropDownCss];
				WriteCss( cssClass );

				w(">");
				// Builds a window of years around the current one, limited to the min and max
				// dates; a MaxDate of MinValue is treated as 9999. For example, with min 1900,
				// count 10 and a selected year of 2024, pos is 2019 and the options run 2019 to
				// 2029, which is count + 1 entries. With a selected year of 9998, pos is first
				// 9993 and then pulled back to 9989 so the window ends at 9999.
				int count = calendar.Layout.DropDownYearsNumber; 
				int min = calendar.Layout.MinDate.Year, 
					max = System.DateTime.MinValue.Equals( calendar.Layout.MaxDate ) 
							? 9999 : calendar.Layout.MaxDate.Year;
				if ( min + count > max ) count = max - min;
				int sel = this.date.Year,
					pos = sel - count / 2;
				if ( min > pos ) pos = min;
				if ( max < pos + count ) pos = max - count;
				
				for ( int i = pos; i <= pos + count; ++i )
				{
					w( i == sel ? "<option selected>" : "<option>" ); 
					// Zero-padding is decided on i before yearFix is added. For example, i = 99
					// with yearFix 0 prints "0099".
					if ( i < 1000 ) w("0");
					if ( i < 100 ) w("0");
					w( (i + this.yearFix).ToString( CultureInfo.InvariantCulture ) );
					w("</option>");
				}
				w("</select>");wl();outdent();
			}
		}

		private void DrawCalendar( HtmlTextWriter output )
		{
			iw("<table width=\"100%\" height=\"100%\" cellspacing=\"");w( 
				calendar.Layout.CellSpacing.ToString() );
			w("\" cellpadding=\"");w( calendar.Layout.CellPadding.ToString() );
			w("\"");
            string cssClass = this.calendar.cssStrings == null ? css : this.calendar.cssStrings[CalendarCss];
            WriteCss( cssClass );
			// Any grid-line setting turns on border="1" and a matching rules value: all, rows or
			// cols. border-collapse:collapse is added unless CustomRules on the control style
			// already supplied a border-collapse rule.
			string rules = "none";
			string border = "0";
			if ( calendar.Layout.ShowGridLines != GridLinesType.None )
			{
				border = "1";
				if ( this.borderCollapse.Length == 0 )
					this.borderCollapse = "border-collapse:collapse";
				
				switch( calendar.Layout.ShowGridLines )
				{					
					case GridLinesType.Both : rules = "all"; break;
					case GridLinesType.Horizontal : rules = "rows"; break;
					case GridLinesType.Vertical : rules = "cols"; break;
				}
			}

			w(" rules=\"");w(rules);
			w("\"");

			if ( borderCollapse.Length > 1 )
			{
				w(" style=\"");w(borderCollapse );w("\"");
			}

			w(" border=\"");w(border);w("\"");
			// When GridLineColor is empty, the control's border colour is used for the grid.
			Color gridCol = calendar.Layout.GridLineColor;
			if ( gridCol.IsEmpty ) gridCol = calendar.ControlStyle.BorderColor;
			if ( !gridCol.IsEmpty ) 
			{
				w(" bordercolor=\"");w(ColorTranslator.ToHtml( gridCol ) ); w("\"");
			}

			w(" id=\"");w( calendar.htmlID );w("_" + CalendarID);w("\"");

			wl(">");

			DrawDOW();
			// t is the column index computed from dow; t and (t + 6) % 7 are the two columns
			// flagged as weekend. For example, dow 0 gives columns 0 and 6, and dow 1 gives t 6
			// and columns 5 and 6.
			int t = ( 7 - dow ) % 7;
			bool hideOthers = this.calendar.layout.HideOtherMonthDays;

			// Always draws 6 rows of 7 cells, which is 42 day cells with ids _d0 to _d41. Week
			// number cells take ids _d42 and up.
			for ( int j = 0; j < 6; ++j )
			{
				iw("<tr>");
				if ( weekNumbersOn ) DrawWeekNumber( j );
				for ( int i = 0; i < 7; ++i )
				{
					// n is the offset from the first day of the month. Numbers outside the month
					// wrap into the neighbouring months. For example, with firstDay 3 and
					// monthBefore.Day 31, the first cell has n -3 and shows 29. With numOfDays 30,
					// the cell with n 30 shows 1.
					int n = i + j*7 - firstDay, num = n + 1;
					if ( num > numOfDays ) num -= numOfDays;
					else if ( num <= 0 ) num = monthBefore.Day + num;		
					bool other = n < 0 || n >= numOfDays;
                    // Hidden other-month cells are passed day -1, which DrawDay renders as a
                    // blank. toDay and selDay are compared against n, so they are offsets from the
                    // month start.
                    DrawDay( 
						n + firstDay, ( other && hideOthers ) ? -1 : num, other, 
						i  == t || i == ( t + 6 ) % 7, toDay == n, selDay == n );
				}
				wl();
			}
			iwl("</table>");
		}

		private void DrawDOW()
		{
			if ( calendar.Layout.VisibleDayNames == VisibleDays.None )
                return;

			iw("<tr id=\"");w( calendar.htmlID );w("_" + DowID);w("\">");

			string hCss = this.calendar.Layout.DayHeaderStyle.CssClass;
			// With week numbers enabled, the loop starts at -1 to produce an empty header cell
			// above the week number column.
			int pos = weekNumbersOn ? -1 : 0;

			for ( int i = pos; i < 7; ++i )
			{
				w("<td");
				if ( this.calendar.Section508Compliant ) 
					w(" scope=\"col\"");//added for section 508
				
				if ( this.calendar.cssStrings == null )
				{
					// Design mode writes the header style inline. At run time the cell instead
					// uses the cssID + "7" class emitted by AppendStyles.
					if ( calendar.IsDesign )
					{
						w(" style=\"");
						w( WriteStyle( this.dayHeaderStyle, 2 ));
						if ( hCss.Length > 0 ) { w("\" class=\"");w( hCss ); }
						w("\"");
					}
					else
					{
						w(" class=\"");w( calendar.cssID ); w("7");
						if ( hCss.Length > 0 ) { w(" ");w( hCss ); }
						w("\"");
					}
				}
				else
				{
					WriteCss( this.calendar.cssStrings[DayHeaderCss] );
					w( " align=\"center\"" );
				}
				w(">");
				// Each name is taken from dows by the DayOfWeek of date0 plus the column index, so
				// the headers follow the grid's starting weekday.
				System.DateTime day = this.date0;
				if ( i > 0 ) day = day.AddDays( i );
				if ( i >= 0 ) w( dows[ (int)day.DayOfWeek ] );
				w("</td>");				
			}
			iwl("</tr>");
		}

		private void DrawFooter()
		{
			if ( !calendar.Layout.ShowFooter ) return;

			// When child controls exist, they are rendered in place of the footer text, and the
			// footer cell gets no id.
			bool chiCon = calendar.HasControls();

			iw("<tr><td nowrap=\"nowrap\" ");
			string cssClass = null;
			if ( this.calendar.cssStrings == null )
			{
				w("style=\"");w( WriteStyle( footerStyle, 5 ));
				w("\"");
				cssClass = footerStyle.CssClass;
			}
			else cssClass = this.calendar.cssStrings[FooterCss];
			WriteCss( cssClass );

            if ( !chiCon )
            {
                w(" align=\"left\" id=\""); w(calendar.htmlID); w(
                    "_" + FooterID); w("\"");
            }
			
			bool footerTextAdded = true;

			// region is used in designer to identify blocks of HTML
			if ( calendar.IsDesign ) 
			{
				w(" "); w(DesignerProxy.GetDesignerRegionAttributeName());
				w("=\"0\"");
				footerTextAdded = false;
			}

			w(">");
			if ( footerTextAdded ) 
				if ( chiCon )
				{
					wl();
					foreach ( System.Web.UI.Control chi in calendar.Controls )
					{
                        // Each child is rendered in its own try so that a NullReferenceException
                        // or HttpException from one child does not stop the remaining children or
                        // the table.
                        try
						{
							chi.RenderControl( o );
						}
						catch ( System.NullReferenceException ) { }
						catch ( System.Web.HttpException ) { }
					}
					w("\r"); 
					wi(); 
				} 
				else
				{ 
					indent();
                    w( calendar.GetInternalFooterText() );
					wl();
					outdent();
				}

			iwl("</td></tr>");
		}

		private void DrawWeekNumber( int i )
		{
			w("<td");
            System.Text.StringBuilder css2 = new StringBuilder();

			if ( !calendar.IsDesign )
			{
				// Week number cell ids continue after the 42 day cells, so row i gets _d(42 + i).
				w(" id=\""); w(calendar.htmlID); w("_d"
					);w( (42 + i).ToString( CultureInfo.InvariantCulture ) );w("\"");
			}

			if ( this.calendar.cssStrings == null )
			{
				if ( calendar.IsDesign )
				{
					w(" style=\"");w( WriteStyle( dayStyle, 0 )); w(
						WriteStyle( this.calendar.Layout.WeekNumberStyle, 13 ) );w("\"");
				}
				else
				{
					// The class list combines the day classes with the week-number classes, so
					// week cells inherit the day look and then override it.
					css2.Append( calendar.cssID ); css2.Append("0");
					string cssClass = this.calendar.Layout.DayStyle.CssClass;
					if ( cssClass.Length > 0 ) css2.Append(' '); 
						css2.Append( cssClass );
					css2.Append(' ');css2.Append( calendar.cssID );css2.Append("5");
					cssClass = this.calendar.Layout.WeekNumberStyle.CssClass;
					if ( cssClass.Length > 0 ) css2.Append(' '); 
						css2.Append( cssClass );
				}
			}
			else
			{ 
				string cssClass = this.calendar.cssStrings[DayCss];
				if ( cssClass != null && cssClass.Length > 0 ) css2.Append( cssClass );
				cssClass = this.calendar.cssStrings[WeekNumberCss];
				if ( cssClass != null && cssClass.Length > 0 ) 
					css2.Append(' ').Append( cssClass );
				w( " align=\"center\"" );
			}			

			WriteCss( css2.ToString() );
			w(">");
			// weekNumbers is indexed by grid row, 0 to 5.
			w( this.weekNumbers[i].ToString( CultureInfo.InvariantCulture ) );
			w("</td>");
		}

		/// <summary>
		/// i is the cell index used for the id; day is the number to show, or -1 for a blank.
		/// Weekend, today and selected classes are added only when day &gt; 0, so hidden
		/// other-month cells get just the day and other-month classes.
		/// </summary>
		private void DrawDay( int i, int day, bool other, 
			bool weekend, bool today, bool selected)
		{
			w("<td");
            System.Text.StringBuilder css2 = new StringBuilder();

			if ( !calendar.IsDesign )
			{
				w(" id=\""); w(calendar.htmlID); w("_d");w( 
					i.ToString( CultureInfo.InvariantCulture ) );w("\"");
			}

			if ( this.calendar.cssStrings == null )
			{
				if ( calendar.IsDesign )
				{
					// Design mode layers the state styles as successive inline declarations in the
					// order day, weekend, other, today, selected.
					w(" style=\"");w( WriteStyle( this.dayStyle, 0 ));
					if ( weekend && day > 0 ) w(
						WriteStyle( this.calendar.Layout.WeekendDayStyle, 10 ) );
					if ( other ) w(
						WriteStyle( this.calendar.Layout.OtherMonthDayStyle, 10 ) );
					if ( today && day > 0 ) w(
						WriteStyle( this.calendar.Layout.TodayDayStyle, 10 ) );
					if ( selected && day > 0 ) w(
						WriteStyle( this.calendar.Layout.SelectedDayStyle, 10 ));
					w("\"");
				}
				else
				{
					// The run-time class list follows the same order: cssID + "0", then "1", "2",
					// "3" and "4" as applicable, each followed by its layout CssClass.
					css2.Append( calendar.cssID ); css2.Append("0");
					string cssClass = this.calendar.Layout.DayStyle.CssClass;
					if ( cssClass.Length > 0 ) css2.Append(' '); 
						css2.Append( cssClass );
					if ( weekend && day > 0 )
					{ 
						css2.Append(' ');css2.Append( calendar.cssID ); css2.Append("1");
						cssClass = this.calendar.Layout.WeekendDayStyle.CssClass;
						if ( cssClass.Length > 0 ) css2.Append(' '); 
							css2.Append( cssClass );
					}
					if ( other )
					{ 
						css2.Append(' ');css2.Append( calendar.cssID ); css2.Append("2");
						cssClass = this.calendar.Layout.OtherMonthDayStyle.CssClass;
						if ( cssClass.Length > 0 ) css2.Append(' '); 
						css2.Append( cssClass );
					}
					if ( today && day > 0 ) 
					{
						css2.Append(' ');css2.Append( calendar.cssID ); css2.Append("3");
						cssClass = this.calendar.Layout.TodayDayStyle.CssClass;
						if ( cssClass.Length > 0 ) css2.Append(' '); 
							css2.Append( cssClass );
					}
					if ( selected && day > 0 )
					{
						css2.Append(' ');css2.Append( calendar.cssID ); css2.Append("4");
						cssClass = this.calendar.Layout.SelectedDayStyle.CssClass;
						if ( cssClass.Length > 0 ) css2.Append(' '); 
							css2.Append( cssClass );
					}
				}
			}
			else
			{ 
				string cssClass = this.calendar.cssStrings[DayCss];
				if ( cssClass != null && cssClass.Length > 0 ) css2.Append( cssClass );
				if ( weekend && day > 0 ) 
				{
					cssClass = this.calendar.cssStrings[WeekendDayCss];
					if ( cssClass != null && cssClass.Length > 0 ) 
						css2.Append(' ').Append( cssClass );
				}
				if ( other )
				{
					cssClass = this.calendar.cssStrings[OtherDayCss];
					if ( cssClass != null && cssClass.Length > 0 ) 
						css2.Append(' ').Append( cssClass ); 
				}
				if ( today && day > 0 ) 
				{
					cssClass = this.calendar.cssStrings[TodayDayCss];
					if ( cssClass != null && cssClass.Length > 0 ) 
						css2.Append(' ').Append( cssClass );
				}
				if ( selected && day > 0 ) 
				{
					cssClass = this.calendar.cssStrings[SelectedDayCss];
					if ( cssClass != null && cssClass.Length > 0 ) 
						css2.Append(' ').Append( cssClass );
				}
				w(" align=\"center\"");
			}

			WriteCss( css2.ToString() );
			w(">");
			// -1 becomes a non-breaking space so the blank cell keeps its height.
			w( day < 0 ? "&nbsp;" : day.ToString( CultureInfo.InvariantCulture ) );
			w("</td>");
		}
		
		/// <summary>
		/// Converts a style to inline CSS, with the flag selecting extra rules. Flag 3 (the control
		/// style) first writes RenderAttributes and, when cssStrings is set, stops after width and
		/// height. Flags 0 and 1 centre the text and fix the column width. Flag 5 forces 100%
		/// width. All other flags use the style's own width. Every flag except 0 may add height.
		/// </summary>
		private string WriteStyle( Style style, int flag )
		{
			if ( style == null ) return string.Empty;
                        
			System.Text.StringBuilder str = new StringBuilder();

			if ( flag == 3 ) //ControlStyle
			{
				RenderAttributes( str, calendar ); 
				if ( this.calendar.cssStrings != null )
				{
					Unit width = style.Width;
					if ( !width.IsEmpty ) str.Append("width:")
						.Append( style.Width.ToString( CultureInfo.InvariantCulture ) ).Append(';');
					
					Unit height = style.Height;
					if ( !height.IsEmpty ) str.Append("height:")
						.Append( style.Height.ToString( CultureInfo.InvariantCulture ) ).Append(';');
					return str.ToString();
				}
			}

			WriteFont( str, style.Font );

			WriteBorder( str, style, null, flag == 3 );

			Color color = style.BackColor;
			if ( !color.IsEmpty && !color.Equals( Color.Transparent ) )
					str.Append("background-color:")
						.Append( ColorTranslator.ToHtml( color ) ).Append(';');

			color = style.ForeColor;
			if ( !color.IsEmpty && !color.Equals( Color.Transparent ) )
					str.Append("color:")
						.Append( ColorTranslator.ToHtml( color ) ).Append(';');

			string width2 = null;
			if ( flag == 0 )
			{
				str.Append("text-align:center;");
				// 12.5% equals 100/8 columns when the week number column is present; 14.286% is
				// roughly 100/7.
				width2 = weekNumbersOn ? "12.5%" : "14.286%";
			}
			else
			{
				if ( flag == 5 )
				{
					width2 = "100%";
				}
				else if ( flag == 1 ) //DayHeaderStyle
				{
					str.Append("text-align:center;");
					width2 = weekNumbersOn ? "12.5%" : "14.286%";				
				}
				else
				{
					Unit width = style.Width;
					if ( !width.IsEmpty ) width2 = style.Width.ToString( CultureInfo.InvariantCulture );
				}

				Unit height = style.Height;
				if ( !height.IsEmpty ) str.Append("height:")
						.Append( style.Height.ToString( CultureInfo.InvariantCulture ) ).Append(';');
			}

			if ( width2 != null && width2.Length > 0 )
				str.Append("width:").Append( width2 ).Append(';');

			// Only the Infragistics style subtype carries padding, margin, cursor, background
			// image and custom rules, so other styles stop here.
			if ( !( style is Infragistics.WebUI.Shared.Style ) ) return str.ToString();

			Infragistics.WebUI.Shared.Style s = (Infragistics.WebUI.Shared.Style)style;

			// For flag 5, if the style sets no padding, the layout's CellPadding value is used as
			// the padding instead.
			if ( !WriteRect( str, s.Padding ) && 
				flag == 5 && calendar.Layout.CellPadding > 0 )
				str.Append("padding:").Append( calendar.Layout.CellPadding ).Append(';');

			WriteRect( str, s.Margin );
			
			Cursors cursor = s.Cursor;
			// ReadOnly forces the default cursor. Otherwise an unset cursor becomes Hand for flags
			// 0, 4, 5 and 7, and Default for other flags except 10, which leaves it unset. Hand is
			// written as "pointer" for non-IE browsers.
			if ( calendar.Layout.ReadOnly ) cursor = Cursors.Default;
            if ( cursor == Cursors.NotSet && flag != 10 )
                cursor = ( flag == 0 ) || ( flag == 4 ) || ( flag == 7 ) || ( flag == 5 ) ?
                                    Cursors.Hand : Cursors.Default;
			if ( cursor != Cursors.NotSet )
			{
				width2 = ( this.calendar.IsIE || cursor != Cursors.Hand ) ? 
						  cursor.ToString() : "pointer";
				str.Append("cursor:").Append( width2 ).Append(';');
			}

			width2 = ImagePath( s.BackgroundImage );
			if ( width2 != null )
				str.Append( "background-image:url(" ).Append( width2 ).Append(");");

			string rules = s.CustomRules;
			if ( rules != null && rules.Length > 0 )
			{
                // Custom rules are lowercased, split on ';', and entries of 2 characters or fewer
                // are dropped. With flag 3, a border-collapse rule is kept in borderCollapse for
                // the grid table rather than written inline.
                foreach (string rule in rules.ToLower(CultureInfo.InvariantCulture).Split(';'))
                {
                    width2 = rule;
					if ( width2.Length > 2 ) 
					{
						if ( flag == 3 && width2.IndexOf("border-collapse") >= 0 )
							borderCollapse = width2;
						else str.Append( width2 ).Append(';');
					}
				};
			}

			return str.ToString();
		}

		/// <summary>
		/// Writes a class attribute only when the class string is non-null and non-empty.
		/// </summary>
		private void WriteCss( string css )
		{
			if ( css == null || css.Length < 1 ) return;

			w(" class=\""); w( css ); w("\"");		
		}

	}
}
