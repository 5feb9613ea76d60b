/*
 * Resolves the appearance of day view parts (all-day events and their area, hour and minute
 * labels, the time zone label, day headers and owner headers) and holds internal state for column
 * and group scrolling and for the heading height. Each Resolve method takes an AppearanceData and
 * a mask of requested properties by reference. It merges appearance sources in a fixed order,
 * generally the item first, then the calendar look, then the control Appearance. Between merges it
 * fills still-requested, unset properties with defaults chosen by ViewStyle and grouping style,
 * and clears each flag once a value is set so later sources are not asked for it. The scroll
 * position setters clamp the value, map it to a date and owner for BeforeScroll and AfterScroll,
 * end any in-place edit and repaint the control element. HeadingAreaHeight splits the control's
 * inner height between the headers and the time slot matrix so that the matrix shows whole slots.
 */
namespace Infragistics.Win.UltraWinSchedule
{
    using Infragistics.Win.UltraWinSchedule.DayView;
    using Infragistics.Shared;
    using Infragistics.Win;
    using System;
    using System.Drawing;
    using System.ComponentModel.Design;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using System.Drawing.Drawing2D;

    #region UltraDayView Class

    public partial class UltraDayView : UltraScheduleControlBase, Infragistics.Shared.IUltraLicensedComponent, ISelectionManager, ISilentTextBoxOwner, IEmbeddableEditorOwner
    {
        #region Properties

        #region Internal

        /// <summary>
        /// Builds the appearance of one all-day event, which may be an Appointment or a Holiday;
        /// any other object gets only the shared defaults and the control Appearance at the end.
        /// includeEditAppearance lets the caller add EditAppearance for an appointment being edited
        /// in place. Sources are merged from most to least specific, and each default is set only
        /// when its flag is still requested and the property is unset.
        /// </summary>
        internal void ResolveAllDayEventAppearance(object allDayEvent, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, bool includeEditAppearance)
        {
            if (allDayEvent is Appointment)
            {
                IEditableActivity act = allDayEvent as IEditableActivity;
                IEmbeddableEditorOwner owner = this;
                // Edit state is asked for through the IEmbeddableEditorOwner interface this
                // control implements; it also picks the selected back color below.
                bool editing = owner.IsActivityInEditMode(act);

                if (includeEditAppearance)
                {
                    // EditAppearance goes first, ahead of the selection appearance, and only when
                    // the caller asked for it and the appointment is in edit mode.
                    if (editing && this.HasEditAppearance)
                        this.EditAppearance.MergeData(ref appearance, ref requestedProps);
                }

                if (((Appointment)allDayEvent).Selected)
                {
                    if (this.CalendarLook.HasSelectedAppointmentAppearance)
                        this.CalendarLook.SelectedAppointmentAppearance.MergeData(ref appearance, ref requestedProps);

                    // A selected appointment whose SelectedAppointmentAppearance gave no back
                    // color gets a fixed one. While editing it is SystemColors.Window. Otherwise
                    // it is Control under Office2003 or VisualStudio2005, and White for other
                    // styles.
                    if ((requestedProps & AppearancePropFlags.BackColor) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
                    {
                        if (!editing)
                        {

                            if (this.CalendarLook.ViewStyle == ViewStyle.Office2003 ||
                                this.CalendarLook.ViewStyle == ViewStyle.VisualStudio2005)
                            {
                                appearance.BackColor = SystemColors.Control;
                            }
                            else
                            {
                                appearance.BackColor = Color.White;
                            }
                        }
                        else
                        {
                            appearance.BackColor = SystemColors.Window;
                        }

                        // Clearing the flag keeps the appointment, all-day event and appointment
                        // appearances below from replacing the selection color.
                        requestedProps &= ~AppearancePropFlags.BackColor;
                    }
                }

                // The appointment's own Appearance comes before the calendar look's
                // AllDayEventAppearance, which comes before the general AppointmentAppearance.
                if (((Appointment)allDayEvent).HasAppearance)
                    ((Appointment)allDayEvent).Appearance.MergeData(ref appearance, ref requestedProps);

                if (this.CalendarLook.HasAllDayEventAppearance)
                    this.CalendarLook.AllDayEventAppearance.MergeData(ref appearance, ref requestedProps);

                if (this.CalendarLook.HasAppointmentAppearance)
                    this.CalendarLook.AppointmentAppearance.MergeData(ref appearance, ref requestedProps);
            }
            else if (allDayEvent is Holiday)
            {
                // Holidays follow the same selection rule as appointments but have no edit state,
                // so the fallback back color depends only on the view style.
                if (((Holiday)allDayEvent).Selected)
                {
                    if (this.CalendarLook.HasSelectedHolidayAppearance)
                        this.CalendarLook.SelectedHolidayAppearance.MergeData(ref appearance, ref requestedProps);

                    if ((requestedProps & AppearancePropFlags.BackColor) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
                    {
                        if (this.CalendarLook.ViewStyle == ViewStyle.Office2003 ||
                            this.CalendarLook.ViewStyle == ViewStyle.VisualStudio2005)
                        {
                            appearance.BackColor = SystemColors.Control;
                        }
                        else
                        {
                            appearance.BackColor = Color.White;
                        }

                        requestedProps &= ~AppearancePropFlags.BackColor;
                    }
                }

                // The holiday's own Appearance comes before the calendar look's HolidayAppearance.
                if (((Holiday)allDayEvent).HasAppearance)
                    ((Holiday)allDayEvent).Appearance.MergeData(ref appearance, ref requestedProps);

                if (this.CalendarLook.HasHolidayAppearance)
                    this.CalendarLook.HolidayAppearance.MergeData(ref appearance, ref requestedProps);
            }

            /*
             * Apply default formatting attributes:
             * 
             * 1)  BackColor
             * 2)  BorderColor
             * 3)  ForeColor
             * 4)  FontData.Name
             * 5)  FontData.SizeInPoints
             * 6)  TextHAlign
             * 7)  TextVAlign
             * 8)  BackColorAlpha
             * 9)  ForegroundAlpha
             */

            if ((requestedProps & AppearancePropFlags.BackColor) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
            {
                // Unselected default: Office2003 and VisualStudio2005 get White here, while a
                // selected item under those styles got Control above; other styles get the
                // reverse.
                if ( CalendarLook.ViewStyle == ViewStyle.Office2003 || CalendarLook.ViewStyle == ViewStyle.VisualStudio2005 )
                {
                	appearance.BackColor = Color.White;
                }
                else
                {
                	appearance.BackColor = SystemColors.Control;
                }
                requestedProps &= ~AppearancePropFlags.BackColor;
            }
            
            if ((requestedProps & AppearancePropFlags.BorderColor) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.BorderColor))
            {
                appearance.BorderColor = SystemColors.WindowFrame;
                requestedProps &= ~AppearancePropFlags.BorderColor;
            }

            // Text alignment defaults are set before the control Appearance is merged, so with
            // their flags cleared the control Appearance cannot supply them. ForeColor, font and
            // alpha below are set after it and can still come from it.
            if ((requestedProps & AppearancePropFlags.TextHAlign) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.TextHAlign))
            {
                appearance.TextHAlign = Infragistics.Win.HAlign.Center;
				requestedProps &= ~AppearancePropFlags.TextHAlign;
			}

			if ((requestedProps & AppearancePropFlags.TextVAlign) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.TextVAlign))
			{
				appearance.TextVAlign = Infragistics.Win.VAlign.Middle;
				requestedProps &= ~AppearancePropFlags.TextVAlign;
			}
                
            if (this.HasAppearance)
                this.Appearance.MergeData(ref appearance, ref requestedProps);

            if ((requestedProps & AppearancePropFlags.ForeColor) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.ForeColor))
            {
                appearance.ForeColor = SystemColors.WindowText;
                requestedProps &= ~AppearancePropFlags.ForeColor;
            }

