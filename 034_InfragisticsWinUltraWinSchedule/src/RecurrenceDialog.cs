/*
 * Runs a modal form that edits a working clone of an appointment's recurrence and reports through
 * Result and Recurrence what the user chose. The constructor clones the recurrence, keeps a second
 * copy as a snapshot, fills the controls from the clone and hooks one shared handler per event
 * kind across the whole control tree. When a control loses focus or a radio button becomes
 * checked, OnValueChangeCommitted reads the matching dialog property, validates it, writes it into
 * the clone and refreshes the range end date from the clone. Choosing a frequency moves one of
 * four pattern panels into the pattern group box and resets its fields from the range start date.
 * The flags suspendEventHandling, suspendUpdate and isInitializing silence those handlers while
 * code itself writes to the controls. OK commits the focused control, warns, lets the calendar
 * info validate, and only then closes.
 */
namespace Infragistics.Win.UltraWinSchedule
{

	#region Using directives
	using System;
	using System.Windows.Forms;
	using System.Collections;
	using System.ComponentModel;
	using Infragistics.Shared;
    using System.Drawing;
	#endregion //Using directives


	#region RecurrenceDialog class
	/// <summary>
	/// Summary description for RecurrenceDialog.
	/// </summary>
	public partial class RecurrenceDialog : System.Windows.Forms.Form
	{

		#region Member Variables

		private System.ComponentModel.Container components;
		private System.Windows.Forms.GroupBox fraAppointmentTime;
		private System.Windows.Forms.GroupBox fraRecurrencePattern;
		private System.Windows.Forms.GroupBox fraRecurrenceRange;
		private System.Windows.Forms.Button cmdOk;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button cmdRemoveRecurrence;
		private System.Windows.Forms.Label lblOccurrenceStartTime;
		private System.Windows.Forms.ComboBox cboOccurrenceStartTime;
		private System.Windows.Forms.Label lblEndTime;
		private System.Windows.Forms.Label lblOccurrenceDuration;
		private System.Windows.Forms.RadioButton optDaily;
		private System.Windows.Forms.RadioButton optWeekly;
		private System.Windows.Forms.RadioButton optMonthly;
		private System.Windows.Forms.RadioButton optYearly;
		private System.Windows.Forms.Label lblSepLight;
		private System.Windows.Forms.Label lblSepDark;
		/// <summary>
		/// The four pattern panels start hidden and placed to the right of the form's visible area;
		/// PatternFrequencyRadioButton_CheckedChanged moves the chosen one into the pattern group
		/// box and shows it.
		/// </summary>
		private System.Windows.Forms.Panel pnlWeekly;
		private System.Windows.Forms.Panel pnlMonthly;
		private System.Windows.Forms.Panel pnlDaily;
		private System.Windows.Forms.Panel pnlYearly;
		private System.Windows.Forms.RadioButton optAllDays;
		private System.Windows.Forms.TextBox txtPatternIntervalDaily;
		private System.Windows.Forms.RadioButton optAllWeekdays;
		private System.Windows.Forms.Label lblPatternInterval1_Weekly;
		private System.Windows.Forms.TextBox txtPatternIntervalWeekly;
		private System.Windows.Forms.CheckBox chkSunday;
		private System.Windows.Forms.CheckBox chkMonday;
		private System.Windows.Forms.CheckBox chkTuesday;
		private System.Windows.Forms.CheckBox chkWednesday;
		private System.Windows.Forms.CheckBox chkThursday;
		private System.Windows.Forms.CheckBox chkFriday;
		private System.Windows.Forms.CheckBox chkSaturday;
		private System.Windows.Forms.RadioButton optExplicitMonthly;
		private System.Windows.Forms.RadioButton optCalculatedMonthly;
		private System.Windows.Forms.ComboBox cboOccurrenceOfDayInMonthMonthly;
		private System.Windows.Forms.ComboBox cboDayOfWeekMonthly;
		private System.Windows.Forms.TextBox txtPatternIntervalExplicitMonthly;
		private System.Windows.Forms.TextBox txtPatternIntervalCalculatedMonthly;
		private System.Windows.Forms.RadioButton optExplicitYearly;
		private System.Windows.Forms.Label lblCalculatedYearly;
		private System.Windows.Forms.ComboBox cboDayOfWeekYearly;
		private System.Windows.Forms.ComboBox cboOccurrenceOfDayInMonthYearly;
		private System.Windows.Forms.RadioButton optCalculatedYearly;

		private System.Windows.Forms.Label lblPatternInterval2Weekly;
		private System.Windows.Forms.Label lblPatternInterval4Monthly;
		private System.Windows.Forms.Label lblPatternInterval3Monthly;
		private System.Windows.Forms.Label lblPatternInterval2Monthly;
		private System.Windows.Forms.Label lblPatternInterval1Monthly;
		private System.Windows.Forms.Label lblPatternIntervalDaily;
		private System.Windows.Forms.RadioButton optNoLimit;
		private System.Windows.Forms.RadioButton optLimitByNumberOfOccurrences;
		private System.Windows.Forms.TextBox txtRangeMaxOccurrences;
		private System.Windows.Forms.Label lblRangeMaxOccurrences;
		private System.Windows.Forms.RadioButton optLimitByDate;
		private System.Windows.Forms.DateTimePicker dtpRangeEndDate;
		private System.Windows.Forms.DateTimePicker dtpRangeStartDate;
		private System.Windows.Forms.Label lblRangeStartDate;
		/// <summary>
		/// Editable list of end times whose items may carry the offset from the start time after "
		/// ("; the code cuts that suffix before parsing the text as a time.
		/// </summary>
		private System.Windows.Forms.ComboBox cboEndTime;


		/// <summary>
		/// Supplies CalendarInfo for the time lists, the logical-day checks, the validation event
		/// and the after-close notification; the constructor rejects null, so it is set for the
		/// dialog's whole life.
		/// </summary>
		private Appointment appointment = null;
		/// <summary>
		/// Working recurrence obtained from recurrence.Clone() in the constructor; every commit
		/// writes here, and cmdOk_Click may replace it with a clone of the recurrence returned by
		/// the validation event.
		/// </summary>
		private AppointmentRecurrence appointmentRecurrence = null;
		/// <summary>
		/// Snapshot taken before any edit, compared with IsSameAs in ContentsChanged and before the
		/// variance prompt in cmdOk_Click, and handed to the validation event as the original when
		/// isExistingRecurrence is true.
		/// </summary>
		private AppointmentRecurrence initialAppointmentRecurrence = null;

		/// <summary>
		/// Editable combo whose text the OccurrenceDuration getter parses into a TimeSpan; its list
		/// holds display strings only.
		/// </summary>
		private System.Windows.Forms.ComboBox cboOccurrenceDuration;

		/// <summary>
		/// Stays Cancel unless OK or Remove Recurrence sets it, so closing by the close box reports
		/// Cancel and the Recurrence property then returns null.
		/// </summary>
		private RecurrenceDialogResult result = RecurrenceDialogResult.Cancel;
		private System.Windows.Forms.TextBox txtPatternDayOfMonthMonthly;
		private System.Windows.Forms.TextBox txtPatternDayOfMonthYearly;

		/// <summary>
		/// While true, every control event handler returns at once; set around code that writes
		/// controls, such as the max occurrences reset in RangeRadioButton_CheckedChanged, so the
		/// writes are not treated as user edits.
		/// </summary>
		private bool suspendEventHandling = false;
		/// <summary>
		/// While true, OnValueChangeCommitted and UpdateRangeEndDate do nothing;
		/// ResetRecurrencePatternValues sets it so the defaults it writes into the controls are not
		/// committed one property at a time.
		/// </summary>
		private bool suspendUpdate = false;

		/// <summary>
		/// Static and mutable: AdjustLocalizedDialogSize overwrites the width and panel fields with
		/// scaled values, and the new values are shared by every dialog created afterwards in the
		/// process.
		/// </summary>
		private static int DIALOG_WIDTH = 476;
		private static int DIALOG_HEIGHT = 344;

		/// <summary>
		/// Bounds given to whichever pattern panel is shown; a left of 96 puts the panel just right
		/// of the separator lines at x 88 and 89 in the pattern group box.
		/// </summary>
		private static int PANEL_WIDTH = 342;
		private static int PANEL_HEIGHT = 96;
		private static int PANEL_LEFT = 96;
		private static int PANEL_TOP = 16;

		/// <summary>
		/// Unscaled copies fixed when the class is first used, because static initializers run in
		/// text order before any scaling writes the mutable fields; the constructor and the scaling
		/// code start from these so scaling never compounds across instances.
		/// </summary>
		private static readonly int BASE_DIALOG_WIDTH = DIALOG_WIDTH;
		private static readonly int BASE_PANEL_WIDTH = PANEL_WIDTH;
		private static readonly int BASE_PANEL_LEFT = PANEL_LEFT;

		/// <summary>
		/// One month combo per yearly pattern type; the PatternMonthOfYear setter always gives both
		/// the same month, and the getter reads the one for the current type.
		/// </summary>
		private ComboBox cboMonthOfYearCalculatedYearly;
		private ComboBox cboMonthOfYearExplicitYearly;
		/// <summary>
		/// True during construction and while cmdOk_Click reloads the fields; it blocks
		/// OnValueChangeCommitted, UpdateRecurrence, UpdateRangeEndDate and the time combo handler,
		/// but not the panel swap on a frequency change.
		/// </summary>
		private bool isInitializing = false;
		/// <summary>
		/// When true, pressing OK on a recurrence that differs from the snapshot asks the user to
		/// confirm before the dialog closes.
		/// </summary>
		private bool hasVariances = false;
		/// <summary>
		/// Makes ContentsChanged report true even with no edits; cleared only by the Cancel button.
		/// </summary>
		private bool forceContentsChanged = false; // when a new appointment is created, we auto-generate a recurrence
		
		/// <summary>
		/// Reset to true at the start of each commit and set false by its catch block; cmdOk_Click
		/// stops without closing when the final commit leaves it false.
		/// </summary>
		private bool contentsAreValid = true;

		/// <summary>
		/// Decides whether the validation event receives a clone of the snapshot as the original
		/// recurrence or null.
		/// </summary>
		private bool isExistingRecurrence = false;

		/// <summary>
		/// Parameterless delegate used with BeginInvoke so OnAfterEndTimeSelected runs after the
		/// current end-time combo event has returned.
		/// </summary>
		private delegate void afterSelection_cboEndTime();

		#endregion //Member Variables


		#region Constructor/Destructor

		/// <summary>
		/// Initializes a new RecurrenceDialog.
		/// </summary>
		public RecurrenceDialog(Appointment appointment, AppointmentRecurrence recurrence, bool allowNoEndDate, bool allowRemoveRecurrence, bool hasVariances, bool isExistingRecurrence)
		{
            this.ConstructionHelper(appointment, recurrence, allowNoEndDate, allowRemoveRecurrence, hasVariances, isExistingRecurrence);
		}

        /// <summary>
        /// 
        /// </summary>
        /// <param name="appointment"></param>
        /// <param name="recurrence"></param>
        /// <param name="allowNoEndDate"></param>
        /// <param name="allowRemoveRecurrence"></param>
        /// <param name="hasVariances"></param>
		public RecurrenceDialog(Appointment appointment, AppointmentRecurrence recurrence, bool allowNoEndDate, bool allowRemoveRecurrence, bool hasVariances)
		{
            // Same as the main constructor with isExistingRecurrence false, so the validation
            // event in cmdOk_Click receives null as the original.
            this.ConstructionHelper(appointment, recurrence, allowNoEndDate, allowRemoveRecurrence, hasVariances, false);
		}

		// helper function to initialize the control
		//
		private void ConstructionHelper(Appointment appointment, AppointmentRecurrence recurrence, bool allowNoEndDate, bool allowRemoveRecurrence, bool hasVariances, bool isExistingRecurrence)
		{
			// validate parameters
			if (appointment == null || recurrence == null)
				throw new ArgumentNullException();

			// Started initializing the dialog.
			this.isInitializing = true;

			this.appointment = appointment;

			// An appointment that is neither a recurrence root nor tied to one is only now gaining
			// recurrence, so the dialog must report changed contents even when the user edits
			// nothing.
			if (!this.appointment.IsRecurringAppointmentRoot && this.appointment.RecurringAppointmentRoot == null)
				this.forceContentsChanged = true;

			// The snapshot below is built from this clone, so the two compare equal until the user
			// commits a change.
			this.appointmentRecurrence = recurrence.Clone();
			this.hasVariances = hasVariances;

			this.isExistingRecurrence = isExistingRecurrence;

			// We need to be able to determine whether the contents changed so we
			// can prompt on delete with variances.
			//
			this.initialAppointmentRecurrence = new AppointmentRecurrence();
			this.initialAppointmentRecurrence.InitializeFrom(this.appointmentRecurrence, false);

			// Required designer support for auto-resize since in ConstructionHelper
			InitializeComponent();

			// The caller determines whether no end dates are allowed.
			optNoLimit.Enabled = allowNoEndDate;

			// These assignments need the controls InitializeComponent just created;
			// optNoLimit.Enabled must also be set before the fields are filled, because
			// InitializeDialogFieldsFromRecurrence reads it to decide how a NoLimit range is
			// shown.
			cmdRemoveRecurrence.Enabled = allowRemoveRecurrence;

			// Hooking before the fields are filled lets the frequency assignment show and place
			// its panel through PatternFrequencyRadioButton_CheckedChanged, while isInitializing,
			// still true, keeps the fill from committing values or writing to the recurrence.
			this.HookDialogControlEvents(false);

			// The first panel is placed below, before AdjustLocalizedDialogSize scales it.
			RecurrenceDialog.PANEL_WIDTH = BASE_PANEL_WIDTH;
			// The first panel is placed with these unscaled bounds even if an earlier instance
			// scaled the statics; AdjustLocalizedDialogSize then scales the whole control tree,
			// that panel included, and rewrites the statics to the same scaled values.
			RecurrenceDialog.PANEL_LEFT = BASE_PANEL_LEFT;

			// Fills the lists and then the controls from the working clone; it must run after the
			// panel statics are reset and while isInitializing is still true.
			this.InitializeDialogControls();

			// If you size a form using the designer resizing, it has 
			// maximize, minimize and help buttons set to true even if they
			// were originally set to false. Since there's nothing that you can
			// really do with this dialog, don't show any buttons except the
			// close box
			//
			MaximizeBox = true;
			MinimizeBox = true;
			ControlBox = false;
			// Final state after these assignments: fixed dialog border, no maximize or minimize
			// buttons, and the control box with its close button shown.
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ControlBox = true;


			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;

			// Outer width comes from the unscaled base and is widened later by
			// AdjustLocalizedDialogSize; this also replaces the 848 by 437 client size from
			// InitializeComponent, which left room for the panels laid out at x 488.
			this.Size = new System.Drawing.Size(BASE_DIALOG_WIDTH, DIALOG_HEIGHT);


			// set other dialog initializations (after panels are defined in constructor)
			this.AcceptButton = cmdOk;
			// Enter now runs cmdOk_Click and Escape runs cmdCancel_Click.
			this.CancelButton = cmdCancel;

            // Runs last because it scales the positions and widths already in place, including
            // those of the panel shown during initialization.
            this.AdjustLocalizedDialogSize();

			// Finished initializing the dialog.
			this.isInitializing = false;
		}
		#endregion //Constructor/Destructor


		#region Properties

			#region Public Properties

				#region Recurrence

		/// <summary>
		/// Gets an AppointmentRecurrence object representing the values set in the dialog.
		/// </summary>
		public AppointmentRecurrence Recurrence
		{
			get
			{
				// Null for both Cancel and RemoveRecurrence, so callers read Result first to tell
				// the two apart.
				if (this.Result == RecurrenceDialogResult.Cancel || this.Result == RecurrenceDialogResult.RemoveRecurrence)
					return null;
				else
				{
					// Copies every control value into the working recurrence before returning it,
					// so values the user typed but never committed through a Leave are included;
					// the same working object is returned on each call.
					this.UpdateRecurrence();
					return this.appointmentRecurrence;
				}
			}
		}
				#endregion //Recurrence

				#region Result

		/// <summary>
		/// Gets the DialogResult of the modal dialog box after it has been closed.
		/// </summary>
		public RecurrenceDialogResult Result
		{
			get
			{
				return this.result;
			}
		}
				#endregion //Result

		#endregion //Public Properties


		#region Private/Internal Properties

		#region PanelSize

		internal System.Drawing.Size PanelSize
		{
			get
			{
				// Built from the mutable statics, so after scaling the panel size already includes
				// the localization factor; PanelLocation works the same way.
				return new System.Drawing.Size(RecurrenceDialog.PANEL_WIDTH, RecurrenceDialog.PANEL_HEIGHT);
			}
		}

				#endregion //PanelSize


		#region PanelLocation
		internal System.Drawing.Point PanelLocation
		{
			get
			{
				return new System.Drawing.Point(RecurrenceDialog.PANEL_LEFT, RecurrenceDialog.PANEL_TOP);
			}
		}

				#endregion //PanelLocation


				#region RangeStartDate
		internal System.DateTime RangeStartDate
		{
			get
			{
				// The picker value may carry a time of day; OccurrenceStartTime keeps only its
				// date part and takes the time from the start combo.
				return this.dtpRangeStartDate.Value;
			}

			set
			{
				this.dtpRangeStartDate.Value = value;
			}
		}
				#endregion //RangeStartDate


				#region RangeEndDate
		internal System.DateTime RangeEndDate
		{
			get
			{
				return this.dtpRangeEndDate.Value;
			}

			set
			{
                // Writing the value raises TextChanged on the end picker;
                // TextBasedControl_TextChanged ignores it unless that picker has the focus, so
                // code writes do not select End by.
                this.dtpRangeEndDate.Value = value;
			}
		}
				#endregion //RangeEndDate


				#region PatternFrequency
		internal RecurrencePatternFrequency PatternFrequency
		{
			get
			{
				// Falls through to Yearly whenever none of the first three radio buttons is
				// checked, including when no frequency is checked at all.
				if (this.optDaily.Checked) return RecurrencePatternFrequency.Daily;
				if (this.optWeekly.Checked) return RecurrencePatternFrequency.Weekly;
				if (this.optMonthly.Checked) return RecurrencePatternFrequency.Monthly;

				// Default Value
				return RecurrencePatternFrequency.Yearly;
			}
			set
			{
				// Checking a radio button raises CheckedChanged, which swaps in the matching panel
				// and resets its values; a value outside the four cases leaves the selection as it
				// was.
				switch (value)
				{
					case RecurrencePatternFrequency.Daily:
						this.optDaily.Checked = true;
						break;

					case RecurrencePatternFrequency.Weekly:
						this.optWeekly.Checked = true;
						break;

					case RecurrencePatternFrequency.Monthly:
						this.optMonthly.Checked = true;
						break;

					case RecurrencePatternFrequency.Yearly:
						this.optYearly.Checked = true;
						break;
				}
			}
		}

