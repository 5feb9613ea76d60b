using System;
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Globalization;
using System.Threading;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI;
namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// Represents a slider control that is rendered to the browser with an Orientation (the Orientation property) to display a fill value, which is the distance from the minimum value (the MinValue property) to the value (the Value property) of the slider. If a secondary value (the SecondaryValue property) is set, the last two values are rendered.
	/// </summary>
	[ToolboxData("<{0}:WebSlider runat=\"server\" ></{0}:WebSlider>"), LicenseProvider(typeof(UltraLicenseProvider)), Framework.UltraLicense("WebSlider"), Designer("Infragistics.Web.UI.Design.SliderDesigner,Pelvalio.Web.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb")]
	public class WebSlider:ControlMain
	{
		#region Members
		private string _val1PercentString = "0%";

		private string _val2PercentString = "0%";

		private string _thumb1PercentString = "0%";

		private string _thumb2PercentString = "0%";

		private const SliderThumbsInteractionMode DefaultThumbsInteractionMode = SliderThumbsInteractionMode.Free;
		private const SliderMarginClickAction DefaultMarginClickAction = SliderMarginClickAction.LargeChange;
		private const SliderMarginClickAction DefaultMarginDoubleClickAction = SliderMarginClickAction.MoveToEnd;
		private const SliderValueType DefaultValueType = SliderValueType.Double;
		private const SliderContentAlignment DefaultContentAlignment = SliderContentAlignment.TrackCenter;

		private const string LargeChangeID = "S1";
		private const string SmallChangeID = "S2";
		private const string MinValueID = "S3";
		private const string MaxValueID = "S4";
		private const string OrientationID = "S5";
		private const string ValueTypeID = "S6";
		private const string FirstTickmarkValueID = "S7";
		private const string LastTickmarkValueID = "S8";
		private const string ContentAlignmentID = "S9";
		private const string EnableSecondaryValueID = "SA";
		private const string SnapToSmallChangeID = "SB";
		private const string ThumbsHolderCssClassID = "SD";
		private const string ThumbsInteractionModeID = "SE";
		private const string MarginClickActionID = "SH";
		private const string MarginDoubleClickActionID = "SK";
		private const string FocusableID = "SL";
		private const string HoverCssClassID = "SM";
		private const string FocusCssClassID = "SN";
		private const string DisabledCssClassID = "SO";
		private const string ShowPlusMinusButtonsID = "SP";

		private SliderButton _plusButton;
		private SliderButton _minusButton;
		private SliderThumb _thumb1, _thumb2;
		private SliderTrack _track;
		private SliderTickmarks _tickmarks;
		private SliderValueLabel _valueLabel;
		private SliderAutoPostBackFlags _autoPostBackFlags;

		private double _value1 = double.NaN;
		private double _value2 = double.NaN;

		private SliderFormatTickmarkLabelEventArgs _labelFormatter;

		private double _min, _max, _range;
		private double _val1, _val2;
		private double _val1Percent, _val2Percent;
		private double _firstTick, _lastTick;
		private bool _calculated = false;

		private string _valueLabelFormatString;
		private string _valueFormatString;
		private bool _twoValueLabels = false;

		private bool _afterInit;
		#endregion

		#region Properties

		#region Value

		/// <summary>
		/// Gets or sets the object representing the value of the slider.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public object Value
		{
			get
			{
				return DoubleToObject(ValueAsDouble, true);
			}
			set
			{
				SetStringProp(
					"ValueAsString", 
					value, 
					true);
			}
		}

		/// <summary>
		/// Determines if the Value property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeValue() 
		{
			return !double.IsNaN(_value1);
		}

		/// <summary>
		/// Resets the Value property to its default value. States of the WebSlider control rendered to the browser are updated after a postback.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetValue() 
		{
			SetStringProp(
				"ValueAsString",
				String.Empty,
				true);
		}

		/// <summary>
		/// Gets or sets the value of the slider as a double; users can interact with the UI to set this value if it is between the MinValue and MaxValue property settings, inclusive.
		/// </summary>
		/// <remarks>State of the WebSlider control rendered to the browser is not updated after a postback.</remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[DefaultValue(double.NaN)]
		public double ValueAsDouble
		{
			get
			{
				double val = _value1;
				// An unset value reads as the effective minimum, except in the designer, where NaN
				// shows that it is unset.
				if (!double.IsNaN(val) || DesignMode)
					return val;
				return GetMinVal(ValueType);
			}
			set
			{
				_value1 = value;
			}
		}

		/// <summary>
		/// Gets or sets the value of the slider as string; users can interact with the UI to set this value if it is between the MinValue and MaxValue property settings, inclusive.
		/// </summary>
		/// <remarks>State of the WebSlider control rendered to the browser is not updated after a postback.</remarks>
		[TypeConverter(typeof(ValueStringConverter))]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NotifyParentProperty(true)]
		[DisplayName("Value")]
		[LocalizedDescription("LD_WebSlider_P_Value")]
		[LocalizedCategory("LC_Behavior")]
		public string ValueAsString
		{
			get
			{
				return ObjectToString(ValueAsDouble, true);
			}
			set
			{
				_value1 = StringToDouble(value, true);
			}
		}

		/// <summary>
		/// Determines if the ValueAsString property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeValueAsString() 
		{
			return ShouldSerializeValue();
		}

		#endregion // Value

		#region SecondaryValue

		/// <summary>
		/// Gets or sets the object representing the only value or the secondary value of the slider. If the EnableSecondaryValue property setting is true, this is the secondary value of the slider.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public object SecondaryValue
		{
			get
			{
				return DoubleToObject(SecondaryValueAsDouble, true);
			}
			set
			{
				SetStringProp(
					"SecondaryValueAsString", 
					value, 
					true);
			}
		}

		/// <summary>
		/// Determines if the SecondaryValue property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeSecondaryValue() 
		{
			return !double.IsNaN(_value2);
		}

		/// <summary>
		/// Resets the SecondaryValue property to its default value. States of the WebSlider control rendered to the browser are updated after a postback.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetSecondaryValue() 
		{
			SetStringProp(
				"SecondaryValueAsString",
				String.Empty,
				true);
		}

		/// <summary>
		/// Gets or sets the value of the slider as double. If the EnableSecondaryValue property setting is true, this is the secondary value of the slider; users can interact with the UI to set this value if it is between the MinValue and MaxValue property settings, inclusive.
		/// </summary>
		/// <remarks>State of the WebSlider control rendered to the browser is not updated after a postback.</remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[DefaultValue(double.NaN)]
		public double SecondaryValueAsDouble
		{
			get
			{
				double val = _value2;
				// An unset secondary value reads as the effective maximum, except in the designer.
				if (!double.IsNaN(val) || DesignMode)
					return val;
				return GetMaxVal(ValueType);
			}
			set
			{
				_value2 = value;
			}
		}

		/// <summary>
		/// Gets or sets the string value of the slider. If the EnableSecondaryValue property setting is true, this is the secondary value of the slider; users can interact with the UI to set this value if it is between the MinValue and MaxValue property settings, inclusive.
		/// </summary>
		/// <remarks>State of the WebSlider control rendered to the browser is not updated after a postback.</remarks>
		[TypeConverter(typeof(ValueStringConverter))]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NotifyParentProperty(true)]
		[DisplayName("SecondaryValue")]
		[LocalizedDescription("LD_WebSlider_P_SecondaryValue")]
		[LocalizedCategory("LC_Behavior")]
		public string SecondaryValueAsString
		{
			get
			{
				return ObjectToString(SecondaryValueAsDouble, true);
			}
			set
			{
				_value2 = StringToDouble(value, true);
			}
		}

		/// <summary>
		/// Determines if the SecondaryValueAsString property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeSecondaryValueAsString() 
		{
			return ShouldSerializeSecondaryValue();
		}

		#endregion // SecondaryValue

		#region LargeChange

		/// <summary>
		/// Gets or sets the object representing the large change of the slider, which is the step value when users click the area outside the thumb; if this property is not set, the LargeChange property is the difference between the MaxValue and MinValue properties divided by 10.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public object LargeChange
		{
			get
			{
				return StringToObject(LargeChangeAsString, false);
			}
			set
			{
				SetStringProp(
					"LargeChangeAsString", 
					value, 
					false);
			}
		}

		/// <summary>
		/// Determines if the LargeChange property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeLargeChange() 
		{
			return LargeChangeAsString.Length > 0;
		}

		/// <summary>
		/// Resets the LargeChange property to its default value. States of the WebSlider control rendered to the browser are updated after a postback.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetLargeChange() 
		{
			SetStringProp(
				"LargeChangeAsString",
				String.Empty,
				false);
		}

		/// <summary>
		/// Gets or sets the step value when users click the area outside of the thumb and keys are pressed; if this property is not set, the LargeChange property is the difference between the MaxValue and MinValue properties divided by 10.
		/// </summary>
		/// <remarks>State of the WebSlider control rendered to the browser is not updated after a postback.</remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[DefaultValue(double.NaN)]
		public double LargeChangeAsDouble
		{
			get
			{
				return StringToDouble(LargeChangeAsString, false);
			}
			set
			{
				SetStringProp(
					"LargeChangeAsString", 
					value, 
					false);
			}
		}

		/// <summary>
		/// Gets or sets the string object value of the step value when users click the area outside the thumb; if this property is not set, the LargeChange property is the difference between the MaxValue and MinValue properties of the WebSlider control divided by 10.
		/// </summary>
		/// <remarks>State of the WebSlider control rendered to the browser is not updated after a postback.</remarks>
		[TypeConverter(typeof(ValueStringConverter))]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[DisplayName("LargeChange")]
		[LocalizedDescription("LD_WebSlider_P_LargeChange")]
		[LocalizedCategory("LC_Behavior")]
		public string LargeChangeAsString
		{
			get
			{
				return RunBot.GetValue(LargeChangeID, String.Empty);
			}
			set
			{
				RunBot.SetValue(LargeChangeID, value);
			}
		}

		#endregion // LargeChange

		#region SmallChange

		/// <summary>
		/// Gets or sets the object representing the small change of the slider, which is the step value when users move the thumb; if this property is not set, the SmallChange property is the difference between the MaxValue and MinValue properties divided by 50.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public object SmallChange
		{
			get
			{
				return StringToObject(SmallChangeAsString, false);
			}
			set
			{
				SetStringProp(
					"SmallChangeAsString", 
					value, 
					false);
			}
		}

		/// <summary>
		/// Determines if the SmallChange property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeSmallChange() 
		{
			return SmallChangeAsString.Length > 0;
		}

		/// <summary>
		/// Resets the SmallChange property to its default value. States of the WebSlider control rendered to the browser are updated after a postback.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetSmallChange() 
		{
			SetStringProp(
				"SmallChangeAsString",
				String.Empty,
				false);
		}

		/// <summary>
		/// Gets or sets the small change of the slider, which is the step value when users move the thumb; if this property is not set, the SmallChange property is the difference between the MaxValue and MinValue properties divided by 50.
		/// </summary>
		/// <remarks>State of the WebSlider control rendered to the browser is not updated after a postback.</remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[DefaultValue(double.NaN)]
		public double SmallChangeAsDouble
		{
			get
			{
				return StringToDouble(SmallChangeAsString, false);
			}
			set
			{
				SetStringProp(
					"SmallChangeAsString", 
					value, 
					false);
			}
		}

		/// <summary>
		/// Gets or sets the string value of the small change of the slider, which is the step value when users move the thumb; if this property is not set, the SmallChange property is the difference between the MaxValue and MinValue properties of the WebSlider control divided by 50.
		/// </summary>
		/// <remarks>State of the WebSlider control rendered to the browser is not updated after a postback.</remarks>
		[TypeConverter(typeof(ValueStringConverter))]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[DisplayName("SmallChange")]
		[LocalizedDescription("LD_WebSlider_P_SmallChange")]
		[LocalizedCategory("LC_Behavior")]
		public string SmallChangeAsString
		{
			get
			{
				return RunBot.GetValue(SmallChangeID, String.Empty);
			}
			set
			{
				RunBot.SetValue(SmallChangeID, value);
			}
		}

		#endregion // SmallChange

		#region MinValue

		/// <summary>
		/// Gets or sets the object value representing the minimum value of the slider.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public object MinValue
		{
			get
			{
				return StringToObject(MinValueAsString, true);
			}
			set
			{
				SetStringProp(
					"MinValueAsString", 
					value, 
					true);
			}
		}

		/// <summary>
		/// Determines if the MinValue property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeMinValue() 
		{
			return MinValueAsString.Length > 0;
		}

		/// <summary>
		/// Resets the MinValue property to its default value. States of the WebSlider control rendered to the browser are updated after a postback.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetMinValue() 
		{
			SetStringProp(
				"MinValueAsString",
				String.Empty,
				true);
		}

		/// <summary>
		/// Gets or sets the double value representing the minimum value of the slider.
		/// </summary>
		/// <remarks>State of the WebSlider control rendered to the browser is not updated after a postback.</remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[DefaultValue(double.NaN)]
		public double MinValueAsDouble
		{
			get
			{
				return StringToDouble(MinValueAsString, true);
			}
			set
			{
				SetStringProp(
					"MinValueAsString", 
					value, 
					true);
			}
		}

		/// <summary>
		/// Gets or sets the string value of the minimum value of the slider.
		/// </summary>
		/// <remarks>State of the WebSlider control rendered to the browser is not updated after a postback.</remarks>
		[TypeConverter(typeof(ValueStringConverter))]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[DisplayName("MinValue")]
		[LocalizedDescription("LD_WebSlider_P_MinValue")]
		[LocalizedCategory("LC_Behavior")]
		public string MinValueAsString
		{
			get
			{
				return RunBot.GetValue(MinValueID, String.Empty);
			}
			set
			{
				RunBot.SetValue(MinValueID, value);
			}
		}

		#endregion // MinValue

		#region MaxValue

		/// <summary>
		/// Gets or sets the object representing the maximum value of the slider.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public object MaxValue
		{
			get
			{
				return StringToObject(MaxValueAsString, true);
			}
			set
			{
				SetStringProp(
					"MaxValueAsString", 
					value, 
					true);
			}
		}

		/// <summary>
		/// Determines if the MaxValue property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeMaxValue() 
		{
			return MaxValueAsString.Length > 0;
		}

		/// <summary>
		/// Resets the MaxValue property to its default value. States of the WebSlider control rendered to the browser are updated after a postback.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetMaxValue() 
		{
			SetStringProp(
				"MaxValueAsString",
				String.Empty,
				true);
		}

		/// <summary>
		/// Gets or sets the double value representing the maximum value of the slider.
		/// </summary>
		/// <remarks>State of the WebSlider control rendered to the browser is not updated after a postback.</remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[DefaultValue(double.NaN)]
		public double MaxValueAsDouble
		{
			get
			{
				return StringToDouble(MaxValueAsString, true);
			}
			set
			{
				SetStringProp(
					"MaxValueAsString", 
					value, 
					true);
			}
		}

		/// <summary>
		/// Gets or sets the maximum value of the slider
		/// </summary>
		/// <remarks>State of the WebSlider control rendered to the browser is not updated after a postback.</remarks>
		[TypeConverter(typeof(ValueStringConverter))]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[DisplayName("MaxValue")]
		[LocalizedDescription("LD_WebSlider_P_MaxValue")]
		[LocalizedCategory("LC_Behavior")]
		public string MaxValueAsString
		{
			get
			{
				return RunBot.GetValue(MaxValueID, String.Empty);
			}
			set
			{
				RunBot.SetValue(MaxValueID, value);
			}
		}

		#endregion // MaxValue

		#region FirstTickmarkValue

		/// <summary>
		/// Gets or sets the double representing value of the first major tickmarks of the slider.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[DefaultValue(double.NaN)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public double FirstTickmarkValueAsDouble
		{
			get
			{
				return StringToDouble(FirstTickmarkValueAsString, true);
			}
			set
			{
				SetStringProp(
					"FirstTickmarkValueAsString", 
					value, 
					true);
			}
		}

		/// <summary>
		/// Gets or sets the string representing value of the first major tickmarks of the slider.
		/// </summary>
		/// <remarks>State of the WebSlider control rendered to the browser is not updated after a postback.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DefaultValue("")]
		public string FirstTickmarkValueAsString
		{
			get
			{
				return RunBot.GetValue(FirstTickmarkValueID, String.Empty);
			}
			set
			{
				RunBot.SetValue(FirstTickmarkValueID, value);
			}
		}

		#endregion // FirstTickmarkValue

		#region LastTickmarkValue

		/// <summary>
		/// Gets or sets the double representing value of the Last major tickmarks of the slider.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[DefaultValue(double.NaN)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public double LastTickmarkValueAsDouble
		{
			get
			{
				return StringToDouble(LastTickmarkValueAsString, true);
			}
			set
			{
				SetStringProp(
					"LastTickmarkValueAsString", 
					value, 
					true);
			}
		}

		/// <summary>
		/// Gets or sets the string representing value of the Last major tickmarks of the slider.
		/// </summary>
		/// <remarks>State of the WebSlider control rendered to the browser is not updated after a postback.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DefaultValue("")]
		public string LastTickmarkValueAsString
		{
			get
			{
				return RunBot.GetValue(LastTickmarkValueID, String.Empty);
			}
			set
			{
				RunBot.SetValue(LastTickmarkValueID, value);
			}
		}

		#endregion // LastTickmarkValue

		/// <summary>
		/// Gets or sets the value type of the slider.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(SliderValueType.Double)]
		[LocalizedDescription("LD_WebSlider_P_ValueType")]
		[LocalizedCategory("LC_Behavior")]
		public SliderValueType ValueType
		{
			get
			{
				return (SliderValueType)RunBot.GetValue(ValueTypeID, (int)DefaultValueType);
			}

			set
			{
				SliderValueType oldType = this.ValueType;
				double val1 = double.NaN;
				double val2 = double.NaN;
				double min = double.NaN;
				double max = double.NaN;
				double lt = double.NaN;
				double gt = double.NaN;
				double sm = double.NaN;
				double lg = double.NaN;

				// Only a change to or from DateTime or TimeSpan after init needs conversion.
				// Bounds and ticks are read as doubles under the old type and written back under
				// the new one, so their milliseconds are kept.
				if (_afterInit && oldType != value)
				{
					// 7 = DateTime, 8 = TimeSpan
					if ((int)oldType >= 7 || (int)value >= 7)
					{
						// The values themselves are carried over only in the designer; at runtime
						// they keep their raw milliseconds.
						if (DesignMode)
						{
							val1 = _value1;
							val2 = _value2;
						}
						min = this.MinValueAsDouble;
						max = this.MaxValueAsDouble;
						lt = this.FirstTickmarkValueAsDouble;
						gt = this.LastTickmarkValueAsDouble;

						// Change steps are carried over only when one side is numeric; between
						// DateTime and TimeSpan both types store the steps the same way, as spans.
						if ((int)oldType < 7 || (int)value < 7)
						{
							sm = this.SmallChangeAsDouble;
							lg = this.LargeChangeAsDouble;
						}
					}
				}
				
				// The new type must be stored before anything is written back, since SetStringProp
				// and the AsDouble setters format by the current ValueType.
				RunBot.SetValue(ValueTypeID, (int)value);
				
				if (!double.IsNaN(val1))
				{
					SetStringProp(
						"ValueAsString", 
						val1, 
						true);
				}
				if (!double.IsNaN(val2))
				{
					SetStringProp(
						"SecondaryValueAsString", 
						val2, 
						true);
				}

				if (!double.IsNaN(min))
				{
					MinValueAsDouble = min;
				}
				if (!double.IsNaN(max))
				{
					MaxValueAsDouble = max;
				}
				if (!double.IsNaN(lt))
				{
					FirstTickmarkValueAsDouble = lt;
				}
				if (!double.IsNaN(gt))
				{
					LastTickmarkValueAsDouble = gt;
				}
				if (!double.IsNaN(sm))
				{
					SmallChangeAsDouble = sm;
				}
				if (!double.IsNaN(lg))
				{
					LargeChangeAsDouble = lg;
				}
			}
		}

		/// <summary>
		/// Gets or sets the orientation of the control and effects how the thumbs are dragged within the control; valid values are System.Web.UI.WebControls.Orientation.Horizontal, which displays the slider track and thumbs horizontally as shown below, and System.Web.UI.WebControls.Orientation.Vertical, which displays the slider track and thumbs vertically rotated counterclockwise by 90 degree as shown below.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[NotifyParentProperty(true)]
		[DefaultValue(Orientation.Horizontal)]
		[LocalizedDescription("LD_WebSlider_P_Orientation")]
		public Orientation Orientation
		{
			get
			{
				return (Orientation)RunBot.GetValue(OrientationID, (int)Orientation.Horizontal);
			}
			set
			{
				RunBot.SetValue(OrientationID, (int)value);
			}
		}

		/// <summary>
		/// Gs or sets a value that indicates whether the WebSlider displays two thumbs to indicate a pair of values, also known as a range.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// If false, the slider uses SliderTrackFillValueMode.NoneOrFirst to underfill the track to the left or the start of the track by the currently selected value (i.e. Value), as shown in the images below. 
		/// If true, the slider uses SliderTrackFillValueMode.Range to underfill the track between the left and right or the start and end of the track by the selected pair of values (i.e. Value and SecondaryValue) of the slider, and the value labels will display two values,  the formatted value (for example, "{0}") of the value and the formatted value (for example, "{1}") of the second value, as shown below. You can also display both values on a single label with the label format (the Format property) where "{0}" and "{1}" display the two values. This single label will be above (for the WebSlider control of Horizontal orientation) or to the left (for the WebSlider control of Vertical orientation) of the track.
		/// </p>
		/// <p class="body">
		/// When the ThumbsInteractionMode property of the WebSlider is set to any value other than SliderThumbsInteractionMode.Free, the value set to the SecondaryValue property of the WebSlider must be greater than the value set to the Value property.
		/// </p>
		/// <image src="SliderEnableSecondaryValue.gif"/>
		/// </remarks>
		[LocalizedDescription("LD_WebSlider_P_EnableSecondaryValue")]
		[LocalizedCategory("LC_Behavior")]
		[NotifyParentProperty(true)]
		[DefaultValue(false)]
		public bool EnableSecondaryValue 
		{
			get
			{
				return RunBot.GetValue(EnableSecondaryValueID, false);
			}
			set
			{
				RunBot.SetValue(EnableSecondaryValueID, value);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the plus button and the minus button are displayed at the start and end of the track.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// These buttons increase or decrease the value of the control by the amount defined by the SmallChange property.
		/// </p>
		/// <image src="SliderShowPlusMinusButtons.gif"/>
		/// </remarks>
		[LocalizedDescription("LD_WebSlider_P_ShowPlusMinusButtons")]
		[LocalizedCategory("LC_Appearance")]
		[NotifyParentProperty(true)]
		[DefaultValue(true)]
		public bool ShowPlusMinusButtons
		{
			get
			{
				return RunBot.GetValue(ShowPlusMinusButtonsID, true);
			}
			set
			{
				RunBot.SetValue(ShowPlusMinusButtonsID, value);
			}
		}

		/// <summary>
		/// Gets or sets the user interaction mode of the thumbs.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// If the SecondaryValue property setting of this WebSlider is larger than the Value property setting of this WebSlider; otherwise, an exception will be thrown when the WebSlider control renders to the browser if this property is set to any value other than SliderThumbsInteractionMode.Free, the two thumbs are restricted to be dragged within the range as described by the SliderThumbsInteractionMode values.
		/// </p>
		/// <p class="body">
		/// <em>SliderThumbsInteractionMode.PushPull</em> mode: When one thumb is dragged beyond the range between the other thumb and one of the track ends, the other thumb is pushed to the end of the track that is the direction that the dragged thumb is pointing to. As the dragged thumb continues moving towards this end, the other thumb is affected and pushed beyond the track end until the other thumb is out of sight.
		/// <image src="SliderPushPull.gif"/>
		/// When the dragged thumb starts moving towards the other end of the track, the other thumb is hidden right after the dragged thumb reaches this end of the track. The moving dragged thumb in this case will push another hidden thumb on its way back towards the other end of the track; when this end is reached, the dragged thumb follows the hidden thumb and hides itself in place of the hidden one.
		/// <image src="SliderPushPull2.gif"/>
		/// While the dragged thumb is moving, a snapped thumb can be unsnapped and can go beyond the thumb that the snapped thumb is snapped to; or an unsnapped thumb moving towards another thumb can push another thumb beyond the end of the track, and the pushed one can be snapped on the other thumb.
		/// </p>
		/// <p class="body">
		/// <em>SliderThumbsInteractionMode.PushPullll</em> mode: When the thumb that moves is closer to one end of the track than the other thumb, then the closer thumb is recommended, when the moving thumb pushes the other thumb beyond the end of the track, the other thumb is snapped at the start or end position it reaches of the track depending on which end the pushed thumb is pointing to; when the moving thumb moves towards the other end of the track, the snapped thumb is unsnapped and is dragged along with the moving thumb. When thumbs are dragged towards each other, they are snapped and are dragged along track without hiding either of them.
		/// <image src="SliderPushPull1.gif"/>
		/// <image src="SliderPushPull2.gif"/>
		/// For the WebSlider control of the Horizontal orientation, the ascender of each thumb will vanish when the thumb is pushed beyond the end of the track horizontally. For the WebSlider control of the Vertical orientation, each thumb is oriented for a horizontal view and is half covered by SliderTrack.BackgroundImageUrl, which is rotated counterclockwise by 90 degree. The pushed thumbs are vertically below the track and above the pushing thumbs; the thumb descenders that point to the same direction are overlapped and can't be seen, as shown below in the figure when the second thumb (the thumb with the blue color with thumb descender that partially overlaps the one with green color) is chasing after the first thumb (the thumb with green color), the second thumb pushes the first thumb through the start end of the track and thumb descenders of the second thumb and the first thumb overlap.
		/// <image src="SliderPushPullll2.gif"/>
		/// </p>
		/// <p class="body">
		/// <em>SliderThumbsInteractionMode.Combined</em> mode: This mode is like a hybrid mode of the two thumb interactions modes above. Combined with the interactions of SliderThumbsInteractionMode.PushPull mode, snapping happens only when the non-moving thumb is dragged to one of the track ends, under which circumstance, the moving thumb can turn to be the non-moving thumb.
		/// <image src="SliderPushPull.gif"/>
		/// <image src="SliderPushPull2.gif"/>
		/// </p>
		/// <p class="body">
		/// <em>SliderThumbsInteractionMode.Free</em> mode: With this mode, the WebSlider displays two thumbs to indicate a pair of values, also known as a range, no two thumbs will snap together, even when two thumbs  are equal ("{0}") value and you can use the mouse to press down one of the two thumbs to move (click or double click can also works) in the environment.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_WebSlider_P_ThumbsInteractionMode")]
		[LocalizedCategory("LC_Behavior")]
		[NotifyParentProperty(true)]
		[DefaultValue(DefaultThumbsInteractionMode)]
		public SliderThumbsInteractionMode ThumbsInteractionMode
		{
			get
			{
				return (SliderThumbsInteractionMode)RunBot.GetValue(ThumbsInteractionModeID, (int)DefaultThumbsInteractionMode);
			}
			set
			{
				RunBot.SetValue(ThumbsInteractionModeID, (int)value);
			}
		}

		/// <summary>
		/// Gets or sets the action to take place when users click on the track.
		/// </summary>
		[LocalizedDescription("LD_WebSlider_P_MarginClickAction")]
		[LocalizedCategory("LC_Behavior")]
		[NotifyParentProperty(true)]
		[DefaultValue(DefaultMarginClickAction)]
		public SliderMarginClickAction MarginClickAction
		{
			get
			{
				return (SliderMarginClickAction)RunBot.GetValue(MarginClickActionID, (int)DefaultMarginClickAction);
			}
			set
			{
				RunBot.SetValue(MarginClickActionID, (int)value);
			}
		}

		/// <summary>
		/// Gets or sets the action to take place when users double-click on the track.
		/// </summary>
		[DefaultValue(DefaultMarginDoubleClickAction)]
		[LocalizedDescription("LD_WebSlider_P_MarginDoubleClickAction")]
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Behavior")]
		public SliderMarginClickAction MarginDoubleClickAction
		{
			get
			{
				return (SliderMarginClickAction)RunBot.GetValue(MarginDoubleClickActionID, (int)DefaultMarginDoubleClickAction);
			}
			set
			{
				RunBot.SetValue(MarginDoubleClickActionID, (int)value);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether users can drag thumbs with using SmallChange to adjust the Value (which can be obtained by the ValueAsDouble property) and SecondaryValue (which can be obtained by the SecondaryValueAsDouble property) properties of the WebSlider control.
		/// </summary>
		[LocalizedDescription("LD_WebSlider_P_SnapToSmallChange")]
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Behavior")]
		public bool SnapToSmallChange
		{
			get
			{
				return RunBot.GetValue(SnapToSmallChangeID, false);
			}
			set
			{
				RunBot.SetValue(SnapToSmallChangeID, value);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating wheter the WebSlider control gets the focus when users click on it. 
		/// </summary>
		/// <remarks>
		/// When the WebSlider control is focused, users can use up and right keyboard keys to increase the Value and SecondaryValue properties by the value of the SmallChange property if one thumb is focused, or by the value of the LargeChange property if an end of the track is focused; and use the down and left keyboard keys to decrease the Vlue and SecondaryValue properties similarly.
		/// </remarks>
		[NotifyParentProperty(true)]
		[DefaultValue(true)]
		[LocalizedDescription("LD_WebSlider_P_Focusable")]
		[LocalizedCategory("LC_Behavior")]
		public bool Focusable
		{
			get
			{
				return RunBot.GetValue(FocusableID, true);
			}
			set
			{
				RunBot.SetValue(FocusableID, value);
			}
		}

		/// <summary>
		/// Gets or sets a CSS class name to style the HTML DIV that holds the thumbs of the slider.
		/// </summary>
		/// <remarks>States of the WebSlider control rendered to the browser are not updated after postbacks.</remarks>
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_WebSlider_P_ThumbsHolderCssClass")]
		[LocalizedCategory("LC_Appearance")]
		public string ThumbsHolderCssClass
		{
			get
			{
				return RunBot.GetValue(ThumbsHolderCssClassID, String.Empty);
			}
			set
			{
				RunBot.SetValue(ThumbsHolderCssClassID, value);
			}
		}

		/// <summary>
		/// Gets or sets the alignment of the WebSlider with respect to SliderTickmarks.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(DefaultContentAlignment)]
		[LocalizedDescription("LD_WebSlider_P_ContentAlignment")]
		[LocalizedCategory("LC_Appearance")]
		public SliderContentAlignment ContentAlignment
		{
			get
			{
				return (SliderContentAlignment)RunBot.GetValue(ContentAlignmentID, (int)DefaultContentAlignment);
			}
			set
			{
				RunBot.SetValue(ContentAlignmentID, (int)value);
			}
		}

		/// <summary>
		/// Gets or sets a CSS class name to style the WebSlider.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_WebSlider_P_CssClass")]
		public override string CssClass
		{
			get
			{
				return base.CssClass;
			}
			set
			{
				base.CssClass = value;
			}
		}

		/// <summary>
		/// Gets or sets a CSS class name to style the WebSlider control when indicators of the WebSlider (SliderButton.UpImages, SliderButton.DownImages, SliderThumb.Image are used or track image is not set (SliderTrack.BackgroundImageUrl property of Track) when the mouse is over the WebSlider control.
		/// </summary>
		/// <remarks>
		/// This CSS property applies when WebSlider control is in normal mode, not disabled.
		/// </remarks>
		[LocalizedDescription("LD_WebSlider_P_HoverCssClass")]
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		public string HoverCssClass
		{
			get
			{
				return RunBot.GetValue(HoverCssClassID, String.Empty);
			}
			set
			{
				RunBot.SetValue(HoverCssClassID, value);
			}
		}

		/// <summary>
		/// Gets or sets a CSS class name to style the WebSlider when the control has the focus.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_WebSlider_P_FocusCssClass")]
		public string FocusCssClass
		{
			get
			{
				return RunBot.GetValue(FocusCssClassID, String.Empty);
			}
			set
			{
				RunBot.SetValue(FocusCssClassID, value);
			}
		}

		/// <summary>
		/// Gets or sets a CSS class name used to style the WebSlider when the control is not in normal mode, but in disabled mode.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		[LocalizedDescription("LD_WebSlider_P_DisabledCssClass")]
		[NotifyParentProperty(true)]
		public string DisabledCssClass
		{
			get
			{
				return RunBot.GetValue(DisabledCssClassID, String.Empty);
			}
			set
			{
				RunBot.SetValue(DisabledCssClassID, value);
			}
		}

		/// <summary>
		/// Gets or sets the background color of the WebSlider.
		/// </summary>
		[NotifyParentProperty(true)]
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

		/// <summary>
		/// Gets or sets the border color of the WebSlider.
		/// </summary>
		[NotifyParentProperty(true)]
		public override Color BorderColor
		{
			get
			{
				return base.BorderColor;
			}
			set
			{
				base.BorderColor = value;
			}
		}

		/// <summary>
		/// Gets or sets the border width of the WebSlider.
		/// </summary>
		[NotifyParentProperty(true)]
		public override Unit BorderWidth
		{
			get
			{
				return base.BorderWidth;
			}
			set
			{
				base.BorderWidth = value;
			}
		}

		/// <summary>
		/// Gets or sets the border style of the WebSlider.
		/// </summary>
		[NotifyParentProperty(true)]
		public override BorderStyle BorderStyle
		{
			get
			{
				return base.BorderStyle;
			}
			set
			{
				base.BorderStyle = value;
			}
		}

		/// <summary>
		/// Gets or sets the width of the WebSlider.
		/// </summary>
		[NotifyParentProperty(true)]
		public override Unit Width
		{
			get
			{
				return base.Width;
			}
			set
			{
				base.Width = value;
			}
		}

		/// <summary>
		/// Gets or sets the Height of the WebSlider.
		/// </summary>
		[NotifyParentProperty(true)]
		public override Unit Height
		{
			get
			{
				return base.Height;
			}
			set
			{
				base.Height = value;
			}
		}

		/// <summary>
		/// Gets the ExpandableObject object representing the tickmarks of the WebSlider.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_WebSlider_P_Tickmarks")]
		[TypeConverter(typeof(ExpandableObjectConverter)), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SliderTickmarks Tickmarks
		{
			get
			{
				if (_tickmarks == null)
					_tickmarks = new SliderTickmarks(this, this.IsTrackingViewState);
				return _tickmarks;
			}
		}

		/// <summary>
		/// Determines if the Tickmarks property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeTickmarks()
		{
			return _tickmarks != null && ! _tickmarks.IsEmpty;
		}

		/// <summary>
		/// Resets the Tickmarks property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetTickmarks()
		{
			if (ShouldSerializeTickmarks())
				Tickmarks.Reset();
		}

		/// <summary>
		/// Gets the ExpandableObject object representing the thumb of the WebSlider.
		/// </summary>
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_WebSlider_P_Thumb")]
		public SliderThumb Thumb
		{
			get
			{
				if (_thumb1 == null)
					_thumb1 = new SliderThumb(this.IsTrackingViewState);
				return _thumb1;
			}
		}

		/// <summary>
		/// Determines if the Thumb property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeThumb()
		{
			return _thumb1 != null && ! _thumb1.IsEmpty;
		}

		/// <summary>
		/// Resets the Thumb property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetThumb()
		{
			if (ShouldSerializeThumb())
				Thumb.Reset();
		}

		/// <summary>
		/// Gets the ExpandableObject object representing the second thumb of the WebSlider, which may be used represent the high value of a range if EnableSecondaryValue property is true.
		/// </summary>
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_WebSlider_P_SecondaryThumb")]
		public SliderThumb SecondaryThumb
		{
			get
			{
				if (_thumb2 == null)
					_thumb2 = new SliderThumb(this.IsTrackingViewState);
				return _thumb2;
			}
		}

		/// <summary>
		/// Determines if the SecondaryThumb property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeSecondaryThumb()
		{
			return _thumb2 != null && ! _thumb2.IsEmpty;
		}

		/// <summary>
		/// Resets the SecondaryThumb property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetSecondaryThumb()
		{
			if (ShouldSerializeSecondaryThumb())
				SecondaryThumb.Reset();
		}

		/// <summary>
		/// Gets the ExpandableObject object representing the track of the WebSlider.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter)), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_WebSlider_P_Track")]
		[LocalizedCategory("LC_Appearance")]
		public SliderTrack Track
		{
			get
			{
				if (_track == null)
					_track = new SliderTrack(this.IsTrackingViewState);
				return _track;
			}
		}

		/// <summary>
		/// Determines if the Track property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeTrack()
		{
			return _track != null && ! _track.IsEmpty;
		}

		/// <summary>
		/// Resets the Track property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetTrack()
		{
			if (ShouldSerializeTrack())
				Track.Reset();
		}

		/// <summary>
		/// Gets the ExpandableObject object representing the plus button of the WebSlider.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_WebSlider_P_PlusButton")]
		[TypeConverter(typeof(ExpandableObjectConverter)), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SliderButton PlusButton
		{
			get
			{
				if (_plusButton == null)
					_plusButton = new SliderButton(this.IsTrackingViewState);
				return _plusButton;
			}
		}

		/// <summary>
		/// Determines if the PlusButton property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializePlusButton()
		{
			return _plusButton != null && ! _plusButton.IsEmpty;
		}

		/// <summary>
		/// Resets the PlusButton property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetPlusButton()
		{
			if (ShouldSerializePlusButton())
				PlusButton.Reset();
		}

		/// <summary>
		/// Gets the ExpandableObject object representing the plus button that is at the end of the track of the WebSlider.
		/// </summary>
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[LocalizedDescription("LD_WebSlider_P_MinusButton")]
		[LocalizedCategory("LC_Appearance")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SliderButton MinusButton
		{
			get
			{
				if (_minusButton == null)
					_minusButton = new SliderButton(this.IsTrackingViewState);
				return _minusButton;
			}
		}

		/// <summary>
		/// Determines if the MinusButton property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeMinusButton()
		{
			return _minusButton != null && ! _minusButton.IsEmpty;
		}

		/// <summary>
		/// Resets the MinusButton property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetMinusButton()
		{
			if (ShouldSerializeMinusButton())
				MinusButton.Reset();
		}

		/// <summary>
		/// Gets the ExpandableObject object representing the value label of the WebSlider.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_WebSlider_P_ValueLabel")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedCategory("LC_Appearance")]
		public SliderValueLabel ValueLabel
		{
			get
			{
				if (_valueLabel == null)
					_valueLabel = new SliderValueLabel(this.IsTrackingViewState);
				return _valueLabel;
			}
		}

		/// <summary>
		/// Determines if the ValueLabel property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeValueLabel()
		{
			return _valueLabel != null && ! _valueLabel.IsEmpty;
		}

		/// <summary>
		/// Resets the ValueLabel property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetValueLabel()
		{
			if (ShouldSerializeValueLabel())
				ValueLabel.Reset();
		}

		#region Client-side Event Properties

		/// <summary>
		/// Gets the event handlers for client-side events.
		/// </summary>
		/// <value>
		/// TypeConverter is used to handle persistance at runtime. Although
		/// ExpandableObjectConverter is specified it won't actually expand
		/// as the normal PersistenceMode is bypassed by the ServerTemplateParser
		/// to always perform inner property persistence.
		/// </value>
		[LocalizedDescription("LD_P_ClientEvents"), LocalizedCategory("LC_Behavior")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		public virtual SliderClientEvents ClientEvents
		{
			get { return (SliderClientEvents)GetClientEventsObject(); }
		}

		/// <summary>
		/// Creates the object for handling client-side events.
		/// </summary>
		/// <returns></returns>
		protected override ClientEventsBase CreateClientEvents()
		{
			return new SliderClientEvents(this, this.IsTrackingViewState);
		}

		#endregion // Client-side Event Properties

		#region AutoPostBack Properties

		/// <summary>
		/// Gets a <see cref="SliderAutoPostBackFlags"/> object that contains a flag for each server event that when true will automatically cause your page to perform the postback to the server for the associated <see cref="SliderValueChangedEventArgs"/> and still allow client side code to be executed once the page has been posted back and the event handled.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_WebSlider_P_AutoPostBackFlags")]
		[NotifyParentProperty(true)]
		public SliderAutoPostBackFlags AutoPostBackFlags
		{
			get
			{
				if (_autoPostBackFlags == null)
					_autoPostBackFlags = new SliderAutoPostBackFlags(this.IsTrackingViewState);
				return _autoPostBackFlags;
			}
		}

		/// <summary>
		/// Determines if the AutoPostBackFlags property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeAutoPostBackFlags()
		{
			return _autoPostBackFlags != null && ! _autoPostBackFlags.IsEmpty;
		}

		/// <summary>
		/// Resets the AutoPostBackFlags property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetAutoPostBackFlags()
		{
			if (ShouldSerializeAutoPostBackFlags())
				AutoPostBackFlags.Reset();
		}

		#endregion // AutoPostBack Properties

		#endregion // Properties

		#region Methods

		#region Implementation

		/// <summary>
		/// Creates the RunBot used by the WebSlider control.
		/// </summary>
		protected override RunBot CreateRunBot()
		{
			return new SliderRunBot(this);
		}

		/// <summary>
		/// Creates the renderer used by the WebSlider.
		/// </summary>
		/// <returns></returns>
		protected override RendererBase CreateRenderer()
		{
			return new SliderRenderer();
		}

		/// <summary>
		/// The effective minimum: an explicit MinValue wins, otherwise January 1 of this year in
		/// milliseconds for DateTime, one hour for TimeSpan, else 0.
		/// </summary>
		private double GetMinVal(SliderValueType type)
		{
			double val = (double)DoubleToObject(MinValueAsDouble, false);

			if (! double.IsNaN(val))
				return val;

			if (type == SliderValueType.DateTime)
			{
				DateTime dt = DateTime.Today;
				// Dates are held as whole milliseconds (ticks / 10000) everywhere in this class.
				return new DateTime(dt.Year, 1, 1).Ticks / TimeSpan.TicksPerMillisecond;
			}

			if (type == SliderValueType.TimeSpan)
			{
				return TimeSpan.FromHours(1).Ticks / TimeSpan.TicksPerMillisecond;
			}

			return 0;
		}

		/// <summary>
		/// The effective maximum: an explicit MaxValue wins, otherwise December 31 of this year at
		/// midnight for DateTime, two hours for TimeSpan, else 100.
		/// </summary>
		private double GetMaxVal(SliderValueType type)
		{
			double val = (double)DoubleToObject(MaxValueAsDouble, false);

			if (! double.IsNaN(val))
				return val;

			if (type == SliderValueType.DateTime)
			{
				DateTime dt = DateTime.Today;
				return new DateTime(dt.Year, 12, 31).Ticks / TimeSpan.TicksPerMillisecond;
			}

			if (type == SliderValueType.TimeSpan)
			{
				return TimeSpan.FromHours(2).Ticks / TimeSpan.TicksPerMillisecond;
			}

			return 100;
		}

		/// <summary>
		/// Computes the per-render values (min, max, range, clamped values, percentages, tick
		/// bounds, format strings) once per request; in design mode it recomputes every call
		/// because the flag is never set there, so designer edits show at once.
		/// </summary>
		internal void CalculateRenderValues()
		{
			if (_calculated)
				return;

			if (! DesignMode)
				_calculated = true;

			SliderValueType type = ValueType;
			_min = GetMinVal(type);
			_max = GetMaxVal(type);
			// A MaxValue below MinValue is swapped rather than rejected, so min=100, max=0 renders
			// as 0..100.
			if (_max < _min)
			{
				double temp = _min;
				_min = _max;
				_max = temp;
			}

			// Equal bounds would make the range zero and every percentage a division by zero; at
			// runtime this throws, while the designer widens max by one so the control can still
			// draw.
			if (_min == _max)
			{
				if (!DesignMode)
					throw new InvalidOperationException(
						"The MaxValue=" + _max
						+ " and MinValue=" + _min
						+ " of WebSlider should not have same values.");
				else
					_max += 1;
			}

			_range = _max - _min;
			
			// An unset value starts at the minimum; a set value is clamped into [min, max], so 150
			// on a 0..100 slider renders at 100.
			_val1 = _value1;
			if (double.IsNaN(_val1))
				_val1 = _min;
			else
			{
				if (_val1 < _min)
					_val1 = _min;

				if (_val1 > _max)
					_val1 = _max;
			}
			// Example: min=20, max=70, value=45 gives (45-20)/50*100 = 50 percent.
			_val1Percent = (_val1 - _min) / _range * 100;

			if (_val1Percent > 100)
				_val1Percent = 100;
			if (_val1Percent < 0)
				_val1Percent = 0;

			// With a single value both percentages are equal, so anything reading the second
			// percentage still gets a usable position.
			_val2Percent = _val1Percent;
			bool sec = EnableSecondaryValue;
			if (sec)
			{
				_val2 = _value2;
				// An unset secondary value starts at the maximum, so a new range slider covers the
				// whole track.
				if (double.IsNaN(_val2))
					_val2 = _max;
				else
				{
					if (_val2 < _min)
						_val2 = _min;

					if (_val2 > _max)
						_val2 = _max;
				}
				// Only Free mode lets the thumbs cross; every other mode needs SecondaryValue >=
				// Value once both are clamped, so the order is checked after clamping.
				if (_val2 < _val1 && ThumbsInteractionMode != SliderThumbsInteractionMode.Free)
					throw new Exception("If ThumbsInteractionMode property of WebSlider is not Free, then SecondaryValue [" + _val2 + "] should be larger than Value [" + _val1 +	"]");
				_val2Percent = (_val2 - _min) / _range * 100;

				if (_val2Percent > 100)
					_val2Percent = 100;
				if (_val2Percent < 0)
					_val2Percent = 0;
			}

			_firstTick = FirstTickmarkValueAsDouble;
			_lastTick = LastTickmarkValueAsDouble;

			// Unset tickmark bounds fall back to the slider bounds, and reversed bounds are
			// swapped the same way min and max are.
			if (double.IsNaN(_firstTick))
				_firstTick = _min;
			if (double.IsNaN(_lastTick))
				_lastTick = _max;

			if (_lastTick < _firstTick)
			{
				double t = _firstTick;
				_firstTick = _lastTick;
				_lastTick = t;
			}

			_val1PercentString = PercentToString(_val1Percent);
			_val2PercentString = PercentToString(_val2Percent);

			_thumb1PercentString = _val1PercentString;
			_thumb2PercentString = _val2PercentString;
			// Vertical thumbs are placed from the opposite edge, so the offset is inverted; 30
			// percent becomes 70 percent.
			if (Orientation == Orientation.Vertical)
			{
				_thumb1PercentString = PercentToString(100 - _val1Percent);
				_thumb2PercentString = PercentToString(100 - _val2Percent);
			}

			_twoValueLabels = false;

			// Pipe characters are removed from the label format before it is examined; when the
			// result has no "{0}", a default pattern is picked from the secondary value, label
			// location and fill mode.
			_valueLabelFormatString = ValueLabel.Format.Replace("|", "");
			if (_valueLabelFormatString.IndexOf("{0}") < 0)
			{
				if (sec 
					// Outside
					&& ValueLabel.Location >= SliderValueLabelLocation.LeftOrTop 
					&& Track.FillValueMode != SliderTrackFillValueMode.Range)
					_valueLabelFormatString = "{0}";
				else
					_valueLabelFormatString = 
						sec
						? "{0}:{1}"
						: "{0}";
			}
			// A range whose format has no "{1}" and whose label sits outside the track gets one
			// label per thumb.
			if (sec && _valueLabelFormatString.IndexOf("{1}") < 0
				// Outside
				&& ValueLabel.Location >= SliderValueLabelLocation.LeftOrTop)
				_twoValueLabels = true;

			// One value, or one label per thumb, means each label shows a single value, so "{1}"
			// is removed; when the Format has "{0}" this starts again from the raw Format, so pipes
			// stay in this case, otherwise the default pattern chosen above is kept.
			if (!sec || _twoValueLabels)
				_valueLabelFormatString = (ValueLabel.Format.Replace("|", "").IndexOf("{0}") < 0 ? _valueLabelFormatString : ValueLabel.Format).Replace("{1}", "");

			CalculateValueFormatString();
		}

		/// <summary>
		/// Builds a short code string for how values are formatted; its first character groups the
		/// value types, and callers read the rest.
		/// </summary>
		private void CalculateValueFormatString()
		{
			SliderValueType type = ValueType;

			CultureInfo ci = Thread.CurrentThread == null ? null : Thread.CurrentThread.CurrentCulture;
			string format = null;
			// Value types 0 to 2 keep the culture decimal separator, taking only its first
			// character; a separator that is empty or begins with ':' falls back to '.'.
			if ((int)type <= 2)
			{
				if (ci != null)
				{
					format = ci.NumberFormat.NumberDecimalSeparator;
					if (format == null || format.Length == 0 || format[0] == ':')
						format = null;
					else
						format = "12" + format.Substring(0, 1);
				}
				if (format == null)
					format = "12.";
				_valueFormatString = format;
				return;
			}

			// 7=DateTime, 8=TimeSpan
			if ((int)type < 7)
			{
				// int types
				_valueFormatString = "2";
				return;
			}

			// date/time types
			// calculate the units based on the range
			double range = Get_Range / 1000.0;
			if (type == SliderValueType.DateTime)
			{
				if (range <= 1)
					format = "3f";
				else if (range <= 60)
					format = "3s.f";
				else if (range <= 3600)
					format = "3m:s";
				else if (range <= 24*3600)
					format = "3h:m:s";
				else if (range <= 278400)
					format = "3d h:m";
				else if (range <= 31*24*3600)
					format = "3M/d h";
				else if (range <= 365*24*3600)
					format = "3M/d/y";
				else
					format = "3yy";
				_valueFormatString = format;
				return;
			}

			// TimeSpan ranges use the same second thresholds as dates, minus the month and year
			// steps.
			if (range <= 1)
				format = "41:";
			else if (range <= 60)
				format = "42:";
			else if (range <= 3600)
				format = "43:";
			else if (range <= 278400)
				format = "44:";
			else
				format = "45:";
			// timespan
			_valueFormatString = format;
		}

		/// <summary>
		/// Writes through the property descriptor so the named string property's setter runs and
		/// the value lands in RunBot state as text; keepType decides whether a DateTime value is
		/// stored as a date or as a span.
		/// </summary>
		internal void SetStringProp(string prop, object val, bool keepType)
		{
			TypeDescriptor.GetProperties(this)[prop].SetValue(this, ObjectToString(val, keepType));
		}

		/// <summary>
		/// Uses invariant culture so CSS always gets '.' as the decimal mark; long results keep
		/// only their first 12 characters, so 33.33333333333333 becomes "33.333333333%".
		/// </summary>
		internal string PercentToString(double val)
		{
			string v = val.ToString(CultureInfo.InvariantCulture);
			return (v.Length > 12 ? v.Substring(0, 12) : v) + "%";
		}

		internal double ObjectToDouble(object val)
		{
			return ObjectToDouble(val, ValueType, _afterInit);
		}

		/// <summary>
		/// Maps any supported value to a double: DateTime and TimeSpan become whole milliseconds
		/// (ticks / 10000); null, DateTime.MinValue and TimeSpan.MinValue become NaN.
		/// </summary>
		internal static double ObjectToDouble(object val, SliderValueType type, bool afterInit)
		{
			if (val == null)
				return double.NaN;

			if (val is string)
				val = StringToObject((string)val, type, true, afterInit);

			if (val is DateTime)
			{
				DateTime v = (DateTime)val;
				if (v.Equals(DateTime.MinValue))
					return double.NaN;
				return v.Ticks / TimeSpan.TicksPerMillisecond;
			}
			if (val is TimeSpan)
			{
				TimeSpan t = (TimeSpan)val;
				if (t.Equals(TimeSpan.MinValue))
					return double.NaN;
				return t.Ticks / TimeSpan.TicksPerMillisecond;
			}

			return NumberToDouble(val);
		}

		/// <summary>
		/// Turns the stored double back into the ValueType. With convert false the result stays a
		/// double clamped to the type's range, for callers that only need the number; with convert
		/// true a typed object is built.
		/// </summary>
		internal object DoubleToObject(double val, bool convert)
		{
			SliderValueType type = ValueType;
			if ((int)type == (int)SliderValueType.Double)
				return val;

			bool valIsNaN = double.IsNaN(val);

			if (valIsNaN && ! convert)
				return double.NaN;

			// Sometimes convert is false because the value object does not
			// need to be constructed (e.g. render).
			switch (type)
			{
				case SliderValueType.Float:
					if (valIsNaN)
						return float.NaN;
					if (val > float.MaxValue)
					{
						if (convert)
							return float.MaxValue;
						return (double)float.MaxValue;
					}
					if (val < float.MinValue)
					{
						if (convert)
							return float.MinValue;
						return (double)float.MinValue;
					}
					if (convert)
						return (float)val;
					return val;
				case SliderValueType.Long:
					// For integer types, NaN becomes boxed int 0 instead of a value of the target
					// type.
					if (valIsNaN)
						return 0;
					if (val > long.MaxValue)
					{
						if (convert)
							return long.MaxValue;
						return (double)long.MaxValue;
					}
					if (val < long.MinValue)
					{
						if (convert)
							return long.MinValue;
						return (double)long.MinValue;
					}
					if (convert)
						return (long)val;
					return val;
				case SliderValueType.Int:
					if (valIsNaN)
						return 0;
					if (val > int.MaxValue)
					{
						if (convert)
							return int.MaxValue;
						return (double)int.MaxValue;
					}
					if (val < int.MinValue)
					{
						if (convert)
							return int.MinValue;
						return (double)int.MinValue;
					}
					if (convert)
						return (int)val;
					return val;
				case SliderValueType.Decimal:
					if (valIsNaN)
						return 0;
					if (convert)
						return (decimal)val;
					return val;
				case SliderValueType.Short:
					if (valIsNaN)
						return 0;
					if (val > short.MaxValue)
					{
						if (convert)
							return short.MaxValue;
						return (double)short.MaxValue;
					}
					if (val < short.MinValue)
					{
						if (convert)
							return short.MinValue;
						return (double)short.MinValue;
					}
					if (convert)
						return (short)val;
					return val;
				case SliderValueType.Byte:
					if (valIsNaN)
						return 0;
					if (val > byte.MaxValue)
					{
						if (convert)
							return byte.MaxValue;
						return (double)byte.MaxValue;
					}
					if (val < byte.MinValue)
					{
						if (convert)
							return byte.MinValue;
						return (double)byte.MinValue;
					}
					if (convert)
						return (byte)val;
					return val;
				case SliderValueType.DateTime:
					if (valIsNaN)
						return DateTime.MinValue;
					// Milliseconds are clamped to the DateTime range so the ticks passed to the
					// constructor stay valid.
					if (val < DateTime.MinValue.Ticks / TimeSpan.TicksPerMillisecond)
						val = DateTime.MinValue.Ticks / TimeSpan.TicksPerMillisecond;
					else if (val > DateTime.MaxValue.Ticks / TimeSpan.TicksPerMillisecond)
						val = DateTime.MaxValue.Ticks / TimeSpan.TicksPerMillisecond;
					if (!convert)
						return val;
					return new DateTime((long)val * TimeSpan.TicksPerMillisecond);
				case SliderValueType.TimeSpan:
					if (valIsNaN)
						return TimeSpan.MinValue;
					if (val < TimeSpan.MinValue.Ticks / TimeSpan.TicksPerMillisecond)
						val = TimeSpan.MinValue.Ticks / TimeSpan.TicksPerMillisecond;
					else if (val > TimeSpan.MaxValue.Ticks / TimeSpan.TicksPerMillisecond)
						val = TimeSpan.MaxValue.Ticks / TimeSpan.TicksPerMillisecond;
					if (!convert)
						return val;
					return new TimeSpan((long)val * TimeSpan.TicksPerMillisecond);
			}

			return val;
		}

		private string ObjectToString(object val, bool keepType)
		{
			return ObjectToString(val, ValueType, keepType);
		}

		/// <summary>
		/// Turns a value into the invariant-culture text kept in state. DateTime with keepType
		/// false is stored as a span, which is how change steps on a date slider are kept; null and
		/// unparsable input give an empty string, so the property reads as unset.
		/// </summary>
		private static string ObjectToString(object val, SliderValueType type, bool keepType)
		{
			if (val == null)
				return string.Empty;

			if ((int)type == (int)SliderValueType.DateTime)
			{
				if (keepType)
					return ObjectToDateString(val);
				type = SliderValueType.TimeSpan;
			}
			if ((int)type == (int)SliderValueType.TimeSpan)
			{
				return ObjectToTimeSpanString(val);
			}

			double v = NumberToDouble(val);
			if (double.IsNaN(v))
			{
				if (! (val is string))
					return string.Empty;

				// Text is tried in invariant culture first, then in the current culture, so both
				// "1.5" and a local "1,5" are accepted.
				try
				{
					v = double.Parse((string)val, CultureInfo.InvariantCulture);
				}
				catch (FormatException)
				{
				}
				catch (ArgumentException)
				{
				}
				catch (OverflowException)
				{
				}
				if (double.IsNaN(v))
				{
					try
					{
						v = double.Parse((string)val);
					}
					catch (FormatException)
					{
					}
					catch (ArgumentException)
					{
					}
					catch (OverflowException)
					{
					}
				}
				if (double.IsNaN(v))
					return string.Empty;
			}

			return v.ToString(CultureInfo.InvariantCulture);
		}

		private static string ObjectToTimeSpanString(object val)
		{
			TimeSpan ts = TimeSpan.MinValue;
			if (val is TimeSpan)
			{
				ts = (TimeSpan)val;
			}
			else if (val is string)
			{
				ts = StringToTimeSpan((string)val);
			}
			else
			{
				double d = NumberToDouble(val);
				// Raw numbers are read as milliseconds; values below 1 are treated as unset.
				if (!double.IsNaN(d) && d >= 1)
					ts = new TimeSpan((long)d * TimeSpan.TicksPerMillisecond);
			}
			if (ts.Equals(TimeSpan.MinValue))
				return string.Empty;
			// Always writes the days-first form with three millisecond digits, for example
			// 1.2:03:04.005.
			return 
				string.Format(
					CultureInfo.InvariantCulture,
					"{0}.{1}:{2}:{3}.{4}", 
					ts.Days, 
					ts.Hours, 
					ts.Minutes, 
					ts.Seconds, 
					ts.Milliseconds.ToString("D3", CultureInfo.InvariantCulture));
		}

		private static string ObjectToDateString(object val)
		{
			DateTime date = DateTime.MinValue;
			if (val is DateTime)
			{
				date = (DateTime)val;
			}
			else if (val is string)
			{
				date = StringToDate((string)val);
			}
			else
			{
				double d = NumberToDouble(val);
				// Numbers of 100000 or less are not taken as date milliseconds and give an empty
				// string.
				if (!double.IsNaN(d) && d > 100000)
					date = new DateTime((long)d * TimeSpan.TicksPerMillisecond);
			}
			if (date.Equals(DateTime.MinValue))
				return string.Empty;
			// The invariant pattern reads back through StringToDate's split path, since '-' comes
			// before ':'.
			return date.ToString("yyyy-M-d H:m:s.fff", CultureInfo.InvariantCulture);
		}

		internal object StringToObject(string val, bool keepType)
		{
			return StringToObject(val, ValueType, keepType, _afterInit);
		}

		/// <summary>
		/// Unlike ObjectToString, text that will not parse throws FormatException; empty text gives
		/// NaN or the type's zero. Integer types clamp to their range, then truncate.
		/// </summary>
		private static object StringToObject(string val, SliderValueType type, bool keepType, bool afterInit)
		{
			if ((int)type == (int)SliderValueType.DateTime)
			{
				if (keepType)
					return StringToDate(val);
				type = SliderValueType.TimeSpan;
			}
			if ((int)type == (int)SliderValueType.TimeSpan)
			{
				return StringToTimeSpan(val);
			}

			double v = double.NaN;
			if (val != null && val.Length > 0)
			{
				try
				{
					v = double.Parse(val, CultureInfo.InvariantCulture);
				}
				catch (FormatException)
				{
				}
				catch (ArgumentException)
				{
				}
				catch (OverflowException)
				{
				}
				if (double.IsNaN(v))
				{
					try
					{
						v = double.Parse(val);
					}
					catch (FormatException)
					{
					}
					catch (ArgumentException)
					{
					}
					catch (OverflowException)
					{
					}
				}
				if (double.IsNaN(v))
					throw new FormatException("Failure to convert string value \"" + val + "\" to numeric object.");
			}

			if ((int)type == (int)SliderValueType.Double)
				return v;

			bool valIsNaN = double.IsNaN(v);

			switch (type)
			{
				case SliderValueType.Float:
					if (valIsNaN)
						return float.NaN;
					if (v > float.MaxValue)
						return float.MaxValue;
					if (v < float.MinValue)
						return float.MinValue;
					return (float)v;
				case SliderValueType.Long:
					if (valIsNaN)
						return 0;
					if (v > long.MaxValue)
						return long.MaxValue;
					if (v < long.MinValue)
						return long.MinValue;
					return (long)v;
				case SliderValueType.Int:
					if (valIsNaN)
						return 0;
					if (v > int.MaxValue)
						return int.MaxValue;
					if (v < int.MinValue)
						return int.MinValue;
					return (int)v;
				case SliderValueType.Decimal:
					if (valIsNaN)
						return 0;
					return (decimal)v;
				case SliderValueType.Short:
					if (valIsNaN)
						return 0;
					if (v > short.MaxValue)
						return short.MaxValue;
					if (v < short.MinValue)
						return short.MinValue;
					return (short)v;
				case SliderValueType.Byte:
					if (valIsNaN)
						return 0;
					if (v > byte.MaxValue)
						return byte.MaxValue;
					if (v < byte.MinValue)
						return byte.MinValue;
					return (byte)v;
			}

			return v;
		}

		private static DateTime StringToDate(string val)
		{
			if (val == null || val.Length == 0)
				return DateTime.MinValue;

			// A '-' after any ':' (or with no ':') sends the text through the split parser.
			// Missing year, month or day parts default to now, and missing time parts to zero.
			if (val.IndexOf('-') > val.IndexOf(':'))
			{
				try
				{
					string[] pieces = val.Split('-', ' ', ':', '.', '/');
					DateTime now = DateTime.Now;
					int[] nums = new int[] { now.Year, now.Month, now.Day, 0, 0, 0, 0 };
					int j = 0;
					for (int i = 0; i < pieces.Length; i++)
					{
						// Pieces that are empty or do not start with a digit are skipped and shift
						// later pieces down, so "2008-Jan-5" fills only the year and then the day
						// into the month slot.
						if (pieces[i].Length == 0 || ! char.IsDigit(pieces[i][0]))
							j++;
						else
							nums[i - j] = int.Parse(pieces[i], CultureInfo.InvariantCulture);
					}
					// A year of one or two digits under 37 becomes 20xx, so "08-3-1" means
					// 2008-3-1.
					if (nums[0] < 37 && pieces[0].Length < 3)
						nums[0] += 2000;
					// A month above 12 with a day that could be a month is read as year-day-month
					// and swapped: "2008-25-3" becomes March 25.
					if (nums[1] > 12 && nums[2] < 13)
					{
						j = nums[1];
						nums[1] = nums[2];
						nums[2] = j;
					}
					return new DateTime(nums[0], nums[1], nums[2], nums[3], nums[4], nums[5], nums[6]);
				}
				catch (FormatException)
				{
				}
				catch (ArgumentException)
				{
				}
				catch (OverflowException)
				{
				}
			}
			// Errors from the split path fall through to DateTime.Parse, first invariant then
			// current culture, and finally to a plain millisecond number.
			try
			{
				return DateTime.Parse(val, CultureInfo.InvariantCulture);
			}
			catch (FormatException)
			{
			}
			try
			{
				return DateTime.Parse(val);
			}
			catch (FormatException)
			{
			}
			double dt = (double)StringToObject(val, SliderValueType.Double, false, true);
			if (double.IsNaN(dt))
				throw new FormatException("Failure to convert string value \"" + val + "\" to DateTime.");
			return new DateTime((long)dt * TimeSpan.TicksPerMillisecond);
		}

		private static TimeSpan StringToTimeSpan(string val)
		{
			if (val == null || val.Length == 0)
				return TimeSpan.MinValue;
			try
			{
				// TimeSpan.Parse runs with the current culture; if it fails, the text is read as a
				// millisecond number.
				return TimeSpan.Parse(val);
			}
			catch (FormatException)
			{
			}
			double ts = (double)StringToObject(val, SliderValueType.Double, false, true);
			if (double.IsNaN(ts))
				throw new FormatException("Failure to convert string value \"" + val + "\" to TimeSpan.");
			return new TimeSpan((long)ts * TimeSpan.TicksPerMillisecond);
		}

		internal double StringToDouble(string val, bool keepType)
		{
			return StringToDouble(val, ValueType, keepType, _afterInit);
		}

		/// <summary>
		/// Trims first, so whitespace-only text counts as unset and gives NaN. DateTime with
		/// keepType false is parsed as a span, matching how ObjectToString stores change steps.
		/// </summary>
		internal static double StringToDouble(string val, SliderValueType type, bool keepType, bool afterInit)
		{
			if (val != null)
				val = val.Trim();

			int len = val == null ? 0 : val.Length;
			if (len == 0)
				return double.NaN;

			if ((int)type == (int)SliderValueType.DateTime)
			{
				if (keepType)
				{
					DateTime date = StringToDate(val);
					if (date.Equals(DateTime.MinValue))
						return double.NaN;
					return date.Ticks / TimeSpan.TicksPerMillisecond;
				}
				type = SliderValueType.TimeSpan;
			}
			if ((int)type == (int)SliderValueType.TimeSpan)
			{
				TimeSpan ts = StringToTimeSpan(val);
				if (ts.Equals(TimeSpan.MinValue))
					return double.NaN;
				return ts.Ticks / TimeSpan.TicksPerMillisecond;
			}
			return (double)StringToObject(val, SliderValueType.Double, false, afterInit);
		}

		private static double NumberToDouble(object val)
		{
			if (val is double)
				return (double)val;
			if (val is float)
				return (float)val;
			if (val is long)
				return (long)val;
			if (val is int)
				return (int)val;
			if (val is short)
				return (short)val;
			if (val is byte)
				return (byte)val;
			if (val is decimal)
				return Decimal.ToDouble((decimal)val);
			return double.NaN;
		}

		#endregion // Implementation

		#region User Methods

		/// <summary>
		/// Gets the minimum value of the slider.
		/// </summary>
		internal double Get_Min
		{
			get { return _min; }
		}

		/// <summary>
		/// Gets the maximum value of the slider.
		/// </summary>
		internal double Get_Max
		{
			get { return _max; }
		}

		/// <summary>
		/// Gets the value of the maximum value of the slider minus the minimum value of the slider.
		/// </summary>
		internal double Get_Range
		{
			get { return _range; }
		}

		/// <summary>
		/// Gets the value of the slider.
		/// </summary>
		internal double Get_Value1
		{
			get { return _val1; }
		}

		/// <summary>
		/// Gets the secondary value of the slider.
		/// </summary>
		internal double Get_Value2
		{
			get { return _val2; }
		}

		/// <summary>
		/// Gets the percentage of the numeric value of the ValueAsDouble property minus the numeric value of the MinValue property, to the numeric value of the MaxValue property minus the numeric value of the MinValue property.
		/// </summary>
		internal double Get_Value1Percent
		{
			get { return _val1Percent; }
		}

		/// <summary>
		/// Gets the percentage of the numeric value of the SecondaryValue property minus the numeric value of the MinValue property, to the numeric value of the MaxValue property minus the numeric value of the MinValue property.
		/// </summary>
		internal double Get_Value2Percent
		{
			get { return _val2Percent; }
		}

		/// <summary>
		/// Gets the property getter for the Get_Value1Percent property determining the value of the slider.
		/// </summary>
		internal string Get_Value1PercentString
		{
			get { return _val1PercentString; }
		}

		/// <summary>
		/// Gets the property getter for the Get_Value2Percent property determining the secondary value of the slider.
		/// </summary>
		internal string Get_Value2PercentString
		{
			get { return _val2PercentString; }
		}

		/// <summary>
		/// Gets the offset string for the location (either left for a horizontal slider or bottom for a vertical slider) of the thumb that represents the value of the slider in percentage style of the track length, considering orientation or direction.
		/// </summary>
		internal string Get_Thumb1PercentString
		{
			get { return _thumb1PercentString; }
		}

		/// <summary>
		/// Gets the offset string for the location (either left for a horizontal slider or bottom for a vertical slider) of the thumb that represents the second value of the slider in percentage style of the track length, considering orientation or direction.
		/// </summary>
		internal string Get_Thumb2PercentString
		{
			get { return _thumb2PercentString; }
		}

		/// <summary>
		/// Gets the value of the first major tickmarks of the slider.
		/// </summary>
		internal double Get_FirstTick
		{
			get { return _firstTick; }
		}

		/// <summary>
		/// Gets the value of the last major tickmarks of the slider.
		/// </summary>
		internal double Get_LastTick
		{
			get { return _lastTick; }
		}

		/// <summary>
		/// Gets the value of the large change of the slider.
		/// </summary>
		internal double Get_LargeChange
		{
			get
			{
				double lg = LargeChangeAsDouble;
				if (!double.IsNaN(lg))
					return lg;
				// An unset LargeChange is a tenth of the range, so 0..100 steps by 10. This reads
				// _min and _max, so it is only valid after CalculateRenderValues.
				return (_max - _min) / 10;
			}
		}

		/// <summary>
		/// Gets the property getter for the small change of the slider.
		/// </summary>
		internal double Get_SmallChange
		{
			get
			{
				double sm = SmallChangeAsDouble;
				if (!double.IsNaN(sm))
					return sm;
				// An unset SmallChange is a fiftieth of the range, so 0..100 steps by 2.
				return (_max - _min) / 50;
			}
		}

		/// <summary>
		/// Gets the value label format string.
		/// </summary>
		internal string Get_ValueLabelFormatString
		{
			get { return _valueLabelFormatString; }
		}
		
		/// <summary>
		/// Gets the value number format string.
		/// </summary>
		internal string Get_ValueFormatString
		{
			get { return _valueFormatString; }
		}

		/// <summary>
		/// Gets a value indicating whether two value labels are rendered for the two thumbs of the slider.
		/// </summary>
		internal bool Get_TwoValueLabels
		{
			get { return _twoValueLabels; }
		}

		/// <summary>
		/// One event-args object is reused for every tickmark to avoid allocating per label;
		/// handlers must not keep a reference to it after returning.
		/// </summary>
		internal string GetTickmarkLabel(object value, string label, double percent, int id, bool leftTop)
		{
			if (_labelFormatter == null)
				_labelFormatter = new SliderFormatTickmarkLabelEventArgs();

			_labelFormatter.Initialize(value, label, percent, id, leftTop);

			OnFormatTickmarkLabel(_labelFormatter);
			return _labelFormatter.Label;
		}

		#region Save/Load Additional Viewstate

		/// <summary>
		/// Save the Additional Viewstate
		/// </summary>
		protected override object SaveAdditionalViewState()
		{
			bool state = false;
			// Slot order fixes which sub-object each entry belongs to, and LoadAdditionalViewState
			// reads the same order; change both together.
			object[] savedState = new object[8];

			if (_plusButton != null)
				if ((savedState[0] = ((IStateManager) _plusButton).SaveViewState()) != null)
					state = true;

			if (_minusButton != null)
				if ((savedState[1] = ((IStateManager) _minusButton).SaveViewState()) != null)
					state = true;

			if (_thumb1 != null)
				if ((savedState[2] = ((IStateManager) _thumb1).SaveViewState()) != null)
					state = true;

			if (_thumb2 != null)
				if ((savedState[3] = ((IStateManager) _thumb2).SaveViewState()) != null)
					state = true;

			if (_track != null)
				if ((savedState[4] = ((IStateManager) _track).SaveViewState()) != null)
					state = true;

			if (_tickmarks != null)
				if ((savedState[5] = ((IStateManager) _tickmarks).SaveViewState()) != null)
					state = true;

			if (_valueLabel != null)
				if ((savedState[6] = ((IStateManager) _valueLabel).SaveViewState()) != null)
					state = true;

			if (_autoPostBackFlags != null)
				if ((savedState[7] = ((IStateManager) _autoPostBackFlags).SaveViewState()) != null)
					state = true;
			
			// Returning null when no child saved anything keeps view state empty for an untouched
			// control.
			if (! state)
				return null;

			return savedState;
		}

		/// <summary>
		/// Loads the Additional Viewstate
		/// </summary>
		protected override void LoadAdditionalViewState(object savedState)
		{
			object[] myState = savedState as object[];

			// Fewer than eight slots is taken as a foreign shape and ignored rather than loaded
			// partly.
			if (myState == null || myState.Length < 8)
				return;

			if (myState[0] != null)
				((IStateManager) PlusButton).LoadViewState(myState[0]);

			if (myState[1] != null)
				((IStateManager) MinusButton).LoadViewState(myState[1]);

			if (myState[2] != null)
				((IStateManager) Thumb).LoadViewState(myState[2]);

			if (myState[3] != null)
				((IStateManager) SecondaryThumb).LoadViewState(myState[3]);

			if (myState[4] != null)
				((IStateManager) Track).LoadViewState(myState[4]);

			if (myState[5] != null)
				((IStateManager) Tickmarks).LoadViewState(myState[5]);

			if (myState[6] != null)
				((IStateManager) ValueLabel).LoadViewState(myState[6]);

			if (myState[7] != null)
				((IStateManager) AutoPostBackFlags).LoadViewState(myState[7]);
		}

		/// <summary>
		/// Tracks the ViewState
		/// </summary>
		protected override void TrackViewState()
		{
			// Every child is created and tracked here, so later changes to any child are recorded
			// in view state.
			base.TrackViewState();

			((IStateManager) PlusButton).TrackViewState();

			((IStateManager) MinusButton).TrackViewState();

			((IStateManager) Thumb).TrackViewState();

			((IStateManager) SecondaryThumb).TrackViewState();

			((IStateManager) Track).TrackViewState();

			((IStateManager) Tickmarks).TrackViewState();

			((IStateManager) ValueLabel).TrackViewState();

			((IStateManager) AutoPostBackFlags).TrackViewState();
		}

		#endregion // Save/Load Additional Viewstate

		#endregion // User Methods

		#region Server Events

		internal const string ServerEvent_ValueChanged = "ValueChanged";

		internal const string ServerEvent_FormatTickmarkLabel = "FormatTickmarkLabel";
		
		/// <summary>
		/// Occurs when an tickmark label of the WebSlider needs the proper formatting. And you need to perform server-side logic to get a custom string label for the given tickmark.
		/// </summary>
		[LocalizedDescription("LD_WebSlider_E_FormatTickmarkLabel")]
		public event SliderFormatTickmarkLabelEventHandler FormatTickmarkLabel
		{
			add
			{
				Events.AddHandler(ServerEvent_FormatTickmarkLabel, value);
			}
			remove
			{
				Events.RemoveHandler(ServerEvent_FormatTickmarkLabel, value);
			}
		}
		
		/// <summary>
		/// Occurs when the new value of the WebSlider is posted back to the server.
		/// </summary>
		[LocalizedDescription("LD_WebSlider_E_ValueChanged")]
		public event SliderValueChangedEventHandler ValueChanged
		{
			add
			{
				Events.AddHandler(ServerEvent_ValueChanged, value);
			}
			remove
			{
				Events.RemoveHandler(ServerEvent_ValueChanged, value);
			}
		}

		/// <summary>
		/// Raises the ValueChanged event.
		/// </summary>
		/// <param name="e"></param>
		protected internal virtual void OnValueChanged(SliderValueChangedEventArgs e)
		{
			SliderValueChangedEventHandler h = Events[ServerEvent_ValueChanged] as SliderValueChangedEventHandler;
			if (h != null)
				h( this, e);
		}

		/// <summary>
		/// Raises the FormatTickmarkLabel event.
		/// </summary>
		/// <param name="e"></param>
		protected internal virtual void OnFormatTickmarkLabel(SliderFormatTickmarkLabelEventArgs e)
		{
			SliderFormatTickmarkLabelEventHandler h = Events[ServerEvent_FormatTickmarkLabel] as SliderFormatTickmarkLabelEventHandler;
			if (h != null)
				h( this, e);
		}

		#endregion

		#region Event Handling

		/// <summary>
		/// Called when the control is initialized.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);

			// _afterInit is passed into the string conversions, and the ValueType setter carries
			// values across a type change only after init, so markup order during parsing does not
			// reinterpret values.
			_afterInit = true;
			// The values live in control state, so they survive postbacks even when view state is
			// disabled.
			if (Page != null && !DesignMode)
				Page.RegisterRequiresControlState(this);
		}

		/// <summary>
		/// Load the saved state.
		/// </summary>
		/// <param name="savedState"></param>
		protected override void LoadControlState(object savedState)
		{
			object[] myState = savedState as object[];

			if (myState == null || myState.Length < 2)
				return;

			// Only doubles are accepted; anything else leaves the current value as it is.
			if (myState[0] is double)
				_value1 = (double)myState[0];
			if (myState[1] is double)
				_value2 = (double)myState[1];
		}

		/// <summary>
		/// Implemented by inheritors to save any state that they have that is currently not part
		/// of view state.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This method is invoked after the <see cref="OnPreRender"/> stage.
		/// </p>
		/// </remarks>
		/// <returns>A state object that <see cref="LoadControlState"/> can restore at a later time.</returns>
		protected override object SaveControlState()
		{
			// Saves the clamped values from CalculateRenderValues instead of the raw fields, so an
			// out-of-range value comes back from a postback clamped; an unset secondary value
			// comes back as the maximum if secondary values are on.
			CalculateRenderValues();
			return new object[] { _val1, EnableSecondaryValue ? _val2 : _value2 };
		}

		#endregion // Event Handling
		#endregion // Methods
	}
}
