using System.ComponentModel;
using System.Data;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;





using System.Text;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
	#region SliderValueLabel class

	/// <summary>
	///		 An object representing the settings for the label that displays the value in an ig_Slider control.
	/// </summary>
	public class SliderValueLabel : ObjectBase
	{



		#region Value IDs...


		/// <summary>
		/// Each one-letter key names a setting in the stored state. Keys must stay distinct within
		/// this class and keep their values, or state saved earlier would be read back into the
		/// wrong property.
		/// </summary>
		private const string CssClassID = "A";

		private const string FormatID = "B";

		private const string LocationID = "C";

		private const string FloatHoverCssClassID = "D";

        private const string FloatCssClassID = "E";

		/// <summary>
		/// The Location getter uses this as its fallback, and it matches the DefaultValue attribute
		/// on Location. Keep the two the same so the designer's idea of "default" agrees with what
		/// is read back.
		/// </summary>
		private const SliderValueLabelLocation DefaultLocation = SliderValueLabelLocation.Hidden;

		#endregion //Value IDs...



		/// <summary>
		/// Whether view state is tracked from construction is decided by the caller and passed
		/// straight to ObjectBase.
		/// </summary>
		internal SliderValueLabel( bool trackViewState )
			: base( trackViewState )
		{
		}



		#region Properties



		#region CssClass

		/// <summary>
		/// Determines the name of the CSS class that will be used to style the ig_Slider value label element on the web page.
		/// </summary>
		[LocalizedDescription( "LD_SliderValueLabel_P_CssClass" )]
		[NotifyParentProperty( true )]
		[DefaultValue( "" )]
		public string CssClass
		{
			// An unset class reads back as an empty string, which matches DefaultValue(""), so an
			// untouched property is treated as default.
			get { return this.GetValue<string>(SliderValueLabel.CssClassID, string.Empty); }
			set { this.SetValue(SliderValueLabel.CssClassID, value); }
		}
		#endregion //CssClass

		#region FloatCssClass

        /// <summary>
        /// Determines the name of the CSS class that will be used to style the ig_Slider floating value label element on the web page.
        /// </summary>
		[NotifyParentProperty( true )]
		[LocalizedDescription( "LD_SliderValueLabel_P_FloatCssClass" )]
		[DefaultValue( "" )]
        public string FloatCssClass
		{
			get { return this.GetValue<string>(SliderValueLabel.FloatCssClassID, string.Empty); }
			set { this.SetValue(SliderValueLabel.FloatCssClassID, value); }
		}
		#endregion //FloatCssClass

		#region FloatHoverCssClass

        /// <summary>
        /// Determines the name of the CSS class that will be used to style the ig_Slider floating value label element on the web page when the slider is hovered.
        /// </summary>
		[DefaultValue( "" )]
		[LocalizedDescription( "LD_SliderValueLabel_P_FloatHoverCssClass" )]
		[NotifyParentProperty( true )]
        public string FloatHoverCssClass
		{
			get { return this.GetValue<string>(SliderValueLabel.FloatHoverCssClassID, string.Empty); }
			set { this.SetValue(SliderValueLabel.FloatHoverCssClassID, value); }
		}
		#endregion //FloatHoverCssClass

		#region Format

		/// <summary>
        /// The optional string format to display the value label in. 
		/// </summary>
		/// <remarks>
		/// <p class="body">
		///		If specified the format option should be equal to the number format defined for WebNumericEditor.<see cref="WebNumericEditor.Format"/>
		///		<br/>
		///		See <see cref="WebNumericEditor"/> for more information about number format.
		/// </p>
		/// </remarks>
		[LocalizedDescription( "LD_SliderValueLabel_P_Format" )]
		[NotifyParentProperty( true )]
		[DefaultValue( "" )]
		[Localizable( true )]
		public string Format
		{
			get { return this.GetValue<string>(SliderValueLabel.FormatID, string.Empty); }
			set { this.SetValue(SliderValueLabel.FormatID, value); }
		}
		#endregion //Format

		#region Location

		/// <summary>
        /// Determines the location of the ig_Slider value label element on the web page. See <see cref="SliderValueLabelLocation"/> for more information.
		/// </summary>
		[LocalizedDescription( "LD_SliderValueLabel_P_Location" )]
		[NotifyParentProperty( true )]
		[DefaultValue( SliderValueLabelLocation.Hidden )]
		public SliderValueLabelLocation Location
		{
			// The enum is stored as an int and cast back on read. A Location that was never set
			// reads as Hidden.
			get { return (SliderValueLabelLocation)this.GetValue(SliderValueLabel.LocationID, (int)SliderValueLabel.DefaultLocation); }
			set { this.SetValue(SliderValueLabel.LocationID, (int)value); }
		}
		#endregion //Location

		#endregion //Properties



		#region ObjectBase methods

			#region IsEmpty

		/// <summary>
		/// Returns true if the ValueLabel did not have anything changed on it.
		/// </summary>
		public override bool IsEmpty
		{
			get
			{
				// When IsDataPossible is false, the object counts as empty without reading any
				// property.
				if (false == this.IsDataPossible)
					return true;

				// Assigning an empty string or Hidden again still counts as empty, because the
				// test compares values rather than whether a setter ran. For example, Format =
				// "N2" makes the object non-empty, and setting it back to "" makes it empty again.
				return this.CssClass.Length == 0 &&
					this.Format.Length == 0 &&
					this.FloatHoverCssClass.Length == 0 &&
					this.FloatCssClass.Length == 0 &&
					this.Location == SliderValueLabelLocation.Hidden;
			}
		}
			#endregion //IsEmpty

			#region ToString

		/// <summary>
		/// Returns the string of this object ("(Has Data)" or empty string depending on the <see cref="ObjectBase.IsEmpty"/> property value).
		/// </summary>
		/// <returns>A string representation of the object.</returns>
		public override string ToString()
		{
			if (this.IsEmpty)
				return string.Empty;
			else
			{
				string value = SR.GetString("LD_HasData");
				// If the localized resource is missing or empty, the literal text is used, so a
				// non-empty object never shows as blank.
				return (value != null && value.Length > 0) ? value : "(Has Data)";
			}
		}

			#endregion //ToString
		#endregion //ObjectBase methods

	}

	#endregion //SliderValueLabel class

}
