using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI;
using System.Globalization;
using System.Drawing;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.AppStyling;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// Represents a header section of a <see cref="LayoutComponent"/>.
	/// </summary>
	[ToolboxItem(false)]
	public class LayoutHeader : ControlObject
	{
		#region Named Property Ids

		private const string CaptionAlignmentID = "A";
		private const string ImageAlignmentID = "I";
		private const string ImageAltTextID = "IA";
		private const string RoundedCornersID = "R";
        private const string CssClassID = "C";
        private const string VisibleID = "V";

		// css classes ids
		private const string ButtonCssClassID = "BC";
		private const string CaptionTextCssClassID = "TC";
		private const string ImageCssClassID = "IC";
		private const string ButtonAreaCssClassID = "CC";

		#endregion  // Named Property Ids


		// markers

		private const string ClientMarkerImage = "0";
		internal const string ClientMarkerCaption = "1";
		private const string ClientMarkerPinBox = "2";
		private const string ClientMarkerMinimizeBox = "3";
		private const string ClientMarkerMaximizeBox = "4";
		private const string ClientMarkerCloseBox = "5";

		// properties
		private int _buttonCss = -1;
		internal int _captionCss = -1;
		private int _headerCss = -1;
		private int _headerInactiveCss = -1;
		private int _headerHoverCss = -1;
		private int _headerMouseDownCss = -1;
		private int _imageCss = -1;
		internal int _buttonsContainerCss = -1;
		internal const int ButtonSize = 15;

		// buttons
		private DialogButton _closeBox;
		private RestoreDialogButton _minimizeBox;
		private RestoreDialogButton _maximizeBox;

		#region Public properties

		///<summary>
		/// Gets an object that allows you to customize the appearance of the maximize button in the LayoutHeader.
		/// </summary>
		[LocalizedDescription("LD_LayoutHeader_P_MaximizeBox")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		public RestoreDialogButton MaximizeBox
		{
			get
			{
				// Created on first access with its default images and restore images. Calling this
				// getter always allocates, so code that only checks for changes should read the
				// field.
				if (this._maximizeBox == null)
				{
                    this._maximizeBox = new RestoreDialogButton(this.RunBot, "Maximize", SR.GetString("LS_DW_Maximize_AltText"), SR.GetString("LS_DW_Restore_AltText"));
                    this._maximizeBox.SetupDefaultImages("igdw_Maximize.gif", "igdw_MaximizeHover.gif", "igdw_MaximizeMouseDown.gif");
                    this._maximizeBox.SetupRestoreDefaultImages("igdw_Restore.gif", "igdw_RestoreHover.gif", "igdw_RestoreMouseDown.gif");
				}

				return this._maximizeBox;
			}
		}

		/// <summary>
		/// Serialized only when the button has been created and holds values; Reset does nothing
		/// otherwise.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeMaximizeBox()
		{
			return this._maximizeBox != null && !this._maximizeBox.IsEmpty;
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetMaximizeBox()
		{
			if (this.ShouldSerializeMaximizeBox())
				this.MaximizeBox.Reset();
		}

        /// <summary>
        /// Gets an object that allows you to customize the appearance of the minimize button in the LayoutHeader.
        /// </summary>
		[LocalizedDescription("LD_LayoutHeader_P_MinimizeBox")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		public RestoreDialogButton MinimizeBox
		{
			get
			{
				if (this._minimizeBox == null)
				{
					this._minimizeBox = new RestoreDialogButton(this.RunBot, "Minimize", SR.GetString("LS_DW_Minimize_AltText"), SR.GetString("LS_DW_Restore_AltText"));
					this._minimizeBox.SetupDefaultImages("igdw_Minimize.gif", "igdw_MinimizeHover.gif", "igdw_MinimizeMouseDown.gif");
					this._minimizeBox.SetupRestoreDefaultImages("igdw_Restore.gif", "igdw_RestoreHover.gif", "igdw_RestoreMouseDown.gif");
				}

				return this._minimizeBox;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeMinimizeBox()
		{
			return this._minimizeBox != null && !this._minimizeBox.IsEmpty;
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetMinimizeBox()
		{
			if (this.ShouldSerializeMinimizeBox())
				this.MinimizeBox.Reset();
		}

        /// <summary>
        /// Gets an object that allows you to customize the appearance of the close button in the LayoutHeader.
        /// </summary>
		[LocalizedDescription("LD_LayoutHeader_P_CloseBox")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		public DialogButton CloseBox
		{
			get
			{
				if (this._closeBox == null)
				{
					this._closeBox = new DialogButton(this.RunBot, "Close", SR.GetString("LS_DW_Close_AltText"));
					this._closeBox.SetupDefaultImages("igdw_Close.gif", "igdw_CloseHover.gif", "igdw_CloseMouseDown.gif");
				}

				return this._closeBox;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeCloseBox()
		{
			return this._closeBox != null && !this._closeBox.IsEmpty;
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetCloseBox()
		{
			if (this.ShouldSerializeCloseBox())
				this.CloseBox.Reset();
		}

        /// <summary>
        /// Gets or sets the text that is displayed in the header caption area.
        /// </summary>
		[DefaultValue("")]
		[LocalizedDescription("LD_LayoutHeader_P_CaptionText")]
		[NotifyParentProperty(true)]
		public string CaptionText
		{
			get { return GetValue((int)LayoutHeaderProps.CaptionText, string.Empty); }
			set { SetValue((int)LayoutHeaderProps.CaptionText, value); }
		}

        /// <summary>
        /// Gets or sets the URL of the image that is displayed in the header.
        /// </summary>
		[DefaultValue("")]
		[LocalizedDescription("LD_LayoutHeader_P_ImageUrl")]
		[NotifyParentProperty(true)]
		public string ImageUrl
		{
			get { return GetValue((int)LayoutHeaderProps.ImageUrl, string.Empty); }
			set { SetValue((int)LayoutHeaderProps.ImageUrl, value); }
		}

        /// <summary>
        /// Gets or sets the horizontal alignment of the text displayed in the header caption area.
        /// </summary>
		[DefaultValue(HorizontalAlign.NotSet)]
		[LocalizedDescription("LD_LayoutHeader_P_CaptionAlignment")]
		[NotifyParentProperty(true)]
		public HorizontalAlign CaptionAlignment
		{
			get { return (HorizontalAlign)GetValue(CaptionAlignmentID, (int)HorizontalAlign.NotSet); }
			set { SetValue(CaptionAlignmentID, value); }
		}

		/// <summary>
		/// Gets or sets the horizontal alignment of the header image.
		/// </summary>
		[DefaultValue(HorizontalAlign.NotSet)]
		[LocalizedDescription("LD_LayoutHeader_P_ImageAlignment")]
		[NotifyParentProperty(true)]
		public HorizontalAlign ImageAlignment
		{
			get { return (HorizontalAlign)GetValue(ImageAlignmentID, (int)HorizontalAlign.NotSet); }
			set { SetValue(ImageAlignmentID, value); }
		}

		/// <summary>
		/// Gets or sets a text description for the image alternate text attribute. The alternate text is used by browsers to display accessibility tooltips when handicapped mode is turned on.
		/// </summary>
		/// <remarks>
		/// This is the value of the alternate text attribute of the HTML image element.
		/// </remarks>
		[DefaultValue("")]
		[LocalizedDescription("LD_LayoutHeader_P_ImageAltText")]
		[NotifyParentProperty(true)]
		public string ImageAltText
		{
			get { return GetValue(ImageAltTextID, string.Empty); }
			set { SetValue(ImageAltTextID, value); }
		}

        /// <summary>
        /// Gets or sets the CSS class (or space separated classes) applied to all buttons in the header.
        /// </summary>
		[DefaultValue("")]
		[LocalizedDescription("LD_LayoutHeader_P_ButtonCssClass")]
		[NotifyParentProperty(true)]
		public string ButtonCssClass
		{
			get { return GetValue(ButtonCssClassID, string.Empty); }
			set { SetValue(ButtonCssClassID, value); }
		}

        /// <summary>
        /// Gets or sets the CSS class (or space separated classes) applied to the header caption area.
        /// </summary>
		[DefaultValue("")]
		[LocalizedDescription("LD_LayoutHeader_P_CaptionTextCssClass")]
		[NotifyParentProperty(true)]
		public string CaptionTextCssClass
		{
			get { return GetValue(CaptionTextCssClassID, string.Empty); }
			set { SetValue(CaptionTextCssClassID, value); }
		}

        /// <summary>
        /// Gets or sets the CSS class (or space separated classes) applied to the header image.
        /// </summary>
		[DefaultValue("")]
		[LocalizedDescription("LD_LayoutHeader_P_ImageCssClass")]
		[NotifyParentProperty(true)]
		public string ImageCssClass
		{
			get { return GetValue(ImageCssClassID, string.Empty); }
			set { SetValue(ImageCssClassID, value); }
		}

        /// <summary>
        /// Gets or sets the CSS class (or space separated classes) applied to the area that is displaying buttons.
        /// </summary>
		[DefaultValue("")]
		[LocalizedDescription("LD_LayoutHeader_P_ButtonAreaCssClass")]
		[NotifyParentProperty(true)]
		public string ButtonAreaCssClass
		{
			get { return GetValue(ButtonAreaCssClassID, string.Empty); }
			set { SetValue(ButtonAreaCssClassID, value); }
		}

        /// <summary>
        /// Gets or sets the CSS class (or space separated classes) applied to the header.
        /// </summary>
        /// <remarks>
        /// The properties <see cref="P:LayoutDialogWindow.CssClass"/> and
        /// <see cref="P:LayoutHeader.CssClass"/> are mapped to the same actual <b>CssClass</b>
        /// property of the HTML Div element.
        /// </remarks>
        [LocalizedCategory("LD_P_CssClass")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string CssClass
        {
            get { return GetValue(CssClassID, string.Empty); }
            set { SetValue(CssClassID, value); }
        }

        [DefaultValue(true)]
        [NotifyParentProperty(true)]
        public bool Visible
        {
            get { return GetValue(VisibleID, true); }
            set { SetValue(VisibleID, value); }
        }

        #endregion // Public properties

		#region ControlObject specific properties

		/// <summary>
		/// Returns the number of settable/gettable properties.
		/// </summary>
		protected override int PropCount
		{
			// Reports 3 settable/gettable properties. CaptionText and ImageUrl use the numeric
			// slots 1 and 2, while the other properties use named ids.
			get { return (int)LayoutHeaderProps.Count; }
		}

        /// <summary>
        /// Gets/sets a text tooltip of the header.
        /// </summary>
        [NotifyParentProperty(true)]
        public override string ToolTip
        {
            get
            {
                return base.ToolTip;
            }
            set
            {
                base.ToolTip = value;
            }
        }

        /// <summary>
        /// Gets/sets the background color of the header.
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
        /// Gets/sets the foreground color (typically the color of the text) of the header.
        /// </summary>
        [NotifyParentProperty(true)]
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
            }
        }

        /// <summary>
        /// Gets/sets the border color of the header.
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
        /// Gets/sets the border style of the header.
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
        /// Gets/sets the height of the header.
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
        /// Gets/sets the width of the border of the header.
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
        /// Do not use.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override short TabIndex
        {
            get
            {
                return base.TabIndex;
            }
            set
            {
                base.TabIndex = value;
            }
        }

        /// <summary>
        /// Do not use.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
            }
        }

        /// <summary>
        /// Do not use.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override bool EnableTheming
        {
            get
            {
                return base.EnableTheming;
            }
            set
            {
                base.EnableTheming = value;
            }
        }

        /// <summary>
        /// Do not use.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override bool EnableViewState
        {
            get
            {
                return base.EnableViewState;
            }
            set
            {
                base.EnableViewState = value;
            }
        }

        /// <summary>
        /// Do not use.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override string AccessKey
        {
            get
            {
                return base.AccessKey;
            }
            set
            {
                base.AccessKey = value;
            }
        }

        /// <summary>
        /// Do not use.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override string SkinID
        {
            get
            {
                return base.SkinID;
            }
            set
            {
                base.SkinID = value;
            }
        }

        /// <summary>
        /// Do not use.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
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
        /// Do not use.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override ITemplate Template
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

		/// <summary>
		/// Returns the tag to use in the <see cref="O:Infragistics.Web.UI.Framework.ControlObject.Render()"/> method.
		/// </summary>
		/// <remarks>
		/// Override this member to specify the tag that you want to use in <see cref="O:Infragistics.Web.UI.Framework.ControlObject.Render()"/>.
		/// </remarks>
		protected override HtmlTextWriterTag TagKey
		{
			get
			{
				return HtmlTextWriterTag.Div;
			}
		}
		/// <summary>
		/// Sets the app styling css index used for a part of the header.
		/// </summary>
		internal void SetDefaultCss(HeaderDefaultCssClass type, int css)
		{
			switch (type)
			{
				case HeaderDefaultCssClass.Button:
					this._buttonCss = css;
					break;
				case HeaderDefaultCssClass.Caption:
					this._captionCss = css;
					break;
				case HeaderDefaultCssClass.Header:
					this._headerCss = css;
					break;
				case HeaderDefaultCssClass.Image:
					this._imageCss = css;
					break;
				case HeaderDefaultCssClass.ButtonArea:
					this._buttonsContainerCss = css;
					break;
				case HeaderDefaultCssClass.HeaderHover:
					this._headerHoverCss = css;
					break;
				case HeaderDefaultCssClass.HeaderInactive:
					this._headerInactiveCss = css;
					break;
				case HeaderDefaultCssClass.HeaderMouseDown:
					this._headerMouseDownCss = css;
					break;
				default:
					break;
			}
		}

		internal int GetButtonCss()
		{
			return this._buttonCss;
		}
		/// <summary>
		/// Override it to render caption, image and action buttons.
		/// </summary>
		protected override void RenderContents(HtmlTextWriter writer)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "0");
			writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
			writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");
			writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "100%");
			writer.AddStyleAttribute("table-layout", "fixed");
			// outer layout table
			writer.RenderBeginTag(HtmlTextWriterTag.Table);
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);

			// first cell
			if (this.CaptionAlignment != HorizontalAlign.NotSet)
				writer.AddAttribute(HtmlTextWriterAttribute.Align, this.CaptionAlignment.ToString());
			writer.AddAttribute(HtmlTextWriterAttribute.Nowrap, "nowrap");
			string img = this.ImageUrl;
			string cap = this.CaptionText;
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			// An image url that is set is resolved once; unless it is aligned right it is written
			// before the caption and img is replaced by a single space, so the check below (length
			// greater than one) skips writing it a second time. A right-aligned image keeps its
			// resolved url and is written after the caption.
			if (img.Length > 0)
			{
				img = ResolveUrlOfImage(img);
				if (this.ImageAlignment != HorizontalAlign.Right)
				{
					WriteImage(writer, img);
					img = " ";
				}
			}
			if (cap.Length > 0)
			{
				AddXAttribute(writer, "mkr", ClientMarkerCaption);
				AddCssClassAttribute(writer, this.CaptionTextCssClass, this._captionCss);
				AddTextAttributes(writer, this);

				writer.RenderBeginTag(HtmlTextWriterTag.Span);
				writer.Write(cap);
				writer.RenderEndTag();
			}
			// Length greater than one, not zero: a single space marks an image already written
			// before the caption. A resolved url of one character would also be skipped here.
			if (img.Length > 1)
				WriteImage(writer, img);
			writer.RenderEndTag();


			// Each visible button adds ButtonSize (15) pixels to the button cell; with all three
			// visible the cell is 45px wide. When no button is visible the cell is not rendered at
			// all.
			int width = 0;
			if (CloseBox.Visible)
				width += ButtonSize;
			if (MinimizeBox.Visible)
				width += ButtonSize;
			if (MaximizeBox.Visible)
				width += ButtonSize;

			if (width > 0)
			{
				string sCss = this.ButtonAreaCssClass;
                AddCssClassAttribute(writer, sCss, this._buttonsContainerCss);
				writer.AddStyleAttribute(HtmlTextWriterStyle.Width, String.Format(CultureInfo.InvariantCulture, "{0}px", width));
				writer.AddAttribute(HtmlTextWriterAttribute.Align, "right");
				writer.AddAttribute(HtmlTextWriterAttribute.Nowrap, "nowrap");
				writer.RenderBeginTag(HtmlTextWriterTag.Td);
				// Minimize, maximize and close are written in this order, so the close button is
				// always rightmost.
				this.MinimizeBox.Render(writer, false);
				this.MaximizeBox.Render(writer, false);
				this.CloseBox.Render(writer);
				writer.RenderEndTag();
			}

			// closing outer layout table
			writer.RenderEndTag();
			writer.RenderEndTag();
		}
		internal void WriteImage(HtmlTextWriter writer, string img)
		{
			// In design mode the client marker and alt text are left off; the class, alignment and
			// source are always written.
			if (!this.DesignMode)
			{
				AddXAttribute(writer, "mkr", ClientMarkerImage);
				writer.AddAttribute(HtmlTextWriterAttribute.Alt, this.ImageAltText);
			}
			AddCssClassAttribute(writer, this.ImageCssClass, this._imageCss);
			writer.AddAttribute(HtmlTextWriterAttribute.Align, "middle");
			writer.AddAttribute(HtmlTextWriterAttribute.Src, img);
			writer.RenderBeginTag(HtmlTextWriterTag.Img);
			writer.RenderEndTag();
		}

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            // The marker attribute is written even when the header is hidden; a hidden header gets
            // no css class, overflow or base attributes.
            AddXAttribute(writer, "obj", "header");
            if (!this.Visible)
                return;
            AddCssClassAttribute(writer, this.CssClass, this._headerCss);
            writer.AddStyleAttribute(HtmlTextWriterStyle.Overflow, "hidden");
            base.AddAttributesToRender(writer);
        }
		protected override object SaveViewState()
		{
			object baseState = base.SaveViewState();
			// Slot 0 holds the base state and slots 1 to 3 hold minimize, maximize and close, in
			// that order. LoadViewState reads the same slots, so the two must change together.
			object[] buttonStates = new object[4];
			bool saveState = false;
			if (this._minimizeBox != null)
			{
				buttonStates[1] = ((IStateManager)this._minimizeBox).SaveViewState();
				if (buttonStates[1] != null)
					saveState = true;
			}
			if (this._maximizeBox != null)
			{
				buttonStates[2] = ((IStateManager)this._maximizeBox).SaveViewState();
				if (buttonStates[2] != null)
					saveState = true;
			}
			if (this._closeBox != null)
			{
				buttonStates[3] = ((IStateManager)this._closeBox).SaveViewState();
				if (buttonStates[3] != null)
					saveState = true;
			}
			// When no button has state, the base state is returned on its own rather than inside
			// an array. LoadViewState tells the two shapes apart by checking for an object array
			// of length 4.
			if (!saveState)
				return baseState;
			buttonStates[0] = baseState;
			return buttonStates;
		}
		protected override void LoadViewState(object savedState)
		{
			if (savedState == null) return;
			object baseState = savedState;
			object[] buttonStates = savedState as object[];
			// Only an array of exactly four items is treated as the combined form; any other value
			// is passed to the base class unchanged.
			if (buttonStates != null && buttonStates.Length == 4)
			{
				baseState = buttonStates[0];
				// The button getters are used rather than the fields, so a button with saved state
				// is created on demand before its state is loaded.
				if (buttonStates[1] != null) ((IStateManager)this.MinimizeBox).LoadViewState(buttonStates[1]);
				if (buttonStates[2] != null) ((IStateManager)this.MaximizeBox).LoadViewState(buttonStates[2]);
				if (buttonStates[3] != null) ((IStateManager)this.CloseBox).LoadViewState(buttonStates[3]);
			}
			if (baseState != null) base.LoadViewState(baseState);
		}
		protected override void TrackViewState()
		{
			// Button tracking starts after the base; calling the getters also creates all three
			// buttons, so every button is tracked.
			base.TrackViewState();
			((IStateManager)this.MinimizeBox).TrackViewState();
			((IStateManager)this.MaximizeBox).TrackViewState();
			((IStateManager)this.CloseBox).TrackViewState();
		}
        private RunBot RunBot
        {
            get
            {
                IControlMain cm = this.ControlMain as IControlMain;
                if (cm != null)
                    return cm.RunBot;
                return null;
            }
        }
		private StyleBot StyleBot
		{
			get
			{
				RunBot rb = this.RunBot;
				return rb != null ? rb.StyleBot : null;
			}
		}

		internal string ResolveUrlOfImage(string url)
		{
			// Without a StyleBot, for example when the header is not attached to a control that
			// exposes a RunBot, the url is resolved through ResolveClientUrl instead.
			StyleBot sb = this.StyleBot;
			if (sb != null)
				return sb.ResolveImageUrl(url, true);

			return ResolveClientUrl(url);
		}
		internal void AddXAttribute(HtmlTextWriter writer, string attribute, string val)
		{
			// internal marker
			RunBot rb = this.RunBot;
			if (rb != null)
				rb.AddXAttribute(writer, attribute, val);
		}
		internal void AddCssClassAttribute(HtmlTextWriter writer, string cssClass, int appStylingIndex)
		{
			cssClass = GetCssClassAttribute(cssClass, appStylingIndex);
			if (cssClass.Length > 0)
				writer.AddAttribute(HtmlTextWriterAttribute.Class, cssClass);
		}
		internal string GetCssClassAttribute(string cssClass, int appStylingIndex)
		{
			// A negative index (the -1 default for each part) means no app styling index has been
			// set, so the given class is returned unchanged.
			if (appStylingIndex < 0) return cssClass;
			StyleBot sb = this.StyleBot;
			if (sb != null)
				return sb.GetCssClassAttribute(cssClass, appStylingIndex);
			return cssClass;
		}
		internal static void AddTextAttributes(HtmlTextWriter writer, WebControl control)
		{
			// handle text related styles
			Style ctrlStyle = control.ControlStyleCreated && !control.ControlStyle.IsEmpty ? control.ControlStyle : null;
			if (ctrlStyle != null)
			{
				FontInfo font = ctrlStyle.Font;
				string sFont = null;
				if (font.ShouldSerializeNames())
				{
					for (int i = 0; i < font.Names.Length; i++)
					{
						// Font names of one character or fewer are skipped; the rest are joined
						// with commas.
						if (font.Names[i].Length > 1)
						{
							if (sFont != null)
								sFont = sFont + "," + font.Names[i];
							else
								sFont = font.Names[i];
						}
					}
					if (sFont != null)
						writer.AddStyleAttribute(HtmlTextWriterStyle.FontFamily, sFont);
				}
				FontUnit fu = font.Size;
				if (!fu.IsEmpty)
					writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, font.Size.ToString(CultureInfo.InvariantCulture));
				if (font.Bold)
					writer.AddStyleAttribute(HtmlTextWriterStyle.FontWeight, "bold");
				if (font.Italic)
					writer.AddStyleAttribute(HtmlTextWriterStyle.FontStyle, "italic");
				// sFont is reused here to build the text-decoration value. For example, underline
				// plus strikeout gives "underline line-through".
				sFont = null;
				if (font.Underline)
					sFont = "underline";
				if (font.Overline)
				{
					if (sFont != null)
						sFont += " overline";
					else
						sFont = "overline";
				}
				if (font.Strikeout)
				{
					if (sFont != null)
						sFont += " line-through";
					else
						sFont = "line-through";
				}
				if (sFont != null)
					writer.AddStyleAttribute(HtmlTextWriterStyle.TextDecoration, sFont);
				Color clr = ctrlStyle.ForeColor;
				if (!clr.IsEmpty)
					writer.AddStyleAttribute(HtmlTextWriterStyle.Color, ColorTranslator.ToHtml(clr));
			}

			// add "font" and "text" css styles
			CssStyleCollection cssAttributes = control.Attributes == null ? null : control.Attributes.CssStyle;
			if (cssAttributes != null && cssAttributes.Count > 0)
			{
				foreach (string key in cssAttributes.Keys)
				{
					string skey = key.ToUpper(CultureInfo.InvariantCulture);
					if (skey.IndexOf("FONT") >= 0 || skey.IndexOf("TEXT") >= 0)
						writer.AddStyleAttribute(key, cssAttributes[key]);
				}
			}
		}

		protected override void SaveClientObjects(ArrayList propertyObjectList)
		{
			base.SaveClientObjects(propertyObjectList);
			propertyObjectList.Add(this.CloseBox);
			propertyObjectList.Add(this.MaximizeBox);
			propertyObjectList.Add(this.MinimizeBox);
		}
		protected override void SaveClientProperties()
		{
			// A placeholder is resolved and then removed so the client receives only the prefix
			// that image resolution puts in front of a name. For example, if "XXXY" resolves to
			// "/res/images/XXXY", "/res/images/" is sent. This depends on the placeholder not
			// occurring elsewhere in the prefix.
			string img = ResolveUrlOfImage("XXXY");
			img = img.Replace("XXXY", string.Empty);
			this.WriteClientOnlyProperty("id", img);
			base.SaveClientProperties();
		}
		#endregion ControlObject specific properties
	}
}
