/*
 * Resolves appearance data for three parts of the ribbon: the caption area, the client area of a
 * tab page, and the strip above the quick access toolbar. Each resolver takes an AppearanceData
 * and a set of requested-property flags by reference. It fills the requested properties in
 * priority order: the application-style role (before or after control settings, as the resolution
 * order says), then the control's own appearance objects, then hard-coded defaults for the current
 * style or form border style. A property is filled only if it is still requested and has not
 * already been set, and its request bit is then cleared, so earlier sources win. The quick access
 * toolbar resolver also calls the caption resolver and blends its colors in when the caption is
 * not drawn as active.
 */
namespace Infragistics.Win.UltraWinToolbars
{
    using Infragistics.Win;
    using Infragistics.Shared;
    using Infragistics.Win.UltraWinTabs;    

    using System.Runtime.Serialization;
    
    using System.Runtime.Serialization.Formatters;
    using System.Windows.Forms;
    using System.Drawing;    
    using Infragistics.Win.UltraWinStatusBar;
    using Infragistics.Win.AppStyling;

    public partial class Ribbon : SubObjectBase, ISerializable, IDeserializationCallback, IKeyTipContainer
    {
        #region Methods

            #region Internal/Private

		#region ResolveCaptionAreaAppearance

		/// <summary>
		/// Fills caption-area appearance. When isActive is true, the Active role state and
		/// CaptionAreaActiveAppearance are applied first. The Normal-state layers then fill
		/// whatever the active layers left unset. After that come fixed alignment and trimming, the
		/// system caption font, and colors chosen by the form border style.
		/// </summary>
		internal void ResolveCaptionAreaAppearance(bool isActive, ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			ResolutionOrderInfo resInfo = StyleUtils.GetResolutionOrder(this.ToolbarsManager);

			// The out parameter replaces the resolution order read on the previous line, so
			// resInfo is the value that goes with this role.
			AppStyling.UIRole ribbonCaptionStyleInfo = StyleUtils.GetRole(this.ToolbarsManager, StyleUtils.Role.RibbonCaptionArea, out resInfo);

			// Inactive callers skip this block entirely. The active appearance is never consulted
			// for them, so only the Normal-state role and CaptionAreaAppearance apply.
			if (isActive)
			{
				if (resInfo.UseStyleBefore && ribbonCaptionStyleInfo != null)
				{
					ribbonCaptionStyleInfo.ResolveAppearance(ref appearance, ref requestedProps, RoleState.Active);
				}

				if (resInfo.UseControlInfo && this.HasCaptionAreaActiveAppearance)
					this.CaptionAreaActiveAppearance.MergeData(ref appearance, ref requestedProps);

				if (resInfo.UseStyleAfter && ribbonCaptionStyleInfo != null)
					ribbonCaptionStyleInfo.ResolveAppearance(ref appearance, ref requestedProps, RoleState.Active);
			}

			// These run for active callers too. Here they only fill properties the active layers
			// did not supply.
			if (resInfo.UseStyleBefore && ribbonCaptionStyleInfo != null)
				ribbonCaptionStyleInfo.ResolveAppearance(ref appearance, ref requestedProps, RoleState.Normal);

			if (resInfo.UseControlInfo && this.HasCaptionAreaAppearance)
				this.CaptionAreaAppearance.MergeData(ref appearance, ref requestedProps);

			if (resInfo.UseStyleAfter && ribbonCaptionStyleInfo != null)
				ribbonCaptionStyleInfo.ResolveAppearance(ref appearance, ref requestedProps, RoleState.Normal);
	

			#region Site Properties
			
			// These are fixed site defaults. Text is centered while VisibleResolved is true and
			// left-aligned otherwise. Vertical alignment is always Middle, and trimming is
			// EllipsisCharacter, used whenever the property is still requested.
			if( (requestedProps & AppearancePropFlags.TextHAlign) != 0)
			{	
				if( this.VisibleResolved )
					appearance.TextHAlign = HAlign.Center;
				else
					appearance.TextHAlign = HAlign.Left;

				// XOR clears the bit because the condition above proved it is set. The property is
				// then no longer requested from later steps.
				requestedProps ^= AppearancePropFlags.TextHAlign;
			}

			if( (requestedProps & AppearancePropFlags.TextVAlign) != 0)
			{
				appearance.TextVAlign = VAlign.Middle;
				requestedProps ^= AppearancePropFlags.TextVAlign;
			}

			if ((requestedProps & AppearancePropFlags.TextTrimming) != 0)
			{
				appearance.TextTrimming = TextTrimming.EllipsisCharacter;
				requestedProps ^= AppearancePropFlags.TextTrimming;
			}
			#endregion //Site Properties


			#region SystemInformation Properties
			// Unset font properties fall back to the system caption font. Each one is copied only
			// when it is still requested and the appearance has no value for it yet. For example,
			// if a role already set FontName, only the size and style flags are taken from
			// CaptionFont.
			System.Drawing.Font systemFont = null;
			systemFont = System.Drawing.SystemFonts.CaptionFont;
			if (systemFont != null)
			{
				// The boolean font traits are converted to DefaultableBoolean True or False below,
				// so a fallback never leaves them at Default.
				if ((requestedProps & AppearancePropFlags.FontSize) > 0 && 
					!appearance.HasPropertyBeenSet(AppearancePropFlags.FontSize))
				{
					appearance.FontData.SizeInPoints = systemFont.SizeInPoints;
					requestedProps &= ~AppearancePropFlags.FontSize;
				}

				if ((requestedProps & AppearancePropFlags.FontName) > 0 && 
					!appearance.HasPropertyBeenSet(AppearancePropFlags.FontName))
				{
					appearance.FontData.Name = systemFont.Name;
					requestedProps &= ~AppearancePropFlags.FontName;
				}

				if ((requestedProps & AppearancePropFlags.FontBold) > 0 && 
					!appearance.HasPropertyBeenSet(AppearancePropFlags.FontBold))
				{
					appearance.FontData.Bold = systemFont.Bold ? DefaultableBoolean.True : DefaultableBoolean.False;
					requestedProps &= ~AppearancePropFlags.FontBold;
				}

				if ((requestedProps & AppearancePropFlags.FontItalic) > 0 && 
					!appearance.HasPropertyBeenSet(AppearancePropFlags.FontItalic))
				{
					appearance.FontData.Italic = systemFont.Italic ? DefaultableBoolean.True : DefaultableBoolean.False;
					requestedProps &= ~AppearancePropFlags.FontItalic;
				}

				if ((requestedProps & AppearancePropFlags.FontUnderline) > 0 && 
					!appearance.HasPropertyBeenSet(AppearancePropFlags.FontUnderline))
				{
					appearance.FontData.Underline = systemFont.Underline ? DefaultableBoolean.True : DefaultableBoolean.False;
					requestedProps &= ~AppearancePropFlags.FontUnderline;
				}

				if ((requestedProps & AppearancePropFlags.FontStrikeout) > 0 && 
					!appearance.HasPropertyBeenSet(AppearancePropFlags.FontStrikeout))
				{
					appearance.FontData.Strikeout = systemFont.Strikeout ? DefaultableBoolean.True : DefaultableBoolean.False;				
					requestedProps &= ~AppearancePropFlags.FontStrikeout;
				}
			}

			#endregion SystemInformation Properties


			#region MS Colors

			// Color defaults depend on the form border style currently in effect. Any border style
			// without a case here adds no color defaults, and those request bits stay set for the
			// caller.
			switch (this.ToolbarsManager.CurrentToolbarFormBorderStyle)
			{
				// Dialog uses the Office2007 color table: a dark-to-light caption gradient drawn
				// as VerticalBump, plus a fore color. When inactive, each of the three colors is
				// blended with the inactive caption color, weighted .6 for the color and .4 for
				// the inactive color.
				case ToolbarFormBorderStyle.Dialog:
						if ((requestedProps & AppearancePropFlags.BackColor) > 0 &&
							!appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
						{
							Color blendedColor = Office2007ColorTable.Colors.RibbonCaptionAreaBackColorGradientDark;

							// Only the inactive state blends. An active caption gets the table
							// color unchanged.
							if (!isActive)
								blendedColor = DrawUtility.CombineRgbColors(blendedColor, .6m, Office2007ColorTable.Colors.RibbonCaptionAreaInactive, .4m);

							appearance.BackColor = blendedColor;
							requestedProps &= ~AppearancePropFlags.BackColor;
						}

						if ((requestedProps & AppearancePropFlags.BackColor2) > 0 &&
							!appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor2))
						{
							Color blendedColor = Office2007ColorTable.Colors.RibbonCaptionAreaBackColorGradientLight;

							if (!isActive)
								blendedColor = DrawUtility.CombineRgbColors(blendedColor, .6m, Office2007ColorTable.Colors.RibbonCaptionAreaInactive, .4m);

							appearance.BackColor2 = blendedColor;
							requestedProps &= ~AppearancePropFlags.BackColor2;
						}

						if ((requestedProps & AppearancePropFlags.BackGradientStyle) > 0 &&
							!appearance.HasPropertyBeenSet(AppearancePropFlags.BackGradientStyle))
						{
							appearance.BackGradientStyle = GradientStyle.VerticalBump;
							requestedProps &= ~AppearancePropFlags.BackGradientStyle;
						}

						if ((requestedProps & AppearancePropFlags.ForeColor) > 0 &&
							!appearance.HasPropertyBeenSet(AppearancePropFlags.ForeColor))
						{
							Color blendedColor = Office2007ColorTable.Colors.RibbonCaptionAreaForeColor;

							if (!isActive)
								blendedColor = DrawUtility.CombineRgbColors(blendedColor, .6m, Office2007ColorTable.Colors.RibbonCaptionAreaInactive, .4m);

							appearance.ForeColor = blendedColor;
							requestedProps &= ~AppearancePropFlags.ForeColor;
						}
						break;
				// XPStyled takes its text color from the window theme, and its back colors from
				// the system active or inactive caption colors. No gradient style is set here, so
				// BackGradientStyle stays requested if nothing earlier supplied it.
				case ToolbarFormBorderStyle.XPStyled:
						if ((requestedProps & AppearancePropFlags.ForeColor) > 0 &&
							!appearance.HasPropertyBeenSet(AppearancePropFlags.ForeColor))
						{
							appearance.ForeColor = isActive ? XPThemes.Window.GetThemeSystemColor(SystemColor.WindowTitleText) : 
								XPThemes.Window.GetThemeSystemColor(SystemColor.WindowTitleTextInactive);

							requestedProps &= ~AppearancePropFlags.ForeColor;
						}

						if ((requestedProps & AppearancePropFlags.BackColor) > 0 &&
							!appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
						{
							appearance.BackColor = isActive ? SystemColors.ActiveCaption : SystemColors.InactiveCaption;
							requestedProps &= ~AppearancePropFlags.BackColor;
						}

						if ((requestedProps & AppearancePropFlags.BackColor2) > 0 &&
							!appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor2))
						{
							appearance.BackColor2 = isActive ? SystemColors.GradientActiveCaption :  SystemColors.GradientInactiveCaption;
							requestedProps &= ~AppearancePropFlags.BackColor2;
						}
					break;
				// ResizableSolid uses the system caption colors for background and text. The two
				// back colors are drawn as a Horizontal gradient.
				case ToolbarFormBorderStyle.ResizableSolid:
					if ((requestedProps & AppearancePropFlags.BackColor) > 0 &&
						!appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
					{
						appearance.BackColor = isActive ? SystemColors.ActiveCaption : SystemColors.InactiveCaption;
						requestedProps &= ~AppearancePropFlags.BackColor;
					}

					if ((requestedProps & AppearancePropFlags.BackColor2) > 0 &&
						!appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor2))
					{
						appearance.BackColor2 = isActive ? SystemColors.GradientActiveCaption : SystemColors.GradientInactiveCaption;
						requestedProps &= ~AppearancePropFlags.BackColor2;
					}

					if ((requestedProps & AppearancePropFlags.BackGradientStyle) > 0 &&
						!appearance.HasPropertyBeenSet(AppearancePropFlags.BackGradientStyle))
					{
						appearance.BackGradientStyle = GradientStyle.Horizontal;
						requestedProps &= ~AppearancePropFlags.BackGradientStyle;
					}

					if ((requestedProps & AppearancePropFlags.ForeColor) > 0 &&
						!appearance.HasPropertyBeenSet(AppearancePropFlags.ForeColor))
					{
						appearance.ForeColor = isActive ? SystemColors.ActiveCaptionText : SystemColors.InactiveCaptionText;
						requestedProps &= ~AppearancePropFlags.ForeColor;
					}
					break;
			}
			#endregion //MS Colors
		}

