#region Using directives
using System.ComponentModel;
using System.Security;
using System.Security.Permissions;
using System.Text;

using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;
#endregion //Using directives

namespace Infragistics.Web.UI.ListControls
{
    #region ImageButton

	/// <summary>
	/// Stores its properties under string keys, not numeric slots.
	/// </summary>
	public class ImageButton : ObjectBase
    {
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="ImageButton"/> class.
		/// </summary>
		public ImageButton() : base(true) {}

		/// <summary>
		/// Initializes a new instance of the <see cref="ImageButton"/> class with a specified state.
		/// </summary>
		public ImageButton(bool trackViewState) : base(trackViewState) {}
		#endregion //Constructors

		#region Properties

		#region Public Properties
		/// <summary>
		/// Gets or sets the URL of the image file that will represent the button.
		/// </summary>
		/// <remarks>
		/// <para class="note">
		/// <b>Note:</b> Changing the value does not have any effect after page load.
		/// </para>
		/// </remarks>
		[DefaultValue("")]
        [LocalizedDescription("LD_P_ImageButtonUrl")]
		[NotifyParentProperty(true)]
		public string ImageUrl
		{ 
			// Each string key has to match between its getter and setter.
			get { return GetValue("ImageUrl", ""); } 
			set { SetValue("ImageUrl", value); }
		}

		/// <summary>
		/// Gets or sets the URL of the image file that will be used when the button is pressed.
		/// </summary>
        [LocalizedDescription("LD_P_ImageButtonPressedUrl")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string PressedImageUrl
		{ 
			get { return GetValue("PressedImageUrl", ""); } 
			set { SetValue("PressedImageUrl", value); }
		}

		/// <summary>
		/// Gets or sets the URL of the image file that will be used when the button is hovered.
		/// </summary>
		[DefaultValue("")]
        [LocalizedDescription("LD_P_ImageButtonHoverUrl")]
		[NotifyParentProperty(true)]
		public string HoverImageUrl
		{ 
			get { return GetValue("HoverImageUrl", ""); } 
			set { SetValue("HoverImageUrl", value); }
		}

		/// <summary>
		/// Gets or sets the URL of the image file that will be used when the button is disabled.
		/// </summary>
        [LocalizedDescription("LD_P_ImageButtonDisabledImageUrl")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public virtual string DisabledImageUrl	
		{ 
			get { return GetValue("DisabledImageUrl", ""); } 
			set { SetValue("DisabledImageUrl", value); }
		}

		/// <summary>
		/// Gets or sets the alternate text to be displayed for the button.
		/// </summary>
        [LocalizedDescription("LD_P_ImageButtonAltText")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public virtual string AltText		
		{ 
			get { return GetValue("AltText", ""); } 
			set { SetValue("AltText", value); }
		}
		
		/// <summary>
		/// Gets or sets the tooltip text to be display for the button.
		/// </summary>
		[NotifyParentProperty(true)]
        [LocalizedDescription("LD_P_ImageButtonTooltip")]
		[DefaultValue("")]
		public virtual string Tooltip	
		{ 
			get { return GetValue("Tooltip", ""); } 
			set { SetValue("Tooltip", value); }
		}

		/// <summary>
		/// Gets or sets a value that indicates whether the button is visible.
		/// </summary>
		/// <remarks>
		/// <para class="note">
		/// <b>Note:</b> Changing the value does not have any effect after page load.
		/// </para>
		/// </remarks>
		[DefaultValue(true)]
        [LocalizedDescription("LD_P_ImageButtonVisible")]
		[NotifyParentProperty(true)]
		public virtual bool Visible			
		{
			// The default is true, which is why IsEmpty requires Visible to be true.
			get { return GetValue("Visible", true); } 
			set { SetValue("Visible", value); }
		}
		#endregion Public Properties

		#region IsEmpty Property
		/// <summary>
		/// Returns true if all the properties for this class are empty (null).
		/// </summary>
		/// <value></value>
		public override bool IsEmpty
		{
			get
			{
				// An object that cannot hold data always counts as empty.
				if (this.IsDataPossible == false)
					return true;

				// The button counts as empty only when every URL and text value is empty and
				// Visible is still at its default of true.
				return this.ImageUrl.Length == 0 &&
					this.Tooltip.Length == 0 && 
					this.PressedImageUrl.Length == 0 && 
					this.HoverImageUrl.Length == 0 &&
					this.DisabledImageUrl.Length == 0 &&
					this.IsAltEmpty &&
					this.Visible;
				
			}
		}
		
		#endregion IsEmpty Property

		#region IsAltEmpty

		/// <summary>
		/// Returns whether an alt value has been set on this instance.
		/// </summary>
		protected internal virtual bool IsAltEmpty
		{
			get { return (this.AltText.Length == 0);}
		}
		#endregion //IsAltEmpty

		#endregion Properties

		#region ToString Method
		/// <summary>
		/// Returns a text description of the instance.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// Empty buttons show as blank in the designer.
			if (this.IsEmpty)
				return string.Empty;


			// Falls back to a fixed English text when the localized string is missing or empty.
			string val = SR.GetString("LD_HasData");
			if (val != null && val.Length > 0)
				return val;

			return "(Has Data)";
		}
		#endregion //ToString Method

	}

	#endregion // ImageButton
}
