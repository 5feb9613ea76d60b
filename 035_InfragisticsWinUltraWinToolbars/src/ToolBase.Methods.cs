using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Security.Permissions;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win.UltraWinToolbars.Design;
using Infragistics.Win.AppStyling;
using System.Collections.Generic;


namespace Infragistics.Win.UltraWinToolbars
{
	#region Tool

	public abstract partial class ToolBase : KeyedSubObjectBase, IComparable, IKeyTipProvider
	{
		#region ToolWithContainedControl

		/// <summary>
		/// Returns the tool that hosts a contained control, or null if there is none.
		/// </summary>
		protected internal virtual ToolBase ToolWithContainedControl
		{
			get
			{
				return null;
			}
		}

		#endregion ToolWithContainedControl

		#region AttachToUnderlyingTool

		/// <summary>
		/// Attaches this tool to its underlying tool and returns the previously attached parent tool.
		/// </summary>
		/// <returns>The tool that was previously attached to the underlying tool, or null.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public ToolBase AttachToUnderlyingTool()
		{
			if ( this.IsMdiMergeTool && null != this.UnderlyingToolRaw )
				return this.UnderlyingToolRaw.InternalAttach( this );

			return null;
		}

		#endregion AttachToUnderlyingTool

		#region DeactivateToolUnlessOwnerHasCapture

		internal void DeactivateToolUnlessOwnerHasCapture()
		{
			// A toolbar tool stays active while its own toolbar holds the capture. Tools with any
			// other owner are always deactivated.
			if (this.OwnerIsToolbarInternal)
			{
				if (this.OwningToolbarInternal != this.ToolbarsManager.ToolbarWithCapture)
					this.ToolbarsManager.InternalSetActiveTool(this, false, false);

				return;
			}

			if (this.OwnerIsRibbonGroup)
			{
				this.ToolbarsManager.InternalSetActiveTool(this, false, false);
				return;
			}

			this.ToolbarsManager.InternalSetActiveTool(this, false, false);
		}

		#endregion DeactivateToolUnlessOwnerHasCapture

		#region Delete

		/// <summary>
		/// Removes this tool from its parent collection. If this tool lives on a tearaway or
		/// bumped-tools toolbar, the tool it was cloned from is removed instead. Does nothing when
		/// that source tool is null.
		/// </summary>
		internal void Delete()
		{
			ToolsCollectionBase collection = this.ParentCollection;
			ToolsCollectionBase originalCollection = collection;
			ToolBase toolToRemove = this;

			// Tools on tearaway and bumped tools toolbars are clones, so remove the
			// tool they were cloned from instead.
			//
			if ( null != collection && collection.OwnerIsToolbar )
			{
				UltraToolbarBase toolbar = collection.Owner as UltraToolbarBase;

				if ( null != toolbar.TearawayToolOwnerInternal || toolbar.IsBumpedToolsToolbar )
				{
					toolToRemove = this.clonedFromTool;

					if ( null == toolToRemove )
						return;

					collection = toolToRemove.ParentCollection;
				}
			}

			if ( null != collection && null != toolToRemove )
			{
				collection.Remove( toolToRemove );

				// After removing the source tool from a bumped-tools toolbar, the quick customize
				// dropdown is refreshed if other tools remain. It is closed when this was the last
				// one, since Count still includes the clone at this point.
				if ( originalCollection != collection && originalCollection.OwnerIsToolbar )
				{
					UltraToolbarBase owningToolbar = (UltraToolbarBase)originalCollection.Owner;

					if ( owningToolbar.IsBumpedToolsToolbar &&
						null != owningToolbar.MainRootToolbar &&
						null != owningToolbar.MainRootToolbar.QuickCustomizeTool )
					{
						if ( originalCollection.Count > 1 )
						{
							owningToolbar.MainRootToolbar.QuickCustomizeTool.RefreshDropDownContents( );
							return;
						}

						owningToolbar.MainRootToolbar.QuickCustomizeTool.CloseDropDown( );
					}
				}
			}
		}

		#endregion Delete

		#region DirtyMetrics

		/// <summary>
		/// Bumps the metrics version of the tool's shared properties.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void DirtyMetrics()
		{
			this.SharedProps.BumpMetricsVersion();
		}

		#endregion DirtyMetrics

		#region DirtyOwnerElements

		internal void DirtyOwnerElements()
		{
			UIElement ownerElement = this.GetOwnerElement();

			if ( null != ownerElement )
				ownerElement.DirtyChildElements();
		}

		#endregion DirtyOwnerElements

		#region DisplayToolTip

		internal void DisplayToolTip()
		{
			if (this.ToolbarsManagerInControl == null ||
				this.ToolbarsManagerInControl.IsToolbarListMenuAgentOpen)
				return;

			if (this.ToolbarsManagerInControl.ToolBeingEdited != null)
				return;

			if (this.ShouldDisplayToolTip == false)
				return;

			// The tooltip is shown only once per display, and only in immediate mode. HideToolTip
			// clears the flag.
			if (this.toolTipDisplayed == false)
			{
				if (this.ToolbarsManager.ImmediateToolTipDisplayMode)
				{
					this.ToolbarsManager.DisplayToolTip(this);

					this.toolTipDisplayed = true;
				}
			}
		}

		#endregion DisplayToolTip

		#region DrawToolInsertionBar

		internal void DrawToolInsertionBar(UIElement element, ref UIElementDrawParams drawParams)
		{
			UltraToolbarsManager toolbarsManager = this.ToolbarsManagerInControl;

			if (toolbarsManager.ShouldDisplayInsertionPoint(this, element))
				UltraToolbarsManager.DrawToolDragInsertionPoint(
					this.UseVerticalInsertionBar,
					toolbarsManager.DrawInsertionPointAtFarEnd,
					element, ref drawParams);
		}

