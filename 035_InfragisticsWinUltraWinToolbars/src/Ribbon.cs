using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinToolbars
{
	#region Ribbon

	/// <summary>
	/// Class for storing properties of the ribbon.
	/// </summary>
	public partial class Ribbon : SubObjectBase, ISerializable, IDeserializationCallback, IKeyTipContainer
	{

        #region RibbonTabOperation

        /// <summary>
        /// The declaration order of these members is the forward Tab order. ProcessTabKey walks it
        /// circularly and reverses it when Shift is held, so reordering the members changes
        /// keyboard navigation.
        /// </summary>
        private enum RibbonTabOperation
        {
            FileOrSystemMenu,       // the File button or the icon in the caption area, which invokes the system menu
            TopQatTool,             // the quick access toolbar tool above the ribbon
            SelectedTab,            // the selected tab
            TabItemTool,          // the TabItemToolbar that is beside the Tabs
            GroupOnSelectedTab, // a RibbonGroup on the selected tab
            RibbonGroupTool, // a tool within a RibbonGroup within the selected tab
            DialogBoxLauncherInGroup,           // the dialog box launcher that belongs to the last displayed RibbonGroup on the selected RibbonTab
            BottomQatTool            // the quick access toolbar tool below the ribbon
        } 
		#endregion // RibbonTabOperation

		#region Internal/Private Methods

		#region GetCaptionAreaButtons

		internal FormCaptionButtons GetCaptionAreaButtons(bool honorMdiChildActivation)
		{
			Form form = this.ToolbarsManager.DockWithinContainer as Form;
			FormCaptionButtons buttons = FormCaptionButtons.None;

			// Use the utility method to get the mdi parent
			//
			Form parentMdiForm = form == null ? null : ToolbarsManagerUtilities.GetMdiParent( form );
			if (form == null )
				return buttons;

			// A maximized MDI child returns no buttons here.
			if (parentMdiForm != null && form.WindowState == FormWindowState.Maximized)
				return buttons;

			// Caption buttons are only reported when the manager draws a rounded form.
			if ( !this.ToolbarsManager.IsFormRounded )
				return buttons;

			if (!form.ControlBox)
				return buttons;
			
			// An inactive MDI child shows no caption buttons when the caller asks for activation
			// to be honoured.
			if (honorMdiChildActivation && form.IsMdiChild && parentMdiForm != null && parentMdiForm.ActiveMdiChild != form)
				return FormCaptionButtons.None;

			buttons |= FormCaptionButtons.Close;
			if (form.MaximizeBox || form.MinimizeBox)
			{
				// There are three situations here. 
				// 1. Form is normal. It can only be maximized (if minimize box is true).
				// 2. Form is maximized. It can only be restored.
				// 3. Form is minimized. It can either be maximized if maximize box is true or
				//    it can be restores.
				// 
				
				if ( FormWindowState.Maximized == form.WindowState )
					buttons |= FormCaptionButtons.Restore;
				else
					buttons |= FormCaptionButtons.Maximize;

				if ( FormWindowState.Minimized == form.WindowState )
					buttons |= FormCaptionButtons.Restore;
				else
					buttons |= FormCaptionButtons.Minimize;
			}

			return buttons;
		}

		#endregion  // GetCaptionAreaButtons     

		#region GetGroupsThatMatchMnemonic

		internal void GetGroupsThatMatchMnemonic(char charCode, ArrayList groupsForThisMnemonic)
		{
			if (this.VisibleResolved && this.IsTabPageInView && this.SelectedTab != null)
				this.SelectedTab.GetGroupsThatMatchMnemonic(charCode, groupsForThisMnemonic);
		}

		#endregion GetGroupsThatMatchMnemonic

		#region GetTabsThatMatchMnemonic

		internal void GetTabsThatMatchMnemonic(char charCode, ArrayList tabsForThisMnemonic)
		{
			if (this.VisibleResolved && this.tabs != null)
			foreach (RibbonTab tab in this.tabs.VisibleTabs)
			{
				if (tab.IsMnemonic(charCode))
				{
					tabsForThisMnemonic.Add(tab);
				}
			}
		}

		#endregion GetTabsThatMatchMnemonic

		#region GetToolsThatMatchMnemonic

		internal void GetToolsThatMatchMnemonic(char charCode, ArrayList toolsForThisMnemonic)
		{
			if (this.VisibleResolved && this.IsTabPageInView && this.SelectedTab != null)
				this.SelectedTab.GetToolsThatMatchMnemonic(charCode, toolsForThisMnemonic);
		}

		#endregion GetToolsThatMatchMnemonic

		#region HookupAllSubObjects

		internal void HookupAllSubObjects()
		{
			int i;

			// Iterate over all the tabs
			// 
			for (i = 0; i < this.Tabs.Count; i++)
			{
				this.Tabs[i].HookupAllSubObjects();
			}

			// hook up all the subobjects
			// 
			if (null != this.applicationMenu)
				this.applicationMenu.HookupAllSubObjects();

			if (null != this.quickAccessToolbar)
				this.quickAccessToolbar.HookupAllSubObjects();

			if (null != this.tabItemToolbar)
				this.tabItemToolbar.HookupTools();

			// Find all the popup ribbon group tools in the toolbars manager without an
			// underlying group and hook them up to the ribbon groups whose popup group
			// key matches the tool's key.
			// 
			UltraToolbarsManager tlbsMgr = this.ToolbarsManager;
			if (null != tlbsMgr)
			{
				ToolsCollectionBase tools = tlbsMgr.Tools;
				// Walking backwards keeps indexes valid even if hooking up a group changes the
				// tools collection.
				for (i = tools.Count - 1; i >= 0; i--)
				{
					PopupRibbonGroupTool groupTool =  tools[i] as PopupRibbonGroupTool;
					if (null == groupTool || null != groupTool.UnderlyingGroup)
						continue;

					for (int j = 0, count = Tabs.Count; j < count; j++)
					{
						RibbonTab tab = Tabs[j];
						for (int k = 0, count2 = tab.Groups.Count; k < count2; k++)
						{
							RibbonGroup group = tab.Groups[k];
							// A popup group tool with no underlying group is matched to a group by
							// key. Every group with that key is hooked up.
							if (groupTool.Key == group.GetPopupGroupKey())
								group.HookUpDeserializedPopupGroup(groupTool);
						}
					}
				}
			}

			// Verify contextual tabs after deserialization. We will need to deal
			// with cases where the tabs are not really there.
			// 
			this.VerifyContextualTabs();

			// Now that we have hooked up all the subobjects, the metrics cannot trust the cache. We must
			// recalculate them.
			this.DirtyAllMetrics();

			// The selected tab is verified last, after contextual tabs are verified, since that
			// step can change which tabs exist.
			VerifySelectedTab();
		}

		#endregion // HookupAllSubObjects

		#region Initialize

		internal void Initialize(UltraToolbarsManager toolbarsManager)
		{
			this.toolbarsManager = toolbarsManager;

			if (null != this.toolbarsManager)
			{
				if (null != this.quickAccessToolbar)
					this.quickAccessToolbar.Initialize(this);

				if (null != this.contextualTabGroups)
					this.contextualTabGroups.Initialize(this);
				
				if (null != this.applicationMenu)
					this.applicationMenu.Initialize(this);

				if (null != this.tabItemToolbar)
					this.tabItemToolbar.Initialize(this);

				if (null != this.groupSettings)
					this.groupSettings.Initialize(this);

				if (null != this.tabs)
					this.tabs.Initialize(this);

				if (null != this.tabSettings)
					this.tabSettings.Initialize(this);

				if (null != this.appearances)
					this.appearances.Appearances = this.toolbarsManager.Appearances;

				// Contextual tabs are verified before the selected tab, for the same reason as in
				// HookupAllSubObjects.
				this.VerifyContextualTabs();
				this.VerifySelectedTab();

				this.Metrics.Dirty(Ribbon.RibbonMetricsFlags.AllMetrics);
			}
		}

		#endregion Initialize

		#region IsSystemMenuVisibleInCaption

		internal bool IsSystemMenuVisibleInCaption(bool honorMdiChildActivation)
		{
			// If IsFormRounded is false, then return false.
			// 
			if ( null == this.toolbarsManager || ! toolbarsManager.IsFormRounded ) 
				return false;

			Form form = this.toolbarsManager.DockWithinContainer as Form;
			if (form == null || form.ShowIcon == false)
				return false;
			
			if (this.IsOnInactiveMdiChild)
                return false;

            // With the ribbon hidden, the icon shows whenever the form shows one and is not an
            // inactive MDI child.
            if (!this.visible)
                return true;

            // With the ribbon visible, the icon only appears in the caption when there is no
            // application menu button to take its place.
            if (!this.IsApplicationMenuVisible && this.IsCaptionAreaVisible)
                return true;

            return false;
		}

		#endregion // IsSystemMenuVisibleInCaption

		#region InvalidateApplicationMenuButton

		internal void InvalidateApplicationMenuButton()
		{
			ApplicationMenuButtonUIElement appMenuButtonUIElement =
				this.GetRibbonElement(typeof(ApplicationMenuButtonUIElement)) as ApplicationMenuButtonUIElement;
			
			if (appMenuButtonUIElement != null)
				appMenuButtonUIElement.Invalidate();

			// If the application menu is dropped down then we also need
			// to invalidate the button that is drawn within it
			//
			if (this.applicationMenu != null && this.applicationMenu.IsOpen)
			{
				PopupControlContainer popupControlContainer = this.applicationMenu.MenuAgent.PopupControl;
				UIElement popupMainElement = popupControlContainer.GetControlUIElement();

				if (popupMainElement != null)
				{
					UIElement uiElement = popupMainElement.GetDescendant(typeof(ApplicationMenuButtonUIElement));

					if (uiElement != null)
						uiElement.Invalidate();
				}
			}
		}

		#endregion // InvalidateApplicationMenuButton

		#region InvalidateGroupLayouts

		internal void InvalidateGroupLayouts(bool invalidateItems)
		{
			for (int i = 0, count = this.Tabs.Count; i < count; i++)
				this.tabs[i].InvalidateGroupLayouts(invalidateItems);
		}

		#endregion //InvalidateGroupLayouts

		#region MarkInheritedItems

		internal void MarkInheritedItems()
		{
			if (this.tabs != null && this.tabs.Count > 0)
			{
				// Any existing tabs mark the collection as inherited, along with each tab.
				this.hasInheritedTabs = true;
				for (int i = 0; i < this.tabs.Count; i++)
					this.tabs[i].Inherited = true;
			}

			if (this.contextualTabGroups != null && this.contextualTabGroups.Count > 0)
			{
				this.hasInheritedContextualTabGroups = true;
				for (int i = 0; i < this.contextualTabGroups.Count; i++)
					this.contextualTabGroups[i].Inherited = true;
			}

			// The QAT is only marked inherited when it has something to serialize.
			if (this.quickAccessToolbar != null && this.quickAccessToolbar.ShouldSerialize())
				this.quickAccessToolbar.Inherited = true;

			if (this.applicationMenu != null)
				this.applicationMenu.MarkInheritedItems();
		}

		#endregion // MarkInheritedItems

		#region OnAfterTabMenuCloseUp

		internal void OnAfterTabMenuCloseUp()
		{
			// While minimized, the tab manager's selection is cleared after the menu closes so no
			// tab looks selected when its contents are hidden.
			if ( this.IsMinimized )
				this.InitializeTabManagerSelectedTab( null, true );
		}

		#endregion // OnAfterTabMenuCloseUp

		#region OnBeforeTabMenuDropDown

		internal void OnBeforeTabMenuDropDown()
		{
			// The tab manager is synced to the ribbon's selected tab before the tab menu opens.
			this.InitializeTabManagerSelectedTab( this.selectedTab, true );
		}

		#endregion // OnBeforeTabMenuDropDown

		#region OnCustomizeModeBegin

		internal void OnCustomizeModeBegin()
		{
			for (int i = 0; i < this.Tabs.Count; i++)
				this.Tabs[i].OnCustomizeModeBegin();

			// Design-time customize mode changes QAT size, tab item area height and the visible
			// tabs, so those metrics are rebuilt.
			if (this.IsDesignMode)
			{
				this.Metrics.Dirty(Ribbon.RibbonMetricsFlags.QatSizeChanged);
				this.Metrics.Dirty(Ribbon.RibbonMetricsFlags.TabItemAreaHeight);
				this.DirtyTabManager( Ribbon.TabManagerChangeType.Collection | Ribbon.TabManagerChangeType.AllMetrics );
				this.Tabs.DirtyVisibleTabs();
			}
		}

		#endregion // OnCustomizeModeBegin

		#region OnCustomizeModeEnd

		internal void OnCustomizeModeEnd()
		{
			if (this.IsDesignMode)
			{
				this.Metrics.Dirty(Ribbon.RibbonMetricsFlags.QatSizeChanged);
				this.Tabs.DirtyVisibleTabs();
				this.Metrics.Dirty(Ribbon.RibbonMetricsFlags.TabItemAreaHeight);
				this.DirtyTabManager( Ribbon.TabManagerChangeType.Collection | Ribbon.TabManagerChangeType.AllMetrics );
			}
			// The tabs are told last, after the design-time metrics are dirtied, which is the
			// reverse of OnCustomizeModeBegin.
			for (int i = 0; i < this.Tabs.Count; i++)
				this.Tabs[i].OnCustomizeModeEnd();
		}

		#endregion // OnCustomizeModeEnd  

		#region OnDockWithinContainerResized

		internal void OnDockWithinContainerResized(Size newSize)
		{
			bool shouldHideRibbonArea = this.Metrics.ShouldHideRibbonArea(newSize);

			// Work is only done when the container crosses the threshold between showing and
			// hiding the ribbon area, not on every resize. Open submenus and the tab popup are
			// closed because their positions would no longer match.
			if ( this.wasHiddenOnLastContainerExtentChange != shouldHideRibbonArea )
			{
				this.CloseAllOpenSubmenus( );

				if ( this.IsTabPopupOpen )
					TabMenuAgent.CloseDropDown( false );

				this.Metrics.Dirty( RibbonMetricsFlags.RibbonContainerResized );
				// Flipping the flag here is the same as storing shouldHideRibbonArea, since the
				// two differed to get into this block.
				this.wasHiddenOnLastContainerExtentChange = !this.wasHiddenOnLastContainerExtentChange;

				// This refresh can resize the dock area. OnRibbonContainerResized ignores calls
				// made while refreshingDockAreaSize is set.
				this.RefreshDockAreaSize( );				
			}
		}

		#endregion // OnDockWithinContainerResized

		#region OnApplicationMenuButtonClick

		internal void OnApplicationMenuButtonClick(Rectangle fileMenuButtonRect)
		{
			this.ApplicationMenu.MenuAgent.DropDown(fileMenuButtonRect);
		}

		#endregion // OnApplicationMenuButtonClick

		#region OnApplicationMenuButtonDoubleClick

		internal void OnApplicationMenuButtonDoubleClick()
		{
				// Double-clicking the application menu button closes the form, as double-clicking
				// a system menu icon does.
				this.OnFormCaptionButtonClicked(SystemButtonId.Close);
		}

		#endregion // OnApplicationMenuButtonDoubleClick

		#region OnFormCaptionButtonClicked

		internal void OnFormCaptionButtonClicked(SystemButtonId id)
		{
			const int WM_SYSCOMMAND = 0x0112;

			Form form = this.ToolbarsManager.DockWithinContainer as Form;

			// Only top level forms and mdi children with a created handle are handled.
			// 
			if ( form == null || ( ! form.TopLevel && null == form.MdiParent ) || ! form.IsHandleCreated )
				return;

			// Popups are closed before the close command so none are left open over a closing
			// form.
			if ( SystemButtonId.Close == id )
				this.ToolbarsManager.PopupManager.CloseAllPopups( );

			try
			{
				// The command is posted rather than applied directly, so the window handles it as
				// a normal system command. The button id is passed as the command value.
				NativeWindowMethods.PostMessageApi(form.Handle, WM_SYSCOMMAND, new IntPtr((int)id), IntPtr.Zero);
			}
			// Catch all exceptions. The PostMessage call can fail with different exceptions for different .NET frameworks.
			// Instead of trapping specific system errors for each of the .NET frameworks, just trap the base Exception type.
			catch (Exception)
			{
				// Fallback when posting fails: the same action is applied through the Form API
				// instead.
				switch (id)
				{
				case SystemButtonId.Close:
					form.Close();
					break;
				case SystemButtonId.Maximize:
					form.WindowState = FormWindowState.Maximized;
					break;
				case SystemButtonId.Minimize:
					form.WindowState = FormWindowState.Minimized;
					break;
				case SystemButtonId.Restore:
					form.WindowState = FormWindowState.Normal;
					break;
				}
			}
		}

		#endregion // OnFormCaptionButtonClicked

		#region OnFormCaptionChanged

		internal void OnFormCaptionChanged()
		{
			this.Metrics.Dirty(Ribbon.RibbonMetricsFlags.RibbonCaptionChanged);
			this.DirtyRibbonCaptionElement();
		}

		#endregion // OnFormCaptionChanged

		#region OnFormWindowStateChanged

		internal void OnFormWindowStateChanged()
		{
			this.Metrics.Dirty(Ribbon.RibbonMetricsFlags.QatTopAreaWidthAvailable);
		}

		#endregion // OnFormWindowStateChanged

		#region OnMdiChildMaximizedStateChanged

		internal void OnMdiChildMaximizedStateChanged()
		{
			this.Metrics.Dirty(Ribbon.RibbonMetricsFlags.RibbonCaptionChanged | Ribbon.RibbonMetricsFlags.MdiChildMaximizedState);

			// Dirty the tab area element which in turn will dirty its child elements.
			// 
			UIElement tabAreaUIElem = this.GetRibbonElement( typeof( RibbonTabAreaUIElement ) );
			if ( null != tabAreaUIElem )
				tabAreaUIElem.DirtyChildElements( true );

			this.DirtyRibbonCaptionElement();

			Control dockAreaControl = this.RibbonContainer;
			if (dockAreaControl != null)
			{
				// The try..catch is needed here because the underlying control's handle
				// may have been destroyed or recreated before this call.
				if (dockAreaControl.IsHandleCreated)
				{
					try
					{
						// The caption check is deferred through the message queue so it runs after
						// the current state change has finished. Calling it on a destroyed handle
						// would throw, hence the handle check.
						dockAreaControl.BeginInvoke(new MethodInvoker(VerifyFormCaption));
					}
					catch
					{
						// If an exception occurs, it is okay to ignore it.
					}
				}
			}
		}

		#endregion // OnMdiChildMaximizedStateChanged

		#region IsFormCaptionButtonEnabled

		internal bool IsFormCaptionButtonEnabled(SystemButtonId id)
		{
			bool retVal = false;

			Form form = this.ToolbarsManager.DockWithinContainer as Form;

			if (form != null)
			{
				if (form.TopLevel || form.IsMdiChild)
				{
					switch (id)
					{
						case SystemButtonId.Close:
							retVal = form.ControlBox;
							break;

						case SystemButtonId.Minimize:
							retVal = form.MinimizeBox;
							break;

						case SystemButtonId.Maximize:
							retVal = form.MaximizeBox;
							break;

						case SystemButtonId.Restore:
							// Restore from minimized depends on MinimizeBox, and restore from
							// maximized depends on MaximizeBox. In the normal state Restore is
							// never enabled.
							if (form.WindowState == FormWindowState.Minimized)
								retVal = form.MinimizeBox;
							else if (form.WindowState == FormWindowState.Maximized)
								retVal = form.MaximizeBox;
							break;

					}
				}
			}
			
			return retVal;
		}

		#endregion // IsFormCaptionButtonEnabled

		#region OnRibbonContainerResized

		internal void OnRibbonContainerResized()
		{
			// Ignore this call if we are updating the dock area's extent
			//
			if (this.refreshingDockAreaSize)
				return;

			int extent = this.RibbonContainerExtent;

			// Metrics are only dirtied when the extent actually changes, which avoids relayout on
			// resizes that keep the same size.
			if (extent != this.lastRibbonContainerExtent)
			{
				this.lastRibbonContainerExtent = extent;

				this.Metrics.Dirty(RibbonMetricsFlags.RibbonContainerResized);
				this.Metrics.Dirty(RibbonMetricsFlags.CaptionAreaHeight);

				// Scroll the groups of the non-selected tabs back to 0.
				// 
				for ( int i = 0; i < this.Tabs.Count; i++ )
				{
					RibbonTab tab = this.Tabs[i];

					// Only the selected tab keeps its scroll position. The others are reset
					// because their layout will be recalculated for the new size.
					if ( tab != this.SelectedTab )
						tab.ScrollPosition = 0;
				}
			}
		}

		#endregion // OnRibbonContainerResized

		#region PreventMouseInputNotification

		internal bool PreventMouseInputNotification(UIElementInputType inputType)
		{
			// this method is used to prevent notifications in the Mouse Interface and Stateful
			// Interface UIElements to avoid conflicting behavior between the default active tooltip behavior
			// of the ribbon and any MouseOver behavior we might have for the elements.
			if (!this.IsDesignMode && this.AreTransitionsEnabled && !this.ToolbarsManager.IsInResize &&
				!this.CanHotTrack(null))
			{
				switch (inputType)
				{
					case UIElementInputType.MouseEnter:
					case UIElementInputType.MouseWheel:
					case UIElementInputType.MouseLeave:
						return true;
				}
			}

			return false;
		}

		#endregion // PreventMouseInputNotification

		#region ProcessManagerPropertyChange

		internal void ProcessManagerPropertyChange(PropChangeInfo pci)
		{
			if (null == this.toolbarsManager)
				return;

			// Changes to the Ribbon property itself, or with ids from another enumeration, are not
			// handled here.
			if (pci.PropId.Equals(PropertyIds.Ribbon) || !(pci.PropId is PropertyIds))
				return;

			// if the manager is updating then we will handle this after the
			// EndUpdate is called
			//
			if ( this.toolbarsManager.IsUpdating )
				return;

			PropertyIds id = (PropertyIds)pci.PropId;
			switch (id)
			{
				case PropertyIds.Appearance:
					// An Appearance change dirties all metrics only when a font changed or there
					// is no trigger. Other appearance changes need no relayout.
					if (null != pci.Trigger && !IsFontDataChange(pci.Trigger))
						break;
						goto case PropertyIds.Style;

				case PropertyIds.ImageSizeSmall:
				case PropertyIds.ImageSizeLarge:
				case PropertyIds.Style:
					this.DirtyAllMetrics();
					break;

				case PropertyIds.UseLargeImagesOnToolbar:
					this.Metrics.Dirty(Ribbon.RibbonMetricsFlags.QatSizeChanged);
					break;

				case PropertyIds.Tools:
					this.Metrics.OnToolsChanged(pci);
					break;
			}
        }

		#endregion // ProcessManagerPropertyChange

		internal bool ProcessNavigationKey(Keys keyCode)
		{
			// make sure there is a valid item with focus before processing any
			// navigation keys. Return false so the tab manager can handle it.
			//
			if (this.itemWithFocus == null)
				return false;

			switch (keyCode)
			{
				case Keys.Tab:
				case Keys.Left:
				case Keys.Up:
				case Keys.Right:
				case Keys.Down:
					RibbonItem newItemWithFocus = keyCode == Keys.Tab ? 
						this.ProcessTabKey(this.itemWithFocus, this) :
						this.ProcessArrowKey(keyCode, this.itemWithFocus);

					if (newItemWithFocus != null)
						this.SetItemWithFocus(newItemWithFocus);

					// Navigation keys are consumed even when nothing new could take focus, so
					// focus never leaves the ribbon through them.
					return true;

				case Keys.Return:
				case Keys.Space:
				{
					#region HandleEnterKey		
            
					if (this.itemWithFocus == null)
						break;

					switch (this.itemWithFocus.ItemType)
					{
						case RibbonItemType.ApplicationMenu:
							{
								this.ApplicationMenu.MenuAgent.DropDown();
								return true;
							}

						case RibbonItemType.SystemMenu:
							{
								this.ToolbarsManager.ShowSystemMenu(false);
								return true;
							}

						case RibbonItemType.RibbonGroupDropDownButton:
							{
								RibbonGroup group = this.itemWithFocus.Context as RibbonGroup;
								if (group == null)
									break;
								group.DropDown();

								// If the group is now popped up set the ItemWithFocus to the first 
								// visible and activatable item within the group layout
								// 
								if (group.IsGroupPopupOpen)
									group.GroupMenuAgent.ItemWithFocus = group.GroupMenuAgent.GroupLayout.GetFirstActivatableItem(true);
								
								return true;
							}

						case RibbonItemType.TabItemToolbarTool:
						case RibbonItemType.QatTool:
						case RibbonItemType.RibbonTool:
						case RibbonItemType.RibbonGroupDialogBoxLauncher:
							{
								ToolBase tool = this.itemWithFocus.Context as ToolBase;
								// A disabled tool or a non-tool context falls through and the key
								// is not consumed.
								if (tool == null || tool.EnabledResolved == false)
									break;

								return tool.OnEnterKeyPressed();
							}

						case RibbonItemType.TabItem:
							{
								RibbonTab tab = this.itemWithFocus.Context as RibbonTab;

								if (tab == null)
									break;

								// When not minimized the tab is already showing, so Enter only
								// ends keyboard focus on it.
								if (!this.IsMinimized)
								{
									// if we are not minimized the tab is already active so we just need to
									// clear the ItemWithFocus element
									// 
									this.ClearItemWithFocus();
								}
								else
								{
									// set the selected tab
									// 
									this.SelectedTab = tab;

									// If we are minimized and the selectedtab has changed the drop
									// down our selected tab
									// 
									if (this.IsMinimized && this.SelectedTab == tab)
									{
										this.DropDown();
										// If dropping down did not already focus something, focus
										// goes to the first activatable item on the tab.
										if (this.IsTabPopupOpen &&
											this.TabMenuAgent.ItemWithFocus == null)
											this.TabMenuAgent.ItemWithFocus = this.SelectedTab.GetFirstActivatableItem(true);
									}
								}
								return true;
							}
					}

					#endregion //HandleEnterKey
                
					break;
				}
			}

			return false;
		}

		#region ProcessTabKey

		internal RibbonItem ProcessTabKey(RibbonItem itemWithFocus, object navigationSource)
		{
			if (itemWithFocus == null)
				return null;

			#region Create Tab Operation List

			// Shift is read from the current modifier state, not from keyCode. Shift+Tab therefore
			// walks the same order backwards.
			bool isStartingAtEnd = (Control.ModifierKeys & System.Windows.Forms.Keys.Shift) == Keys.Shift;
            ArrayList order = new ArrayList((RibbonTabOperation[])Enum.GetValues(typeof(RibbonTabOperation)));

			if (isStartingAtEnd)
				order.Reverse();

			RibbonTabOperation tabOperationFromCurrentContext = this.GetStartingTabOperation(itemWithFocus.ItemType);
			int count = order.Count;
			// This is the position in the (possibly reversed) order where the walk starts, taken
			// from the kind of item that currently has focus.
			int currentIndex = order.IndexOf(tabOperationFromCurrentContext) % count;

			#endregion //Create Tab Operation List

			#region Tab Operations

			object navigationContext = itemWithFocus.Context;
			object lastNavigationContext = navigationContext;

			// The tab whose groups are navigated depends on the navigation source.
			//
			RibbonTab navigationTab;
			if (navigationSource is RibbonTab)
				navigationTab = navigationSource as RibbonTab;
			else if (navigationSource is Ribbon)
				navigationTab = this.SelectedTab;
			else
				navigationTab = null;

			// Each operation is visited at most once per pass, wrapping with the modulo. Group
			// handling can move i back to revisit the group and launcher steps for the next or
			// previous group; finalIndex still bounds the loop.
			for (int i = currentIndex, finalIndex = currentIndex + count; i < finalIndex; i++)
			{
				RibbonTabOperation tabOp = (RibbonTabOperation)order[i % count];

				switch (tabOp)
				{
					case RibbonTabOperation.TopQatTool:
					case RibbonTabOperation.BottomQatTool:
						{
							if (!(navigationSource is Ribbon) ||
								(tabOp == RibbonTabOperation.TopQatTool && !this.IsQatAboveRibbon) ||
								(tabOp == RibbonTabOperation.BottomQatTool && !this.IsQatBelowRibbon))
								continue;

							ToolBase lastTool = null;
							if (lastNavigationContext is ToolBase)
							{
								if (((ToolBase)lastNavigationContext).Owner is QuickAccessToolbar)
									lastTool = lastNavigationContext as ToolBase;
							}
							
							// The last QAT tool is only used as a starting point when focus is
							// actually on a QAT tool. A tool in another container starts the QAT
							// from its first or last tool.
							RibbonItem newItem = this.CreateQatItem(isStartingAtEnd == false, lastTool, true, true);

							if (newItem != null)
								return newItem;

							// in case we created QAT items and they all didnt fit, make sure we can move to tabs etc...
							lastNavigationContext = null;

							continue;
						}
					case RibbonTabOperation.DialogBoxLauncherInGroup:
						{
							RibbonGroup group = lastNavigationContext as RibbonGroup;
							// On the first visit, with the context still the focused item, no
							// launcher is returned. Otherwise Tab would give focus back to the
							// item that already has it.
							if (i != currentIndex || lastNavigationContext != navigationContext)
							{
								if (group == null && navigationTab != null)
									lastNavigationContext = group = navigationTab.GetPreviousRibbonGroup(null, true);

								if (group != null && !group.Layout.IsCollapsed &&
									group.IsDialogBoxLauncherActivatable)
								{
									return new RibbonItem(RibbonItemType.RibbonGroupDialogBoxLauncher, group);
								}
							}
							else if (lastNavigationContext is ToolBase)
								lastNavigationContext = null;

							// If shifted, continue with next navigation context.
							//
							if (isStartingAtEnd == true || group == null)
								continue;

							// If the navigation source is a ribbon group, its dropdown should not be
							// opened when moving on to the next group.
							//
							if ( ! ( navigationSource is RibbonGroup ) )
								lastNavigationContext = group.Tab.GetNextRibbonGroup( group, true );

							// We still didn't have a navigation context, get the first ribbon group.
							//
							if (lastNavigationContext == null && navigationSource is RibbonTab )
								lastNavigationContext = group.Tab.GetNextRibbonGroup(null, true);

							if (lastNavigationContext == null)
								continue;

							// Continue with the group on active tab.
							i = order.IndexOf(RibbonTabOperation.GroupOnSelectedTab) - 1;
							continue;
						}
					case RibbonTabOperation.GroupOnSelectedTab:
						{
							RibbonGroup group = lastNavigationContext as RibbonGroup;
							if (i != currentIndex || lastNavigationContext != navigationContext)
							{
								if (group == null && navigationTab != null)
									lastNavigationContext = group = navigationTab.GetNextRibbonGroup(null, true);

								if (group != null && group.Layout.IsCollapsed && !( navigationSource is RibbonGroup ))
									return new RibbonItem(RibbonItemType.RibbonGroupDropDownButton, group);
							}
							else if (lastNavigationContext is ToolBase)
								lastNavigationContext = null;
            
							// The mirror of the launcher step: only Shift+Tab steps back to the
							// previous group from here.
							if (isStartingAtEnd == false || group == null)
								continue;

							// If the navigation source is a ribbon group, its dropdown should not be
							// opened when moving on to the previous group.
							//
							if ( ! ( navigationSource is RibbonGroup ) )
								lastNavigationContext = group.Tab.GetPreviousRibbonGroup(group, true);

							// We still didn't have a navigation context, get the last ribbon group.
							//
							if (lastNavigationContext == null && navigationSource is RibbonTab )
								lastNavigationContext = group.Tab.GetPreviousRibbonGroup(null, true);

							if (lastNavigationContext == null)
								continue;

							// Continue with the dialog box launcher in a group.
							i = order.IndexOf(RibbonTabOperation.DialogBoxLauncherInGroup) - 1;
							continue;
						}
					case RibbonTabOperation.RibbonGroupTool:
						{
							RibbonGroup group;
							RibbonToolLayoutItem currentLayoutItem = null;

							ToolBase lastTool = lastNavigationContext is ToolBase &&
								((ToolBase)lastNavigationContext).Owner is RibbonGroup ?
								(ToolBase)lastNavigationContext : null;

							if (lastTool != null)
								group = lastTool.OwningRibbonGroup;
							else
							{	
								// Handle RibbonGroup navigation contexts.
								// 
								group = lastNavigationContext as RibbonGroup;
								// A collapsed group has no tools laid out in the ribbon. It is
								// reached through its dropdown button instead, unless navigation
								// is already inside that group's popup.
								if ( null == group 
									|| ( group.Layout.IsCollapsed && ! ( navigationSource is RibbonGroup ) ) )
									continue;
							}


							if (lastTool != null)
								currentLayoutItem = group.Layout.FindToolLayoutItem(lastTool);

							RibbonToolLayoutItem layoutItem = isStartingAtEnd == false ?
								group.Layout.GetNextToolLayoutItem(currentLayoutItem, true, true) :
								group.Layout.GetPrevToolLayoutItem(currentLayoutItem, true, true);

							if (layoutItem != null)
								return new RibbonItem(RibbonItemType.RibbonTool, layoutItem.Tool);

							// Once the group's tools run out, the group becomes the context so the
							// launcher or group steps can pick up from it.
							lastNavigationContext = group;
							continue;
						}
					case RibbonTabOperation.SelectedTab:
						{
							// The selected tab is never returned on the first step, so focus
							// always moves off a focused tab item. It is only reachable when
							// navigating the whole ribbon.
							if (i != currentIndex && navigationSource is Ribbon && navigationTab != null)
							{
								return new RibbonItem(RibbonItemType.TabItem, navigationTab);
							}
							continue;
						}
					case RibbonTabOperation.TabItemTool:
						{
							if (navigationSource is Ribbon && this.IsTabItemToolbarVisible)
							{
								ToolBase lastTool = null;
								if (lastNavigationContext is ToolBase)
								{
									if (((ToolBase)lastNavigationContext).Owner is RibbonTabItemToolbar)
										lastTool = lastNavigationContext as ToolBase;
								}

								RibbonItem newItem = this.CreateTabItemToolbarItem(isStartingAtEnd == false, lastTool);

								if (newItem != null)
									return newItem;

								// Out of available TabItemToolbar tools, look for something else now.
								lastNavigationContext = null;
							}
							continue;
						}
					case RibbonTabOperation.FileOrSystemMenu:
						{
							// Skipped on the first step for the same reason. The application menu
							// wins over the system menu icon when both could apply.
							if (i != currentIndex && navigationSource is Ribbon)
							{
								if (this.IsApplicationMenuVisible)
									return new RibbonItem(RibbonItemType.ApplicationMenu, this);
								else if (this.IsSystemMenuVisibleInCaption(true))
									return new RibbonItem(RibbonItemType.SystemMenu, this);
							}
							continue;
						}
					default:
						break;
				}
			}

			#endregion //Tab Operations        

			return null;
		}

		#endregion ProcessTabKey

		#region RemoveTabFromContextualTabGroup

		internal void RemoveTabFromContextualTabGroup(RibbonTab tab)
		{
			// A tab with no contextual group is left unchanged.
			if (tab.ContextualTabGroup != null)
				tab.ContextualTabGroup.Tabs.Remove(tab);
		}

		#endregion RemoveTabFromContextualTabGroup

		#region ResolveCaptionAreaAppearance

		internal void ResolveCaptionAreaAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			this.ResolveCaptionAreaAppearance(this.DrawCaptionAsActive, ref appearance, ref requestedProps);
		}

		#endregion ResolveCaptionAreaAppearance

		#endregion Internal/Private Methods
    }

	#endregion // Ribbon
}