				#endregion //PatternFrequency


				#region RangeLimit
		internal RecurrenceRangeLimit RangeLimit
		{
			get
			{
				// LimitByDate is the fallback, returned also when no range radio button is
				// checked.
				if (this.optNoLimit.Checked) return RecurrenceRangeLimit.NoLimit;
				if (this.optLimitByNumberOfOccurrences.Checked) return RecurrenceRangeLimit.LimitByNumberOfOccurrences;

				// Default Value
				return RecurrenceRangeLimit.LimitByDate;
			}
			set
			{
				// Checking optNoLimit here also resets the max occurrences box through
				// RangeRadioButton_CheckedChanged when event handling is on.
				switch (value)
				{
					case RecurrenceRangeLimit.NoLimit:
						this.optNoLimit.Checked = true;
						break;

					case RecurrenceRangeLimit.LimitByNumberOfOccurrences:
						this.optLimitByNumberOfOccurrences.Checked = true;
						break;

					case RecurrenceRangeLimit.LimitByDate:
						this.optLimitByDate.Checked = true;
						break;
				}
			}
		}
				#endregion //RangeLimit


				#region PatternDaysOfWeek
		internal RecurrencePatternDaysOfWeek PatternDaysOfWeek
		{
			get
			{
				// Each frequency reads different controls: Daily maps its two radio buttons to All
				// or AllWeekdays, Weekly ORs the checked day boxes, and Monthly and Yearly read
				// the DataValue of the selected combo item.
				if (this.PatternFrequency == RecurrencePatternFrequency.Daily)
				{
					if (this.optAllDays.Checked)
						return RecurrencePatternDaysOfWeek.All;
					else
						return RecurrencePatternDaysOfWeek.AllWeekdays;
				}
				else if (this.PatternFrequency == RecurrencePatternFrequency.Weekly)
				{
					// Starts empty, so a week with no box checked yields None; for example Monday
					// and Friday checked give Monday | Friday.
					RecurrencePatternDaysOfWeek dayFlags = RecurrencePatternDaysOfWeek.None;

					if (this.chkSunday.Checked) dayFlags = dayFlags | RecurrencePatternDaysOfWeek.Sunday;
					if (this.chkMonday.Checked) dayFlags = dayFlags | RecurrencePatternDaysOfWeek.Monday;
					if (this.chkTuesday.Checked) dayFlags = dayFlags | RecurrencePatternDaysOfWeek.Tuesday;
					if (this.chkWednesday.Checked) dayFlags = dayFlags | RecurrencePatternDaysOfWeek.Wednesday;
					if (this.chkThursday.Checked) dayFlags = dayFlags | RecurrencePatternDaysOfWeek.Thursday;
					if (this.chkFriday.Checked) dayFlags = dayFlags | RecurrencePatternDaysOfWeek.Friday;
					if (this.chkSaturday.Checked) dayFlags = dayFlags | RecurrencePatternDaysOfWeek.Saturday;

					return dayFlags;
				}
				else if (this.PatternFrequency == RecurrencePatternFrequency.Monthly)
				{
					// Since the selected index of the combo corresponds to the 
					// list item and not the enum, we have to get the item and check its
					// DataValue
					SimpleListItem item = this.cboDayOfWeekMonthly.SelectedItem as SimpleListItem;
					// A DropDownList combo with nothing selected has a null SelectedItem, which
					// yields None rather than an exception.
					if (item == null)
						return RecurrencePatternDaysOfWeek.None;

					return (RecurrencePatternDaysOfWeek)item.DataValue;
				}
				else if (this.PatternFrequency == RecurrencePatternFrequency.Yearly)
				{
					// Since the selected index of the combo corresponds to the 
					// list item and not the enum, we have to get the item and check its
					// DataValue
					SimpleListItem item = this.cboDayOfWeekYearly.SelectedItem as SimpleListItem;
					if (item == null)
						return RecurrencePatternDaysOfWeek.None;

					return (RecurrencePatternDaysOfWeek)item.DataValue;
				}

				// This block should never be reached because there's an enum for every recurrence frequency type
				return RecurrencePatternDaysOfWeek.None;
			}
			set
			{
				// The setter branches on PatternFrequency, so the frequency must be set first;
				// InitializeDialogFieldsFromRecurrence and ResetRecurrencePatternValues both keep
				// that order.
				if (this.PatternFrequency == RecurrencePatternFrequency.Daily)
				{
					// Anything other than AllWeekdays, a single day included, selects the
					// every-day option.
					if (value == RecurrencePatternDaysOfWeek.AllWeekdays)
						this.optAllWeekdays.Checked = true;
					else
						this.optAllDays.Checked = true;
				}
				else if (this.PatternFrequency == RecurrencePatternFrequency.Weekly)
				{
					// All boxes are cleared first so the result matches the flags exactly instead
					// of merging with earlier checks; each change raises CheckBox_CheckedChanged,
					// which commits unless events are suspended or the dialog is initializing.
					this.chkSunday.Checked = false;
					this.chkMonday.Checked = false;
					this.chkTuesday.Checked = false;
					this.chkWednesday.Checked = false;
					this.chkThursday.Checked = false;
					this.chkFriday.Checked = false;
					this.chkSaturday.Checked = false;

					// Each day bit is tested on its own, so a value with several bits set checks
					// several boxes.
					RecurrencePatternDaysOfWeek dayFlags = value;

					if ((dayFlags & RecurrencePatternDaysOfWeek.Sunday) == RecurrencePatternDaysOfWeek.Sunday) this.chkSunday.Checked = true;
					if ((dayFlags & RecurrencePatternDaysOfWeek.Monday) == RecurrencePatternDaysOfWeek.Monday) this.chkMonday.Checked = true;
					if ((dayFlags & RecurrencePatternDaysOfWeek.Tuesday) == RecurrencePatternDaysOfWeek.Tuesday) this.chkTuesday.Checked = true;
					if ((dayFlags & RecurrencePatternDaysOfWeek.Wednesday) == RecurrencePatternDaysOfWeek.Wednesday) this.chkWednesday.Checked = true;
					if ((dayFlags & RecurrencePatternDaysOfWeek.Thursday) == RecurrencePatternDaysOfWeek.Thursday) this.chkThursday.Checked = true;
					if ((dayFlags & RecurrencePatternDaysOfWeek.Friday) == RecurrencePatternDaysOfWeek.Friday) this.chkFriday.Checked = true;
					if ((dayFlags & RecurrencePatternDaysOfWeek.Saturday) == RecurrencePatternDaysOfWeek.Saturday) this.chkSaturday.Checked = true;
				}
				else if (this.PatternFrequency == RecurrencePatternFrequency.Monthly || this.PatternFrequency == RecurrencePatternFrequency.Yearly)
				{
					// If the daysOfWeek is All/AllWeekdays/AllWeekendDays then we want to populate the
					// dialog's daysOfWeek to have that value.
					//
					string localizedDayOfWeek = string.Empty;
					// These texts are matched against item display text through the Text
					// property. They only select an item when they equal a display string in the
					// combo.
					if (value == RecurrencePatternDaysOfWeek.All)
						localizedDayOfWeek = SR.GetString("LOC_DaysOfWeekCombo_Day");
					else if (value == RecurrencePatternDaysOfWeek.AllWeekdays)
						localizedDayOfWeek = SR.GetString("LOC_DaysOfWeekCombo_Weekday");
					else if (value == RecurrencePatternDaysOfWeek.AllWeekendDays)
						localizedDayOfWeek = SR.GetString("LOC_DaysOfWeekCombo_WeekendDay");
					else
						localizedDayOfWeek = this.GetDayOfWeekString(value);

					// On a DropDownList combo, assigning Text selects the item whose display text
					// matches exactly; PopulateDaysOfWeekCombos builds the item texts from the
					// same resource strings and GetDayOfWeekString, so the match is expected.
					if (this.PatternFrequency == RecurrencePatternFrequency.Monthly)
						this.cboDayOfWeekMonthly.Text = localizedDayOfWeek;
					else
						this.cboDayOfWeekYearly.Text = localizedDayOfWeek;
				}
			}
		}

				#endregion //PatternDaysOfWeek
		

				#region OccurrenceStartTime
		internal System.DateTime OccurrenceStartTime
		{
			get
			{
				// DateTime.Parse uses the current culture and throws on text that is not a date or
				// time; OnValueChangeCommitted turns such a throw into its invalid-pattern
				// message, while UpdateRecurrence lets it propagate.
				DateTime time = DateTime.Parse(this.cboOccurrenceStartTime.Text);

				// RangeStartDate from the recurrence may have a time on it, so we should
				// use the date part of the DateTimePicker and the time portion of the combo.
				//
				DateTime rDate = this.RangeStartDate;

				// Date from the range start picker, hour and minute from the combo, seconds
				// dropped; a combo reading 2:30 PM gives the start date at 14:30:00.
				return new DateTime(rDate.Year, rDate.Month, rDate.Day, time.Hour, time.Minute, 0);
				
			}
			set
			{
				// Only the formatted time is written, so the date part of value is dropped and
				// later comes from RangeStartDate.
				this.cboOccurrenceStartTime.Text = value.ToString(AppointmentDialog.TimeFormatString);
			}
		}

				#endregion //OccurrenceStartTime


				#region OccurrenceDuration
		internal TimeSpan OccurrenceDuration
		{
			// set property to a TimeSpan
			get
			{
				TimeSpan ts = TimeSpan.Zero;

				string durationText = this.cboOccurrenceDuration.Text;

				// While the list is dropped down, the selected item takes precedence over the text
				// in the edit portion.
				if ( this.cboOccurrenceDuration.DroppedDown == true && this.cboOccurrenceDuration.SelectedItem != null )
				{
					durationText = this.cboOccurrenceDuration.SelectedItem.ToString();
				}
				
				AppointmentRecurrence.ParseTimeSpan(durationText, out ts );

				
				return ts;
			}
			set
			{
				this.cboOccurrenceDuration.Text = AppointmentRecurrence.FormatTimeSpan(value, false);
			}
		}
				#endregion //OccurrenceDuration


				#region PatternInterval
		internal int PatternInterval
		{
			get
			{
				string text = string.Empty;

				// Yearly has no interval box, so text stays empty and Convert.ToInt32 throws for
				// it; UpdateRecurrence and ResetRecurrencePatternValues only use this property for
				// the other frequencies.
				switch ( this.PatternFrequency )
				{
					case RecurrencePatternFrequency.Daily:
						text = this.txtPatternIntervalDaily.Text;
						break;

					case RecurrencePatternFrequency.Weekly:
						text = this.txtPatternIntervalWeekly.Text;
						break;

					case RecurrencePatternFrequency.Monthly:
						// Monthly keeps one interval box per pattern type, and PatternType picks
						// which one is read.
						text = ( this.PatternType == RecurrencePatternType.Explicit ) ? 
							this.txtPatternIntervalExplicitMonthly.Text : 
							this.txtPatternIntervalCalculatedMonthly.Text;
						break;
				}

				// Throws FormatException for empty or non-numeric text and OverflowException
				// beyond the int range; MaxLength keeps the boxes to two or three digits.
				return Convert.ToInt32(text);
			}
			set
			{
				string text = value.ToString();

				switch ( this.PatternFrequency )
				{
					case RecurrencePatternFrequency.Daily:
						this.txtPatternIntervalDaily.Text = text;
						break;

					case RecurrencePatternFrequency.Weekly:
						this.txtPatternIntervalWeekly.Text = text;
						break;

					case RecurrencePatternFrequency.Monthly:
						// Both monthly boxes get the same value so switching between the two
						// monthly types keeps the interval; each write raises TextChanged, which
						// checks that box's radio button, so callers set PatternType afterwards.
						this.txtPatternIntervalExplicitMonthly.Text = text;
						this.txtPatternIntervalCalculatedMonthly.Text = text;
						break;
				}
			}
		}

				#endregion //PatternInterval


				#region PatternType
		internal RecurrencePatternType PatternType
		{
			get
			{
				// Only Monthly and Yearly offer a type choice; Daily and Weekly report the
				// recurrence default.
				switch (this.PatternFrequency)
				{
					case RecurrencePatternFrequency.Monthly:
						return ( this.optExplicitMonthly.Checked ) ? RecurrencePatternType.Explicit : RecurrencePatternType.Calculated;

					case RecurrencePatternFrequency.Yearly:
						return (this.optExplicitYearly.Checked) ? RecurrencePatternType.Explicit : RecurrencePatternType.Calculated;
				}

				return AppointmentRecurrence.defaultPatternType;
			}
			set
			{
				// Writes only the radio pair of the current frequency, so it too must follow the
				// frequency assignment.
				switch (this.PatternFrequency)
				{
					case RecurrencePatternFrequency.Monthly:
						if (value == RecurrencePatternType.Explicit)
							this.optExplicitMonthly.Checked = true;
						else
							this.optCalculatedMonthly.Checked = true;
						break;

					case RecurrencePatternFrequency.Yearly:
						if (value == RecurrencePatternType.Explicit)
							this.optExplicitYearly.Checked = true;
						else
							this.optCalculatedYearly.Checked = true;
						break;
				}
			}
		}

				#endregion //PatternType


				#region RangeMaxOccurrences
		internal int RangeMaxOccurrences
		{
			get
			{
				// Throws when the box is empty or not a number; the box starts empty until a value
				// is assigned.
				return Convert.ToInt32(this.txtRangeMaxOccurrences.Text);
			}
			set
			{
				this.txtRangeMaxOccurrences.Text = value.ToString() ;
			}
		}
				#endregion //RangeMaxOccurrences

				#region PatternDayOfMonth
		internal int PatternDayOfMonth
		{
			get
			{
				// Daily and Weekly return the recurrence default without reading any box, which
				// lets cmdOk_Click test the day of month for every frequency.
				string text = string.Empty;

				if (this.PatternFrequency == RecurrencePatternFrequency.Monthly)
				{
					text = this.txtPatternDayOfMonthMonthly.Text;
				}
				else if (this.PatternFrequency == RecurrencePatternFrequency.Yearly)
				{
					text = this.txtPatternDayOfMonthYearly.Text;
				}
				else
					return AppointmentRecurrence.defaultPatternDayOfMonth;

				return Convert.ToInt32( text );
			}
			set
			{
				if (PatternFrequency == RecurrencePatternFrequency.Monthly)
				{
					this.txtPatternDayOfMonthMonthly.Text = value.ToString();
				}
				else if (PatternFrequency == RecurrencePatternFrequency.Yearly)
				{
					this.txtPatternDayOfMonthYearly.Text = value.ToString() ;
				}
			}
		}		

				#endregion //PatternDayOfMonth

				#region PatternOccurrenceOfDayInMonth
		internal RecurrencePatternOccurrenceOfDayInMonth PatternOccurrenceOfDayInMonth
		{
			get
			{
				if (this.PatternFrequency == RecurrencePatternFrequency.Monthly)
				{
					// Since the selected index of the combo corresponds to the 
					// list item and not the enum, we have to get the item and check its
					// DataValue
					SimpleListItem item = this.cboOccurrenceOfDayInMonthMonthly.SelectedItem as SimpleListItem;
					if (item == null)
						return RecurrencePatternOccurrenceOfDayInMonth.None;

					return (RecurrencePatternOccurrenceOfDayInMonth)item.DataValue;
				}
				else if (this.PatternFrequency == RecurrencePatternFrequency.Yearly)
				{
					// Since the selected index of the combo corresponds to the 
					// list item and not the enum, we have to get the item and check its
					// DataValue
					SimpleListItem item = this.cboOccurrenceOfDayInMonthYearly.SelectedItem as SimpleListItem;
					if (item == null)
						return RecurrencePatternOccurrenceOfDayInMonth.None;

					return (RecurrencePatternOccurrenceOfDayInMonth)item.DataValue;
				}

				return RecurrencePatternOccurrenceOfDayInMonth.None;
			}
			set
			{
				// Treats the enum value as one more than the item position, matching the
				// First-to-Last order in which PopulateOccurrenceOfDayInMonthCombos adds items; an
				// index of -1 clears the selection and an index past the last item throws.
				int index = (int)value - 1;

				if (this.PatternFrequency == RecurrencePatternFrequency.Monthly)
				{
					this.cboOccurrenceOfDayInMonthMonthly.SelectedIndex = index;
				}
				else if (this.PatternFrequency == RecurrencePatternFrequency.Yearly)
				{
					this.cboOccurrenceOfDayInMonthYearly.SelectedIndex = index;
				}
			}
		}

				#endregion //PatternOccurrenceOfDayInMonth

				#region PatternMonthOfYear
		internal int PatternMonthOfYear
		{
			get
			{				
				if (this.PatternFrequency == RecurrencePatternFrequency.Yearly)
				{
					// Combo indexes are zero-based and months one-based, so index 0 gives 1 and
					// index 11 gives 12.
					if ( this.PatternType == RecurrencePatternType.Explicit )
						return this.cboMonthOfYearExplicitYearly.SelectedIndex + 1;
					else
						return this.cboMonthOfYearCalculatedYearly.SelectedIndex + 1;
				}

				return AppointmentRecurrence.defaultPatternMonthOfYear;
			}

			set
			{
					if (this.PatternFrequency == RecurrencePatternFrequency.Yearly)
					{
						// Setting SelectedIndex in code raises SelectedIndexChanged but not
						// SelectionChangeCommitted, so these writes do not flip the yearly radio
						// buttons.
						this.cboMonthOfYearExplicitYearly.SelectedIndex = value - 1;
						this.cboMonthOfYearCalculatedYearly.SelectedIndex = value - 1;
					}
				}
		}
				#endregion PatternMonthOfYear

				#region ContentsChanged
		internal bool ContentsChanged
		{
			get
			{
				// Compares the working recurrence, not the controls, so edits still waiting for a
				// Leave are not counted.
				return this.forceContentsChanged || !this.initialAppointmentRecurrence.IsSameAs(this.appointmentRecurrence);
			}
		}
				#endregion ContentsChanged

				#region DateFormat

		internal static string DateFormat
		{
			get
			{
				// Prefixes the culture's short date pattern with the abbreviated day name; a short
				// pattern of M/d/yyyy gives "ddd M/d/yyyy".
				return "ddd " + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
			}
		}

				#endregion //DateFormat

		#endregion //Private/Internal Properties


		#endregion //Properties
        

		#region Methods
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Removes this form's handlers from its own controls before the base class
				// disposes them.
				this.HookDialogControlEvents(true);

				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code