		#endregion DrawToolInsertionBar

		#region Editor

		#region EnterEditMode

		internal bool EnterEditMode()
		{
			return this.EnterEditMode(false);
		}

		/// <summary>
		/// The viaMouse argument is not passed on. The source is always Unspecified, and exceptions
		/// and activation are off.
		/// </summary>
		internal bool EnterEditMode(bool viaMouse)
		{
			return this.EnterEditMode(EnterEditModeSource.Unspecified, false, false);
		}

		/// <summary>
		/// Returns true if the tool is in edit mode afterwards. It returns false, or throws when
		/// throwExceptions is set, if the tool cannot become active or has no element.
		/// </summary>
		internal bool EnterEditMode(EnterEditModeSource source, bool throwExceptions, bool ensureToolIsActive)
		{
			UltraToolbarsManager toolbarsManager = this.ToolbarsManagerInControl;

			// if we don't have a manager then return.
			//
			if (null == toolbarsManager)
				return false;

			// if the tool can't enter edit then return
			//
			if (false == this.CanEnterEditMode)
				return false;

			// if the tool is already in edit mode then return
			//
			if (this.IsToolInEditMode)
				return true;

			if (ensureToolIsActive)
			{
				// Verify the owner elements so that the owning element exists under the
				// owner tool element before the tool is made the active tool.
				//
				this.VerifyOwnerElements();

				this.IsActiveTool = true;

				// Setting IsActiveTool can be refused, so the value is read back to see whether
				// activation took.
				if (false == this.IsActiveTool)
				{
					if (throwExceptions)
						throw new InvalidOperationException(SR.GetString("LE_V2_Exception_49"));
					else
						return false;
				}
			}

			UIElement appearanceContainer = this.UIElement;
			if (throwExceptions && null == appearanceContainer)
				throw new InvalidOperationException(SR.GetString("LE_V2_Exception_50"));

			if (null != appearanceContainer)
				appearanceContainer = appearanceContainer.GetDescendant(typeof(EmbeddableUIElementBase));


			if (null != appearanceContainer)
			{
				EmbeddableEditorBase editor = this.Editor;

				// If the editor is one of the shared editors, its events don't need to be
				// hooked into.
				//
				UltraToolbarsManager tbManager = this.ToolbarsManagerInControl;
				bool isSharedEditor = tbManager.IsSharedToolEditor(editor);

				if (!isSharedEditor)
					tbManager.HookEditorEvents(editor);

				#pragma warning disable 0618

				bool entered = editor.EnterEditMode(appearanceContainer as EmbeddableUIElementBase);

				#pragma warning restore 0618

				// If entering edit mode failed, the events hooked just above are unhooked so a
				// non-shared editor keeps no stray handlers.
				if (!entered)
				{
					if (!isSharedEditor)
						tbManager.UnhookEditorEvents(editor);
				}
				else
				{
					// All text is selected unless the user clicked on the editor itself, where the
					// click places the caret.
					if (editor.IsInEditMode && editor.SupportsSelectableText && source != EnterEditModeSource.ClickOnEditor)
					{
						editor.SelectionStart = 0;
						editor.SelectionLength = editor.TextLength;
					}
				}

				// Activate the corresponding tool in the menu if it's open.
				//
				if (entered && editor.IsInEditMode && this.OwnerIsMenuInternal && this.OwningMenuInternal.IsOpen)
				{
					MenuAgentBase menuAgent = this.OwningMenuInternal.MenuAgent;
					MenuItemBase menuItem = null != menuAgent ? menuAgent.GetMenuItemFromTool(this) : null;
					if (null != menuItem)
						menuItem.Activate();
				}

				// Call Activate off the menu item if the application menu is already open.
				// 
				if ( entered && editor.IsInEditMode && this.OwnerIsApplicationMenuArea && this.OwningApplicationMenuArea.ApplicationMenu.IsOpen )
				{					
					MenuAgentBase menuAgent = this.OwningApplicationMenuArea.ApplicationMenu.MenuAgent;
					MenuItemBase menuItem = null != menuAgent ? menuAgent.GetMenuItemFromTool( this ) : null;
					if ( null != menuItem )
						menuItem.Activate( );
				}
			}

			return this.IsToolInEditMode;
		}

		#endregion EnterEditMode

		#region ExitEditMode

		/// <summary>
		/// Returns true when the tool is not, or is no longer, in edit mode. Returns false while a
		/// before-exit notification is in progress; a forced exit is recorded so it can proceed
		/// afterwards.
		/// </summary>
		internal bool ExitEditMode(bool forceExit, bool applyChanges)
		{
			if (false == this.IsToolInEditMode)
				return true;
			
			UltraToolbarsManager toolbarsManager = this.ToolbarsManagerInControl;

			// The manager indicates when we are about to exit edit mode on a tool. This way
			// the programmer can cancel the exiting of edit mode by setting Handled property
			// on InitializeToolTip event argument.
			//
			if ( null != toolbarsManager && toolbarsManager.IsInBeforeExitEditMode )
			{
				// If they force the exit of edit mode then set the IsForceExitRequested
				// property so that the subsequent InitializeToolTip event argument doesn't
				// cancel the exit.
				//
				if ( forceExit )
					toolbarsManager.IsForceExitRequested = true;

				// Indicate that we did not exit edit mode by returning false.
				//
				return false;
			}

			// If the editor is dropped down and the containing element is in a menu,
			// then close up the dropdown first.
			//
			if ( this.Editor.IsDroppedDown && ( this.OwnerIsMenuInternal || this.OwnerIsApplicationMenuArea ) )
			{
				this.Editor.CloseUp( );
			}

			// Closing the dropdown can itself end edit mode, so the state is checked again.
			if ( false == this.IsToolInEditMode )
				return true;

			// Record the IsToolExitingEditMode flag in the manager which we will reset back
			// to the original value, in case there are recursive calls to ExitEditMode.
			//
			bool wasToolExitingEditMode = false;
			if ( null != toolbarsManager )
			{
				wasToolExitingEditMode = toolbarsManager.IsToolExitingEditMode;
				toolbarsManager.IsToolExitingEditMode = true;
			}

			// The exiting flag is restored to its previous value rather than cleared, so a nested
			// call does not reset the outer call's flag.
			try
			{				
				return this.Editor.ExitEditMode( forceExit, applyChanges );
			}
			finally
			{
				if ( null != toolbarsManager )
					toolbarsManager.IsToolExitingEditMode = wasToolExitingEditMode;
			}
		}