		#endregion //ResolveCaptionAreaAppearance

		#region ResolveTabClientAreaAppearance

		/// <summary>
		/// This convenience overload passes the selected tab only while a tab page is in view.
		/// Otherwise it passes null, which drops the tab-level and contextual-group settings and
		/// leaves only the ribbon-level settings, the role and the style defaults.
		/// </summary>
		internal void ResolveTabClientAreaAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			RibbonTab tab = this.IsTabPageInView ? this.SelectedTab : null;

			this.ResolveTabClientAreaAppearance(tab, ref appearance, ref requestedProps);
		}

		/// <summary>
		/// Resolves a tab page's client-area appearance from three settings sources: the tab's own
		/// settings, its contextual group's tab settings, and the ribbon's TabSettings. Within each
		/// layer they are merged in that order, so the tab wins over its group and the group wins
		/// over the ribbon.
		/// </summary>
		internal void ResolveTabClientAreaAppearance(RibbonTab tab, ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			// Each source becomes null when absent, either because tab is null or because the Has*
			// check is false. Null sources are then skipped by the null checks below and are never
			// created just to be read.
			RibbonTabSettings tabSettings = tab != null && tab.HasSettings ? tab.Settings : null;
			RibbonTabSettings contextualTabSettings = tab != null && tab.ContextualTabGroup != null && tab.ContextualTabGroup.HasTabSettings
				? tab.ContextualTabGroup.TabSettings : null;
			RibbonTabSettings ribbonTabSettings = this.HasTabSettings ? this.TabSettings : null;

			// Selection is read from the tab provider's state flags rather than from SelectedTab.
			// Only the Selected bit matters here.
			bool isSelected = (this.TabProvider.GetTabItemState(tab) & TabState.Selected) == TabState.Selected;

			// Resolve the ribbon tab page looks here

			// The ribbon's appearance, the the rib's MinimizedPages appearance (if minimized) or tab page appearance if not minimiuzed, current overall theme specificdefaults and finally apply the selected tab appearance if the tab is selected.
			// conditionally look at the tab
			ResolutionOrderInfo resInfo = StyleUtils.GetResolutionOrder(this.ToolbarsManager);
			Infragistics.Win.AppStyling.UIRole tabPageRole = null;

			// A minimized ribbon shows its page as a drop-down, so it resolves against the
			// drop-down page role instead of the normal tab page role.
			if (this.IsMinimized)
				tabPageRole = StyleUtils.GetRole(this.ToolbarsManager, StyleUtils.Role.RibbonTabPageDropDown, out resInfo);
			else
				tabPageRole = StyleUtils.GetRole(this.ToolbarsManager, StyleUtils.Role.RibbonTabPage, out resInfo);

			// A selected tab gets its Selected-state role and SelectedAppearance layers first.
			// Those layers then take priority over the client-area and general appearances that
			// follow.
			if (isSelected)
			{
				if (resInfo.UseStyleBefore && tabPageRole != null)
					tabPageRole.ResolveAppearance(ref appearance, ref requestedProps, RoleState.Selected);

				if (resInfo.UseControlInfo)
				{
					if (null != tabSettings && tabSettings.HasSelectedAppearance)
						tabSettings.SelectedAppearance.MergeData(ref appearance, ref requestedProps);

					if (null != contextualTabSettings && contextualTabSettings.HasSelectedAppearance)
						contextualTabSettings.SelectedAppearance.MergeData(ref appearance, ref requestedProps);

					if (null != ribbonTabSettings && ribbonTabSettings.HasSelectedAppearance)
						ribbonTabSettings.SelectedAppearance.MergeData(ref appearance, ref requestedProps);
				}

				if (resInfo.UseStyleAfter && tabPageRole != null)
					tabPageRole.ResolveAppearance(ref appearance, ref requestedProps, RoleState.Selected);
			}

			// The Normal-state layers run for both selected and unselected tabs. For selected tabs
			// they only fill what the Selected layers left open.
			if (resInfo.UseStyleBefore && tabPageRole != null)
				tabPageRole.ResolveAppearance(ref appearance, ref requestedProps, RoleState.Normal);

			// Client-area appearances from all three sources come before any general Appearance.
			// So a ribbon-level ClientAreaAppearance outranks the tab's own general Appearance.
			if (resInfo.UseControlInfo)
			{
				if (null != tabSettings && tabSettings.HasClientAreaAppearance)
					tabSettings.ClientAreaAppearance.MergeData(ref appearance, ref requestedProps);

				if (null != contextualTabSettings && contextualTabSettings.HasClientAreaAppearance)
					contextualTabSettings.ClientAreaAppearance.MergeData(ref appearance, ref requestedProps);

				if (null != ribbonTabSettings && ribbonTabSettings.HasClientAreaAppearance)
					ribbonTabSettings.ClientAreaAppearance.MergeData(ref appearance, ref requestedProps);

				// General appearances act as the last control-level fallback, again tab first,
				// then group, then ribbon.
				if (null != tabSettings && tabSettings.HasAppearance)
					tabSettings.Appearance.MergeData(ref appearance, ref requestedProps);

				if (null != contextualTabSettings && contextualTabSettings.HasAppearance)
					contextualTabSettings.Appearance.MergeData(ref appearance, ref requestedProps);

				if (null != ribbonTabSettings && ribbonTabSettings.HasAppearance)
					ribbonTabSettings.Appearance.MergeData(ref appearance, ref requestedProps);
			}

			// now everything more specific should come after so do the generic role style
			if (resInfo.UseStyleAfter && tabPageRole != null)
				tabPageRole.ResolveAppearance(ref appearance, ref requestedProps, RoleState.Normal);

			// Specifies whether the draw layer of a control is drawn with an increased/decreased transparency.	
			if ((requestedProps & AppearancePropFlags.ThemedElementAlpha) != 0)
			{
				// This is set only if nothing earlier resolved ThemedElementAlpha.
				appearance.ThemedElementAlpha = Alpha.Transparent;
				requestedProps ^= AppearancePropFlags.ThemedElementAlpha;
			}

			// These are style defaults for whatever is still requested. Styles without a case,
			// such as Office2000, add nothing beyond the ThemedElementAlpha default above.
			switch (this.ToolbarsManager.StyleResolved)
			{
				default:
					break;
				case ToolbarStyle.Office2007:

					// A contextual tab uses the contextual gradient and border colors only while
					// it is selected. An unselected contextual tab, or a null tab, gets the
					// ordinary tab-area colors.
					bool isContextualTabSelected = tab != null && tab.ContextualTabGroup != null && isSelected;

					if ((requestedProps & AppearancePropFlags.BackColor) > 0 &&
						!appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
					{
						if (isContextualTabSelected)
							appearance.BackColor = Office2007ColorTable.Colors.ContextualTabClientAreaGradientDark;
						else
							appearance.BackColor = Office2007ColorTable.Colors.RibbonTabAreaBackColorGradientDark;

						requestedProps &= ~AppearancePropFlags.BackColor;
					}

					if ((requestedProps & AppearancePropFlags.BackColor2) > 0 &&
						!appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor2))
					{
						if (isContextualTabSelected)
							appearance.BackColor2 = Office2007ColorTable.Colors.ContextualTabClientAreaGradientLight;
						else
							appearance.BackColor2 = Office2007ColorTable.Colors.RibbonTabAreaBackColorGradientLight;

						requestedProps &= ~AppearancePropFlags.BackColor2;
					}

					if ((requestedProps & AppearancePropFlags.BackGradientStyle) != 0 &&
						!appearance.HasPropertyBeenSet(AppearancePropFlags.BackGradientStyle))
					{
						appearance.BackGradientStyle = GradientStyle.VerticalBump;
						requestedProps &= ~AppearancePropFlags.BackGradientStyle;
					}

					if ((requestedProps & AppearancePropFlags.BorderColor) == AppearancePropFlags.BorderColor &&
						!appearance.HasPropertyBeenSet(AppearancePropFlags.BorderColor))
					{
						if (isContextualTabSelected)
							appearance.BorderColor = Office2007ColorTable.Colors.ContextualTabSelectedBorderColor;
						else
							appearance.BorderColor = Office2007ColorTable.Colors.TabBorderColor;

						requestedProps &= ~AppearancePropFlags.BorderColor;
					}
					break;
				// Office2003 and VisualStudio2005 pass the light and dark toolbar gradient colors
				// to the tab helper, together with the resolved tab orientation. Back colors and
				// gradient handling are left to that helper. Only the border color is decided here
				// afterward.
				case ToolbarStyle.Office2003:
				case ToolbarStyle.VisualStudio2005:
					Color color1 = this.MSColors.ToolbarGradientLight;
					Color color2 = this.MSColors.ToolbarGradientDark;

					RibbonTab.AdjustAppearancePropertiesForTabOrientation(this.TabManager.TabOrientationResolved, color1, color2, ref appearance, ref requestedProps);

					// The border is filled after the helper runs, so it is set only if neither the
					// earlier layers nor the helper supplied it.
					if ((requestedProps & AppearancePropFlags.BorderColor) == AppearancePropFlags.BorderColor &&
						!appearance.HasPropertyBeenSet(AppearancePropFlags.BorderColor))
					{
						if (this.ToolbarsManager.StyleResolved == ToolbarStyle.VisualStudio2005)
							appearance.BorderColor = this.MSColors.PopupMenuBorder;
						else
							appearance.BorderColor = this.MSColors.ToolBorder;

						requestedProps &= ~AppearancePropFlags.BorderColor;
					}
					break;
			}
		}

