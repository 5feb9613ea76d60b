namespace Infragistics.Web.UI.LayoutControls
{
	using System;
	using System.ComponentModel;
	using System.Web.UI;
	using System.Web.UI.WebControls;
    using Infragistics.Web.UI.Framework;

	#region SplitterButton
	/// <summary>
	/// Object encapsulating properties on the collapse/expand button displayed at the end of a splitter bar for a pane which is collapsible
	/// </summary>
	public class SplitterButton : ObjectBase
	{
		/// <summary>
		/// These keys name the stored values. Each one must be distinct, or two properties would
		/// share storage.
		/// </summary>
		private const string ExpandImageUrlID = "E";
		private const string ExpandImageHoverUrlID = "EH";
		private const string CollapseImageUrlID = "C";
		private const string CollapseImageHoverUrlID = "CH";
		private const string ExpandAltTextID = "EA";
		private const string CollapseAltTextID = "CA";

        /// <summary>
        /// Initializes a new SplitterButton object.
        /// </summary>
        public SplitterButton(bool trackViewState)
            : base(trackViewState)
        { }

		#region Public Properties

		/// <summary>
		/// Gets/sets the text to be displayed as the tooltip for an expand button.  Typically displayed when the button has been rendered (when added to a collapsed pane)
		/// and when no expand button specific style settings are set.
		/// NOTE: The text will not be displayed correctly until the page is viewed in a browser and a mouse hover action over the button's location takes place
		/// </summary>
		[LocalizedDescription("LD_SplitterButton_P_ExpandAltText")]
		[DefaultValue("[Default]")]
		[NotifyParentProperty(true)]
		public string ExpandAltText
		{
			// "[Default]" is a marker value that IsEmpty compares against, so the default here,
			// the DefaultValue attribute and IsEmpty must all use the same text.
			get { return GetValue<string>(ExpandAltTextID, "[Default]"); }
			set { SetValue(ExpandAltTextID, value); }
		}
		
		/// <summary>
		/// Gets/sets the text to be displayed as the tooltip for a collapse button.  Typically displayed when the button has been rendered (when the associated pane is expanded)
		/// and when no collapse button specific style settings are set.
		/// NOTE: The text will not be displayed correctly until the page is viewed in a browser and a mouse hover action over the button's location takes place
		/// </summary>
        [LocalizedDescription("LD_SplitterButton_P_CollapseAltText")]
		[DefaultValue("[Default]")]
		[NotifyParentProperty(true)]
		public string CollapseAltText
		{
			get { return GetValue<string>(CollapseAltTextID, "[Default]"); }
			set { SetValue(CollapseAltTextID, value); }
		}
			
		/// <summary>
		/// Gets/sets the default image to be rendered on the expand button when the associated pane is collapsed.  This property is not typically used as the button's style 
		/// section contains a background image setting;  If this is set, it will override the button's style background image setting
		/// </summary>
		[LocalizedDescription("LD_SplitterButton_P_ExpandImageUrl")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string ExpandImageUrl
		{
			// Image URLs default to the empty string, which IsEmpty treats as unset.
			get { return GetValue<string>(ExpandImageUrlID, ""); }
			set { SetValue(ExpandImageUrlID, value); }
		}

		/// <summary>
		/// Gets/sets the default image to be rendered on the expand button when the mouse is over top of the button's location.  This property is not typically used as the button's style 
		/// section contains a background hover image setting;  If this is set, it will override the button's style background hover image setting
		/// </summary>
		[LocalizedDescription("LD_SplitterButton_P_ExpandImageHoverUrl")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string ExpandImageHoverUrl
		{
			get { return GetValue<string>(ExpandImageHoverUrlID, ""); }
			set { SetValue(ExpandImageHoverUrlID, value); }
		}
		
		/// <summary>
		/// Gets/sets the default image to be rendered on the collapse button when the associated pane is expanded.  This property is not typically used as the button's style 
		/// section contains a background image setting;  If this is set, it will override the button's style background image setting
		/// </summary>
		[LocalizedDescription("LD_SplitterButton_P_CollapseImageUrl")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string CollapseImageUrl
		{
			get { return GetValue<string>(CollapseImageUrlID, ""); }
			set { SetValue(CollapseImageUrlID, value); }
		}

		/// <summary>
		/// Gets/sets the default image to be rendered on the collapse button when the mouse is over top of the button's location.  This property is not typically used as the button's style 
		/// section contains a background hover image setting;  If this is set, it will override the button's style background hover image setting
		/// </summary>
		[LocalizedDescription("LD_SplitterButton_P_CollapseImageHoverUrl")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string CollapseImageHoverUrl
		{
			get { return GetValue<string>(CollapseImageHoverUrlID, ""); }
			set { SetValue(CollapseImageHoverUrlID, value); }
		}

		#endregion //Public Properties

        #region Base class overrides

        /// <summary>
        /// Returns boolean indicating if object is empty (no data or serializable property that has non-default value)
        /// </summary>
        public override bool IsEmpty
        {
            get
            {
                // When no data can be held, the object always counts as empty.
                if (!IsDataPossible)
                    return true;

                // All of these properties are fixed string values
                return ExpandAltText.Equals("[Default]") &&
                    ExpandImageUrl.Length == 0 &&
                    CollapseAltText.Equals("[Default]") &&
                    ExpandImageHoverUrl.Length == 0 &&
                    CollapseImageUrl.Length == 0 &&
                    CollapseImageHoverUrl.Length == 0;
            }
        }

        /// <summary>
        /// Returns ToString output that would be rendered in the PropertyGrid for this object
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // An empty object shows blank text in the property grid, so unchanged settings are not
            // flagged.
            if (IsEmpty)
                return string.Empty;
            string text = SR.GetString("LD_HasData");
            // A fixed English label is used when the localized resource is missing or empty.
            return string.IsNullOrEmpty(text) ? "(Has Data)" : text;
        }
        #endregion //Base class overrides        
	}
	#endregion //SplitterButton
}