		#endregion ExitEditMode

		#endregion Editor

		#region GetImageMappingColor
		/// <summary>
		/// Returns the border color or the enabled or disabled fore color from the UI role. The hot
		/// tracked state is tried first when requested, then Normal. Falls back when styling is
		/// off, there is no role, or the property is still unresolved.
		/// </summary>
		internal Color GetImageMappingColor( bool isOnToolbar, bool isBorderColor, bool isHotTracked, Color fallback )
		{
			ResolutionOrderInfo resolutionOrder =
				StyleUtils.GetResolutionOrder( this.ToolbarsManagerInControl );

			if ( false == resolutionOrder.UseStyleAfter &&
				 false == resolutionOrder.UseStyleBefore )
			{
				return fallback;
			}

			UIRole uiRole = 
				isOnToolbar 
						? this.UIRoleOnToolbars
						: this.UIRoleOnMenus;

			if ( null == uiRole )
				return fallback;

			bool isEnabled = this.EnabledResolved;

			AppearancePropFlags propReq =
				isBorderColor ?				
					AppearancePropFlags.BorderColor :
					isEnabled ?
						AppearancePropFlags.ForeColor :
						AppearancePropFlags.ForeColorDisabled;

			AppearanceData appData = new AppearanceData( );

			if ( isHotTracked )
				uiRole.ResolveAppearance( ref appData, ref propReq, RoleState.HotTracked );

			uiRole.ResolveAppearance( ref appData, ref propReq, RoleState.Normal );

			if ( propReq != AppearancePropFlags.Empty )
				return fallback;

			return isBorderColor ? appData.BorderColor :
				   isEnabled ? appData.ForeColor : appData.ForeColorDisabled;
		}
		#endregion //GetImageMappingColor

		#region GetSubObjectPropChangeHandler

		internal SubObjectPropChangeEventHandler GetSubObjectPropChangeHandler()
		{
			return this.SubObjectPropChangeHandler;
		}

		#endregion GetSubObjectPropChangeHandler

		#region IKeyTipProvider
		internal virtual IKeyTipContainer GetKeyTipContainer( )
		{
			return this as IKeyTipContainer;
		}

		/// <summary>
		/// Computes the screen coordinates where the key tip should be shown for this tool.
		/// The location info is passed out through the <paramref name="location"/> and
		/// <paramref name="alignment"/> out params. If the tool has no element, the location
		/// is left empty.
		/// </summary>
		/// <param name="location">Out parameter that gets set to the location of the key tip.</param>
		/// <param name="alignment">Out parameter that gets set to the alignment of the key tip.</param>
		internal virtual void GetKeyTipLocationInfo( out Point location, out ContentAlignment alignment )
		{
			// Location stays Point.Empty when the tool has no element.
			location = Point.Empty;
			alignment = ContentAlignment.TopLeft;

			UIElement tool = this.UIElement;

			if ( null == tool )
				return;

			Rectangle screenRect = tool.Control.RectangleToScreen( tool.Rect );

			int screenY = screenRect.Y;
			// int.MinValue marks that no branch chose X. X then defaults to the image center, or
			// to the tool center when there is no image or the tool is on the footer toolbar.
			int screenX = int.MinValue;

			// When a tool is inside of a menu, position the key tip in the vertical center of the tool.
			if ( this.OwnerIsMenu || this.OwnerIsApplicationMenuArea || this.OwningToolbarInternal is ApplicationMenuFooterToolbar )
			{
				// Integer midpoint: a rect spanning 100 to 121 gives 110.
				screenY = ( screenRect.Top + screenRect.Bottom ) / 2;
			}
			else if ( this.OwnerIsRibbonGroup )
			{
				RibbonGroup ribbonGroup = this.OwningRibbonGroup;

				RibbonGroupLayoutItem layoutItem = ribbonGroup.GetCurrentToolLayout( false );

				if ( null != layoutItem )
				{
					int keyTipRowNumber = layoutItem.GetKeyTipToolRowNumber( this );

					screenY = ribbonGroup.GetKeyTipCenterLine( keyTipRowNumber );

					// Large ribbon tools center the key tip horizontally. Smaller ones align it
					// left on the row's center line.
					if ( this.CurrentToolSizeInfo == ToolBase.RibbonToolSizeInfo.Large )
					{
						screenX = ( screenRect.Left + screenRect.Right ) / 2;
						alignment = ContentAlignment.MiddleCenter;
					}
					else
					{
						alignment = ContentAlignment.MiddleLeft;
					}
				}
			}

			if ( screenX == int.MinValue )
			{
				Rectangle imageRect = this.GetImageRect( );

				if ( imageRect.IsEmpty || this.OwningToolbarInternal is ApplicationMenuFooterToolbar )
				{
					screenX = ( screenRect.Left + screenRect.Right ) / 2;
				}
				else
				{
					screenX = ( imageRect.Left + imageRect.Right ) / 2;
				}
			}

			location = new Point( screenX, screenY );
		}