		#endregion //ResolveTabClientAreaAppearance

		#region ResolveQatTopAreaAppearance

        /// <summary>
        /// Resolves the area above the quick access toolbar. The role layer comes first, then the
        /// toolbar settings' TopArea appearance and the role again, then style defaults. Last comes
        /// an optional blend with the caption colors.
        /// </summary>
        internal void ResolveQatTopAreaAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
			ResolutionOrderInfo resInfo = StyleUtils.GetResolutionOrder(this.ToolbarsManager);
			// This GetRole call has no out parameter, so the resolution order comes only from
			// GetResolutionOrder on the line above.
			Infragistics.Win.AppStyling.UIRole qatTopAreaRole = StyleUtils.GetRole(this.ToolbarsManager, StyleUtils.Role.QuickAccessToolbarTop);

			if (resInfo.UseStyleBefore && qatTopAreaRole != null)
				qatTopAreaRole.ResolveAppearance(ref appearance, ref requestedProps, RoleState.Normal);

			// Control-level data comes from a single appearance inside
			// QuickAccessToolbar.Settings, selected by the TopArea id.
			if (resInfo.UseControlInfo)
				this.QuickAccessToolbar.Settings.MergeAppearance(QuickAccessToolbarSettings.AppearanceIds.TopArea, ref appearance, ref requestedProps);