		#region InitializeComponent
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.fraAppointmentTime = new System.Windows.Forms.GroupBox();
			this.cboOccurrenceDuration = new System.Windows.Forms.ComboBox();
			this.lblOccurrenceDuration = new System.Windows.Forms.Label();
			this.cboEndTime = new System.Windows.Forms.ComboBox();
			this.lblEndTime = new System.Windows.Forms.Label();
			this.cboOccurrenceStartTime = new System.Windows.Forms.ComboBox();
			this.lblOccurrenceStartTime = new System.Windows.Forms.Label();
			this.fraRecurrencePattern = new System.Windows.Forms.GroupBox();
			this.lblSepDark = new System.Windows.Forms.Label();
			this.lblSepLight = new System.Windows.Forms.Label();
			this.optYearly = new System.Windows.Forms.RadioButton();
			this.optMonthly = new System.Windows.Forms.RadioButton();
			this.optWeekly = new System.Windows.Forms.RadioButton();
			this.optDaily = new System.Windows.Forms.RadioButton();
			this.fraRecurrenceRange = new System.Windows.Forms.GroupBox();
			this.dtpRangeEndDate = new System.Windows.Forms.DateTimePicker();
			this.optLimitByDate = new System.Windows.Forms.RadioButton();
			this.lblRangeMaxOccurrences = new System.Windows.Forms.Label();
			this.txtRangeMaxOccurrences = new System.Windows.Forms.TextBox();
			this.optLimitByNumberOfOccurrences = new System.Windows.Forms.RadioButton();
			this.optNoLimit = new System.Windows.Forms.RadioButton();
			this.dtpRangeStartDate = new System.Windows.Forms.DateTimePicker();
			this.lblRangeStartDate = new System.Windows.Forms.Label();
			this.cmdOk = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdRemoveRecurrence = new System.Windows.Forms.Button();
			this.pnlWeekly = new System.Windows.Forms.Panel();
			this.chkSaturday = new System.Windows.Forms.CheckBox();
			this.chkFriday = new System.Windows.Forms.CheckBox();
			this.chkThursday = new System.Windows.Forms.CheckBox();
			this.chkWednesday = new System.Windows.Forms.CheckBox();
			this.chkTuesday = new System.Windows.Forms.CheckBox();
			this.chkMonday = new System.Windows.Forms.CheckBox();
			this.chkSunday = new System.Windows.Forms.CheckBox();
			this.lblPatternInterval2Weekly = new System.Windows.Forms.Label();
			this.txtPatternIntervalWeekly = new System.Windows.Forms.TextBox();
			this.lblPatternInterval1_Weekly = new System.Windows.Forms.Label();
			this.pnlMonthly = new System.Windows.Forms.Panel();
			this.lblPatternInterval4Monthly = new System.Windows.Forms.Label();
			this.txtPatternIntervalCalculatedMonthly = new System.Windows.Forms.TextBox();
			this.lblPatternInterval3Monthly = new System.Windows.Forms.Label();
			this.cboDayOfWeekMonthly = new System.Windows.Forms.ComboBox();
			this.cboOccurrenceOfDayInMonthMonthly = new System.Windows.Forms.ComboBox();
			this.optCalculatedMonthly = new System.Windows.Forms.RadioButton();
			this.txtPatternIntervalExplicitMonthly = new System.Windows.Forms.TextBox();
			this.lblPatternInterval2Monthly = new System.Windows.Forms.Label();
			this.lblPatternInterval1Monthly = new System.Windows.Forms.Label();
			this.txtPatternDayOfMonthMonthly = new System.Windows.Forms.TextBox();
			this.optExplicitMonthly = new System.Windows.Forms.RadioButton();
			this.pnlDaily = new System.Windows.Forms.Panel();
			this.lblPatternIntervalDaily = new System.Windows.Forms.Label();
			this.optAllWeekdays = new System.Windows.Forms.RadioButton();
			this.txtPatternIntervalDaily = new System.Windows.Forms.TextBox();
			this.optAllDays = new System.Windows.Forms.RadioButton();
			this.pnlYearly = new System.Windows.Forms.Panel();
			this.lblYearlyExplicitLabel = new System.Windows.Forms.Label();
			this.cboMonthOfYearCalculatedYearly = new System.Windows.Forms.ComboBox();
			this.lblCalculatedYearly = new System.Windows.Forms.Label();
			this.cboDayOfWeekYearly = new System.Windows.Forms.ComboBox();
			this.cboOccurrenceOfDayInMonthYearly = new System.Windows.Forms.ComboBox();
			this.optCalculatedYearly = new System.Windows.Forms.RadioButton();
			this.txtPatternDayOfMonthYearly = new System.Windows.Forms.TextBox();
			this.cboMonthOfYearExplicitYearly = new System.Windows.Forms.ComboBox();
			this.optExplicitYearly = new System.Windows.Forms.RadioButton();
			this.fraAppointmentTime.SuspendLayout();
			this.fraRecurrencePattern.SuspendLayout();
			this.fraRecurrenceRange.SuspendLayout();
			this.pnlWeekly.SuspendLayout();
			this.pnlMonthly.SuspendLayout();
			this.pnlDaily.SuspendLayout();
			this.pnlYearly.SuspendLayout();
			this.SuspendLayout();
			// 
			// fraAppointmentTime
			// 
			this.fraAppointmentTime.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                            this.cboOccurrenceDuration,
                                                                                            this.lblOccurrenceDuration,
                                                                                            this.cboEndTime,
                                                                                            this.lblEndTime,
                                                                                            this.cboOccurrenceStartTime,
                                                                                            this.lblOccurrenceStartTime});
			this.fraAppointmentTime.Location = new System.Drawing.Point(12, 8);
			this.fraAppointmentTime.Name = "fraAppointmentTime";
			this.fraAppointmentTime.Size = new System.Drawing.Size(446, 48);
			this.fraAppointmentTime.TabIndex = 0;
			this.fraAppointmentTime.TabStop = false;
			this.fraAppointmentTime.Text = "Appointment time";
			// 
			// cboOccurrenceDuration
			// 
			this.cboOccurrenceDuration.Location = new System.Drawing.Point(348, 16);
			this.cboOccurrenceDuration.MaxDropDownItems = 7;
			this.cboOccurrenceDuration.Name = "cboOccurrenceDuration";
			this.cboOccurrenceDuration.Size = new System.Drawing.Size(90, 21);
			this.cboOccurrenceDuration.TabIndex = 5;
			// 
			// lblOccurrenceDuration
			// 
			this.lblOccurrenceDuration.AutoSize = true;
			this.lblOccurrenceDuration.Location = new System.Drawing.Point(280, 20);
			this.lblOccurrenceDuration.Name = "lblOccurrenceDuration";
			this.lblOccurrenceDuration.Size = new System.Drawing.Size(51, 14);
			this.lblOccurrenceDuration.TabIndex = 4;
			this.lblOccurrenceDuration.Text = "D&uration:";
			this.lblOccurrenceDuration.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboEndTime
			// 
			this.cboEndTime.DropDownWidth = 150;
			this.cboEndTime.Location = new System.Drawing.Point(192, 16);
			this.cboEndTime.MaxDropDownItems = 7;
			this.cboEndTime.Name = "cboEndTime";
			this.cboEndTime.Size = new System.Drawing.Size(84, 21);
			this.cboEndTime.TabIndex = 3;
			// 
			// lblEndTime
			// 
			this.lblEndTime.AutoSize = true;
			this.lblEndTime.Location = new System.Drawing.Point(148, 20);
			this.lblEndTime.Name = "lblEndTime";
			this.lblEndTime.Size = new System.Drawing.Size(23, 14);
			this.lblEndTime.TabIndex = 2;
			this.lblEndTime.Text = "E&nd";
			this.lblEndTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboOccurrenceStartTime
			// 
			this.cboOccurrenceStartTime.Location = new System.Drawing.Point(56, 16);
			this.cboOccurrenceStartTime.MaxDropDownItems = 7;
			this.cboOccurrenceStartTime.Name = "cboOccurrenceStartTime";
			this.cboOccurrenceStartTime.Size = new System.Drawing.Size(84, 21);
			this.cboOccurrenceStartTime.TabIndex = 1;
			// 
			// lblOccurrenceStartTime
			// 
			this.lblOccurrenceStartTime.AutoSize = true;
			this.lblOccurrenceStartTime.Location = new System.Drawing.Point(8, 20);
			this.lblOccurrenceStartTime.Name = "lblOccurrenceStartTime";
			this.lblOccurrenceStartTime.Size = new System.Drawing.Size(28, 14);
			this.lblOccurrenceStartTime.TabIndex = 0;
			this.lblOccurrenceStartTime.Text = "S&tart";
			this.lblOccurrenceStartTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// fraRecurrencePattern
			// 
			this.fraRecurrencePattern.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                               this.lblSepDark,
                                                                                               this.lblSepLight,
                                                                                               this.optYearly,
                                                                                               this.optMonthly,
                                                                                               this.optWeekly,
                                                                                               this.optDaily});
			this.fraRecurrencePattern.Location = new System.Drawing.Point(11, 58);
			this.fraRecurrencePattern.Name = "fraRecurrencePattern";
			this.fraRecurrencePattern.Size = new System.Drawing.Size(446, 116);
			this.fraRecurrencePattern.TabIndex = 1;
			this.fraRecurrencePattern.TabStop = false;
			this.fraRecurrencePattern.Text = "Recurrence pattern";
			// 
			// lblSepDark
			// 
			this.lblSepDark.BackColor = System.Drawing.SystemColors.ControlDark;
			this.lblSepDark.Location = new System.Drawing.Point(88, 16);
			this.lblSepDark.Name = "lblSepDark";
			this.lblSepDark.Size = new System.Drawing.Size(1, 92);
			this.lblSepDark.TabIndex = 5;
			// 
			// lblSepLight
			// 
			this.lblSepLight.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblSepLight.Location = new System.Drawing.Point(89, 16);
			this.lblSepLight.Name = "lblSepLight";
			this.lblSepLight.Size = new System.Drawing.Size(1, 92);
			this.lblSepLight.TabIndex = 4;
			// 
			// optYearly
			// 
			this.optYearly.Location = new System.Drawing.Point(8, 92);
			this.optYearly.Name = "optYearly";
			this.optYearly.Size = new System.Drawing.Size(80, 16);
			this.optYearly.TabIndex = 3;
			this.optYearly.Text = "&Yearly";
			// 
			// optMonthly
			// 
			this.optMonthly.Location = new System.Drawing.Point(8, 68);
			this.optMonthly.Name = "optMonthly";
			this.optMonthly.Size = new System.Drawing.Size(80, 16);
			this.optMonthly.TabIndex = 2;
			this.optMonthly.Text = "&Monthly";
			// 
			// optWeekly
			// 
			this.optWeekly.Location = new System.Drawing.Point(8, 44);
			this.optWeekly.Name = "optWeekly";
			this.optWeekly.Size = new System.Drawing.Size(80, 16);
			this.optWeekly.TabIndex = 1;
			this.optWeekly.Text = "&Weekly";
			// 
			// optDaily
			// 
			this.optDaily.Location = new System.Drawing.Point(8, 20);
			this.optDaily.Name = "optDaily";
			this.optDaily.Size = new System.Drawing.Size(80, 16);
			this.optDaily.TabIndex = 0;
			this.optDaily.Text = "&Daily";
			// 
			// fraRecurrenceRange
			// 
			this.fraRecurrenceRange.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                             this.dtpRangeEndDate,
                                                                                             this.optLimitByDate,
                                                                                             this.lblRangeMaxOccurrences,
                                                                                             this.txtRangeMaxOccurrences,
                                                                                             this.optLimitByNumberOfOccurrences,
                                                                                             this.optNoLimit,
                                                                                             this.dtpRangeStartDate,
                                                                                             this.lblRangeStartDate});
			this.fraRecurrenceRange.Location = new System.Drawing.Point(11, 176);
			this.fraRecurrenceRange.Name = "fraRecurrenceRange";
			this.fraRecurrenceRange.Size = new System.Drawing.Size(446, 100);
			this.fraRecurrenceRange.TabIndex = 2;
			this.fraRecurrenceRange.TabStop = false;
			this.fraRecurrenceRange.Text = "Range of recurrence";
			// 
			// dtpRangeEndDate
			// 
			this.dtpRangeEndDate.CustomFormat = "ddd M/d/yyyy";
			this.dtpRangeEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpRangeEndDate.Location = new System.Drawing.Point(296, 64);
			this.dtpRangeEndDate.Name = "dtpRangeEndDate";
			this.dtpRangeEndDate.Size = new System.Drawing.Size(128, 21);
			this.dtpRangeEndDate.TabIndex = 7;
			// 
			// optLimitByDate
			// 
			this.optLimitByDate.Location = new System.Drawing.Point(192, 67);
			this.optLimitByDate.Name = "optLimitByDate";
			this.optLimitByDate.Size = new System.Drawing.Size(96, 16);
			this.optLimitByDate.TabIndex = 6;
			this.optLimitByDate.Text = "End &by:";
			// 
			// lblRangeMaxOccurrences
			// 
			this.lblRangeMaxOccurrences.AutoSize = true;
			this.lblRangeMaxOccurrences.Location = new System.Drawing.Point(344, 42);
			this.lblRangeMaxOccurrences.Name = "lblRangeMaxOccurrences";
			this.lblRangeMaxOccurrences.Size = new System.Drawing.Size(64, 14);
			this.lblRangeMaxOccurrences.TabIndex = 5;
			this.lblRangeMaxOccurrences.Text = "occurrences";
			// 
			// txtRangeMaxOccurrences
			// 
			this.txtRangeMaxOccurrences.Location = new System.Drawing.Point(296, 38);
			this.txtRangeMaxOccurrences.Name = "txtRangeMaxOccurrences";
			this.txtRangeMaxOccurrences.Size = new System.Drawing.Size(44, 21);
			this.txtRangeMaxOccurrences.TabIndex = 4;
			this.txtRangeMaxOccurrences.Text = "";
			// 
			// optLimitByNumberOfOccurrences
			// 
			this.optLimitByNumberOfOccurrences.Location = new System.Drawing.Point(192, 42);
			this.optLimitByNumberOfOccurrences.Name = "optLimitByNumberOfOccurrences";
			this.optLimitByNumberOfOccurrences.Size = new System.Drawing.Size(96, 16);
			this.optLimitByNumberOfOccurrences.TabIndex = 3;
			this.optLimitByNumberOfOccurrences.Text = "End a&fter:";
			// 
			// optNoLimit
			// 
			this.optNoLimit.Location = new System.Drawing.Point(192, 16);
			this.optNoLimit.Name = "optNoLimit";
			this.optNoLimit.Size = new System.Drawing.Size(232, 16);
			this.optNoLimit.TabIndex = 2;
			this.optNoLimit.Text = "N&o End Date";
			// 
			// dtpRangeStartDate
			// 
			this.dtpRangeStartDate.CustomFormat = "ddd M/d/yyyy";
			this.dtpRangeStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpRangeStartDate.Location = new System.Drawing.Point(56, 18);
			this.dtpRangeStartDate.Name = "dtpRangeStartDate";
			this.dtpRangeStartDate.Size = new System.Drawing.Size(128, 21);
			this.dtpRangeStartDate.TabIndex = 1;
			// 
			// lblRangeStartDate
			// 
			this.lblRangeStartDate.AutoSize = true;
			this.lblRangeStartDate.Location = new System.Drawing.Point(8, 20);
			this.lblRangeStartDate.Name = "lblRangeStartDate";
			this.lblRangeStartDate.Size = new System.Drawing.Size(32, 14);
			this.lblRangeStartDate.TabIndex = 0;
			this.lblRangeStartDate.Text = "&Start:";
			this.lblRangeStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cmdOk
			// 
			this.cmdOk.Location = new System.Drawing.Point(84, 284);
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.TabIndex = 3;
			this.cmdOk.Text = "OK";
			this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(172, 284);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.TabIndex = 4;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// cmdRemoveRecurrence
			// 
			this.cmdRemoveRecurrence.Location = new System.Drawing.Point(260, 284);
			this.cmdRemoveRecurrence.Name = "cmdRemoveRecurrence";
			this.cmdRemoveRecurrence.Size = new System.Drawing.Size(120, 23);
			this.cmdRemoveRecurrence.TabIndex = 5;
			this.cmdRemoveRecurrence.Text = "&Remove Recurrence";
			this.cmdRemoveRecurrence.Click += new System.EventHandler(this.cmdRemoveRecurrence_Click);
			// 
			// pnlWeekly
			// 
			this.pnlWeekly.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                    this.chkSaturday,
                                                                                    this.chkFriday,
                                                                                    this.chkThursday,
                                                                                    this.chkWednesday,
                                                                                    this.chkTuesday,
                                                                                    this.chkMonday,
                                                                                    this.chkSunday,
                                                                                    this.lblPatternInterval2Weekly,
                                                                                    this.txtPatternIntervalWeekly,
                                                                                    this.lblPatternInterval1_Weekly});
			this.pnlWeekly.Location = new System.Drawing.Point(488, 116);
			this.pnlWeekly.Name = "pnlWeekly";
			this.pnlWeekly.Size = new System.Drawing.Size(350, 96);
			this.pnlWeekly.TabIndex = 7;
			this.pnlWeekly.Visible = false;
			// 
			// chkSaturday
			// 
			this.chkSaturday.Location = new System.Drawing.Point(176, 70);
			this.chkSaturday.Name = "chkSaturday";
			this.chkSaturday.Size = new System.Drawing.Size(72, 16);
			this.chkSaturday.TabIndex = 9;
			this.chkSaturday.Text = "Saturday";
			// 
			// chkFriday
			// 
			this.chkFriday.Location = new System.Drawing.Point(96, 70);
			this.chkFriday.Name = "chkFriday";
			this.chkFriday.Size = new System.Drawing.Size(72, 16);
			this.chkFriday.TabIndex = 8;
			this.chkFriday.Text = "Friday";
			// 
			// chkThursday
			// 
			this.chkThursday.Location = new System.Drawing.Point(16, 70);
			this.chkThursday.Name = "chkThursday";
			this.chkThursday.Size = new System.Drawing.Size(72, 16);
			this.chkThursday.TabIndex = 7;
			this.chkThursday.Text = "Thursday";
			// 
			// chkWednesday
			// 
			this.chkWednesday.Location = new System.Drawing.Point(253, 46);
			this.chkWednesday.Name = "chkWednesday";
			this.chkWednesday.Size = new System.Drawing.Size(88, 16);
			this.chkWednesday.TabIndex = 6;
			this.chkWednesday.Text = "Wednesday";
			// 
			// chkTuesday
			// 
			this.chkTuesday.Location = new System.Drawing.Point(176, 46);
			this.chkTuesday.Name = "chkTuesday";
			this.chkTuesday.Size = new System.Drawing.Size(72, 16);
			this.chkTuesday.TabIndex = 5;
			this.chkTuesday.Text = "Tuesday";
			// 
			// chkMonday
			// 
			this.chkMonday.Location = new System.Drawing.Point(96, 46);
			this.chkMonday.Name = "chkMonday";
			this.chkMonday.Size = new System.Drawing.Size(64, 16);
			this.chkMonday.TabIndex = 4;
			this.chkMonday.Text = "Monday";
			// 
			// chkSunday
			// 
			this.chkSunday.Location = new System.Drawing.Point(16, 46);
			this.chkSunday.Name = "chkSunday";
			this.chkSunday.Size = new System.Drawing.Size(64, 16);
			this.chkSunday.TabIndex = 3;
			this.chkSunday.Text = "Sunday";
			// 
			// lblPatternInterval2Weekly
			// 
			this.lblPatternInterval2Weekly.AutoSize = true;
			this.lblPatternInterval2Weekly.Location = new System.Drawing.Point(140, 12);
			this.lblPatternInterval2Weekly.Name = "lblPatternInterval2Weekly";
			this.lblPatternInterval2Weekly.Size = new System.Drawing.Size(64, 14);
			this.lblPatternInterval2Weekly.TabIndex = 2;
			this.lblPatternInterval2Weekly.Text = "week(s) on:";
			// 
			// txtPatternIntervalWeekly
			// 
			this.txtPatternIntervalWeekly.Location = new System.Drawing.Point(96, 10);
			this.txtPatternIntervalWeekly.Name = "txtPatternIntervalWeekly";
			this.txtPatternIntervalWeekly.Size = new System.Drawing.Size(35, 21);
			this.txtPatternIntervalWeekly.TabIndex = 1;
			this.txtPatternIntervalWeekly.Text = "";
			// 
			// lblPatternInterval1_Weekly
			// 
			this.lblPatternInterval1_Weekly.AutoSize = true;
			this.lblPatternInterval1_Weekly.Location = new System.Drawing.Point(16, 12);
			this.lblPatternInterval1_Weekly.Name = "lblPatternInterval1_Weekly";
			this.lblPatternInterval1_Weekly.Size = new System.Drawing.Size(64, 14);
			this.lblPatternInterval1_Weekly.TabIndex = 0;
			this.lblPatternInterval1_Weekly.Text = "Re&cur every";
			this.lblPatternInterval1_Weekly.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// pnlMonthly
			// 
			this.pnlMonthly.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                     this.lblPatternInterval4Monthly,
                                                                                     this.txtPatternIntervalCalculatedMonthly,
                                                                                     this.lblPatternInterval3Monthly,
                                                                                     this.cboDayOfWeekMonthly,
                                                                                     this.cboOccurrenceOfDayInMonthMonthly,
                                                                                     this.optCalculatedMonthly,
                                                                                     this.txtPatternIntervalExplicitMonthly,
                                                                                     this.lblPatternInterval2Monthly,
                                                                                     this.lblPatternInterval1Monthly,
                                                                                     this.txtPatternDayOfMonthMonthly,
                                                                                     this.optExplicitMonthly});
			this.pnlMonthly.Location = new System.Drawing.Point(488, 220);
			this.pnlMonthly.Name = "pnlMonthly";
			this.pnlMonthly.Size = new System.Drawing.Size(350, 96);
			this.pnlMonthly.TabIndex = 8;
			this.pnlMonthly.Visible = false;
			// 
			// lblPatternInterval4Monthly
			// 
			this.lblPatternInterval4Monthly.AutoSize = true;
			this.lblPatternInterval4Monthly.Location = new System.Drawing.Point(296, 50);
			this.lblPatternInterval4Monthly.Name = "lblPatternInterval4Monthly";
			this.lblPatternInterval4Monthly.Size = new System.Drawing.Size(50, 14);
			this.lblPatternInterval4Monthly.TabIndex = 10;
			this.lblPatternInterval4Monthly.Text = "month(s)";
			// 
			// txtPatternIntervalCalculatedMonthly
			// 
			this.txtPatternIntervalCalculatedMonthly.Location = new System.Drawing.Point(260, 48);
			this.txtPatternIntervalCalculatedMonthly.Name = "txtPatternIntervalCalculatedMonthly";
			this.txtPatternIntervalCalculatedMonthly.Size = new System.Drawing.Size(35, 21);
			this.txtPatternIntervalCalculatedMonthly.TabIndex = 9;
			this.txtPatternIntervalCalculatedMonthly.Text = "";
			// 
			// lblPatternInterval3Monthly
			// 
			this.lblPatternInterval3Monthly.AutoSize = true;
			this.lblPatternInterval3Monthly.Location = new System.Drawing.Point(216, 51);
			this.lblPatternInterval3Monthly.Name = "lblPatternInterval3Monthly";
			this.lblPatternInterval3Monthly.Size = new System.Drawing.Size(45, 14);
			this.lblPatternInterval3Monthly.TabIndex = 8;
			this.lblPatternInterval3Monthly.Text = "of every";
			// 
			// cboDayOfWeekMonthly
			// 
			this.cboDayOfWeekMonthly.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDayOfWeekMonthly.Location = new System.Drawing.Point(130, 48);
			this.cboDayOfWeekMonthly.MaxDropDownItems = 10;
			this.cboDayOfWeekMonthly.Name = "cboDayOfWeekMonthly";
			this.cboDayOfWeekMonthly.Size = new System.Drawing.Size(86, 21);
			this.cboDayOfWeekMonthly.TabIndex = 7;
			// 
			// cboOccurrenceOfDayInMonthMonthly
			// 
			this.cboOccurrenceOfDayInMonthMonthly.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboOccurrenceOfDayInMonthMonthly.Location = new System.Drawing.Point(58, 48);
			this.cboOccurrenceOfDayInMonthMonthly.Name = "cboOccurrenceOfDayInMonthMonthly";
			this.cboOccurrenceOfDayInMonthMonthly.Size = new System.Drawing.Size(70, 21);
			this.cboOccurrenceOfDayInMonthMonthly.TabIndex = 6;
			// 
			// optCalculatedMonthly
			// 
			this.optCalculatedMonthly.Location = new System.Drawing.Point(6, 50);
			this.optCalculatedMonthly.Name = "optCalculatedMonthly";
			this.optCalculatedMonthly.Size = new System.Drawing.Size(48, 16);
			this.optCalculatedMonthly.TabIndex = 5;
			this.optCalculatedMonthly.Text = "Th&e";
			// 
			// txtPatternIntervalExplicitMonthly
			// 
			this.txtPatternIntervalExplicitMonthly.Location = new System.Drawing.Point(168, 14);
			this.txtPatternIntervalExplicitMonthly.Name = "txtPatternIntervalExplicitMonthly";
			this.txtPatternIntervalExplicitMonthly.Size = new System.Drawing.Size(35, 21);
			this.txtPatternIntervalExplicitMonthly.TabIndex = 3;
			this.txtPatternIntervalExplicitMonthly.Text = "";
			// 
			// lblPatternInterval2Monthly
			// 
			this.lblPatternInterval2Monthly.AutoSize = true;
			this.lblPatternInterval2Monthly.Location = new System.Drawing.Point(216, 18);
			this.lblPatternInterval2Monthly.Name = "lblPatternInterval2Monthly";
			this.lblPatternInterval2Monthly.Size = new System.Drawing.Size(50, 14);
			this.lblPatternInterval2Monthly.TabIndex = 4;
			this.lblPatternInterval2Monthly.Text = "month(s)";
			// 
			// lblPatternInterval1Monthly
			// 
			this.lblPatternInterval1Monthly.AutoSize = true;
			this.lblPatternInterval1Monthly.Location = new System.Drawing.Point(116, 18);
			this.lblPatternInterval1Monthly.Name = "lblPatternInterval1Monthly";
			this.lblPatternInterval1Monthly.Size = new System.Drawing.Size(45, 14);
			this.lblPatternInterval1Monthly.TabIndex = 2;
			this.lblPatternInterval1Monthly.Text = "of every";
			// 
			// txtPatternDayOfMonthMonthly
			// 
			this.txtPatternDayOfMonthMonthly.Location = new System.Drawing.Point(58, 14);
			this.txtPatternDayOfMonthMonthly.Name = "txtPatternDayOfMonthMonthly";
			this.txtPatternDayOfMonthMonthly.Size = new System.Drawing.Size(35, 21);
			this.txtPatternDayOfMonthMonthly.TabIndex = 1;
			this.txtPatternDayOfMonthMonthly.Text = "";
			// 
			// optExplicitMonthly
			// 
			this.optExplicitMonthly.Location = new System.Drawing.Point(6, 16);
			this.optExplicitMonthly.Name = "optExplicitMonthly";
			this.optExplicitMonthly.Size = new System.Drawing.Size(50, 16);
			this.optExplicitMonthly.TabIndex = 0;
			this.optExplicitMonthly.Text = "D&ay";
			// 
			// pnlDaily
			// 
			this.pnlDaily.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                   this.lblPatternIntervalDaily,
                                                                                   this.optAllWeekdays,
                                                                                   this.txtPatternIntervalDaily,
                                                                                   this.optAllDays});
			this.pnlDaily.Location = new System.Drawing.Point(488, 8);
			this.pnlDaily.Name = "pnlDaily";
			this.pnlDaily.Size = new System.Drawing.Size(350, 96);
			this.pnlDaily.TabIndex = 9;
			this.pnlDaily.Visible = false;
			// 
			// lblPatternIntervalDaily
			// 
			this.lblPatternIntervalDaily.AutoSize = true;
			this.lblPatternIntervalDaily.Location = new System.Drawing.Point(122, 18);
			this.lblPatternIntervalDaily.Name = "lblPatternIntervalDaily";
			this.lblPatternIntervalDaily.Size = new System.Drawing.Size(36, 14);
			this.lblPatternIntervalDaily.TabIndex = 2;
			this.lblPatternIntervalDaily.Text = "day(s)";
			// 
			// optAllWeekdays
			// 
			this.optAllWeekdays.Location = new System.Drawing.Point(6, 50);
			this.optAllWeekdays.Name = "optAllWeekdays";
			this.optAllWeekdays.Size = new System.Drawing.Size(324, 16);
			this.optAllWeekdays.TabIndex = 3;
			this.optAllWeekdays.Text = "Every wee&kday";
			// 
			// txtPatternIntervalDaily
			// 
			this.txtPatternIntervalDaily.Location = new System.Drawing.Point(80, 14);
			this.txtPatternIntervalDaily.Name = "txtPatternIntervalDaily";
			this.txtPatternIntervalDaily.Size = new System.Drawing.Size(35, 21);
			this.txtPatternIntervalDaily.TabIndex = 1;
			this.txtPatternIntervalDaily.Text = "";
			// 
			// optAllDays
			// 
			this.optAllDays.Location = new System.Drawing.Point(6, 16);
			this.optAllDays.Name = "optAllDays";
			this.optAllDays.Size = new System.Drawing.Size(70, 16);
			this.optAllDays.TabIndex = 0;
			this.optAllDays.Text = "E&very";
			// 
			// pnlYearly
			// 
			this.pnlYearly.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                    this.lblYearlyExplicitLabel,
                                                                                    this.cboMonthOfYearCalculatedYearly,
                                                                                    this.lblCalculatedYearly,
                                                                                    this.cboDayOfWeekYearly,
                                                                                    this.cboOccurrenceOfDayInMonthYearly,
                                                                                    this.optCalculatedYearly,
                                                                                    this.txtPatternDayOfMonthYearly,
                                                                                    this.cboMonthOfYearExplicitYearly,
                                                                                    this.optExplicitYearly});
			this.pnlYearly.Location = new System.Drawing.Point(488, 328);
			this.pnlYearly.Name = "pnlYearly";
			this.pnlYearly.Size = new System.Drawing.Size(350, 96);
			this.pnlYearly.TabIndex = 10;
			this.pnlYearly.Visible = false;
			// 
			// lblYearlyExplicitLabel
			// 
			this.lblYearlyExplicitLabel.AutoSize = true;
			this.lblYearlyExplicitLabel.Location = new System.Drawing.Point(208, 16);
			this.lblYearlyExplicitLabel.Name = "lblYearlyExplicitLabel";
			this.lblYearlyExplicitLabel.Size = new System.Drawing.Size(57, 14);
			this.lblYearlyExplicitLabel.TabIndex = 8;
			this.lblYearlyExplicitLabel.Text = "{localized}";
			// 
			// cboMonthOfYearCalculatedYearly
			// 
			this.cboMonthOfYearCalculatedYearly.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboMonthOfYearCalculatedYearly.Location = new System.Drawing.Point(252, 48);
			this.cboMonthOfYearCalculatedYearly.MaxDropDownItems = 12;
			this.cboMonthOfYearCalculatedYearly.Name = "cboMonthOfYearCalculatedYearly";
			this.cboMonthOfYearCalculatedYearly.Size = new System.Drawing.Size(88, 21);
			this.cboMonthOfYearCalculatedYearly.TabIndex = 7;
			// 
			// lblCalculatedYearly
			// 
			this.lblCalculatedYearly.AutoSize = true;
			this.lblCalculatedYearly.Location = new System.Drawing.Point(231, 51);
			this.lblCalculatedYearly.Name = "lblCalculatedYearly";
			this.lblCalculatedYearly.Size = new System.Drawing.Size(14, 14);
			this.lblCalculatedYearly.TabIndex = 6;
			this.lblCalculatedYearly.Text = "of";
			// 
			// cboDayOfWeekYearly
			// 
			this.cboDayOfWeekYearly.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDayOfWeekYearly.Location = new System.Drawing.Point(142, 48);
			this.cboDayOfWeekYearly.MaxDropDownItems = 10;
			this.cboDayOfWeekYearly.Name = "cboDayOfWeekYearly";
			this.cboDayOfWeekYearly.Size = new System.Drawing.Size(86, 21);
			this.cboDayOfWeekYearly.TabIndex = 5;
			// 
			// cboOccurrenceOfDayInMonthYearly
			// 
			this.cboOccurrenceOfDayInMonthYearly.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboOccurrenceOfDayInMonthYearly.Location = new System.Drawing.Point(70, 48);
			this.cboOccurrenceOfDayInMonthYearly.Name = "cboOccurrenceOfDayInMonthYearly";
			this.cboOccurrenceOfDayInMonthYearly.Size = new System.Drawing.Size(70, 21);
			this.cboOccurrenceOfDayInMonthYearly.TabIndex = 4;
			// 
			// optCalculatedYearly
			// 
			this.optCalculatedYearly.Location = new System.Drawing.Point(6, 50);
			this.optCalculatedYearly.Name = "optCalculatedYearly";
			this.optCalculatedYearly.Size = new System.Drawing.Size(58, 16);
			this.optCalculatedYearly.TabIndex = 3;
			this.optCalculatedYearly.Text = "Th&e";
			// 
			// txtPatternDayOfMonthYearly
			// 
			this.txtPatternDayOfMonthYearly.Location = new System.Drawing.Point(160, 14);
			this.txtPatternDayOfMonthYearly.Name = "txtPatternDayOfMonthYearly";
			this.txtPatternDayOfMonthYearly.Size = new System.Drawing.Size(35, 21);
			this.txtPatternDayOfMonthYearly.TabIndex = 2;
			this.txtPatternDayOfMonthYearly.Text = "";
			// 
			// cboMonthOfYearExplicitYearly
			// 
			this.cboMonthOfYearExplicitYearly.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboMonthOfYearExplicitYearly.Location = new System.Drawing.Point(70, 14);
			this.cboMonthOfYearExplicitYearly.MaxDropDownItems = 12;
			this.cboMonthOfYearExplicitYearly.Name = "cboMonthOfYearExplicitYearly";
			this.cboMonthOfYearExplicitYearly.Size = new System.Drawing.Size(88, 21);
			this.cboMonthOfYearExplicitYearly.TabIndex = 1;
			// 
			// optExplicitYearly
			// 
			this.optExplicitYearly.Location = new System.Drawing.Point(6, 16);
			this.optExplicitYearly.Name = "optExplicitYearly";
			this.optExplicitYearly.Size = new System.Drawing.Size(58, 16);
			this.optExplicitYearly.TabIndex = 0;
			this.optExplicitYearly.Text = "E&very";
			// 
			// RecurrenceDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(848, 437);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.pnlYearly,
                                                                          this.pnlDaily,
                                                                          this.pnlMonthly,
                                                                          this.pnlWeekly,
                                                                          this.cmdRemoveRecurrence,
                                                                          this.cmdCancel,
                                                                          this.fraRecurrenceRange,
                                                                          this.fraRecurrencePattern,
                                                                          this.fraAppointmentTime,
                                                                          this.cmdOk});
			this.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "RecurrenceDialog";
			this.ShowInTaskbar = false;
			this.Text = "Appointment Recurrence";
			this.fraAppointmentTime.ResumeLayout(false);
			this.fraRecurrencePattern.ResumeLayout(false);
			this.fraRecurrenceRange.ResumeLayout(false);
			this.pnlWeekly.ResumeLayout(false);
			this.pnlMonthly.ResumeLayout(false);
			this.pnlDaily.ResumeLayout(false);
			this.pnlYearly.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion //InitializeComponent


		#endregion


		#region Event Handlers

		#region DropDownList_SelectionChangeCommitted
		private void DropDownList_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// Every handler below begins with this check so code that writes controls under
			// suspendEventHandling does not trigger them.
			if (suspendEventHandling) return;
			
			// find the control (it must be a ComboBox)
			ComboBox comboBox = sender as ComboBox;

			if (comboBox != null)
			{
				// Picking from a combo that belongs to one pattern type checks that type's radio
				// button, so the user need not click it; SelectionChangeCommitted is raised for
				// user picks, not for SelectedIndex set in code.
				if (comboBox == this.cboOccurrenceOfDayInMonthMonthly || comboBox == this.cboDayOfWeekMonthly)
				{
					this.optCalculatedMonthly.Checked = true;
				}
				else if (comboBox == this.cboMonthOfYearExplicitYearly)
				{
					this.optExplicitYearly.Checked = true;
				}
				else if (comboBox == this.cboOccurrenceOfDayInMonthYearly || comboBox == this.cboDayOfWeekYearly || comboBox == this.cboMonthOfYearCalculatedYearly)
				{
					this.optCalculatedYearly.Checked = true;
				}
			}			
		}

		#endregion //DropDownList_SelectionChangeCommitted


		#region TextBasedControl_TextChanged
		//
		private void TextBasedControl_TextChanged(object sender, System.EventArgs e)
		{
			if (suspendEventHandling) return;

			// find the control, if it's a ComboBox, it must be a non-DropDownList style
			TextBox textBox = sender as TextBox;
			ComboBox comboBoxCell = sender as ComboBox;
			DateTimePicker dtpRangeBoxCell = sender as DateTimePicker;

			// Typing in a box that belongs to one option checks that option's radio button, which
			// then commits the pattern type or range limit through RadioButton_CheckedChanged.
			if (textBox != null)
			{
				// trigger the appropriate radio button based on the control that was changed
				if (textBox == this.txtPatternIntervalDaily)
				{
					this.optAllDays.Checked = true;
				}
				else if (textBox == this.txtPatternIntervalWeekly)
				{
					// The weekly interval has no radio button to select; the end picker is
					// refreshed from the recurrence instead.
					UpdateRangeEndDate();
				}
				else if (textBox == this.txtPatternDayOfMonthMonthly || textBox == this.txtPatternIntervalExplicitMonthly)
				{
					this.optExplicitMonthly.Checked = true;
				}
				else if (textBox == this.txtPatternIntervalCalculatedMonthly)
				{
					this.optCalculatedMonthly.Checked = true;
				}
				else if (textBox == this.txtPatternDayOfMonthYearly)
				{
					this.optExplicitYearly.Checked = true;
				}
				else if (textBox == this.txtRangeMaxOccurrences)
				{
					this.optLimitByNumberOfOccurrences.Checked = true;
				}
			}
			else if (comboBoxCell != null)
			{
				// nothing to do for editable combos
			}
			else if ( dtpRangeBoxCell != null )
			{
				if ( dtpRangeBoxCell == this.dtpRangeStartDate )
				{
					// The refresh writes the end picker, which raises this handler again for that
					// picker; the focus test below keeps that second call from choosing End by.
					UpdateRangeEndDate();
				}
				else if ( dtpRangeBoxCell == this.dtpRangeEndDate && this.ActiveControl == dtpRangeBoxCell )
				{
					// If the user has changed the focus to dtpRangeEndDate, then it must have been the user
					// changing the date because we only change the date if the start date has changed.
					// If we forcibly call the event handler because the setting of the start date has
					// changed the end date, the active control will not be the dtpRangeEndDate.
					this.optLimitByDate.Checked = true;
				}
			}
		}

		#endregion //TextBasedControl_TextChanged


		#region CheckBox_CheckedChanged
		//
		private void CheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (suspendEventHandling) return;

			// Each day box toggle commits PatternDaysOfWeek at once, so the duration limit is
			// checked on every click rather than on Leave.
			this.OnValueChangeCommitted(sender as Control, PropertyIds.PatternDaysOfWeek);
		}

		#endregion //CheckBox_CheckedChanged

		
		#region RadioButton_CheckedChanged
		//        
		private void RadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (suspendEventHandling) return;

			// Used when the radio matches no group below; the two daily options fall here, and
			// Recurrence has no case in OnValueChangeCommitted's switch, so for them only the end
			// date refresh runs.
			PropertyIds recurrencePropId = PropertyIds.Recurrence;
			RadioButton rb = sender as RadioButton;

			if (rb == optDaily || rb == optWeekly || rb == optMonthly || rb == optYearly)
			{
				// Runs for the button being unchecked as well as the one being checked; the helper
				// acts only on the checked one.
				this.PatternFrequencyRadioButton_CheckedChanged(rb);
				recurrencePropId = PropertyIds.PatternFrequency;
			}
			else if (rb == optNoLimit || rb == optLimitByNumberOfOccurrences || rb == optLimitByDate)
			{
				this.RangeRadioButton_CheckedChanged(rb);
				recurrencePropId = PropertyIds.RangeLimit;
			}
			else if (rb == optCalculatedMonthly || rb == optCalculatedYearly || rb == optExplicitMonthly || rb == optExplicitYearly)
			{
				recurrencePropId = PropertyIds.PatternType;
			}


			// A radio group raises CheckedChanged twice per change, once for the button losing the
			// check and once for the one gaining it; only the second commits, so each change
			// commits once.
			if (rb != null && rb.Checked)
				this.OnValueChangeCommitted(rb, recurrencePropId);
		}

		#endregion //RadioButton_CheckedChanged


		#region RangeRadioButton_CheckedChanged
		//
		private void RangeRadioButton_CheckedChanged(RadioButton option)
		{
			if (suspendEventHandling) return;

			if (option != null && option.Checked)
			{
				// If the NoLimit option was checked, then we need to reset the current maximum occurrences.
				if (option == this.optNoLimit)
				{
					try
					{
						this.suspendEventHandling = true;
						// Writing the box would raise TextChanged and check
						// optLimitByNumberOfOccurrences, undoing the no-end choice; suspending
						// events prevents that.
						this.RangeMaxOccurrences = AppointmentRecurrence.defaultRangeMaxOccurrences;
					}
					finally
					{
						this.suspendEventHandling = false;
					}
				}
			}
		}

		#endregion //RangeRadioButton_CheckedChanged


		#region PatternFrequencyRadioButton_CheckedChanged
		//        
		private void PatternFrequencyRadioButton_CheckedChanged(RadioButton option)
		{
			if (suspendEventHandling) return;

			if (option != null && option.Checked)
			{
				// Hide all of the containers for each radio button. Radio button properties
				// are modified based on which panel is displayed.
				//
				this.HideAllPanels();

				Panel activePanel = null;

				if (option == this.optDaily)
				{
					activePanel = this.pnlDaily;
				}
				else if (option == this.optWeekly)
				{
					activePanel = this.pnlWeekly;
				}
				else if (option == this.optMonthly)
				{
					activePanel = this.pnlMonthly;
				}
				else if (option == this.optYearly)
				{
					activePanel = this.pnlYearly;
				}

				if (activePanel != null)
				{
					// Panels are placed at the shared location and size only when chosen, so the
					// scaled statics apply to every panel shown after localization.
					activePanel.Location = this.PanelLocation;
					activePanel.Size = this.PanelSize;

					// Reparenting moves the panel from the form into the pattern group box, to the
					// right of the frequency options.
					activePanel.Parent = this.fraRecurrencePattern;

					// The panel follows its radio button in the tab order.
					activePanel.TabIndex = option.TabIndex + 1;

					// reset panel values (clear the panel to the defaults)
					//
					this.ResetRecurrencePatternValues(this.PatternFrequency);

					// Check whether the duration needs to be truncated.
					this.VerifyCurrentDuration();

					// Apply all of the controls to the recurrence since the panel values
					// were just reset based on the start date.
					this.UpdateRecurrence();

					// Refreshes the end picker from the recurrence after UpdateRecurrence has
					// written the new pattern into it; during initialization both calls do
					// nothing.
					this.UpdateRangeEndDate();

					// display
					activePanel.Visible = true;
				}
			}
		}

		#endregion //PatternFrequencyRadioButton_CheckedChanged


		#region OccurrenceTimeComboBox_ItemChanged
		private void OccurrenceTimeComboBox_ItemChanged( object sender, System.EventArgs e )
		{
			if ( this.suspendEventHandling || this.isInitializing ) return;

			// End-time handling is deferred with BeginInvoke so it runs after the current combo
			// event returns; start and duration changes rebuild the end list at once.
			if (sender == this.cboEndTime)
				this.BeginInvoke( new afterSelection_cboEndTime( this.OnAfterEndTimeSelected ) );
			else if ( sender == this.cboOccurrenceDuration || sender == this.cboOccurrenceStartTime)
				UpdateEndTime();
		}

		#endregion //OccurrenceTimeComboBox_ItemChanged


		#region OnAfterEndTimeSelected

		private void OnAfterEndTimeSelected()
		{
			ComboBox cboCtrl = this.cboEndTime;

			// An index of -1 means no list item is selected, so typed text is left as it is.
			if (cboCtrl.SelectedIndex != -1)
			{
				string item = cboCtrl.SelectedItem as string;

				// If the combo was still displaying what it had before, then re set it to
				// the appropriate value.  This will be true if you repeatedly hit tab.
				//
				if (item == cboCtrl.Text)
				{
					// Items can have a format like "8 AM (1 hr)". We need to
					// truncate that to just the time portion.
					//
					int index = item.IndexOf(" (");
					
					// Items built for durations under a day end with the offset from the start;
					// items without " (" are kept whole.
					if (index >= 0)
						item = item.Substring(0, index);

					cboCtrl.Text = item; // reset
					// Recomputes the duration from the trimmed end text and the start text,
					// keeping the whole days of the previous duration.
					this.UpdateOccurrenceDuration();
				}
			}
		}
		#endregion //OnAfterEndTimeSelected


		#region OnLeaveDialogControl
		// General method for setting the value of controls

		private void OnLeaveDialogControl(object sender, System.EventArgs e)
		{
			if (suspendEventHandling) return;

			// We call the OnValueChangeCommitted here so we don't 
			// get any false confirmation dialogs when we change the
			// start/end dates on initialization AND so we don't get
			// confirmation dialogs when we internally update the
			// occurrence duration in response to combo changes.
			//
			if (sender == cboOccurrenceDuration)
			{
				// Each control maps to the recurrence property it edits, and every branch returns
				// so one Leave makes at most one commit; the duration and end-time combos both
				// commit OccurrenceDuration.
				this.OnValueChangeCommitted(sender as Control, PropertyIds.OccurrenceDuration);
				return;
			}

			if (sender == this.cboOccurrenceStartTime)
			{
				this.OnValueChangeCommitted(sender as Control, PropertyIds.OccurrenceStartTime);
				return;
			}

			if (sender == this.cboEndTime)
			{
				this.OnValueChangeCommitted(sender as Control, PropertyIds.OccurrenceDuration);
				return;
			}

			if (sender == this.txtPatternDayOfMonthMonthly || sender == this.txtPatternDayOfMonthYearly)
			{
				this.OnValueChangeCommitted(sender as Control, PropertyIds.PatternDayOfMonth);
				return;
			}

			if (sender == this.cboDayOfWeekMonthly || sender == this.cboDayOfWeekYearly)
			{
				this.OnValueChangeCommitted(sender as Control, PropertyIds.PatternDaysOfWeek);
				return;
			}

			// All four interval boxes commit the same property; PatternInterval then reads the box
			// for the current frequency and type, which may differ from the box just left.
			if (sender == this.txtPatternIntervalDaily || sender == this.txtPatternIntervalWeekly || sender == this.txtPatternIntervalExplicitMonthly || sender == this.txtPatternIntervalCalculatedMonthly )
			{
				this.OnValueChangeCommitted(sender as Control, PropertyIds.PatternInterval);
				return;
			}

			if (sender == this.cboMonthOfYearExplicitYearly || sender == this.cboMonthOfYearCalculatedYearly)
			{
				this.OnValueChangeCommitted(sender as Control, PropertyIds.PatternMonthOfYear);
				return;
			}

			if (sender == this.cboOccurrenceOfDayInMonthMonthly || sender == this.cboOccurrenceOfDayInMonthYearly)
			{
				this.OnValueChangeCommitted(sender as Control, PropertyIds.PatternOccurrenceOfDayInMonth);
				return;
			}

			if (sender == this.dtpRangeEndDate)
			{
				this.OnValueChangeCommitted(sender as Control, PropertyIds.RangeEndDate);
				return;
			}

			if (sender == this.txtRangeMaxOccurrences)
			{
				this.OnValueChangeCommitted(sender as Control, PropertyIds.RangeMaxOccurrences);
				return;
			}			

			// Controls with no branch here, such as the day check boxes, commit through their
			// CheckedChanged handler instead.
			if (sender == this.dtpRangeStartDate)
			{
				this.OnValueChangeCommitted(sender as Control, PropertyIds.RangeStartDate);
				return;
			}	
		}
		#endregion //OnLeaveDialogControl

		#region OnValueChangeCommitted

		/// <summary>
		/// OnValueChangeCommitted( Control sender, PropertyIds recurrenceProperty )
		/// </summary>
		private void OnValueChangeCommitted(Control sender, PropertyIds recurrencePropId)
		{
			// Null arrives when the sender passed by an event was not a Control.
			if (sender == null)
				return;

			// Blocks commits while ResetRecurrencePatternValues or an initialization pass writes
			// the controls.
			if (suspendUpdate || this.isInitializing)
				return;

			// set validation flag
			this.contentsAreValid = true;
			// True means a parse or setter threw and a generic invalid-pattern message is shown;
			// false means the code threw its own message, which is shown as it is.
			bool invokeMessageBox = true;

			try
			{
				// ----------------------------------------------------------------------
				// 1. perform pre-validation (prior to assigning values)
				//

				// apply appointment start/end time change requests to the appointment recurrence
				if (sender == this.cboOccurrenceStartTime || sender == this.cboOccurrenceDuration || sender == this.cboEndTime)
				{
					if (sender == this.cboOccurrenceStartTime)
					{
						// The end list is rebuilt from the new start before the start is written
						// into the recurrence.
						this.UpdateEndTime();
						this.appointmentRecurrence.OccurrenceStartTime = this.OccurrenceStartTime;
					}
					else if (sender == this.cboOccurrenceDuration)
					{
						TimeSpan shortestDuration = AppointmentRecurrence.GetShortestDurationFromDaysOfWeek(this.PatternDaysOfWeek);
						TimeSpan currentDuration = this.OccurrenceDuration;

						// Rejects a duration longer than the shortest duration the chosen days
						// allow; with a limit of 1440 minutes, a duration of 2880 minutes throws
						// and nothing is written.
						if (shortestDuration.TotalMinutes < currentDuration.TotalMinutes)
						{
							invokeMessageBox = false;
							throw new Exception(SR.GetString("RecurrenceDialog_Error_DurationCannotExceedFrequency"));
						}

						DateTime startTime = this.OccurrenceStartTime;
						// The end list depends on whether the duration is under a day, so it is
						// rebuilt before the end text is recomputed.
						this.PopulateEndTimeCombo(startTime);
						this.UpdateEndTime();

						this.appointmentRecurrence.OccurrenceDuration = this.OccurrenceDuration;
					}
					else if (sender == this.cboEndTime)
					{
						// UpdateOccurrenceDuration derives the duration from the start and end
						// texts and writes it both to the duration combo and to the recurrence.
						this.UpdateOccurrenceDuration();
					}
				}

				// ----------------------------------------------------------------------
				// 2. assign values to the recurrence
				switch (recurrencePropId)
				{
					case PropertyIds.PatternDayOfMonth:
                    // Days 29 to 31 do not occur in every month, so a warning is shown; the flag
                    // keeps cmdOk_Click from warning a second time.
                    if ( this.PatternDayOfMonth > 28 && this.PatternDayOfMonth < 32 )
					{
						this.patternDayOfMonthWarningDisplayed = true;
						MessageBox.Show(SR.GetString("LD_P_RecurrenceDialog_PatternDayOfMonthExceeds28", this.PatternDayOfMonth),
                            SR.GetString("RecurrenceDialog_Warning_MessageBox_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}

                    this.appointmentRecurrence.PatternDayOfMonth = this.PatternDayOfMonth;
						break;

					case PropertyIds.PatternDaysOfWeek:

						// The same duration limit as the duration combo, applied when the chosen
						// days change.
						TimeSpan shortestDuration = AppointmentRecurrence.GetShortestDurationFromDaysOfWeek(this.PatternDaysOfWeek);
						TimeSpan currentDuration = this.OccurrenceDuration;

						if (shortestDuration.TotalMinutes < currentDuration.TotalMinutes)
						{
							invokeMessageBox = false;
							throw new Exception(SR.GetString("RecurrenceDialog_Error_DurationCannotExceedFrequency"));
						}

						this.appointmentRecurrence.PatternDaysOfWeek = this.PatternDaysOfWeek;
						break;

					case PropertyIds.PatternFrequency:
						this.appointmentRecurrence.PatternFrequency = this.PatternFrequency;
						break;

					case PropertyIds.PatternInterval:
						this.appointmentRecurrence.PatternInterval = this.PatternInterval;
						break;

					case PropertyIds.PatternMonthOfYear:
						this.appointmentRecurrence.PatternMonthOfYear = this.PatternMonthOfYear;
						break;


					case PropertyIds.PatternOccurrenceOfDayInMonth:
						this.appointmentRecurrence.PatternOccurrenceOfDayInMonth = this.PatternOccurrenceOfDayInMonth;
						break;

					case PropertyIds.PatternType:
						this.appointmentRecurrence.PatternType = this.PatternType;
						break;

					case PropertyIds.RangeEndDate:
						this.appointmentRecurrence.RangeEndDate = this.RangeEndDate;
						break;

					case PropertyIds.RangeLimit:
						this.appointmentRecurrence.RangeLimit = this.RangeLimit;
						break;

					case PropertyIds.RangeMaxOccurrences:
						this.appointmentRecurrence.RangeMaxOccurrences = this.RangeMaxOccurrences;
						break;

					case PropertyIds.RangeStartDate:
						this.appointmentRecurrence.RangeStartDate = this.RangeStartDate;
						break;
				}

				// For range limits calculated by a maximum number of occurrences,
				// we should always recalculate the end date.
				// 
				if (recurrencePropId != PropertyIds.RangeEndDate)
					this.UpdateRangeEndDate();
			}
			catch (Exception exc)
			{
				// Marking the contents invalid lets cmdOk_Click stop; properties assigned before
				// the throw stay in the recurrence.
				this.contentsAreValid = false;
				string text = invokeMessageBox ? SR.GetString("RecurrenceDialog_Error_RecurrencePatterIsInvalid") : exc.Message;
				MessageBox.Show(text, SR.GetString("RecurrenceDialog_Error_MessageBox_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

				// select the control
				sender.Select();

				// if sender is a TextBox or a DropDown ComboBox select all contents
				TextBox senderTextBox = sender as TextBox;
				ComboBox senderComboBox = sender as ComboBox;

				if (senderTextBox != null)
				{
					// Focus returns to the offending control with its text selected; DropDownList
					// combos have no editable text to select.
					senderTextBox.SelectAll();
				}
				else if (senderComboBox != null && senderComboBox.DropDownStyle == ComboBoxStyle.DropDown)
				{
					senderComboBox.SelectAll();
				}
			}
		}

		#endregion //OnValueChangeCommitted


		#region cmdCancel_Click

		//
		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			this.result = RecurrenceDialogResult.Cancel;

			// clear info in case they recreated a recurrence and cancelled
			this.forceContentsChanged = false;

			// Closing raises the Closing handler, which sends the calendar's after-close
			// notification on this path too.
			this.Close();
		}
		#endregion //cmdCancel_Click


		#region cmdRemoveRecurrence_Click

		//
		private void cmdRemoveRecurrence_Click(object sender, System.EventArgs e)
		{
			// The Recurrence property then returns null, so the caller learns of the removal only
			// from Result.
			this.result = RecurrenceDialogResult.RemoveRecurrence;
			this.Close();
		}
		#endregion //cmdRemoveRecurrence_Click


		#region cmdOk_Click
		//
		private void cmdOk_Click(object sender, System.EventArgs e)
		{
			// before closing the dialog we need to apply the last change to the recurrence

			if (this.ActiveControl != null)
			{
				// we don't care about the sender so pass the last control with focus
				this.OnLeaveDialogControl(this.ActiveControl, new EventArgs());

				// return if the last change request was invalid
				if (this.contentsAreValid == false)
					return;
			}

			// Result is set before the checks below, which may lower it to Cancel while still
			// closing, or keep the dialog open.
			this.result = RecurrenceDialogResult.Ok;

            // If they create a recurrence on the Nth day of the month where
            // the day doesn't exist in every month, we should warn them so
            // they don't accidentally leave it as is.
            //
			if (this.PatternDayOfMonth > 28 && this.PatternDayOfMonth < 32 && this.patternDayOfMonthWarningDisplayed == false)
			{
                MessageBox.Show(SR.GetString("LD_P_RecurrenceDialog_PatternDayOfMonthExceeds28", PatternDayOfMonth),
                    SR.GetString("RecurrenceDialog_Warning_MessageBox_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}

            // flag that determines whether the form is closed at the end of cmdOk_Click
            bool closeDialog = true;

			// Changing a recurrence that has variances removes them, so confirm first.
			//
			if (this.hasVariances && this.initialAppointmentRecurrence.IsSameAs(this.appointmentRecurrence) == false)
			{
                DialogResult dialogResult = MessageBox.Show( SR.GetString( "RecurrenceDialog_Prompt_OkToRemoveVariances" ), 
                    SR.GetString( "RecurrenceDialog_Prompt_MessageBox_Caption" ), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation );
                
                // Declining keeps the dialog open and sets Result to Cancel, but the validation
                // below still runs.
                if (dialogResult == System.Windows.Forms.DialogResult.Cancel)
				{
					this.result = RecurrenceDialogResult.Cancel;
                    closeDialog = false;
				}
			}

            // Validate Appointment Recurrence
            AppointmentRecurrence original = this.isExistingRecurrence ? this.initialAppointmentRecurrence.Clone() : null;
            // The event receives clones, so a handler cannot change the working recurrence
            // directly; a changed copy is applied back below.
            ValidateAppointmentRecurrenceEventArgs validateRecInfo = new ValidateAppointmentRecurrenceEventArgs(this.appointmentRecurrence.Clone(), original);

			UltraCalendarInfo ci = this.appointment != null ? this.appointment.CalendarInfo : null;

			if ( ci != null )
			{
				DateTime origStart = this.OccurrenceStartTime;
				TimeSpan duration = this.OccurrenceDuration;
				DateTime today = DateTime.Today;
				// Today's date with the occurrence time builds a sample occurrence to test against
				// the calendar's logical days; 23:00 with a two-hour duration gives an end at
				// 01:00 tomorrow.
				DateTime start = new DateTime(today.Year, DateTime.Today.Month, DateTime.Today.Day, origStart.Hour, origStart.Minute, 0);
				DateTime end = start.Add(duration);
				// True means the time falls within some logical day; a false start or end blocks
				// closing and saving and selects one of the three messages below.
				bool isStartDifferent = ci.DoesDateIntersectWithAnyLogicalDay( start );
				bool isEndDifferent = ci.DoesDateIntersectWithAnyLogicalDay( end );

				if (isStartDifferent == false || isEndDifferent == false )
				{
					validateRecInfo.CloseDialog = false;
					validateRecInfo.SaveChanges		= false;
				}

				if ( !isStartDifferent && !isEndDifferent )
					validateRecInfo.Message =SR.GetString("RecurrenceDialog_ValidateAppointmentRecurrence_Message_InvalidTime");
				else if ( !isStartDifferent )
					validateRecInfo.Message =SR.GetString("RecurrenceDialog_ValidateAppointmentRecurrence_Message_LogicalDayOffset");
				else if ( !isEndDifferent )
					validateRecInfo.Message =SR.GetString("RecurrenceDialog_ValidateAppointmentRecurrence_Message_LogicalDayDuration");
				else 
					validateRecInfo.Message = string.Empty;
				
				// After this call the handler's values of CloseDialog, SaveChanges, Message and
				// the recurrence copy decide what happens next.
				ci.FireValidateAppointmentRecurrence(validateRecInfo);
			
				if (validateRecInfo.SaveChanges == false)
					this.result = RecurrenceDialogResult.Cancel;
			
				// A declined variance prompt keeps the dialog open even when the handler allows
				// closing.
				closeDialog &= validateRecInfo.CloseDialog;

				// An empty message, as when both times pass and no handler sets one, shows no box.
				if ( validateRecInfo.Message.Length > 0 )
					MessageBox.Show(validateRecInfo.Message,SR.GetString("RecurrenceDialog_ValidateAppointmentRecurrence_Title"),MessageBoxButtons.OK);

				if ( this.appointmentRecurrence.IsSameAs(validateRecInfo.Recurrence) == false )
				{
					// apply the recurrence to the dialog
					//
					this.appointmentRecurrence = validateRecInfo.Recurrence.Clone();

					// isInitializing keeps the reload from committing values back into the
					// recurrence that was just replaced.
					this.isInitializing = true;
					this.InitializeDialogFieldsFromRecurrence( this.appointmentRecurrence );
					this.isInitializing = false;
				}

				if ( validateRecInfo.SaveChanges == false )
				{
					// date offsets only change the dates
					//
					ci.GetLogicalDayExtent( DateTime.Today, out start, out end, false );

					// Only a time that fell outside every logical day is moved, to the start or
					// end of today's logical day.
					if ( isStartDifferent == false )
						this.cboOccurrenceStartTime.Text = start.ToString(AppointmentDialog.TimeFormatString);

					
					if ( isEndDifferent == false )
						this.cboEndTime.Text = end.ToString(AppointmentDialog.TimeFormatString);
				}
			}

			// Closing goes through the Closing handler, which notifies the calendar.
			if ( closeDialog )
				this.Close();
		}
		#endregion //cmdOk_Click

		#region RecurrenceDialog_Closing

		private void RecurrenceDialog_Closing(object sender, CancelEventArgs e)
		{
			// Runs on every close path, Cancel, Remove and the close box included, unless the
			// close has already been cancelled.
			if (this.appointment != null && this.appointment.CalendarInfo != null && !e.Cancel)
				this.appointment.CalendarInfo.FireAfterCloseAppointmentRecurrenceDialog(this.appointment);
		}


		#endregion //RecurrenceDialog_Closing

		#endregion //Event Handlers


		#region Private Methods

		#region AdjustLocalizedDialogSize

        private void AdjustLocalizedDialogSize()
        {
            // The factor and every location and size below come from localized resources, so each
            // culture can lay out the time, pattern and range controls for its own text lengths.
            double percentage = (double)SR.GetObject( "RecurrenceDialogAdjustmentPercent" );

            this.optExplicitMonthly.Location = (System.Drawing.Point)SR.GetObject( "RecurrenceDialog_Loc_MonthExpOption" );
            this.optExplicitMonthly.Size = (System.Drawing.Size)SR.GetObject( "RecurrenceDialog_Size_MonthExpOption" );

            this.txtPatternDayOfMonthMonthly.Location = (System.Drawing.Point)SR.GetObject( "RecurrenceDialog_Loc_MonthExpDay" );
            this.txtPatternDayOfMonthMonthly.Size = (System.Drawing.Size)SR.GetObject( "RecurrenceDialog_Size_MonthExpDay" );

            this.lblPatternInterval1Monthly.Location = (System.Drawing.Point)SR.GetObject( "RecurrenceDialog_Loc_MonthExpOfEveryLabel" );
            this.txtPatternIntervalExplicitMonthly.Location = (System.Drawing.Point)SR.GetObject( "RecurrenceDialog_Loc_MonthExpInterval" );
            this.txtPatternIntervalExplicitMonthly.Size = (System.Drawing.Size)SR.GetObject( "RecurrenceDialog_Size_MonthExpInterval" );

            this.lblPatternInterval2Monthly.Location = (System.Drawing.Point)SR.GetObject( "RecurrenceDialog_Loc_MonthExpMonthsLabel" );

            this.optCalculatedMonthly.Location = (System.Drawing.Point)SR.GetObject( "RecurrenceDialog_Loc_MonthCalcOption" );
            this.optCalculatedMonthly.Size = (System.Drawing.Size)SR.GetObject( "RecurrenceDialog_Size_MonthCalcOption" );

            this.cboOccurrenceOfDayInMonthMonthly.Location = (System.Drawing.Point)SR.GetObject( "RecurrenceDialog_Loc_MonthCalcQualifier" );
            this.cboOccurrenceOfDayInMonthMonthly.Size = (System.Drawing.Size)SR.GetObject( "RecurrenceDialog_Size_MonthCalcQualifier" );

            this.cboDayOfWeekMonthly.Location = (System.Drawing.Point)SR.GetObject( "RecurrenceDialog_Loc_MonthCalcDayOfWeek" );
            this.cboDayOfWeekMonthly.Size = (System.Drawing.Size)SR.GetObject( "RecurrenceDialog_Size_MonthCalcDayOfWeek" );

            this.lblPatternInterval3Monthly.Location = (System.Drawing.Point)SR.GetObject( "RecurrenceDialog_Loc_MonthCalcOfEveryLabel" );
            this.txtPatternIntervalCalculatedMonthly.Location = (System.Drawing.Point)SR.GetObject( "RecurrenceDialog_Loc_MonthCalcInterval" );
            this.txtPatternIntervalCalculatedMonthly.Size = (System.Drawing.Size)SR.GetObject( "RecurrenceDialog_Size_MonthCalcInterval" );
            this.lblPatternInterval4Monthly.Location = (System.Drawing.Point)SR.GetObject( "RecurrenceDialog_Loc_MonthCalcMonthsLabel" );

            this.optExplicitYearly.Location = (System.Drawing.Point)SR.GetObject( "RecurrenceDialog_Loc_YearExpOption" );
            this.optExplicitYearly.Size = (System.Drawing.Size)SR.GetObject( "RecurrenceDialog_Size_YearExpOption" );

            this.cboMonthOfYearExplicitYearly.Location = (System.Drawing.Point)SR.GetObject( "RecurrenceDialog_Loc_YearExpMonth" );
            this.cboMonthOfYearExplicitYearly.Size = (System.Drawing.Size)SR.GetObject( "RecurrenceDialog_Size_YearExpMonth" );
            this.txtPatternDayOfMonthYearly.Location = (System.Drawing.Point)SR.GetObject( "RecurrenceDialog_Loc_YearExpDayOfMonth" );
            this.txtPatternDayOfMonthYearly.Size = (System.Drawing.Size)SR.GetObject( "RecurrenceDialog_Size_YearExpDayOfMonth" );
            this.lblYearlyExplicitLabel.Location = (System.Drawing.Point)SR.GetObject( "RecurrenceDialog_Loc_YearExpYearsLabel" );

            this.optCalculatedYearly.Location = (System.Drawing.Point)SR.GetObject( "RecurrenceDialog_Loc_YearCalcOption" );
            this.optCalculatedYearly.Size = (System.Drawing.Size)SR.GetObject( "RecurrenceDialog_Size_YearCalcOption" );
            this.cboOccurrenceOfDayInMonthYearly.Location = (System.Drawing.Point)SR.GetObject( "RecurrenceDialog_Loc_YearCalcQualifier" );
            this.cboOccurrenceOfDayInMonthYearly.Size = (System.Drawing.Size)SR.GetObject( "RecurrenceDialog_Size_YearCalcQualifier" );
            this.cboDayOfWeekYearly.Location = (System.Drawing.Point)SR.GetObject( "RecurrenceDialog_Loc_YearCalcDayOfWeek" );
            this.cboDayOfWeekYearly.Size = (System.Drawing.Size)SR.GetObject( "RecurrenceDialog_Size_YearCalcDayOfWeek" );
            this.lblCalculatedYearly.Location = (System.Drawing.Point)SR.GetObject( "RecurrenceDialog_Loc_YearCalcOfLabel" );
            this.cboMonthOfYearCalculatedYearly.Location = (System.Drawing.Point)SR.GetObject( "RecurrenceDialog_Loc_YearCalcMonthOfYear" );
            this.cboMonthOfYearCalculatedYearly.Size = (System.Drawing.Size)SR.GetObject( "RecurrenceDialog_Size_YearCalcMonthOfYear" );

            this.lblOccurrenceStartTime.Location = (System.Drawing.Point)SR.GetObject( "RecurrenceDialog_Loc_StartTimeLabel" );

            this.cboOccurrenceStartTime.Location = (System.Drawing.Point)SR.GetObject( "RecurrenceDialog_Loc_StartTime" );
            this.cboOccurrenceStartTime.Size = (System.Drawing.Size)SR.GetObject( "RecurrenceDialog_Size_StartTime" );

            this.lblEndTime.Location = (System.Drawing.Point)SR.GetObject( "RecurrenceDialog_Loc_EndTimeLabel" );
            this.cboEndTime.Location = (System.Drawing.Point)SR.GetObject( "RecurrenceDialog_Loc_EndTime" );
            this.cboEndTime.Size = (System.Drawing.Size)SR.GetObject( "RecurrenceDialog_Size_EndTime" );

            this.lblOccurrenceDuration.Location = (System.Drawing.Point)SR.GetObject( "RecurrenceDialog_Loc_DurationLabel" );
            this.cboOccurrenceDuration.Location = (System.Drawing.Point)SR.GetObject( "RecurrenceDialog_Loc_Duration" );
            this.cboOccurrenceDuration.Size = (System.Drawing.Size)SR.GetObject( "RecurrenceDialog_Size_Duration" );

            this.lblRangeStartDate.Location = (System.Drawing.Point)SR.GetObject( "RecurrenceDialog_Loc_RangeStartLabel" );
            this.dtpRangeStartDate.Location = (System.Drawing.Point)SR.GetObject( "RecurrenceDialog_Loc_RangeStart" );
            this.dtpRangeStartDate.Size = (System.Drawing.Size)SR.GetObject( "RecurrenceDialog_Size_RangeStart" );

            this.optNoLimit.Location = (System.Drawing.Point)SR.GetObject( "RecurrenceDialog_Loc_OptNoEnd" );
            this.optNoLimit.Size = (System.Drawing.Size)SR.GetObject( "RecurrenceDialog_Size_OptNoEnd" );

            this.optLimitByNumberOfOccurrences.Location = (System.Drawing.Point)SR.GetObject( "RecurrenceDialog_Loc_OptEndAfter" );
            this.optLimitByNumberOfOccurrences.Size = (System.Drawing.Size)SR.GetObject( "RecurrenceDialog_Size_OptEndAfter" );

            this.txtRangeMaxOccurrences.Location = (System.Drawing.Point)SR.GetObject( "RecurrenceDialog_Loc_EndAfter" );
            this.txtRangeMaxOccurrences.Size = (System.Drawing.Size)SR.GetObject( "RecurrenceDialog_Size_EndAfter" );

            this.lblRangeMaxOccurrences.Location = (System.Drawing.Point)SR.GetObject( "RecurrenceDialog_Loc_EndAfterLabel" );

            this.optLimitByDate.Location = (System.Drawing.Point)SR.GetObject( "RecurrenceDialog_Loc_OptEndBy" );
            this.optLimitByDate.Size = (System.Drawing.Size)SR.GetObject( "RecurrenceDialog_Size_OptEndBy" );

            this.dtpRangeEndDate.Location = (System.Drawing.Point)SR.GetObject( "RecurrenceDialog_Loc_EndBy" );
            this.dtpRangeEndDate.Size = (System.Drawing.Size)SR.GetObject( "RecurrenceDialog_Size_EndBy" );

            // Now the positions and sizes have been adjusted according to the localized string lengths,
            // so we need to adjust the dialogs size.
            // Only do the adjustments when the percentage to adjust is not zero, NaN, or infinity.
            if ( percentage == 0 ||
                Double.IsNaN( percentage ) ||
                Double.IsInfinity( percentage ) ||
                Double.IsNegativeInfinity( percentage ) ||
                Double.IsPositiveInfinity( percentage ) )
            {
                return;
            }

            // Remember the group boxes' left and right margins so they can be kept
            // while the group boxes are widened.
            int origDialogLeft = this.fraAppointmentTime.Left;

            // Worked from the current client width and the group box's width and left edge, so
            // both margins can be restored after the resize.
            int offsetToRightSide = this.ClientSize.Width - ( this.fraAppointmentTime.Width + origDialogLeft );

            // Now adjust the dialogs width by the percentage, scale the width, locations, and sizes of
            // all contained controls.
            int origDialogWidth = RecurrenceDialog.BASE_DIALOG_WIDTH;
            // With a factor of 0.1 the dialog becomes 476 + 47 = 523, the panel width 342 + 34 =
            // 376 and the panel left 96 + 9 = 105, each product truncated.
            int newDialogWidth = RecurrenceDialog.BASE_DIALOG_WIDTH + (int)( RecurrenceDialog.BASE_DIALOG_WIDTH * percentage );
            int origPanelWidth = RecurrenceDialog.BASE_PANEL_WIDTH;
            int newPanelWidth = RecurrenceDialog.BASE_PANEL_WIDTH + (int)( RecurrenceDialog.BASE_PANEL_WIDTH * percentage );
            int origPanelLeft = RecurrenceDialog.BASE_PANEL_LEFT;
            int newPanelLeft = RecurrenceDialog.BASE_PANEL_LEFT + (int)( RecurrenceDialog.BASE_PANEL_LEFT * percentage );

            // These static fields now hold values scaled from the designer values, so later
            // instances in the same process get the same sizes.
            RecurrenceDialog.DIALOG_WIDTH = newDialogWidth;
            RecurrenceDialog.PANEL_WIDTH = newPanelWidth;
            RecurrenceDialog.PANEL_LEFT = newPanelLeft;

            // Same value as newDialogWidth; the client width used next follows from this outer
            // width.
            this.Width = origDialogWidth + (int)( origDialogWidth * percentage );

            // Holds the new group box width: the new client width less the saved right and left
            // margins.
            int newDialogLeft = this.ClientSize.Width - ( offsetToRightSide + origDialogLeft );

            // Update the width of the group boxes; they are skipped when the
            // other control bounds are adjusted.
            this.fraAppointmentTime.Width = newDialogLeft;
            this.fraRecurrencePattern.Width = newDialogLeft;
            this.fraRecurrenceRange.Width = newDialogLeft;

            // Adjust the control's bounds.
            this.AdjustControlBoundsHelper( this.Controls, percentage );
        }

        private void AdjustControlBoundsHelper( Control.ControlCollection controls, double percent )
        {
            // Walks the whole tree: group boxes keep their bounds but their children are scaled,
            // and the panel already shown ends with the same bounds later panels get from the
            // scaled statics.
            foreach ( Control control in controls )
            {
                double separatorPercent;

                // We don't want to do any adjustments on the group boxes because the
                // panels within them position need to stay the same no matter what. Also the separators
                // will be handled in a slightly different manner.
                if ( !( control is GroupBox ) )
                {
                    separatorPercent = percent;

                    // These 2 controls are the separators of the recurrence types (daily, weekly, etc... It
                    // has a light and dark color, and 2 of them to give it the 3D appearance. Only adjust the
                    // width of these, but don't adjust the offset distance.
                    if ( control == this.lblSepDark || control == this.lblSepLight )
                        separatorPercent = 0;

                    // The separators keep their left edge because their offset factor is zero;
                    // their 1-pixel width gains (int)(0.1 * 1) = 0 with a factor of 0.1 and stays
                    // one pixel.
                    AdjustControlBounds( control, percent, separatorPercent );
                }

                // Call recursively over all children.
                if ( control.HasChildren )
                    this.AdjustControlBoundsHelper( control.Controls, percent );
            }
        }

        private void AdjustControlBounds( Control control, double percentWidthX, double percentOffsetX )
        {
            // Width and left edge each grow by their own share, truncated toward zero; width 84 at
            // left 56 with a factor of 0.1 becomes 92 at 61, and a negative factor shrinks them.
            control.Width = control.Width + (int)( percentWidthX * control.Width );
            control.Left = control.Left + (int)( percentOffsetX * control.Left );
        }
		#endregion //AdjustLocalizedDialogSize

		#region GetDayOfWeekString

		private string GetDayOfWeekString(RecurrencePatternDaysOfWeek dayOfWeek)
		{
			// Prefers the calendar info's resolved long day name; values that do not map to a
			// defined DayOfWeek, and a missing calendar info, fall back to the recurrence's own
			// string.
			if (this.appointmentRecurrence != null && this.appointmentRecurrence.CalendarInfo != null)
			{
				DayOfWeek day = AppointmentRecurrence.GetDayOfWeekFromRecurrencePatternDaysOfWeek(dayOfWeek);

				// only do this for a valid dayofweek
				if (System.Enum.IsDefined(typeof(DayOfWeek), day))
					return this.appointmentRecurrence.CalendarInfo.DaysOfWeek[day].LongDescriptionResolved;
			}

			// use the normal logic
			return AppointmentRecurrence.GetRecurrencePatternDaysOfWeekString(dayOfWeek);
		}

		#endregion //GetDayOfWeekString

		#region InitializeDialogControls

		private void InitializeDialogControls()
		{
			this.SetTabStopsForRadioButtons(this);

			this.AssignLocalizedStrings();

			// The light line sits one pixel right of the dark one to draw a two-tone separator.
			this.lblSepLight.Location = new System.Drawing.Point(this.lblSepDark.Left + 1, lblSepDark.Top);

			// get recurrence to initialize dialog from
			AppointmentRecurrence recurrence = this.appointmentRecurrence;

			// Lists are filled before the fields because InitializeDialogFieldsFromRecurrence
			// selects items by index or by matching text.
			this.PopulateStartTimeCombo();
			this.PopulateEndTimeCombo( recurrence.OccurrenceStartTime );
			this.PopulateDaysOfWeekCombos();
			this.PopulateMonthsOfYearCombos();
			this.PopulateOccurrenceOfDayInMonthCombos();
			this.PopulateDurationCombo();

			// Max Text Length for non-combo controls
			this.txtPatternIntervalDaily.MaxLength = 3;
			// Daily intervals allow three digits, weekly and monthly two; the day-of-month and max
			// occurrences boxes get no limit here.
			this.txtPatternIntervalWeekly.MaxLength = 2;
			this.txtPatternIntervalExplicitMonthly.MaxLength = 2;
			this.txtPatternIntervalCalculatedMonthly.MaxLength = 2;

			// populate the dialog fields from the recurrence
			this.InitializeDialogFieldsFromRecurrence( recurrence );
		}
		#endregion //InitializeDialogControls

		#region InitializeDialogFieldsFromRecurrence

		private void InitializeDialogFieldsFromRecurrence( AppointmentRecurrence recurrence )
		{
			// 1) Populate Appointment Time fields
			//
			this.OccurrenceStartTime = recurrence.OccurrenceStartTime;
			this.OccurrenceDuration = recurrence.OccurrenceDuration;
			// The end text is the start plus the duration, formatted as a time only.
			this.cboEndTime.Text = recurrence.OccurrenceStartTime.Add(recurrence.OccurrenceDuration).ToString( AppointmentDialog.TimeFormatString );

			// 2) Populate Range fields
			//
			this.RangeStartDate = recurrence.RangeStartDate;
			// Setting the start raises the picker's TextChanged, which would copy the recurrence's
			// end into the end picker; UpdateRangeEndDate does nothing while isInitializing is
			// true, and the end date is written right after anyway.
			this.RangeEndDate = recurrence.RangeEndDate;
			// Writing this box checks the End after option through TextChanged, so the RangeLimit
			// assignment must follow it to set the real choice.
			this.RangeMaxOccurrences = recurrence.RangeMaxOccurrences;

			// When no end date is allowed to be chosen, a NoLimit recurrence
			// is shown as limited by the number of occurrences.
			if (this.optNoLimit.Enabled == false && recurrence.RangeLimit == RecurrenceRangeLimit.NoLimit)
				this.RangeLimit = RecurrenceRangeLimit.LimitByNumberOfOccurrences;
			else
				this.RangeLimit = recurrence.RangeLimit;

			// 3) Populate Recurrence fields
			//
			this.PatternFrequency = recurrence.PatternFrequency;
			// The frequency goes first: checking its radio shows the panel and resets its values
			// from the range start date, and the pattern setters below then read PatternFrequency
			// to choose which controls to fill, overwriting those defaults.
			this.PatternInterval = recurrence.PatternInterval;
			this.PatternDaysOfWeek = recurrence.PatternDaysOfWeek;
			
			this.PatternDayOfMonth = recurrence.PatternDayOfMonth;
			this.PatternMonthOfYear = recurrence.PatternMonthOfYear;
			this.PatternOccurrenceOfDayInMonth = recurrence.PatternOccurrenceOfDayInMonth;
			// The type goes last because the interval and day-of-month writes above check their
			// own radio buttons through TextChanged.
			this.PatternType = recurrence.PatternType;
		}

		#endregion //InitializeDialogFieldsFromRecurrence

		#region AssignLocalizedStrings
		//
		private void AssignLocalizedStrings()
		{
			this.lblCalculatedYearly.Text = SR.GetString("RecurrenceDialog_lblCalculatedYearly_Text");
			
			this.optCalculatedYearly.Text = SR.GetString("RecurrenceDialog_optCalculatedYearly_Text");
			
			this.optExplicitYearly.Text = SR.GetString("RecurrenceDialog_optExplicitYearly_Text");
			
			this.lblPatternIntervalDaily.Text = SR.GetString("RecurrenceDialog_lblPatternIntervalDaily_Text");
			
			this.optAllWeekdays.Text = SR.GetString("RecurrenceDialog_optAllWeekdays_Text");
			
			this.optAllDays.Text = SR.GetString("RecurrenceDialog_optAllDays_Text");
			
			this.lblPatternInterval4Monthly.Text = SR.GetString("RecurrenceDialog_lblPatternInterval4Monthly_Text");
			
			this.lblPatternInterval3Monthly.Text = SR.GetString("RecurrenceDialog_lblPatternInterval3Monthly_Text");
			
			this.optCalculatedMonthly.Text = SR.GetString("RecurrenceDialog_optCalculatedMonthly_Text");
			
			this.lblPatternInterval2Monthly.Text = SR.GetString("RecurrenceDialog_lblPatternInterval2Monthly_Text");
			
			this.lblPatternInterval1Monthly.Text = SR.GetString("RecurrenceDialog_lblPatternInterval1Monthly_Text");
			
			this.optExplicitMonthly.Text = SR.GetString("RecurrenceDialog_optExplicitMonthly_Text");
			
			this.lblPatternInterval2Weekly.Text = SR.GetString("RecurrenceDialog_lblPatternInterval2Weekly_Text");
			
			this.lblPatternInterval1_Weekly.Text = SR.GetString("RecurrenceDialog_lblPatternInterval1_Weekly_Text");
			
			this.cmdRemoveRecurrence.Text = SR.GetString("RecurrenceDialog_cmdRemoveRecurrence_Text");
			
			this.cmdCancel.Text = SR.GetString("RecurrenceDialog_cmdCancel_Text");
			
			this.fraRecurrenceRange.Text = SR.GetString("RecurrenceDialog_fraRecurrenceRange_Text");
			
			this.optLimitByDate.Text = SR.GetString("RecurrenceDialog_optLimitByDate_Text");
			
			this.lblRangeMaxOccurrences.Text = SR.GetString("RecurrenceDialog_lblRangeMaxOccurrences_Text");
			
			this.optLimitByNumberOfOccurrences.Text = SR.GetString("RecurrenceDialog_optLimitByNumberOfOccurrences_Text");
			
			this.optNoLimit.Text = SR.GetString("RecurrenceDialog_optNoLimit_Text");
			
			this.lblRangeStartDate.Text = SR.GetString("RecurrenceDialog_lblRangeStartDate_Text");
			
			this.fraRecurrencePattern.Text = SR.GetString("RecurrenceDialog_fraRecurrencePattern_Text");
			
			this.optYearly.Text = SR.GetString("RecurrenceDialog_optYearly_Text");
			
			this.optMonthly.Text = SR.GetString("RecurrenceDialog_optMonthly_Text");
			
			this.optWeekly.Text = SR.GetString("RecurrenceDialog_optWeekly_Text");
			
			this.optDaily.Text = SR.GetString("RecurrenceDialog_optDaily_Text");
			
			this.fraAppointmentTime.Text = SR.GetString("RecurrenceDialog_fraAppointmentTime_Text");
			
			this.lblOccurrenceDuration.Text = SR.GetString("RecurrenceDialog_lblOccurrenceDuration_Text");
			
			this.lblEndTime.Text = SR.GetString("RecurrenceDialog_lblEndTime_Text");
			
			this.lblOccurrenceStartTime.Text = SR.GetString("RecurrenceDialog_lblOccurrenceStartTime_Text");
			
			this.cmdOk.Text = SR.GetString("RecurrenceDialog_cmdOk_Text");

			string[] daysOfWeek = AppointmentRecurrence.DaysOfWeek;
			
			// Index 0 is Sunday through 6 for Saturday, matching the order of the check boxes.
			this.chkSunday.Text = daysOfWeek[0];
			
			this.chkMonday.Text = daysOfWeek[1];
			
			this.chkTuesday.Text = daysOfWeek[2];
			
			this.chkWednesday.Text = daysOfWeek[3];
			
			this.chkThursday.Text = daysOfWeek[4];
			
			this.chkFriday.Text = daysOfWeek[5];
			
			this.chkSaturday.Text = daysOfWeek[6];


			string ldrString	= SR.GetString("LDR_AppointmentDialog_Custom");

			// A non-empty custom format from resources replaces the pickers' format; an empty or
			// null string keeps the one from InitializeComponent.
			if ( ldrString != null && ldrString.Length > 0 )
			{
				// The custom format is independent of the show day of week
				this.dtpRangeStartDate.CustomFormat = ldrString;
				this.dtpRangeEndDate.CustomFormat = ldrString;
			}

			this.Text = SR.GetString("RecurrenceDialog_Title");

			this.lblYearlyExplicitLabel.Text	= SR.GetString("RecurrenceDialog_lblYearlyExplicitLabel_Text");
		}
		#endregion //AssignLocalizedStrings

		#region HookDialogControlEvents
		private void HookDialogControlEvents(bool unhook)
		{
			// The four walkers hook or unhook the shared handlers on every matching control in the
			// tree, so hooking and unhooking must see the same controls.
			this.HookCheckedChanged(this, unhook);
			this.HookTextChanged(this, unhook);
			this.HookSelectionChangeCommitted(this, unhook);
			this.HookLeave(this, unhook);

			if (!unhook)
			{
				// The SelectionChangeCommitted events for the combo boxes can fire even when the selected values
				// did not change, so the SelectedIndexChanged event is hooked as well.
				this.cboOccurrenceStartTime.SelectedIndexChanged += new System.EventHandler(this.OccurrenceTimeComboBox_ItemChanged);
				this.cboOccurrenceStartTime.SelectionChangeCommitted += new System.EventHandler(this.OccurrenceTimeComboBox_ItemChanged);
				this.cboOccurrenceDuration.SelectedIndexChanged += new System.EventHandler(this.OccurrenceTimeComboBox_ItemChanged);
				this.cboOccurrenceDuration.SelectionChangeCommitted += new System.EventHandler(this.OccurrenceTimeComboBox_ItemChanged);
				this.cboEndTime.SelectedIndexChanged += new System.EventHandler(this.OccurrenceTimeComboBox_ItemChanged);
				this.cboEndTime.SelectionChangeCommitted += new System.EventHandler(this.OccurrenceTimeComboBox_ItemChanged);

				// Closing is hooked with the control events, so Dispose removes it along with
				// them.
				this.Closing += new CancelEventHandler(RecurrenceDialog_Closing);
			}
			else
			{
				this.cboOccurrenceStartTime.SelectedIndexChanged -= new System.EventHandler(this.OccurrenceTimeComboBox_ItemChanged);
				this.cboOccurrenceStartTime.SelectionChangeCommitted -= new System.EventHandler(this.OccurrenceTimeComboBox_ItemChanged);
				this.cboOccurrenceDuration.SelectedIndexChanged -= new System.EventHandler(this.OccurrenceTimeComboBox_ItemChanged);
				this.cboOccurrenceDuration.SelectionChangeCommitted -= new System.EventHandler(this.OccurrenceTimeComboBox_ItemChanged);
				this.cboEndTime.SelectedIndexChanged -= new System.EventHandler(this.OccurrenceTimeComboBox_ItemChanged);
				this.cboEndTime.SelectionChangeCommitted -= new System.EventHandler(this.OccurrenceTimeComboBox_ItemChanged);

				this.Closing -= new CancelEventHandler(this.RecurrenceDialog_Closing);
			}
		}
		#endregion //HookDialogControlEvents

		#region HookCheckedChanged
		//
		private void HookCheckedChanged(Control parent, bool unhook)
		{
			if (parent == null)
				return;

			if (parent.Controls.Count > 0)
			{
				// Recurses into every container, so radio buttons and check boxes inside the
				// hidden panels are hooked too.
				foreach (Control control in parent.Controls)
				{
					// Hook CheckedChanged Events
					//
					RadioButton radioButton = control as RadioButton;
					CheckBox checkBox = control as CheckBox;

					if (radioButton != null)
					{
						if (unhook)
							radioButton.CheckedChanged -= new System.EventHandler(this.RadioButton_CheckedChanged);
						else
							radioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
					}
					else if (checkBox != null)
					{
						if (unhook)
							checkBox.CheckedChanged -= new System.EventHandler(this.CheckBox_CheckedChanged);
						else
							checkBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
					}


					if (control.Controls.Count > 0)
						this.HookCheckedChanged(control, unhook);
				}
			}
		}
		#endregion //HookCheckedChanged

		#region HookTextChanged

		private void HookTextChanged(Control parent, bool unhook)
		{
			if (parent == null)
				return;

			if (parent.Controls.Count > 0)
			{
				foreach (Control control in parent.Controls)
				{
					// Hook TextBox TextChanged Events
					// 
					if (control is TextBox || control is ComboBox || control is DateTimePicker)
					{
						// DropDownList combos are skipped because their text changes only by
						// selection, which DropDownList_SelectionChangeCommitted handles; editable
						// combos are hooked, though the handler does nothing for them.
						ComboBox comboBoxCell = control as ComboBox;

						// Don't hook comboBoxCell DropDownList Styles
						//

						if (comboBoxCell != null && comboBoxCell.DropDownStyle == ComboBoxStyle.DropDownList)
							continue;

						if (unhook)
							control.TextChanged -= new System.EventHandler(this.TextBasedControl_TextChanged);
						else
							control.TextChanged += new System.EventHandler(this.TextBasedControl_TextChanged);
					}
					

					if (control.Controls.Count > 0)
						this.HookTextChanged(control, unhook);
				}
			}
		}
		#endregion //HookTextChanged

		#region HookSelectionChangeCommitted

		private void HookSelectionChangeCommitted(Control parent, bool unhook)
		{
			if (parent == null) return;

			if (parent.Controls.Count > 0)
			{
				foreach (Control control in parent.Controls)
				{
					// Hook ComboBox SelectCommitted Events for ComboBox Controls with DropDownList styles
					// 
					ComboBox comboBoxCell = control as ComboBox;

					// Only DropDownList combos get this handler, the reverse of HookTextChanged;
					// the three editable time combos get their own handlers in
					// HookDialogControlEvents.
					if (comboBoxCell != null && comboBoxCell.DropDownStyle == ComboBoxStyle.DropDownList)
					{
						if (unhook)
							comboBoxCell.SelectionChangeCommitted -= new System.EventHandler(this.DropDownList_SelectionChangeCommitted);
						else
							comboBoxCell.SelectionChangeCommitted += new System.EventHandler(this.DropDownList_SelectionChangeCommitted);
					}

					if (control.Controls.Count > 0)
						this.HookSelectionChangeCommitted(control, unhook);
				}
			}
		}
		#endregion //HookSelectionChangeCommitted

		#region HookLeave

		private void HookLeave(Control parent, bool unhook)
		{
			if (parent == null)
				return;

			if (parent.Controls.Count > 0)
			{
				foreach (Control control in parent.Controls)
				{
					// Hook Leave events for all dialog controls in order to set property values
					//
					if (control is TextBox || control is CheckBox || control is ComboBox || control is DateTimePicker)
					{
						// Radio buttons are not hooked for Leave; they commit on CheckedChanged
						// instead.
						if (!unhook)
							control.Leave += new EventHandler(this.OnLeaveDialogControl);
						else
							control.Leave -= new EventHandler(OnLeaveDialogControl);
					}

					if (control.Controls.Count > 0)
						this.HookLeave(control, unhook);
				}
			}
		}
		#endregion //HookLeave

		#region HideAllPanels
		//
		private void HideAllPanels()
		{
			// The caller shows the chosen panel afterwards, so at most one panel is visible.
			this.pnlDaily.Visible = false;
			this.pnlWeekly.Visible = false;
			this.pnlMonthly.Visible = false;
			this.pnlYearly.Visible = false;
		}

		#endregion //HideAllPanels

		#region SetTabStopsForRadioButtons

		// Find all radio buttons and set the tabstop = true
		//
		private void SetTabStopsForRadioButtons(Control parent)
		{
			if (parent == null)
				return;

			if (parent.Controls.Count > 0)
			{
				foreach (Control control in parent.Controls)
				{
					if (control is RadioButton)
						control.TabStop = true;

					if (control.Controls.Count > 0)
						this.SetTabStopsForRadioButtons(control);
				}
			}
		}

		#endregion //SetTabStopsForRadioButtons

		#region PopulateStartTimeCombo

		//
		private void PopulateStartTimeCombo()
		{
			this.cboOccurrenceStartTime.Items.Clear();

			// A null appointment passes null calendar info to the shared list builder.
			UltraCalendarInfo ci = this.appointment == null ? null : this.appointment.CalendarInfo;

            // The initial capacity only sizes the list; PopulateListWithAppointmentTimes decides
            // the entries.
            ArrayList startTimes = new ArrayList( 48 );
            UltraCalendarInfo.PopulateListWithAppointmentTimes( ci, startTimes );
            
            // cast as an array
            this.cboOccurrenceStartTime.Items.AddRange(startTimes.ToArray());
		}

		#endregion //PopulateStartTimeCombo

		#region PopulateEndTimeCombo

		//
		private void PopulateEndTimeCombo(DateTime startTime)
		{
			this.cboEndTime.Items.Clear();

			// Durations of a day or more list plain times from midnight of the start date; shorter
			// ones list times from the start with their offset appended.
			bool showDuration = this.OccurrenceDuration.TotalDays < 1;
			UltraCalendarInfo ci = this.appointment.CalendarInfo;


			if (showDuration == false)
				startTime = new DateTime(startTime.Year, startTime.Month, startTime.Day, 0, 0, 0);

			// 48 half-hour steps cover 24 hours: from a 9:00 start the items run 9:00, 9:30, up to
			// 8:30 the next morning.
			for (int i=0; i<48; i++)
			{
				TimeSpan t = new TimeSpan(0, i * 30, 0);
				DateTime d = startTime.Add(t);

				// When IsLogicalDayDifferent is true, times that fail IsTimeInLogicalDay are left
				// out of the list.
				if (ci == null || ci.IsLogicalDayDifferent == false || ci.IsTimeInLogicalDay(d))
				{
					string item = d.ToString(AppointmentDialog.TimeFormatString) + (showDuration ? " " + AppointmentRecurrence.FormatTimeSpan(t, true) : string.Empty);
					this.cboEndTime.Items.Add(item);
				}
			}
		}

		#endregion //PopulateEndTimeCombo

		#region PopulateMonthsOfYearCombos

		//
		private void PopulateMonthsOfYearCombos()
		{
			this.cboMonthOfYearExplicitYearly.Items.Clear();
			this.cboMonthOfYearCalculatedYearly.Items.Clear();

			string[] months = AppointmentRecurrence.MonthsOfYear;

			// load localized month names
			//
			for (int i=0; i<months.GetLength(0); i++)
			{
				// Both yearly combos receive the same months in order, so index plus one is the
				// month number PatternMonthOfYear reports.
				this.cboMonthOfYearExplicitYearly.Items.Add(months[i]);
				this.cboMonthOfYearCalculatedYearly.Items.Add(months[i]);
			}
		}

		#endregion //PopulateMonthsOfYearCombos

		#region PopulateDaysOfWeekCombos

		//
		private void PopulateDaysOfWeekCombos()
		{
			this.cboDayOfWeekMonthly.Items.Clear();
			this.cboDayOfWeekYearly.Items.Clear();

			SimpleListItem item = null;

			//
			item = new SimpleListItem(SR.GetString("LOC_DaysOfWeekCombo_Day"), RecurrencePatternDaysOfWeek.All);
			// One item instance goes into both combos; its DataValue carries the enum read by the
			// PatternDaysOfWeek getter.
			this.cboDayOfWeekMonthly.Items.Add(item);
			this.cboDayOfWeekYearly.Items.Add(item);

			//
			item = new SimpleListItem(SR.GetString("LOC_DaysOfWeekCombo_Weekday"), RecurrencePatternDaysOfWeek.AllWeekdays);
			this.cboDayOfWeekMonthly.Items.Add(item);
			this.cboDayOfWeekYearly.Items.Add(item);

			// 
			item = new SimpleListItem(SR.GetString("LOC_DaysOfWeekCombo_WeekendDay"), RecurrencePatternDaysOfWeek.AllWeekendDays);
			this.cboDayOfWeekMonthly.Items.Add(item);
			this.cboDayOfWeekYearly.Items.Add(item);

			//
			for (int intDay = (int)RecurrencePatternDaysOfWeek.Sunday; intDay <= (int)RecurrencePatternDaysOfWeek.Saturday; intDay = intDay * 2)
			{
				// The loop doubles the value, stepping through single-bit day flags from Sunday up
				// to Saturday, so the seven day items follow the three group items.
				RecurrencePatternDaysOfWeek enumDay = (RecurrencePatternDaysOfWeek)intDay;

				string localizedDayOfWeek = this.GetDayOfWeekString(enumDay);

				item = new SimpleListItem(localizedDayOfWeek, enumDay);
				this.cboDayOfWeekMonthly.Items.Add(item);
				this.cboDayOfWeekYearly.Items.Add(item);
			}
		}

		#endregion //PopulateDaysOfWeekCombos

		#region PopulateOccurrenceOfDayInMonthCombos

		//
		private void PopulateOccurrenceOfDayInMonthCombos()
		{
			this.cboOccurrenceOfDayInMonthMonthly.Items.Clear();
			this.cboOccurrenceOfDayInMonthYearly.Items.Clear();

			// 
			SimpleListItem item = null;

			// Items are added in enum order because the PatternOccurrenceOfDayInMonth setter
			// selects by value minus one.
			item = new SimpleListItem(SR.GetString("LOC_First"), RecurrencePatternOccurrenceOfDayInMonth.First);
			this.cboOccurrenceOfDayInMonthMonthly.Items.Add(item);
			this.cboOccurrenceOfDayInMonthYearly.Items.Add(item);

			//
			item = new SimpleListItem(SR.GetString("LOC_Second"), RecurrencePatternOccurrenceOfDayInMonth.Second);
			this.cboOccurrenceOfDayInMonthMonthly.Items.Add(item);
			this.cboOccurrenceOfDayInMonthYearly.Items.Add(item);

			//
			item = new SimpleListItem(SR.GetString("LOC_Third"), RecurrencePatternOccurrenceOfDayInMonth.Third);
			this.cboOccurrenceOfDayInMonthMonthly.Items.Add(item);
			this.cboOccurrenceOfDayInMonthYearly.Items.Add(item);

			//
			item = new SimpleListItem(SR.GetString("LOC_Fourth"), RecurrencePatternOccurrenceOfDayInMonth.Fourth);
			this.cboOccurrenceOfDayInMonthMonthly.Items.Add(item);
			this.cboOccurrenceOfDayInMonthYearly.Items.Add(item);

			// NOTE: If this item changes, you will have to change the SelectedIndex
			// where these boxes are populated.
			//
			item = new SimpleListItem(SR.GetString("LOC_Last"), RecurrencePatternOccurrenceOfDayInMonth.Last);
			this.cboOccurrenceOfDayInMonthMonthly.Items.Add(item);
			this.cboOccurrenceOfDayInMonthYearly.Items.Add(item);
		}

		#endregion //PopulateOccurrenceOfDayInMonthCombos

		#region PopulateDurationCombo

		//
		private void PopulateDurationCombo()
		{
			this.cboOccurrenceDuration.Items.Clear();
			
			// Entries are display strings only; the OccurrenceDuration getter parses the chosen
			// text back into a TimeSpan.
			this.cboOccurrenceDuration.Items.Add(SR.GetString("LOC_ZeroMinutes"));

			this.cboOccurrenceDuration.Items.Add(SR.GetString("LOC_Minutes", "5"));
			this.cboOccurrenceDuration.Items.Add(SR.GetString("LOC_Minutes", "10"));
			this.cboOccurrenceDuration.Items.Add(SR.GetString("LOC_Minutes", "15"));
			this.cboOccurrenceDuration.Items.Add(SR.GetString("LOC_Minutes", "30"));

			this.cboOccurrenceDuration.Items.Add(SR.GetString("LOC_Hour", "1"));
			this.cboOccurrenceDuration.Items.Add(SR.GetString("LOC_Hours", "2"));
			this.cboOccurrenceDuration.Items.Add(SR.GetString("LOC_Hours", "3"));
			this.cboOccurrenceDuration.Items.Add(SR.GetString("LOC_Hours", "4"));
			this.cboOccurrenceDuration.Items.Add(SR.GetString("LOC_Hours", "5"));
			this.cboOccurrenceDuration.Items.Add(SR.GetString("LOC_Hours", "6"));
			this.cboOccurrenceDuration.Items.Add(SR.GetString("LOC_Hours", "7"));
			this.cboOccurrenceDuration.Items.Add(SR.GetString("LOC_Hours", "8"));
			this.cboOccurrenceDuration.Items.Add(SR.GetString("LOC_Hours", "9"));
			this.cboOccurrenceDuration.Items.Add(SR.GetString("LOC_Hours", "10"));
			this.cboOccurrenceDuration.Items.Add(SR.GetString("LOC_Hours", "11"));
			this.cboOccurrenceDuration.Items.Add(SR.GetString("LOC_Days", ".5"));
			this.cboOccurrenceDuration.Items.Add(SR.GetString("LOC_Hours", "18"));
			this.cboOccurrenceDuration.Items.Add(SR.GetString("LOC_Day", "1"));
			this.cboOccurrenceDuration.Items.Add(SR.GetString("LOC_Days", "2"));
			this.cboOccurrenceDuration.Items.Add(SR.GetString("LOC_Days", "3"));
			this.cboOccurrenceDuration.Items.Add(SR.GetString("LOC_Days", "4"));

			this.cboOccurrenceDuration.Items.Add(SR.GetString("LOC_Week", "1"));
			this.cboOccurrenceDuration.Items.Add(SR.GetString("LOC_Weeks", "2"));
		}

		#endregion //PopulateDurationCombo
		

		#region ResetRecurrencePatternValues

		//
		private void ResetRecurrencePatternValues(RecurrencePatternFrequency patternFrequency)
		{
			try
			{
				// prevent unnecessary updates to the recurrence
				this.suspendUpdate = true;

				// Defaults come from the range start date; suspendEventHandling stays off, so
				// these writes still check radio buttons through TextChanged.
				switch ( patternFrequency )
				{
					case RecurrencePatternFrequency.Daily:
					case RecurrencePatternFrequency.Weekly:

						this.PatternInterval = AppointmentRecurrence.defaultPatternInterval;
						// Daily resets to every day; Weekly resets to the start date's weekday
						// alone.
						this.PatternDaysOfWeek = (patternFrequency == RecurrencePatternFrequency.Daily) ?
							 RecurrencePatternDaysOfWeek.All : AppointmentRecurrence.GetRecurrencePatternDaysOfWeekFromDayOfWeek( this.RangeStartDate.DayOfWeek );
							break;

					case RecurrencePatternFrequency.Monthly:
					case RecurrencePatternFrequency.Yearly:

							// Yearly has no interval box, so it sets the start date's month
							// instead.
							if ( patternFrequency == RecurrencePatternFrequency.Monthly )
								this.PatternInterval = AppointmentRecurrence.defaultPatternInterval;
							else
								this.PatternMonthOfYear = this.RangeStartDate.Month;

							this.PatternDayOfMonth = this.RangeStartDate.Day;
							this.PatternOccurrenceOfDayInMonth = AppointmentRecurrence.GetOccurrenceOfDayInMonth( this.RangeStartDate );
							this.PatternDaysOfWeek = AppointmentRecurrence.GetRecurrencePatternDaysOfWeekFromDayOfWeek( this.RangeStartDate.DayOfWeek );
						// The day-of-month type is chosen last, replacing any radio changes the
						// writes above caused.
						this.PatternType = RecurrencePatternType.Explicit;
						break;
				}
			}
			finally
			{
				// release flag for recurrence updates
				this.suspendUpdate = false;
			}
		}

		#endregion //ResetRecurrencePatternValues

		#region UpdateRangeEndDate
		//
		private void UpdateRangeEndDate()
		{
            // Copies the recurrence's end date into the picker without computing one, so it shows
            // the end for the values committed to the recurrence so far.
            if (!this.isInitializing && !this.suspendUpdate)
			    this.RangeEndDate = this.appointmentRecurrence.RangeEndDate;
		}

		#endregion //UpdateRangeEndDate

		#region UpdateOccurrenceDuration
		
		// When end time is <= the start time, the end time is associated with the NEXT day unless the
		// appointment was at midnight.
		//
		private void UpdateOccurrenceDuration()
		{
			try
			{
				// Find the number of days present in the OccurrenceDuration to be used.
				//
				int occurDays = (int)this.OccurrenceDuration.TotalDays;

				// Find the time in minutes to use.
				//
				TimeSpan deltaSpan = StartTimeEndTimeDelta;
				// Duration 1 day 2 hours, start 9:00 and end 11:30 give 1440 + 150 = 1590 minutes.
				TimeSpan newOccurDuration = new TimeSpan(0, (occurDays * 1440) + (int)deltaSpan.TotalMinutes, 0);
				
				// The only way for the total minutes of the delta span to be - is in the case of time spanning over a day.
				if (newOccurDuration.TotalMinutes < 0)
					newOccurDuration = new TimeSpan(0, (int)(1440.0 + newOccurDuration.TotalMinutes), 0);
				
				// In the wrap case, start 22:00 and end 1:00 with no whole days give -180, raised
				// to 1440 - 180 = 1260 minutes; the combo text is written and then parsed back
				// into the recurrence.
				this.OccurrenceDuration = newOccurDuration;
				this.appointmentRecurrence.OccurrenceDuration = this.OccurrenceDuration;
			}
			catch
			{
			}
		}

		#endregion //UpdateOccurrenceDuration

		#region UpdateEndTime

		private void UpdateEndTime()
		{
			// A start text that does not parse throws before the end list is touched, and the
			// catch leaves the end combo as it was.
			try
			{
				// Only the time portion of the start time combo is used.
				DateTime occurStart = DateTime.Parse( this.cboOccurrenceStartTime.Text );

				// We'll always start with the OccurrenceStart so that once we've found the item
				// for the duration, we'll add that to whatever is selected as the start time.
				//
				DateTime sTime = occurStart;
                // Start 9:00 with a 90-minute duration gives an end text of 10:30 in the time
                // format.
                DateTime eTime = occurStart.Add(this.OccurrenceDuration);

				this.PopulateEndTimeCombo( sTime );

				this.cboEndTime.Text = eTime.ToString( AppointmentDialog.TimeFormatString );
			}
			catch
			{
			}
		}

		#endregion //UpdateEndTime

		#region StartTimeEndTimeDelta

		private TimeSpan StartTimeEndTimeDelta
		{
			get
			{
				try
				{
					// Both texts parse onto today's date, so the result is end minus start within
					// one day and is negative when the end time is earlier.
					DateTime occurStart = DateTime.Parse(this.cboOccurrenceStartTime.Text);

					string endText = this.cboEndTime.Text;
					// End items may carry an appended offset; the text is cut at " (" before
					// parsing.
					int parenIndex = endText.IndexOf(" (");

					if (parenIndex >= 0)
						endText = endText.Substring(0, parenIndex);

					DateTime occurEnd = DateTime.Parse(endText);
					
					return occurEnd.Subtract(occurStart);
			
				}
				catch
				{
				}

				// Text that does not parse yields zero rather than an error.
				return TimeSpan.Zero;
			}
		}
		#endregion //StartTimeEndTimeDelta

		#region UpdateRecurrence

		//
		private void UpdateRecurrence()
		{
			// Copies every control into the working recurrence at once, unlike the single-property
			// writes of OnValueChangeCommitted; used on frequency change and by the Recurrence
			// getter.
			if (this.isInitializing || this.appointmentRecurrence == null)
				return;

			AppointmentRecurrence a = this.appointmentRecurrence;
			RecurrencePatternFrequency patternFrequency = PatternFrequency;
			bool isPatternFrequencyMonthly = patternFrequency == RecurrencePatternFrequency.Monthly;
			bool isPatternFrequencyYearly = patternFrequency == RecurrencePatternFrequency.Yearly;
	
			// 
			a.OccurrenceStartTime = this.OccurrenceStartTime;
			a.OccurrenceDuration = this.OccurrenceDuration;
			a.PatternFrequency = this.PatternFrequency;

			// Day of month, position and type exist only on the monthly and yearly panels, so the
			// other frequencies leave the recurrence's previous values in place.
			if (isPatternFrequencyMonthly || isPatternFrequencyYearly )
			{
				a.PatternDayOfMonth = this.PatternDayOfMonth;
				a.PatternOccurrenceOfDayInMonth = this.PatternOccurrenceOfDayInMonth;
				a.PatternType = this.PatternType;
			}

			a.PatternDaysOfWeek = this.PatternDaysOfWeek;
				
			// Yearly reads the month instead of the interval because PatternInterval has no yearly
			// box.
			if ( !isPatternFrequencyYearly )
				a.PatternInterval = this.PatternInterval;
			else
			{
				a.PatternMonthOfYear = this.PatternMonthOfYear;
			}

            a.RangeEndDate = this.RangeEndDate;
			a.RangeLimit = this.RangeLimit;
			// The max occurrences box must hold a number whatever the range limit, since it is
			// always read here.
			a.RangeMaxOccurrences = this.RangeMaxOccurrences;

			a.RangeStartDate = this.RangeStartDate;
		}
		#endregion //UpdateRecurrence

		#region VerifyCurrentDuration

		private void VerifyCurrentDuration()
		{
			TimeSpan current = this.OccurrenceDuration;
			
			// get the max allowed value
			double max = 0;

			// Caps the duration at the frequency's period in days, 1, 7, 30 or 365; a two-day
			// duration under Daily becomes exactly one day.
			switch ( this.PatternFrequency )
			{
				case RecurrencePatternFrequency.Daily:
					max = 1;
					break;
				case RecurrencePatternFrequency.Weekly:
					max = 7;
					break;
				case RecurrencePatternFrequency.Monthly:
					max = 30;
					break;
				case RecurrencePatternFrequency.Yearly:
					max = 365;
					break;
			}

			// A duration equal to the cap is kept; only longer ones are cut.
			if ( current.TotalDays > max )
				this.OccurrenceDuration = new TimeSpan((int)max, 0, 0, 0);
		}

		#endregion //VerifyCurrentDuration

		#endregion //Private Methods

		#endregion //Methods

		#region Private/Internal Variables/Declarations

		// If they create a recurrence on the Nth day of the month where
		// the day doesn't exist in every month, we should warn them so
		// they don't accidentally leave it as is.
		//
		private bool patternDayOfMonthWarningDisplayed = false;

		/// <summary>
		/// Label following the yearly day-of-month box; its text is assigned from resources in
		/// AssignLocalizedStrings.
		/// </summary>
		private System.Windows.Forms.Label lblYearlyExplicitLabel;


		#endregion //Private/Internal Variables/Declarations


	}


	#endregion //RecurrenceDialog class

}
