/*
 * Bridges a slider control and its client script. SaveClientProperties turns the slider's settings
 * into three pipe-delimited strings ("prop", "css" and "img"), and the client reads these by
 * position. On postback, HandleOnInit saves the posted field named ClientID + ":i" into
 * _clientData. HandleLoadPostData then passes that string to LoadAdditionalClientState, which
 * applies the posted values and enabled flags and adds ValueChanged entries to EventList.
 * RaisePostDataChangedEvent fires those entries afterwards, so values are applied before any
 * handler runs. AppStyleInfo describes the CSS roles under the "igsli_" prefix, which is the same
 * prefix the default image file names use.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Security.Permissions;
using System.Collections.Specialized;
using System.Text;
using System.Globalization;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.AppStyling;

namespace Infragistics.Web.UI.EditorControls
{
	#region SliderRunBot Class
	internal class SliderRunBot : RunBot
	{
		// Element's state images
		internal const string DefaultThumbHorizImage = "igsli_ThumbH.gif";
		internal const string DefaultThumbHoverHorizImage = "igsli_ThumbHoverH.gif";
		internal const string DefaultThumbPressedHorizImage = "igsli_ThumbPressH.gif";
		internal const string DefaultThumbFocusHorizImage = "igsli_ThumbFocusH.gif";
		internal const string DefaultThumbDisabledHorizImage = "igsli_ThumbDisableH.gif";
 
		internal const string DefaultThumbVertImage = "igsli_ThumbV.gif";
		internal const string DefaultThumbHoverVertImage = "igsli_ThumbHoverV.gif";
		internal const string DefaultThumbPressedVertImage = "igsli_ThumbPressV.gif";
		internal const string DefaultThumbFocusVertImage = "igsli_ThumbFocusV.gif";
		internal const string DefaultThumbDisabledVertImage = "igsli_ThumbDisableV.gif";

		internal const string DefaultMinusHorizImage = "igsli_MinusH.gif";
		internal const string DefaultMinusHoverHorizImage = "igsli_MinusHoverH.gif";
		internal const string DefaultMinusFocusHorizImage = "igsli_MinusFocusH.gif";
		internal const string DefaultMinusPressedHorizImage = "igsli_MinusPressH.gif";
		internal const string DefaultMinusDisabledHorizImage = "igsli_MinusDisableH.gif";
		internal const string DefaultPlusHorizImage = "igsli_PlusH.gif";
		internal const string DefaultPlusHoverHorizImage = "igsli_PlusHoverH.gif";
		internal const string DefaultPlusFocusHorizImage = "igsli_PlusFocusH.gif";
		internal const string DefaultPlusPressedHorizImage = "igsli_PlusPressH.gif";
		internal const string DefaultPlusDisabledHorizImage = "igsli_PlusDisableH.gif";

		internal const string DefaultMinusVertImage = "igsli_MinusV.gif";
		internal const string DefaultMinusHoverVertImage = "igsli_MinusHoverV.gif";
		internal const string DefaultMinusFocusVertImage = "igsli_MinusFocusV.gif";
		internal const string DefaultMinusPressedVertImage = "igsli_MinusPressV.gif";
		internal const string DefaultMinusDisabledVertImage = "igsli_MinusDisableV.gif";
		internal const string DefaultPlusVertImage = "igsli_PlusV.gif";
		internal const string DefaultPlusHoverVertImage = "igsli_PlusHoverV.gif";
		internal const string DefaultPlusFocusVertImage = "igsli_PlusFocusV.gif";
		internal const string DefaultPlusPressedVertImage = "igsli_PlusPressV.gif";
		internal const string DefaultPlusDisabledVertImage = "igsli_PlusDisableV.gif";

		// Default button alt-texts to enhance accessibility
		internal const string DefaultThumbAlt = "Value Indicator";
		internal const string DefaultSecondaryThumbAlt = "Secondary Value Indicator";
		internal const string DefaultMinusAlt = "Decrement Value";
		internal const string DefaultPlusAlt = "Increment Value";

		// rounded track images
		private const string DefaultRoundedCornersHorizontalImage	= "igsli_CornersH.gif";
		private const string DefaultRoundedFillHorizontalImage		= "igsli_FillH.gif";
		private const string DefaultRoundedCornersVerticalImage		= "igsli_CornersV.gif";
		private const string DefaultRoundedFillVerticalImage		= "igsli_FillV.gif";
		
		/// <summary>
		/// Set by an as-cast in the constructor, so it is null when the control passed in is not a
		/// WebSlider.
		/// </summary>
		private WebSlider _slider;
		/// <summary>
		/// Holds the raw posted client string from HandleOnInit until LoadAdditionalClientState
		/// parses it and sets this back to null.
		/// </summary>
		private string _clientData;
		
		public SliderRunBot(IControlMain iControlMain)
			: base(iControlMain)
		{
			_slider = iControlMain as WebSlider;
		}

		protected internal override void PopulateScriptDescriptor(ScriptBehaviorDescriptor descriptor)
		{
			base.PopulateScriptDescriptor(descriptor);
			// The client script uses this name and type to create its object for the control.
			descriptor.Name = "ControlBehavior";

			descriptor.Type = "Infragistics.Web.UI.WebSlider";
		}

		protected override void RegisterScripts(List<ScriptReference> scriptReferences)
		{
			string sAssembly = this.GetType().Assembly.FullName;

			ScriptReference reference = new ScriptReference();
			reference.Assembly = sAssembly;
			// Picks one of two embedded script resource names, depending on
			// FrameworkAssemblyRef.IsDebug.
			reference.Name = FrameworkAssemblyRef.IsDebug
				? "Infragistics.Web.UI.EditorControls.WebSlider.js.igSlider.js"
				: "Infragistics.Web.UI.EditorControls.WebSlider.js_obf.igSlider.js";
			scriptReferences.Add(reference);
		}

		protected override void SaveClientProperties()
		{
			// Runs before any of the Get_ properties below are read.
			_slider.CalculateRenderValues();
			// Chooses between the V and H default image file names throughout this method.
			bool isVert = (_slider.Orientation == Orientation.Vertical);
			SliderTickmarks ticks = _slider.Tickmarks;
			string path;

			// PROPERTY
			StringBuilder sb = new StringBuilder();
			// The first digit is 2 when there is no secondary value; otherwise it is the integer
			// value of ThumbsInteractionMode. The flags up to the orientation are appended with no
			// separator, so the client reads them by character position, and a value of 10 or more
			// would shift every later digit.
			int mode = 2;
			if (_slider.EnableSecondaryValue)
			{
				mode = (int)_slider.ThumbsInteractionMode;
			}
			sb.Append(mode.ToString(CultureInfo.InvariantCulture));

			sb.Append(((int)_slider.Track.ClickAction).ToString(CultureInfo.InvariantCulture));
			sb.Append(((int) ticks.TickmarkClickAction).ToString(CultureInfo.InvariantCulture));
			sb.Append(((int) ticks.LabelClickAction).ToString(CultureInfo.InvariantCulture));
			sb.Append(((int) _slider.MarginClickAction).ToString(CultureInfo.InvariantCulture));
			
			sb.Append(((int) _slider.Track.DoubleClickAction).ToString(CultureInfo.InvariantCulture));
			sb.Append(((int) ticks.TickmarkDoubleClickAction).ToString(CultureInfo.InvariantCulture));
			sb.Append(((int) ticks.LabelDoubleClickAction).ToString(CultureInfo.InvariantCulture));
			sb.Append(((int) _slider.MarginDoubleClickAction).ToString(CultureInfo.InvariantCulture));

			// Integer division groups the locations: locations 0 to 2 write 0, and 3 to 5 write 1.
			// For example, location 4 writes 1, which matches the ">= 3" float check further down.
			sb.Append(((int) _slider.ValueLabel.Location / 3).ToString(CultureInfo.InvariantCulture));

			sb.Append(((int)_slider.Orientation).ToString(CultureInfo.InvariantCulture));

			// Pipe-separated fields begin here: the two percentages, then min, max, small change
			// and large change.
			sb.Append('|').Append(_slider.Get_Value1Percent.ToString(CultureInfo.InvariantCulture));
			sb.Append('|').Append(_slider.Get_Value2Percent.ToString(CultureInfo.InvariantCulture));

			sb.Append('|');
			sb.Append(_slider.Get_Min.ToString(CultureInfo.InvariantCulture)).Append('|');
			sb.Append(_slider.Get_Max.ToString(CultureInfo.InvariantCulture)).Append('|');
			sb.Append(_slider.Get_SmallChange.ToString(CultureInfo.InvariantCulture)).Append('|');
			sb.Append(_slider.Get_LargeChange.ToString(CultureInfo.InvariantCulture)).Append('|');

			sb.Append(_slider.Focusable ? '1' : '0').Append('|');

			// bit mask of enabled states: first for the thumb, the second - secondaryThumb, third - widget
			sb.Append(_slider.Thumb.Enabled? '1':'0').Append(_slider.SecondaryThumb.Enabled? '1':'0');
			sb.Append(_slider.Enabled? '1':'0').Append('|');

			sb.Append((int)_slider.ContentAlignment).Append('|');
			sb.Append(_slider.SnapToSmallChange? '1':'0').Append('|');

			// special flag for the case when track has coloured bits from top and bottom of the widget
			sb.Append(_slider.Track.FillValueMode == SliderTrackFillValueMode.Range 
				&& _slider.EnableSecondaryValue? '1':'0').Append('|');

			sb.Append(_slider.Get_ValueFormatString).Append('|');
			sb.Append(_slider.Get_ValueLabelFormatString).Append('|');
			
			// for dates this is the Min value of the slider split into its date parts
			if (_slider.ValueType == SliderValueType.DateTime)
			{
				// Get_Min is treated as milliseconds and converted to ticks. The month is written
				// zero-based. For example, a Get_Min of 86400000 gives 0001-01-02 and writes
				// "1-0-2-0-0-0-0".
				DateTime dt = new DateTime((long)_slider.Get_Min * TimeSpan.TicksPerMillisecond);
				sb.Append(dt.Year).Append('-').Append(dt.Month - 1).Append('-').Append(dt.Day).Append('-')
					.Append(dt.Hour).Append('-').Append(dt.Minute).Append('-').Append(dt.Second).Append('-')
					.Append(dt.Millisecond);
			}

			WriteClientOnlyProperty("prop", sb.ToString());
			// Clears the builder so it can be reused for the css string.
			sb.Length = 0;

			// When the value label floats (location 3 or above), its hover class comes first, with
			// no numeric key in front of it.
			if ((int)_slider.ValueLabel.Location >= 3)
			{
				// alow the float css to be from theme or to be set
				sb.Append(StyleBot.GetCssClassAttribute(_slider.ValueLabel.FloatHoverCssClass, 
					 (int)SliderRoles.ValueLabelFloatHover));
			}

			this.WriteStateCsses(sb, StyleBot);

			if (sb.Length > 0)
				WriteClientOnlyProperty("css", sb.ToString());

			// IMAGES this should go after the css registration because of the ResolveImageUrl method 
			sb.Length = 0;

			// The img string begins with an empty field. If the buttons are hidden, nine more
			// pipes follow, for ten pipes in total. If they are shown, there is 1 pipe, 4 minus
			// entries each ending in a pipe, 1 pipe and 4 plus entries, which is also ten pipes.
			// Either way the thumb fields that follow land at the same positions.
			sb.Append('|');

			#region Plus Minus buttons

			SliderButton b;
			if (!_slider.ShowPlusMinusButtons)
			{
				// no need to try to resolve the images they will not be shown anyway
				sb.Append(@"|||||||||");
			}
			else
			{
				b = _slider.MinusButton;

				// Only the hover, focus, pressed and disabled images are sent. An empty URL falls
				// back to the default file for the current orientation.
				path = b.HoverImageUrl;
				if (path.Length == 0)
				{
					path = isVert ? DefaultMinusHoverVertImage : DefaultMinusHoverHorizImage;
				}
				sb.Append(StyleBot.ResolveImageUrl(path, true));
				sb.Append('|');
				
				path = b.FocusImageUrl;
				if (path.Length == 0)
				{
					path = isVert ? DefaultMinusFocusVertImage : DefaultMinusFocusHorizImage;
				}
				sb.Append(StyleBot.ResolveImageUrl(path, true));
				sb.Append('|');
				
				path = b.PressedImageUrl;
				if (path.Length == 0)
				{
					path = isVert ? DefaultMinusPressedVertImage : DefaultMinusPressedHorizImage;
				}
				sb.Append(StyleBot.ResolveImageUrl(path, true));
				sb.Append('|');
				
				path = b.DisabledImageUrl;
				if (path.Length == 0)
				{
					path = isVert ? DefaultMinusDisabledVertImage : DefaultMinusDisabledHorizImage;
				}
				sb.Append(StyleBot.ResolveImageUrl(path, true));
				sb.Append('|');

				b = _slider.PlusButton;
				
				// An empty field separates the minus group from the plus group.
				sb.Append('|');

				path = b.HoverImageUrl;
				if (path.Length == 0)
				{
					path = isVert ? DefaultPlusHoverVertImage : DefaultPlusHoverHorizImage;
				}
				sb.Append(StyleBot.ResolveImageUrl(path, true));
				sb.Append('|');

				path = b.FocusImageUrl;
				if (path.Length == 0)
				{
					path = isVert ? DefaultPlusFocusVertImage : DefaultPlusFocusHorizImage;
				}
				sb.Append(StyleBot.ResolveImageUrl(path, true));
				sb.Append('|');

				path = b.PressedImageUrl;
				if (path.Length == 0)
				{
					path = isVert ? DefaultPlusPressedVertImage : DefaultPlusPressedHorizImage;
				}
				sb.Append(StyleBot.ResolveImageUrl(path, true));
				sb.Append('|');

				path = b.DisabledImageUrl;
				if (path.Length == 0)
				{
					path = isVert ? DefaultPlusDisabledVertImage : DefaultPlusDisabledHorizImage;
				}
				sb.Append(StyleBot.ResolveImageUrl(path, true));
				sb.Append('|');
			}

			#endregion

			#region Thumbs
 
			// When the primary thumb is hidden, neither thumb's images are written, and the string
			// ends after the button fields.
			SliderThumb st = _slider.Thumb;

			// if the thumb is not visible there is no sense in its state images
			if (st.Visible)
			{
				sb.Append('|');

				path = st.HoverImageUrl;
				if (path.Length == 0)
				{
					path = isVert ? DefaultThumbHoverVertImage : DefaultThumbHoverHorizImage;
				}
				sb.Append(StyleBot.ResolveImageUrl(path, true));
				sb.Append('|');

				path = st.FocusImageUrl;
				if (path.Length == 0)
				{
					path = isVert ? DefaultThumbFocusVertImage : DefaultThumbFocusHorizImage;
				}
				sb.Append(StyleBot.ResolveImageUrl(path, true));
				sb.Append('|');

				path = st.PressedImageUrl;
				if (path.Length == 0)
				{
					path = isVert ? DefaultThumbPressedVertImage : DefaultThumbPressedHorizImage;
				}
				sb.Append(StyleBot.ResolveImageUrl(path, true));
				sb.Append('|');

				path = st.DisabledImageUrl;
				if (path.Length == 0)
				{
					path = isVert ? DefaultThumbDisabledVertImage : DefaultThumbDisabledHorizImage;
				}
				sb.Append(StyleBot.ResolveImageUrl(path, true));
				sb.Append('|');

				if (_slider.EnableSecondaryValue)
				{
					// The secondary thumb uses the same default files as the primary thumb. Its
					// last entry has no pipe after it.
					st = _slider.SecondaryThumb;

					sb.Append('|');

					path = st.HoverImageUrl;
					if (path.Length == 0)
					{
						path = isVert ? DefaultThumbHoverVertImage : DefaultThumbHoverHorizImage;
					}
					sb.Append(StyleBot.ResolveImageUrl(path, true));
					sb.Append('|');

					path = st.FocusImageUrl;
					if (path.Length == 0)
					{
						path = isVert ? DefaultThumbFocusVertImage : DefaultThumbFocusHorizImage;
					}
					sb.Append(StyleBot.ResolveImageUrl(path, true));
					sb.Append('|');

					path = st.PressedImageUrl;
					if (path.Length == 0)
					{
						path = isVert ? DefaultThumbPressedVertImage : DefaultThumbPressedHorizImage;
					}
					sb.Append(StyleBot.ResolveImageUrl(path, true));
					sb.Append('|');

					path = st.DisabledImageUrl;
					if (path.Length == 0)
					{
						path = isVert ? DefaultThumbDisabledVertImage : DefaultThumbDisabledHorizImage;
					}
					sb.Append(StyleBot.ResolveImageUrl(path, true));
				}
			}
			#endregion

			WriteClientOnlyProperty("img", sb.ToString());
			// The base call comes after the three slider-specific properties are written.
			base.SaveClientProperties();
		}

		#region WriteStateCsses
		/// <summary>
		/// Appends "|key|class" pairs. Keys 1, 2 and 4 are the widget's focus, hover and disabled
		/// classes, and keys 6, 7 and 9 are the same states for the track. Each class comes from an
		/// explicit CSS class setting together with its SliderRoles role.
		/// </summary>
		internal void WriteStateCsses(StringBuilder str, StyleBot resolver)
		{
			// we use different roles when we want css from state, since this state is only for one element,
			// for the whole widget we use the Control role
			str.Append("|1|").Append(resolver.GetCssClassAttribute(_slider.FocusCssClass, 
				(int)SliderRoles.FocusCss));
			str.Append("|2|").Append(resolver.GetCssClassAttribute(_slider.HoverCssClass, 
				(int)SliderRoles.HoverCss));
			str.Append("|4|").Append(resolver.GetCssClassAttribute(_slider.DisabledCssClass, 
				(int)SliderRoles.DisabledCss));

			SliderTrack t = _slider.Track;

			str.Append("|6|").Append(resolver.GetCssClassAttribute(t.CssClasses.FocusCssClass, 
				(int)SliderRoles.TrackFocusCss));
			str.Append("|7|").Append(resolver.GetCssClassAttribute(t.CssClasses.HoverCssClass, 
				(int)SliderRoles.TrackHoverCss));
			str.Append("|9|").Append(resolver.GetCssClassAttribute(t.CssClasses.DisabledCssClass, 
				(int)SliderRoles.TrackDisabledCss));
		  }
		#endregion

		public override void HandleOnInit(System.Web.HttpContext context)
		{
			base.HandleOnInit(context);
			
			// The field is read only when there is a request and the control is on a page;
			// otherwise _clientData stays null.
			if (context != null && context.Request != null && Control.Page != null)
			{
				this._clientData = context.Request.Form[Control.ClientID + ":i"];
			}
		}

		/// <summary>
		/// Returns true whenever client data was posted, even if no value turns out to differ.
		/// Without client data, it returns the base result.
		/// </summary>
		internal protected override bool HandleLoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			bool flag = base.HandleLoadPostData(postDataKey, postCollection);

			if (_clientData != null)
			{
				LoadAdditionalClientState(_clientData);
				return true;
			}
			return flag;
		}

		/// <summary>
		/// Positions in the posted string: 0 is the value, 1 is the secondary value, 2 is widget
		/// enabled, 3 is thumb enabled and 4 is secondary thumb enabled. Split always returns at
		/// least one element, so data[0] is always there. Missing later fields leave those settings
		/// unchanged.
		/// </summary>
		protected override void LoadAdditionalClientState(object state)
		{
			string str = state is string? (string)state : null;

			// Strings shorter than 3 characters, and non-string states, are ignored and
			// _clientData is left as it is.
			if (str == null || str.Length < 3)
				return;

			_clientData = null;

			string[] data = str.Split('|');

			// value
			double oldValue = _slider.ValueAsDouble;
			double newValue = _slider.ObjectToDouble(data[0]);

			if (newValue != oldValue &&
				!double.IsNaN(newValue))
			{
				// account for possible inaccuracies during double serialization
				double maxChange = oldValue * (oldValue < 0 ? 1.00000000000001 : 0.99999999999999);
				double minChange = oldValue * (oldValue < 0 ? 0.99999999999999 : 1.00000000000001);

				if (newValue > minChange || newValue < maxChange)
				{
					// The event is queued before the new value is set. Its arguments carry the new
					// value, the old value and false for the primary thumb (true for the
					// secondary).
					EventList.Add(new Pair("ValueChanged", 
						new SliderValueChangedEventArgs(newValue, oldValue, false)));

					_slider.ValueAsDouble = newValue;
				}
			}

			// secondValue
			if (data.Length > 1 && _slider.EnableSecondaryValue)
			{
				oldValue = _slider.SecondaryValueAsDouble;
				newValue = _slider.ObjectToDouble(data[1]);

				if (newValue != oldValue &&
					!double.IsNaN(newValue))
				{
					double maxChange = oldValue * (oldValue < 0 ? 1.00000000000001 : 0.99999999999999);
					double minChange = oldValue * (oldValue < 0 ? 0.99999999999999 : 1.00000000000001);

					if (newValue > minChange || newValue < maxChange)
					{
						EventList.Add(new Pair("ValueChanged",
							new SliderValueChangedEventArgs(newValue, oldValue, true)));

						_slider.SecondaryValueAsDouble = newValue;
					}
				}
			}

			// Enabled of the whole widget
			if (data.Length > 2 && data[2].Equals("1") != _slider.Enabled)
			{
				_slider.Enabled = !_slider.Enabled;
			}

			// Enabled of the thumb
			if (data.Length > 3 && data[3].Equals("1") != _slider.Thumb.Enabled)
			{
				_slider.Thumb.Enabled = !_slider.Thumb.Enabled;
			}

			// Enabled of the secondary thumb
			if (data.Length > 4 && data[4].Equals("1") != _slider.SecondaryThumb.Enabled)
			{
				_slider.SecondaryThumb.Enabled = !_slider.SecondaryThumb.Enabled;
			}
		}

		/// <summary>
		/// Fires OnValueChanged once for each queued ValueChanged entry, in the order they were
		/// added, so the primary value comes before the secondary. Entries with other names are
		/// skipped.
		/// </summary>
		protected override void RaisePostDataChangedEvent()
		{
			foreach (Pair p in this.EventList)
			{
				string eventName = p.First as string;

				if (eventName != null && eventName.Equals("ValueChanged"))
				{
					this._slider.OnValueChanged(p.Second as SliderValueChangedEventArgs);
				}
			}
		}
		
		protected override bool DeferLoadPostDataProcessing
		{
			get
			{
				return false;
			}
		}

		protected override AppStyleInfo AppStyleInfo()
		{
			// RoleInfo entries are listed in a fixed order. "Control" is the only one with 0 as
			// its second argument; all the others use -1.
			RoleInfo[] arRoleInfos =  new RoleInfo[]
			{
				new RoleInfo("Control", 0, null, 0), // 0
				// tracks
				new RoleInfo("TrackH",			-1, null, 0),
				new RoleInfo("TrackValueH",		-1, null, 0),
				new RoleInfo("TrackValue2H",	-1, null, 0),
				new RoleInfo("TrackV",			-1, null, 0),
				new RoleInfo("TrackValueV",		-1, null, 0),
				new RoleInfo("TrackValue2V",	-1, null, 0),
				
				// margins
				new RoleInfo("MarginH",			-1, null, 0),

				// labels
				new RoleInfo("LabelsHolderH",	-1, null, 0),
				new RoleInfo("LabelT",			-1, null, 0),
				new RoleInfo("LabelB",			-1, null, 0),
				new RoleInfo("LabelEdgeH",		-1, null, 0),

				// ticks
				new RoleInfo("TicksHolderT",	-1, null, 0),
				new RoleInfo("TickMajorT",		-1, null, 0),
				new RoleInfo("TickMinorT",		-1, null, 0),
				new RoleInfo("TickLastT",		-1, null, 0),

				new RoleInfo("TicksHolderB",	-1, null, 0),
				new RoleInfo("TickMajorB",		-1, null, 0),
				new RoleInfo("TickMinorB",		-1, null, 0),
				new RoleInfo("TickLastB",		-1, null, 0),

				new RoleInfo("MarginV",			-1, null, 0),

				new RoleInfo("LabelsHolderV",	-1, null, 0),
				new RoleInfo("LabelL",			-1, null, 0),
				new RoleInfo("LabelR",			-1, null, 0),
				new RoleInfo("LabelEdgeV",		-1, null, 0),

				new RoleInfo("TicksHolderL",	-1, null, 0),
				new RoleInfo("TickMajorL",		-1, null, 0),
				new RoleInfo("TickMinorL",		-1, null, 0),
				new RoleInfo("TickLastL",		-1, null, 0),

				new RoleInfo("TicksHolderR",	-1, null, 0),
				new RoleInfo("TickMajorR",		-1, null, 0),
				new RoleInfo("TickMinorR",		-1, null, 0),
				new RoleInfo("TickLastR",		-1, null, 0),

				// buttons
				new RoleInfo("Button",			-1, null, 0),

				// specific simple value labels
				new RoleInfo("ValueLabel",		-1, null, 0),

				new RoleInfo("ValueLabelFloatHover",-1, null, 10),

				// thumbs
				new RoleInfo("ThumbsHolderH",	-1, null, 0),
				new RoleInfo("ThumbH",			-1, null, 0),
				new RoleInfo("ValueLabelFloatT",	-1, null, 1),
				new RoleInfo("ValueLabelFloatB",	-1, null, 1),

				new RoleInfo("ThumbsHolderV",	-1, null, 0),
				new RoleInfo("ThumbV",			-1, null, 0),
				new RoleInfo("ValueLabelFloatL",	-1, null, 1),
				new RoleInfo("ValueLabelFloatR",	-1, null, 1),

				new RoleInfo("Focus",			-1, null, 5),
				new RoleInfo("Hover",			-1, null, 10),
				new RoleInfo("Disabled",		-1, null, 1),

				new RoleInfo("TrackFocus",		-1, null, 5),
				new RoleInfo("TrackHover",		-1, null, 10),
				new RoleInfo("TrackDisabled",	-1, null, 1),

				new RoleInfo("TrackEdgeL",		-1, null, 0),
				new RoleInfo("TrackEdgeR",		-1, null, 0),
				new RoleInfo("TrackEdgeT",		-1, null, 0),
				new RoleInfo("TrackEdgeB",		-1, null, 0),
				new RoleInfo("TrackValueEdgeL",	-1, null, 1),
				new RoleInfo("TrackValueEdgeB",	-1, null, 1),
				new RoleInfo("TrackValue2EdgeL",	-1, null, 5),
				new RoleInfo("TrackValue2EdgeB",	-1, null, 5),
			};

			// The prefix here is the same "igsli_" prefix used by the default image file names
			// above.
			return new AppStyleInfo("WebSlider", "ig_slider.css", "igsli_", arRoleInfos);
		}
	}
	#endregion
}