			if (resInfo.UseStyleAfter && qatTopAreaRole != null)
				qatTopAreaRole.ResolveAppearance(ref appearance, ref requestedProps, RoleState.Normal);

			// Office2007 supplies a VerticalBump gradient and two border colors. Office2003 and
			// VisualStudio2005 supply a Vertical toolbar gradient. Office2000 and OfficeXP supply
			// a flat back color. Other styles add no defaults.
			switch (this.ToolbarsManager.StyleResolved)
            {
				case ToolbarStyle.Office2007:
                    if ((requestedProps & AppearancePropFlags.BackColor) > 0 &&
                        !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
                    {
                        appearance.BackColor = Office2007ColorTable.Colors.RibbonQATTopBackColorGradientDark;
                        requestedProps &= ~AppearancePropFlags.BackColor;
                    }

                    if ((requestedProps & AppearancePropFlags.BackColor2) > 0 &&
                        !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor2))
                    {
                        appearance.BackColor2 = Office2007ColorTable.Colors.RibbonQATTopBackColorGradientLight;
                        requestedProps &= ~AppearancePropFlags.BackColor2;
                    }

                    if ((requestedProps & AppearancePropFlags.BackGradientStyle) > 0 &&
                        !appearance.HasPropertyBeenSet(AppearancePropFlags.BackGradientStyle))
                    {
                        appearance.BackGradientStyle = GradientStyle.VerticalBump;
                        requestedProps &= ~AppearancePropFlags.BackGradientStyle;
                    }

                    if ((requestedProps & AppearancePropFlags.BorderColor) > 0 &&
                        !appearance.HasPropertyBeenSet(AppearancePropFlags.BorderColor))
                    {
                        appearance.BorderColor = Office2007ColorTable.Colors.RibbonQATBorderColor;
                        requestedProps &= ~AppearancePropFlags.BorderColor;
                    }

					// Resolve the bottom or right border of the qat client area
					if ((requestedProps & AppearancePropFlags.BorderColor2) != 0 &&
						!appearance.HasPropertyBeenSet(AppearancePropFlags.BorderColor2))
					{
						// BorderColor2 is used for the lower border. It is filled independently of
						// BorderColor, so a caller can override either one alone.
						appearance.BorderColor2 = Office2007ColorTable.Colors.RibbonQATLowerBorderColor;
						requestedProps &= ~AppearancePropFlags.BorderColor2;
					}
					break;
                // Both styles share the toolbar gradient, light into dark. They differ only in the
                // border color picked below.
                case ToolbarStyle.Office2003:
                case ToolbarStyle.VisualStudio2005:
                    if ((requestedProps & AppearancePropFlags.BackColor) > 0 &&
                        !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
                    {
                        appearance.BackColor = this.MSColors.ToolbarGradientLight;
                        requestedProps &= ~AppearancePropFlags.BackColor;
                    }

                    if ((requestedProps & AppearancePropFlags.BackColor2) > 0 &&
                        !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor2))
                    {
                        appearance.BackColor2 = this.MSColors.ToolbarGradientDark;
                        requestedProps &= ~AppearancePropFlags.BackColor2;
                    }

                    if ((requestedProps & AppearancePropFlags.BackGradientStyle) > 0 &&
                        !appearance.HasPropertyBeenSet(AppearancePropFlags.BackGradientStyle))
                    {
                        appearance.BackGradientStyle = GradientStyle.Vertical;
                        requestedProps &= ~AppearancePropFlags.BackGradientStyle;
                    }

                    if ((requestedProps & AppearancePropFlags.BorderColor) > 0 &&
                        !appearance.HasPropertyBeenSet(AppearancePropFlags.BorderColor))
                    {
                        // Office2003 reuses the dark gradient color as the border.
                        // VisualStudio2005 uses the popup menu border color instead.
                        Color borderColor = 
							this.ToolbarsManager.StyleResolved == ToolbarStyle.Office2003 ? 
							this.MSColors.ToolbarGradientDark :
							this.MSColors.PopupMenuBorder;

                        appearance.BorderColor = borderColor;
                        requestedProps &= ~AppearancePropFlags.BorderColor;
                    }
                    break;
                case ToolbarStyle.Office2000:
                case ToolbarStyle.OfficeXP:
                    // OfficeXP lightens the manager's default back color, while Office2000 uses it
                    // unchanged. The same color serves as background and border.
                    Color toolbarColor = this.ToolbarsManager.StyleResolved == ToolbarStyle.OfficeXP ?
                        UltraToolbarsManager.LightenColor(this.ToolbarsManager.DefaultBackColor) : this.ToolbarsManager.DefaultBackColor;

                    if ((requestedProps & AppearancePropFlags.BackColor) > 0 &&
                        !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
                    {
                        appearance.BackColor = toolbarColor;
                        requestedProps &= ~AppearancePropFlags.BackColor;
                    }

                    if ((requestedProps & AppearancePropFlags.BorderColor3DBase) > 0 &&
                        !appearance.HasPropertyBeenSet(AppearancePropFlags.BorderColor))
                    {
                        appearance.BorderColor = toolbarColor;
                        requestedProps &= ~AppearancePropFlags.BorderColor3DBase;
                    }
                    break;
            }

			// If the ribbon is inactive and we are not drawing the caption as active, we should blend in the 
			// colors for the caption area. This mimics how the ribbon really gradates with its caption area.
			if ( this.DrawCaptionAsActive == false )
			{
				// The caption colors are resolved into a fresh scratch appearance, so the caption
				// resolver cannot clear bits in, or overwrite, the caller's appearance and request
				// flags.
				AppearanceData captionAppearance = new AppearanceData( );
				// Only the four colors blended below are requested from the caption resolver.
				AppearancePropFlags captionRequestedProps = AppearancePropFlags.BackColor | AppearancePropFlags.BackColor2 | AppearancePropFlags.BorderColor | AppearancePropFlags.BorderColor2;
				this.ResolveCaptionAreaAppearance( ref captionAppearance, ref captionRequestedProps );

				// Each color is blended only if the caption resolution actually set it. The blend
				// weights this area's current value .6 and the caption color .4. Colors the
				// caption did not supply stay as resolved above.
				if ( captionAppearance.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
					appearance.BackColor = DrawUtility.CombineRgbColors( appearance.BackColor, .6m, captionAppearance.BackColor, .4m );

				if ( captionAppearance.HasPropertyBeenSet( AppearancePropFlags.BackColor2 ) )
					appearance.BackColor2 = DrawUtility.CombineRgbColors( appearance.BackColor2, .6m, captionAppearance.BackColor2, .4m );

				if ( captionAppearance.HasPropertyBeenSet( AppearancePropFlags.BorderColor ) )
					appearance.BorderColor = DrawUtility.CombineRgbColors( appearance.BorderColor, .6m, captionAppearance.BorderColor, .4m );

				if ( captionAppearance.HasPropertyBeenSet( AppearancePropFlags.BorderColor2 ) )
					appearance.BorderColor2 = DrawUtility.CombineRgbColors( appearance.BorderColor2, .6m, captionAppearance.BorderColor2, .4m );
			}
		}

		#endregion //ResolveQatTopAreaAppearance
      


            #endregion //Internal/Private

        #endregion //Methods
    }
}
