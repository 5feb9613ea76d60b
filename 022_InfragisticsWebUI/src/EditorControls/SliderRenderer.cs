/*
 * Renders a slider control as nested HTML: an outer div with size, tooltip and class, then an
 * inner clipping div, a hidden input at runtime, and either a horizontal table row or a vertical
 * stack of buttons, margins, track, thumbs, tickmarks and labels. RenderContents copies the
 * control's settings into fields and calls Calculate, which fills shared arrays of tick positions
 * in percent, label positions as fractions, and label texts and values. Every later render helper
 * reads those fields, so the helpers only work inside one RenderContents call. Class names pass
 * through StyleBot with numeric app-styling indexes, and AddXAttribute markers tag each part;
 * FormatValue and Calculate turn slider values into displayed text.
 */
using System;
using System.Globalization;
using System.Drawing.Design;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// Provides methods for rendering a slider in any desired way.
	/// </summary>
	public class SliderRenderer : Framework.RendererBase
	{
		/// <summary>
		/// Marker values that AddXAttribute writes under ClientAttributeMarker to tag the rendered
		/// parts: buttons, thumbs, track layers, margins, the size holder, value labels and track
		/// edges.
		/// </summary>
		internal const string Client_MarkerButton1 = "0";
		internal const string Client_MarkerButton2 = "1";
		internal const string Client_MarkerThumb1 = "2";
		internal const string Client_MarkerThumb2 = "3";
		internal const string Client_MarkerTrack = "4";
		internal const string Client_MarkerTrack1 = "5";
		internal const string Client_MarkerTrack2 = "6";
		internal const string Client_MarkerMinusMargin = "7";
		internal const string Client_MarkerPlusMargin = "8";
		internal const string Client_MarkerSize = "9";
		internal const string Client_MarkerLastVertical = "10";
		internal const string Client_MarkerValueLabel1 = "11";
		internal const string Client_MarkerValueLabel2 = "12";
		internal const string Client_MarkerTrackEdge1 = "13";
		internal const string Client_MarkerTrackEdge2 = "14";

		/// <summary>
		/// Appended to the control's ClientID to form both the id and the name of the input written
		/// by RenderInput.
		/// </summary>
		internal const string ClientStateSuffix = ":i";

		/// <summary>
		/// Set at the start of RenderContents and read later by FormatValue. Like the fields below,
		/// it is per-render state, so the private Render methods rely on RenderContents having
		/// filled it first.
		/// </summary>
		private WebSlider _slider;
		private bool _buts = true;
		private bool _vert;
		private SliderValueLabelLocation _valueLabel;
		/// <summary>
		/// Spacing between neighbouring ticks, in percent of the track; RenderTick uses it as each
		/// tick's width or height.
		/// </summary>
		private double _delta;
		/// <summary>
		/// _ticks holds positions in percent (0 to 100), while _labels holds fractions (0 to 1).
		/// Either stays null when Calculate finds nothing to draw, and the renderers then skip it.
		/// </summary>
		private double[] _ticks, _labels;
		/// <summary>
		/// Parallel to _labels: the text of each label, taken from the tickmarks' own labels or
		/// produced by Calculate's formatting.
		/// </summary>
		private string[] _labelStrings;
		/// <summary>
		/// Parallel to _labelStrings: the slider value behind each generated label. Entries stay
		/// null when the texts come from the tickmarks' own labels.
		/// </summary>
		private object[] _labelValues;
		private SliderTickmarkLabelLocation _labelsLocation;
		/// <summary>
		/// Pixel height of the control, or 300 for any other unit; RenderVert derives the track's
		/// percent height from it.
		/// </summary>
		private int _height;
		
		/// <summary>
		/// Renders the specified control to the specified HTML writer.
		/// </summary>
		/// <param name="writer">The HTML writer to write out to.</param>
		protected internal override void RenderContents( HtmlTextWriter writer )
		{
			// The control is kept in _slider, and its orientation, button, value-label and
			// tick-label settings are cached in fields before Calculate runs, because every helper
			// reads these fields rather than the control.
			WebSlider slider = _slider = this.Control as WebSlider;
			bool designing = this.DesignMode;
			_vert = slider.Orientation == Orientation.Vertical;
			_buts = slider.ShowPlusMinusButtons;
			_valueLabel = slider.ValueLabel.Location;
			_labelsLocation = slider.Tickmarks.LabelLocation;

			// Must run before any markup is written: it fills _ticks, _labels, _delta and the
			// label arrays that the track, tick and margin renderers read.
			Calculate( slider );

			// Style and standard attributes go on the outer div first. After that, an empty width
			// gets a default of 90px when vertical or 250px when horizontal.
			this.AddStyleAttributeToRender( writer );
			this.AddStandardAttributesToRender( writer );

			// width and height
			if ( _slider.WidthOfControl.IsEmpty )
				writer.AddStyleAttribute( HtmlTextWriterStyle.Width, ( _vert ? "90px" : "250px" ) );

			// Only a pixel height is kept as a number; other units fall back to 300. An empty
			// height also gets a default style of 250px when vertical or 70px when horizontal.
			Unit height = _slider.HeightOfControl;
			_height = ( height.Type == UnitType.Pixel ) ? ( (int)height.Value ) : 300;
			if ( height.IsEmpty )
				writer.AddStyleAttribute( HtmlTextWriterStyle.Height, ( _vert ? "250px" : "70px" ) );

			// tooltip
			string tooltip;
			// The tooltip is written only at runtime, and only when it is not empty.
			if ( ! designing )
			{
				tooltip = slider.ToolTip;
				if ( tooltip.Length > 0 )
					writer.AddAttribute( HtmlTextWriterAttribute.Title, tooltip );
			}
			// The main class and the client id go on the outer div; a vertical layout also centres
			// its stacked content.
			RunBot.AddMainCssClassAttribute( writer, slider.CssClass, 0, ClientAttributeMain, "slider" );
			writer.AddAttribute( HtmlTextWriterAttribute.Id, slider.ClientID );
			if ( _vert )
				writer.AddStyleAttribute( HtmlTextWriterStyle.TextAlign, "center" );
			writer.RenderBeginTag( HtmlTextWriterTag.Div );

				// outer nowrap and height
				writer.AddStyleAttribute( HtmlTextWriterStyle.Overflow, "hidden" );
				// The inner div fills the outer one and clips overflow. Its relative position
				// makes it the containing block for absolutely positioned children such as the
				// hidden input.
				writer.AddStyleAttribute( HtmlTextWriterStyle.Position, "relative" );
				writer.AddStyleAttribute( HtmlTextWriterStyle.Height, "100%" );
				writer.AddStyleAttribute ( HtmlTextWriterStyle.Width, "100%");
				writer.RenderBeginTag( HtmlTextWriterTag.Div );

					// The hidden input and the client-state field are written only at runtime, so
					// design-time markup has no input.
					if ( ! designing )
						RenderInput( writer, slider );
					if ( _vert )
						RenderVert( writer, slider );
					else
						RenderHoriz( writer, slider );

				writer.RenderEndTag();
			writer.RenderEndTag();
		}
		
		/// <summary>
		/// Lays out one table row from left to right: optional left value label, minus button,
		/// minus-side margin, the track cell, plus-side margin, plus button and optional right
		/// value label. Buttons and margins open their own cells.
		/// </summary>
		private void RenderHoriz( HtmlTextWriter writer, WebSlider slider )
		{
			// table
			
			writer.AddStyleAttribute( HtmlTextWriterStyle.Height, "100%" );
			writer.AddStyleAttribute ( HtmlTextWriterStyle.Width, "100%");
			writer.AddAttribute ( HtmlTextWriterAttribute.Cellspacing, "0" );
			writer.AddAttribute ( HtmlTextWriterAttribute.Cellpadding, "0" );
			writer.RenderBeginTag( HtmlTextWriterTag.Table );
			writer.RenderBeginTag( HtmlTextWriterTag.Tr );

			// left value label
			if ( _valueLabel == SliderValueLabelLocation.LeftOrTop )
			{
				writer.AddStyleAttribute ( HtmlTextWriterStyle.Height, "100%" );
				writer.RenderBeginTag( HtmlTextWriterTag.Td );
				RenderValueLabel( writer, slider );
				writer.RenderEndTag();
			}

			// left button
			RenderButton( writer, slider, true );

			// margin before track control
			RenderMargin( writer, slider, 0 );

			// track control (with size)
			AddXAttribute( writer, ClientAttributeMarker, Client_MarkerSize );
			// The track cell carries the size marker and takes all the remaining width. Only the
			// TopOrLeft and BottomOrRight alignments set a vertical-align; any other alignment
			// keeps the default.
			writer.AddStyleAttribute ( HtmlTextWriterStyle.Width, "100%" );

			SliderContentAlignment align = slider.ContentAlignment;
			if ( align == SliderContentAlignment.TopOrLeft || align == SliderContentAlignment.BottomOrRight )
				writer.AddStyleAttribute ( HtmlTextWriterStyle.VerticalAlign, ( align == SliderContentAlignment.TopOrLeft ? "top" : "bottom" ) );
			writer.RenderBeginTag( HtmlTextWriterTag.Td );

			RenderHorizArea( writer, slider );

			writer.RenderEndTag();

			// margin after track control
			RenderMargin( writer, slider, 1 );

			// right button
			RenderButton( writer, slider, false );

			// right value label
			if ( _valueLabel == SliderValueLabelLocation.RightOrBottom )
			{
				writer.AddStyleAttribute ( HtmlTextWriterStyle.Height, "100%" );
				writer.RenderBeginTag( HtmlTextWriterTag.Td );
				RenderValueLabel( writer, slider );
				writer.RenderEndTag();
			}

			writer.RenderEndTag();
			writer.RenderEndTag();
		}

		/// <summary>
		/// Stacks, from top to bottom inside the track cell: top labels, top ticks, the track, the
		/// thumbs holder, bottom ticks and bottom labels. Locations are tested as flags, so both
		/// sides can render at once.
		/// </summary>
		private void RenderHorizArea( HtmlTextWriter writer, WebSlider slider )
		{
			SliderTickmarks ticks = slider.Tickmarks;
			SliderTickmarkCssClasses clss = ticks.CssClasses;

			// top/left tick labels
			if ( 0 != ( _labelsLocation & SliderTickmarkLabelLocation.TopOrLeft ) )
			{
				AddCssClassAttribute( writer, clss.LabelsHolderCssClass, 8 ); // holder style
				writer.RenderBeginTag( HtmlTextWriterTag.Div );

				RenderLabels( writer, slider, true );

				writer.Write( "&nbsp;" );
				writer.RenderEndTag();
			}

			// top/left tickmarks
			if ( 0 != ( ticks.Location & SliderTickmarksLocation.TopOrLeft ) )
			{
				AddCssClassAttribute( writer, clss.TickmarksHolderTopCssClass, 12 ); // holder style
				writer.RenderBeginTag( HtmlTextWriterTag.Div );

				RenderTicks( writer, slider, true );

				writer.RenderEndTag();
			}

			// track control
			RenderTrack( writer, slider );

			// thumbs in span
			AddCssClassAttribute( writer, slider.ThumbsHolderCssClass, 36 );
			writer.RenderBeginTag( HtmlTextWriterTag.Div );

			// The secondary thumb (first = false) is written before the primary one; RenderThumb
			// skips it when no secondary value is enabled.
			RenderThumb( writer, slider, false );
			RenderThumb( writer, slider, true );

			// floating value labels (if any)
			if ( (int)_valueLabel > ((int)SliderValueLabelLocation.RightOrBottom) )
				RenderValueLabel( writer, slider );

			writer.RenderEndTag();

			// bottom/right tickmarks
			if ( 0 != ( ticks.Location & SliderTickmarksLocation.BottomOrRight ) )
			{
				AddCssClassAttribute( writer, clss.TickmarksHolderBottomCssClass, 16 ); // holder style
				writer.RenderBeginTag( HtmlTextWriterTag.Div );

				RenderTicks( writer, slider, false );

				writer.RenderEndTag();
			}

			// bottom/right tick labels
			if ( 0 != ( _labelsLocation & SliderTickmarkLabelLocation.BottomOrRight ) )
			{
				AddCssClassAttribute( writer, clss.LabelsHolderCssClass, 8 ); // holder style
				writer.RenderBeginTag( HtmlTextWriterTag.Div );

				RenderLabels( writer, slider, false );

				writer.Write( "&nbsp;" );
				writer.RenderEndTag();
			}
		}
		
		/// <summary>
		/// Stacks the parts from top to bottom: optional top value label, plus button, plus-side
		/// margin, a size div holding the track table, minus-side margin, minus button, optional
		/// bottom value label and an empty closing div. The plus side comes first because the
		/// vertical track puts its maximum at the top.
		/// </summary>
		private void RenderVert( HtmlTextWriter writer, WebSlider slider )
		{
			// calc elements height ( in percents )
			int height = ( 260 + _height ) / 8;
			if ( height > 90 )
				height = 90;
			if ( ! _buts )
				height += 12; // button height+margin

			if ( _labelsLocation == SliderTickmarkLabelLocation.TwoLabelsInMargins )
				height -= 5; // side labels height+margin
			if ( height > 95 )
				height = 95;

			// if there is a top/left value label, place it in a div
			if ( _valueLabel == SliderValueLabelLocation.LeftOrTop )
			{
				// These two styles are used by the div that RenderValueLabel opens next, so they
				// apply to the value label itself.
				writer.AddStyleAttribute( HtmlTextWriterStyle.Width, "auto" );
				writer.AddStyleAttribute( HtmlTextWriterStyle.TextAlign, "center" );
				RenderValueLabel( writer, slider );
				height -= 10; // value label height+margin
			}
			else if ( _valueLabel == SliderValueLabelLocation.RightOrBottom )
				height -= 10; // value label height+margin

			// top/down button
			RenderButton( writer, slider, false );

			// margin
			RenderMargin( writer, slider, 1 );

			// track control size DIV
			AddXAttribute( writer, ClientAttributeMarker, Client_MarkerSize );
			// The size holder's height is the percent computed above, written with the invariant
			// culture.
			writer.AddStyleAttribute( HtmlTextWriterStyle.Height, String.Format ( CultureInfo.InvariantCulture, "{0}%", height ) );

			// At runtime text-align is always left. Only design mode follows ContentAlignment,
			// centring any alignment other than TopOrLeft or BottomOrRight.
			string talign = "left";
			if ( this.DesignMode )
			{
				if ( slider.ContentAlignment == SliderContentAlignment.BottomOrRight )
					talign = "right";
				else if ( slider.ContentAlignment != SliderContentAlignment.TopOrLeft )
					talign = "center";
			}
			writer.AddStyleAttribute( HtmlTextWriterStyle.TextAlign, talign );
			writer.RenderBeginTag( HtmlTextWriterTag.Div );

			// table
			writer.AddStyleAttribute( HtmlTextWriterStyle.Height, "100%" );
			writer.AddAttribute( HtmlTextWriterAttribute.Cellspacing, "0" );
			writer.AddAttribute( HtmlTextWriterAttribute.Cellpadding, "0" );
			writer.RenderBeginTag( HtmlTextWriterTag.Table );
			writer.RenderBeginTag( HtmlTextWriterTag.Tr );

			// RenderVertArea fills this single row with side-by-side cells.
			RenderVertArea( writer, slider );

			writer.RenderEndTag();
			writer.RenderEndTag();

			writer.RenderEndTag();

			// down/left margin
			RenderMargin( writer, slider, 0 );

			// down/left button
			RenderButton( writer, slider, true );

			// down/left value label if any
			if ( _valueLabel == SliderValueLabelLocation.RightOrBottom )
			{
				writer.AddStyleAttribute( HtmlTextWriterStyle.Width, "auto" );
				writer.AddStyleAttribute( HtmlTextWriterStyle.TextAlign, "center" );
				RenderValueLabel( writer, slider );
			}

			// put a Div to force nowrap - usually not needed and in some browsers has side effects
			AddXAttribute( writer, ClientAttributeMarker, Client_MarkerLastVertical );
			// An empty div carrying the last-vertical marker closes the stack.
			writer.RenderBeginTag( HtmlTextWriterTag.Div );
			writer.RenderEndTag();
		}

		/// <summary>
		/// The vertical counterpart of RenderHorizArea, written as table cells from left to right:
		/// left labels, left ticks, the track, the thumbs holder with any floating value label,
		/// right ticks and right labels. Each cell gets 100% height.
		/// </summary>
		private void RenderVertArea( HtmlTextWriter writer, WebSlider slider )
		{
			SliderTickmarks ticks = slider.Tickmarks;
			SliderTickmarkCssClasses clss = ticks.CssClasses;

			// left tick labels
			if ( 0 != ( _labelsLocation & SliderTickmarkLabelLocation.TopOrLeft ) )
			{
				writer.AddStyleAttribute ( HtmlTextWriterStyle.Height, "100%" );
				writer.RenderBeginTag( HtmlTextWriterTag.Td );

				AddCssClassAttribute( writer, clss.LabelsHolderCssClass, 21 ); // holder style
				writer.RenderBeginTag( HtmlTextWriterTag.Div );

				RenderLabels( writer, slider, true );

				writer.Write( "&nbsp;" );
				writer.RenderEndTag();

				writer.RenderEndTag();
			}

			// left tickmarks
			if ( 0 != ( ticks.Location & SliderTickmarksLocation.TopOrLeft ) )
			{
				writer.AddStyleAttribute ( HtmlTextWriterStyle.Height, "100%" );
				writer.RenderBeginTag( HtmlTextWriterTag.Td );

				AddCssClassAttribute( writer, clss.TickmarksHolderLeftCssClass, 25 ); // holder style
				writer.RenderBeginTag( HtmlTextWriterTag.Div );

				RenderTicks( writer, slider, true );

				writer.RenderEndTag();

				writer.RenderEndTag();
			}

			// track control
			writer.AddStyleAttribute ( HtmlTextWriterStyle.Height, "100%" );
			writer.RenderBeginTag( HtmlTextWriterTag.Td );
			RenderTrack( writer, slider );
			writer.RenderEndTag();

			// thumbs in span
			writer.AddStyleAttribute ( HtmlTextWriterStyle.Height, "100%" );
			writer.RenderBeginTag( HtmlTextWriterTag.Td );
			AddCssClassAttribute( writer, slider.ThumbsHolderCssClass, 40 );
			writer.RenderBeginTag( HtmlTextWriterTag.Div );

			RenderThumb( writer, slider, false );
			RenderThumb( writer, slider, true );

			// floating value labels (if any)
			if ( (int)_valueLabel > ((int)SliderValueLabelLocation.RightOrBottom) )
				RenderValueLabel( writer, slider );

			writer.RenderEndTag();

			writer.RenderEndTag();

			// right tickmarks
			if ( 0 != ( ticks.Location & SliderTickmarksLocation.BottomOrRight ) )
			{
				writer.AddStyleAttribute ( HtmlTextWriterStyle.Height, "100%" );
				writer.RenderBeginTag( HtmlTextWriterTag.Td );

				AddCssClassAttribute( writer, clss.TickmarksHolderRightCssClass, 29 ); // holder style
				writer.RenderBeginTag( HtmlTextWriterTag.Div );

				RenderTicks( writer, slider, false );

				writer.RenderEndTag();

				writer.RenderEndTag();
			}

			// right tick labels
			if ( 0 != ( _labelsLocation & SliderTickmarkLabelLocation.BottomOrRight ) )
			{
				writer.AddStyleAttribute ( HtmlTextWriterStyle.Height, "100%" );
				writer.RenderBeginTag( HtmlTextWriterTag.Td );

				AddCssClassAttribute( writer, clss.LabelsHolderCssClass, 21 ); // holder style
				writer.RenderBeginTag( HtmlTextWriterTag.Div );

				RenderLabels( writer, slider, false );

				writer.Write( "&nbsp;" );
				writer.RenderEndTag();

				writer.RenderEndTag();
			}
		}

		/// <summary>
		/// Writes the minus (decrement) or plus button image, and nothing when buttons are off. In
		/// horizontal layout the image sits in its own cell; in vertical layout it stands in the
		/// stacked flow.
		/// </summary>
		private void RenderButton( HtmlTextWriter writer, WebSlider slider, bool decrement )
		{
			if ( ! _buts )
				return;

			if ( ! _vert )
			{
				// for horiz, minus/plus buttons are in td's
				writer.AddStyleAttribute( HtmlTextWriterStyle.Height, "100%" );
				writer.RenderBeginTag( HtmlTextWriterTag.Td );
			}

			// render the image itself
			AddXAttribute( writer, ClientAttributeMarker, ( decrement ? Client_MarkerButton1 : Client_MarkerButton2 ) );
			writer.AddAttribute( HtmlTextWriterAttribute.Align, "middle" );
			SliderButton but = ( decrement ? slider.MinusButton : slider.PlusButton );

			// An empty image URL falls back to a built-in image chosen by orientation and
			// direction; see GetUrl.
			string imageUrl = GetUrl( but.ImageUrl, false, decrement );
			writer.AddAttribute( HtmlTextWriterAttribute.Src, imageUrl );

			string alt = GetAlt( but.AltText, false, decrement );
			// GetAlt returns an empty string when no alt text is set, and then no alt attribute is
			// written.
			if ( alt.Length > 0 )
				writer.AddAttribute( HtmlTextWriterAttribute.Alt, alt );

			AddCssClassAttribute( writer, but.CssClass, 33 );
			writer.RenderBeginTag( HtmlTextWriterTag.Img );
			writer.RenderEndTag();
			
			if ( ! _vert )
				writer.RenderEndTag();
		}

		/// <summary>
		/// Writes one div per entry of _labels on the given side, and nothing when Calculate left
		/// _labels null. Entries outside 0..1 are skipped but still count for indexing, so the
		/// first and last classes stay tied to index 0 and the final index.
		/// </summary>
		private void RenderLabels( HtmlTextWriter writer, WebSlider slider, bool topLeft )
		{
			if ( null == _labels )
				return;

			// no attributes are needed, just divs where every label occupies
			// equal space in estimated width of track

			string baseStyle;
			if  ( topLeft )
				baseStyle = _vert ? GetCssClassAttribute( slider.Tickmarks.CssClasses.LabelLeftCssClass, 22 ) : GetCssClassAttribute( slider.Tickmarks.CssClasses.LabelTopCssClass, 9 );
			else
				baseStyle = _vert ? GetCssClassAttribute( slider.Tickmarks.CssClasses.LabelRightCssClass, 23 ) : GetCssClassAttribute( slider.Tickmarks.CssClasses.LabelBottomCssClass, 10 );

			string cls;
			int last = _labels.Length - 1;
			string first = slider.Tickmarks.CssClasses.LabelFirstCssClass, lastCss = slider.Tickmarks.CssClasses.LabelLastCssClass;
			for ( int i=0; i<=last; i++ )
			{
				double val = _labels[i];
				if ( val < 0 || val > 1.0 ) continue;

				int ind = i;
				// Vertical sliders put the maximum at the top, so a fraction of 0.25 becomes 0.75
				// before it is used as a top offset.
				if ( _vert )
					val = 1.0 - val;

				// Where the value or string arrays are shorter than the label list, the missing
				// index gets a null value or an empty string.
				string lab = slider.GetTickmarkLabel( _labelValues.Length > ind ? _labelValues[ind] : null, _labelStrings.Length > ind ? _labelStrings[ind] : String.Empty, val, ind, topLeft );

				cls = baseStyle;
				if ( i==0 && first.Length > 0 )
					cls += " " + first;
				if ( i==last && lastCss.Length > 0 )
					cls += " " + lastCss;

				// Fractions become percents here; for example, 0.75 becomes a top or left of 75
				// through PercentToString.
				RenderLabel( writer, slider, val * 100, lab, cls );
			}
		}

		/// <summary>
		/// A label is a div with the given class, offset from the left (horizontal) or the top
		/// (vertical) by the percent value.
		/// </summary>
		private void RenderLabel( HtmlTextWriter writer, WebSlider slider, double val, string lbl, string css )
		{
			writer.AddAttribute( HtmlTextWriterAttribute.Class, css );
			writer.AddStyleAttribute( ( _vert ? HtmlTextWriterStyle.Top : HtmlTextWriterStyle.Left ), slider.PercentToString( val ) );
			writer.RenderBeginTag( HtmlTextWriterTag.Div );

			writer.Write( lbl );

			writer.RenderEndTag();
		}

		/// <summary>
		/// Writes the margin beside the track: index 0 is the minus side and 1 the plus side, and
		/// in horizontal layout it sits in its own cell. With TwoLabelsInMargins the margin also
		/// carries edge and first/last label classes and shows the matching end label's text.
		/// </summary>
		private void RenderMargin( HtmlTextWriter writer, WebSlider slider, int index )
		{
			if ( ! _vert )
			{
				// for horiz, minus/plus buttons are in td's
				writer.AddStyleAttribute( HtmlTextWriterStyle.Height, "100%" );
				writer.RenderBeginTag( HtmlTextWriterTag.Td );
			}
			// margin
			string cssClass = GetCssClassAttribute( slider.Track.CssClasses.MarginCssClass, ( _vert ? 20 : 7 ) );
			if ( _labelsLocation == SliderTickmarkLabelLocation.TwoLabelsInMargins )
			{
				string labCss = _vert ? slider.Tickmarks.CssClasses.LabelEdgeVertCssClass : slider.Tickmarks.CssClasses.LabelEdgeHorizCssClass;
				if ( labCss.Length > 0 )
				{
					if ( cssClass.Length > 0 )
						cssClass = cssClass + " " + labCss;
					else
						cssClass = labCss;
				}
				// Index 0 takes the first-label class and index 1 the last-label class, so each
				// margin is styled like the end label it shows.
				labCss = ( index == 0 ) ? slider.Tickmarks.CssClasses.LabelFirstCssClass : slider.Tickmarks.CssClasses.LabelLastCssClass;
				if ( labCss.Length > 0 )
				{
					if ( cssClass.Length > 0 )
						cssClass = cssClass + " " + labCss;
					else
						cssClass = labCss;
				}
				cssClass = GetCssClassAttribute( cssClass, ( _vert ? 24 : 11 ) );
				writer.AddStyleAttribute( HtmlTextWriterStyle.Position, "static" );
				writer.AddStyleAttribute( HtmlTextWriterStyle.Margin, "0px" ); // opera needs it
			}

			writer.AddAttribute( HtmlTextWriterAttribute.Class, cssClass );
			AddXAttribute( writer, ClientAttributeMarker, ( index == 0 ? Client_MarkerMinusMargin : Client_MarkerPlusMargin ) );
			writer.RenderBeginTag( HtmlTextWriterTag.Div );
			if ( _labelsLocation == SliderTickmarkLabelLocation.TwoLabelsInMargins )
			{
				// Maps the margin index to a label index: 0 stays 0, and 1 becomes the last label.
				// Example with 5 labels: (5-1)*1 = 4. With no labels, tot is 0 and nothing is
				// written.
				int tot = ( _labelStrings == null ? 0 : _labelStrings.Length );
				index = ( tot - 1 ) * index;
				if ( tot > 0 && index >= 0 )
					writer.Write( slider.GetTickmarkLabel( _labelValues[index], _labelStrings[index], ( index == 0 ? 0 : 1.0 ), ( index == 0 ? 0 : 1 ), false ) );
			}

			writer.RenderEndTag();

			if ( ! _vert )
			{
				// for horiz, minus/plus buttons are in td's
				writer.RenderEndTag();
			}
		}

		/// <summary>
		/// Writes one div per entry of _ticks, and nothing when Calculate left it null. Every
		/// (minor+1)-th tick, starting at index 0, is major and the rest are minor; the final tick
		/// also gets the last-tick class.
		/// </summary>
		private void RenderTicks( HtmlTextWriter writer, WebSlider slider, bool topLeft )
		{
			if ( null == _ticks )
				return;

			string cssMainTick;
			string cssMinorTick;
			string cssLastTick;

			if ( topLeft )
			{
				if ( _vert )
				{
					cssMainTick = GetCssClassAttribute( slider.Tickmarks.CssClasses.TickmarkMajorLeftCssClass, 26 );
					cssMinorTick = GetCssClassAttribute( slider.Tickmarks.CssClasses.TickmarkMinorLeftCssClass, 27 );
					cssLastTick = GetCssClassAttribute( slider.Tickmarks.CssClasses.TickmarkLastLeftCssClass, 28 );
				}
				else
				{
					cssMainTick = GetCssClassAttribute( slider.Tickmarks.CssClasses.TickmarkMajorTopCssClass, 13 );
					cssMinorTick = GetCssClassAttribute( slider.Tickmarks.CssClasses.TickmarkMinorTopCssClass, 14 );
					cssLastTick = GetCssClassAttribute( slider.Tickmarks.CssClasses.TickmarkLastTopCssClass, 15 );
				}
			}
			else
			{
				if ( _vert )
				{
					cssMainTick = GetCssClassAttribute( slider.Tickmarks.CssClasses.TickmarkMajorRightCssClass, 30 );
					cssMinorTick = GetCssClassAttribute( slider.Tickmarks.CssClasses.TickmarkMinorRightCssClass, 31 );
					cssLastTick = GetCssClassAttribute( slider.Tickmarks.CssClasses.TickmarkLastRightCssClass, 32 );
				}
				else
				{
					cssMainTick = GetCssClassAttribute( slider.Tickmarks.CssClasses.TickmarkMajorBottomCssClass, 17 );
					cssMinorTick = GetCssClassAttribute( slider.Tickmarks.CssClasses.TickmarkMinorBottomCssClass, 18 );
					cssLastTick = GetCssClassAttribute( slider.Tickmarks.CssClasses.TickmarkLastBottomCssClass, 19 );
				}
			}

			// Example: 3 major and 1 minor tickmark give Calculate 5 ticks. Skip is 2, so indices
			// 0, 2 and 4 are major and 1 and 3 are minor. With no minor tickmarks, skip is 1 and
			// all ticks are major.
			int skip = slider.Tickmarks.NumberOfMinorTickmarks + 1;

			for ( int i=0; i<_ticks.Length; i++ )
			{
				double val = _ticks[i];
				// Rounding slack of 0.01 percent is tolerated and clamped to 0..100; anything
				// farther out is skipped.
				if ( val < -0.01 || val > 100.01 )
					continue;
				if ( val < 0 )
					val = 0;
				if ( val > 100 )
					val = 100;

				// Flipped for vertical, so 100 percent sits at a top offset of 0.
				if ( _vert )
					val = 100.0 - val;

				string cls = cssMainTick;
				if ( skip > 1 && ( i % skip != 0 ) )
					cls = cssMinorTick;
				bool last = ( i+1 == _ticks.Length );
				if ( last )
					cls = cls + " " + cssLastTick;

				RenderTick( writer, slider, val, last, cls );
			}
		}

		/// <summary>
		/// Each tick is a div offset by its percent. Every tick except the last also gets a width
		/// (horizontal) or height (vertical) of _delta, cut to 100 - val when it would pass the
		/// end. Example: 5 ticks give _delta 25, so the tick at 25 gets width 25; vertically, the
		/// first tick is flipped to 100 and gets 0.
		/// </summary>
		private void RenderTick( HtmlTextWriter writer, WebSlider slider, double val, bool last, string css )
		{
			writer.AddAttribute( HtmlTextWriterAttribute.Class, css );
			writer.AddStyleAttribute( ( _vert ? HtmlTextWriterStyle.Top : HtmlTextWriterStyle.Left ), slider.PercentToString( val ) );
			if ( ! last )
			{
				if ( ( val + _delta ) > 100 )
					val = ( 100 - val );
				else
					val = ( _delta );
				writer.AddStyleAttribute( ( _vert ? HtmlTextWriterStyle.Height : HtmlTextWriterStyle.Width ), slider.PercentToString( val ) );
			}

			writer.RenderBeginTag( HtmlTextWriterTag.Div );

			writer.Write( "&nbsp;" );

			writer.RenderEndTag();
		}

		/// <summary>
		/// Writes the track div. A hidden track becomes a borderless 1px strip holding only a
		/// space. A visible track gets two empty edge divs and, unless the fill mode is None, fill
		/// divs sized to the value percents: first a secondary fill when a secondary value is
		/// enabled and the mode is beyond MainValue, then the primary fill.
		/// </summary>
		private void RenderTrack( HtmlTextWriter writer, WebSlider slider )
		{
			SliderTrack track = slider.Track;

			SliderTrackFillValueMode fillMode = track.FillValueMode;
			bool nonVisibleFrame = ! track.Visible;
			if ( nonVisibleFrame )
			{
				writer.AddStyleAttribute( ( _vert ? HtmlTextWriterStyle.Width : HtmlTextWriterStyle.Height ), "1px" );
				writer.AddStyleAttribute( "border", "0px" );
				writer.AddStyleAttribute( "background", "none" );
			}

			AddXAttribute( writer, ClientAttributeMarker, Client_MarkerTrack );
			AddCssClassAttribute( writer, track.CssClasses.CssClass, ( _vert ? 4 : 1 ) );
			writer.RenderBeginTag( HtmlTextWriterTag.Div );

				// put edge cells (only when track is visible)
				if ( ! nonVisibleFrame )
				{
					AddXAttribute( writer, ClientAttributeMarker, Client_MarkerTrackEdge1 );
					string css = String.Empty;
					// The value-edge class is added only when there is a fill and the mode is not
					// Range with two values. Horizontally it joins the left/top edge and
					// vertically the right/bottom edge, which are the ends where a value of zero
					// sits.
					if ( fillMode > SliderTrackFillValueMode.None )
					{
						if ( fillMode != SliderTrackFillValueMode.Range || ! slider.EnableSecondaryValue )
							css = GetCssClassAttribute( track.CssClasses.ValueEdgeCssClass, ( _vert ? 55 : 54 ) );
					}

					string cells = track.CssClasses.LeftOrTopEdgeCssClass;
					if ( ! _vert )
					{
						if ( cells.Length > 0 )
							cells = String.Format ( CultureInfo.InvariantCulture, "{0} {1}", cells, css );
						else
							cells = css;
					}

					AddCssClassAttribute( writer, cells, ( _vert ? 52 : 50 ) );
					writer.RenderBeginTag( HtmlTextWriterTag.Div );
					writer.RenderEndTag();

					AddXAttribute( writer, ClientAttributeMarker, Client_MarkerTrackEdge2 );
					cells = track.CssClasses.RightOrBottomEdgeCssClass;
					if ( _vert )
					{
						if ( cells.Length > 0 )
							cells = String.Format ( CultureInfo.InvariantCulture, "{0} {1}", cells, css );
						else
							cells = css;
					}
					AddCssClassAttribute( writer, cells, ( _vert ? 53 : 51 ) );
					writer.RenderBeginTag( HtmlTextWriterTag.Div );
					writer.RenderEndTag();
				}

			if ( nonVisibleFrame || fillMode == SliderTrackFillValueMode.None )
			{
				writer.Write( "&nbsp;" );
			}
			else
			{
				if ( fillMode > SliderTrackFillValueMode.MainValue &&  slider.EnableSecondaryValue )
				{
					// for range track style, there is an additional inner track image - fill width of primary value
					AddXAttribute( writer, ClientAttributeMarker, Client_MarkerTrack2 );
					AddCssClassAttribute( writer, track.CssClasses.SecondaryValueFillCssClass, ( _vert ? 6 : 3 ) );
					// In vertical layout the fill is also moved down to the thumb's offset,
					// because positions there are measured from the top.
					writer.AddStyleAttribute( ( _vert ? HtmlTextWriterStyle.Height : HtmlTextWriterStyle.Width ), slider.Get_Value2PercentString );
					if ( _vert )
						writer.AddStyleAttribute( HtmlTextWriterStyle.Top, slider.Get_Thumb2PercentString );

					writer.RenderBeginTag( HtmlTextWriterTag.Div );

					writer.Write( "&nbsp;" );

					writer.RenderEndTag();
				}

				AddXAttribute( writer, ClientAttributeMarker, Client_MarkerTrack1 );

				// In Range mode with two values, the primary fill reuses the track class,
				// absolutely positioned with padding, border and margin cleared. Otherwise it uses
				// the value-fill class.
				if ( slider.EnableSecondaryValue && fillMode == SliderTrackFillValueMode.Range )
				{
					writer.AddStyleAttribute( HtmlTextWriterStyle.Padding, "0px" );
					writer.AddStyleAttribute( "border", "0px" );
					writer.AddStyleAttribute( "margin", "0px" );
					writer.AddStyleAttribute( HtmlTextWriterStyle.Position, "absolute" );
					AddCssClassAttribute( writer, track.CssClasses.CssClass, ( _vert ? 4 : 1 ) );
				}
				else
				{
					// track style
					AddCssClassAttribute( writer, track.CssClasses.ValueFillCssClass, ( _vert ? 5 : 2 ) );
				}
				writer.AddStyleAttribute( ( _vert ? HtmlTextWriterStyle.Height : HtmlTextWriterStyle.Width ), slider.Get_Value1PercentString );
				if ( _vert )
					writer.AddStyleAttribute( HtmlTextWriterStyle.Top, slider.Get_Thumb1PercentString );

				writer.RenderBeginTag( HtmlTextWriterTag.Div );

				writer.Write( "&nbsp;" );

				writer.RenderEndTag();
			}

			writer.RenderEndTag();
		}

		/// <summary>
		/// Writes the primary (first) or secondary thumb at its percent offset; the secondary one
		/// is skipped unless EnableSecondaryValue is set. A visible thumb is an image. An invisible
		/// one is an empty div 16 pixels across the track and 7 pixels along it.
		/// </summary>
		private void RenderThumb( HtmlTextWriter writer, WebSlider slider, bool first )
		{
			if ( ( ! first ) && ( ! slider.EnableSecondaryValue ) )
				return;

			SliderThumb thumb = ( first ? slider.Thumb : slider.SecondaryThumb );

			AddXAttribute( writer, ClientAttributeMarker, ( first ? Client_MarkerThumb1 : Client_MarkerThumb2 ) );
			string cast = ( first ? slider.Get_Thumb1PercentString : slider.Get_Thumb2PercentString );
			writer.AddStyleAttribute( ( _vert ? HtmlTextWriterStyle.Top : HtmlTextWriterStyle.Left ), cast );

			// thumb apparance
			AddCssClassAttribute( writer, thumb.CssClass, ( _vert ? 41 : 37 ) );

			if ( ! thumb.Visible )
			{
				// hide unvisible elements with hardcoded style for speed of rendering
				writer.AddStyleAttribute( ( _vert ? HtmlTextWriterStyle.Width : HtmlTextWriterStyle.Height ), "16px" );
				writer.AddStyleAttribute( ( _vert ? HtmlTextWriterStyle.Height : HtmlTextWriterStyle.Width ), "7px" );
				writer.RenderBeginTag( HtmlTextWriterTag.Div );
			}
			else
			{
				// GetUrl and GetAlt receive first as their decrement argument, which selects the
				// primary thumb's default alt text.
				string imageUrl = GetUrl( thumb.ImageUrl, true, first );
				writer.AddAttribute( HtmlTextWriterAttribute.Src, imageUrl );

				string alt = GetAlt( thumb.AltText, true, first );
				if ( alt.Length > 0 )
					writer.AddAttribute( HtmlTextWriterAttribute.Alt, alt );
				writer.RenderBeginTag( HtmlTextWriterTag.Img );
			}

			writer.RenderEndTag();
		}
		
		/// <summary>
		/// Writes the client-state field, then an input whose id and name are ClientID plus the
		/// suffix. The input is absolutely placed behind the content with z-index -1 and no visible
		/// size. Its left and top offsets depend on orientation and on whether the value label is
		/// LeftOrTop.
		/// </summary>
		private void RenderInput( HtmlTextWriter writer, WebSlider slider )
		{
			RenderClientStateField( writer );

			string id = _control.ClientID + ClientStateSuffix;
			writer.AddAttribute( HtmlTextWriterAttribute.Id, id );
			writer.AddAttribute( HtmlTextWriterAttribute.Name, id );

			writer.AddStyleAttribute( HtmlTextWriterStyle.Position, "absolute" );
			writer.AddStyleAttribute( HtmlTextWriterStyle.ZIndex, "-1" );

			// A single user-agent check switches the input size from 0px to 1px.
			bool safari = RunBot.UserAgent.IsSafari;

			writer.AddStyleAttribute( HtmlTextWriterStyle.Width, ( safari ? "1px" : "0px" ) );
			writer.AddStyleAttribute( HtmlTextWriterStyle.Height, ( safari ? "1px" : "0px" ) );
			writer.AddStyleAttribute( HtmlTextWriterStyle.FontSize, "1px" );
			writer.AddStyleAttribute( HtmlTextWriterStyle.Padding, "0px" );

			writer.AddStyleAttribute( HtmlTextWriterStyle.Left, ( _vert ? "46%" : ( slider.ValueLabel.Location == SliderValueLabelLocation.LeftOrTop ? "80px" : "7px" ) ) );
			writer.AddStyleAttribute( HtmlTextWriterStyle.Top, ( _vert ? ( slider.ValueLabel.Location == SliderValueLabelLocation.LeftOrTop ? "20px" : "7px" ) : "46%" ) );

			writer.AddStyleAttribute( "border", "0px" );

			// A non-focusable slider gets tab index -1, and a tab index of 0 writes no attribute.
			// Example: a focusable slider with TabIndex 3 writes 3.
			int tabIndex = ( slider.Focusable ? slider.TabIndex : -1 );
			if ( tabIndex != 0 )
				writer.AddAttribute( HtmlTextWriterAttribute.Tabindex, tabIndex.ToString( CultureInfo.InvariantCulture ) );

			string accessKey = slider.AccessKey;
			// The access key is written only when the user agent is flagged IsWinIE.
			if ( accessKey.Length > 0 && RunBot.UserAgent.IsWinIE )
			{
				writer.AddAttribute( HtmlTextWriterAttribute.Accesskey, accessKey );
				accessKey = String.Empty;
			}

			writer.RenderBeginTag( HtmlTextWriterTag.Input );
			writer.RenderEndTag();
		}

		/// <summary>
		/// Writes one value label, or two when Get_TwoValueLabels is set. With a secondary value
		/// and a single label, the label sits at the average of both percents and the format
		/// receives both values; for example, 20 and 60 place it at 40.
		/// </summary>
		private void RenderValueLabel( HtmlTextWriter writer, WebSlider slider )
		{
			SliderValueLabel labels = slider.ValueLabel;

			bool secondaryValue = slider.EnableSecondaryValue;

			SliderValueLabelLocation location = labels.Location;

			double val = slider.Get_Value1Percent;
			string strval;

			string format = slider.Get_ValueLabelFormatString;
			if ( secondaryValue && ( ! slider.Get_TwoValueLabels ) )
			{
				// in average position
				val = ( val + slider.Get_Value2Percent ) / 2.0;
				strval = String.Format ( CultureInfo.InvariantCulture, format, FormatValue( slider.Get_Value1 ), FormatValue ( slider.Get_Value2 ) );
			}
			else
			{
				strval = String.Format ( CultureInfo.InvariantCulture, format, FormatValue( slider.Get_Value1 ) );
			}

			// set position if floating value label
			if ( (int)location >= ((int)SliderValueLabelLocation.FloatTopOrLeft) )
				writer.AddStyleAttribute( ( _vert ? HtmlTextWriterStyle.Top : HtmlTextWriterStyle.Left ), slider.PercentToString( val ) );

			AddXAttribute( writer, ClientAttributeMarker, Client_MarkerValueLabel1 );
			string css = GetCssClassAttribute( labels.CssClass, 34 ); // all labels css class
			if ( (int)location >= ((int)SliderValueLabelLocation.FloatTopOrLeft) )
			{
				string flcss = labels.FloatCssClass;
				if ( flcss.Length > 0 )
					css = ( css.Length > 0 ? css + " " + flcss : flcss );
				if ( _vert )
					css = GetCssClassAttribute( css, ( location == SliderValueLabelLocation.FloatTopOrLeft ? 42 : 43 ) );
				else
					css = GetCssClassAttribute( css, ( location == SliderValueLabelLocation.FloatTopOrLeft ? 38 : 39 ) );
			}
			writer.AddAttribute( HtmlTextWriterAttribute.Class, css );
			writer.RenderBeginTag( HtmlTextWriterTag.Div );
			writer.Write( strval );
			writer.RenderEndTag();
			
			// The second label reuses the first one's class, takes the second-label marker and is
			// always offset to the second value's percent.
			if ( slider.Get_TwoValueLabels )
			{
				// have two value labels - need second at its position
				writer.AddStyleAttribute( ( _vert ? HtmlTextWriterStyle.Top : HtmlTextWriterStyle.Left ), slider.Get_Value2PercentString );
				AddXAttribute( writer, ClientAttributeMarker, Client_MarkerValueLabel2 );
				writer.AddAttribute( HtmlTextWriterAttribute.Class, css );
				writer.RenderBeginTag( HtmlTextWriterTag.Div );
				strval = String.Format ( CultureInfo.InvariantCulture, format, FormatValue ( slider.Get_Value2 ) );
				writer.Write( strval );
				writer.RenderEndTag();
			}
		}
		
		/// <summary>
		/// Formats a value using the slider's value format string, whose first character picks the
		/// mode. '2' gives a whole number clamped to the long range, and '3' a date built from the
		/// remaining characters. '4' gives a time span, with the second character choosing the
		/// parts and the third the separator. Any other first character gives a rounded number,
		/// with the second character as the digit count and the third as the decimal separator.
		/// </summary>
		private string FormatValue ( double val )
		{
			String result;
			String format = _slider.Get_ValueFormatString;
			if ( format[0] == '2' )
			{
				long l;
				if ( val > Int64.MaxValue )
					l = Int64.MaxValue;
				else if ( val < Int64.MinValue )
					l = Int64.MinValue;
				else
					l = (long)val;
				
				return String.Format ( CultureInfo.InvariantCulture, "{0}", l );
			}
			else if ( format[0] == '3' )
			{
				// The value is read as milliseconds and converted to DateTime ticks, counted from
				// the DateTime origin.
				DateTime dt = new DateTime ( (long)val * TimeSpan.TicksPerMillisecond );
				format = format.Substring ( 1 );
				format = format.Replace ( "yy", dt.Year.ToString ( CultureInfo.InvariantCulture ) );
				int temp = dt.Year % 100;
				// The two-digit year is padded, so a year ending in 7 gives "07".
				result = temp.ToString ( CultureInfo.InvariantCulture );
				if ( temp < 10 )
					result = "0" + result;
				format = format.Replace ( "y", result );
				format = format.Replace ( "M", dt.Month.ToString ( CultureInfo.InvariantCulture ) );
				format = format.Replace ( "d", dt.Day.ToString ( CultureInfo.InvariantCulture ) );
				format = format.Replace ( "h", dt.Hour.ToString ( CultureInfo.InvariantCulture ) );
				// Minutes and seconds are padded to two digits and milliseconds to three (7 gives
				// "007"); month, day and hour are not padded.
				temp = dt.Minute;
				result = temp.ToString ( CultureInfo.InvariantCulture );
				if ( temp < 10 )
					result = "0" + result;
				format = format.Replace ( "m", result );
				temp = dt.Second;
				result = temp.ToString ( CultureInfo.InvariantCulture );
				if ( temp < 10 )
					result = "0" + result;
				format = format.Replace ( "s", result );
				temp = dt.Millisecond;
				result = temp.ToString ( CultureInfo.InvariantCulture);
				if ( temp < 10 )
					result = "00" + result;
				else if ( temp < 100 )
					result = "0" + result;
				format = format.Replace ( "f", result );
				return format;
			}
			else if ( format[0] == '4' )
			{
				// Example: "43:" with 125000 milliseconds gives 2 minutes and 5 seconds, written
				// "2:5"; the parts are not padded.
				TimeSpan ts = new TimeSpan ( (long)val * TimeSpan.TicksPerMillisecond );
				if ( format[1] == '1' )
					return String.Format ( CultureInfo.InvariantCulture, "{0}", ts.Milliseconds );
				else if ( format[1] == '2' )
					return String.Format ( CultureInfo.InvariantCulture, "{0}{1}{2}", ts.Seconds, format[2], ts.Milliseconds );
				else if ( format[1] == '3' )
					return String.Format ( CultureInfo.InvariantCulture, "{0}{1}{2}", ts.Minutes, format[2], ts.Seconds );
				else if ( format[1] == '4' )
					return String.Format ( CultureInfo.InvariantCulture, "{0}{1}{2}{1}{3}", ts.Hours, format[2], ts.Minutes, ts.Seconds );
				else
					return String.Format ( CultureInfo.InvariantCulture, "{0}{1}{2}", ts.Hours, format[2], ts.Minutes );
			}
			else
			{
				// Example: "12," with 3.14159 rounds to 3.14 and yields "3,14".
				val = Math.Round ( val, ( format[1] - '0' ) );
				result = String.Format ( CultureInfo.InvariantCulture, "{0}", val );
				return result.Replace ( '.', format[2] );
			}
		}
		#region Calculate
		
		/// <summary>
		/// Asks the slider for its render values, then fills the per-render tick and label arrays
		/// from its tickmark settings. Ticks are spread evenly between Get_FirstTick and
		/// Get_LastTick as percents of the range, and labels as fractions of it. Label texts come
		/// from the tickmarks' own list when it has entries; otherwise they are formatted here.
		/// </summary>
		private void Calculate( WebSlider slider)
		{
			slider.CalculateRenderValues();
			
			SliderTickmarks ticks = slider.Tickmarks;

			_ticks = _labels = null;
			int i;

			// calculate ticks
			int cnt = ticks.NumberOfMajorTickmarks;
			// Total tick count including minors: 3 major with 1 minor each gives (3-1)*2+1 = 5.
			// Fewer than 2 major tickmarks give no ticks.
			cnt = ( cnt > 1 ) ? ( ( ( cnt - 1 ) * ( ticks.NumberOfMinorTickmarks + 1 ) ) + 1 ) : 0;
			double first = slider.Get_FirstTick, last = slider.Get_LastTick;
			// If the first tick does not lie below the last, Calculate stops here with both arrays
			// null, so no ticks or labels render.
			if ( first >= last )
				return;
			
			if ( cnt == 1 )
			{
				// one mark in the middle (user mistake)
				_ticks = new double[1]{ ( first - slider.Get_Min ) / slider.Get_Range * 100.0 };
				_delta = 0.0;
			}
			else if ( cnt > 1 )
			{
				_ticks = new double[( i= cnt) ];

				// Example: min 0, range 100, first 0, last 100 and 5 ticks give step 25, positions
				// 0, 25, 50, 75 and 100, and _delta 25.
				double step = ( last - first ) / ( cnt - 1 );
				while ( i-- > 0 )
					_ticks[i] = ( first + step * i  - slider.Get_Min ) / slider.Get_Range * 100.0;

				_delta = 100.0 / ( cnt - 1 );
			}
			
			// actual labels
			_labelStrings = ticks.GetLabels();

			// Supplied label texts fix the label count. Null entries become empty strings, and a
			// value array of the same length is allocated but left unfilled.
			cnt = ( ( null == _labelStrings ) ? 0 : _labelStrings.Length );

			i = cnt;
			if ( i > 0 )
			{
				_labelValues = new object[i];
				while ( i-- > 0 )
				{
					if ( _labelStrings[i] == null )
						_labelStrings[i] = String.Empty;
				}
			}

			// calculate labels
			if ( cnt == 0 )
				cnt = ticks.NumberOfLabels;
			// With no supplied texts and a NumberOfLabels of 0, _labels stays null and no labels
			// render.
			if ( cnt == 0 )
				return;

			_labels = new double[( i= cnt )];

			if ( cnt == 1 )
			{
				// A single label sits at the first tick's fraction.
				_labels[0] = ( first - slider.Get_Min ) / slider.Get_Range; // middle of track
			}
			else
			{
				// The same even spread as the ticks, but as fractions: the 5-tick example gives 0,
				// 0.25, 0.5, 0.75 and 1.
				double step = ( last - first ) / ( cnt - 1 );
				while ( i-- > 0 )
					_labels[i] = ( first + step * i  - slider.Get_Min ) / slider.Get_Range;
			}

			// Supplied texts are used as they are; the formatting below runs only when none were
			// given.
			if ( _labelStrings != null )
				return; // specific labels are given
			
			_labelStrings = new string[( i = cnt )];
			_labelValues = new object[i];

			double range = slider.Get_Range;

			string lf = ticks.LabelFormatString;
			SliderValueType valType = slider.ValueType;
			if ( lf.Length == 0 )
			{
				if ( valType == SliderValueType.DateTime )
				{
					// default datetime format
					double timef = range / 1000.0;
					if ( timef <= 1 ) // milliseconds type
						lf = "{0:fff}";
					else if ( timef <= 2) // seconds type
						lf = "{0:s.fff}";
					else if ( timef <= 60 ) // seconds simple
						lf = "{0:%s}";
					else if ( timef <= 60 * 60 ) // minutes type
						lf = "{0:mm:ss}";
					else if ( timef <= 24 * 60 * 60 ) // hours type
						lf = "{0:H:mm}";
					else if ( timef <= 278400 ) // monthdays type
						lf = "{0:d HH}";
					else if ( timef <= 24 * 60 * 60 * 31 ) // weeks type
						lf = "{0:M/d}";
					else if ( timef <= 61536000 ) // months type
						lf = "{0:M/d/yy}";
					else
						lf = "{0:yyyy}";
				}
				else if ( valType < SliderValueType.DateTime )
				{
					// default numeric format
					double max = Math.Abs ( slider.Get_Max );
					// Numeric defaults use the larger of |Max| and the range: 500 gives "{0:0.#}",
					// 5 gives "{0:0.###}", and 1000 or more gives "{0:0}".
					if ( range > max ) max = range;
					if ( max >= 1e+3 )
						lf = "{0:0}";
					else if ( max > 3e+2 )
						lf = "{0:0.#}";
					else if ( max > 3e+1 )
						lf = "{0:0.##}";
					else if ( max > 3e+0 )
						lf = "{0:0.###}";
					else if ( max > 3e-1 )
						lf = "{0:0.####}";
					else
						lf = "{0}";
				}
				else if ( valType != SliderValueType.TimeSpan )
					lf = "{0}";
			}
			// A format counts as composite only if it has a "{" and a "}" at index 2 or later.
			// Otherwise DateTime values use lf as a ToString pattern, and time spans (whose
			// default lf stays empty) show parts chosen by the range. Other types show lf itself
			// as the text.
			bool useFormat = ( lf.IndexOf("{") >= 0 ) && ( lf.IndexOf("}") >= 2 );

			for ( i=0; i<_labels.Length; i++ )
			{
				double val = _labels[i];
				// Labels more than 1e-4 outside 0..1 get empty text. Those just above 1 are
				// clamped to 1, and RenderLabels later skips any that are still below 0.
				if ( ( val < -1e-4 ) || ( val > 1 + 1e-4 ) )
				{
					_labelStrings[i] = String.Empty;
					continue;
				}

				if ( val > 1 )
					_labels[i] = val = 1;

				// The label's slider value is kept in _labelValues for GetTickmarkLabel. The
				// String.Format below uses the current culture, unlike the invariant formatting
				// used elsewhere.
				object realVal = _labelValues[i] = slider.DoubleToObject ( slider.Get_Min + range * val, true );
				if ( useFormat ) // some general format
					_labelStrings[i] = String.Format ( lf, realVal );
				else if ( valType == SliderValueType.DateTime )
				{
					// format string for date/time is analog to format for ToString method of DateTime
					_labelStrings[i] = ( (DateTime)realVal ).ToString ( lf );
				}
				else if ( valType == SliderValueType.TimeSpan ) // time span
				{
					TimeSpan ts = (TimeSpan)realVal;
					// This uses the same seconds measure as the DateTime defaults: a range of
					// 30,000 ms gives 30, so each label shows its seconds part.
					double timef = range / 1000.0;
					if ( timef <= 1 ) // milliseconds type
						_labelStrings[i] = String.Format ( CultureInfo.InvariantCulture, "{0}", ts.Milliseconds );
					else if ( timef <= 60 ) // seconds type
						_labelStrings[i] = String.Format ( CultureInfo.InvariantCulture, "{0}", ts.Seconds );
					else if ( timef <= 60 * 60 ) // minutes type
						_labelStrings[i] = String.Format ( CultureInfo.InvariantCulture, "{0}", ts.Minutes );
					else if ( timef <= 8400 ) // hours and minutes type
						_labelStrings[i] = String.Format ( CultureInfo.InvariantCulture, "{0}:{1}", ts.Hours, ts.Minutes );
					else if ( timef <= 24 * 60 * 60 ) // hours type
						_labelStrings[i] = String.Format ( CultureInfo.InvariantCulture, "{0}", ts.Hours );
					else
						_labelStrings[i] = String.Format ( CultureInfo.InvariantCulture, "{0}", ts );
				}
				else
					_labelStrings[i] = lf; // no format, just the text
			}
		}
		#endregion

		#region Utils (GetUrl,GetAlt,AppStyling)

		/// <summary>
		/// An empty URL gets a built-in image name chosen by thumb or button, orientation and
		/// direction; every URL is then resolved through StyleBot.ResolveImageUrl.
		/// </summary>
		private string GetUrl ( string url, bool thumb, bool decrement )
		{
			if ( url.Length == 0 )
			{
				if ( thumb )
					url = _vert ? "igsli_ThumbV.gif" : "igsli_ThumbH.gif";
				else
					url = _vert ? ( decrement ? "igsli_MinusV.gif" : "igsli_PlusV.gif" ) : ( decrement ? "igsli_MinusH.gif" : "igsli_PlusH.gif" );
			}

			return StyleBot.ResolveImageUrl ( url, true );
		}

		/// <summary>
		/// Empty text stays empty. "[Default]" is replaced by a resource string, or by built-in
		/// English text when the resource is missing or empty; any other text is returned
		/// unchanged. For thumbs, decrement carries the primary-thumb flag.
		/// </summary>
		private string GetAlt ( string alt, bool thumb, bool decrement )
		{
			if ( alt.Length == 0 )
				return alt;

			if ( alt.Equals ( "[Default]" ) )
			{
				// default value
				if ( thumb )
				{
					alt = SR.GetString ( decrement ? "LD_WebSlider_Alt_Thumb" : "LD_WebSlider_Alt_SecondaryThumb" );
					if ( alt == null || alt.Length == 0 )
						alt = ( decrement ? "Value Indicator" : "Secondary Value Indicator" );
				}
				else
				{
					alt = SR.GetString ( decrement ? "LD_WebSlider_Alt_MinusButton" : "LD_WebSlider_Alt_PlusButton" );
					if ( alt == null || alt.Length == 0 )
						alt = ( decrement ? "Decrement Value" : "Increment Value" );
				}
			}

			return alt;
		}

		/// <summary>
		/// Writes a class attribute only when the resolved class is not empty, so callers may pass
		/// empty class names.
		/// </summary>
		private void AddCssClassAttribute ( HtmlTextWriter writer, string cssClass, int appStylingIndex )
		{
			cssClass = GetCssClassAttribute ( cssClass, appStylingIndex );
			if ( cssClass.Length > 0 )
				writer.AddAttribute ( HtmlTextWriterAttribute.Class, cssClass );
		}

		/// <summary>
		/// Class names pass through StyleBot with an app-styling index; RenderLabel and RenderTick
		/// take strings that have already been resolved.
		/// </summary>
		private string GetCssClassAttribute ( string cssClass, int appStylingIndex )
		{
			return StyleBot.GetCssClassAttribute ( cssClass, appStylingIndex );
		}

		/// <summary>
		/// True when app styling is enabled or compatibility mode is on.
		/// </summary>
		private bool IsAppStyling
		{
			get
			{
				return StyleBot.EnableAppStylingResolved || StyleBot.CompatibilityMode;
			}
		}

		#endregion
	}
}