		/// <summary>
		/// Will return a collection of IKeyTipProvider providers. This is mainly useful for tools that implement IKeyTipContainer
		/// interface.
		/// </summary>
		internal virtual IKeyTipProvider[] GetKeyTipProviders( )
		{
			return new IKeyTipProvider[] { this };
		}
		#endregion //IKeyTipProvider

		#region GetTextSize
		internal Size GetTextSize()
		{
			AppearanceData appearance = new AppearanceData();
            AppearancePropFlags requestedProps = (AppearancePropFlags)0x3E00008L;

            this.ResolveAppearance(ref appearance, ref requestedProps, false, false);

            return this.GetTextSize(appearance);
		}

		internal Size GetTextSize(AppearanceData appearance)
		{
			return this.MeasureString( ref appearance, null, this.CaptionResolved );
		}

		#endregion GetTextSize

		#region GetToolbarButtonUIElement

		internal UIElement GetToolbarButtonUIElement( ToolBase tool,
			UIElement parentElement, UIElement previousElement, bool drawAsActive, bool drawAsPressed )
		{
			ButtonToolUIElement buttonToolElement = null;

			// Check to see if we can reuse the given child element as our element.
			//
			if (	null != previousElement && 
					typeof(ButtonToolUIElement) == previousElement.GetType())
			{
				// An existing element is reused only when it is exactly a ButtonToolUIElement
				// whose tool's underlying tool is of this same type. It must also still have the
				// same parent.
				ToolBase underlyingTool = previousElement.GetContext( ) as ToolBase;

				if (	null != underlyingTool && 
						null != underlyingTool.UnderlyingTool && 
						underlyingTool.UnderlyingTool.GetType() == this.GetType())
				{
					buttonToolElement = previousElement as ButtonToolUIElement;
				}
			}

			bool isState = this is StateButtonTool;

			bool isMouseOverUntilApplied = false;

			// If we can't reuse the previous child element, create a new one.
			//
			if (		null == buttonToolElement		|| 
						buttonToolElement.Parent !=	parentElement	)
			{
				buttonToolElement = new ButtonToolUIElement( parentElement, tool, isState ? UIElementButtonType.State : UIElementButtonType.Normal );
			}
			// Otherwise, set its properties related to its content and use this element.
			//
			else
			{
				// Preserve the pressed state if the mouse is down over the element.
				if ( buttonToolElement.IsMouseDownAndOver )
					drawAsPressed = true;

				isMouseOverUntilApplied = buttonToolElement.IsMouseOver;

				buttonToolElement.InitializeElement( tool );

				buttonToolElement.ButtonType = isState ? UIElementButtonType.State : UIElementButtonType.Normal;
			}

			buttonToolElement.UseTextPlacement = this.InstanceDisplaysText;
			buttonToolElement.ImageAndTextElement.TranslateAlignments = this.IsVertical;
			
			if ( this.InstanceDisplaysText )
			{
				buttonToolElement.Text				= this.CaptionResolved;
				buttonToolElement.TextPlacement		= this.CaptionPlacement;
				buttonToolElement.HotkeyPrefix		= this.HotkeyPrefix;
				buttonToolElement.Vertical			= this.IsVertical;
				buttonToolElement.RotateText		= this.IsTextRotated;
			}
			else
				buttonToolElement.Text = null;
			
			buttonToolElement.Image = null;

			if ( this.InstanceDisplaysImage )
			{
				// Use UI role resolution.
				//
				AppearanceData appearance = new AppearanceData( );
                AppearancePropFlags requestedProps = AppearancePropFlags.Image |
                                                     AppearancePropFlags.ImageHAlign |
                                                     AppearancePropFlags.ImageVAlign
                                                     ;

				Image img = null;

                ResolveAppearance(ref appearance, ref requestedProps, drawAsActive, drawAsPressed);

                if (appearance.Image != null)
                    img = appearance.GetImage(this.ImageList);
			 
				// If we didn't resolve an image and we don't have a caption then
				// we need to use default image.
				//
                if (img == null && !this.InstanceDisplaysText)
                    img = this.DefaultImage;

				if (img != null)
				{
					buttonToolElement.Image				= img;
					buttonToolElement.ImagePadding		= new Size( DEFAULT_IMAGE_PADDING, DEFAULT_IMAGE_PADDING );
					buttonToolElement.ReserveShadowSpace = this.ToolbarsManager.StyleResolved == ToolbarStyle.OfficeXP;

					if ( this is SystemActionTool )
					{
						buttonToolElement.ScaleImage = ScaleImage.Never;
					}
					else
					{
						buttonToolElement.ScaledImageSize	= this.ImageSizeResolved;
						buttonToolElement.ScaleImage		= this.ToolbarsManager.ShouldScaleImage( img.Size, buttonToolElement.ScaledImageSize )
																? ScaleImage.Always 
																: ScaleImage.Never;
					}

					// Just use the color maps that are needed for transparent images.
					// 
					buttonToolElement.ImageAndTextElement.ImageElement.ColorMaps = tool.GetColorRemapTable( appearance.Image, true, isMouseOverUntilApplied );
				}
			}

			return buttonToolElement;
		}

		#endregion GetToolbarButtonUIElement

		#region HideToolTip

		internal void HideToolTip()
		{
			if (this.toolTipDisplayed)
			{
				this.ToolbarsManager.HideToolTip(this);
				this.toolTipDisplayed = false;
			}
		}

		#endregion HideToolTip

		#region IncrementClickCount