            // Font name and size default to constants on AllDayEventUIElement.
            if ((requestedProps & AppearancePropFlags.FontName) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.FontName))
            {
                appearance.FontData.Name = AllDayEventUIElement.FONT_NAME;
                requestedProps &= ~AppearancePropFlags.FontName;
            }

            if ((requestedProps & AppearancePropFlags.FontSizeInPoints) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.FontSizeInPoints))
            {
                appearance.FontData.SizeInPoints = AllDayEventUIElement.FONT_SIZE;
                requestedProps &= ~AppearancePropFlags.FontSizeInPoints;
            }

            // Both alphas default to Transparent when nothing above set them.
            if ((requestedProps & AppearancePropFlags.BackColorAlpha) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColorAlpha))
            {
                appearance.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
                requestedProps &= ~AppearancePropFlags.BackColorAlpha;
            }

            if ((requestedProps & AppearancePropFlags.ForegroundAlpha) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.ForegroundAlpha))
            {
                appearance.ForegroundAlpha = Infragistics.Win.Alpha.Transparent;
                requestedProps &= ~AppearancePropFlags.ForegroundAlpha;
            }
        }

        /// <summary>
        /// Builds the appearance of the area that holds all-day events. FontData flags are removed
        /// first, so neither AllDayEventAreaAppearance nor the control Appearance is asked for any
        /// font property.
        /// </summary>
        internal void ResolveAllDayEventAreaAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            bool office2003VS2005 = this.CalendarLook.ViewStyle == ViewStyle.Office2003;
            bool vs2005ViewStyle = this.CalendarLook.ViewStyle == ViewStyle.VisualStudio2005;            

            requestedProps &= ~AppearancePropFlags.FontData;

            if (this.HasAllDayEventAreaAppearance)
                this.AllDayEventAreaAppearance.MergeData(ref appearance, ref requestedProps);

            // The default back color is the toolbox group header color from
            // VisualStudio2005ColorTable under VisualStudio2005, and ControlDark otherwise.
            if ((requestedProps & AppearancePropFlags.BackColor) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
            {
                if ( vs2005ViewStyle )
                    appearance.BackColor = VisualStudio2005ColorTable.Colors.ToolboxGroupHeaderBackColor;
                else
					appearance.BackColor = SystemColors.ControlDark;

                requestedProps &= ~AppearancePropFlags.BackColor;
            }
            if ((requestedProps & AppearancePropFlags.BorderColor) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.BorderColor))
            {                
                // The border is WindowText when the style is Office2003 or VisualStudio2005, and
                // ControlDarkDark otherwise.
                if ( office2003VS2005 || vs2005ViewStyle )
                    appearance.BorderColor = SystemColors.WindowText;
                else
                    appearance.BorderColor = SystemColors.ControlDarkDark;

                requestedProps &= ~AppearancePropFlags.BorderColor;
            }

			// By default the area's back color is transparent and has no gradient.
			if ((requestedProps & AppearancePropFlags.BackColorAlpha) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColorAlpha))
			{
				appearance.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
				requestedProps &= ~AppearancePropFlags.BackColorAlpha;
			}

			if ((requestedProps & AppearancePropFlags.BackGradientStyle) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.BackGradientStyle))
			{
				appearance.BackGradientStyle = Infragistics.Win.GradientStyle.None;
				requestedProps &= ~AppearancePropFlags.BackGradientStyle;
			}

			// BackGradientAlignment is dropped from the request with no value set, so it is never
			// resolved for the area, not even from the control Appearance.
			if ((requestedProps & AppearancePropFlags.BackGradientAlignment) != 0)
				requestedProps &= ~AppearancePropFlags.BackGradientAlignment;

            // The control Appearance comes last and supplies whatever is still requested, such as
            // ForeColor.
            if (this.HasAppearance)
                this.Appearance.MergeData(ref appearance, ref requestedProps);
        }

        /// <summary>
        /// Shorthand that allows the large hour font, leaving the choice to
        /// UseLargeFontOnHourElement.
        /// </summary>
        internal void ResolveHourElementAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            this.ResolveHourElementAppearance(ref appearance, ref requestedProps, true);
        }

        /// <summary>
        /// Builds an hour label's appearance: TimeSlotDescriptorAppearance first, then font
        /// defaults from HourUIElement, then the control Appearance.
        /// </summary>
        internal void ResolveHourElementAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps, bool allowLargeFont)
        {
            if (this.HasTimeSlotDescriptorAppearance)
                this.TimeSlotDescriptorAppearance.MergeData(ref appearance, ref requestedProps);

            // The large font needs both the caller's permission and UseLargeFontOnHourElement;
            // passing false gives the normal font even when that property is true.
            bool useLargeFont = allowLargeFont && this.UseLargeFontOnHourElement;

            HourUIElement.SetFontAppearanceDefaults(useLargeFont, ref appearance, ref requestedProps);

            if (this.HasAppearance)
                this.Appearance.MergeData(ref appearance, ref requestedProps);
        }
        
        /// <summary>
        /// Builds a minute label's appearance like an hour label's, but never with the large font.
        /// </summary>
        internal void ResolveMinuteElementAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            if (this.HasTimeSlotDescriptorAppearance)
            {
                // FontSizeInPoints is masked out for the TimeSlotDescriptorAppearance merge and
                // set back afterwards. A font size given there therefore cannot reach minute
                // labels, and the size is left to SetFontAppearanceDefaults and the control
                // Appearance.
                requestedProps &= ~AppearancePropFlags.FontSizeInPoints;
                this.TimeSlotDescriptorAppearance.MergeData(ref appearance, ref requestedProps);
                requestedProps |= AppearancePropFlags.FontSizeInPoints;
            }

            HourUIElement.SetFontAppearanceDefaults(false, ref appearance, ref requestedProps);

            if (this.HasAppearance)
                this.Appearance.MergeData(ref appearance, ref requestedProps);
        }        

        /// <summary>
        /// Builds the time zone label's appearance with the same font handling as minute labels.
        /// Defaults are left and bottom alignment with character trimming, and the control
        /// Appearance comes last.
        /// </summary>
        internal void ResolveTimeZoneLabelElementAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            if (this.HasTimeSlotDescriptorAppearance)
            {
                // Same size masking as in ResolveMinuteElementAppearance.
                requestedProps &= ~AppearancePropFlags.FontSizeInPoints;
                this.TimeSlotDescriptorAppearance.MergeData(ref appearance, ref requestedProps);
                requestedProps |= AppearancePropFlags.FontSizeInPoints;
            }

            HourUIElement.SetFontAppearanceDefaults(false, ref appearance, ref requestedProps);

            if ((requestedProps & AppearancePropFlags.TextHAlign) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.TextHAlign))
            {
                appearance.TextHAlign = Infragistics.Win.HAlign.Left;
                requestedProps &= ~AppearancePropFlags.TextHAlign;
            }
                
            if ((requestedProps & AppearancePropFlags.TextVAlign) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.TextVAlign))
            {
                appearance.TextVAlign = Infragistics.Win.VAlign.Bottom;
                requestedProps &= ~AppearancePropFlags.TextVAlign;
            }
                
            // By default, text that does not fit is trimmed at a character boundary.
            if ((requestedProps & AppearancePropFlags.TextTrimming) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.TextTrimming))
            {
                appearance.TextTrimming = Infragistics.Win.TextTrimming.Character;
                requestedProps &= ~AppearancePropFlags.TextTrimming;
            }                       


            if (this.HasAppearance)
                this.Appearance.MergeData(ref appearance, ref requestedProps);
        }

        /// <summary>
        /// Builds a day header's appearance for date. Sources in order: TodayHeaderAppearance when
        /// date is today, the DayLook header appearance for that calendar day, and the calendar
        /// look's DayHeaderAppearance. Then come view-style defaults, the control Appearance, and
        /// finally font weight, alignment, color and font defaults.
        /// </summary>
        internal void ResolveDayHeaderAppearance(DateTime date, ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            bool office2003VS2005 = this.CalendarLook.ViewStyle == ViewStyle.Office2003;
            bool vs2005ViewStyle = this.CalendarLook.ViewStyle == ViewStyle.VisualStudio2005;            

            // The comparison is exact, so only a date with no time of day matches today.
            if (date == DateTime.Today)
            {
                if (this.CalendarLook.HasTodayHeaderAppearance)
                    this.CalendarLook.TodayHeaderAppearance.MergeData(ref appearance, ref requestedProps);

                if ( office2003VS2005 || vs2005ViewStyle )
                {
                    // The themed gradient for today's header applies only under Office2003 or
                    // VisualStudio2005 while themes are active; otherwise today's header falls
                    // through to the ordinary defaults below.
                    if ( this.ThemesActive )
                    {
                        if ((requestedProps & AppearancePropFlags.BackColor) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
                        {
                        	appearance.BackColor = office2003VS2005 ? 
								SystemColors.Control : 
								VisualStudio2005ColorTable.Colors.DockManagerTabAreaGradientLight;
                            requestedProps &= ~AppearancePropFlags.BackColor;
                        }

                        if ((requestedProps & AppearancePropFlags.BackColor2) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor2))
                        {
                            // Under Office2003 the second color is derived from
                            // SystemColors.Control by Outlook2003Colors. Together with a BackColor
                            // of Control and a vertical gradient, the header shades from Control.
                            appearance.BackColor2 = office2003VS2005 ? 
								Outlook2003Colors.GetTodayHeaderBackColor2(SystemColors.Control) :
								VisualStudio2005ColorTable.Colors.HighlightMouseDownGradientLight;
                            requestedProps &= ~AppearancePropFlags.BackColor2;
                        }

						if ((requestedProps & AppearancePropFlags.BackGradientStyle) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.BackGradientStyle))
						{
							appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
							requestedProps &= ~AppearancePropFlags.BackGradientStyle;
						}
                    }
                }
            }

            // DateTime.MinValue skips the per-day lookup. The lookup walks the year, month and day
            // looks and stops at the first that does not exist; the null check covers a day with
            // no DayLook.
            if (date != DateTime.MinValue)
            {
                int year = date.Year;
                int month = date.Month;
                int day = date.Day;

                if (this.CalendarLook.YearExists(year))
                {
                    YearLook yearLook = this.CalendarLook.GetYearLook(year);

                    if (yearLook.MonthsOfYear.Exists(month))
                    {
                        MonthLook monthLook = yearLook.MonthsOfYear[month];

                        DayLook dayLook = monthLook.DaysOfMonth.GetDayLook(day, false);

                        if (dayLook != null && dayLook.HasHeaderAppearance)
                            dayLook.HeaderAppearance.MergeData(ref appearance, ref requestedProps);
                    }
                }
            }
                    
            if (this.CalendarLook.HasDayHeaderAppearance)
                this.CalendarLook.DayHeaderAppearance.MergeData(ref appearance, ref requestedProps);

            // The default back color is the light toolbar gradient color under VisualStudio2005
            // and Control otherwise. Only VisualStudio2005 also gets a dark second color and a
            // vertical gradient below; other styles get no gradient.
            if ((requestedProps & AppearancePropFlags.BackColor) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
            {
                appearance.BackColor = ( vs2005ViewStyle ) 
					? VisualStudio2005ColorTable.Colors.ToolbarGradientLight
					: SystemColors.Control;

                requestedProps &= ~AppearancePropFlags.BackColor;
            }

            if ((vs2005ViewStyle && ((requestedProps & AppearancePropFlags.BackColor2) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor2))) )
            {
                appearance.BackColor2 = VisualStudio2005ColorTable.Colors.ToolbarGradientDark;
                requestedProps &= ~AppearancePropFlags.BackColor2;
            }

            if ((requestedProps & AppearancePropFlags.BackColorAlpha) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColorAlpha))
            {
                appearance.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
                requestedProps &= ~AppearancePropFlags.BackColorAlpha;
            }

            if ( ( requestedProps & AppearancePropFlags.BackGradientStyle ) != 0 && !appearance.HasPropertyBeenSet( AppearancePropFlags.BackGradientStyle ) )
            {
                appearance.BackGradientStyle = vs2005ViewStyle ? Infragistics.Win.GradientStyle.Vertical : Infragistics.Win.GradientStyle.None;                             
				requestedProps &= ~AppearancePropFlags.BackGradientStyle;
			}

			// Gradient alignment is dropped unresolved, as for the all-day event area.
			if ((requestedProps & AppearancePropFlags.BackGradientAlignment) != 0)
				requestedProps &= ~AppearancePropFlags.BackGradientAlignment;

			if (this.HasAppearance)
                this.Appearance.MergeData(ref appearance, ref requestedProps);

            // Bold depends on groupingStyle. With OwnerWithinDate the day header is bold by
            // default. With DateWithinOwner the bold flag is cleared, so bold stays unset unless
            // an earlier source set it. Any other style leaves bold requested with no default.
            // ResolveOwnerHeaderAppearance applies the opposite rule.
            if (this.groupingStyle == DayViewGroupingStyle.OwnerWithinDate)
            {
                if ((requestedProps & AppearancePropFlags.FontBold) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.FontBold))
                {
                    appearance.FontData.Bold = DefaultableBoolean.True;
                    requestedProps &= ~AppearancePropFlags.FontBold;
                }
            }
            else if (this.groupingStyle == DayViewGroupingStyle.DateWithinOwner)
            {
                requestedProps &= ~AppearancePropFlags.FontBold;
            }

            if ((requestedProps & AppearancePropFlags.TextHAlign) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.TextHAlign))
            {
                appearance.TextHAlign = Infragistics.Win.HAlign.Center;
                requestedProps &= ~AppearancePropFlags.TextHAlign;
            }

            if ((requestedProps & AppearancePropFlags.TextVAlign) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.TextVAlign))
            {
                appearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                requestedProps &= ~AppearancePropFlags.TextVAlign;
            }

            // Remaining defaults: ControlText foreground, ControlDark border, and font name and
            // size from DayHeaderUIElement constants.
            if ((requestedProps & AppearancePropFlags.ForeColor) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.ForeColor))
            {
                appearance.ForeColor = SystemColors.ControlText;
                requestedProps &= ~AppearancePropFlags.ForeColor;
            }

            if ((requestedProps & AppearancePropFlags.BackColor) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
            {
                appearance.BackColor = SystemColors.Control;
                requestedProps &= ~AppearancePropFlags.BackColor;
            }

            if ((requestedProps & AppearancePropFlags.BorderColor) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.BorderColor))
            {
                appearance.BorderColor = SystemColors.ControlDark;
                requestedProps &= ~AppearancePropFlags.BorderColor;
            }

            if ((requestedProps & AppearancePropFlags.FontName) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.FontName))
            {
                appearance.FontData.Name = DayHeaderUIElement.FONT_NAME;
                requestedProps &= ~AppearancePropFlags.FontName;
            }

            if ((requestedProps & AppearancePropFlags.FontSizeInPoints) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.FontSizeInPoints))
            {
                appearance.FontData.SizeInPoints = DayHeaderUIElement.FONT_SIZE;
                requestedProps &= ~AppearancePropFlags.FontSizeInPoints;
            }
        }

        /// <summary>
        /// Builds an owner header's appearance. The order is the owner's HeaderAppearance (skipped
        /// when owner is null), the calendar look's OwnerHeaderAppearance, centered text and image
        /// defaults, and grouping-based bold. Then come the calendar look's DayHeaderAppearance,
        /// back color and gradient defaults, the control Appearance, and finally color and font
        /// defaults shared with day headers.
        /// </summary>
        internal void ResolveOwnerHeaderAppearance(Owner owner, ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            if (owner != null && owner.HasHeaderAppearance)
                owner.HeaderAppearance.MergeData(ref appearance, ref requestedProps);

            if (this.CalendarLook.HasOwnerHeaderAppearance)
                this.CalendarLook.OwnerHeaderAppearance.MergeData(ref appearance, ref requestedProps);

            if ((requestedProps & AppearancePropFlags.TextHAlign) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.TextHAlign))
            {
                appearance.TextHAlign = Infragistics.Win.HAlign.Center;
                requestedProps &= ~AppearancePropFlags.TextHAlign;
            }

            if ((requestedProps & AppearancePropFlags.TextVAlign) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.TextVAlign))
            {
                appearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                requestedProps &= ~AppearancePropFlags.TextVAlign;
            }

            if ((requestedProps & AppearancePropFlags.ImageHAlign) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.ImageHAlign))
            {
                appearance.ImageHAlign = Infragistics.Win.HAlign.Center;
                requestedProps &= ~AppearancePropFlags.ImageHAlign;
            }

            if ((requestedProps & AppearancePropFlags.ImageVAlign) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.ImageVAlign))
            {
                appearance.ImageVAlign = Infragistics.Win.VAlign.Middle;
                requestedProps &= ~AppearancePropFlags.ImageVAlign;
            }

            // Bold is the opposite of the day header rule: DateWithinOwner makes owner headers
            // bold by default, and OwnerWithinDate clears the flag.
            if (this.groupingStyle == DayViewGroupingStyle.DateWithinOwner)
            {
                if ((requestedProps & AppearancePropFlags.FontBold) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.FontBold))
                {
                    appearance.FontData.Bold = DefaultableBoolean.True;
                    requestedProps &= ~AppearancePropFlags.FontBold;
                }
            }
            else if (this.groupingStyle == DayViewGroupingStyle.OwnerWithinDate)
            {
                requestedProps &= ~AppearancePropFlags.FontBold;
            }

            // Owner headers take what remains from DayHeaderAppearance except image settings and
            // gradient alignment. These are removed from the request first, so they are not looked
            // up in any later source either.
            if (this.CalendarLook.HasDayHeaderAppearance)
            {
                requestedProps &= ~(AppearancePropFlags.ImageHAlign | 
                                    AppearancePropFlags.ImageVAlign |
									AppearancePropFlags.Image |
                                    AppearancePropFlags.ImageBackground |
                                    AppearancePropFlags.ImageBackgroundStyle |
									AppearancePropFlags.BackGradientAlignment |
                                    AppearancePropFlags.ImageBackgroundOrigin);

                this.CalendarLook.DayHeaderAppearance.MergeData(ref appearance, ref requestedProps);
            }

            // Default back color is Control, with transparent alpha and no gradient; gradient
            // alignment is dropped unresolved.
            if ((requestedProps & AppearancePropFlags.BackColor) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
            {
                appearance.BackColor = SystemColors.Control;
                requestedProps &= ~AppearancePropFlags.BackColor;
            }

			if ((requestedProps & AppearancePropFlags.BackColorAlpha) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColorAlpha))
			{
				appearance.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
				requestedProps &= ~AppearancePropFlags.BackColorAlpha;
			}

			if ((requestedProps & AppearancePropFlags.BackGradientStyle) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.BackGradientStyle))
			{
				appearance.BackGradientStyle = Infragistics.Win.GradientStyle.None;
				requestedProps &= ~AppearancePropFlags.BackGradientStyle;
			}

			if ((requestedProps & AppearancePropFlags.BackGradientAlignment) != 0)
				requestedProps &= ~AppearancePropFlags.BackGradientAlignment;
            
            if (this.HasAppearance)
                this.Appearance.MergeData(ref appearance, ref requestedProps);

            if ((requestedProps & AppearancePropFlags.ForeColor) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.ForeColor))
            {
                appearance.ForeColor = SystemColors.ControlText;
                requestedProps &= ~AppearancePropFlags.ForeColor;
            }

            if ((requestedProps & AppearancePropFlags.BackColor) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
            {
                appearance.BackColor = SystemColors.Control;
                requestedProps &= ~AppearancePropFlags.BackColor;
            }

            if ((requestedProps & AppearancePropFlags.BorderColor) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.BorderColor))
            {
                appearance.BorderColor = SystemColors.ControlDark;
                requestedProps &= ~AppearancePropFlags.BorderColor;
            }

            // Font name and size use the same DayHeaderUIElement constants as day headers.
            if ((requestedProps & AppearancePropFlags.FontName) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.FontName))
            {
                appearance.FontData.Name = DayHeaderUIElement.FONT_NAME;
                requestedProps &= ~AppearancePropFlags.FontName;
            }

            if ((requestedProps & AppearancePropFlags.FontSizeInPoints) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.FontSizeInPoints))
            {
                appearance.FontData.SizeInPoints = DayHeaderUIElement.FONT_SIZE;
                requestedProps &= ~AppearancePropFlags.FontSizeInPoints;
            }
        }
        #endregion Internal

        #endregion Properties

        #region Internal Properties

        /// <summary>
        /// Always false when groupingStyle is None. Otherwise it is true only when there is an
        /// active owner and that owner is Locked.
        /// </summary>
        internal bool ActiveOwnerLocked
        {
            get
            {
                if ( this.groupingStyle == DayViewGroupingStyle.None )
                    return false;

                Owner activeOwner = this.ActiveOwner;

                return activeOwner != null && activeOwner.Locked;
            }
        }

        internal Appointment AutoCreatedAppointment
        {
            get { return this.autoCreatedAppointment; }
        }

        /// <summary>
        /// The scroll bar is configured on every read, so callers get one that matches the current
        /// column and group state.
        /// </summary>
        internal Infragistics.Win.UltraWinScrollBar.ScrollBarInfo ColumnGroupScrollBar
        {
            get
            {
                this.ConfigureColumnGroupScrollBar();
                return this.columnGroupScrollBar;
            }
        }

        /// <summary>
        /// Column scroll offset; reading it first verifies the stored column and group positions.
        /// </summary>
        internal int ColumnScrollPosition
        {
            get
            {
                this.VerifyColumnGroupScrollPositions();
                return this.columnScrollPosition;
            }
            set
            {
                // Values are clamped to the range 0 to LargestColumnScrollPosition. Assigning the
                // current position does nothing and fires no event.
                int largestPossibleScrollPosition = this.LargestColumnScrollPosition;
                int newColumnScrollPosition;

                if (value < 0)
                    newColumnScrollPosition = 0;
                else if (value > largestPossibleScrollPosition)
                    newColumnScrollPosition = largestPossibleScrollPosition;
                else
                    newColumnScrollPosition = value;

                if (newColumnScrollPosition != this.columnScrollPosition)
                {
                    int logicalColumnIndex = newColumnScrollPosition;
                    int logicalGroupCount = this.LogicalGroupCount;

                    // With more than one group, the group offset is added unless
                    // ColumnScrollingResolved is ColumnsAcrossGroups. Example: 12 logical columns
                    // in 3 groups give 4 per group, so column position 1 with group position 2
                    // maps to logical column 1 + 4 × 2 = 9.
                    if ( logicalGroupCount > 1 && 
                        DayViewColumnScrolling.ColumnsAcrossGroups != this.ColumnScrollingResolved )
                    {
                        int groupScrollPosition = this.GroupScrollPosition;
                        if ( groupScrollPosition > 0 )
                        {
                            int numCols = this.LogicalColumnCount / logicalGroupCount;
                            logicalColumnIndex += numCols * groupScrollPosition;
                        }
                    }

                    DateTime date = this.GetDateAtLogicalColumn(logicalColumnIndex);
                    Owner owner = this.GetOwnerAtLogicalColumn(logicalColumnIndex);

                    // BeforeScroll reports the date and owner at that column, and handlers can
                    // cancel it. During initialization no events fire and the change cannot be
                    // cancelled.
                    BeforeDayViewScrollEventArgs e = new BeforeDayViewScrollEventArgs(date, owner, DayViewScrollType.Column);

                    if (!this.initializing)
                        this.FireEvent(DayViewEventIds.BeforeScroll, e);

                    if (!e.Cancel || this.initializing)
                    {
                        // Any in-place appointment edit is ended before the position changes. Then
                        // scroll bar metrics are reset and child elements are dirtied and
                        // invalidated so the new columns are laid out.
                        this.InPlaceApptEditManager.EndCurrentEdit( false );

                        this.columnScrollPosition = newColumnScrollPosition;

                        this.ResetColumnGroupScrollbarMetrics();

                        this.ControlUIElement.DirtyChildElements(false);
                        this.ControlUIElement.Invalidate(true);


                        if (!this.initializing)
                        {
                            AfterDayViewScrollEventArgs args = new AfterDayViewScrollEventArgs(date, owner, DayViewScrollType.Column);
                            this.FireEvent(DayViewEventIds.AfterScroll, args);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Group scroll offset; reading it verifies the positions, as ColumnScrollPosition does.
        /// </summary>
        internal int GroupScrollPosition
        {
            get
            {
                this.VerifyColumnGroupScrollPositions();
                return this.groupScrollPosition;
            }

            set
            {
                // Clamped to the range 0 to LargestGroupScrollPosition; it uses the same event,
                // cancel and repaint sequence as the column setter.
                int largestPossibleScrollPosition = this.LargestGroupScrollPosition;
                int newGroupScrollPosition;

                if (value < 0)
                    newGroupScrollPosition = 0;
                else if (value > largestPossibleScrollPosition)
                    newGroupScrollPosition = largestPossibleScrollPosition;
                else
                    newGroupScrollPosition = value;

                if (newGroupScrollPosition != this.groupScrollPosition)
                {
                    // The event's date and owner come from the column the new group position would
                    // show: the current column position plus columns per group times the new group
                    // position. Example: 12 columns in 3 groups, column position 0 and new group 1
                    // give logical column 4.
                    int logicalColumnIndex = this.ColumnScrollPosition;
                    if ( newGroupScrollPosition > 0 )
                    {
                        int numCols = this.LogicalColumnCount / this.LogicalGroupCount;
                        logicalColumnIndex += numCols * newGroupScrollPosition;
                    }

                    DateTime date = this.GetDateAtLogicalColumn(logicalColumnIndex);
                    Owner owner = this.GetOwnerAtLogicalColumn(logicalColumnIndex);

                    BeforeDayViewScrollEventArgs e = new BeforeDayViewScrollEventArgs(date, owner, DayViewScrollType.Group);

                    if (!this.initializing)
                        this.FireEvent(DayViewEventIds.BeforeScroll, e);

                    if (!e.Cancel || this.initializing)
                    {
                        this.InPlaceApptEditManager.EndCurrentEdit( false );

                        this.groupScrollPosition = newGroupScrollPosition;

                        this.ResetColumnGroupScrollbarMetrics();

                        this.ControlUIElement.DirtyChildElements(false);
                        this.ControlUIElement.Invalidate(true);

                        if (!this.initializing)
                        {
                            AfterDayViewScrollEventArgs args = new AfterDayViewScrollEventArgs(date, owner, DayViewScrollType.Group);
                            this.FireEvent(DayViewEventIds.AfterScroll, args);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Zero when no column/group scroll bar is needed, otherwise the system horizontal scroll
        /// bar height; HeadingAreaHeight subtracts it from the space for time slots.
        /// </summary>
        internal int ColumnGroupScrollBarHeight
        {
            get
            {
                if ( !this.NeedColumnGroupScrollBar )
                    return 0;

                return System.Windows.Forms.SystemInformation.HorizontalScrollBarHeight;
            }
        }

        /// <summary>
        /// Created on first read and kept for later reads.
        /// </summary>
        internal TimeSlotDescriptorAreaMetrics TimeSlotDescriptorAreaMetrics
        {
            get
            {
                if ( null == this.timeSlotDescriptorAreaMetrics )
                    this.timeSlotDescriptorAreaMetrics = new TimeSlotDescriptorAreaMetrics( this );
                
                return this.timeSlotDescriptorAreaMetrics;
            }
        }

        /// <summary>
        /// Group scroll buttons exist only for ColumnsAndGroupsSeparately and
        /// GroupScrollButtonsOnly; every other value, including any not listed, gives false.
        /// </summary>
        internal bool HasGroupScrollButtons
        {
            get
            {
                switch ( this.ColumnScrollingResolved )
                {
                    case DayViewColumnScrolling.ColumnsAndGroupsSeparately:
                    case DayViewColumnScrolling.GroupScrollButtonsOnly:
                        return true;
                    
                    case DayViewColumnScrolling.GroupScrollbarOnly:
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Height reserved above the time slot matrix for day headers, all-day events and owner
        /// headers. It starts from their combined height and returns 0 when that sum is 0.
        /// </summary>
        internal int HeadingAreaHeight
        {
            get
            {
                int headingArea = this.DayHeaderHeightMinimum;
                headingArea += this.AllDayEventManager.AllDayEventAreaHeight;
                headingArea += this.OwnerHeaderHeight;

                if ( 0 == headingArea )
                    return 0;
                
                System.Drawing.Rectangle viewableRect = this.ControlUIElement.RectInsideBorders;

                // Space left for time slots after the headers and the column/group scroll bar.
                int availableY = viewableRect.Height - headingArea;

                availableY -= this.ColumnGroupScrollBarHeight;
                
                int requiredY = this.TotalTimeSlots * this.TimeSlotHeight;

                // Space beyond what all time slots need goes to the heading. Example: headers 50,
                // inner height 1100, no scroll bar, 48 slots of 20: available 1050, required 960,
                // so the heading grows by 90 to 140 and the matrix gets exactly 960.
                if ( availableY > requiredY )
                {
                    headingArea += availableY - requiredY;
                    availableY = requiredY;
                }

                // When MinimumVisibleTimeSlotsResolved slots do not fit, the heading is rebuilt
                // from the day header minimum plus DEFAULT_ALL_DAY_EVENT_AREA_HEIGHT. If the rest
                // still cannot hold those slots, the heading adds only the partial-slot remainder;
                // otherwise it takes everything beyond exactly those slots.
                int extraHeight = this.TimeSlotHeight * this.MinimumVisibleTimeSlotsResolved;
                if ( extraHeight > 0 && availableY < extraHeight )
                {
                    int minAreaHeight = this.DayHeaderHeightMinimum + DEFAULT_ALL_DAY_EVENT_AREA_HEIGHT;
                    int matrixViewableAreaHeight = this.ControlUIElement.RectInsideBorders.Height - minAreaHeight;
                    if ( matrixViewableAreaHeight <= extraHeight )
                        headingArea = matrixViewableAreaHeight % this.TimeSlotHeight + minAreaHeight;
                    else
                        headingArea = matrixViewableAreaHeight - extraHeight + minAreaHeight;
                }
                else if ( availableY < this.TimeSlotHeight )
                {
                    // With less than one slot's height left, all of it goes to the heading.
                    headingArea += availableY;
                }
                else
                {
                    // Otherwise the part beyond whole slots joins the heading so the matrix shows
                    // whole slots. Example: headers 50, inner height 400, no scroll bar: available
                    // 350, 350 % 20 = 10, so the heading is 60 and the matrix gets 340, which is
                    // 17 slots.
                    headingArea += availableY % this.TimeSlotHeight;
                }

                // If the resulting heading area is less than the 
                // MinimumHeadingAreaHeight, use the MinimumHeadingAreaHeight.
                // 
                if ( headingArea < this.MinimumHeadingAreaHeight )
                    return this.MinimumHeadingAreaHeight;

                return headingArea;
            }
        }

        /// <summary>
        /// 60 divided by timeSlotInterval with integer division, for example 15 gives 4, 30 gives 2
        /// and 45 gives 1.
        /// </summary>
        internal int TimeSlotsPerDescriptor
        {
            get { return 60 / this.timeSlotInterval; }
        }

        #endregion Internal Properties
    }

    #endregion UltraDayView Class
}
