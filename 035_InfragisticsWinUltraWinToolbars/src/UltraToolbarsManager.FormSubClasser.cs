/*
 * Hooks the window of the form a toolbars manager docks within and rewrites Windows messages, so
 * the manager can size, hit-test and paint its own caption and frame when the form display style
 * is not Standard. FormSubClasser.WndProc handles messages only while active is set. It reads and
 * writes the manager's shared state, such as updatingFormRegion, LastNCHitTestCode, isInResize and
 * the caption system menu. It also keeps its own correction flags and counters: WM_SHOWWINDOW and
 * WM_QUERYUISTATE arm them, and WM_WINDOWPOSCHANGING uses them up through
 * ShouldFixSizeOnNextWindowPosChanging. Many handlers run default processing with WS_CAPTION
 * briefly removed from the window style. NotifyIconOwnerForm closes itself after its tool's popup
 * closes up, and ToolProvider's constructor registers sixteen built-in tool types with localized
 * names.
 */
namespace Infragistics.Win.UltraWinToolbars
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Windows.Forms;
	using Infragistics.Shared.Serialization;
	using System.Drawing;
	using Infragistics.Win.UltraWinToolbars.Design;
	using Infragistics.Win;
	using Infragistics.Shared;
	using Infragistics.Win.Misc;
	using Infragistics.Win.UltraWinEditors;
	using System.Reflection;
	using System.Configuration;
    using Infragistics.Win.UltraWinStatusBar;
    using Infragistics.Win.UltraWinTabControl;
    using System.Runtime.InteropServices;
    using static Infragistics.Win.UltraWinToolbars.Ribbon;
    using Infragistics.Win.UltraWinTabs;

	/// <summary>
	/// Provides an integrated set of menus, toolbars, and status bar that are manage multiple libraries of tools.
	/// </summary>
	/// <remarks>
	/// <p class="body">The advantages of the <b>UltraToolbarsManager</b> include the ability to: build one toolbar and use it with several menus; create and manage personalized toolbars; share and manage toolbars without dependencies between the components; and display images and toolbars in several different resolutions.</p>
	/// <p class="body">In the UltraWinToolbars package, you build a toolbar by laying down containers for tools and tools themselves. The top component, which contains your highest level components, is the <b>UltraToolbarsManager</b> component. The <b>UltraToolbarsManager</b> is the engine that works with all the other prefabricated toolbar components in this package.</p>
	/// </remarks>
    public partial class UltraToolbarsManager : Infragistics.Win.UltraComponentControlManagerBase, Infragistics.Shared.IUltraLicensedComponent, System.ComponentModel.ISupportInitialize, Infragistics.Win.UltraWinToolbars.IToolsCollectionOwner, System.ComponentModel.IExtenderProvider, System.Windows.Forms.IMessageFilter, Infragistics.Win.IImageListProvider, IPopupItemProvider, IToolbarsManager, System.Configuration.IPersistComponentSettings
	{
        #region FormSubClasser

		private partial class FormSubClasser : NativeWindow
		{
            #region Constants

            /// <summary>
            /// Win32 message identifiers matched by the switch in WndProc; the other message codes
            /// it tests come from NativeWindowMethods.
            /// </summary>
            private const int WM_SETTEXT                = 0x000C;
            private const int WM_PAINT                  = 0x000F;
            private const int WM_SETCURSOR              = 0x0020;
            private const int WM_WINDOWPOSCHANGING      = 0x0046;
            private const int WM_SETICON                = 0x0080;
            private const int WM_NCLBUTTONDBLCLK        = 0x00A3;
            private const int WM_NCRBUTTONUP            = 0x00A5;
            private const int WM_NCUAHDRAWCAPTION       = 0x00AE;
            private const int WM_NCUAHDRAWFRAME         = 0x00AF;
            private const int WM_SYSCOMMAND             = 0x0112;
            private const int WM_INITMENUPOPUP          = 0x0117;
            private const int WM_UNINITMENUPOPUP        = 0x0125;
            private const int WM_QUERYUISTATE           = 0x0129;
            private const int WM_MDIACTIVATE            = 0x0222;
            private const int WM_POPUPSYSTEMMENU        = 0x0313;
            private const int WM_PRINT                  = 0x0317;

            /// <summary>
            /// HTCLIENT is compared with the WM_SETCURSOR hit-test code, the SC_ values with a
            /// masked WM_SYSCOMMAND WParam, PRF_NONCLIENT with the WM_PRINT flags in LParam, and
            /// WS_VISIBLE is the style bit removed while WM_NCACTIVATE is processed.
            /// </summary>
            private const int HTCLIENT                  = 1;
            private const int SC_MOUSEMENU              = 0xF090;
            private const int SC_KEYMENU                = 0xF100;
            private const int PRF_NONCLIENT             = 0x0002;
            private const int WS_VISIBLE                = 0x10000000;

            // WS_SYSMENU | WS_MINIMIZEBOX | WS_MAXIMIZEBOX
            private const int CaptionButtonStyles       = 0x000B0000;

            #endregion // Constants

            #region WndProc

            /// <summary>
            /// A case that returns has finished the message itself, sometimes after calling
            /// base.WndProc on its own. A case that breaks falls through to the single base.WndProc
            /// call at the end, and so does every message while the subclasser is inactive.
            /// </summary>
            [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, UnmanagedCode=true)]
            protected override void WndProc(ref Message m)
			{
                // When active is false, no case runs and every message goes straight to default
                // processing.
                if ( this.active )
                {

                    switch ( m.Msg )
                    {
                        case NativeWindowMethods.WM_CREATE:
						
                            // A newly created window turns on the WM_NCCALCSIZE size correction;
                            // WM_DESTROY turns both corrections off, so a recreated handle starts
                            // again from WM_CREATE.
                            this.correctFormSizeInNCCalcSize = true;

						    break;

                        case NativeWindowMethods.WM_DESTROY:
						
                            this.correctFormSizeInNCCalcSize = false;
                            this.correctFormSizeInWindowPosChanging = false;

						    break;

                        case WM_SETTEXT:

                            // The new text is applied by default processing, but with WS_CAPTION
                            // removed from the style while it runs.
                            this.CallWndProcBaseWithoutCaption( ref m );
                            return;

                        case WM_PAINT:

                            // While the manager suppresses MDI parent painting, WM_PAINT gets a
                            // zero result and never reaches default processing.
                            if ( this.toolbarsManager.PreventMdiParentPaintProcessing )
                            {
                                m.Result = IntPtr.Zero;
                                return;
                            }

                            break;

					    case NativeWindowMethods.WM_ERASEBKGND:

                            if (this.toolbarsManager.PreventMdiParentPaintProcessing)
                            {
                                // The erase is recorded with the manager before it is suppressed,
                                // so the manager knows a WM_ERASEBKGND was skipped.
                                this.toolbarsManager.UpdateMdiParentInvalidationFlags( WmPaintEvents.WM_ERASEBKGND );
                                m.Result = IntPtr.Zero;
                                return;
                            }

                            break;

					    case NativeWindowMethods.WM_SHOWWINDOW:
					
						    // A nonzero WParam means the window is being shown. The next
						    // WM_WINDOWPOSCHANGING correction is armed only in design mode, and
						    // only when the manager's stored container base type differs from
						    // FormBaseType.
						    if ( m.WParam != IntPtr.Zero && this.DesignMode && this.IsManagerDefinedOnBaseForm )
						    {
							    this.correctFormSizeInWindowPosChanging = true;

							    if ( this.IsDesignerLoading )
							    {
								    // Each counter set to 1 gives
								    // ShouldFixSizeOnNextWindowPosChanging one more true result.
								    // The first counter keeps the correction armed for one more
								    // WM_WINDOWPOSCHANGING, and the second allows one
								    // autoScaleBaseSize check after that.
								    this.correctFormSizeInWindowPosChangingCount = 1;
								    this.performAutoScaleBaseSizeCheckCount = 1;
							    }
						    }

						    break;

					    case WM_QUERYUISTATE:

						    // While the designer is still loading, this arms the correction
						    // without touching the counters. The next WM_WINDOWPOSCHANGING then
						    // disarms it again unless a counter is still positive.
						    if ( this.DesignMode && this.IsDesignerLoading && this.IsManagerDefinedOnBaseForm )
						    {
                                this.correctFormSizeInWindowPosChanging = true;
						    }

						    break;

                        case WM_SETCURSOR:
                            {
                                // The hit-test code is the low word of LParam, sign-extended by
                                // the short cast. For example, LParam 0x02000001 gives 1
                                // (HTCLIENT), and a low word of 0xFFFE gives -2.
                                int hitTest = (short)( m.LParam.ToInt32() & 0xFFFF );

                                // The rewrite applies only when the cursor is over the form itself
                                // rather than a child, outside its client area, with the form in
                                // the normal state and no themed non-client area. In that case
                                // default processing sets the cursor without the caption style.
                                if ( m.WParam == m.HWnd
                                  && hitTest != HTCLIENT
                                  && this.form.WindowState == FormWindowState.Normal
                                  && !( XPThemes.IsThemeActive && XPThemes.NonClientAreaThemed ) )
                                {
                                    this.CallWndProcBaseWithoutCaption( ref m );
                                    return;
                                }
                            }

                            break;

					    case NativeWindowMethods.WM_GETMINMAXINFO:

                            {
						        // Default processing fills MINMAXINFO first, so the minimum
						        // computed below only ever raises the system's values.
						        base.WndProc( ref m );

                                Form gmmiOwnerForm = this.toolbarsManager.DockWithinContainer as Form;

                                if ( gmmiOwnerForm != null )
                                {
                                    // The structure is copied out of LParam, edited and written
                                    // back in place; this happens only when the manager's
                                    // container is a Form.
                                    NativeWindowMethods.MINMAXINFO minMaxInfo = (NativeWindowMethods.MINMAXINFO)Marshal.PtrToStructure( m.LParam, typeof( NativeWindowMethods.MINMAXINFO ) );

                                    // only a form in the normal state can be resized so only then a min size is needed
                                    if ( NativeWindowMethods.GetWindowState( gmmiOwnerForm ) == FormWindowState.Normal )
                                    {
                                        // Math.Max keeps the larger of the system and computed
                                        // minimums. For example, a system minimum width of 136 and
                                        // a computed width of 300 give 300.
                                        Size minSize = this.CalculateMinSize();
                                        minMaxInfo.ptMinTrackSize.X = Math.Max( minMaxInfo.ptMinTrackSize.X, minSize.Width );
                                        minMaxInfo.ptMinTrackSize.Y = Math.Max( minMaxInfo.ptMinTrackSize.Y, minSize.Height );
                                    }

                                    Marshal.StructureToPtr( minMaxInfo, m.LParam, false );
                                }
                            }
						    // Default processing has already run above, so the message must not
						    // reach the final base.WndProc a second time.
						    return;

                        case WM_WINDOWPOSCHANGING:
                            {
                                // The correction runs only when it is armed, no form region update
                                // is in progress and the resolved display style is not Standard.
                                if ( this.correctFormSizeInWindowPosChanging
                                  && !this.toolbarsManager.updatingFormRegion
                                  && this.toolbarsManager.FormDisplayStyleResolved != FormDisplayStyle.Standard )
                                {
                                    // ShouldFixSizeOnNextWindowPosChanging decides, by consuming
                                    // its counters, whether the next WM_WINDOWPOSCHANGING is
                                    // corrected too.
                                    this.correctFormSizeInWindowPosChanging = this.ShouldFixSizeOnNextWindowPosChanging;

                                    NativeWindowMethods.WINDOWPOS posBuffer = (NativeWindowMethods.WINDOWPOS)m.GetLParam( typeof( NativeWindowMethods.WINDOWPOS ) );

                                    // A clear SWP_NOSIZE flag means cx and cy carry a new size.
                                    // The non-client size for that size is subtracted: a proposed
                                    // 800x600 with a 16x39 frame becomes 784x561.
                                    if ( ( posBuffer.flags & NativeWindowMethods.SWP_NOSIZE ) == 0 )
                                    {
                                        Size nonClientSize = this.GetNonClientSize( new Size( posBuffer.cx, posBuffer.cy ) );

                                        posBuffer.cx -= nonClientSize.Width;
                                        posBuffer.cy -= nonClientSize.Height;

                                        Marshal.StructureToPtr( posBuffer, m.LParam, false );
                                    }
                                }

                                // the size must not change while the form region is being updated
                                if ( this.toolbarsManager.updatingFormRegion )
                                {
                                    // During a form region update, SWP_NOSIZE is added so the
                                    // proposed size is ignored. The structure is written back only
                                    // when the flag was missing.
                                    NativeWindowMethods.WINDOWPOS posBuffer = (NativeWindowMethods.WINDOWPOS)m.GetLParam( typeof( NativeWindowMethods.WINDOWPOS ) );

                                    if ( ( posBuffer.flags & NativeWindowMethods.SWP_NOSIZE ) == 0 )
                                    {
                                        posBuffer.flags |= NativeWindowMethods.SWP_NOSIZE;
                                        Marshal.StructureToPtr( posBuffer, m.LParam, false );
                                    }
                                }

                                // Default processing runs after the edits, so it sees the adjusted
                                // WINDOWPOS.
                                base.WndProc( ref m );
                            }
                            return;

                        case NativeWindowMethods.WM_WINDOWPOSCHANGED:
                            {
                                // Default processing runs before the design-mode region update
                                // below.
                                base.WndProc(ref m);

                                if (this.toolbarsManager.IsDesignMode)
                                {
                                    NativeWindowMethods.WINDOWPOS posBuffer = (NativeWindowMethods.WINDOWPOS)m.GetLParam(typeof(NativeWindowMethods.WINDOWPOS));

                                    // We have to update the form region immediately in design mode when the size is changed in the designer.
                                    if ((posBuffer.flags & NativeWindowMethods.SWP_NOSIZE) == 0)
                                        this.toolbarsManager.UpdateFormRegion();
                                }
                            }
                            return;

                        case NativeWindowMethods.WM_STYLECHANGED:
						    {
                                // STYLESTRUCT holds the style bits before and after the change
                                // that WParam describes.
                                NativeWindowMethods.STYLESTRUCT wmStyleStruct = (NativeWindowMethods.STYLESTRUCT)m.GetLParam( typeof( NativeWindowMethods.STYLESTRUCT ) );

                                int wparam = m.WParam.ToInt32();

                                // only changes to the window style bits are of interest
                                if ( ( wparam & NativeWindowMethods.GWL_STYLE ) == NativeWindowMethods.GWL_STYLE )
                                {
                                    // When the system menu, minimize and maximize bits are
                                    // unchanged, nothing in the caption needs rebuilding, and the
                                    // message goes to default processing.
                                    if ( ( wmStyleStruct.styleOld & CaptionButtonStyles ) == ( wmStyleStruct.styleNew & CaptionButtonStyles ) )
                                        break;

                                    // Any change to those bits marks the caption area and the
                                    // ribbon caption element dirty, so they are rebuilt.
                                    this.toolbarsManager.Ribbon.DirtyCaptionArea( );
                                    this.toolbarsManager.Ribbon.DirtyRibbonCaptionElement( );

                                    // If the caption buttons and the system menu are still present
                                    // we do not need to actually reset the heights.
                                    //
                                    if ((wmStyleStruct.styleOld & CaptionButtonStyles) != 0 &&
                                        (wmStyleStruct.styleNew & CaptionButtonStyles) != 0 &&
                                        (wmStyleStruct.styleOld & NativeWindowMethods.WS_SYSMENU) != 0 &&
                                        (wmStyleStruct.styleNew & NativeWindowMethods.WS_SYSMENU) != 0)
                                    {
                                        break;
                                    }

                                    // The caption height metric and the ribbon dock area's child
                                    // elements are marked dirty only when caption buttons or the
                                    // system menu were missing before or after the change. The
                                    // dock area elements are skipped while the manager is
                                    // updating.
                                    this.toolbarsManager.Ribbon.Metrics.Dirty( RibbonMetricsFlags.CaptionAreaHeight );

                                    UltraToolbarsDockArea ribbonContainer = this.toolbarsManager.Ribbon.RibbonContainer;
                                    if ( ribbonContainer != null && !this.toolbarsManager.IsUpdating )
                                        ribbonContainer.DirtyChildElements( );
                                }
						    }
                            break;

					    case WM_SETICON:

                            // Both branches run default processing without the caption style. When
                            // a caption system menu exists, it and the caption area are also
                            // marked dirty, because its image follows the form icon.
                            if ( this.toolbarsManager.captionSystemMenu != null )
                            {
                                this.CallWndProcBaseWithoutCaption( ref m );

                                // caption system menu needs redrawn because the icon of the form is changing
                                this.toolbarsManager.isCaptionSystemMenuDirty = true;
                                this.toolbarsManager.Ribbon.DirtyCaptionArea( );
                                this.toolbarsManager.Ribbon.DirtyRibbonCaptionElement( );
                            }
                            else
                                this.CallWndProcBaseWithoutCaption( ref m );
						    return;

                        case NativeWindowMethods.WM_NCCALCSIZE:

                            // With a zero WParam, LParam is a single window RECT. The non-client
                            // size is cut from its right and bottom, and the form is resized to
                            // the result. For example, rect 100,100,600,500 with a 16x39 frame
                            // becomes 100,100,584,461, and the form size becomes 484x361.
                            if ( this.correctFormSizeInNCCalcSize 
                              && this.toolbarsManager.FormDisplayStyleResolved != FormDisplayStyle.Standard )
                            {
                                if ( m.WParam == IntPtr.Zero )
                                {
                                    NativeWindowMethods.RECT rect = (NativeWindowMethods.RECT)m.GetLParam( typeof( NativeWindowMethods.RECT ) );
                                    Size nonClientSize = this.GetNonClientSize( rect.Rect.Size );

                                    rect.right  -= nonClientSize.Width;
                                    rect.bottom -= nonClientSize.Height;

                                    Marshal.StructureToPtr( rect, m.LParam, false );
                                    
                                    // Setting form.Size sends its own WM_WINDOWPOSCHANGING, so
                                    // that correction is off while the size is set; the finally
                                    // block restores the saved flag even if setting the size
                                    // throws.
                                    bool originalValue = this.correctFormSizeInWindowPosChanging;
                                    try
                                    {
                                        this.correctFormSizeInWindowPosChanging = false;
                                        this.form.Size = rect.Rect.Size;
                                    }
                                    finally
                                    {
                                        this.correctFormSizeInWindowPosChanging = originalValue;
                                    }
                                }
                                else
                                if ( !this.DesignMode )
                                {
                                    // With a nonzero WParam, the parameters point to a WINDOWPOS.
                                    // Its cx and cy are reduced by the non-client size and written
                                    // back through that pointer, and the rectangles themselves are
                                    // left as they are.
                                    NativeWindowMethods.NCCALCSIZE_PARAMS ncCalcSizeParams = (NativeWindowMethods.NCCALCSIZE_PARAMS)m.GetLParam( typeof( NativeWindowMethods.NCCALCSIZE_PARAMS ) );
                                    NativeWindowMethods.WINDOWPOS posBuffer = (NativeWindowMethods.WINDOWPOS)Marshal.PtrToStructure( ncCalcSizeParams.ptrWindowPos, typeof( NativeWindowMethods.WINDOWPOS ) );

                                    Size nonclientSize = this.GetNonClientSize( new Size( posBuffer.cx, posBuffer.cy ) );

                                    posBuffer.cx   -= nonclientSize.Width;
                                    posBuffer.cy -= nonclientSize.Height;

                                    Marshal.StructureToPtr( posBuffer, ncCalcSizeParams.ptrWindowPos, false );
                                }
                            }

                            // This block must run whether or not the correction above was applied,
                            // because it handles the maximized cases. For any other display style
                            // control breaks out to the default processing at the end of WndProc.
                            if ( this.toolbarsManager.currentFormDisplayStyle != FormDisplayStyle.Standard )
                            {
                                // Only a calculation with WParam 1, for a Form container that is
                                // not minimized, is handled here; every other case breaks to
                                // default processing.
                                Form ownerForm = this.toolbarsManager.DockWithinContainer as Form;
                                FormWindowState formWindowState = NativeWindowMethods.GetWindowState( ownerForm );

                                if ( ownerForm != null &&
                                    m.WParam.ToInt32() == 1 &&
                                    formWindowState != FormWindowState.Minimized )
                                {
                                    // The parameters are copied before default processing, so the
                                    // proposed rectangle from before base ran is kept.
                                    NativeWindowMethods.NCCALCSIZE_PARAMS ncCalcSizeParams = (NativeWindowMethods.NCCALCSIZE_PARAMS)m.GetLParam( typeof( NativeWindowMethods.NCCALCSIZE_PARAMS ) );

                                    base.WndProc( ref m );
									
                                    // For a maximized MDI child, the result of default processing
                                    // is read again and the client rectangle grows by the border
                                    // width on every side. With width 4, 0,0,800,600 becomes
                                    // -4,-4,804,604.
                                    if ( ownerForm.IsMdiChild && formWindowState == FormWindowState.Maximized )
                                    {
                                        ncCalcSizeParams = (NativeWindowMethods.NCCALCSIZE_PARAMS)m.GetLParam( typeof( NativeWindowMethods.NCCALCSIZE_PARAMS ) );

                                        int width = this.toolbarsManager.RoundedFormBorderWidth;

                                        // all sides around the mdi child are off the screen
                                        //
                                        ncCalcSizeParams.rectProposed.left   -= width;
                                        ncCalcSizeParams.rectProposed.top    -= width;
                                        ncCalcSizeParams.rectProposed.right  += width;
                                        ncCalcSizeParams.rectProposed.bottom += width;
                                    }
                                    else
                                    if ( System.Environment.OSVersion.Version.Major > 5 &&
                                        formWindowState == FormWindowState.Maximized &&
                                        NativeWindowMethods.IsDWMCompositionEnabled == false )
                                    {
                                        // add back the border that we cut off
                                        //
                                        int width = this.toolbarsManager.RoundedFormBorderWidth;
                                        NativeWindowMethods.NCCALCSIZE_PARAMS extendedNcCalcSizeParams = (NativeWindowMethods.NCCALCSIZE_PARAMS)m.GetLParam( typeof( NativeWindowMethods.NCCALCSIZE_PARAMS ) );
                                        extendedNcCalcSizeParams.rectProposed.bottom = ncCalcSizeParams.rectProposed.bottom - width;
                                        extendedNcCalcSizeParams.rectProposed.top    = ncCalcSizeParams.rectProposed.top    + width;
                                        extendedNcCalcSizeParams.rectProposed.left   -= width;
                                        extendedNcCalcSizeParams.rectProposed.right  += width;
                                        Marshal.StructureToPtr( extendedNcCalcSizeParams, m.LParam, false );

                                        return;
                                    }


                                    // Outside the maximized MDI case, this writes back the copy
                                    // taken before default processing, so the client rectangle
                                    // base computed is replaced by the original proposed
                                    // rectangle.
                                    Marshal.StructureToPtr( ncCalcSizeParams, m.LParam, false );

                                    return;
                                }

                                break;
                            }

                            // Reached only for the Standard display style, which gets the default
                            // processing at the end of WndProc.
                            break;

                        case NativeWindowMethods.WM_NCHITTEST:
                            {
                                // Default processing runs first. Then the manager's
                                // LastNCHitTestCode is read and reset to 0, so a stored code is
                                // used for one message only; 0 means no code was stored, and
                                // base's result stands.
                                base.WndProc( ref m );

                                int hitTestCodeResult = this.toolbarsManager.LastNCHitTestCode;
                                this.toolbarsManager.LastNCHitTestCode = 0;

                                if ( this.toolbarsManager.currentFormDisplayStyle == FormDisplayStyle.Standard
                                  || hitTestCodeResult == 0
                                  || this.toolbarsManager.IsTabbedMdiChild )
                                    return;

                                System.Windows.Forms.Form ownerForm = this.toolbarsManager.DockWithinContainer as Form;

                                if (ownerForm == null)
                                    return;

                                m.Result = (IntPtr)hitTestCodeResult;
                            }
                            return;

					    case NativeWindowMethods.WM_NCPAINT:

                            // Non-client painting is suppressed for tabbed MDI children and
                            // rounded forms unless minimized; a minimized form keeps default
                            // painting.
                            if ( ( this.toolbarsManager.IsTabbedMdiChild || this.toolbarsManager.IsFormRounded )
                              && NativeWindowMethods.GetWindowState( this.form ) != FormWindowState.Minimized )
                            {
                                m.Result = IntPtr.Zero;
                                return;
                            }

						    break;

					    case NativeWindowMethods.WM_NCACTIVATE:

                            // A nonzero WParam means the window is becoming active. Unless the
                            // form is minimized, default processing runs with WS_VISIBLE removed
                            // from the style.
                            this.toolbarsManager.IsApplicationActive = m.WParam != IntPtr.Zero;

                            if ( this.form.WindowState != FormWindowState.Minimized )
                            {
                                this.CallWndProcBaseWithoutBits( ref m, WS_VISIBLE );
                                return;
                            }

						    break;

					    case NativeWindowMethods.WM_NCLBUTTONDOWN:
                        case WM_POPUPSYSTEMMENU:

                            // Non-client left clicks and system menu popups go to default
                            // processing without the caption style, except while the form is
                            // minimized.
                            if ( NativeWindowMethods.GetWindowState( this.form ) != FormWindowState.Minimized )
                            {
                                this.CallWndProcBaseWithoutCaption( ref m );
                                return;
                            }

						    break;

                        case WM_NCLBUTTONDBLCLK:

                            // a double click on the caption of a fixed form is processed as a single click
                            if ( m.WParam.ToInt32() == NativeWindowMethods.HTCAPTION
                              && this.toolbarsManager.currentFormDisplayStyle == FormDisplayStyle.RoundedFixed )
                            {
                                m.Msg = NativeWindowMethods.WM_NCLBUTTONDOWN;
                            }

                            break;

                        case WM_NCRBUTTONUP:

                            // Default processing runs first, then a right click on the caption
                            // opens the caption system menu at the click point. The menu opens
                            // only when the ribbon caption area is visible and that menu exists;
                            // the LParam of non-client mouse messages holds screen coordinates.
                            base.WndProc(ref m);

                            if (m.WParam.ToInt32() == NativeWindowMethods.HTCAPTION &&
                                this.toolbarsManager.Ribbon.IsCaptionAreaVisible &&
                                this.toolbarsManager.CaptionSystemMenu != null)
							{
								Point location = ToolbarsManagerUtilities.PointFromLParam( m.LParam );
                                SystemMenuTool systemMenu = this.toolbarsManager.CaptionSystemMenu;
								systemMenu.DropDown( this.toolbarsManager.Ribbon.RibbonContainer, location, Rectangle.Empty, DropDownPosition.BelowExclusionRect, false, true, this.toolbarsManager.RightAlignedMenusResolved, true, null );
							}
							return;

                        case WM_NCUAHDRAWCAPTION:
                        case WM_NCUAHDRAWFRAME:

                            // Both messages are swallowed: the result is zero and default
                            // processing never runs.
                            m.Result = IntPtr.Zero;
                            return;

                        case WM_SYSCOMMAND:
                            {
                                // The low four bits of a WM_SYSCOMMAND WParam are masked off, so
                                // 0xF093 becomes 0xF090 (SC_MOUSEMENU). The menu commands are
                                // swallowed only when ShowSystemMenu(false) returns true;
                                // otherwise they go to default processing.
                                int command = m.WParam.ToInt32() & 0xFFF0;

                                if ( ( command == SC_KEYMENU || command == SC_MOUSEMENU )
                                  && this.toolbarsManager.ShowSystemMenu( false ) )
                                {
                                    m.Result = IntPtr.Zero;
                                    return;
                                }
                            }

                            break;

                        case WM_INITMENUPOPUP:
                        case WM_UNINITMENUPOPUP:
                            {
                                // The flags come from the high word of LParam: 0x20000000 gives
                                // 0x2000. Only the two tested values are processed without the
                                // caption style.
                                int menuFlags = ( m.LParam.ToInt32() >> 16 ) & 0xFFFF;

                                if ( menuFlags == 0x2000 || menuFlags == 0x1000 )
                                {
                                    this.CallWndProcBaseWithoutCaption( ref m );
                                    return;
                                }
                            }

                            break;

                        case WM_MDIACTIVATE:

                            // This applies when a tabbed MDI child is the window being activated,
                            // which is when LParam equals its own handle.
                            if ( this.toolbarsManager.IsTabbedMdiChild && m.LParam == m.HWnd )
                            {
                                this.CallWndProcBaseWithoutCaption( ref m );
                                return;
                            }

                            break;

                        case NativeWindowMethods.WM_ENTERSIZEMOVE:

                            // isInResize stays true for the modal move or size loop between
                            // WM_ENTERSIZEMOVE and WM_EXITSIZEMOVE, and the dock areas' entered
                            // elements are refreshed at both ends.
                            this.toolbarsManager.isInResize = true;
				            this.toolbarsManager.RefreshEnteredElementsOnDockAreas();

						    break;

					    case NativeWindowMethods.WM_EXITSIZEMOVE:

                            this.toolbarsManager.isInResize = false;
				            this.toolbarsManager.RefreshEnteredElementsOnDockAreas();

                            break;

                        case WM_PRINT:

                            // When not minimized, the non-client flag is cleared so default
                            // printing skips the frame: LParam 0x16 becomes 0x14.
                            if ( ( m.LParam.ToInt32() & PRF_NONCLIENT ) == PRF_NONCLIENT
                              && this.form.WindowState != FormWindowState.Minimized )
                            {
                                m.LParam = new IntPtr( m.LParam.ToInt32() & ~PRF_NONCLIENT );
                            }

                            break;
					}
				}

				// This single default call serves every case that breaks, every unhandled message
				// and every message while inactive.
				base.WndProc( ref m );
			}

            #endregion // WndProc

			/// <summary>
			/// Reads the window style, clears the excluded bits, runs default processing and then
			/// writes the saved style back. The style is set only when a bit was actually present.
			/// Removing WS_CAPTION (0x00C00000) from 0x16CF0000 gives 0x160F0000 for the duration
			/// of the call.
			/// </summary>
			private void CallWndProcBaseWithoutBits( ref Message m, int excludedBits )
			{
				int styleBits = NativeWindowMethods.GetWindowLongApi( m.HWnd, NativeWindowMethods.GWL_STYLE);
				int newStyleBits = styleBits & ~excludedBits;
				// Only set the new bits if we need to
				if ( newStyleBits != styleBits ) 
					NativeWindowMethods.SetWindowLongApi(m.HWnd,NativeWindowMethods.GWL_STYLE,newStyleBits);
				base.WndProc(ref m);
				// Restore previous bits if we need to
				if ( newStyleBits != styleBits ) 
					NativeWindowMethods.SetWindowLongApi(m.HWnd,NativeWindowMethods.GWL_STYLE,styleBits);
			}

			private void CallWndProcBaseWithoutCaption( ref Message m )
			{
				this.CallWndProcBaseWithoutBits(ref m, NativeWindowMethods.WS_CAPTION);
			}

            /// <summary>
            /// Adds up the widths of visible Left-docked and Right-docked children into two
            /// separate totals, and likewise the heights of Top and Bottom. Each dimension takes
            /// the larger total plus the border width, and the width is then raised to the ribbon's
            /// minimum caption width. For example, left 200, right 150, top 130, bottom 25 and
            /// border 4 give 204x134; a caption minimum of 250 makes it 250x134. Fill and undocked
            /// children are ignored.
            /// </summary>
            private Size CalculateMinSize()
            {
                Size widestSides = new Size();
                Size sidesLength = new Size();

                Control.ControlCollection controls = this.form.Controls;
                int controlsCount = controls.Count;

                // Go through all the controls and figure up the docked controls in order to decide 
                // the min size of the form.
                for (int i = 0; i < controlsCount; i++)
                {
                    Control control = controls[i];

                    if (control.Visible == false)
                        continue;

                    DockStyle dock = control.Dock;

                    switch (dock)
                    {
                        case DockStyle.Left:
                            widestSides.Width += control.Size.Width;
                            break;

                        case DockStyle.Right:
                            sidesLength.Width += control.Size.Width;
                            break;

                        case DockStyle.Top:
                            widestSides.Height += control.Size.Height;
                            break;

                        case DockStyle.Bottom:
                            sidesLength.Height += control.Size.Height;
                            break;
                    }
                }

                Size minSize = new Size();

                int borderWidth = this.toolbarsManager.RoundedFormBorderWidth;

                minSize.Width = Math.Max(widestSides.Width, sidesLength.Width) + borderWidth;
                minSize.Height = Math.Max(widestSides.Height, sidesLength.Height) + borderWidth;

                int minCaptionAreaWidth = this.toolbarsManager.Ribbon.Metrics.MinimumCaptionAreaWidth;
                minSize.Width = Math.Max(minSize.Width, minCaptionAreaWidth);

                return minSize;
            }

            /// <summary>
            /// AdjustWindowRectEx grows a client-sized rectangle at the origin into a window
            /// rectangle, using the form's current style, extended style and menu, and the growth
            /// is returned. A client of 784x561 that becomes 800x600 yields 16x39. A
            /// SecurityException yields Size.Empty, so callers subtract nothing.
            /// </summary>
            private Size GetNonClientSize(Size clentSize)
            {
                // Create a dummy RECT structure with the client size in it
                //
                NativeWindowMethods.RECT rect = new NativeWindowMethods.RECT( 0, 0, clentSize.Width, clentSize.Height );

                try
                {
                    // Get the window bits as an integer
                    //
                    int windowBits   = NativeWindowMethods.GetWindowLongApi( this.form.Handle, NativeWindowMethods.GWL_STYLE   );
                    int windowExBits = NativeWindowMethods.GetWindowLongApi( this.form.Handle, NativeWindowMethods.GWL_EXSTYLE );

                    // Call our helper method to adjust the rect appropriately.
                    //
                    NativeWindowMethods.AdjustWindowRectExApi( ref rect, windowBits, this.FormHasMenu, windowExBits );
                }
                catch ( System.Security.SecurityException )
                {
                    return Size.Empty;
                }

                Size adjustedSize = rect.Rect.Size;

                return new Size( adjustedSize.Width - clentSize.Width, adjustedSize.Height - clentSize.Height );
            }

            /// <summary>
            /// When the form lost its handle while neither the form nor the manager is disposed,
            /// this marks that a handle must be assigned again and asks the manager to reinstall
            /// its hook before base processing.
            /// </summary>
            protected override void OnHandleChange( )
            {
                if ( !this.form.IsHandleCreated && !this.form.IsDisposed && !this.toolbarsManager.IsDisposed )
                {
                    this.assignHandleNeeded = true;
                    this.toolbarsManager.InstallHook( );
                }

                base.OnHandleChange( );
            }

            /// <summary>
            /// True only when the form is sited and its site reports design mode.
            /// </summary>
            private bool DesignMode
            {
                get
                {                    
                    ISite site = this.form.Site;
                    return site != null && site.DesignMode;
                }
            }

            /// <summary>
            /// The designer instantiates the base class of the form being designed, so at design
            /// time the instance's own type stands where the base type stands at runtime.
            /// </summary>
            private Type FormBaseType
            {
                get
                {
                    ISite site = this.form.Site;
                    Type type = this.form.GetType();

                    if (site != null && site.DesignMode)
                        return type;

                    return type.BaseType;
                }
            }

            /// <summary>
            /// Determines if the non-client area of the form could have menus docked to it.
            /// </summary>
            private bool FormHasMenu
            {
                get
                {
                    // Forms that are not top level report no menu, so GetNonClientSize passes
                    // false to AdjustWindowRectEx for them. A top-level form's menu counts only
                    // when it has at least one item.
                    if (this.form.TopLevel == false)
                        return false;

                    Menu menu = this.form.Menu;

                    return menu != null && menu.MenuItems.Count > 0;
                }
            }

            private bool IsDesignerLoading 
            {
                get
                {
                    ISite site = this.form.Site;
                    
                    if ( site == null )
                        return false;

                    // A missing site or a missing designer host both count as not loading.
                    IDesignerHost host = (IDesignerHost)site.GetService( typeof( IDesignerHost ) );

                    if ( host == null )
                        return false;

                    return host.Loading;
                }
            }

            private bool IsManagerDefinedOnBaseForm
            {
                get
                {
                    // Compares the base type the manager stored for its container with
                    // FormBaseType, so the result switches meaning between design time and runtime
                    // exactly as FormBaseType does.
                    return this.toolbarsManager.dockWithinContainerBaseType != this.FormBaseType;
                }
            }

            public bool ShouldFixSizeOnNextWindowPosChanging
            {
                get
                {
                    // Each read consumes at most one counter. With both counters at 1, the first
                    // read returns true, the second returns true only if the form's
                    // autoScaleBaseSize is non-empty, and later reads return false.
                    if ( this.correctFormSizeInWindowPosChangingCount > 0 )
                    {
                        this.correctFormSizeInWindowPosChangingCount--;
                        return true;
                    }

                    if (this.performAutoScaleBaseSizeCheckCount > 0)
                    {
                        this.performAutoScaleBaseSizeCheckCount--;

                        try
                        {
                            // Reads Form's non-public autoScaleBaseSize through reflection. Any
                            // failure, including a null FieldInfo, is swallowed and gives false.
                            FieldInfo fieldInfo = typeof(Form).GetField("autoScaleBaseSize", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);

                            if (((Size)fieldInfo.GetValue(this.form)).IsEmpty == false)
                                return true;
                        }
                        catch
                        {
                        }
                    }

                    return false;
                }
            }
        }

        #endregion // FormSubClasser

        #region NotifyIconOwnerForm

        /// <summary>
        /// Private class used to create an owner form for the context menu for the <see cref="NotifyIconInfo"/>.
        /// </summary>
        /// <remarks>This is needed because we don't want to change the Owner of the associated popup menu and
        /// we need to react the close up of the popup menu.</remarks>
        private class NotifyIconOwnerForm : Form
        {
            /// <summary>
            /// The popup tool whose closing up closes this form.
            /// </summary>
            private PopupToolBase tool;
            
            #region Constructor
            internal NotifyIconOwnerForm(PopupToolBase tool)
            {
                this.tool = tool;
                // The handler removes itself before closing the form, so a single close-up closes
                // the form once and leaves no subscription on the tool.
                this.tool.AfterToolCloseup += new ToolDropdownEventHandler(OnToolCloseUp);
            }

            #endregion //Constructor

            #region Methods
            #region Private Methods

            private void OnToolCloseUp(object sender, Infragistics.Win.UltraWinToolbars.ToolDropdownEventArgs e)
            {
                this.tool.AfterToolCloseup -= new ToolDropdownEventHandler(OnToolCloseUp);
                this.Close();
            }
            #endregion //Private Methods
            #endregion //Methods
        }
        #endregion NotifyIconOwnerForm

        #region ToolProvider Class

        /// <summary>
        /// Internal provider class to initialize the build-in Infragistics controls
        /// </summary>
		private partial class ToolProvider : IToolProvider
		{
            #region Constructor

            /// <summary>
            /// Constructor. Initializes the built-in controls when an instance of this class is created
            /// </summary>
			internal ToolProvider()
			{
				// Each call registers one tool type id with a localized display name and a
				// localized instance name, passing false for the last argument. An exception from
				// any call skips the registrations after it.
				try
				{
                    UltraToolbarsManager.RegisterToolType( this, BUTTON_TOOLID              , SR.GetString( "CustomizeToolTypeButton" )                , SR.GetString( "CustomizeToolTypeButtonInstanceName" )                , false );
                    UltraToolbarsManager.RegisterToolType( this, COMBOBOX_TOOLID            , SR.GetString( "CustomizeToolTypeCombobox" )              , SR.GetString( "CustomizeToolTypeComboboxInstanceName" )              , false );
                    UltraToolbarsManager.RegisterToolType( this, CONTROLCONTAINER_TOOLID    , SR.GetString( "CustomizeToolTypeControlContainer" )      , SR.GetString( "CustomizeToolTypeControlContainerInstanceName" )      , false );
                    UltraToolbarsManager.RegisterToolType( this, FONTLIST_TOOLID            , SR.GetString( "CustomizeToolTypeFontList" )              , SR.GetString( "CustomizeToolTypeFontListInstanceName" )              , false );
                    UltraToolbarsManager.RegisterToolType( this, LABEL_TOOLID               , SR.GetString( "CustomizeToolTypeLabel" )                 , SR.GetString( "CustomizeToolTypeLabelInstanceName" )                 , false );
                    UltraToolbarsManager.RegisterToolType( this, LIST_TOOLID                , SR.GetString( "CustomizeToolTypeList" )                  , SR.GetString( "CustomizeToolTypeListInstanceName" )                  , false );
                    UltraToolbarsManager.RegisterToolType( this, MDIWINDOWLIST_TOOLID       , SR.GetString( "CustomizeToolTypeMDIWindowList" )         , SR.GetString( "CustomizeToolTypeMDIWindowListInstanceName" )         , false );
                    UltraToolbarsManager.RegisterToolType( this, POPUPCOLORLIST_TOOLID      , SR.GetString( "CustomizeToolTypePopupColorList" )        , SR.GetString( "CustomizeToolTypePopupColorListInstanceName" )        , false );
                    UltraToolbarsManager.RegisterToolType( this, POPUPCONTROLCONTAINER_TOOLID, SR.GetString( "CustomizeToolTypePopupControlContainer" ), SR.GetString( "CustomizeToolTypePopupControlContainerInstanceName" ), false );
                    UltraToolbarsManager.RegisterToolType( this, POPUPMENU_TOOLID           , SR.GetString( "CustomizeToolTypePopupMenu" )             , SR.GetString( "CustomizeToolTypePopupMenuInstanceName" )             , false );
                    UltraToolbarsManager.RegisterToolType( this, STATEBUTTON_TOOLID         , SR.GetString( "CustomizeToolTypeStateButton" )           , SR.GetString( "CustomizeToolTypeStateButtonInstanceName" )           , false );
                    UltraToolbarsManager.RegisterToolType( this, TEXTBOX_TOOLID             , SR.GetString( "CustomizeToolTypeTextbox" )               , SR.GetString( "CustomizeToolTypeTextboxInstanceName" )               , false );
                    UltraToolbarsManager.RegisterToolType( this, TASKPANE_TOOLID            , SR.GetString( "CustomizeToolTypeTaskPane" )              , SR.GetString( "CustomizeToolTypeTaskPaneInstanceName" )              , false );
                    UltraToolbarsManager.RegisterToolType( this, PROGRESSBAR_TOOLID         , SR.GetString( "CustomizeToolTypeProgressBar" )           , SR.GetString( "CustomizeToolTypeProgressBarInstanceName" )           , false );
                    UltraToolbarsManager.RegisterToolType( this, MASKEDEDIT_TOOLID          , SR.GetString( "CustomizeToolTypeMaskedEdit" )            , SR.GetString( "CustomizeToolTypeMaskedEditInstanceName" )            , false );
                    UltraToolbarsManager.RegisterToolType( this, POPUPGALLERY_TOOLID        , SR.GetString( "CustomizeToolTypePopupGallery" )          , SR.GetString( "CustomizeToolTypePopupGalleryInstanceName" )          , false );
				}
				catch( Exception e )
				{
					// Referencing "this" here keeps the class loaded so the built-in
					// tool types are registered before a control is created.
					//
					if (this == null)
						throw e;
				}
			}

            #endregion // Constructor
        }

        #endregion // ToolProvider Class
    }
}