		/// <summary>
		/// On cloned toolbars the count lives on the source tool, and the source is moved to the
		/// recently used position. Otherwise this tool's own count is incremented.
		/// </summary>
		internal int IncrementClickCount()
		{
			// Delegate this to the original tool on the toolbars or menus because the user
			// and default tools are not copied to the new ones. Instead InstanceProps are
			// copied. If we don't do this then the most recently used tools don't work.
			//
			if ( OwnerIsToolbarInternal 
				&& this.OwningToolbarInternal.RootToolbars != null
				&& ClonedFromTool != null 
				&& ClonedFromTool.InstanceProps != null
				)
			{
				int cnt = ClonedFromTool.IncrementClickCount( );

				// Call MakeRoomJustClickedTool as well to move this tool to the top of the
				// list of most recently used tools.
				//
				UltraToolbar tb = ClonedFromTool.OwningToolbarInternal as UltraToolbar;
				if ( tb != null )
				{
					UltraToolbarsDockArea dockArea = this.ToolbarsManager.GetToolbarDockArea( tb );
					if ( dockArea != null )
						dockArea.MakeRoomJustClickedTool( ClonedFromTool );
				}

				return cnt;
			}

			this.clickCount++;
			return this.clickCount;
		}

		#endregion IncrementClickCount

		#region Initialize

		/// <summary>
		/// Initializes the KeyedSubObjectBase derived object. The parentCollection parameter must not be null.
		/// </summary>
		protected internal virtual void Initialize( ToolsCollectionBase parentCollection )
		{
			// assign the parent collection
			//
			this.parentCollection = parentCollection;

			// Hook into the shared prop change notification as well so we can bump the
			// metrics version.
			// 
			if ( null != this.sharedProps && this.IsRootTool )
			{
				this.sharedProps.Initialize( this );
                this.sharedProps.SubObjectPropChanged +=
					this.SubObjectPropChangeHandler;
			}

			if ( null != this.instanceProps )
			{
				// Instance props that already have a tool, such as ones shared from a
				// menu-instance clone, keep their owner.
				if ( null == this.instanceProps.Tool )
					this.instanceProps.Initialize( this );

				this.instanceProps.SubObjectPropChanged +=
					this.SubObjectPropChangeHandler;
			}
		}

		#endregion Initialize

		#region InitializeFrom

		/// <summary>
		/// Initializes the current object to be identical to the source object.
		/// </summary>
		protected internal virtual void InitializeFrom( ToolBase sourceTool, bool cloneNewInstance )
		{
			// If we are in the middle of copying tool settings (for example from one toolbar
			// to another), then do not replace the instance props of this tool with those of
			// the source tool. Only transfer over the relevant instance props attributes.
			//
			if ( !isCopyingToolSettings && ! sourceTool.isCopyingToolSettings )
			{
				this.clonedFromTool = sourceTool;
				
				if ( cloneNewInstance )
					this.isClonedTool = true;

				if ( cloneNewInstance )
				{
					this.underlyingTool = sourceTool.underlyingTool;

					this.underlyingToolTypeID = sourceTool.underlyingToolTypeID;
					this.underlyingToolOwnerIsMenu = sourceTool.underlyingToolOwnerIsMenu;
					this.underlyingToolOwnerKey = sourceTool.underlyingToolOwnerKey;
					this.underlyingToolOwnerOccurrence = sourceTool.underlyingToolOwnerOccurrence;
				}

				if ( cloneNewInstance )
					this.InternalSetSharedProps( sourceTool.SharedProps );
				else
					this.InternalSetSharedProps( sourceTool.SharedProps.Clone( this ) );

				// Since this is done for each menu instance, we never need to copy
				// tool settings. Just copy over the instance props.
				//
				if ( sourceTool.isCloningForMenuInstance )
				{
					this.InternalSetInstanceProps( sourceTool.InstanceProps );
				}
				else if ( sourceTool.instanceProps != null )
					this.InternalSetInstanceProps( sourceTool.InstanceProps.Clone( this ) );
			}
			else
			{
				// While copying settings, shared props are merged only for new instances or root
				// tools. Instance props are merged when both sides have them, or reset when the
				// source has none.
				if ( cloneNewInstance || this.IsRootTool )
					this.SharedProps.InitializeFrom( sourceTool.SharedProps );

				// If we are copying tool settings, then we need to merge instance
				// props as well.
				//
				if ( sourceTool.HasInstanceProps && this.InstanceProps != null )
					this.InstanceProps.InitializeFrom( sourceTool.InstanceProps );
				else if ( this.HasInstanceProps )
					this.InstanceProps.Reset( );
			}

			this.customizedCaption			= sourceTool.CustomizedCaption;
			this.customizedDisplayStyle		= sourceTool.CustomizedDisplayStyle;
			this.customizedRecentlyUsed		= sourceTool.CustomizedRecentlyUsed;
			this.customizedVisible			= sourceTool.CustomizedVisible;

			// The customized image is cloned so that the two tools never share one Image object.
			if (sourceTool.CustomizedImage == null)
				this.customizedImage = null;
			else
				this.customizedImage = sourceTool.CustomizedImage.Clone() as Image;
		}

		#endregion InitializeFrom

		#region InternalAttach

		internal ToolBase InternalAttach( ToolBase parentTool )
		{
			ToolBase oldParentTool = this.attachedParentTool;
			this.attachedParentTool = parentTool;
			return oldParentTool;
		}
		#endregion

		#region InternalDetach

		internal void InternalDetach()
		{
			this.attachedParentTool = null;
		}
		#endregion

		#region InternalSetInstanceProps

