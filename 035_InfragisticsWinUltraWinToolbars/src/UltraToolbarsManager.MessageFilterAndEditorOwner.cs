/*
 * Filters keyboard and mouse messages for the toolbars manager before they reach any control. Keys
 * go to ribbon key tips, menus, mnemonics, shortcuts and navigation, and the mouse wheel scrolls
 * gallery groups or switches ribbon tabs. The flags altKeyPending, contextMenuShiftF10KeyPending
 * and hideKeyTipsOnF10KeyUp are set on key down and read on key up, so the two handlers must be
 * changed together. A one-shot CallWndProc hook waits for the docking form's first non-client size
 * calculation and then removes itself. Layout settings are saved and loaded as binary or XML, and
 * a nested editor owner answers embeddable-editor queries from each tool's state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// Provides for sophisticated toolbars, menus, and other in-placace commanding user interfaces and it provides the framework for the appearance and behavior of all UI Components in a Windows Application.
	/// </summary>
	public partial class UltraToolbarsManager : Infragistics.Win.UltraComponentControlManagerBase,
		Infragistics.Shared.IUltraLicensedComponent,
		System.ComponentModel.ISupportInitialize,
		IToolsCollectionOwner,
		System.ComponentModel.IExtenderProvider,
		System.Windows.Forms.IMessageFilter,
		Infragistics.Win.IImageListProvider,
		Infragistics.Win.IPopupItemProvider,
		IToolbarsManager,
		System.Configuration.IPersistComponentSettings
	{
		/// <summary>
		/// Returning true eats the message so it is never dispatched; every path that does not
		/// return true falls through to return false. The LinkDemand requires callers to hold
		/// unmanaged-code permission.
		/// </summary>
		[System.Security.Permissions.SecurityPermissionAttribute( System.Security.Permissions.SecurityAction.LinkDemand, Flags= System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
		bool System.Windows.Forms.IMessageFilter.PreFilterMessage(ref System.Windows.Forms.Message msg) 
		{
			// While Customizing is true, nothing is filtered, so every message reaches its window
			// unchanged.
			if( this.Customizing )
				return false;

			switch ( msg.Msg )
			{
					
				// A client-area press of any mouse button cancels a pending Shift+F10, so the
				// following F10 key up is no longer eaten by the key-up handler, and clears ribbon
				// item focus.
				case NativeWindowMethods.WM_LBUTTONDOWN:
				case NativeWindowMethods.WM_RBUTTONDOWN:
				case NativeWindowMethods.WM_MBUTTONDOWN:
				{                    
					this.contextMenuShiftF10KeyPending = false;
					this.ClearRibbonItemWithFocus();

					// Check if Alt key is down and over a floating toolbar/menu to initiate tool quick customization
					// For the LeftButton only
					//
					if ( msg.Msg == NativeWindowMethods.WM_LBUTTONDOWN && !this.IsDesignMode &&
						((Control.ModifierKeys & Keys.Alt) == Keys.Alt) &&
						this.IsCustomizeOptionEnabled( RuntimeCustomizationOptions.AllowAltClickToolDragging ) )
					{
						// Control.MousePosition gives the cursor in screen coordinates, which the
						// dock area and tool hit tests below expect.
						Point screenPoint = Control.MousePosition;
						DockAreaInfo dockAreaInfo = this.DockAreaElementFromScreenPoint( screenPoint );
						if ( dockAreaInfo != null )
						{
							ToolBase tool = this.ToolFromPoint( screenPoint );
							if ( tool != null )
							{
								// Only when quick customization actually starts is the click
								// eaten, so the tool under the cursor never sees it.
								if ( QuickToolCustomizer.EnterQuickCustomizeMode( tool ) )
									return true;
							}
						}
					}

					// msg is passed by reference so this step can alter it; the filter itself
					// still lets the press through.
					this.ProcessPreMouseDown( ref msg );
				}
					break;				

				// Non-client presses only clear ribbon item focus and are never eaten.
				case NativeWindowMethods.WM_NCLBUTTONDOWN:
				case NativeWindowMethods.WM_NCRBUTTONDOWN:
				case NativeWindowMethods.WM_NCMBUTTONDOWN:
					{
						this.ClearRibbonItemWithFocus();

						break;
					}

				case NativeWindowMethods.WM_KEYDOWN:
				case NativeWindowMethods.WM_SYSKEYDOWN:
				{
					// While a hosted control of a control container tool has focus, keys go
					// straight to that control so its typing is not intercepted.
					ControlContainerTool actTool = this.ActiveTool as ControlContainerTool;

					if ( actTool != null && actTool.Control != null && actTool.Control.ContainsFocus )
						return false;

					// While key tips wait for their delayed display, each key except Alt is
					// forwarded as a character, and processing continues below.
					if ( this.HasRibbon && this.Ribbon.HasKeyTipManager && this.Ribbon.KeyTipManager.IsShowPending && (int)msg.WParam != NativeWindowMethods.VK_MENU)
						this.Ribbon.KeyTipManager.ProcessKeyDuringPendingShow( NativeWindowMethods.VKeyToAscii( msg.WParam ) );

					if ( this.EnforceOffice2007Resolution )
						this.HideToolTip();

					// altKeyPending survives only from an Alt key down to the very next key
					// message. Example: Alt down sets it, Alt up then toggles the first menu; Alt
					// down, F down clears it, so the later Alt up does nothing.
					// initialAltKeyPending keeps the old value for the F10 and default branches.
					bool initialAltKeyPending = this.altKeyPending;
					this.altKeyPending = false;

					switch ( (int)msg.WParam )
					{
						case NativeWindowMethods.VK_SHIFT:
							break;
						case NativeWindowMethods.VK_CONTROL:
							// Pressing Ctrl while a docked toolbar is dragged re-runs the drag
							// move at once; for a floating toolbar the same happens on Ctrl key
							// up.
							if( this.toolbarBeingDragged != null && this.toolbarBeingDragged.DockedPosition != DockedPosition.Floating)
								this.OnDragToolbarMove();
							break;
						// Esc first dismisses visible key tips and is eaten; otherwise
						// ProcessEscapeKey decides whether to eat it.
						case NativeWindowMethods.VK_ESCAPE:
							if ( this.AreKeyTipsShown )
							{
								this.Ribbon.KeyTipManager.ProcessEscKey();
								return true;
							}
							return this.ProcessEscapeKey( true );

						case NativeWindowMethods.VK_MENU:
							// Alt is handled only while the form is active, and only without Shift
							// or Ctrl.
							if ( this.IsFormActiveInternal )
							{
								Keys modifierKeys = Control.ModifierKeys;

								if ( ( modifierKeys & ( Keys.Shift | Keys.Control ) ) == 0 ) //  Ctrl + Alt combination may come from a foreign language keyboard. Ignore it.
								{
									// We don't look for the ALT key because we need to hide the menu
									//
									if ( this.CurrentPopupControl != null && !AreKeyTipsShown )
									{
										// With a popup open and no key tips, Alt closes every
										// popup and clears the active tool and capture owner;
										// altKeyPending stays false, so releasing Alt does not
										// then focus the first menu.
										this.PopupManager.CloseAllPopups();
										this.ActiveTool = null;
										this.ToolOwnerWithCapture = null;
									}
									else
									{
										// Key tips are only scheduled here; no tool may be in edit
										// mode. Whether they appear and whether the menu is
										// focused is decided on Alt key up.
										if ( this.HasRibbon && this.Ribbon.VisibleResolved && this.toolBeingEdited == null )
											this.Ribbon.KeyTipManager.ShowKeyTipsAfterDelay();

										this.altKeyPending = true;
									}
								}
							}
							break;

						// This branch does not check whether the form is active. Key tips are
						// hidden unless the open popup is a popup menu or application menu, where
						// they stay visible.
						case NativeWindowMethods.VK_TAB:            //  These keys unshow key tips, dropped menus and relocate keyboard focus...
						case NativeWindowMethods.VK_RETURN:
						case NativeWindowMethods.VK_PRIOR:
						case NativeWindowMethods.VK_NEXT:
						case NativeWindowMethods.VK_END:
						case NativeWindowMethods.VK_HOME:
						case NativeWindowMethods.VK_LEFT:
						case NativeWindowMethods.VK_UP:
						case NativeWindowMethods.VK_RIGHT:
						case NativeWindowMethods.VK_DOWN:
							if ( this.AreKeyTipsShown )
							{
								PopupControlBase currentPopup = CurrentPopupControl;

								if ( currentPopup == null || ( currentPopup is PopupMenuControl == false && currentPopup is ApplicationMenuControl == false))
									this.Ribbon.KeyTipManager.HideKeyTips();
							}

							Keys navModKeys = Control.ModifierKeys;

							// A shortcut bound to the key wins; otherwise the navigation handler's
							// result decides whether the key is eaten.
							if ( this.TryProcessShortcut( (int)msg.WParam, navModKeys ) )
								return true;

							return this.ProcessNavigationKey( (Keys)(int)msg.WParam, true );

						case NativeWindowMethods.VK_BACK:
						case NativeWindowMethods.VK_F1:
						case NativeWindowMethods.VK_F2:
						case NativeWindowMethods.VK_F3:
						case NativeWindowMethods.VK_F4:
						case NativeWindowMethods.VK_F5:
						case NativeWindowMethods.VK_F6:
						case NativeWindowMethods.VK_F7:
						case NativeWindowMethods.VK_F8:
						case NativeWindowMethods.VK_F9:
						case NativeWindowMethods.VK_F10:
						case NativeWindowMethods.VK_F11:
						case NativeWindowMethods.VK_F12:
							// Backspace and function keys are handled only while the form is
							// active, with shortcuts tried first.
							if ( this.IsFormActiveInternal )
							{
								Keys modKey = Control.ModifierKeys;
								if ( this.TryProcessShortcut( (int)msg.WParam, modKey ) )
									return true;

								// Alt+F10 is defined as a shortcut to show toolbar context menu when cursor hovers over a certain tool
								// but it is also the shortcut for showing the first menu when that is pressed and released
								// without pressing any other keys. For that reason we check for altKeyPending when F10 is pressed.
								//
								// Ctrl+F10 is the shortcut the VB.NET IDE uses to switch into Application Menu Options Mode. If that mode is pressed,
								// we don't want to toggle the focus of the first menu item.


								if ( !initialAltKeyPending && modKey == Keys.None && (int)msg.WParam == NativeWindowMethods.VK_F10 )
								{
									// Plain F10 with a visible ribbon: first press shows key tips
									// and toggles menu focus, and its key up is just eaten; second
									// press sets hideKeyTipsOnF10KeyUp, and its key up toggles
									// focus and hides the tips. Without a ribbon, F10 only toggles
									// focus.
									if ( HasRibbon && Ribbon.VisibleResolved )
									{
										if ( AreKeyTipsShown )
										{
											hideKeyTipsOnF10KeyUp = true;
											return true;
										}
										else
										{
											// While a tool is in edit mode, F10 is eaten without
											// showing key tips or moving focus.
											if( toolBeingEdited != null )
												return true;

											hideKeyTipsOnF10KeyUp = false;

											this.Ribbon.KeyTipManager.ShowKeyTips();
										}										
									}

									return this.ToggleFirstMenuItemFocus();
								}

								// Shift+F10 marks a pending context-menu key so the matching F10
								// key up is eaten.
								if ( !initialAltKeyPending && modKey == Keys.Shift && (int)msg.WParam == NativeWindowMethods.VK_F10 )
                                    this.contextMenuShiftF10KeyPending = true;

								// Ctrl+F1 flips the ribbon between minimized and normal when the
								// ribbon allows it, and is eaten.
								if ( modKey == Keys.Control && (int)msg.WParam == NativeWindowMethods.VK_F1 &&
									HasRibbon && this.Ribbon.CanToggleMinimizedState )
								{
									this.Ribbon.IsMinimized = !this.Ribbon.IsMinimized;
									return true;
								}


								// Any other function key or Backspace is eaten only if
								// ShouldKeyMessageBeEaten says so; while the form is inactive it
								// always passes.
								if ( this.ShouldKeyMessageBeEaten() )
									return true;
							}
							return false;

						default:
							if ( this.IsFormActiveInternal )
							{
								// Letters reach key tips or mnemonics only while something has
								// capture, a popup is open or key tips are shown, and no tool is
								// being edited. Keys with no character translation skip this.
								if ( ( this.ToolOwnerWithCapture != null || this.CurrentPopupControl != null || AreKeyTipsShown ) 
									&& this.ToolBeingEdited == null )
								{
									char ch = NativeWindowMethods.VKeyToAscii( msg.WParam );
									if ( ch != '\0' )
									{
										if ( this.AreKeyTipsShown )
										{
											this.Ribbon.KeyTipManager.ProcessKey( ch );
											return true;
										}
										
										if ( this.ProcessMnemonic( ch ) )
											return true;
									}
								}

								Keys modKeys = Control.ModifierKeys;
								if ( this.TryProcessShortcut( (int)msg.WParam, modKeys ) )
									return true;

								// A key right after a lone Alt press is left to the system once no
								// shortcut matched.
								if ( initialAltKeyPending )
									return false;

								// An unmodified Space goes to navigation and is eaten only if
								// navigation handled it.
								if ( modKeys == 0 && NativeWindowMethods.VK_SPACE == (int)msg.WParam &&
									this.ProcessNavigationKey( (Keys)(int)msg.WParam, true ) )
									return true;                                

                                // Shift+F10 and the unmodified Apps key both mark a pending
                                // context-menu key; any other key falls to
                                // ShouldKeyMessageBeEaten.
                                if (modKeys == Keys.Shift && (int)msg.WParam == NativeWindowMethods.VK_F10)
                                    this.contextMenuShiftF10KeyPending = true;
                                // Shortcut to show context menu on a toolbar is SHIFT+F10 or simply the
								// "Content Menu" key.
								//
								else if ( modKeys == 0 && NativeWindowMethods.VK_APPS == (int)msg.WParam )
									this.contextMenuShiftF10KeyPending = true;
								else if ( this.ShouldKeyMessageBeEaten() )
									return true;
							}


							break;
					}
				}
					break;

				case NativeWindowMethods.WM_KEYUP:
				case NativeWindowMethods.WM_SYSKEYUP:
				{
					// As on key down, a focused hosted control receives its key ups untouched.
					ControlContainerTool actTool = this.ActiveTool as ControlContainerTool;

					if ( actTool != null && actTool.Control != null && actTool.Control.ContainsFocus )
						return false;

					// Every F10 key up is eaten while key tips are shown; see the F10 trace on key
					// down.
					if ( (int)msg.WParam == NativeWindowMethods.VK_F10 && AreKeyTipsShown )
					{						
						if ( hideKeyTipsOnF10KeyUp )
						{
							ToggleFirstMenuItemFocus();
							this.Ribbon.KeyTipManager.HideKeyTips();
						}

						return true;
					}
					else if ( contextMenuShiftF10KeyPending && (int)msg.WParam == NativeWindowMethods.VK_F10 )
					{
						// Ends a Shift+F10 sequence: the flag is cleared and its F10 key up eaten.
						contextMenuShiftF10KeyPending = false;
						return true;
					}
					else if ( altKeyPending )
					{
						// Any key up consumes altKeyPending, but only an Alt key up acts on it.
						altKeyPending = false;

						if ( (int)msg.WParam == NativeWindowMethods.VK_MENU )
						{
							// With a visible ribbon, releasing a lone Alt hides key tips if shown,
							// closing ribbon popups when hiding succeeds. Otherwise it shows them
							// unless the ribbon already has focus. It then toggles menu focus and
							// is eaten whatever the toggle returns.
							if ( HasRibbon && Ribbon.VisibleResolved )
							{
								if( AreKeyTipsShown )
								{
									if ( Ribbon.KeyTipManager.TryHideKeyTips() )
										Ribbon.CloseAllPopups();
								}
                                else if (ObjectWithFocus != Ribbon)
								{
									// A tool in edit mode makes the Alt release be eaten with no
									// key tips and no focus change.
									if( toolBeingEdited != null )
										return true;

									Ribbon.KeyTipManager.ShowKeyTips();
								}

								ToggleFirstMenuItemFocus();
								return true;
							}						
							// Without a visible ribbon, the toggle's result decides whether Alt
							// key up is eaten.
							return this.ToggleFirstMenuItemFocus();
						}
					}

					// Ctrl key up re-runs the drag move only for a floating toolbar being dragged.
					if ( (int)msg.WParam == NativeWindowMethods.VK_CONTROL && toolbarBeingDragged != null && toolbarBeingDragged.DockedPosition == DockedPosition.Floating )
						this.OnDragToolbarMove();
				}
					break;

                case NativeWindowMethods.WM_MOUSEWHEEL:
                    {
                        // The wheel is ignored during any edit, drag or resize, and while the form
                        // is inactive.
                        if ( this.ToolBeingEdited != null || this.ToolbarBeingDragged != null ||
                            this.ToolBeingResized != null || this.ToolBeingDragged != null)
                            break;

                        if ( !this.IsFormActiveInternal )
                            break;

						Point p = ToolbarsManagerUtilities.PointFromLParam(msg.LParam);
                        // The unchecked cast keeps the low 32 bits of a 64-bit WParam, and the
                        // arithmetic shift keeps the high word's sign. Example: 0xFF880000 gives a
                        // delta of -120, one notch toward the user; the key-state flags in the low
                        // word are shifted out.
                        int wParam = unchecked( (int)msg.WParam.ToInt64() );
                        int delta = wParam >> 16;
                        // The wheel first scrolls a gallery group under the cursor in the open
                        // popup, by -delta, and is eaten.
                        if ( null != this.CurrentPopupControl && this.CurrentPopupControl.IsHandleCreated )
                        {
                            // The WM_MOUSEWHEEL sent by windows contains the screen position while
                            // we want to convert that to be control relative position.
                            // 
                            p = this.CurrentPopupControl.PointToClient( p );
                            UIElement mainElem = this.CurrentPopupControl.ControlElement;
                            UIElement hoverElem = null != mainElem ? mainElem.ElementFromPoint( p ) : null;

                            if ( null != hoverElem )
                            {
                                PopupGalleryGroupAreaUIElement groupAreaElem =
                                    hoverElem.GetAncestor( typeof(PopupGalleryGroupAreaUIElement) )
                                    as PopupGalleryGroupAreaUIElement;

                                if ( null != groupAreaElem )
                                {
                                    groupAreaElem.Scroll( -delta );
                                    return true;
                                }
                            }
                        }

                        // Tab switching needs a visible, unminimized ribbon with at least two
                        // visible tabs, a selected tab, nothing holding focus and no open popup.
                        if ( !this.HasRibbon || !this.Ribbon.VisibleResolved ||
							this.Ribbon.IsMinimized ||
							this.Ribbon.Tabs.VisibleTabsCount <= 1 || 
                            null == this.Ribbon.SelectedTab || null != this.ObjectWithFocus || 
                            null != this.CurrentPopupControl )
                            break;

                        Control ribbonContainer = this.Ribbon.RibbonContainer;

                        if ( ribbonContainer is IUltraControlElement && ribbonContainer.IsHandleCreated )
                        {
                            // The WM_MOUSEWHEEL sent by windows contains the screen position while
                            // we want to convert that to be control relative position.
                            // 
                            p = ribbonContainer.PointToClient( p );
                            UIElement mainElem = ((IUltraControlElement)ribbonContainer).MainUIElement;
                            UIElement hoverElem = null != mainElem ? mainElem.ElementFromPoint( p ) : null;

                            if ( null != hoverElem && null != hoverElem.GetAncestor( typeof(RibbonAreaUIElement) ) )
                            {
                                // Integer division truncates toward zero. Example: delta -120
                                // gives 1 and the next tab; +120 gives -1 and the previous tab; a
                                // partial +60 gives 0, which also picks the next tab.
                                int numNotches = -delta / System.Windows.Forms.SystemInformation.MouseWheelScrollDelta;
                                
                                RibbonTab ribbonTab = (
								      numNotches < 0 ? this.Ribbon.TabManager.GetPreviousVisibleTabItem(this.Ribbon.SelectedTab, false) : this.Ribbon.TabManager.GetNextVisibleTabItem(this.Ribbon.SelectedTab, false) ) as RibbonTab;

                                // The designer's add-tab placeholder is never selected by the
                                // wheel.
                                if ( ribbonTab == this.Ribbon.DesignerAddTab )
                                    ribbonTab = null;

                                if ( null != ribbonTab )
                                    this.Ribbon.SelectedTab = ribbonTab;

                                // The wheel over the ribbon area is eaten even when no
                                // neighbouring tab exists.
                                return true;
                            }
                        }
                    }
                    break;

			}


			return false;
		}
		 

		private bool InstallHook( )
		{
			// The hook is installed only when the dock container is a Form. Any exception makes
			// this return false.
			if ( !( this.dockWithinContainer is System.Windows.Forms.Form ))
				return false;

			try 
			{
				this.InstallHookUnsafe( );
				return true;
			}
			catch {}

			return false;
		}


		private void RemoveHook( )
		{
			// Exceptions while removing the hook are swallowed, so callers such as the hook
			// procedure and thread-exit handler never throw.
			try 
			{
				this.RemoveHookUnsafe();
			} 
			catch{ }
		}


		private void InstallHookUnsafe( )
		{
			// HookSyncObject guards hookHandle; Monitor is reentrant, so the nested
			// RemoveHookUnsafe call below can lock it again on the same thread.
			System.Threading.Monitor.Enter( HookSyncObject );
			
			try
			{
				// If there is an existing hook, remove it
				//
				if ( this.hookHandle != IntPtr.Zero )
					this.RemoveHookUnsafe();

				// The delegate is kept in a field so the garbage collector cannot reclaim it while
				// native code still holds the hook callback.
				if ( this.hookCallBack == null )
					this.hookCallBack = new NativeWindowMethods.HookProc( this.HookProc );

				// The ThreadExit subscription is paired with the unsubscribe in RemoveHookUnsafe,
				// so the hook is removed if the UI thread ends first.
				Application.ThreadExit += this.OnApplicationThreadExit;
				// A module handle of 0 with the current thread's id installs a thread-local hook
				// that sees messages sent to this thread's windows.
				this.hookHandle = NativeWindowMethods.SetWindowsHookExApi( NativeWindowMethods.WH_HOOK.WH_CALLWNDPROC,
					hookCallBack, 0, NativeWindowMethods.GetCurrentThreadIdApi( ) );
			}
			finally
			{
				System.Threading.Monitor.Exit( HookSyncObject );
			}
		}


		private void RemoveHookUnsafe( )
		{
			System.Threading.Monitor.Enter( HookSyncObject );
			try
			{
				// No hook means nothing to do, so repeated removals are harmless; clearing the
				// handle afterwards keeps it that way.
				if ( this.hookHandle == IntPtr.Zero )
					return;

				Application.ThreadExit -= this.OnApplicationThreadExit;
				NativeWindowMethods.UnhookWindowsHookExApi( this.hookHandle );
				this.hookHandle = IntPtr.Zero;
			}
			finally
			{
				System.Threading.Monitor.Exit( HookSyncObject );
			}
		}


		// This is the CallWndProc hook that we install on the UI thread so we can subclass
		// the form within which we dock when it first calculates its non-client area.
		//
		private int HookProc( int ncode, IntPtr wParam, IntPtr lParam )
		{
			// For WH_CALLWNDPROC, lParam points to a CWPSTRUCT describing the message being sent.
			NativeWindowMethods.CWPSTRUCT msg = (NativeWindowMethods.CWPSTRUCT)System.Runtime.InteropServices.Marshal.PtrToStructure( lParam, typeof(NativeWindowMethods.CWPSTRUCT) );
			switch ( msg.message )
			{
				case NativeWindowMethods.WM_NCCALCSIZE:
				{
					// Only the WM_NCCALCSIZE form whose wParam is zero is handled; the
					// NCCALCSIZE_PARAMS form is passed on.
					if ( 0 != ((System.IntPtr) msg.wparam).ToInt32() )
						break;

					Form f = ToolbarsManagerUtilities.ControlFromHandle( msg.hwnd ) as Form;
					if ( f != null && f == dockWithinContainer )
					{		
						// With a non-standard border style, a form subclasser may be set up and
						// the border sync is posted with BeginInvoke, so it runs after the current
						// message finishes.
						if( FormDisplayStyleResolved != FormDisplayStyle.StandardBorder )
						{
							this.CheckIfFormSubclasserNeeded( );
							dockWithinContainer.BeginInvoke( 
								new SynchronizeFormDisplayStyleDelegate( SynchronizeFormBorderStyle ), 
								new object[]{false} );
						}

						// The message is handed on before the hook is removed, so the chain still
						// sees it; afterwards the hook is gone for good.
						int retVal = NativeWindowMethods.CallNextHookExApi( hookHandle, ncode, wParam, lParam );
						// After we have subclassed the window the associated window procedure delegate
						// will handle the subsequent non-client paints so we can remove the hook.
						//
						this.RemoveHook( );
						return retVal;
					}
					break;
				}
			}

			// Every other message is passed to the next hook unchanged.
			return NativeWindowMethods.CallNextHookExApi( hookHandle, ncode, wParam, lParam );
		}
 

		private void OnApplicationThreadExit(object sender, EventArgs e)
		{
			// Ending the UI thread removes the hook, since it belongs to that thread.
			this.RemoveHook( );
		}

		/// <summary>
		/// Each of these strings is looked up from resources on every read; nothing is cached.
		/// </summary>
		internal string AddRemoveButtonsLiteral	{ get { return Shared.SR.GetString( "AddRemoveButtons" ); } }
		internal string ResetToolbarLiteral		{ get { return Shared.SR.GetString( "ResetToolbar" ); } }
		internal string CustomizeLiteral		{ get { return Shared.SR.GetString( "Customize" ); } }
		internal string LockToolbarsLiteral		{ get { return Shared.SR.GetString( "LockToolbars" ); } }
		internal string AddToQatLiteral			{ get { return Shared.SR.GetString( "AddToQuickAccessToolbar" ); } }
		internal string AddGalleryToQatLiteral	{ get { return Shared.SR.GetString( "AddGalleryToQuickAccessToolbar" ); } }
		internal string RemoveFromQatLiteral	{ get { return Shared.SR.GetString( "RemoveFromQuickAccessToolbar" ); } }
		internal string QatAboveRibbonLiteral	{ get { return Shared.SR.GetString( "QuickAccessToolbarAboveRibbon" ); } }
		internal string QatBelowRibbonLiteral	{ get { return Shared.SR.GetString( "QuickAccessToolbarBelowRibbon" ); } }
		
		internal string CustomizeQatAboveRibbonLiteral	{ get { return Shared.SR.GetString( "QuickAccessToolbarAboveRibbonCustomize" ); } }
		internal string CustomizeQatBelowRibbonLiteral	{ get { return Shared.SR.GetString( "QuickAccessToolbarBelowRibbonCustomize" ); } }

		internal string MinimizeRibbonLiteral	{ get { return Shared.SR.GetString( "MinimizeRibbon" ); } }

		#region IPersistComponentSettings

		/// <summary>
		/// Loads the persisted settings, trying the configured format first and the other format if that fails.
		/// </summary>
		public void LoadComponentSettings()
		{
			// A format whose load reports false, from empty data or a load exception, falls back
			// to the other format. Any other format value loads nothing.
			switch ( this.saveSettingsFormat )
			{
				case Infragistics.Win.SaveSettingsFormat.Binary:
					if ( !this.LoadSettingsFromBinaryData() )
						this.LoadSettingsFromXmlData();
					break;

				case Infragistics.Win.SaveSettingsFormat.Xml:
					if ( !this.LoadSettingsFromXmlData() )
						this.LoadSettingsFromBinaryData();
					break;
			}
		}

		private bool LoadSettingsFromBinaryData()
		{
			byte[] binaryData = this.Settings.BinaryData;
			// Null or empty data returns false before the layout is touched.
			if ( binaryData == null || binaryData.Length == 0 )
				return false;

			using ( MemoryStream stream = new MemoryStream() )
			{
				stream.Write( binaryData, 0, binaryData.Length );
				// The stream is rewound so LoadFromBinary reads from the first byte.
				stream.Position = 0;

				try
				{
					// Any exception during loading is swallowed and reported as false, which
					// triggers the fallback format.
					this.LoadFromBinary( stream );
					return true;
				}
				catch { }
			}

			return false;
		}

		private bool LoadSettingsFromXmlData()
		{
			string xmlData = this.Settings.XmlData;
			if ( xmlData == null || xmlData.Length == 0 )
				return false;

			using ( MemoryStream stream = new MemoryStream() )
			{
				StreamWriter writer = new StreamWriter( stream );
				// The writer buffers its output, so it must be flushed before rewinding or the
				// stream could be empty when read.
				writer.Write( xmlData );
				writer.Flush();
				stream.Position = 0;

				try
				{
					// A failed XML load is swallowed and reported as false, like the binary path.
					this.LoadFromXml( stream );
					return true;
				}
				catch { }
			}

			return false;
		}

		/// <summary>
		/// Resets the persisted settings.
		/// </summary>
		public void ResetComponentSettings()
		{
			this.Settings.Reset();
		}

		/// <summary>
		/// Saves the current layout to the persisted settings in the configured format.
		/// </summary>
		public void SaveComponentSettings()
		{
			// The layout is serialized into memory first, then copied into Settings and persisted
			// by Save; any other format value saves nothing.
			using ( MemoryStream stream = new MemoryStream() )
			{
				switch ( this.saveSettingsFormat )
				{
					case Infragistics.Win.SaveSettingsFormat.Binary:
					{
						this.SaveAsBinary( stream, true );
						stream.Position = 0;
						byte[] binaryData = new byte[ stream.Length ];
						// A MemoryStream returns all requested bytes in one Read, so the whole
						// layout is copied.
						stream.Read( binaryData, 0, (int)stream.Length );
						this.Settings.BinaryData = binaryData;
						this.Settings.Save();
						break;
					}

					case Infragistics.Win.SaveSettingsFormat.Xml:
					{
						this.SaveAsXml( stream, true );
						stream.Position = 0;
						// The reader rewound to the start reads back the whole XML text just
						// written.
						StreamReader reader = new StreamReader( stream );
						this.Settings.XmlData = reader.ReadToEnd();
						this.Settings.Save();
						break;
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets whether the layout is persisted to the application settings.
		/// </summary>
		[DefaultValue(false)]
		[Infragistics.Shared.LocalizedCategory("LC_Serialization")]
		[Infragistics.Shared.LocalizedDescription("LD_UltraToolbarsManager_P_SaveSettings")]
		public bool SaveSettings
		{
			get { return this.saveSettings; }
			set { this.saveSettings = value; }
		}

		/// <summary>
		/// Gets or sets the key used to identify the persisted settings.
		/// </summary>
		[Infragistics.Shared.LocalizedDescription("LD_UltraToolbarsManager_P_SettingsKey")]
		[Infragistics.Shared.LocalizedCategory("LC_Serialization")]
		public string SettingsKey
		{
			get { return this.settingsKey; }
			set { this.settingsKey = value; }
		}

		#endregion //IPersistComponentSettings

		#region MouseHookEventArgs class

		// ----------------------------------------------------------------------
		internal sealed class MouseHookEventArgs : System.EventArgs
		{
			/// <summary>
			/// Read-only data describing one hooked mouse message.
			/// </summary>
			private int hookCode;
			private int messageId;
			private Point point;
			private IntPtr hwnd;
			private int hitTestCode;
			/// <summary>
			/// EatMessage is the only writable member, so it is the only value a handler can pass
			/// back.
			/// </summary>
			private bool eatMessage;

			public MouseHookEventArgs( int hookCode, int messageId, Point point, IntPtr hwnd, int hitTestCode )
			{
				this.hookCode = hookCode;
				this.messageId = messageId;
				this.point = point;
				this.hwnd = hwnd;
				this.hitTestCode = hitTestCode;
			}

			public int HookCode
			{
				get { return this.hookCode; }
			}

			public int MessageId
			{
				get { return this.messageId; }
			}

			public IntPtr Hwnd
			{
				get { return this.hwnd; }
			}

			public Point Point
			{
				get { return this.point; }
			}
			
			public int HitTestCode
			{
				get { return this.hitTestCode; }
			}

			public bool EatMessage
			{
				get { return this.eatMessage; }
				set { this.eatMessage = value; }
			}
		}
		// ----------------------------------------------------------------------

		#endregion //MouseHookEventArgs class

		#region EditorOwner

		private partial class EditorOwner : EmbeddableEditorOwnerBase
		{
			/// <summary>
			/// Answers embeddable-editor queries for tools, mostly by resolving ownerContext to a
			/// tool through GetTool and using the base result when no tool is found.
			/// </summary>
			private UltraToolbarsManager toolbarsManager;

			internal EditorOwner(UltraToolbarsManager toolbarsManager)
			{
				this.toolbarsManager = toolbarsManager;
			}

			public override void AccessibilityNotifyClients(object ownerContext, AccessibleEvents eventId)
			{
				this.toolbarsManager.NotifyAccessibilityClients(eventId);
			}

			public override bool DesignMode
			{
				get
				{
					return this.toolbarsManager.DesignMode;
				}
			}

			/// <summary>
			/// True only for the manager's active tool, False for every other tool, and the base
			/// answer for contexts that are not tools.
			/// </summary>
			public override DefaultableBoolean DrawAsActive(object ownerContext)
			{
				ToolBase tool = this.GetTool(ownerContext);
				if (tool != null)
				{
					if (tool == this.toolbarsManager.ActiveTool)
					{
						return DefaultableBoolean.True;
					}
					return DefaultableBoolean.False;
				}
				return base.DrawAsActive(ownerContext);
			}

			public override bool EnterEditModeOnClick(object ownerContext)
			{
				// Clicking never puts a tool into edit mode through this owner.
				return false;
			}

			public override bool GetAutoEdit(object ownerContext)
			{
				// Auto-edit is off during customization; a combo box tool uses its AutoComplete
				// setting.
				if (this.toolbarsManager.Customizing)
					return false;

				ToolBase tool = this.GetTool(ownerContext);
				if (tool != null)
				{
					ComboBoxTool comboBoxTool = tool.UnderlyingTool as ComboBoxTool;
					if (comboBoxTool != null)
					{
						return comboBoxTool.AutoComplete;
					}
				}
				return base.GetAutoEdit(ownerContext);

			}

			public override System.Windows.Forms.CharacterCasing GetCharacterCasing(object ownerContext)
			{
				this.GetTool(ownerContext);
				TextBoxTool textBoxTool = null;
				// Only a context that is itself a ToolBase is checked for a text box tool.
				if (ownerContext is ToolBase)
					textBoxTool = ((ToolBase)ownerContext).UnderlyingTool as TextBoxTool;

				if (textBoxTool != null)
					return textBoxTool.CharacterCasing;
				return base.GetCharacterCasing(ownerContext);

			}

			public override Infragistics.Win.AppStyling.ComponentRole GetComponentRole(object ownerContext)
			{
				return this.toolbarsManager.ComponentRole;
			}

			public override System.Windows.Forms.Control GetControl(object ownerContext)
			{
				// An editor area element reports its own control first. Otherwise the control
				// depends on the tool's owner: toolbar, menu item, first dock area, application
				// menu popup or ribbon group.
				ToolEditorAreaUIElement editorArea = ownerContext as ToolEditorAreaUIElement;
				if (editorArea != null)
					return editorArea.Control;

				ToolBase tool = this.GetTool(ownerContext);
				if (tool != null)
				{
					UIElement uiElement = null;
					if (tool.OwnerIsToolbarInternal)
					{
						uiElement = this.toolbarsManager.GetUIElement(typeof(ToolbarUIElement), tool.OwningToolbarInternal);
					}
					else if (tool.OwnerIsMenuInternal)
					{
						uiElement = this.toolbarsManager.GetUIElement(typeof(PopupMenuItemUIElement), tool);
					}
					else if (tool.OwnerIsToolbarsManager && this.toolbarsManager.dockAreas[0] != null)
					{
						uiElement = this.toolbarsManager.dockAreas[0].ControlElement;
					}
					else if (tool.OwnerIsApplicationMenuArea)
					{
						return tool.OwningApplicationMenuArea.ApplicationMenu.MenuAgent.PopupControl;
					}
					else if (tool.OwnerIsRibbonGroup)
					{
						// An open group popup wins; otherwise an open tab menu that contains the
						// tool; otherwise the ribbon container.
						if (tool.OwningRibbonGroup.IsGroupPopupOpen)
						{
							return tool.OwningRibbonGroup.GroupMenuAgent.DockArea;
						}
						else
						{
							if (this.toolbarsManager.Ribbon.HasTabMenuAgent && this.toolbarsManager.Ribbon.TabMenuAgent.IsOpen && this.toolbarsManager.Ribbon.TabMenuAgent.ContainsTool(tool))
								return this.toolbarsManager.Ribbon.TabMenuAgent.DockArea;

							return this.toolbarsManager.Ribbon.RibbonContainer;
						}
					}
					else
					{
						// A tool whose owner matches none of the cases gets no control.
						return null;
					}

					if (uiElement != null)
						return uiElement.Control;
				}

				// When there is no tool, or no UI element was found for it, the first dock area is
				// used.
				return this.toolbarsManager.dockAreas[0];
			}

			public override Type GetDataType(object ownerContext)
			{
				ToolBase tool = this.GetTool(ownerContext);
				if (tool != null)
				{
					return tool.EditType;
				}
				return base.GetDataType(ownerContext);

			}

			public override EmbeddableElementDisplayStyle GetDisplayStyle(object ownerContext)
			{
				// Each listed toolbar style maps to its matching display style; any other style
				// gives Standard.
				ToolbarStyle style = this.toolbarsManager.StyleResolved;

				if (style == ToolbarStyle.OfficeXP)
					return EmbeddableElementDisplayStyle.OfficeXP;

				if (style == ToolbarStyle.Office2003)
					return EmbeddableElementDisplayStyle.Office2003;

				if (style == ToolbarStyle.VisualStudio2005)
					return EmbeddableElementDisplayStyle.VisualStudio2005;

				if (style == ToolbarStyle.Office2007)
					return EmbeddableElementDisplayStyle.Office2007;

				return EmbeddableElementDisplayStyle.Standard;
			}

			public override EmbeddableEditorBase GetEditor(object ownerContext)
			{
				ToolBase tool = this.GetTool(ownerContext);
				if (tool != null)
				{
					// Without a tool there is no editor, rather than the base answer.
					return tool.Editor;
				}
				return null;

			}

			public override object GetEditorContext(object ownerContext)
			{
				ToolBase tool = this.GetTool(ownerContext);
				EditorToolBase editorTool = tool.UnderlyingTool as EditorToolBase;
				if (editorTool != null)
				{
					return editorTool.EditorContext;
				}

				return null;
			}

			public override EmbeddableUIElementBase GetEditorElement(object ownerContext)
			{
				ToolBase tool = this.GetTool(ownerContext);
				if (tool != null)
				{
					UIElement uiElement = tool.UIElement;
					if (uiElement != null)
					{
						// The first embeddable descendant of the tool's UI element is returned, or
						// null if the tool has none.
						return uiElement.GetDescendant(typeof(EmbeddableUIElementBase)) as EmbeddableUIElementBase;
					}
				}

				return null;
			}

            public override void GetFormatInfo(object ownerContext, out string format, out IFormatProvider provider)
            {
                format = string.Empty;
                provider = null;

                base.GetFormatInfo(ownerContext, out format, out provider);
            }

			public override System.Windows.Forms.ImageList GetImageList(object ownerContext)
			{
				ToolBase tool = this.GetTool(ownerContext);
				// Without a tool or underlying tool, the manager's resolved toolbar image list is
				// used.
				if (tool == null || tool.UnderlyingTool == null)
					return this.toolbarsManager.ImageListToolbarResolved;

				return tool.UnderlyingTool.ImageList;
			}

			public override System.Drawing.Color GetImageTransparentColor(object ownerContext)
			{
				if (this.toolbarsManager != null)
				{
					return this.toolbarsManager.ImageTransparentColorResolved;
				}
				return base.GetImageTransparentColor(ownerContext);
			}

			public override bool GetMaskInfo(object ownerContext, out string mask, out Infragistics.Win.UltraWinMaskedEdit.MaskMode dataMode, out Infragistics.Win.UltraWinMaskedEdit.MaskMode displayMode, out Infragistics.Win.UltraWinMaskedEdit.MaskMode clipMode)
			{
				ToolBase tool = this.GetTool(ownerContext);
				MaskedEditToolBase maskedEditTool = tool == null ? null : tool.UnderlyingTool as MaskedEditToolBase;
				if (maskedEditTool != null)
				{
					mask = maskedEditTool.MaskInputResolved;
					// The data mode is always Raw for masked tools; display and clip modes come
					// from the tool.
					dataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
					displayMode = maskedEditTool.MaskDisplayMode;
					clipMode = maskedEditTool.MaskClipMode;
					return true;
				}
				return base.GetMaskInfo(ownerContext, out mask, out dataMode, out displayMode, out clipMode);
			}

			public override bool GetMaxLength(object ownerContext, out int maxLength)
			{
				ToolBase tool = this.GetTool(ownerContext);
				TextBoxTool textBoxTool = tool.UnderlyingTool as TextBoxTool;
				if (textBoxTool != null)
				{
					maxLength = textBoxTool.MaxLength;
					// A text box tool with MaxLength 0 reports no limit: false, with maxLength 0,
					// and base is not asked.
					return maxLength > 0;
				}
				return base.GetMaxLength(ownerContext, out maxLength);
			}

			public override bool GetPasswordChar(object ownerContext, out char passwordChar)
			{
				ToolBase tool = this.GetTool(ownerContext);
				TextBoxTool textBoxTool = tool.UnderlyingTool as TextBoxTool;
				if (textBoxTool != null)
				{
					string passwordStr = textBoxTool.PasswordChar;
					if (passwordStr != null && passwordStr.Length > 0)
					{
						// Only the first character of the tool's password string is used; a null
						// or empty string falls to base.
						passwordChar = passwordStr[0];
						return true;
					}
				}
				return base.GetPasswordChar(ownerContext, out passwordChar);
			}

			public override bool GetPromptChar(object ownerContext, out char promptChar)
			{
				ToolBase tool = this.GetTool(ownerContext);
				MaskedEditToolBase maskedEditTool = tool == null ? null : tool.UnderlyingTool as MaskedEditToolBase;
				if (maskedEditTool != null)
				{
					// Any masked edit tool supplies its prompt character and reports true.
					promptChar = maskedEditTool.PromptChar;
					return true;
				}
				return base.GetPromptChar(ownerContext, out promptChar);
			}

			public override bool GetSizeOfImages(object ownerContext, out System.Drawing.Size sizeOfImages)
			{
				ToolBase tool = this.GetTool(ownerContext);
				if (tool != null)
				{
					sizeOfImages = tool.ImageSizeResolved;
				}
				else
				{
					sizeOfImages = Size.Empty;
				}
				// Always reports true; without a tool the size is Size.Empty.
				return true;
			}
		}

		#endregion	// EditorOwner
	}
}
