using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
    #region Enumerations

    #region SliderContentAlignment Enum

	/// <summary>
	/// Options for location of the particular content inside of the Track and Margin.
	/// </summary>	
	public enum SliderContentAlignment
	{		
        /// <summary>
        /// TickMarks, Labels, and the "Value" label will be displayed near the horizontal center of the Margin.
        /// </summary>		
		Center,

        /// <summary>
        /// TickMarks, Labels, and the "Value" label within the Margin will be displayed near the center of the Track instead of the center of the Margin. 
        /// Note: This option will be disregarded unless ValueLabelLocation is set to Hidden.
        /// </summary>		
		TrackCenter,

        /// <summary>
        /// TickMarks, Labels, and the "Value" label will be displayed near the top or left edge of the Margin.
        /// <para class='flag'><b>Note: </b>If TopOrLeft is specified for RenderingAlignment then LabelLocation and ValueLabelLocation must also be set to TopOrLeft, else the combination of options will be ignored.</para>
        /// </summary>		
        TopOrLeft = 2,

        /// <summary>
        /// TickMarks, Labels, and the "Value" label will be displayed near the bottom or right edge of the Margin.
        /// <para class='flag'><b>Note: </b>If BottomOrRight is specified for RenderingAlignment then LabelLocation and ValueLabelLocation must also be set to TopOrLeft, else the combination of options will be ignored.</para>
        /// </summary>		
        BottomOrRight = 4
	}

	#endregion SliderContentAlignment Enum

    #region SliderMarginClickAction Enum

	/// <summary>
	/// Options when a user clicks in the Margin or in one of its subregions.
	/// </summary>	
	public enum SliderMarginClickAction 
	{		
        /// <summary>
        /// The value will not change when the user clicks in the Margin.
        /// </summary>	
        None,
        
        /// <summary>
        /// The value will change by LargeChange when clicking in the Margin. 
        /// By using the Scale settings, it is possible to configure clicking on the Margin to move by a customizable large amount, which could even be greater than the measured range of the Slider.
        /// </summary>		
		LargeChange,
        
        /// <summary>
        /// The value will reach an extreme when user clicks in the Margin. Clicking on the portion of the Margin before the start will change the value so it is equivalent to ScaleStart, and clicking on the portion of the Margin after the end will change the value so it is equivalent to ScaleEnd.
        /// </summary>		
		MoveToEnd
	}

	#endregion SliderMarginClickAction Enum

    #region SliderRoles Enum
	/// <summary>
	/// Specifies the object/role combinations that are available for CSS styling.
	/// </summary>
	public enum SliderRoles
	{		
		/// <summary>
		///This ObjectRole corresponds to the javascript option name "controlCss" and is the primary full CSS for the Slider.
		/// </summary> 	
		Control,
		
		/// <summary>
		/// This ObjectRole corresponds to the javascript option name "trackFiller" or to "trackVertFiller" depending on the Slider's orientation or depending on mixSliderCSS if it is used. It is the CSS for the area of the track that is not included in the value/fillRange. 
        /// </summary> 	
		TrackHorz,
		
        /// <summary>
        /// This ObjectRole corresponds to the javascript option name "trackValueFiller" or to "trackVertValueFiller" depending on the Slider's orientation or depending on mixSliderCSS if it is used. It is the CSS for the area of the track that is included in the value/fillRange. 
        /// </summary> 	
		TrackValueHorz,
		
        /// <summary>
        /// This ObjectRole corresponds to the javascript option name "trackValueFiller2" or to "trackVertValueFiller2" depending on the Slider's orientation or depending on mixSliderCSS if it is used. It is the CSS for the area of the track that is included in the second value/fillRange. Setting value2 enables the use of the Extender as a Range Slider, where a range of values within the Sliders measured scale is being fulfilled. 
        /// </summary> 	
		TrackValue2Horz,

        /// <summary>
        /// This ObjectRole corresponds to the javascript option name "trackFiller" or to "trackVertFiller" depending on the Slider's orientation or depending on mixSliderCSS if it is used. It is the CSS for the area of the track that is not included in the value/fillRange. 
        /// </summary> 	
		TrackVert,
		
		/// <summary>
		/// This ObjectRole corresponds to the javascript option name "trackValueFiller" or to "trackVertValueFiller" depending on the Slider's orientation or depending on mixSliderCSS if it is used. It is the CSS for the area of the track that is included in the value/fillRange. 
		/// </summary> 	
		TrackValueVert,
		
        /// <summary>
        /// This ObjectRole corresponds to the javascript option name "trackValueFiller2" or to "trackVertValueFiller2" depending on the Slider's orientation or depending on mixSliderCSS if it is used. It is the CSS for the area of the track that is included in the second value/fillRange. Setting value2 enables the use of the Extender as a Range Slider, where a range of values within the Sliders measured scale is being fulfilled. 
        /// </summary> 	
		TrackValue2Vert,
		
        /// <summary>
        /// This ObjectRole corresponds to the javascript option name "marginHorzCss" and represents the margin area to the left and right of the track. 
        /// </summary> 	
		MarginHoriz,
		
		/// <summary>
        /// This ObjectRole corresponds to the javascript option name "marginHorzLabelsHolderCss" and represents the area that the tickmark labels are displayed in for a horizontal Slider. 
        /// </summary> 	
		LabelsHolderHoriz,
		
		/// <summary>
        /// This ObjectRole corresponds to the javascript option name "labelTopCss" and represents the tickmark labels for a horizontal Slider displayed above the track. 
        /// </summary> 	
		LabelTop,
		
		/// <summary>
        /// This ObjectRole corresponds to the javascript option name "labelBottomCss" and represents the tickmark labels for a horizontal Slider displayed below the track. 
        /// </summary> 	
		LabelBottom,	
		
		/// <summary>
        /// This ObjectRole corresponds to the javascript option name "labelEdge" and represents the first and last tickmark labels for a horizontal Slider. For these labels a special css class is specified so that the style of the edge labels can be specified differently than the style mixed in for the non-edge labels. 
        /// </summary> 	
		LabelEdgeHoriz,		

		/// <summary>
        /// This ObjectRole corresponds to the javascript option name "tickHorzTopStartCss" and represents the Tickmark that are displayed above the track for a horizontal Slider. 
        /// </summary> 	
		TicksHolderTop,
		
		/// <summary>
        /// This ObjectRole corresponds to the javascript option name "tickHorzTopCss" and represents the tickmarks that are displayed above the track for a horizontal Slider and that represent a major scale increment (Tickmarks that have labels) 
        /// </summary> 	
        TickMajorTop,
		
		/// <summary>
        /// This ObjectRole corresponds to the javascript option name "tickHorzTopMinorCss" and represents the tickmarks that are displayed above the track for a horizontal Slider and that represent a minor scale increment (Tickmarks that do not have labels) 
        /// </summary> 	
        TickMinorTop,
		
		/// <summary>
        /// This ObjectRole corresponds to the javascript option name "tickHorzTopEndCss" and represents the last tickmarks displayed above the track for a horizontal Slider. For this tickmark a special css class is specified so that the style of the tickmark can be specified differently than the style mixed in for the other tickmarks. 
        /// </summary> 	
        TickLastTop,
		
		/// <summary>
        /// This ObjectRole corresponds to the javascript option name "tickHorzBottomStartCss" and represents the Tickmark that are displayed below the track for a horizontal Slider. 
        /// </summary> 		
        TicksHolderBottom,
		
		/// <summary>
        /// This ObjectRole corresponds to the javascript option name "tickHorzBottomCss" and represents the tickmarks that are displayed below the track for a horizontal Slider and that represent a major scale increment (Tickmarks that have labels) 
        /// </summary> 	
        TickMajorBottom,
		
		/// <summary>
        /// This ObjectRole corresponds to the javascript option name "tickHorzBottomMinorCss" and represents the tickmarks that are displayed below the track for a horizontal Slider and that represent a minor scale increment (Tickmarks that do not have labels) 
        /// </summary> 	
        TickMinorBottom,
		
		/// <summary>
        /// This ObjectRole corresponds to the javascript option name "tickHorzBottomEndCss" and represents the last tickmarks displayed below the track for a horizontal Slider. For this tickmark a special css class is specified so that the style of the tickmark can be specified differently than the style mixed in for the other tickmarks. 
        /// </summary> 	
        TickLastBottom,
		
        /// <summary>
        /// This ObjectRole corresponds to the javascript option name "marginVertCss" and represents the margin area above and below the track. 
        /// </summary> 	
		MarginVert,
		
		/// <summary>
		/// This ObjectRole corresponds to the javascript option name "marginVertLabelsHolderCss" and represents the area that the tickmark labels are displayed in for a vertical Slider. 
		/// </summary> 	
		LabelsHolderVert,
		
		/// <summary>
		/// This ObjectRole corresponds to the javascript option name "labelLeftCss" and represents the tickmark labels for a vertical Slider displayed to the left of the track. 
		/// </summary> 	
		LabelLeft,
		
		/// <summary>
		/// This ObjectRole corresponds to the javascript option name "labelRightCss" and represents the tickmark labels for a vertical Slider displayed to the right of the track. 
		/// </summary> 	
		LabelRight,		
		
		/// <summary>
		/// This ObjectRole corresponds to the javascript option name "labelVertEdge" and represents the first and last tickmark labels for a vertical Slider. For these labels a special css class is specified so that the style of the edge labels can be specified differently than the style mixed in for the non-edge labels. 
		/// </summary> 	
		LabelEdgeVert,	

        /// <summary>
        /// This ObjectRole corresponds to the javascript option name "tickVertLeftStartCss" and represents the Tickmark that are displayed to the left of the track for a vertical Slider. 
        /// </summary> 
		TicksHolderLeft,
		
        /// <summary>
        /// This ObjectRole corresponds to the javascript option name "tickVertLeftCss" and represents the tickmark labels for a vertical Slider displayed to the left of the track. 
        /// </summary> 
		TickMajorLeft,
		
        /// <summary>
        /// This ObjectRole corresponds to the javascript option name "tickVertLeftMinorCss" and represents the tickmarks that are displayed to the left of the track for a vertical Slider and that represent a minor scale increment (Tickmarks that do not have labels) 
        /// </summary> 
		TickMinorLeft,
		
        /// <summary>
        /// This ObjectRole corresponds to the javascript option name "tickVertLeftEndCss" and represents the last tickmarks displayed to the left of the track for a horizontal Slider. For this tickmark a special css class is specified so that the style of the tickmark can be specified differently than the style mixed in for the other tickmarks. 
        /// </summary> 	
		TickLastLeft,
		
        /// <summary>
        /// This ObjectRole corresponds to the javascript option name "tickVertRightStartCss" and represents the Tickmark that are displayed to the right of the track for a vertical Slider. 
        /// </summary> 
		TicksHolderRight,
		
        /// <summary>
        /// This ObjectRole corresponds to the javascript option name "tickVertRightCss" and represents the tickmark labels for a vertical Slider displayed to the Right of the track. 
        /// </summary> 
		TickMajorRight,
		
        /// <summary>
        /// This ObjectRole corresponds to the javascript option name "tickVertRightMinorCss" and represents the tickmarks that are displayed to the right of the track for a vertical Slider and that represent a minor scale increment (Tickmarks that do not have labels) 
        /// </summary> 
		TickMinorRight,
		
        /// <summary>
        /// This ObjectRole corresponds to the javascript option name "tickVertRightEndCss" and represents the last tickmarks displayed to the right of the track for a horizontal Slider. For this tickmark a special css class is specified so that the style of the tickmark can be specified differently than the style mixed in for the other tickmarks. 
        /// </summary> 	
		TickLastRight,
		
		/// <summary>
        /// This ObjectRole corresponds to the javascript option name "buttonCss" and represents the cssclass for the button area which broadly includes the track and the margins. It is specifically left as a css expression instead of creatin and element for this area in the dom because the Slider has been designed so that the button can be anywhere, on the track, in the margin, in the scroll area, or outsid of any area. There is specific positional logic specific to each location. So the button can be positioned anywhere in the overall area of the Slider. This is a tremendously powerful design that allows for powerful customization of the Slider in a single Span element presenting in the Slider as whole. 
        /// </summary> 	
        Button,		
		
		/// <summary>
        /// This ObjectRole corresponds to the javascript option name "valueLabelCss" and represents the area that the value label is displayed in. The positioning target areas will have maximum processing when the position target area is a CSS div.  
        /// </summary> 	
		ValueLabel,
		
		/// <summary>
        /// This ObjectRole corresponds to the javascript option name "valueLabelCssHover" and represents the area that the value label is displayed in when the Slider is in the hover state. The positioning target areas will have maximum processing when the position target area is a CSS div.  
        /// </summary> 	
		ValueLabelFloatHover,
		
		/// <summary>
        /// This ObjectRole corresponds to the javascript option name "sliderHorthumbsHolderCss" and represents the the Thumbs object, which is a component that holds the "Buttons" or Thumbs of the Slider that the value is, in essence, being measured against.
        /// </summary> 	
		ThumbsHolderHoriz,
		
		/// <summary>
        /// This ObjectRole corresponds to the javascript option name "thumbCss" and represents the sliding Thumb for a horizontal Slider
        /// </summary> 	
		ThumbHoriz,

		/// <summary>
        /// This ObjectRole corresponds to the javascript option name "valueLabelCssTop" and represents the top float value label.
        /// </summary> 	
		ValueLabelFloatTop,
				
		/// <summary>
        /// This ObjectRole corresponds to the javascript option name "valueLabelCssBottom" and represents the bottom float value label.
        /// </summary> 	
		ValueLabelFloatBottom,
		
		/// <summary>
        /// This ObjectRole corresponds to the javascript option name "sliderVerthumbsHolderCss" and represents the the Thumbs object, which is a component that holds the "Buttons" or Thumbs of the Slider that the value is, in essence, being measured against.
        /// </summary> 	
		ThumbsHolderVert,
		
		/// <summary>
        /// This ObjectRole corresponds to the javascript option name "thumbVertCss" and represents the sliding Thumb for a vertical Slider.
        /// </summary> 	
		ThumbVert,
		

		/// <summary>
        /// This ObjectRole corresponds to the javascript option name "valueLabelCssLeft" and represents the left float value label.
        /// </summary> 	
		ValueLabelFloatLeft,
				
		/// <summary>
        /// This ObjectRole corresponds to the javascript option name "valueLabelCssRight" and represents the right float value label.
        /// </summary> 	
		ValueLabelFloatRight,
		
        /// <summary>
        /// This ObjectRole corresponds to the javascript option name "focusCss" and represents the focus css that is mixed in when the Slider has focus (Keyboard Focus).
        /// </summary> 	
		FocusCss,
		
		/// <summary>
        /// This ObjectRole corresponds to the javascript option name "hoverCss" and represents the hover css that is mixed in when the Slider is in the hover state (The mouse cursor is in the boundaries of the Slider).
        /// </summary> 	
		HoverCss,
		
        /// <summary>
        /// This ObjectRole corresponds to the javascript option name "disabledCss" and represents the disabled css that is mixed in when the Slider has been disabled.
        /// </summary> 	
		DisabledCss,
		
		/// <summary>
        /// This ObjectRole corresponds to the javascript option name "horzTrackFocusCss" and represents the focus css for the track that is mixed in when the Slider has focus (Keyboard Focus).
        /// </summary> 	
		TrackFocusCss,
		
		/// <summary>
        /// This ObjectRole corresponds to the javascript option name "horzTrackHoverCss" and represents the hover css for the track that is mixed in when the Slider is in the hover state (The mouse cursor is in the boundaries of the Slider).
        /// </summary> 	
		TrackHoverCss,
		
		/// <summary>
        /// This ObjectRole corresponds to the javascript option name "horzTrackDisabledCss" and represents the disabled css of the track that is mixed in when the Slider has been disabled.
        /// </summary> 	
		TrackDisabledCss,
		
		/// <summary>
        /// This ObjectRole corresponds to the javascript option name "horzTrackEdgeLeftCss" and represents the end css for the track of a horizontal Slider. This css will be mixed into the main trackCss when ever the value is at the extreme lower bound of the Slider. Because most slider have a rounded corner track css for a horizontal slider this is most commonly used for specifying the styling for the left rounded edge of the track. 
        /// </summary> 	
		TrackEdgeLeftCss,
		
		/// <summary>
        /// This ObjectRole corresponds to the javascript option name "horzTrackEdgeEightCss" and represents the end css for the track of a horizontal Slider. This css will be mixed into the main trackCss when ever the value is at the extreme upper bound of the Slider. Because most slider have a rounded corner track css for a horizontal slider this is most commonly used for specifying the styling for the left rounded edge of the track.  
        /// </summary> 	
		TrackEdgeRightCss,
		
		/// <summary>
        /// This ObjectRole corresponds to the javascript option name "vertTrackEdgeTopCss" and represents the end css for the track of a vertical Slider. This css will be mixed into the main trackVertCss when ever the value is at the extreme lower bound of the Slider. Because most slider have a rounded corner track css for a vertical slider this is most commonly used for specifying the styling for the left rounded edge of the track. 
        /// </summary> 	
		TrackEdgeTopCss,
		
		/// <summary>
        /// This ObjectRole corresponds to the javascript option name "vertTrackEdgeBottomCss" and represents the end css for the track of a vertical Slider. This css will be mixed into the main trackVertCss when ever the value is at the extreme upper bound of the Slider. Because most slider have a rounded corner track css for a vertical slider this is most commonly used for specifying the styling for the left rounded edge of the track.  
        /// </summary> 	
		TrackEdgeBottomCss,
		
        /// <summary>
        /// This ObjectRole corresponds to the javascript option name "horzTrackValueEdgeLeftCss" and represents the end css for the track value of a horizontal Slider. This css will be mixed into the main trackValueCss when ever the value is at the extreme lower bound of the Slider. Because most slider have a rounded corner track css for a horizontal slider this is most commonly used for specifying the styling for the left rounded edge of the track value. 
        /// </summary> 	
		TrackValueEdgeLeftCss,
		
		/// <summary>
        /// This ObjectRole corresponds to the javascript option name "vertTrackValueEdgebottomCss" and represents the end css for the track value of a vertical Slider. This css will be mixed into the main trackValueVertCss when ever the value is at the extreme lower bound of the Slider. Because most slider have a rounded corner track css for a vertical slider this is most commonly used for specifying the styling for the left rounded edge of the track value. 
        /// </summary> 	
		TrackValueEdgeBottomCss
	}
	#endregion
	
	#region SliderThumbsInteractionMode Enum

	/// <summary>
	/// Options  to control how the Thumb interacts with the track if the track would otherwise be lapped. 
	/// </summary>
	public enum SliderThumbsInteractionMode
	{
        /// <summary>
        /// This setting prevents the Thumb from changing places. This is the most traditional handling of lapping.
        /// </summary>  			
		Lock,
        
        /// <summary>
        /// This setting will push any adjacent Thumbs so that they are adjacent to the new value. If a user attempts to drag the Thumb up into a boundary, then the thumbs will be cascaded to remain adjacent. This setting ensures that there is no visible track as long as the value is within the bounds of the Slider per the setting of the ScaleStart and ScaleEnd properties.
        /// </summary>  		
		Push,
        
        /// <summary>
        /// This setting enables Thumbs to cross each other. This setting is of special interest under certain circumstances because it enables the fillAdjacentRanges functionality to be enabled for multiple thumbs. Even the filling of ranges between two or more thumbs will be intact with the Free setting. The only key to using the setting is ensuring the height of the Thumbs vertically is set larger than the Track. If the thumbs are of much great height than the Track this setting can cause confusing user interaction if the user is not careful (which is why it is not standard behavior).
        /// </summary>  			
        Free
	}

	#endregion SliderThumbsInteractionMode Enum

    #region SliderTickmarkClickAction Enum

	/// <summary>
	/// Options when a user clicks on a Tickmark.
	/// </summary>	
	public enum SliderTickmarkClickAction 
	{		
        /// <summary>
        /// Implicit value 0: clicking a tickmark does not change the value.
        /// </summary>
        None,
        
        /// <summary>
        /// Implicit value 1: the value moves to the tick that was clicked.
        /// </summary>
        MoveToTick,
        
        /// <summary>
        /// Implicit value 2: the value moves to the point that was clicked.
        /// </summary>
        MoveToPoint
	}

	#endregion SliderTickmarkClickAction Enum

    #region SliderTickmarkLabelClickAction Enum

	/// <summary>
	/// Options when a user clicks on a Tickmark label.
	/// </summary>	
	public enum SliderTickmarkLabelClickAction 
	{		
        /// <summary>
        ///Clicking on the labels will not change the value.
        /// </summary>		
        None,
        
        /// <summary>
        /// Clicking on the label causes the value to change to the value of the tickmark associated with clicked label.
        /// </summary>		
        MoveToLabel
	}

	#endregion SliderTickmarkLabelClickAction Enum

    #region SliderTickmarkLabelLocation Enum
	/// <summary>
	/// Options for the LabelLocation property.
	/// </summary>
	public enum SliderTickmarkLabelLocation
	{
        /// <summary>
        /// Implicit value 0: no tickmark labels.
        /// </summary>
        None,
        
        /// <summary>
        /// Implicit values 1 and 2: the side of the track depends on the orientation, horizontal or
        /// vertical.
        /// </summary>
        BottomOrRight,
        
        TopOrLeft,
        
        /// <summary>
        /// Implicit value 3: labels on both sides.
        /// </summary>
        Both,
        
        /// <summary>
        /// Implicit value 4; this option has no match in SliderTickmarksLocation.
        /// </summary>
        TwoLabelsInMargins
	}
	#endregion
	
    #region SliderTickmarksLocation Enum
	/// <summary>
	/// Options for the TickmarkPlacement property.
	/// </summary>
	public enum SliderTickmarksLocation
	{
		/// <summary>
		/// Values 0 to 3 share their names and numbers with the first four
		/// SliderTickmarkLabelLocation members.
		/// </summary>
		None,
		
		BottomOrRight,
		
		TopOrLeft,
		
		/// <summary>
		/// Implicit value 3: tickmarks on both sides of the track.
		/// </summary>
		Both
	}
	#endregion SliderTickmarksLocation Enum
	
    #region SliderTrackClickAction Enum

	/// <summary>
	/// Specifies the action to take when the user clicks on the track.
	/// </summary>	
	public enum SliderTrackClickAction 
	{		
		/// <summary>
		/// Any clicking on the Track will not change the value. Dragging the Thumbs still works.
		/// </summary>
		None,

		/// <summary>
		/// User can click anywhere on the Track and the value will change to the nearest value that the Sliders measured scale increment allows.
		/// </summary>
		MoveToPoint = 2
	}

	#endregion SliderTrackClickAction Enum

    #region SliderTrackFillValueMode Enum

	/// <summary>
	/// Specifies how the track is filled based on the values of the Slider.
	/// </summary>	
	public enum SliderTrackFillValueMode 
	{		
		/// <summary>
		/// No shading will be applied to anyway to the Track based on the value or any other properties of the Slider.  This is the default and recommended setting.
		/// <para></para>
		/// It is possible to create visually stunning effects with varying Thumb sizes, FillRange visibility, and the various TickMarkSettings even with this setting set to None.
		/// </summary>
		None,
		
		/// <summary>
		/// When a user clicks and drags, or clicks through the Track, the Track will only be styled consistently in the traditional behavior of every Slider between the minimum and the current value. The value is the PrimaryValue of the Slider.
		/// </summary>
		MainValue,
		
		/// <summary>
		/// When a user clicks and drags, or clicks through the Track, the Track area/portion between the Smallest and Largest value will be styled consistently in the traditional behavior of every Slider between the minimum and the "FillRange". The "FillRange" is a term used throughout this Slider and is simply defined as two values, both of which will be used by the extender to determine how a range of values should be colored in the context of the action that just took place on the Track. The notion of a "Range of values" is very conducive to how the numerical line should be viewed when using a slider control with a user interface.
		/// <para>+ 
		/// Not only is the Range the FIRST of three picks in the three tier hierarchy of the Shading logic of the Track, but the "Range of Values" is actually a more general term than the "Main Value". Many times a developer will specify the storing of a value in a database or via an Ajax/Web method, where two values are being sent, typically min and max, and it is a requirement that no matter what action was taken to specify the range of values, that the Track will shade only that range of values. Or in other words, that neither anything more than the range, nor anything less than the range, is enough to ensure the integrity of the data. If Range is specified then as a user specifies a single main value that is less than the range, instead of the range, then nothing is shaded which is exactly the types of behavior that some developers may actually expect and need. If Range is not specified as a mode, then when the user has specified a single value that is lower or higher than the range, and more importantly, specifically LOWER than the range, then the lower value is what will drive the shading of the Track and the range will be ignored because typical Slider behavior is to fill the track only up to the edge of whichever value has been specified as the lowest value. If Range was not specified as the fill value mode, and instead MainValue and Range are both specified, then the MainValue has precedent and shading up to the end of the MainValue will occur. The logic will still first look to see if there are two values and not simply a single value because if there are two values they are an Adjacent Range Pair which will always have precedent over any other scenario whether it be Main Value or Range. Otherwise if there is only a main value and if the MainValue is higher or lower than the Range then the MainValue will drive the shading per Slider industry norm logic. 
		/// </para>
		/// <p></p>
		/// In order to better segregate the two and show the desired effect, the Track value element which shades the Adjacent Value Range may be shown or hidden independently of the Track value element that shades the more traditional Main Value.
		/// </summary>		
		Range,

		/// <summary>
		/// The value filling works exactly the same was "Range" described above in every way except that it also shades:
		/// <para>1) The value range between the current value and the extreme value of the Slider ("Main Value"). Even though the Shading/Fill of the Track between the lesser of two values (as long as there are two values) has specific more narrow behavior than typically expected with the MainValue approach.</para>
		/// <para>2) Some of the specific circumstances of additional filling amongst various Thumbs in the Thumbs collection.</para>
		/// </summary>		
		All
	}

	#endregion SliderTrackFillValueMode Enum

    #region SliderValueLabelLocation Enum
	/// <summary>
	/// Options for the ValueLabelLocation property.
	/// </summary>
	public enum SliderValueLabelLocation
	{
        /// <summary>
        /// The value label will not be displayed.
        /// </summary>		
		Hidden,

        /// <summary>
        /// The value label will be displayed to the left or top of the track depending on the Slider orientation.
        /// <para class='flag'><b>Note: </b>If LeftOrTop is specified for ValueLabelLocation, then TickmarkPosition may be any value. If TickmarkPosition is None, then LeftOrTop is still displayed even though Labels are not displayed.</para>
        /// </summary>		
		LeftOrTop,

        /// <summary>
        /// The value label will be displayed to the right or bottom of the track depending on the Slider orientation.
        /// <para class='flag'><b>Note: </b>If RightOrBottom is specified for ValueLabelLocation, then Labels will be displayed because the settings are compatible.</para>
        /// </summary>
        RightOrBottom,

		/// <summary>
        /// The value label will float above the Slider. If orientation is horizontal, the label will float above the center of the thumb. If orientation is vertical, the label will float to the left of the thumb. 
        /// </summary>				
		FloatTopOrLeft,

		/// <summary>
        /// The value label will float below the Slider. If orientation is horizontal, the label will float below the center of the thumb. If orientation is vertical, the label will float to the right of the thumb. 
        /// </summary>						
        FloatBottomOrRight
	}
	#endregion SliderValueLabelLocation Enum
	
	#region SliderValueType Enum

	/// <summary>
	/// Specifies the type for ScaleStart, ScaleEnd, MinValue, MaxValue, PrimaryValue, and SecondaryValue properties.
	/// </summary>	
	public enum SliderValueType 
	{			
		/// <summary>
		/// Members take the implicit values 0 to 8 in declaration order, so inserting or reordering
		/// them changes the stored numbers.
		/// </summary>
		Double,

		Float,
		
		Decimal,
		
		/// <summary>
		/// Long, Int, Short and Byte are integral types; Double, Float and Decimal hold fractions.
		/// </summary>
		Long,
		
		Int,
		
		Short,
		
		Byte,
		
		/// <summary>
		/// DateTime and TimeSpan are not numeric, so a value of this kind is not a plain number.
		/// </summary>
		DateTime,
		
		TimeSpan
	}

	#endregion SliderValueType Enum

    #endregion Enumerations

    #region Delegates

    #region SliderFormatTickmarkLabelEventHandler Delegate
	/// <summary>
	/// Represents the method that will handle the FormatTickmarkLabel event.
	/// </summary>
	/// <param name="sender">The event source that invoked the handler.</param>
	/// <param name="e">The SliderFormatTickmarkLabelEventArgs arguments.</param>
	/// <seealso cref="Infragistics.Web.UI.EditorControls.SliderFormatTickmarkLabelEventArgs"/>
    public delegate void SliderFormatTickmarkLabelEventHandler(object sender, SliderFormatTickmarkLabelEventArgs e);
	#endregion
	
    #region SliderValueChangedEventHandler Delegate
	/// <summary>
	/// Represents the method that will handle the ValueChanged event raised by the control.
	/// </summary>
	/// <param name="sender">The event source that invoked the handler.</param>
	/// <param name="e">The SliderValueChangedEventArgs arguments.</param>
	/// <seealso cref="Infragistics.Web.UI.EditorControls.SliderValueChangedEventArgs"/>
    public delegate void SliderValueChangedEventHandler(object sender, SliderValueChangedEventArgs e);
	#endregion
    #endregion Delegates
}
