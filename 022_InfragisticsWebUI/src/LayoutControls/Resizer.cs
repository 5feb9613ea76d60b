using System;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// An object used to define properties for resizing LayoutDialogWindow instances.
	/// </summary>
	public class Resizer : ObjectBase
	{
		private const string ImageUrlID = "I";
		private const string AltTextID = "A";
		private const string EnabledID = "E";
		private const string MinWidthID = "W";
		private const string MinHeightID = "H";
		private const string MaxWidthID = "W2";
		private const string MaxHeightID = "H2";

		private const string CssClassID = "C";
		/// <summary>
		/// This marker is the stored default. GetToolTip swaps it for the fixed text "Resize
		/// Handle", and IsEmpty treats it as unset.
		/// </summary>
		internal const string DefaultAlt = "[Default]";

		/// <summary>
		/// Initializes an instance of the Resizer class.
		/// </summary>
		/// <param name="trackViewState">When true, indicates that dynamic property changes to the object are tracked.</param>
		public Resizer(bool trackViewState) : base(trackViewState) { }

        /// <summary>
        /// Gets or sets the text that appears as a tooltip when the pointer moves over the resizer.
        /// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_Resizer_P_AltText")]
		[DefaultValue(DefaultAlt)]
		public string AltText
		{
			get { return this.GetValue(AltTextID, DefaultAlt); }
			set { this.SetValue(AltTextID, value); }
		}

        /// <summary>
        /// Gets or sets the url of the image used for the resizer.
        /// </summary>
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_Resizer_P_ImageUrl")]
		[DefaultValue("")]
		public string ImageUrl
		{
			get { return this.GetValue(ImageUrlID, string.Empty); }
			set { this.SetValue(ImageUrlID, value); }
		}

        /// <summary>
        /// Gets or sets a value that indicates whether the resizing of a dialog window is enabled.
        /// </summary>
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_Resizer_P_Enabled")]
		[DefaultValue(false)]
		public bool Enabled
		{
			get { return this.GetValue(EnabledID, false); }
			set { this.SetValue(EnabledID, value); }
		}

        /// <summary>
        /// Gets or sets the minimum width of the dialog window.
        /// </summary>
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_Resizer_P_MinWidth")]
		[DefaultValue(0)]
		public int MinWidth
		{
			get { return this.GetValue(MinWidthID, 0); }
			set { this.SetValue(MinWidthID, value); }
		}

        /// <summary>
        /// Gets or sets the minimum height of the dialog window.
        /// </summary>
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_Resizer_P_MinHeight")]
		[DefaultValue(0)]
		public int MinHeight
		{
			get { return this.GetValue(MinHeightID, 0); }
			set { this.SetValue(MinHeightID, value); }
		}

        /// <summary>
        /// Gets or sets the maximum width of the dialog window.
        /// </summary>
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_Resizer_P_MaxWidth")]
		[DefaultValue(2000)]
		public int MaxWidth
		{
			get { return this.GetValue(MaxWidthID, 2000); }
			set { this.SetValue(MaxWidthID, value); }
		}

        /// <summary>
        /// Gets or sets the maximum height of the dialog window.
        /// </summary>
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_Resizer_P_MaxHeight")]
		[DefaultValue(2000)]
		public int MaxHeight
		{
			get { return this.GetValue(MaxHeightID, 2000); }
			set { this.SetValue(MaxHeightID, value); }
		}

        /// <summary>
        /// Gets or sets the CSS class (or space separated classes) to apply
        /// for the resizer object.
        /// </summary>
        /// <remarks>
        /// This is the value of the CssClass attribute of the HTML image element.
        /// </remarks>
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_Resizer_P_CssClass")]
		[DefaultValue("")]
		public string CssClass
		{
			get { return this.GetValue(CssClassID, string.Empty); }
			set { this.SetValue(CssClassID, value); }
		}

		internal string GetToolTip()
		{
			string alt = this.AltText;
			if (alt.Equals(DefaultAlt))
				return "Resize Handle";
			return alt;
		}
        /// <summary>
        /// Returns true if this object has no values. In other words returns
        /// true if none of this object's properties are set.
        /// </summary>
        /// <remarks>
        /// Returns false otherwise.
        /// </remarks>
		public override bool IsEmpty
		{
			get
			{
				// Without possible data the resizer reports empty and its values are not read.
				if (!this.IsDataPossible) return true;
				// Each default compared here must match its getter's default and DefaultValue
				// attribute: 0 for the minimums, 2000 for the maximums, and false for Enabled.
				return this.AltText.Equals(DefaultAlt)
					&& this.ImageUrl.Length == 0
					&& this.Enabled == false
					&& this.MinHeight == 0
					&& this.MinWidth == 0
					&& this.MaxHeight == 2000
					&& this.MaxWidth == 2000
					&& this.CssClass.Length == 0;
			}
		}

		/// <summary>
		/// returns a string
		/// </summary>
		public override string ToString()
		{
			if (this.IsEmpty) return string.Empty;
			string sResult = SR.GetString("LD_HasData");
			// The localized "has data" text is used when it is available; otherwise a fixed
			// English string is returned.
			if (null != sResult && sResult.Length > 0)
				return sResult;
			return "(Has Data)";
		}
	}
}
