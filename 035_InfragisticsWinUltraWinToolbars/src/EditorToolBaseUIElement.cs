using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>
	/// UI Element for tool in the Windows Forms edition of the UltraWinToolbars component.
	/// </summary>
	public partial class EditorToolBaseUIElement : UIElement, IProvideToolElementResizeInfo	
	{
        /// <summary>
        /// Created once and kept across layouts, so a mouse down can test whether the point falls
        /// inside the edit area.
        /// </summary>
        private ToolEditorAreaUIElement editorElement;
        /// <summary>
        /// Set on every mouse down; a click only counts when the press that started it was the left
        /// button.
        /// </summary>
        private bool leftButtonDown = false;
        
        #region EditorToolImageUIElement

        internal class EditorToolImageUIElement : ImageUIElement
        {
            internal EditorToolImageUIElement(UIElement parent, System.Drawing.Image image)
                : base(parent, image)
            {
            }
        }
        #endregion //EditorToolImageUIElement


        #region Constructor

        /// <summary>
        /// Initializes a new instance of EditorToolBaseUIElement.
        /// </summary>
        /// <param name="parent">The parent UIElement.</param>
		/// <param name="tool">The <see cref="ToolBase"/> for which to return the UIElement</param>
        public EditorToolBaseUIElement(UIElement parent, ToolBase tool) : base(parent)
        {
			this.PrimaryContext = tool;		
        }
        #endregion // Constructor

        #region Base Class Overrides

        #region ChildElementArrayCapacity

        /// <summary>
        /// Room for the usual image, caption and editor-area children.
        /// </summary>
        protected override int ChildElementArrayCapacity
        {
            get { return 2; }
        }
        #endregion // ChildElementArrayCapacity

		#region Cursor

		/// <summary>
		/// While this tool is being resized during customization, shows a vertical or horizontal
		/// resize cursor matching the tool's orientation.
		/// </summary>
		public override System.Windows.Forms.Cursor Cursor
		{
			get
			{
				if ( this.ToolbarsManager != null )
				{
					if ( this.ToolbarsManager.ToolBeingResized == this.Tool )
					{
						if ( this.Tool.IsVertical )
							return this.ToolbarsManager.CustomizeToolResizeCursorNS;
						else
							return this.ToolbarsManager.CustomizeToolResizeCursorEW;
					}
				}
				
				return base.Cursor;
			}
		}
		#endregion //Cursor

		#region InitAppearance
        
        /// <summary>
        /// Called to request appearance information for the associated UIElement primary context.
        /// </summary>
        /// <param name="appearance"></param>
        /// <param name="requestedProps"></param>
        protected override void InitAppearance(ref AppearanceData appearance,
            ref AppearancePropFlags requestedProps)
        {
			// Only the Office2007 style passes ribbon button info, with no button type or state,
			// into appearance resolution.
			object riAppearanceContext = null;
			if( this.ToolbarsManager != null && 
				this.ToolbarsManager.StyleResolved == ToolbarStyle.Office2007 )
				riAppearanceContext = new ToolBase.ResolveAppearanceRibbonButtonInfo( 
					UIElementButtonType.None, UIElementButtonState.None );

            this.Tool.ResolveAppearance(false,
			    ref appearance, ref requestedProps, this.Tool.DrawAsActive, false, riAppearanceContext );
        }
		#endregion InitAppearance

		#region OnAfterDraw
		/// <summary>
		/// Draws the selection frame while the tool is being customized but not resized, then
		/// always draws the insertion bar.
		/// </summary>
		protected override void OnAfterDraw(ref UIElementDrawParams drawParams)
		{
			if ( this.ToolbarsManager == null )
				return;

			// See if they are trying to customize the toolbars
			if ( this.ToolbarsManager.CustomizingTool(this.Tool) &&
				this.ToolbarsManager.ToolBeingResized != this.Tool )
			{
	            this.ToolbarsManager.DrawToolSelectionRect( this, ref drawParams, this.Tool);
			}   
			
			// draw the insert indicator
			if (null != this.Tool)
				this.Tool.DrawToolInsertionBar(this, ref drawParams);
		}
		#endregion OnAfterDraw

        #region OnClick

        /// <summary>
        /// Ignored when the press was not the left button, while customizing, or when the tool is
        /// disabled. A tool that is editing or can enter edit mode handles input itself and never
        /// counts a click.
        /// </summary>
        protected override void OnClick()
        {
			if ( !this.leftButtonDown )
				return;

			if ( this.Tool == null || this.ToolbarsManager == null )
				return;

			// Being a customizing, we don't want to click the tool
			if ( this.ToolbarsManager.Customizing == true )
				return;

			// A tool that is in edit mode or can enter edit mode is not clicked
			if ( this.Tool.IsToolInEditMode ||
				this.Tool.CanEnterEditMode )
				return;

			if ( !this.Tool.EnabledResolved )
				return;

			this.Tool.IncrementClickCount();
			this.Tool.OnToolClick();
        }
        #endregion //OnClick

		#region OnDoubleClick

		/// <summary>
		/// When the tool can raise its own double-click event, that event replaces the base
		/// double-click handling instead of adding to it.
		/// </summary>
		protected override void OnDoubleClick(bool adjustableArea)
		{
			EditorToolBase editorTool = this.Tool as EditorToolBase;

			if ( editorTool != null 
				&& this.ToolbarsManager != null
				&& !this.ToolbarsManager.Customizing
				&& editorTool.CanRaiseToolDoubleClick )
			{
				// Provide the ability to stop double-click behavior of the toolbars manager
				// from being invoked (mouse down -> click -> mouse down -> double click)
				this.ToolbarsManager.FireEvent(ToolbarEventIds.ToolDoubleClick, new ToolEventArgs(this.Tool)); 
				// Returning here keeps the base double-click handling from running as well.
				return;
			}

			base.OnDoubleClick (adjustableArea);
		}

		#endregion //OnDoubleClick

		#region OnMouseDown
		/// <summary>
		/// Returning true while customizing or without a manager lets the press go unhandled; a
		/// left press is always consumed.
		/// </summary>
		protected override bool OnMouseDown(MouseEventArgs e, bool adjustableArea,
			ref UIElement captureMouseForElement)
		{
			this.leftButtonDown = (e.Button & MouseButtons.Left) == MouseButtons.Left;

			if ( this.ToolbarsManager == null )
				return true;

			// See if they are trying to customize the toolbars
			if ( this.ToolbarsManager.Customizing == true )
				return true;
			
			if ( this.leftButtonDown )
			{
				if ( this.Tool != null && this.Tool.CanEnterEditMode )
				{
					// A press on the image or caption starts editing; a press inside the edit area
					// is left to the editor itself.
					if ( this.editorElement == null || 
						!this.editorElement.Contains( new Point( e.X, e.Y ) ) )
						this.Tool.EnterEditMode(EnterEditModeSource.ClickOnLabel, false, true);
				}
				return false;
			}
			else
			{
				return base.OnMouseDown(e, adjustableArea, ref captureMouseForElement);
			}
		}
		#endregion // OnMouseDown

		#region OnMouseEnter

		protected override void OnMouseEnter()
		{
			if ( this.ToolbarsManager == null )
				return;

			// See if they are trying to customize the toolbars
			if ( this.ToolbarsManager.Customizing == true )
				return;

			// While another tool is being edited, entering this one shows no tooltip and changes
			// no active tool.
			if ( null != this.ToolbarsManager.ToolBeingEdited
				&& this.ToolbarsManager.ToolBeingEdited != this.Tool )
				return;

            this.Tool.DisplayToolTip();

			// Only tools that can be activated (not separators) are made active
			if (!this.Tool.CanActivate)
				return;

			// Activate the tool
            this.ToolbarsManager.InternalSetActiveTool( this.Tool, true, false);

            // The activation request may be refused, so the result is checked before touching
            // menus.
            if (this.ToolbarsManager.ActiveTool == null ||
				!this.ToolbarsManager.ActiveTool.Equals( this.Tool ) ) // This is not a equality test, it is testing to see if the tool is allowed to be active...
                return;

			// Blocks toolbar capture release while submenus close; the finally block restores it
			// even if a close throws.
			this.ToolbarsManager.AllowToolbarCaptureRelease = false;
			try
			{
				// We don't want to drop down/close a submenu while it's closing.
				// The OwnerIsToolbarInternal check keeps tools that are not owned
				// by toolbars out of this.
				//
				if ( this.Tool.OwnerIsToolbarInternal )
				{
					// An open quick-customize menu is closed first; otherwise other open submenus
					// on this toolbar are closed.
					if ( null != this.Tool.OwningToolbarInternal.QuickCustomizeTool 
						&& this.Tool.OwningToolbarInternal.QuickCustomizeTool.IsOpen )
						this.Tool.OwningToolbarInternal.QuickCustomizeTool.MenuAgent.CloseDropDown( true ); 
					else
					{
						this.Tool.OwningToolbarInternal.CloseOpenSubmenuTools( this.Tool, true );
					}
				}
			}
			finally
			{
				this.ToolbarsManager.AllowToolbarCaptureRelease = true;
			}


            base.OnMouseEnter ();
		}
		#endregion //OnMouseEnter

		#region OnMouseHover

		/// <summary>
		/// Called when the mouse has hovered over the element.
		/// </summary>
		protected override void OnMouseHover() 
		{
			// We don't want to display tool tip with mouse delay from now on.
			this.ToolbarsManager.ImmediateToolTipDisplayMode = true;

			// Only if we don't have an active tool, and the tool has just received the mouse hover event, display the tool tip.
			if ( null == this.ToolbarsManager.ActiveTool )
			{
				this.Tool.DisplayToolTip();
			}
		}

		#endregion // OnMouseHover

		#region OnMouseLeave
        
        /// <summary>
        /// Tooltips are hidden on leave even when the tool is disabled or being edited; only
        /// deactivation is skipped in those cases.
        /// </summary>
        protected override void OnMouseLeave()
		{
			if (this.ToolbarsManager == null || this.ToolbarsManager.Customizing )
				return;

            this.Tool.HideToolTip();

			// We want to display tooltip with mouse delay.
			this.ToolbarsManager.ImmediateToolTipDisplayMode = false;

			// We don't want to deactivate the tool if it is disabled.
			if ( !this.Tool.EnabledResolved )
				return;

			// Don't want to deactive a tool which is in edit mode, try to deactive it
			// only if we didn't exit edit mode because of mouse leave.
			//
			if ( null != this.ToolbarsManager.ToolBeingEdited )
				return;

			base.OnMouseLeave ();

			// Also deactivates when the active tool is this tool's underlying tool rather than
			// this instance.
			if ( this.Tool.EnabledResolved )
			{
				if ( this.ToolbarsManager.ActiveTool == this.Tool || 
					this.ToolbarsManager.ActiveTool == this.Tool.UnderlyingTool )
				{
					this.Tool.DeactivateToolUnlessOwnerHasCapture();
				}
			}
		}
		#endregion // OnMouseLeave
        
		#region OnMouseMove

		protected override void OnMouseMove(MouseEventArgs e)
		{
			if ( this.ToolbarsManager == null )
				return;

			// See if they are trying to customize the toolbars
			if ( this.ToolbarsManager.Customizing == true )
				return;

			this.Tool.DisplayToolTip();

			base.OnMouseMove (e);
		}

		#endregion // OnMouseMove

		#region PointInAdjustableArea
		/// <summary>
		/// Vertical tools resize from the top and bottom edges, horizontal tools from the left and
		/// right edges.
		/// </summary>
		public override bool PointInAdjustableArea( Point point )
		{
			if ( this.Tool.IsVertical )
				return UltraToolbarsManager.PointInToolResizeArea ( 
					ToolResizeEdges.Top | ToolResizeEdges.Bottom,
					this.Rect, point );
			else
				return UltraToolbarsManager.PointInToolResizeArea ( 
					ToolResizeEdges.Left | ToolResizeEdges.Right,
					this.Rect, point );
		}
		#endregion // PointInAdjustableArea

		#region UIRole

		/// <summary>
		/// The UIRole assigned to the given element
		/// </summary>
		public override UIRole UIRole 
		{
			get
			{
                ToolBase tool = this.Tool;

				// Ribbon groups and toolbars use separate roles; with no tool there is no role.
				return tool != null
					? tool.OwnerIsRibbonGroup
						? tool.UIRoleOnRibbonGroups
						: tool.UIRoleOnToolbars
					: null;
			}
		}
		#endregion //UIRole

		#region WantsMouseHoverNotification
		/// <summary>
		/// Overridden. Indicates whether we want mouse hover notification.
		/// </summary>
		protected override bool WantsMouseHoverNotification
		{
			get
			{
				if ( null == this.ToolbarsManager || this.ToolbarsManager.Customizing )
					return false;

				// Hover notification is skipped for tools that own a popup.
				return null == this.Tool || null == this.Tool.PopupTool;
			}
		}
		#endregion // WantsMouseHoverNotification
		#endregion // Base Class Overrides

        #region PositionChildElements

        /// <summary>
        /// Lays out image, then caption, then the edit area, each taking space from the start of
        /// the remaining rectangle along the tool's orientation; the edit area gets whatever
        /// remains.
        /// </summary>
        protected override void PositionChildElements()
        {
            Rectangle rectUsed = this.RectInsideBorders;

            ToolBase tool = this.Tool;

            // Tools in a ribbon button group keep their full height; all others lose one pixel at
            // top and bottom.
            if (tool.HasInstanceProps && tool.OwnerIsRibbonGroup &&
                tool.InstanceProps.ShouldSerializeButtonGroup())
            {
                // do nothing
            }
            else
            {
                // Deflate the rectangle vertically
                rectUsed.Inflate(0, -1);
            }

            UIElementsCollection childElements = this.ChildElements;

            // Clears the collection so only the elements added below remain; existing ones are
            // reused from the saved collection.
            this.childElementsCollection = null;

            bool useImages = tool.InstanceDisplaysImage;
            bool useText = tool.InstanceDisplaysText;

            if (useImages || useText)
            {
                // get the resolved appearance so we can pass it along to
                // the various child elements.
                //
                AppearanceData appData = new AppearanceData();
                AppearancePropFlags flags = (AppearancePropFlags)65012168;

                tool.ResolveAppearance(false, ref appData, ref flags, tool.DrawAsActive, tool.IsPressed);

                if (useImages)
                {
                    // see if the appData has an image
                    //					
                    Image img = appData.GetImage(tool.ImageList);

                    // if the text is not being displayed and no image was found
                    // in the appdata or the associated imagelist then
                    // see if the tool itself as an image (we set it locally)
                    //
                    if (img == null && !useText)
                        img = tool.DefaultImage;

                    if (null != img)
                    {
                        ImageUIElement imageElement = (ImageUIElement)UIElement.ExtractExistingElement(childElements,
                            typeof(EditorToolImageUIElement), true);

                        if (imageElement == null)
                        {
                            imageElement = new EditorToolImageUIElement(this, img);
                        }
                        else
                            imageElement.Image = img;

                        // figure out where the image rect should be
                        Size paddingSize = new Size(ToolBase.DEFAULT_IMAGE_PADDING, ToolBase.DEFAULT_IMAGE_PADDING);

                        bool officeXPStyle = tool.ToolbarsManager.StyleResolved == ToolbarStyle.OfficeXP;

                        // Indicate whether to scale the image according to the ImageSize or buttonheight
                        Size sizeResolved = tool.ImageSizeResolved;
                        ScaleImage resolveMode = this.ToolbarsManager.ShouldScaleImage(img.Size, sizeResolved) ? ScaleImage.Yes : ScaleImage.No;
                        // Calculate the size of the image
                        Size imageSize = ImageAndTextUIElement.CalculateImageSize(img, resolveMode, sizeResolved,
                            officeXPStyle);

                        // Pass the image element on to the colormap function
                        imageElement.ColorMaps = tool.GetColorRemapTable(appData.Image, true, false);


                        Rectangle r = rectUsed;

                        // Horizontal example: padding 2, image width 16, left 0, width 100 gives
                        // the image X 2..18 and leaves the rest X 20, width 80.
                        if (!tool.IsVertical)
                        {
                            r.X += paddingSize.Width;
                            r.Width = imageSize.Width;

                            r.Y += paddingSize.Height;
                            r.Height -= paddingSize.Height * 2;

                            rectUsed.X = r.Right + paddingSize.Width;
                            rectUsed.Width -= r.Width + paddingSize.Width * 2;
                        }
                        else
                        {
                            r.Y += paddingSize.Height;
                            r.Height = imageSize.Height;

                            r.X += paddingSize.Width;
                            r.Width -= paddingSize.Width * 2;

                            // Vertically the gap after the image is two paddings, unlike one
                            // padding horizontally.
                            rectUsed.Y = r.Bottom + (paddingSize.Height * 2);
                            rectUsed.Height -= r.Height + (paddingSize.Height * 2);
                        }

                        imageElement.Rect = r;

                        this.ChildElements.Add(imageElement);
                    }
                }

                if (useText)
                {
                    string caption = tool.CaptionResolved;

                    if (caption != null && caption.Length > 0)
                    {
                        TextUIElement label = (TextUIElement)UIElement.ExtractExistingElement(childElements,
                            typeof(TextUIElement), true);

                        if (null == label)
                            label = new TextUIElement(this, caption);
                        else
                            label.Text = caption;

                        label.HotkeyPrefix = tool.HotkeyPrefix;
                        Rectangle r = rectUsed;

                        Size labelSize = tool.MeasureString(ref appData, null, caption);

                        if (!tool.IsVertical)
                        {
                            r.Width = labelSize.Width;

                            rectUsed.X = r.Right + tool.ToolbarsManager.Metrics.EditorLabelPadding;
                            rectUsed.Width -= r.Width + tool.ToolbarsManager.Metrics.EditorLabelPadding;
                        }
                        else
                        {
                            // A vertical caption is drawn rotated, so its measured width becomes
                            // the height it needs.
                            r.Height = labelSize.Width;

                            rectUsed.Y = r.Bottom + tool.ToolbarsManager.Metrics.EditorLabelPadding;
                            rectUsed.Height -= r.Height + tool.ToolbarsManager.Metrics.EditorLabelPadding;
                        }

                        label.Vertical = Tool.IsVertical;
                        label.Rect = r;
                        this.ChildElements.Add(label);
                    }
                }
            }
            // The edit area is always added, even when the remaining size is zero or negative.
            if (this.editorElement == null)
                this.editorElement = new ToolEditorAreaUIElement(this);

            this.editorElement.Rect = rectUsed;

            this.ChildElements.Add(this.editorElement);
        }
        #endregion

        #region Tool

		/// <summary>
		/// Returns the <see cref="ToolBase"/> associated with the EditorToolBaseUIElement.
		/// </summary>
        public ToolBase Tool
        {
            get { return this.PrimaryContext; }
        }
        #endregion

        #region ToolbarsManager

        public UltraToolbarsManager ToolbarsManager
        {
            get { return this.Tool.ToolbarsManager; }
        }
        #endregion

		// Ensure that the element is recreated when a new instance has been created 
		// since we may be reusing a UIElement.
		internal void InitializeElement(ToolBase tool)
		{
			this.PrimaryContext = tool;
		}

		#region IProvideToolElementResizeInfo Members

		/// <summary>
		/// Only the length along the toolbar can be resized: height when vertical, width when
		/// horizontal.
		/// </summary>
		bool IProvideToolElementResizeInfo.CanResizeHeight
		{
			get
			{
				return this.Tool.IsVertical;
			}
		}

		bool IProvideToolElementResizeInfo.CanResizeWidth
		{
			get
			{
				return !this.Tool.IsVertical;
			}
		}

		#endregion
	}
}