		/// <summary>
		/// Unhooks the old props only when they are being replaced. The handler is hooked only when
		/// the new props belong to this tool, so props shared with another tool never notify this
		/// one.
		/// </summary>
		internal void InternalSetInstanceProps( InstanceProps instanceProps )
		{
			if ( null != this.instanceProps && 
				this.instanceProps != instanceProps )
			{
				this.instanceProps.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
			}

			this.instanceProps = instanceProps;

			if ( null != this.instanceProps && 
				this.instanceProps.Tool == this )
			{
				this.instanceProps.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}
		}
		#endregion


		#region BringIntoView

		/// <summary>
		/// Scrolls the owner of the tool so that the tool is in view.
		/// </summary>
		public void BringIntoView()
		{
			if ( this.OwnerIsRibbonGroup )
				this.OwningRibbonGroup.Ribbon.BringIntoView(this);
			else if ( this.OwnerIsMenuInternal )
				this.OwningMenuInternal.BringIntoView( this );
			else if ( this.OwnerIsApplicationMenuArea )
				this.OwningApplicationMenuArea.ApplicationMenu.BringIntoView( this );
			else if ( this.OwningToolbarInternal is ApplicationMenuFooterToolbar )
				((ApplicationMenuFooterToolbar)this.OwningToolbarInternal).ApplicationMenu.BringIntoView( this );
		}

		#endregion BringIntoView

		#region ResetState
		public void ResetState()
		{
			CustomizedCaption = null;
			CustomizedDisplayStyle = ToolDisplayStyle.Default;
			CustomizedIsFirstInGroup = DefaultableBoolean.Default;
			CustomizedRecentlyUsed = DefaultableBoolean.Default;
			CustomizedVisible = DefaultableBoolean.Default;
			CustomizedImage = null;

			if ( this is PopupMenuTool )
				((PopupMenuTool)this).Tools.ResetCustomizations( );
		}
		#endregion ResetState

		#region Reset

		/// <summary>
		/// Resets the instance properties, shared properties and tag of the tool.
		/// </summary>
		public virtual void Reset()
		{
			this.ResetInstanceProps();
			this.ResetSharedProps();
			base.ResetTag();
		}

		#endregion Reset

		#region ResolveAppearance
		public void ResolveAppearance( ref AppearanceData appearance )
		{
			AppearancePropFlags requestedProps = (AppearancePropFlags)0x3FFFFFFFFFL;
			this.ResolveAppearance( ref appearance, ref requestedProps );
		}

		public void ResolveAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
            this.ResolveAppearance(false, ref appearance, ref requestedProps, this.DrawAsActive, this.IsPressed);
		}

		/// <summary>
		/// Resolves the specified appearance props. The Text props will be assumed to be for the element area (ie. DefaultEditor.DefaultEditor) if editArea is set to true.
		/// </summary>
		/// <param name="editArea">If false, the Text props will be assumed to be for the element area (ie. DefaultEditor.DefaultEditor, otherwise they will be for the editor).</param>
		/// <param name="appearance">The appearance data that receives the resolved values.</param>
		/// <param name="requestedProps">The properties to resolve.</param>
		public void ResolveAppearance( bool editArea, ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
            this.ResolveAppearance(editArea, ref appearance, ref requestedProps, this.DrawAsActive, this.IsPressed);
		}

