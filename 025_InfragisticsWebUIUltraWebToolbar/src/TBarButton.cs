namespace Infragistics.WebUI.UltraWebToolbar
{
    using System;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Security.Permissions;
    using System.Web;
    using System.Web.Caching;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using Infragistics.WebUI.UltraWebToolbar;
	using Infragistics.WebUI.Design;
	using Infragistics.WebUI.Shared;
    using Infragistics.Shared;
	/// <summary>
	/// Summary description for TBarButton.
	/// </summary>
	public class TBarButton : TBFocusable, IStateManager, ITBarButton
	{
		// private properties
		internal Style style;
		internal Style hoverStyle;
		internal Style selectedStyle;
        protected EventFactory       eventFactory;

        // when these flags are true, the Button properties Image, SelectedImage, HoverImage and
        // DisabledImage will generate default values. Therefore the Images object which handles
        // all Image url properties should be aware when these properties are specified at design
        // time and form json appearance object the tbarbuttons appearance properties.
        private bool defaultImageSpecified;
        private bool selectedImageSpecified;
        private bool hoverImageSpecified;
        private bool disabledImageSpecified;
 
        private IButtonImagePropertyProvider mBippImpl;

        private ButtonImageUrls _images;
        private bool _imagesResolverAssigned;

        internal string DefaultClassName;
        internal string HoverClassName;
        internal string SelectedClassName;

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public IButtonImagePropertyProvider bippImpl
        {
            get { return this.mBippImpl; }
            set 
            { 
                this.mBippImpl = value;

                // if a button image property provider was assigned to the button then init the
                // image specified flags. otherwise it means that it doesnt form json properties
                // that are associated with any image
                //
                if (this.mBippImpl != null && this.mBippImpl.RequiresChangeIndicators == true)
                {
                    this.mBippImpl.SpecifiedFlags =
                        new SpecifiedFlagProvider(defaultImageSpecified, selectedImageSpecified,
                        hoverImageSpecified, disabledImageSpecified);
                }
                
            }
        }


        private class SpecifiedFlagProvider : IButtonImagePropertySpecifiedFlagProvider
        {
            private bool mDefaultImageSpecified;
            private bool mSelectedImageSpecified;
            private bool mHoverImageSpecified;
            private bool mDisabledImageSpecified;

            public SpecifiedFlagProvider(bool defaultImageSpecified, bool selectedImageSpecified,
                bool hoverImageSpecified, bool disabledImageSpecified)
            {
                this.mDefaultImageSpecified = defaultImageSpecified;
                this.mSelectedImageSpecified = selectedImageSpecified;
                this.mHoverImageSpecified = hoverImageSpecified;
                this.mDisabledImageSpecified = disabledImageSpecified;
            }

            public bool IsDefaultImageSpecified
            {
                get { return this.mDefaultImageSpecified; }
            }

            public bool IsSelectedImageSpecified
            {
                get { return this.mSelectedImageSpecified; }
            }

            public bool IsHoverImageSpecified
            {
                get { return this.mHoverImageSpecified; }
            }

            public bool IsDisabledImageSpecified
            {
                get { return this.mDisabledImageSpecified; }
            }
        } // private class SpecifiedFlagProvider



		#region CTor Sections
		/// <summary>
		/// Public constructor
		/// </summary>
		public TBarButton() {
			this.Initialize();
		}

		/// <summary>
		/// Public constructor
		/// </summary>
		/// <param name="text">Initial value of Text property</param>
		public TBarButton(string text) {
			// Tracking starts before Text is set so the caption is marked dirty and saved in view
			// state. The parameterless constructor does not do this, so its values only persist if
			// they are set after the page starts tracking.
			base.TrackViewState();
			this.Text = text;
			this.Initialize();
		}

		/// <summary>
		/// ctor helper
		/// </summary>
		private void Initialize() {
			// Every button gets its own factory for ButtonEvent handlers.
			this.eventFactory = EventFactory.CreateFactory(typeof(ButtonEvent));

			// By 'reading' these styles, it will instantiate those that are not defined.
			//
			Style temp;
			// Each getter creates its style if it is missing. This means code that touches style,
			// hoverStyle or selectedStyle directly after construction never sees null.
			temp = this.DefaultStyle;
			temp = this.HoverStyle;
			temp = this.SelectedStyle;
		}
		#endregion
		
		#region Public Fields
		#region Methods

		/// <summary>
		/// Method exists for script back-compat purposes only
		/// </summary>
		/// <param name="state"></param>
		public void Pressed(bool state)
		{
			this.Selected = state;
		}
		#endregion

		/// <summary>
		/// Allows the item to automatically postback when clicked. 
		/// This will work in conjunction with setting the PostBackEvents property on a toolbar.
		/// </summary>
		[LocalizedCategoryAttribute("LC_Behavior"), LocalizedDescriptionAttribute("LD_UltraWebToolbar_P_Button_AutoPostback"), DefaultValue(true), NotifyParentProperty(true)]
        public bool AutoPostBack
        {
            get 
            {
                Object autoPost = ViewState["AutoPost"];
                if (autoPost == null)
                    return true;
                else
                    return (bool)autoPost;
            }

            set 
            { 
                ViewState["AutoPost"] = value; 
            }
        }

		/// <summary>
        /// Indicates whether the button is disabled or not.
		/// </summary>
		[LocalizedCategoryAttribute("LC_Behavior"), LocalizedDescriptionAttribute("LD_UltraWebToolbar_P_Enabled"), DefaultValue(true), NotifyParentProperty(true)]
		public bool Enabled
		{
            get
            {
                object val = ViewState["Enabled"];
                // A missing entry means enabled, so only an explicit false disables the button.
                return ((val == null) || ((bool)val == true));
            }

            set
			{
                UltraWebToolbar toolBar = ToolBar;

                // The check runs only once the toolbar has finished initializing and is not in
                // design mode. This lets markup and the designer set Enabled freely, while at run
                // time a button cannot be enabled inside a disabled toolbar. Setting false is
                // always allowed.
                if (toolBar != null && ! toolBar.HasNotInitialized )
                {
                    ISite site = toolBar.Site;
                    if (site == null || ! site.DesignMode)
                    {
                        if (value && ! toolBar.Enabled)
                        {
                            throw new InvalidOperationException(SR.GetString("LE_V2_EnableItemOnDisabledToolBar"));
                        }
                    }
                }
			
                ViewState["Enabled"] = value; 
			}
        }

        internal void SaveEnabled()
        {
            // The current value is parked under "oldEnabled" before the button is forced off. The
            // Enabled setter never throws when setting false, so this step cannot fail on a
            // disabled toolbar.
            ViewState["oldEnabled"] = Enabled;
            Enabled = false;
        }

        internal void LoadEnabled()
        {
            Object EnabledValue = ViewState["oldEnabled"];
            // This does nothing unless SaveEnabled ran first. Writing ViewState directly skips the
            // setter's check, so the old true comes back even while the toolbar is still disabled.
            // Clearing "oldEnabled" stops a second call from restoring it again.
            if (EnabledValue != null)
            {
                ViewState["Enabled"] = (bool)EnabledValue;
                ViewState["oldEnabled"] = null;
            }
        }

		/// <summary>
		/// Represents whether the button is in a toggled state.  
		/// Only applicable if the button is in a ButtonGroup with SelectionType::Single,
		/// or if the button's ToggleButton property is true;
		/// </summary>
		[LocalizedCategoryAttribute("LC_Behavior"), LocalizedDescriptionAttribute("LD_UltraWebToolbar_P_Selected"), DefaultValue(false), NotifyParentProperty(true)]
		public bool Selected
		{
            get
            {
                Object val = ViewState["C"];
                // Anything in "C" that is not a bool, including a missing entry, reads as not
                // selected.
                if (!(val is bool))
                    return false;
                else
                    return (bool)val;
            }
            set
            {
                // same is computed before the write, because after it Selected would always equal
                // value and the group and post-change logic below would never run.
                bool same = (value == this.Selected);
                
                ViewState["C"] = value; 

                // Group path: a change in either direction notifies the group and toolbar, but
                // only when both exist and the value really changed.
                if (this.Parent is TBButtonGroup)
                {
                    TBButtonGroup group = (TBButtonGroup)this.Parent;
                    UltraWebToolbar toolBar = this.ToolBar;
                    if (!same && group != null && toolBar != null)
                    {
                        // A button's Selected state can be set three possible ways:
                        // (1) By the developer server-side.
                        // (2) By the user at runtime via the client API (either on the client, or via the server through control.commit() and control.commit(true)).
                        // (3) By the user at runtime via the postback data
                        // In all cases where the button is a member of a button group, we know whether (2) or (3) has occurred,
                        // so we know whether the user has had an opportunity to make any changes to the button state. If the group is set
                        // to post-change validation, we therefore change the group's state to validate on the next postback.
                        if (value)
                        {
                            // before selecting this button, remove the 'selected' attribute from all
                            // buttons in its button group. (in case smb selected a button with JS client side code)
                            foreach (TBarButton tbarButton in group.Buttons)
                                if (tbarButton != this)
                                    tbarButton.ViewState.Remove("C");
                        }
                        // Post-change tracking is raised on this button, the group and the toolbar
                        // only when the toolbar has PostChange.On. The button records which
                        // direction it moved.
                        if (toolBar.postChangeValidate == PostChange.On)
                        {
                            // The group field is assigned to itself here, so the chain sets
                            // group.postChangeState and toolBar.postChangeState both to
                            // PostChange.On.
                            group.postChangeState = group.postChangeState = toolBar.postChangeState = PostChange.On;
                            this.postChangeState = value ? PostChange.Selecting : PostChange.Deselecting;
                        }
                    }
                }
                else 
                {   
                    // The button is a root level button (i.e. not in a group) In this case we only need to
                    // track state if is toggled on/off explicitly.
                    if (!same)
                    {
                        UltraWebToolbar toolBar = this.ToolBar;
                        if (toolBar != null && toolBar.postChangeValidate == PostChange.On)
                        {
                            toolBar.postChangeState = PostChange.On;
                            this.postChangeState = value ? PostChange.Selecting : PostChange.Deselecting;
                        }
                    }
                }
            }
		}

		/// <summary>
		/// Represents the text caption of the button.
		/// </summary>
		[LocalizedCategoryAttribute("LC_Appearance"), LocalizedDescriptionAttribute("LD_UltraWebToolbar_P_Text"), NotifyParentProperty(true), Localizable(true), DefaultValue("")]
		public string Text {
			get {
                Object val = ViewState["Text"];
                if (val != null)
                    return (string)val;
                else
                    return string.Empty;
			}

            set {
                ViewState["Text"] = value; 
			}
		}

        /// <summary>
		/// Url of the image that should be displayed by the button.
		/// </summary>
        [LocalizedCategoryAttribute("LC_Images"), LocalizedDescriptionAttribute("LD_UltraWebToolbar_P_Image"), NotifyParentProperty(true), UrlProperty]
        [Editor("Infragistics.WebUI.Design.FilePathUIEditor" + AssemblyRef.DESIGN, UITypeEditors.FilePath)]
        [FileEditorType(FileTypes.Image)]
        [Browsable(false)]
        public string Image
        {
            get { return Images.DefaultImage.Url; }
            set
            {
                // The specified flag is raised even when the value equals the default. This
                // separates an image set by the user from one the provider generates.
                this.defaultImageSpecified = true;
                Images.DefaultImage.Url = value; 
            }
        }

        /// <summary>
        /// Resets the <see cref="Image"/> property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetImage()
        {
            // Clearing the flag together with the url returns the image to the provider's
            // generated default.
            this.defaultImageSpecified = false;
            Images.DefaultImage.Reset();
        }

        /// <summary>
        /// Resets the <see cref="DisabledImage"/> property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetDisabledImage()
        {
            this.disabledImageSpecified = false;
            Images.DisabledImage.Reset();
        }

        /// <summary>
        /// Resets the <see cref="SelectedImage"/> property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetSelectedImage()
        {
            this.selectedImageSpecified = false;
            Images.SelectedImage.Reset();
        }

        /// <summary>
        /// Resets the <see cref="HoverImage"/> property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetHoverImage()
        {
            this.hoverImageSpecified = false;
            Images.HoverImage.Reset();
        }


        /// <summary>
		/// Represents the target frame for the URL represented in targetURL. 
		/// TargetFrames are applicable only to browsers with frame support (3+).
		/// </summary>
		[LocalizedCategoryAttribute("LC_Behavior"), LocalizedDescriptionAttribute("LD_UltraWebToolbar_P_TargetFrame")]
        public string TargetFrame
        {
            get {
                Object val = ViewState["TargetFrame"];
                if (val != null)
                    return (string)val;
                else
                    return null;
			}

            set {
                ViewState["TargetFrame"] = value; 
			}
		}

		/// <summary>
		/// Target (URL) for the button when clicked.  
        /// If supplied, PostbackEvents will not fire.
		/// </summary>
		[LocalizedCategoryAttribute("LC_Behavior"), LocalizedDescriptionAttribute("LD_UltraWebToolbar_P_TargetURL")]
        public string TargetURL
        {
            get 
            {
                Object val = ViewState["TargetURL"];
                if (val != null)
                    return (string)val;
                else
                    return null;
			}

            set {
                ViewState["TargetURL"] = value; 
			}
		}

		/// <summary>
		/// A relative, absolute, or site-relative URL for the image that appears on the button when it is disabled. (Through Enabled property )
		/// </summary>
		[LocalizedCategoryAttribute("LC_Images"), LocalizedDescriptionAttribute("LD_UltraWebToolbar_P_DisabledImage"), NotifyParentProperty(true), UrlProperty]
        [Editor("Infragistics.WebUI.Design.FilePathUIEditor" + AssemblyRef.DESIGN, UITypeEditors.FilePath)]
        [FileEditorType(FileTypes.Image)]
        [Browsable(false)]
        public string DisabledImage
        {
            get { return Images.DisabledImage.Url; }
            set
            {
                this.disabledImageSpecified = true;
                Images.DisabledImage.Url = value;
            }
        }

		/// <summary>
		/// Represents the image to display when the mouse is over the button
		/// </summary>
		[LocalizedCategoryAttribute("LC_Images"), LocalizedDescriptionAttribute("LD_UltraWebToolbar_P_HoverImage"), NotifyParentProperty(true), UrlProperty]
        [Editor("Infragistics.WebUI.Design.FilePathUIEditor" + AssemblyRef.DESIGN, UITypeEditors.FilePath)]
        [FileEditorType(FileTypes.Image)]
        [Browsable(false)]
        public string HoverImage
        {
            get { return Images.HoverImage.Url; }
            set
            {
                this.hoverImageSpecified = true;
                Images.HoverImage.Url = value;
            }
        }

		/// <summary>
		/// A relative, absolute, or site-relative URL for the image to 
        /// display when the command is selected or toggled into an on state.
		/// </summary>
		[LocalizedCategoryAttribute("LC_Images"), LocalizedDescriptionAttribute("LD_UltraWebToolbar_P_SelectedImage"), NotifyParentProperty(true), UrlProperty]
        [Editor("Infragistics.WebUI.Design.FilePathUIEditor" + AssemblyRef.DESIGN, UITypeEditors.FilePath)]
        [FileEditorType(FileTypes.Image)]
        [Browsable(false)]
        public string SelectedImage
        {
            get { return Images.SelectedImage.Url; }
            set
            {
                this.selectedImageSpecified = true;
                Images.SelectedImage.Url = value;
            }
        }

        /// <summary>
        /// Gets the <see cref="ButtonImageUrls"/> object which can be used to specify the image urls
        /// that should be used by this button.
        /// </summary>
        /// <remarks>
        /// <p class="body">The <see cref="ButtonImageUrls"/> object exposes the urls for each 
        /// button image state defined in the <see cref="ButtonImageStates"/>.
        /// This object allows for serialization/persistence of the image values while allowing 
        /// for additional image states to be introduced with minimal impact on future versions
        /// of the control.</p>
        /// </remarks>
        /// <seealso cref="ButtonImageUrls"/>
        /// <seealso cref="ButtonImageUrl"/>
        /// <seealso cref="ButtonImageStates"/>
        [DefaultValue("")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [LocalizedCategoryAttribute("LC_Images"), LocalizedDescriptionAttribute("LD_TBarButton_P_Images")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [NotifyParentProperty(true)]
        public ButtonImageUrls Images
        {
            get
            {
                if (this._images == null)
                    this._images = new ButtonImageUrls(this.IsTrackingViewState);

                return this._images;
            }
        }

		/// <summary>
		/// Represents the button's tooltip.
		/// </summary>
		[LocalizedCategoryAttribute("LC_Behavior"), LocalizedDescriptionAttribute("LD_UltraWebToolbar_P_ToolTip"), NotifyParentProperty(true), Localizable(true)]
		public string ToolTip
		{
            get {
                Object val = ViewState["ToolTip"];
                if (val != null)
                    return (string)val;
                else
                    return null;
			}

            set {
                ViewState["ToolTip"] = value; 
			}
        }

		/// <summary>
		/// Gets or sets the alignment of the image that appears on the button.
		/// </summary>
		[LocalizedCategoryAttribute("LC_Appearance"), LocalizedDescriptionAttribute("LD_UltraWebToolbar_P_ImageAlign"), DefaultValue(ImageAlign.AbsMiddle), NotifyParentProperty(true)]
		public ImageAlign ImageAlign
		{
            get {
                Object val = ViewState["ImageAlign"];
                if (val != null)
                    return (ImageAlign)val;
                else
                    return ImageAlign.AbsMiddle;
			}
			
            set {
                ViewState["ImageAlign"] = value; 
			}
		}

		/// <summary>
		/// Pressing a toggle button leaves that button pressed in until the user 
		/// explicitly releases it by pressing on that same button.
		/// </summary>
		[LocalizedCategoryAttribute("LC_Behavior"), LocalizedDescriptionAttribute("LD_UltraWebToolbar_P_ToggleButton"), DefaultValue(false)]
		public bool ToggleButton
		{
            get {
                Object val = ViewState["ToggleButton"];
                return (val != null) && ((bool)val == true);
			}
			
            set {
                ViewState["ToggleButton"] = value; 
			}
		}

		/// <summary>
		/// Gets/sets when the control should navigate to the TargetUrl that has been specified.
		/// </summary>
		[LocalizedCategoryAttribute("LC_Behavior"), LocalizedDescriptionAttribute("LD_UltraWebToolbar_P_TargetUrlTriggerMode"), DefaultValue(TargetUrlTriggerMode.OnToggleSelectOff)]
		public TargetUrlTriggerMode TargetUrlTriggerMode
		{
            get 
            {
                Object triggerio = ViewState["TargetTrigger"];
                if (triggerio == null)
                {
                    return TargetUrlTriggerMode.OnToggleSelectOff;
                }
				else 
                {
                    return (TargetUrlTriggerMode)triggerio;
				}
            }

            set 
            { 
                ViewState["TargetTrigger"] = value; 
            }
		}
		#endregion

		#region ITBarButton Members
		TBarButton ITBarButton.Button {
			get {return this;}
		}
		#endregion

        #region TBFocusable Members
        
        #region HasDefaultImage
        internal protected override bool HasDefaultImage
        { 
            get { return this.Image != null && this.Image.Length > 0; }
        }
        #endregion // HasDefaultImage
        
        #region HasHoverImage
        internal protected override bool HasHoverImage
        {
            get { return this.HoverImage != null && this.HoverImage.Length > 0; }
        }
        #endregion // HasHoverImage

        #region HasSelectedImage
        internal protected override bool HasSelectedImage
        {
            get { return this.SelectedImage != null && this.SelectedImage.Length > 0; }
        }
        #endregion // HasSelectedImage

        #region HasDisabledImage
        internal protected bool HasDisabledImage
        {
            get { return this.DisabledImage != null && this.DisabledImage.Length > 0; }
        }
        #endregion // HasDisabledImage

		#region GetDefaultImage
        internal protected override string GetDefaultImage()
        {
            // When an image provider is assigned it always wins over the stored url, including
            // when the url is empty. The Has*Image checks, however, still look only at the stored
            // url.
            if (this.bippImpl != null)
                return this.bippImpl.GetDefaultImage();

            return Image;
        }
		#endregion	//GetDefaultImage

		#region GetSelectedImage
        internal protected override string GetSelectedImage()
        {
            if (this.bippImpl != null)
                return this.bippImpl.GetSelectedImage();

            return SelectedImage;
        }
		#endregion	//GetSelectedImage

		#region GetHoverImage
        internal protected override string GetHoverImage()
        {
            if (this.bippImpl != null)
                return this.bippImpl.GetHoverImage();

            return HoverImage;
        }
		#endregion	//GetHoverImage

		#region GetDisabledImage
		internal protected virtual string GetDisabledImage()
		{
            if (this.bippImpl != null)
                return this.bippImpl.GetDisabledImage();

            return DisabledImage;
        }
		#endregion	//GetDisabledImage

        #region DefaultStyle
        /// <summary>
        /// Default style for TBarButton.  Specifying a CssClass will override image and text selections
        /// Overrides the default styles applied to the specific Toolbar at the ToolBar level, or TBButtonGroup level.
        /// </summary>
        [LocalizedDescriptionAttribute("LD_UltraWebToolbar_P_DefaultStyle")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Editor("Infragistics.WebUI.Design.StyleEditor" + AssemblyRef.DESIGN, UITypeEditors.StyleEditor)]
        [LocalizedCategoryAttribute("LC_Appearance")]
        public Style DefaultStyle
        {
            get
            {
                if (this.style == null)
                {
                    this.style = new Style();

                    if (((IStateManager)this).IsTrackingViewState)
                        ((IStateManager)style).TrackViewState();
                }

                return style;
            }

            set
            {
                style = value;
            }
        }
        #endregion
        
        #region HoverStyle
        /// <summary>
        /// Hover style for TBarButton - Specifying a CssClass will override the style/image/text specified via the API.
        /// </summary>
        [LocalizedDescriptionAttribute("LD_UltraWebToolbar_P_HoverStyle")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Editor("Infragistics.WebUI.Design.StyleEditor" + AssemblyRef.DESIGN, UITypeEditors.StyleEditor)]
        [LocalizedCategoryAttribute("LC_Appearance")]
        public Style HoverStyle
        {
            get
            {
                if (this.hoverStyle == null)
                {
                    this.hoverStyle = new Style();

                    if (((IStateManager)this).IsTrackingViewState)
                        ((IStateManager)hoverStyle).TrackViewState();
                }

                return hoverStyle;
            }

            set
            {
                hoverStyle = value;
            }
        }
        #endregion

        #region SelectedStyle
        /// <summary>
        /// Style when TBarButton is selected - Specifying a CssClass will override the style/image/text specified via the API.
        /// </summary>
        [LocalizedDescriptionAttribute("LD_UltraWebToolbar_P_SelectedStyle")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Editor("Infragistics.WebUI.Design.StyleEditor" + AssemblyRef.DESIGN, UITypeEditors.StyleEditor)]
        [LocalizedCategoryAttribute("LC_Appearance")]
        public Style SelectedStyle
        {
            get
            {
                if (this.selectedStyle == null)
                {
                    this.selectedStyle = new Style();

                    if (((IStateManager)this).IsTrackingViewState)
                        ((IStateManager)selectedStyle).TrackViewState();
                }

                return selectedStyle;
            }

            set
            {
                selectedStyle = value;
            }
        }
        #endregion

        #region HasSelectedStyle
        internal protected override bool HasSelectedStyle
        {
            get 
            { 
                return this.selectedStyle != null && 
                       ( ! this.selectedStyle.IsEmpty() || 
                       ( this.selectedStyle.CssClass != null && 
                         this.selectedStyle.CssClass.Length > 0 ) ); 
            }
        }
        #endregion

        #region HasDefaultStyle
        internal protected override bool HasDefaultStyle
        {
            get 
            { 
                return this.style != null && 
                       ( ! this.style.IsEmpty() || 
                       ( this.style.CssClass != null && 
                         this.style.CssClass.Length > 0 ) ); 
            }
        }
        #endregion // HasDefaultStyle

        #region HasHoverStyle
        internal protected override bool HasHoverStyle
        {
            get 
            { 
                return this.hoverStyle != null && 
                       ( ! this.hoverStyle.IsEmpty() || 
                       ( this.hoverStyle.CssClass != null && 
                         this.hoverStyle.CssClass.Length > 0 ) ); 
            }
        }
        #endregion // HasHoverStyle

        #region GetDefStyleClsName
        private string MergeWithDefaultClsName(string initialClassName)
        {
            // A null class name gives an empty string, not "igtb_Button". Otherwise the base class
            // is put in front unless dontMergeDefaultClsName is set; for example "MyBtn" becomes
            // "igtb_Button MyBtn".
            if (initialClassName != null)
                return (this.dontMergeDefaultClsName ? initialClassName : string.Format("igtb_Button {0}", initialClassName));
            else
                return string.Empty;   
        }

        internal protected override string GetDefStyleClsName()
        {
            // HasDefaultStyle is also true when the style holds only a CssClass, and in that case
            // the user's class is used unchanged apart from the merge. A style with no CssClass
            // but with other settings gets a generated class instead.
            if (this.HasDefaultStyle)
            {                                                                
                if (this.DefaultStyle.CssClass != null && this.DefaultStyle.CssClass.Length > 0)
                    return MergeWithDefaultClsName(this.DefaultStyle.CssClass);
                                
                UltraWebToolbar toolBar;
                if (this.Parent is TBButtonGroup)
                {
                    TBButtonGroup parentGroup = (TBButtonGroup)this.Parent;
                    toolBar = (UltraWebToolbar)parentGroup.Parent;                    
                    // The generated name joins the toolbar ClientID, the group's item index, the
                    // button's index and a suffix. For example ClientID "tb1", group at 2, button
                    // at 0 gives "tb12" + "0" + "def" = "tb120def". This must match the rule name
                    // WriteDefaultStyle's output is registered under. The number parts have no
                    // separator, so different index pairs can produce the same text.
                    return parentGroup.MergeWithDefaultClsName(MergeWithDefaultClsName(toolBar.ClientID + toolBar.Items.Index(parentGroup) + parentGroup.Buttons.Index(this) + "def" ) );
                }
                // Without a group, Parent is assumed to be the toolbar itself. Any other parent
                // makes this cast throw.
                toolBar = (UltraWebToolbar)this.Parent;
                return MergeWithDefaultClsName(toolBar.ClientID + toolBar.Items.Index(this) + "def");
            }
            else 
            {
                // With no style of its own, the button takes the class of its group or its
                // toolbar, still with the base class merged in front.
                if (this.Parent is TBButtonGroup)                
                    return MergeWithDefaultClsName(((TBButtonGroup)this.Parent).GetDefStyleClsName());
                
                return MergeWithDefaultClsName(((UltraWebToolbar)this.Parent).GetDefStyleClsName());
            }
        }
        #endregion // GetDefStyleClsName

        #region GetHovStyleClsName
        internal protected override string GetHovStyleClsName()
        {
            if (this.HasHoverStyle)
            {                
                if (this.HoverStyle.CssClass != null && this.HoverStyle.CssClass.Length > 0)
                    return MergeWithDefaultClsName(this.HoverStyle.CssClass);

                UltraWebToolbar toolBar;
                if (this.Parent is TBButtonGroup)
                {
                    TBButtonGroup parentGroup = (TBButtonGroup)this.Parent;
                    toolBar = (UltraWebToolbar)parentGroup.Parent;                    
                    return parentGroup.MergeWithDefaultClsName(MergeWithDefaultClsName( toolBar.ClientID + toolBar.Items.Index(parentGroup) + parentGroup.Buttons.Index(this) + "hov" ) );
                }
                toolBar = (UltraWebToolbar)this.Parent;
                return MergeWithDefaultClsName(toolBar.ClientID + toolBar.Items.Index(this) + "hov");
            }
            else 
            {
                if (this.Parent is TBButtonGroup)                
                    return MergeWithDefaultClsName(((TBButtonGroup)this.Parent).GetHovStyleClsName());

                return MergeWithDefaultClsName(((UltraWebToolbar)this.Parent).GetHovStyleClsName());
            }
        }
        #endregion // GetHovStyleClsName

        #region GetSelStyleClsName
        internal protected override string GetSelStyleClsName()
        {
            if (this.HasSelectedStyle)
            {                
                if (this.SelectedStyle.CssClass != null && this.SelectedStyle.CssClass.Length > 0)
                    return MergeWithDefaultClsName(this.SelectedStyle.CssClass);

                UltraWebToolbar toolBar;
                if (this.Parent is TBButtonGroup)
                {
                    TBButtonGroup parentGroup = (TBButtonGroup)this.Parent;
                    toolBar = (UltraWebToolbar)parentGroup.Parent;                    
                    return parentGroup.MergeWithDefaultClsName(MergeWithDefaultClsName(toolBar.ClientID + toolBar.Items.Index(parentGroup) + parentGroup.Buttons.Index(this) + "sel") );
                }
                toolBar = (UltraWebToolbar)this.Parent;
                return MergeWithDefaultClsName(toolBar.ClientID + toolBar.Items.Index(this) + "sel");
            }
            else 
            {
                if (this.Parent is TBButtonGroup)                
                    return MergeWithDefaultClsName(((TBButtonGroup)this.Parent).GetSelStyleClsName());

                return MergeWithDefaultClsName(((UltraWebToolbar)this.Parent).GetSelStyleClsName());
            }
        }
        #endregion // GetSelStyleClsName
        
        #region WriteDefaultStyle
        internal protected override string WriteDefaultStyle( ToolBarRendererBase renderer, string newline)
        {
            // Every Write*Style reads ToolBar.rp, so it needs the button to be attached to a
            // toolbar.
            string imgUrl = Infragistics.WebUI.Shared.Util.ClientScript.ResolveImageDirectory(ToolBar.rp.ImageDirectory, this.ToolBar);

            if (HasDefaultStyle)            
            {
                // When a CssClass is given, the class alone draws the button and no inline style
                // text is written.
                if (this.DefaultStyle.CssClass == null || this.DefaultStyle.CssClass.Length == 0)
                {
                    // Since the former CssClasses are now rendered attached to 
                    // the toolbar render div. writeSpanStyles should be passed values
                    // specific to button rendering.
                    renderer.IsRenderingButton = true;
                    // IsRenderingButton is turned on only around this call so writeStyles emits
                    // values suited to a button. If writeStyles throws, the flag is left true.
                    string buttonStyle = renderer.writeStyles(DefaultStyleMerged, newline, imgUrl);
                    renderer.IsRenderingButton = false;
                    return buttonStyle;
                }
            }
            return "";
        }
        #endregion // WriteDefaultStyle

        #region WriteSelectedStyle
        internal protected override string WriteSelectedStyle( ToolBarRendererBase renderer, string newline)
        {
            string imgUrl = Infragistics.WebUI.Shared.Util.ClientScript.ResolveImageDirectory(ToolBar.rp.ImageDirectory, this.ToolBar);

            if (HasSelectedStyle)
            {
                if (this.SelectedStyle.CssClass == null || this.SelectedStyle.CssClass.Length == 0)
                    return renderer.writeStyles(this.SelectedStyleMerged, newline, imgUrl);
            }
            return "";
        }
        #endregion // WriteSelectedStyle

        #region WriteHoverStyle
        internal protected override string WriteHoverStyle( ToolBarRendererBase renderer, string newline)
        {
            string imgUrl = Infragistics.WebUI.Shared.Util.ClientScript.ResolveImageDirectory(ToolBar.rp.ImageDirectory, this.ToolBar);

            if (HasHoverStyle)
            {
                if (this.HoverStyle.CssClass == null || this.HoverStyle.CssClass.Length == 0)
                    return renderer.writeStyles(this.HoverStyleMerged, newline, imgUrl);
            }
            return "";
        }
        #endregion // WriteHoverStyle        
        #endregion // TBFocusable Members

		#region Merged Styles		  
		/// <summary>
		/// Internal use only.  Returns the default style of this button
		/// merged with the toolbar's default style.
		/// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal Style DefaultStyleMerged
		{
			get
			{
                Style temp = new Style();

                // First copy the Button's own DefaultStyle to target, then merge in the 
                // toolbar's DefaultStyle. The button's TextAlign is copied explicitly so 
                // that it always has priority over the toolbar's TextAlign.
                if (this.HasDefaultStyle)
				{
					// TextAlign is copied again after CopyFrom so the button's own alignment
					// always wins over the toolbar's, as the comment above it explains.
					temp.CopyFrom(this.DefaultStyle);
                    temp.TextAlign = this.DefaultStyle.TextAlign;
				}
                
                // Only blank properties are filled from the toolbar, so the button's settings take
                // priority.
                temp.MergeWith(this.ToolBar.DefaultStyle);

				return temp;
			}
		}

		/// <summary>
		/// Internal use only.  Returns the hover style of this button
		/// merged with its default style and the toolbar's hover style.
		/// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal Style HoverStyleMerged
		{
			get
			{
                Style temp = new Style();

                if (this.HasHoverStyle)
				{
					temp.CopyFrom(this.HoverStyle);
                    temp.TextAlign = this.HoverStyle.TextAlign;

                    // Default-style values fill in only what the hover style leaves blank, and
                    // only when the button has its own hover style. Without one, the toolbar's
                    // merged hover style is used as is.
                    if (this.HasDefaultStyle)
                        temp.MergeWith(this.DefaultStyle, true);
				}
                
                temp.MergeWith(this.ToolBar.HoverStyleMerged);

				return temp;
			}
		}

		/// <summary>
		/// Internal use only.  Returns the selected style of this button
		/// merged with its default style and the toolbar's selected style.
		/// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal Style SelectedStyleMerged
		{
			get
			{
                Style temp = new Style();

                if (this.HasSelectedStyle)
				{
					temp.CopyFrom(this.SelectedStyle);
                    temp.TextAlign = this.SelectedStyle.TextAlign;

                    if (this.HasDefaultStyle)
                        temp.MergeWith(this.DefaultStyle, true);
				}
                
                // Unlike the hover merge, the toolbar's selected style is merged here with the
                // extra true argument.
                temp.MergeWith(this.ToolBar.SelectedStyleMerged, true);

				return temp;
			}
		}
		#endregion	// Merged Styles

		#region Miscellaneous

		/// <summary>
		/// Toggle whether or not this item is visible
        /// </summary>
        [LocalizedDescriptionAttribute("LD_UltraWebToolbar_Button_P_Visible")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [NotifyParentProperty(true)]
        [LocalizedCategoryAttribute("LC_Appearance")]
        [PersistenceMode(PersistenceMode.Attribute)]
        [DefaultValue(true)]
        public bool Visible
        {
            get
            {
                object viz = ViewState["Viz"];
                // Visible is stored inverted: a missing "Viz" entry means visible, and only false
                // is ever written. Any stored value, even true, reads as hidden.
                return viz == null;
            }
            set
            {
                // With no toolbar there is nobody to ask, so the change is always applied.
                bool visibleChanged = true;

                if (this.ToolBar != null)
                {
                    // We can't rely on the value returned from the ViewState since
                    // when the button is rendered to make itself invisible, the 
                    // Visible property is false but the view state value is not removed
                    // (see the end of this if statement).
                    //
                    bool isVisible = ViewState["Viz"] == null;
                    
                    // The toolbar is asked only on a real change, and it can veto it. When it
                    // returns false the stored value stays as it was.
                    if (isVisible != value)
                        visibleChanged = this.ToolBar.OnVisibleChanging(this, value);
                }

                if (visibleChanged)
                    ViewState["Viz"] = (value ? null : (object)(false));
            }
        }

		#endregion	// Miscellaneous

		#region IClonable
		/// <summary>
		/// ICloneable member
		/// </summary>
		/// <returns></returns>
		public object Clone() {
			// collect basic info first
			TBarButton result = (TBarButton)base.Clone();
			
			// copy easy objects next
			if (this.DefaultStyle != null) {
				result.DefaultStyle = new Style();
				result.DefaultStyle.CopyFrom(this.DefaultStyle);
			}

			if (this.SelectedStyle != null) {
				result.SelectedStyle = new Style();
				result.SelectedStyle.CopyFrom(this.SelectedStyle);
			}

			if (this.HoverStyle != null) {
				result.HoverStyle = new Style();
				result.HoverStyle.CopyFrom(this.HoverStyle);
			}
			
			// Setting the image urls through the setters also marks all four as specified on the
			// clone, even where the source used defaults.
			result.DisabledImage = (this.DisabledImage != null) ? String.Copy(this.DisabledImage) : null;
			result.HoverImage = (this.HoverImage != null) ? String.Copy(this.HoverImage) : null;
			result.Image = (this.Image != null) ? String.Copy(this.Image) : null;
			result.SelectedImage = (this.SelectedImage != null) ? String.Copy(this.SelectedImage) : null;
			result.TargetFrame = (this.TargetFrame != null) ? String.Copy(this.TargetFrame) : null;
			result.TargetURL = (this.TargetURL != null) ? String.Copy(this.TargetURL) : null;
			// Text never returns null, so this always takes the copy branch.
			result.Text = (this.Text != null) ? String.Copy(this.Text) : null;
			result.ToolTip = (this.ToolTip != null) ? String.Copy(this.ToolTip) : null;

			// copy value types
			result.Tag = this.Tag;
			result.Enabled = this.Enabled;
			result.ImageAlign = this.ImageAlign;
			// Selected is set through its setter, so on a clone that already has a parent it can
			// clear the other buttons in the group and raise post-change state.
			result.Selected = this.Selected;
			result.TabIndex = this.TabIndex;
			result.AutoPostBack = this.AutoPostBack;
			result.AccessKey = this.AccessKey;
		
			return result;
		}
		#endregion	// IClonable

		#region Overrides
		/// <summary>
		/// Returns human-readable string tag as a means of identifying a button instance
		/// </summary>
		/// <returns>Human-readable string tag as a means of identifying a button instance</returns>
		public override string ToString() {
            // A button with no caption shows as Button ("").
            return "Button (\"" + this.Text + "\")";
		}
		#endregion	// Overrides

		#region IStateManager Members

		bool IStateManager.IsTrackingViewState 
		{
			get 
			{
				return (base.IsTrackingViewState);
			}
		}
	
		void IStateManager.LoadViewState( object savedState )
		{

			object[]  myState = null;
			object    baseState = null;

			if ( savedState != null )
			{
				myState = (object[])savedState;

				// The saved state is always a five-slot array: base state, default style, selected
				// style, hover style, image urls. Any other length means it was not produced by
				// SaveViewState, so loading stops with an exception rather than reading slots out
				// of place.
				if ( myState.Length != 5 )
					throw( new System.ArgumentException( SR.GetString("LE_V2_Exception_3") ) );

				baseState = myState[0];
			}

			// Base state is loaded even when savedState is null, so the base class always sees the
			// call. The slots below are applied only when present, which means styles that saved
			// nothing keep their current values.
			base.LoadViewState( baseState );

            if ( myState != null && myState[1] != null )
                ((IStateManager)this.DefaultStyle).LoadViewState( myState[1] );

            if ( myState != null && myState[2] != null )
                ((IStateManager)this.SelectedStyle).LoadViewState( myState[2] );

            if ( myState != null && myState[3] != null )
                ((IStateManager)this.HoverStyle).LoadViewState( myState[3] );

            // Reading Images here creates the ButtonImageUrls object on demand when only the saved
            // state exists, so image urls come back after a postback even if no image property was
            // touched on this request.
            if ( myState != null && myState[4] != null )
                ((IStateManager)this.Images).LoadViewState( myState[4] );
		}

		object IStateManager.SaveViewState()
		{
            object baseState = null;
            object defaultStyleState = null;
            object selectedStyleState = null;
            object hoverStyleState = null;

            // SaveViewState is only expected after TrackViewState. Changes made before tracking
            // began are not marked dirty and would not be saved.
            Debug.Assert( this.IsTrackingViewState, "We're not tracking ViewState" );

            baseState = base.SaveViewState();

            if ( this.HasDefaultStyle )
                defaultStyleState = ((IStateManager)this.DefaultStyle).SaveViewState();

            if ( this.HasSelectedStyle )
                selectedStyleState = ((IStateManager)this.SelectedStyle).SaveViewState();

            if ( this.HasHoverStyle )
                hoverStyleState = ((IStateManager)this.HoverStyle).SaveViewState();

            object buttonImagesState = null;

            // The backing field is checked instead of the Images property so that saving never
            // creates an empty image object just to store nothing.
            if (this._images != null)
                buttonImagesState = ((IStateManager)this._images).SaveViewState();

            // Returning null when every part is null lets the page skip this button entirely in
            // view state. Once any part has data, all five slots are written so LoadViewState can
            // rely on the fixed length.
            if ( baseState != null || 
                 defaultStyleState != null || 
                 selectedStyleState != null ||
                 hoverStyleState != null ||
                 buttonImagesState != null )
            {
                object[] allState = { baseState, defaultStyleState, selectedStyleState, hoverStyleState, buttonImagesState };

                return allState;
            }
            
            return null;
		}
	
		void IStateManager.TrackViewState()
		{
            // The button's own state must start tracking before the styles. Reading DefaultStyle,
            // SelectedStyle and HoverStyle also creates any missing style, so all three always
            // track after this call.
            this.TrackViewState();

            ((IStateManager)this.DefaultStyle).TrackViewState();
            ((IStateManager)this.SelectedStyle).TrackViewState();
            ((IStateManager)this.HoverStyle).TrackViewState();

            // Images is created lazily, and the getter passes IsTrackingViewState at creation, so
            // an object made later starts tracking on its own.
            if (this._images != null)
                ((IStateManager)this._images).TrackViewState();
		}

		#endregion
	}
}
