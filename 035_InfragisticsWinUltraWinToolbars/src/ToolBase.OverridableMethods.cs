namespace Infragistics.Win.UltraWinToolbars
{
    using System;
    using System.Security;
    using System.Security.Permissions;
    using System.Windows.Forms;
    using System.Drawing;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using Infragistics.Win;
    using Infragistics.Shared;
    using Infragistics.Win.UltraWinToolbars.Design;
    using Infragistics.Win.AppStyling;
    using Infragistics.Win.UltraWinEditors;


    /// <summary>
    /// The base class for all tools.
    /// </summary>
    public abstract partial class ToolBase : KeyedSubObjectBase, IComparable, IKeyTipProvider
    {
        #region Private Instance Methods

        internal void InternalSetUnderlyingTool( ToolBase underlyingMdiChildTool )
        {
            // Compared as objects, so only the very same instance counts as unchanged, whatever
            // equality the tool types define.
            if ((object)underlyingMdiChildTool == (object)this.underlyingTool)
                // nothing to do
                return;

            // do this before we change the underlying tool, cuz some of the stuff we do
            // in the method depends on the current value of the UnderlyingTool and/or
            // UnderlyingToolRaw
            //
            if (this is PopupMenuTool)
                ((PopupMenuTool)this).OnSetUnderlyingTool(underlyingMdiChildTool as PopupMenuTool);

            // Clearing a root tool also clears every non-root instance registered in its shared
            // props. Root instances are skipped, which keeps this from calling itself on this tool
            // again.
            if ( null == underlyingMdiChildTool )
            {
				// we are clearing out the underlying tool
                if ( this.IsRootTool )
                {
                    foreach ( ToolBase toolInstance in this.SharedProps.ToolInstances )
                    {
                        if ( !toolInstance.IsRootTool )
                            toolInstance.InternalSetUnderlyingTool( null );
                    } 
                }
            }
            else
            {
                // Someone may be changing the active mdi child manager
                //
                if ( underlyingMdiChildTool.ToolbarsManager != this.ToolbarsManager.ActiveMdiChildManager )
                    return;

                // Verify the underlying tool type id
                //
                ToolTypeID newToolTypeID = ToolTypeID.GetToolTypeIDFromType( underlyingMdiChildTool.GetType() );
                
                // The first underlying tool fixes the type id. Later tools of another type are
                // rejected, and clearing to null never resets it here.
                if ( null != this.underlyingToolTypeID )
                {
                    if ( this.underlyingToolTypeID != newToolTypeID )
                        return;
                }
                else
                {
                    this.underlyingToolTypeID = newToolTypeID;
                }
            }

            // Unhook from the old tool before replacing it and hook the new one afterwards.
            // HookUnderlyingTool is still called when the new value is null.
            this.UnhookUnderlyingTool();

            this.underlyingTool = underlyingMdiChildTool;

            if ( null != this.underlyingTool )
            {
                if ( this.IsRootTool )
                {
                    // make sure this shared props is pointing to the same shared
                    // props as the underlying tool's shared props.
                    //
                    if ( !( this is PopupMenuTool ) )
                    {
                        // Non-root merge instances of a root tool have their underlying tool
                        // checked against the active child manager again, so they can pick up the
                        // shared props now in use. Popup menu roots skip this.
                        foreach ( ToolBase toolInstance in this.SharedProps.ToolInstances )
                        {
                            // If we just set the underlying tool for this root tool
                            // that means that it is being brought into the mdi child list.
                            // If there are any shared props for the root tool registered it 
                            // means that we just re-added it to the collection. This also means
                            // that the shared props being used on the non-root instance is not 
                            // shared between the root tool and the instance we're setting the 
                            // underlying tool for. In this case we should make sure that the 
                            // non-root tool is using the new shared props instance.
                            
							if (!toolInstance.IsRootTool && toolInstance.IsMdiMergeTool)
								toolInstance.VerifyUnderlyingToolOnMerge();
                        }
                    }
                }
                else if ( this.IsMdiMergeTool )
                {
                    // see if we have a shared props for the merged tool and if so
                    // make sure it is the same one as the RootTool since this 
                    // instance would not be a root, but one later in the list
                    //
                    ToolBase rootTool = this.ToolbarsManager.MergedTools[((IKeyedSubObjectEx)this.underlyingTool).KeyLowercaseInterned, this.UnderlyingToolTypeID];

                    // A later, non-root merge instance takes the root tool's shared props so both
                    // instances share one set.
                    if ( null != rootTool )
                        this.InternalSetSharedProps( rootTool.SharedProps );

                    
                    // DropContextTool shouldnt be subscribed to another tool
                    // since we want to be able to subscribe it to an mdi child
                    // when the manager is activated. Also, the subscribe changes
                    // the instance props which shouldnt disappear.
                    //
                    if ( null == this.underlyingTool.AttachedParentTool )
                        this.AttachToUnderlyingTool();

                    // The merge instance takes over the underlying tool's instance props.
                    this.InternalSetInstanceProps(this.underlyingTool.instanceProps);
                }
            }
            else
            {
                // if we're clear the underlying tool on a place holder, we should also clear
                // the instance props we had set to the tool's instance props
                if ( this is MdiMergePlaceholderTool && null != this.instanceProps && null != this.instanceProps.Tool  && !( this.instanceProps.Tool is MdiMergePlaceholderTool ) )
					this.InternalSetInstanceProps(null);
            }

            this.HookUnderlyingTool();
        }

        internal void InternalSetKey( string key )
        {
            base.Key = key;
        }

        internal void InternalSetSharedProps( SharedProps sharedProps )
        {
            // Registration in ToolInstances happens only when the shared props change. The IndexOf
            // check keeps this tool from being added twice.
            if (this.sharedProps != sharedProps)
            {
                this.sharedProps = sharedProps;

                // notify the shared props that their shared props instance changed so
                // it can add itself to the tool instance collection
                //
                if (this.sharedProps.ToolInstances.IndexOf(this) < 0)
                    this.sharedProps.ToolInstances.AddHelper( this, false, -1 ); 
            }

            // The popup hookup and contained-control steps below run even when the shared props
            // did not change.
            if ( this.UnderlyingTool is PopupMenuTool && !this.IsMdiMergeTool )
            {
                // A non-root popup only hooks up its tools' shared props once its tools collection
                // exists.
                if ( this.IsRootTool || ((PopupMenuTool)this).HasToolsCollectionBeenCreated )
                    ((PopupMenuTool)this).HookupToolsSharedProps();
            }
            else
            {
                if ( this.OwnerIsToolbarInternal )
                {
                    // A control container on a toolbar without a tool holding its control takes
                    // that role if the toolbar has a dock area. Without a dock area nothing is
                    // done.
                    if ( this.UnderlyingTool is ControlContainerTool && ((ControlContainerTool)this.UnderlyingTool).ToolWithContainedControl == null )
                    {
                        UltraToolbarsDockArea dockArea = this.ToolbarsManager.GetToolbarDockArea( this.OwningToolbarInternal );

                        if ( null != dockArea )
                            this.SetToolWithContainedControl( true, dockArea );
                    }
                }
            }            
        }

        internal bool IsMnemonic(char charCode)
        {
            // A mnemonic never matches a disabled tool, a tool without instance props, a tool that
            // shows no text or a hidden tool. After that the resolved caption decides.
            if (this.EnabledResolved == false)
                return false;

            if ( this.InstanceProps == null )
                return false;

            if ( false == this.InstanceDisplaysText )
                return false;
            
            if (this.VisibleResolved == false)
                return false;
            
            return Control.IsMnemonic(charCode, this.CaptionResolved );
        }

        /// <summary>
        /// Two tools are the same logical tool only with the same exact type, the same underlying
        /// type id, the very same shared props instance and the same manager.
        /// </summary>
        internal bool IsSameLogicalTool( ToolBase toolToCompare )
        {
            if ( null == toolToCompare )
                return false;

            // the same tool type
            if ( !this.GetType().Equals( toolToCompare.GetType() ) )
                return false;

            // have the same underlying tool id (so they will get the same underlying tool)
            if ( this.UnderlyingToolTypeID != toolToCompare.UnderlyingToolTypeID )
                return false;

            // share the same shared props instance
            if ( this.sharedProps != toolToCompare.sharedProps )
                return false;
            
            // They must belong to the same toolbars manager
            //
            if ( this.ToolbarsManager != toolToCompare.ToolbarsManager )
                return false;

            return true;
        }

        internal bool IsShortcutKey(int keyCode, Keys modifierKeys)
        {
            // There is now an actual Shortcut enum. We can leverage that
            // in this method.
            //
            Shortcut resolved = this.ShortcutResolved;

            if ((resolved == Shortcut.None) || !this.EnabledResolved)
                return false;

            // make sure the modifier keys match up with the shortcut
            if ( ((int)modifierKeys & (int)resolved) != (int)modifierKeys )
                return false;

            // remove the modifier keys
            resolved = resolved & ~(Shortcut)modifierKeys;

            // if its the same as the non-modifier key, then its a match
            return (int)resolved == keyCode;
        }

        internal bool IsVisible( bool considerBumpedStatus )
        {
            return this.IsVisible( considerBumpedStatus, true );
        }

        // The enforceResolution parameter allows skipping the resolution of the ribbon group
        // visibility when the ribbon enforces its own resolution.
        private bool IsVisible( bool considerBumpedStatus, bool enforceResolution )
        {
            // A merge tool with no underlying tool is never shown.
            if ( this.IsMdiMergeTool && null == this.UnderlyingToolRaw )
                return false;

            // we dont consider hiddeness of place holders unless they are on popups - place holders on toolbars
            // and on ribbon groups are just empty spaces - not possible to decide between ribbon tool and separator that may be in this place
            if ( this.IsHiddenByMdiMerge )
                return false;

            if ( !this.IsVisibleOnToolbars && this.OwnerIsToolbarInternal )
                return false;

            UltraToolbarsManager manager = this.ToolbarsManager;

            if (manager == null)
                return false;

            if ( this.RequiresOffice2007Support && !manager.SupportsOffice2007ViewStyle )
				return false;

            if ( !this.IsVisibleOnRibbonGroup && this.OwnerIsRibbonGroup )
                return false;

            // When the ribbon enforces its own resolution, a ribbon group tool is visible at this
            // point. The shared-props, customize and bumped checks below are skipped.
            if ( enforceResolution && this.OwnerIsRibbonGroup && manager.EnforceOffice2007Resolution )
			{
                return true;
			}

            if ( !this.SharedProps.Visible )
                return false;

            if ( !this.IsVisibleOnMenus && this.OwnerIsMenuInternal )
                return false;

            // While customizing with no dialog, or a dialog that expands toolbars, only the bumped
            // status can hide the tool. With any other dialog the normal checks below still apply.
            if (manager.Customizing)
            {
                // If we're customizing then the only reason we wouldnt display
                // this tool is if the hidden then bumped from a toolbar.
                //
                if (manager.CustomizeDialog == null || manager.CustomizeDialog.ExpandToolbarsToDisplayAllTools)
                    return !considerBumpedStatus || 
                        !this.OwnerIsToolbarInternal || 
                        !this.OwningToolbarInternal.BumpToolsWhenCustomizing ||
                        this.OwningToolbarInternal.IsBumpedToolsToolbar ||
                        !this.bumpedFromToolbar;
            }

            // A customized-hidden tool is only hidden on a toolbar that does not belong to a
            // tearaway tool.
            if ( this.CustomizedVisible == DefaultableBoolean.False && this.OwnerIsToolbar && this.OwningToolbar.TearawayToolOwner == null )
                return false;

            if ( considerBumpedStatus && this.BumpedFromToolbar )
                return false;

            // we need to check visibility of the underlying tool even if we're not 
            // customizing
            if ( null != this.UnderlyingTool && null != this.UnderlyingTool.InstanceProps )
            {
                // There is another condition for why the underlying tool
                // shouldnt be displayed - if the tool is on a vertical toolbar.
                //
                if ( this.UnderlyingTool.OwnerIsToolbarInternal && 
                   this.UnderlyingTool.IsVertical && 
                   !this.UnderlyingTool.IsVisibleOnVerticalToolbars )
                    return false;

                // if the underlying tool's instance props is not set to visible, then
                // we shouldnt display this cloned instance
                DefaultableBoolean tempVisible = this.UnderlyingTool.instanceProps.Visible;
                
                // Only an explicitly set False on the underlying instance props hides this
                // instance. A default value does not.
                if ( this.UnderlyingTool.instanceProps.ShouldSerializeVisible() && 
                     tempVisible == DefaultableBoolean.False )
                    return false; 
            }

            // if the underlying tool's shared props is not set to visible, then
            // we shouldnt display this cloned instance
            if ( null != this.UnderlyingTool )
            {
                // Only an explicitly set false Visible on the underlying shared props hides this
                // instance.
                if ( this.UnderlyingTool.SharedProps.ShouldSerializeVisible() && 
                     !this.UnderlyingTool.SharedProps.Visible )
                    return false;

                // we should know fairly soon that the underlying tool 
                // isnt subscribed to a toolbar manager.
                //
                if ( null == this.UnderlyingTool.ToolbarsManager )
                    return false;

                // With an underlying tool the result ends here. Without one the tool is visible
                // once the earlier checks pass.
                return !considerBumpedStatus || !this.BumpedFromToolbar;
            }
            return true;
        }

        internal bool IsVisibleOnMenu( PopupMenuTool tool )
        {
            // This is used to disable the context menu on design time mode
            // if the tool is a boundary.
            //
            if ( this is NewToolPlaceHolderTool )
                return true;

            // A task pane menu shows only task pane tools, or placeholders that are empty or stand
            // for a task pane tool. Task pane tools appear on no other menu.
            if ( tool is TaskPaneToolbarMenuTool )
                return this is TaskPaneTool || (this is MdiMergePlaceholderTool && (null == this.UnderlyingTool || this.UnderlyingTool is TaskPaneTool));
            else if ( this is TaskPaneTool )
                return false;

            return this.IsVisibleOnMenus;
        }

        internal virtual bool IsVisibleOnToolbar( UltraToolbarBase toolbar )
        {
            if ( null == toolbar )
                return false;

            // Tools are never shown on toolbars that belong to a task pane toolbar.
            if ( null != toolbar.OwningTaskPaneToolbar )
                return false;

            return this.IsVisibleOnToolbars;
        }

        /// <summary>
        /// True when the owner is this tool's direct owner, the tab of its ribbon group, or the
        /// ribbon for group, quick access and tab item tools. Otherwise the check goes up through
        /// the owning tool.
        /// </summary>
        internal bool IsWithinOwner( object owner )
        {
            if ( null != owner )
            {
                object ownerRef = OwnerInternal;

                if (owner.Equals(ownerRef))
                    return true;

                // In the case of the ribbon, this tool may be within a group, which also means it is within a tab.  If
                // the ribbon tab is the tool's owner, return true since the tool is still within in the owner.
                if ( owner is RibbonTab && this.OwnerIsRibbonGroup && owner.Equals( this.OwningRibbonGroup.Tab ) )
                    return true;

                // Sometimes a tool is within the ribbon itself but actually is within a
                // toolbar with the ribbon as owner - we need to verify that
                if ( owner is Ribbon )
                {
                    if ( this.OwnerIsRibbonGroup )
                        return true;
                    else if ( this.OwnerIsToolbarInternal )
                        return this.OwningToolbarInternal is QuickAccessToolbar || this.OwningToolbarInternal is RibbonTabItemToolbar;
                }

                // A ribbon group is replaced by its owning popup tool before walking up. A bumped
                // tools toolbar is replaced by the main root toolbar's quick customize tool.
                object ownerObj = ownerRef;
                RibbonGroup group = ownerObj as RibbonGroup;
                if ( null != group )
                    ownerObj = group.OwningPopupTool;

                ToolBase ownerTool = ownerObj as ToolBase;
                if ( null == ownerTool )
                {
                    UltraToolbarBase ownerToolbar = ownerObj as UltraToolbarBase;
                    if ( null != ownerToolbar && ownerToolbar.IsBumpedToolsToolbar )
                        ownerTool = ownerToolbar.MainRootToolbar.QuickCustomizeTool;
                }

                // Recurses through owning tools and stops when the owner is neither a tool nor a
                // bumped tools toolbar.
                if ( null != ownerTool && ownerTool.IsWithinOwner(owner) )
                    return true;
            }

            return false;
        }


        internal Size MeasureString(ref AppearanceData appearance, Font font, string stringToMeasure)
        {
            // Measuring goes through the manager with this tool's orientation and hotkey prefix,
            // so vertical and mnemonic text are sized the same way as when drawn.
            return this.ToolbarsManager.MeasureString(ref appearance, font, stringToMeasure, 
                this.IsVertical, this.HotkeyPrefix, this);
        }

        #endregion Private Instance Methods
    
        #region Protected/Public Instance methods

        /// <summary>
        /// The tool is called when it is the active tool and its owner is no longer active. 
        /// This can be used to perform custom processing when a tool is deactivated.
        /// </summary>
        protected internal virtual void OnDeactivate()
        {
            // Exit edit mode if the edit element  is the one for this tool
            if ( this.Editor != null && this.Editor.IsInEditMode )
            {
                // Only exit edit mode when the element being edited belongs to this tool, not to
                // another tool sharing the editor.
                ToolBase tempTool = this.Editor.ElementBeingEdited.GetContext(typeof(ToolBase)) as ToolBase;
                if ( tempTool == this )
                    this.ExitEditMode(true, true);
            }

            // If this tool is not on a PopupTool then initiate a transition since
            // popup tools have their own fade logic
            // If this is a menu item assume that its being handled by the owner
            //
            if ( this.OwnerIsMenuInternal == false && this.AreTransitionsEnabled )
            {
                UIElement element = this.UIElement;

                if ( element != null )
                    element.InitiateTransition( UltraToolbarsManager.DefaultTransitionSettings, 
                                                UIElementTransitionType.Standard );
            }

            // dirty the owner elements to make sure we react to the deactivate
            this.DirtyOwnerElements();
        }

        /// <summary>
        /// The tool is called when it becomes active by the toolbar manager. 
        /// This can be used to perform custom processing when a tool is activated.
        /// </summary>
        protected internal virtual void OnActivate()
        {
        }

        /// <summary>
        /// Called when customize mode begins.
        /// </summary>
        protected internal virtual void OnCustomizeModeBegin()
        {
        }

        /// <summary>
        /// Called when customize mode ends.
        /// </summary>
        protected internal virtual void OnCustomizeModeEnd()
        {
        }

        /// <summary>
        /// The tool is called when a tool's
        /// SelectionChanged event occurs. This can be used to perform custom processing when a
        /// ComboBoxTool's or TextBoxTool's selection has changed.
        /// </summary>
        protected internal virtual void OnSelectionChanged()
        {
        }

        /// <summary>
        /// Called when a tool's text changes. This can be used to perform custom processing when
        /// a ComboBoxTool's or TextBoxTool's text has changed.
        /// </summary>
        protected internal virtual void OnValueChanged()
        {
            // if Editor is already in transition, reflect the value changes on pirmary tool...
            if (this.Editor != null && this.Editor.IsInEditMode)
            {
                ToolBase tempTool = this.Editor.ElementBeingEdited.GetContext(typeof(ToolBase)) as ToolBase;
                if ( tempTool == this )
                {
                    // An underlying combo receives the editor's text and then its value whether
                    // the value is valid or not. Other tools take the value only when the editor
                    // reports it valid.
                    if (this.UnderlyingTool is ComboBoxTool)
                    {
                        ComboBoxTool comboTool = this.UnderlyingTool as ComboBoxTool;
                        TextBoxTool textTool = comboTool;
                        if (textTool != null)
                        {
                            textTool.InternalSetText(this.Editor.CurrentEditText);
                        }
                        // update the value of the underlying combo tool independent of 
                        // whether or not the value is valid.
                        comboTool.Value = this.Editor.Value;

                    }
                    else if (this.Editor.IsValid)
                    {
                        this.EditValue = this.Editor.Value;
                    }
                }
            }
        }

        /// <summary>
        /// The tool is called when it's ShortcutKey has been pressed. The actual ShortcutKey
        /// setting may not be associated with the tool and the tool may not necessarily be
        /// active when this method is called.
        /// </summary>
        protected internal virtual void OnShortcutKeyPressed()
        {
            // A merge tool with an underlying tool forwards the press to it after attaching. It
            // raises no ToolClick of its own.
            if (this.IsMdiMergeTool && this.UnderlyingToolRaw != null)
            {
                this.AttachToUnderlyingTool();
                this.UnderlyingToolRaw.OnShortcutKeyPressed();
                return;
            }

            this.ToolbarsManager.FireEvent(ToolbarEventIds.ToolClick, 
                new ToolClickEventArgs(this, null));
        }

        /// <summary>
        /// The tool is called when it is clicked by the end user. This can be used to perform
        /// custom processing when a tool is clicked.
        /// </summary>
        protected internal virtual void OnToolClick()
        {
            // A merge tool with an underlying tool forwards the click to it after attaching. Only
            // the underlying tool raises ToolClick.
            if (this.IsMdiMergeTool && this.UnderlyingToolRaw != null)
            {
                this.AttachToUnderlyingTool();
                this.UnderlyingToolRaw.OnToolClick();
                return;
            }

            this.ToolbarsManager.FireEvent(ToolbarEventIds.ToolClick, 
                new ToolClickEventArgs(this, null));

        }

        /// <summary>
        /// The tool is called when the mnemonic key assigned to the tool is pressed by the user.
        /// </summary>
        /// <returns>True indicates if the tool consumed the mnemonic. Returning false indicates
        /// that the mnemonic is not recognized which prevents the focus not being moved to the
        /// next control if an appropriate tool was not found. Sounds a beep in this case.</returns>
        ///<remarks>
        ///	<p class="body">By default ButtonTools, including the various buttons such as 
        ///	PopupMenuTool, StateButtonTool and so on) just call the OnToolClick method when the 
        ///	OnMnemonicPressed method is called. Other tools such as EditTool and CheckBoxTool 
        ///	attempt to give the tool the focus and call the OnToolClick method.</p>
        ///	<p class="body">In order to perform customized behavior for the tool, just override the OnMnemonicPressed()
        ///	method and call the base class.</p>
        ///	</remarks>
        protected internal virtual bool OnMnemonicPressed()
        {
            // If this is a popup and the popup isnt show, try to 
            // bring up the popup and then if this tool its not 
            // part of an mdi child, don't fire the tool click.
            if ( this is PopupMenuTool && 
                !((PopupMenuTool)this).DisplayDropDownArrowSegmented &&
                this.ToolbarsManager.ActiveTool != this )
            {
                // The manager may refuse activation. Then false is returned, which the summary
                // says makes the mnemonic count as not recognized.
                this.ToolbarsManager.InternalSetActiveTool( this, true, true );

                if ( this.ToolbarsManager.ActiveTool != this )
                    return false;

                // The activated popup's owner receives mouse capture. For a toolbar, ribbon group
                // or application menu area owner, capture is set to that owner.
                if ( this.OwnerIsToolbarInternal )
                    this.ToolbarsManager.ToolOwnerWithCapture = this.OwningToolbarInternal;
                else if ( this.OwnerIsRibbonGroup )
                    this.ToolbarsManager.ToolOwnerWithCapture = this.OwningRibbonGroup;
                else if ( this.OwnerIsApplicationMenuArea )
                    this.ToolbarsManager.ToolOwnerWithCapture = this.OwningApplicationMenuArea;
            }
        
            // The click is raised for every tool, including a popup that was just activated.
            this.OnToolClick();

            return true;
        }

        /// <summary>
        /// Called to process the ENTER key.
        /// </summary>
        /// <returns>True indicates if tool consumed the ENTER key.</returns>
        protected internal virtual bool OnEnterKeyPressed()
        {
            return false;
        }

        /// <summary>
        /// A key tip acts like the shortcut key and always reports the key tip as handled.
        /// </summary>
        internal virtual bool OnKeyTipActivate()
        {
            this.OnShortcutKeyPressed();
			return true;
        }

        internal virtual void OnToolbarManagerDisposing()
        {
        }

        #region OnReAddedToCollection

        /// <summary>
        /// This method is called when a tool that has been added to a collection before is added to the collection again. It
        /// should be used to push certain key properties back down to the tool since it has to be reset no matter what when
        /// it is actually removed from the grid.
        /// </summary>
        /// <param name="collection">The collection the tool is being added back to.</param>
        internal void OnReAddedToCollection(KeyedSubObjectsCollectionBase collection)
        {
            // Only re-runs the add logic when the tool has no parent collection, so a tool still
            // in a collection is not added twice.
            if (this.parentCollection == null)
                this.OnAddedToCollection(collection);
        }

        #endregion  // OnReAddedToCollection

        /// <summary>
        /// Creates the accessible object that represents the tool.
        /// </summary>
        protected internal virtual AccessibleObject CreateAccessibilityInstance()
        {
            return new ToolAccessibleObject(this).AccessibleObject;
        }

        /// <summary>
        /// Performs the default accessibility action of the tool.
        /// </summary>
        protected virtual void DoDefaultAction()
        {
        }

        internal void DoDefaultActionInternal()
        {
            this.DoDefaultAction();
        }

        /// <summary>
        /// Returns the accessible child at the specified index.
        /// </summary>
        /// <param name="index">Index of the accessible child.</param>
        protected internal virtual AccessibleObject GetAccessibleChild(int index)
        {
            return null;
        }

        internal AccessibleObject GetAccessibleChildInternal(int index)
        {
            return this.GetAccessibleChild(index);
        }

        /// <summary>
        /// Returns the extra shared property object at the specified index.
        /// </summary>
        /// <param name="extraSharedPropsIndex">Index of the extra shared property.</param>
        protected object GetExtraSharedProps(int extraSharedPropsIndex)
        {
            return this.SharedProps.GetExtraSharedProps(extraSharedPropsIndex, this.ExtraSharedPropsCount);
        }

        /// <summary>
        /// Returns the screen rectangle of the tool's image when it is displayed on a menu.
        /// </summary>
        protected internal virtual Rectangle GetImageRect()
        {
            PopupMenuItemUIElement menuItemElement = this.UIElement as PopupMenuItemUIElement;

            // Only tools drawn as popup menu items have an image rect. All others return
            // Rectangle.Empty.
            if ( null == menuItemElement )
                return Rectangle.Empty;

            Rectangle imageRect = menuItemElement.GetImageRect();

            // An empty rectangle is returned as is, so it is not turned into a screen position.
            if ( imageRect.IsEmpty )
                return imageRect;

            return menuItemElement.Control.RectangleToScreen(imageRect);
        }

        /// <summary>
        /// Returns the next larger size for the tool or null if there is none.
        /// </summary>
        /// <param name="toolSizeInfo">The current size of the tool.</param>
        protected internal virtual ToolSizeInfo GetLargerToolSizeInfo(ToolSizeInfo toolSizeInfo)
        {
            RibbonToolSizeInfo ribbonSizeInfo = toolSizeInfo as RibbonToolSizeInfo;
            ToolSizeInfo largerSizeInfo = null;

            // Sizes step ImageOnly to Normal to Large and stop at the preferred ribbon size. For
            // example, with a preferred Normal, ImageOnly gives Normal and Normal gives null.
            // Large, or a non-ribbon size, gives null.
            if ( ribbonSizeInfo != null && this.PreferredSizeOnRibbonResolved != ribbonSizeInfo.ToolSize )
            {
                switch ( ribbonSizeInfo.ToolSize )
                {
                    case RibbonToolSize.ImageOnly:
                        largerSizeInfo = RibbonToolSizeInfo.Normal;
                        break;

                    case RibbonToolSize.Normal:
                        largerSizeInfo = RibbonToolSizeInfo.Large;
                        break;
                }
            }

            return largerSizeInfo;
        }

        /// <summary>
        /// Returns the next smaller size for the tool or null if there is none.
        /// </summary>
        /// <param name="toolSizeInfo">The current size of the tool.</param>
        protected internal virtual ToolSizeInfo GetSmallerToolSizeInfo(ToolSizeInfo toolSizeInfo)
        {
            RibbonToolSizeInfo ribbonSizeInfo = toolSizeInfo as RibbonToolSizeInfo;
            ToolSizeInfo smallerSizeInfo = null;

            // Sizes step Large to Normal to ImageOnly and stop at the minimum ribbon size. For
            // example, with a minimum Normal, Large gives Normal and Normal gives null.
            if ( ribbonSizeInfo != null && this.MinimumSizeOnRibbonResolved != ribbonSizeInfo.ToolSize )
            {
                switch ( ribbonSizeInfo.ToolSize )
                {
                    case RibbonToolSize.Large:
                        smallerSizeInfo = RibbonToolSizeInfo.Normal;
                        break;

                    case RibbonToolSize.Normal:
                        smallerSizeInfo = RibbonToolSizeInfo.ImageOnly;
                        break;
                }
            }

            return smallerSizeInfo;
        }

        /// <summary>
        /// Returns the element that represents the tool on a ribbon group.
        /// </summary>
        protected internal UIElement GetRibbonToolUIElement(UIElement parentElement, UIElement previousElement, bool drawAsActive, bool drawAsPressed)
        {
            return this.GetRibbonToolUIElement(this, parentElement, previousElement, drawAsActive, drawAsPressed);
        }

        /// <summary>
        /// Returns the element that represents the specified tool on a ribbon group.
        /// </summary>
        protected virtual UIElement GetRibbonToolUIElement(ToolBase tool, UIElement parentElement, UIElement previousElement, bool drawAsActive, bool drawAsPressed)
        {
            return null;
        }

        /// <summary>
        /// Returns the type of the element that represents the tool on a ribbon group.
        /// </summary>
        protected internal virtual Type GetRibbonToolUIElementType()
        {
            return null;
        }

        /// <summary>
        /// Returns the element that represents the tool on a toolbar.
        /// </summary>
        protected internal UIElement GetToolbarUIElement(UIElement parentElement, UIElement previousElement, bool drawAsActive, bool drawAsPressed)
        {
            if ( this is MdiMergePlaceholderTool )
            {
                if ( null == this.UnderlyingTool )
                    return null;

                ToolBase attachedTool = null;

                // Attaching lets the underlying tool build its element for this placeholder. The
                // finally re-attaches the previously returned tool, so the underlying tool is
                // handed back even if element creation throws.
                try
                {
                    attachedTool = this.AttachToUnderlyingTool();
                    return this.UnderlyingTool.GetToolbarUIElement(this, parentElement, previousElement, drawAsActive, drawAsPressed);
                }
                finally
                {
                    if ( null != attachedTool )
                        attachedTool.AttachToUnderlyingTool();
                }
            }

            return this.GetToolbarUIElement(this, parentElement, previousElement, drawAsActive, drawAsPressed);
        }

        /// <summary>
        /// Returns the element that represents the specified tool on a toolbar.
        /// </summary>
        protected virtual UIElement GetToolbarUIElement(ToolBase tool, UIElement parentElement, UIElement previousElement, bool drawAsActive, bool drawAsPressed)
        {
            return null;
        }

        /// <summary>
        /// Returns the element that represents the tool on a vertical toolbar.
        /// </summary>
        protected internal UIElement GetVerticalToolbarUIElement(UIElement parentElement, UIElement previousElement, bool drawAsActive, bool drawAsPressed)
        {
            if ( this is MdiMergePlaceholderTool )
            {
                if ( null == this.UnderlyingTool )
                    return null;

                ToolBase attachedTool = null;

                // Same attach and restore pairing as for horizontal toolbars. The underlying tool
                // builds the vertical element with this placeholder as the tool.
                try
                {
                    attachedTool = this.AttachToUnderlyingTool();
                    return this.UnderlyingTool.GetVerticalToolbarUIElement(this, parentElement, previousElement, drawAsActive, drawAsPressed);
                }
                finally
                {
                    if ( null != attachedTool )
                        attachedTool.AttachToUnderlyingTool();
                }
            }

            return this.GetVerticalToolbarUIElement(this, parentElement, previousElement, drawAsActive, drawAsPressed);
        }

        /// <summary>
        /// Returns the element that represents the specified tool on a vertical toolbar.
        /// </summary>
        protected virtual UIElement GetVerticalToolbarUIElement(ToolBase tool, UIElement parentElement, UIElement previousElement, bool drawAsActive, bool drawAsPressed)
        {
            // Vertical toolbars use the horizontal element unless a tool overrides this.
            return this.GetToolbarUIElement(tool, parentElement, previousElement, drawAsActive, drawAsPressed);
        }

        /// <summary>
        /// Returns the type of the element that represents the tool on a vertical toolbar.
        /// </summary>
        protected internal virtual Type GetVerticalToolbarUIElementType()
        {
            return this.GetToolbarUIElementType();
        }

        #endregion  //  Protected/Internal Instance methods

        #region Private Instance Methods
    
        internal void ResetCachePositionInOwner()
        {
            // -1 marks no cached index in the owner.
            this.cachedOwnerIndex = -1;
            this.cachedOwnerOccurrence = 0;
        }

        internal void ResetClickCount()
        {
            this.clickCount = 0;
        }

        internal void ResolveAppearanceHelper( bool resolveAsMenu, bool resolveAsToolbar, bool editArea,
                                         ref AppearanceData appearance, 
                                         ref AppearancePropFlags requestedProps, 
                                         bool drawAsActive, bool drawAsPressed, bool largeImages, object context)
        {
            UIRole newStyle = null;
            
            // Role choice order: menu, then toolbar, then ribbon group when the owner is one,
            // otherwise the menu role.
            if ( resolveAsMenu )
                newStyle = this.UIRoleOnMenus;
            else if ( resolveAsToolbar )
                newStyle = this.UIRoleOnToolbars;
            else if ( this.OwnerIsRibbonGroup )
                newStyle = this.UIRoleOnRibbonGroups;

            else
                newStyle = this.UIRoleOnMenus;

            this.ResolveAppearanceHelper(resolveAsMenu, resolveAsToolbar, editArea, 
                ref appearance, ref requestedProps, 
                drawAsActive, drawAsPressed, largeImages, context, newStyle, null);
        }

        internal void ResolveAppearanceHelper( bool resolveAsMenu, bool resolveAsToolbar, bool editArea,
            ref AppearanceData appearance, 
            ref AppearancePropFlags requestedProps, 
            bool drawAsActive, bool drawAsPressed, bool largeImages, object context, UIRole role, MenuItemBase menuItem)
        {

            ToolbarSettingsBase toolbarSettings = null;
            SettingsBase menuSettings = null;
            RibbonGroupSettings ribbonGroupSettings = null;
            
            if ( resolveAsMenu )
            {
                menuSettings = this.OwnerSettings as MenuSettings;
                if (menuSettings == null)
                    menuSettings = this.OwnerSettings as ApplicationMenuAreaSettings;
            }

            else if ( resolveAsToolbar )
            {
                if ( this.OwnerIsToolbarInternal )
                    toolbarSettings = this.OwningToolbarInternal.SettingsInternal;
            }

            else if ( this.OwnerIsRibbonGroup )
            {
                ribbonGroupSettings = this.OwnerSettings as RibbonGroupSettings;
            }

            UltraToolbarsManager manager = this.ToolbarsManagerInControl;
            
            // The edit area role replaces the given role only when one is defined.
            if ( editArea )
            {
                UIRole newStyle = this.UIRoleForEditArea;

                if (newStyle != null)
                    role = newStyle;
            }
            
            // if there is no tool style, and no UIRole, use default
            if ( role == null )
            {
                if ( resolveAsMenu )
                    role = StyleUtils.GetRole( manager, StyleUtils.Role.MenuItem );
                else
                if ( resolveAsToolbar )
                    role = StyleUtils.GetRole( manager, StyleUtils.Role.ToolbarItem );
                else
                if ( this.OwnerIsRibbonGroup )
                    role = StyleUtils.GetRole( manager, StyleUtils.Role.RibbonGroupItem );
                else 
                    role = StyleUtils.GetRole( manager, StyleUtils.Role.MenuItem );
            }
            
            // Menus without menu or application menu area settings resolve only as popup items,
            // without the tool phases.
            if ( resolveAsMenu && menuSettings == null )
            {
                manager.ResolvePopupItemAppearance( null, role, 
                    ref appearance, ref requestedProps, 
                    drawAsActive, menuItem );
                return;
            }

            // If we didn't resolve with a style then resolve off the toolbars or 
            // menus appearance
            if ( this.UnderlyingTool == null )
            {
                if ( this.OwnerIsToolbarInternal && 
                    !resolveAsMenu )
                {
                    manager.ResolveToolbarAppearance( this.OwningToolbarInternal, ref appearance, ref requestedProps);
                    return;
                }
                else if (resolveAsMenu)
                {
                    manager.ResolvePopupItemAppearance( null, role, 
                        ref appearance, ref requestedProps, 
                        drawAsActive, menuItem );
                    return;
                }

                return;
            }
            
            ToolBase temp = null;
            if ( this.IsMdiMergeTool )
                temp = this.AttachToUnderlyingTool();

            UIRole ownerUIRole = null;
            
            // A menu item with a menu agent supplies the owner role in place of the tool's owner.
            if ( menuItem != null && menuItem.MenuAgent != null )
                ownerUIRole = menuItem.MenuAgent.UIRole;
            else
                ownerUIRole = this.OwnerUIRoleInternal;

            // Settings come from the menu, toolbar or ribbon group found above. A tool owned
            // directly by the manager gets none.
            SettingsBase settings = null;
            if ( menuSettings != null )
                settings = menuSettings;
            else if ( toolbarSettings != null )
                settings = toolbarSettings;
            else if ( ribbonGroupSettings != null )
                settings = ribbonGroupSettings;
            else if ( this.OwnerIsToolbarsManager )
                settings = null;
            else 
                settings = this.OwnerSettings;

            ResolveAppearancePhaseInfo info = new ResolveAppearancePhaseInfo( role, ownerUIRole, manager, settings, 
                StyleUtils.GetResolutionOrder( manager ), editArea, drawAsActive, drawAsPressed, largeImages, context);

            try
            {
                // AllowEdit is held back from the Initial, HotTrack, Pressed and Tool phases and
                // only put back before the ToolOwner phase. So only the owner and final phases can
                // resolve it.
                AppearancePropFlags stateFlags = requestedProps & AppearancePropFlags.AllowEdit;
                requestedProps = requestedProps & ~AppearancePropFlags.AllowEdit;

                // Each phase runs only while some requested flag is still set, so an empty request
                // after any phase skips the rest. Initial always runs before HotTrack, then
                // Pressed, then Tool.
                if ( requestedProps != AppearancePropFlags.Empty )
                {
                    info.SetPhase( AppearanceResolutionPhase.Initial );
                    this.UnderlyingTool.ResolveAppearancePhase( ref info, ref appearance, ref requestedProps );
                }

                if ( drawAsActive && requestedProps != AppearancePropFlags.Empty )
                {
                    info.SetPhase( AppearanceResolutionPhase.HotTrack );
                    this.UnderlyingTool.ResolveAppearancePhase( ref info, ref appearance, ref requestedProps );
                }

                if ( drawAsPressed && requestedProps != AppearancePropFlags.Empty )
                {
                    info.SetPhase( AppearanceResolutionPhase.Pressed );
                    this.UnderlyingTool.ResolveAppearancePhase( ref info, ref appearance, ref requestedProps );
                }

                if ( requestedProps != AppearancePropFlags.Empty )
                {
                    info.SetPhase( AppearanceResolutionPhase.Tool );
                    this.UnderlyingTool.ResolveAppearancePhase( ref info, ref appearance, ref requestedProps );
                }

                requestedProps = requestedProps | stateFlags;

                if ( requestedProps != AppearancePropFlags.Empty )
                {
                    info.SetPhase( AppearanceResolutionPhase.ToolOwner );
                    this.UnderlyingTool.ResolveAppearancePhase( ref info, ref appearance, ref requestedProps );
                }

                if ( requestedProps != AppearancePropFlags.Empty )
                {
                    info.SetPhase( AppearanceResolutionPhase.Final );
                    this.UnderlyingTool.ResolveAppearancePhase( ref info, ref appearance, ref requestedProps );
                }
            }
            finally
            {
                // Re-attach the tool that AttachToUnderlyingTool returned, even if a phase throws.
                // Only merge tools attach here, so temp stays null otherwise.
                if ( null != temp )
                    temp.AttachToUnderlyingTool();
            }
        }

        internal void SetCurrentToolSize(ToolBase.ToolSizeInfo toolSize)
        {
            this.currentToolSizeInfo = toolSize;
        }

        /// <summary>
        /// Internal property that raises an exception if the object can not be modified.
        /// Subclasses of the tool object should call this property at the beginning 
        /// of the methods that can affect properties. This check should be done in both 
        /// the set and the get methods if the subclass supports reading of object properties.
        /// For example, ButtonTool's Text property should call VerifyCanBeModified in the 
        /// both its set and get methods, InstancedPropsbool property
        /// should only call VerifyCanBeModified in its set method.
        /// </summary>
        protected internal void VerifyCanBeModified()
        {
            // Throws NotSupportedException whenever CanBeModified is false.
            if (!this.CanBeModified)
            {
                throw new NotSupportedException(SR.GetString("LE_V2_Exception_113"));
            }
        }

        /// <summary>
        /// Notifies the uielements to verify the owner elements of the tool
        /// </summary>
        internal void VerifyOwnerElements()
        {
            UIElement owner = this.GetOwnerElement();
            
            // The owner's control element is the one told to verify its children. Nothing happens
            // without an owner element.
            if ( owner != null )
                owner = owner.ControlElement;
            
            // dirty the owner element immediately
            if ( owner != null )
                owner.VerifyChildElements();
        }

        internal bool VerifyUnderlyingToolOnMerge()
        {
            // Fails without a manager or an active mdi child manager. Non-merge tools and tools
            // already bound to the active child manager pass without change.
            if (this.ToolbarsManager == null || this.ToolbarsManager.ActiveMdiChildManager == null)
                return false;

            if (!this.IsMdiMergeTool)
                return true;

            if (this.underlyingTool != null && this.underlyingTool.ToolbarsManager == this.ToolbarsManager.ActiveMdiChildManager)
                return true;

            ToolBase underlyingTool = null;

            // Without an owner key, the tool is looked up by this key in the child manager's
            // tools. With one, it is found by occurrence within the owning menu or toolbar of the
            // child.
            if (this.underlyingToolOwnerKey == null)
            {
                int index = this.ToolbarsManager.ActiveMdiChildManager.Tools.IndexOf(Key);
                if (index < 0)
                    return false;

                underlyingTool = this.ToolbarsManager.ActiveMdiChildManager.Tools[index];
            }
            else
            {
                ToolsCollection ownerTools = null;
                
                if (this.underlyingToolOwnerIsMenu)
                {
                    int index = this.ToolbarsManager.ActiveMdiChildManager.Tools.IndexOf( this.underlyingToolOwnerKey );

                    if ( index < 0 )
                        return false;

                    PopupMenuTool ownerMenu = this.ToolbarsManager.ActiveMdiChildManager.Tools[ index ] as PopupMenuTool;
                    
                    if ( null == ownerMenu )
                        return false;

                    ownerTools = ownerMenu.Tools;
                }
                else
                {
                    int index = this.ToolbarsManager.ActiveMdiChildManager.Toolbars.IndexOf( this.underlyingToolOwnerKey );

                    if ( index < 0 )
                        return false;

                    ownerTools = this.ToolbarsManager.ActiveMdiChildManager.Toolbars[ index ].Tools;
                }

                underlyingTool = ownerTools.GetOccurrenceOfTool( ((IKeyedSubObjectEx)this).KeyLowercaseInterned, this.underlyingToolOwnerOccurrence );
            }

            if ( null == underlyingTool )
                return false;

            // Verify the tool type of the underlying tool.
            //
            ToolTypeID toolTypeID = ToolTypeID.GetToolTypeIDFromType( underlyingTool.GetType() );

            // The found tool must match the type id already recorded. Otherwise the merge binding
            // is refused.
            if ( toolTypeID != this.underlyingToolTypeID )
                return false;

            this.underlyingTool = underlyingTool;

            // Cloned tools keep their own instance props. Only non-cloned tools take the
            // underlying tool's props.
            if (this.underlyingTool.HasInstanceProps && !this.isClonedTool)
            {
				this.InternalSetInstanceProps(this.underlyingTool.instanceProps);
            }

            this.HookUnderlyingTool();

            return true;
        }

        #endregion Private Instance Methods
    }
}