		/// <summary>
		/// Resolves the specified appearance props.
		/// </summary>
		/// <param name="appearance">The appearance data that receives the resolved values.</param>
		/// <param name="requestedProps">The properties to resolve.</param>
		/// <param name="drawAsActive">True if the tool should be drawn as active.</param>
		/// <param name="drawAsPressed">True if the tool should be drawn as pressed.</param>
		public void ResolveAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps, bool drawAsActive, bool drawAsPressed )
		{
			this.ResolveAppearance(false, ref appearance, ref requestedProps, drawAsActive, drawAsPressed);
		}

		/// <summary>
		/// Resolves the specified appearance props.
		/// </summary>
		/// <param name="editArea">If false, the Text props will be assumed to be for the element area (ie. DefaultEditor.DefaultEditor, otherwise they will be for the editor).</param>
		/// <param name="appearance">The appearance data that receives the resolved values.</param>
		/// <param name="requestedProps">The properties to resolve.</param>
		/// <param name="drawAsActive">True if the tool should be drawn as active.</param>
		/// <param name="drawAsPressed">True if the tool should be drawn as pressed.</param>
		public void ResolveAppearance( bool editArea, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, bool drawAsActive, bool drawAsPressed )
		{
			this.ResolveAppearance(editArea, ref appearance, ref requestedProps,
				drawAsActive, drawAsPressed, null);
		}

		internal void ResolveAppearance( bool editArea, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, bool drawAsActive, bool drawAsPressed, object context )
		{
			if ( null == this.ToolbarsManager )
				return;

			MenuSettings menuSettings = this.OwnerSettings as MenuSettings;

			bool isOnMenu = false;
			// For a menu shown on a toolbar under a non-Office2000 style, only the back color is
			// resolved from the menu roles. It is dropped from the request once resolved, and the
			// rest resolves as toolbar.
			if ( null != menuSettings || ( this.OwnerIsToolbarInternal && null != this.OwningToolbarInternal.RootToolbars ) )
			{
				// For a menu displayed on a toolbar, the back color is resolved based on the
				// roles assigned to the menu.
				// 
				if ( this.OwnerIsToolbarInternal && null == this.OwningToolbarInternal.RootToolbars && this.ToolbarsManagerInControl.IsNonOffice2000Style )
				{
					if ( ( requestedProps & AppearancePropFlags.BackColor ) != AppearancePropFlags.Empty )
					{
						AppearancePropFlags backColorProps = AppearancePropFlags.BackColor;
						this.ResolveAppearanceHelper( true, false, editArea, ref appearance, ref backColorProps, drawAsActive, drawAsPressed, this.UseLargeImagesOnMenuResolved, context );

						if ( backColorProps == AppearancePropFlags.Empty )
							requestedProps &= ~AppearancePropFlags.BackColor;
					}
				}
				else
				{
					isOnMenu = null != menuSettings;
				}
			}

			if ( this.OwnerIsApplicationMenuArea )
				isOnMenu = true;

			if ( requestedProps != AppearancePropFlags.Empty )
			{
				bool useLargeImages;
				if ( isOnMenu )
					useLargeImages = this.UseLargeImagesOnMenuResolved;
				else if ( null != this.CurrentToolSizeInfo )
					useLargeImages = this.CurrentToolSizeInfo.UseLargeImages;
				else
					useLargeImages = this.UseLargeImagesOnToolbarResolved;

				// The application menu area's own large image setting overrides whatever was
				// chosen above.
				if ( this.OwnerIsApplicationMenuArea )
					useLargeImages = this.OwningApplicationMenuArea.SettingsResolved.UseLargeImagesResolved;

                this.ResolveAppearanceHelper(isOnMenu, this.OwnerIsToolbarInternal, editArea, ref appearance, ref requestedProps, drawAsActive, drawAsPressed, useLargeImages, context);
			}
		}
		#endregion ResolveAppearance

		#region ResolveHeightResolved

		/// <summary>
		/// Returns the height taken from the underlying tool, or 0 when there is no underlying
		/// tool. When the orientation is switched, a spring or serialized width becomes the height,
		/// never smaller than the minimum width.
		/// </summary>
		internal int CalculateHeightResolved( bool useCalculateLogicalSize )
		{
			if ( null != this.UnderlyingTool )
			{
				ToolBase attachedTool = null;

				try
				{
					// The tool is attached to the underlying tool for the duration of the
					// calculation, and the previously attached tool is re-attached in the finally
					// block so that nested calculations leave the attachment as they found it.
					attachedTool = this.AttachToUnderlyingTool( );

					ToolBase underlyingTool = this.UnderlyingTool;

					if ( underlyingTool.IsOrientationSwitched && underlyingTool.CanSetToolWidth )
					{
						// Width sources are tried in order: spring width, then the instance width,
						// then the shared width. The first positive one wins.
						int springWidth = 0;
						if ( underlyingTool.SpringWidth > 0 )
							springWidth = underlyingTool.SpringWidth;
						else if ( null != underlyingTool.instanceProps && underlyingTool.instanceProps.ShouldSerializeWidth( ) )
							springWidth = underlyingTool.instanceProps.Width;
						else if ( underlyingTool.SharedProps.ShouldSerializeWidth( ) )
							springWidth = underlyingTool.SharedProps.Width;

						if ( springWidth > 0 )
							return Math.Max( springWidth, underlyingTool.MinWidthResolved );
					}

					// When useCalculateLogicalSize is false and no width applies, 0 is returned so
					// that the caller falls back to its own sizing.
					return useCalculateLogicalSize ?
						underlyingTool.CalculateLogicalSizeOfToolInstanceHelper( ).Height :
						0;
				}
				finally
				{
					if ( null != attachedTool )
						attachedTool.AttachToUnderlyingTool( );
				}
			}

			return 0;
		}

		#endregion

		#region ResolveWidthResolved

		/// <summary>
		/// Mirrors CalculateHeightResolved for tools whose orientation is not switched, so the
		/// explicit width maps to the width.
		/// </summary>
		internal int CalculateWidthResolved( bool useCalculateLogicalSize )
		{
			if ( null != this.UnderlyingTool )
			{
				ToolBase attachedTool = null;

				try
				{
					attachedTool = this.AttachToUnderlyingTool( );

					ToolBase underlyingTool = this.UnderlyingTool;

					if ( false == underlyingTool.IsOrientationSwitched && underlyingTool.CanSetToolWidth )
					{
						int springWidth = 0;
						if ( underlyingTool.SpringWidth > 0 )
							springWidth = underlyingTool.SpringWidth;
						else if ( null != underlyingTool.instanceProps && underlyingTool.instanceProps.ShouldSerializeWidth( ) )
							springWidth = underlyingTool.instanceProps.Width;
						else if ( underlyingTool.SharedProps.ShouldSerializeWidth( ) )
							springWidth = underlyingTool.SharedProps.Width;

						if ( springWidth > 0 )
							return Math.Max( springWidth, underlyingTool.MinWidthResolved );
					}

					return useCalculateLogicalSize ?
						underlyingTool.CalculateLogicalSizeOfToolInstanceHelper( ).Width :
						0;
				}
				finally
				{
					if ( null != attachedTool )
						attachedTool.AttachToUnderlyingTool( );
				}
			}

			return 0;
		}

		#endregion

		#region CachePositionInOwner

		/// <summary>
		/// Occurrence is zeroed before it is read back, so the OwnerOccurrence getter never sees a
		/// stale cached value.
		/// </summary>
		internal void CachePositionInOwner( )
		{
			this.cachedOwnerIndex = this.Index;
			this.cachedOwnerOccurrence = 0;
			this.cachedOwnerOccurrence = this.OwnerOccurrence;
		}

		#endregion // CachePositionInOwner
		
		#region CacheMdiMergeToolPositionInOwner

		/// <summary>
		/// Only fills values not already cached. A negative index or a zero occurrence means not
		/// cached, so an earlier cached position survives MDI merging.
		/// </summary>
		internal void CacheMdiMergeToolPositionInOwner( )
		{
			if ( this.IsMdiMergeTool )
			{
				if ( this.cachedOwnerIndex < 0 )
					this.cachedOwnerIndex = this.Index;
				
				if ( this.cachedOwnerOccurrence == 0 )
					this.cachedOwnerOccurrence = this.OwnerOccurrence;
			}
		}

		#endregion // CacheMdiMergeToolPositionInOwner

		#region CalculateLogicalSizeOfToolInstance

		/// <summary>
		/// Returns the logical size of the tool instance.
		/// </summary>
		/// <returns>The default size of the tool.</returns>
        protected internal virtual Size CalculateLogicalSizeOfToolInstance()
        {
            return this.DefaultSize;
        }

		/// <summary>
		/// Swaps width and height when the tool's orientation is switched, so a 100x22 logical size
		/// becomes 22x100 for a vertical tool.
		/// </summary>
		internal Size CalculateLogicalSizeOfToolInstanceHelper()
		{
			Size size = this.CalculateLogicalSizeOfToolInstance();
			if (this.IsOrientationSwitched)
				size = new Size( size.Height, size.Width );

			return size;
		}

		internal Size CalculateLogicalSizeOfToolInstanceAsButton( )
		{
			return ButtonTool.CalculateLogicalSizeOfToolInstanceHelper( this );
		}

		#endregion CalculateLogicalSizeOfToolInstance

		#region CanAddToCollection

		internal virtual bool CanAddToCollection( ToolsCollectionBase tools )
		{
			return true;
		}


		#endregion //CanAddToCollection

		#region CloneForMenuInstance
		/// <summary>
		/// The flag is seen by InitializeFrom on the clone, so the clone shares this tool's
		/// InstanceProps instead of a copy. The finally block clears it even if Clone throws.
		/// </summary>
		internal ToolBase CloneForMenuInstance( )
		{
			this.isCloningForMenuInstance = true;

			ToolBase tool = null;

			try
			{
				tool = this.Clone( true );

				tool.isHiddenByMdiMerge = this.isHiddenByMdiMerge;
			}
			finally
			{
				this.isCloningForMenuInstance = false;
			}

			return tool;
		}

		#endregion CloneForMenuInstance

		#region CloneTool

		/// <summary>
		/// While the flag is set, InitializeFrom merges settings into the clone rather than
		/// replacing its props. It is always cleared afterwards.
		/// </summary>
		internal ToolBase CloneTool()
		{
			this.isCopyingToolSettings = true;

			try
			{
				return this.Clone( true );
			}
			finally
			{
				this.isCopyingToolSettings = false;
			}
		}

		#endregion CloneTool

		#region CopyToolSettings

		/// <summary>
		/// Copies the settings exposed via the user interface from the source tool
		/// </summary>
		/// <param name="sourceTool">The tool whose settings are copied.</param>
		internal void CopyToolSettings( ToolBase sourceTool )
		{
			// The flag stays set for the whole copy so that InitializeFrom takes its merging
			// branch. The finally block always clears it.
			this.isCopyingToolSettings = true;

			try
			{
				// If a root tool or a tool without an owner, then use InitializeFrom which
				// merges the instance props if any.
				//
				if ( this.IsRootTool || OwnerIsNull )
				{
					InitializeFrom( sourceTool, false );
				}
				else if ( null != sourceTool && sourceTool.HasInstanceProps )
				{
					this.InstanceProps.InitializeFrom( sourceTool.InstanceProps );
				}
				// Reset the instance props if the source tool doesn't have instance props.
				//
				else if ( this.HasInstanceProps )
				{
					this.ResetInstanceProps( );
				}
			}
			finally
			{
				this.isCopyingToolSettings = false;
			}
		}

		#endregion CopyToolSettings

		#region GetColorRemapTable
		
		/// <summary>
		/// Returns the ColorMaps that will be applied to the image when it gets drawn.
		/// </summary>
		/// <param name="image">The image for which the ColorMap will be used.</param>
		/// <param name="isOnToolbar">Indicates whether or not the tool is currently being displayed on a toolbar or menu.</param>
        /// <param name="isHotTracked">Indicates whether or not the image will be drawn using hot tracking colors.</param>
		/// <returns>An array of ColorMap that when applied to an image will remap (change the colors) of colors in the image.</returns>
        protected internal virtual ColorMap[] GetColorRemapTable(object image, bool isOnToolbar, bool isHotTracked)
		{
			return null != this.ToolbarsManager 
                ? this.ToolbarsManager.GetTransparentColorMapTable( image, isOnToolbar ) 
                : null;
		}

		#endregion //GetColorRemapTable
		
		#region GetFirstVisibleToolInstance

		/// <summary>
		/// Returns the first instance that is visible, in ToolInstances order. Returns null when
		/// none is visible.
		/// </summary>
		internal ToolBase GetFirstVisibleToolInstance( )
		{
			ToolBase firstVisibleTool = null;
			foreach ( ToolBase tool in this.SharedProps.ToolInstances )
			{
				if ( tool.VisibleResolved )
				{
					firstVisibleTool = tool;
					break;
				}
			}

			return firstVisibleTool;
		}

		#endregion // GetFirstVisibleToolInstance

		#region OnSubObjectPropChanged

		/// <summary>
		/// Raises the SubObjectPropChanged event.
		/// </summary>
		/// <param name="propId">The id of the property that changed.</param>
		protected internal void CallNotifyPropChange(Enum propId) 
		{
			this.NotifyPropChange(propId);
		}

		internal void CallNotifyPropChange( PropertyIds propertyIds, PropChangeInfo propChange )
		{
			this.NotifyPropChange( propertyIds, propChange );
		}

		#endregion // OnSubObjectPropChanged

		/// <summary>
		/// Compares by reference, so two tools match only when they hold the same InstanceProps
		/// object. Both null also counts as a match.
		/// </summary>
		internal bool HasSameInstanceProps(ToolBase toolToCompare)
		{
			if (toolToCompare.instanceProps != this.instanceProps)
				return false;

			return true;
		}
    }

	#endregion Tool
}
