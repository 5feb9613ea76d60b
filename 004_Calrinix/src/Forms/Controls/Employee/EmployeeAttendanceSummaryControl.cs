/*
 * Shows one employee's attendance as a twelve-month calendar, a pie chart of days per absence
 * reason, a colour key and summary totals, and prints all of these. setManagers must run before
 * the control loads, because the Load handler and the key read the option and company data it
 * wires up. showEmployee stores the employee id in Tag, clears the calendar and refills it in
 * order: follow-up dates, attendance, then absence events, followed by the chart and the summary
 * boxes. Month scrolling fetches only the newly revealed month, and two flags stop the scroll
 * events from also triggering a full reload. Printing first captures screen bitmaps of the
 * calendar and summary box, then lays out pages in PrintPage, using printedSections and pageCount
 * across calls.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinSchedule.CalendarCombo;
using Infragistics.Win.UltraWinToolbars;

using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Forms.Controls.DropDownLists;
using Calrinix.Printing;

namespace Calrinix.Forms.Controls.Employee
{
	public class EmployeeAttendanceSummaryControl : EmployeeBaseControl
	{
		/// <summary>
		/// Native block copy between device contexts; getBitmap uses it to grab on-screen pixels
		/// for printing.
		/// </summary>
		[DllImport("gdi32.dll")]
		public static extern long BitBlt(IntPtr hdcDest,int nXDest,int nYDest,int nWidth,int nHeight,IntPtr hdcSrc,int nXSrc,int nYSrc,int dwRop);

		/// <summary>
		/// Appearance keys by index: 0 and 1 colour the first and second absence categories, 2 is
		/// important dates, 3 is unmatched absence events and 4 is events matched to a recorded
		/// absence.
		/// </summary>
		private string[] appearanceTypes = new string[]{"Absence", "Holiday", "Important Dates", "Absence Events", "Matched Absence Events"};
		private CompanyData companyData;
		/// <summary>
		/// One row per absence reason (name, summed days, reason id); it is the pie chart's data
		/// source.
		/// </summary>
		private DataTable dataTable = new DataTable("Attendance");
		private EmployeeAttendanceManagerData manager = new EmployeeAttendanceManagerData();
		private EmployeeManagerData employeeManager = new EmployeeManagerData();
		private EmployeeNoteManagerData noteManager = new EmployeeNoteManagerData();
		private EmployeeTrainingManagerData trainingManager = new EmployeeTrainingManagerData();
		private EmployeeVehicleDetailsManagerData vehicleManager = new EmployeeVehicleDetailsManagerData();
		private EmployeeHolidayYearManagerData holidayYearManager = new EmployeeHolidayYearManagerData();
		private EmployeeLeaverManagerData leaverManager = new EmployeeLeaverManagerData();
		private EmployeeWorkPatternManagerData workPatternManager = new EmployeeWorkPatternManagerData();
		private OptionManagerData optionManager = new OptionManagerData();
		private OptionPropertiesManagerData propertiesManager = new OptionPropertiesManagerData();
		private HolidayYearManagerData yearManager = new HolidayYearManagerData();
		private CompanyManagerData companyManager = new CompanyManagerData();
		private AbsenceEventManagerData absenceEventManager = new AbsenceEventManagerData();
		/// <summary>
		/// Option lists cached by the Load handler and passed to getOption when resolving reason,
		/// course and note type names.
		/// </summary>
		private ArrayList reasonList;
		private ArrayList courseList;
		private ArrayList noteList;
		/// <summary>
		/// First date the calendar centres on; initialiseMonthView reads it, so setInitialDate must
		/// be called before the control loads.
		/// </summary>
		private DateTime intitialDate = DateTime.Today;
		/// <summary>
		/// Ids of the first two ABSENCE_CATEGORY options, filled by setManagers; slot 0 counts as
		/// absence and slot 1 as holiday. Slots with no option stay 0.
		/// </summary>
		private long[] categoryID = new long[2];
		private CalrinixPrinting calrinixPrinting = new CalrinixPrinting();
		/// <summary>
		/// Screen captures made by print_Click and drawn by PrintPage; the control owns them and
		/// frees them in disposeBitmaps.
		/// </summary>
		private Bitmap calendarBitmap;
		private Bitmap summaryBitmap;
		private int pageCount;
		/// <summary>
		/// Per-print flags for calendar, key, chart and summary; BeginPrint resets them so each
		/// print or preview pass starts over.
		/// </summary>
		private bool[] printedSections = new bool[4];
		/// <summary>
		/// Set by setManagerMode; when true, double-clicking a calendar entry only navigates for
		/// attendance records.
		/// </summary>
		private bool managerMode;
		// allows us to stop if from refreshing when changing months
		private bool monthChangeEnabled;
		// used to stop odd double refreshes
		private bool updateFromMonthScroll;

		private UltraLabel controlLabel;
		private UltraMonthViewMulti ultraMonthViewMulti;
		private UltraCalendarLook ultraCalendarLook;
		private Infragistics.Win.UltraWinChart.UltraChart attendanceChart;
		private CalrinixUltraGrid keyGrid;
		private UltraLabel backLabel;
		private UltraPictureBox backPicture;
		private UltraLabel workingDaysLabel;
		private UltraLabel absenceLabel;
		private UltraLabel holidaysLabel;
		private UltraLabel startDateLabel;
		private UltraLabel lastLabel;
		private UltraCalendarCombo fromDate;
		private UltraLabel bradfordLabel;
		private UltraTextEditor startAbsences;
		private UltraTextEditor startPercent;
		private UltraTextEditor fromAbsences;
		private UltraTextEditor fromPercent;
		private UltraTextEditor fromHolidays;
		private UltraTextEditor startHolidays;
		private UltraTextEditor fromDays;
		private UltraTextEditor startDays;
		private UltraTextEditor bradfordFactor;
		private UltraButton bfButton;
		private CalrinixGroupBox ultraGroupBox1;
		private UltraLabel holidayYearLabel;
		private HolidayYearComboBox holidayYears;
		private UltraLabel holidayEntitlementLabel;
		private UltraTextEditor holidayTaken;
		private UltraTextEditor holidayEntitlement;
		private UltraLabel attendanceLabel;
		private UltraPictureBox attendancePicture;
		private UltraLabel printLabel;
		private UltraPictureBox printPicture;
		private UltraPrintPreviewDialog ultraPrintPreviewDialog;
		private UltraPrintDocument ultraPrintDocument;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public EmployeeAttendanceSummaryControl()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// set default for date to 3 months from
			DateTime dateFrom = (DateTime)fromDate.Value;
			// Setting the value fires fromDate_ValueChanged, which does nothing yet because Tag is
			// still null.
			fromDate.Value = dateFrom.AddMonths(-3);

			// Prepares the shared print document with the heading label's text as its title.
			calrinixPrinting.initialisePrintDocument(ultraPrintDocument, controlLabel.Text);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				// Frees any captured print bitmaps, which are not in the components container.
				this.disposeBitmaps();
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EmployeeAttendanceSummaryControl));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			this.components = new System.ComponentModel.Container();
			this.controlLabel = new Infragistics.Win.Misc.UltraLabel();
			this.ultraMonthViewMulti = new Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti();
			this.ultraCalendarLook = new Infragistics.Win.UltraWinSchedule.UltraCalendarLook(this.components);
			this.attendanceChart = new Infragistics.Win.UltraWinChart.UltraChart();
			this.attendanceLabel = new Infragistics.Win.Misc.UltraLabel();
			this.attendancePicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.printLabel = new Infragistics.Win.Misc.UltraLabel();
			this.printPicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.backLabel = new Infragistics.Win.Misc.UltraLabel();
			this.backPicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.keyGrid = new CalrinixUltraGrid();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			this.workingDaysLabel = new Infragistics.Win.Misc.UltraLabel();
			this.absenceLabel = new Infragistics.Win.Misc.UltraLabel();
			this.holidaysLabel = new Infragistics.Win.Misc.UltraLabel();
			this.startDateLabel = new Infragistics.Win.Misc.UltraLabel();
			this.lastLabel = new Infragistics.Win.Misc.UltraLabel();
			this.fromDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.bradfordLabel = new Infragistics.Win.Misc.UltraLabel();
			this.startAbsences = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.startPercent = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.fromAbsences = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.fromPercent = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.fromHolidays = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.startHolidays = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.fromDays = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.startDays = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.bradfordFactor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.bfButton = new Infragistics.Win.Misc.UltraButton();
			this.holidayYearLabel = new Infragistics.Win.Misc.UltraLabel();
			this.holidayYears = new Calrinix.Forms.Controls.DropDownLists.HolidayYearComboBox();
			this.holidayEntitlementLabel = new Infragistics.Win.Misc.UltraLabel();
			this.holidayTaken = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.holidayEntitlement = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraGroupBox1 = new CalrinixGroupBox();
			this.ultraPrintPreviewDialog = new Infragistics.Win.Printing.UltraPrintPreviewDialog(this.components);
			this.ultraPrintDocument = new Infragistics.Win.Printing.UltraPrintDocument(this.components);
			((System.ComponentModel.ISupportInitialize)(this.holidayYears)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.holidayTaken)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.holidayEntitlement)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fromDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.startAbsences)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.startPercent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fromAbsences)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fromPercent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fromHolidays)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.startHolidays)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fromDays)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.startDays)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bradfordFactor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.keyGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraMonthViewMulti)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.attendanceChart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// controlLabel
			// 
			appearance1.FontData.SizeInPoints = 14F;
			appearance1.ForeColor = System.Drawing.Color.RoyalBlue;
			this.controlLabel.Appearance = appearance1;
			this.controlLabel.BackColor = System.Drawing.Color.Transparent;
			this.controlLabel.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.controlLabel.Location = new System.Drawing.Point(8, 8);
			this.controlLabel.Name = "controlLabel";
			this.controlLabel.Size = new System.Drawing.Size(535, 24);
			this.controlLabel.TabIndex = 0;
			this.controlLabel.Text = "Employee Attendance Summary";
			// 
			// ultraMonthViewMulti
			// 
			this.ultraMonthViewMulti.AllowMonthSelection = false;
			this.ultraMonthViewMulti.AllowWeekSelection = false;
			this.ultraMonthViewMulti.BackColor = System.Drawing.SystemColors.Window;
			this.ultraMonthViewMulti.CalendarLook = this.ultraCalendarLook;
			this.ultraMonthViewMulti.Location = new System.Drawing.Point(8, 36);
			this.ultraMonthViewMulti.MonthDimensions = new System.Drawing.Size(6, 2);
			this.ultraMonthViewMulti.Name = "ultraMonthViewMulti";
			this.ultraMonthViewMulti.Size = new System.Drawing.Size(856, 256);
			this.ultraMonthViewMulti.TabIndex = 1;
			this.ultraMonthViewMulti.TipStyle = Infragistics.Win.UltraWinSchedule.TipStyleDay.Window;
			this.ultraMonthViewMulti.UseAlternateMonthAppearances = true;
			this.ultraMonthViewMulti.BeforeDisplayDayToolTip += new Infragistics.Win.UltraWinSchedule.BeforeDisplayDayToolTipEventHandler(this.ultraMonthViewMulti_BeforeDisplayDayToolTip);
			this.ultraMonthViewMulti.BeforeMonthScroll += new Infragistics.Win.UltraWinSchedule.BeforeMonthScrollEventHandler(this.ultraMonthViewMulti_BeforeMonthScroll);
			this.ultraMonthViewMulti.AfterDisplayMonthPopup += new Infragistics.Win.UltraWinSchedule.AfterDisplayMonthPopupEventHandler(this.ultraMonthViewMulti_AfterDisplayMonthPopup);
			this.ultraMonthViewMulti.MouseDown += new MouseEventHandler(this.ultraMonthViewMulti_MouseDown);
			this.ultraMonthViewMulti.VisibleMonthsChanged += new EventHandler(this.ultraMonthViewMulti_VisibleMonthsChanged);
			// 
			// attendanceChart
			// 
			this.attendanceChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.PieChart;
			this.attendanceChart.Axis.X.Labels.Flip = false;
			this.attendanceChart.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.attendanceChart.Axis.X.Labels.ItemFormatString = "<ITEM_LABEL>";
			this.attendanceChart.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.attendanceChart.Axis.X.Labels.OrientationAngle = 0;
			this.attendanceChart.Axis.X.Labels.SeriesLabels.Flip = false;
			this.attendanceChart.Axis.X.Labels.SeriesLabels.FormatString = "";
			this.attendanceChart.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.attendanceChart.Axis.X.Labels.SeriesLabels.OrientationAngle = 0;
			this.attendanceChart.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attendanceChart.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attendanceChart.Axis.X.ScrollScale.Height = 10;
			this.attendanceChart.Axis.X.ScrollScale.Visible = false;
			this.attendanceChart.Axis.X.ScrollScale.Width = 15;
			this.attendanceChart.Axis.X.TickmarkInterval = 0;
			this.attendanceChart.Axis.X2.Labels.Flip = false;
			this.attendanceChart.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.attendanceChart.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.attendanceChart.Axis.X2.Labels.OrientationAngle = 0;
			this.attendanceChart.Axis.X2.Labels.SeriesLabels.Flip = false;
			this.attendanceChart.Axis.X2.Labels.SeriesLabels.FormatString = "";
			this.attendanceChart.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.attendanceChart.Axis.X2.Labels.SeriesLabels.OrientationAngle = 0;
			this.attendanceChart.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attendanceChart.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attendanceChart.Axis.X2.ScrollScale.Height = 10;
			this.attendanceChart.Axis.X2.ScrollScale.Visible = false;
			this.attendanceChart.Axis.X2.ScrollScale.Width = 15;
			this.attendanceChart.Axis.X2.TickmarkInterval = 0;
			this.attendanceChart.Axis.Y.Labels.Flip = false;
			this.attendanceChart.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:00.00>";
			this.attendanceChart.Axis.Y.Labels.OrientationAngle = 0;
			this.attendanceChart.Axis.Y.Labels.SeriesLabels.Flip = false;
			this.attendanceChart.Axis.Y.Labels.SeriesLabels.FormatString = "";
			this.attendanceChart.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.attendanceChart.Axis.Y.Labels.SeriesLabels.OrientationAngle = 0;
			this.attendanceChart.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attendanceChart.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attendanceChart.Axis.Y.ScrollScale.Height = 10;
			this.attendanceChart.Axis.Y.ScrollScale.Visible = false;
			this.attendanceChart.Axis.Y.ScrollScale.Width = 15;
			this.attendanceChart.Axis.Y.TickmarkInterval = 0;
			this.attendanceChart.Axis.Y2.Labels.Flip = false;
			this.attendanceChart.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.attendanceChart.Axis.Y2.Labels.OrientationAngle = 0;
			this.attendanceChart.Axis.Y2.Labels.SeriesLabels.Flip = false;
			this.attendanceChart.Axis.Y2.Labels.SeriesLabels.FormatString = "";
			this.attendanceChart.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.attendanceChart.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.attendanceChart.Axis.Y2.Labels.SeriesLabels.OrientationAngle = 0;
			this.attendanceChart.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attendanceChart.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attendanceChart.Axis.Y2.ScrollScale.Height = 10;
			this.attendanceChart.Axis.Y2.ScrollScale.Visible = false;
			this.attendanceChart.Axis.Y2.ScrollScale.Width = 15;
			this.attendanceChart.Axis.Y2.TickmarkInterval = 0;
			this.attendanceChart.Axis.Z.Labels.Flip = false;
			this.attendanceChart.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.attendanceChart.Axis.Z.Labels.OrientationAngle = 0;
			this.attendanceChart.Axis.Z.Labels.SeriesLabels.Flip = false;
			this.attendanceChart.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.attendanceChart.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.attendanceChart.Axis.Z.Labels.SeriesLabels.OrientationAngle = 0;
			this.attendanceChart.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attendanceChart.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attendanceChart.Axis.Z.ScrollScale.Height = 10;
			this.attendanceChart.Axis.Z.ScrollScale.Visible = false;
			this.attendanceChart.Axis.Z.ScrollScale.Width = 15;
			this.attendanceChart.Axis.Z.TickmarkInterval = 0;
			this.attendanceChart.Axis.Z2.Labels.Flip = false;
			this.attendanceChart.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.attendanceChart.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.attendanceChart.Axis.Z2.Labels.OrientationAngle = 0;
			this.attendanceChart.Axis.Z2.Labels.SeriesLabels.Flip = false;
			this.attendanceChart.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.attendanceChart.Axis.Z2.Labels.SeriesLabels.OrientationAngle = 0;
			this.attendanceChart.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attendanceChart.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attendanceChart.Axis.Z2.ScrollScale.Height = 10;
			this.attendanceChart.Axis.Z2.ScrollScale.Visible = false;
			this.attendanceChart.Axis.Z2.ScrollScale.Width = 15;
			this.attendanceChart.Axis.Z2.TickmarkInterval = 0;
			this.attendanceChart.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomLinear;
			this.attendanceChart.ForeColor = System.Drawing.SystemColors.ControlText;
			this.attendanceChart.Location = new System.Drawing.Point(8, 300);
			this.attendanceChart.Name = "attendanceChart";
			this.attendanceChart.Size = new System.Drawing.Size(403, 256);
			this.attendanceChart.TabIndex = 2;
			this.attendanceChart.TitleBottom.Text = "";
			this.attendanceChart.TitleBottom.Visible = false;
			this.attendanceChart.TitleTop.Text = "";
			this.attendanceChart.Tooltips.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.attendanceChart.Tooltips.FormatString = "<SERIES_LABEL>: <DATA_VALUE:0.00> Days";
			this.attendanceChart.Tooltips.HighlightDataPoint = false;
			this.attendanceChart.Tooltips.UseControl = false;
			this.attendanceChart.DataItemOver += new Infragistics.UltraChart.Shared.Events.DataItemOverEventHandler(this.attendanceChart_DataItemOver);
			// 
			// keyGrid
			// 
			this.keyGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			this.keyGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
			this.keyGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.keyGrid.Location = new System.Drawing.Point(830, 36);
			this.keyGrid.Name = "keyGrid";
			this.keyGrid.Size = new System.Drawing.Size(144, 256);
			this.keyGrid.TabIndex = 0;
			// 
			// attendanceLabel
			// 
			this.attendanceLabel.BackColor = System.Drawing.Color.Transparent;
			this.attendanceLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.attendanceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.attendanceLabel.Location = new System.Drawing.Point(872, 316);
			this.attendanceLabel.Name = "attendanceLabel";
			this.attendanceLabel.Size = new System.Drawing.Size(96, 16);
			this.attendanceLabel.TabIndex = 28;
			this.attendanceLabel.Text = "Attendance";
			this.attendanceLabel.Click += new System.EventHandler(this.attendance_Click);
			// 
			// attendancePicture
			// 
			this.attendancePicture.BackColor = System.Drawing.Color.Transparent;
			this.attendancePicture.BorderShadowColor = System.Drawing.Color.Empty;
			this.attendancePicture.Cursor = System.Windows.Forms.Cursors.Hand;
			this.attendancePicture.Image = ((object)(resources.GetObject("attendancePicture.Image")));
			this.attendancePicture.Location = new System.Drawing.Point(816, 300);
			this.attendancePicture.Name = "attendancePicture";
			this.attendancePicture.Size = new System.Drawing.Size(48, 48);
			this.attendancePicture.TabIndex = 27;
			this.attendancePicture.Click += new System.EventHandler(this.attendance_Click);
			// 
			// printLabel
			// 
			this.printLabel.BackColor = System.Drawing.Color.Transparent;
			this.printLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.printLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.printLabel.Location = new System.Drawing.Point(872, 380);
			this.printLabel.Name = "printLabel";
			this.printLabel.Size = new System.Drawing.Size(96, 16);
			this.printLabel.TabIndex = 30;
			this.printLabel.Text = "Print";
			this.printLabel.Click += new System.EventHandler(this.print_Click);
			// 
			// printPicture
			// 
			this.printPicture.BackColor = System.Drawing.Color.Transparent;
			this.printPicture.BorderShadowColor = System.Drawing.Color.Empty;
			this.printPicture.Cursor = System.Windows.Forms.Cursors.Hand;
			this.printPicture.Image = ((object)(resources.GetObject("printPicture.Image")));
			this.printPicture.Location = new System.Drawing.Point(816, 364);
			this.printPicture.Name = "printPicture";
			this.printPicture.Size = new System.Drawing.Size(48, 48);
			this.printPicture.TabIndex = 29;
			this.printPicture.Click += new System.EventHandler(this.print_Click);
			// 
			// backLabel
			// 
			this.backLabel.BackColor = System.Drawing.Color.Transparent;
			this.backLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.backLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.backLabel.Location = new System.Drawing.Point(872, 524);
			this.backLabel.Name = "backLabel";
			this.backLabel.Size = new System.Drawing.Size(96, 16);
			this.backLabel.TabIndex = 32;
			this.backLabel.Text = "Back";
			this.backLabel.Click += new System.EventHandler(this.back_Click);
			// 
			// backPicture
			// 
			this.backPicture.BackColor = System.Drawing.Color.Transparent;
			this.backPicture.BorderShadowColor = System.Drawing.Color.Empty;
			this.backPicture.Cursor = System.Windows.Forms.Cursors.Hand;
			this.backPicture.Image = ((object)(resources.GetObject("backPicture.Image")));
			this.backPicture.Location = new System.Drawing.Point(816, 508);
			this.backPicture.Name = "backPicture";
			this.backPicture.Size = new System.Drawing.Size(48, 48);
			this.backPicture.TabIndex = 31;
			this.backPicture.Click += new System.EventHandler(this.back_Click);
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.Controls.Add(this.holidayYearLabel);
			this.ultraGroupBox1.Controls.Add(this.holidayYears);
			this.ultraGroupBox1.Controls.Add(this.holidayEntitlementLabel);
			this.ultraGroupBox1.Controls.Add(this.holidayTaken);
			this.ultraGroupBox1.Controls.Add(this.holidayEntitlement);
			this.ultraGroupBox1.Controls.Add(this.bfButton);
			this.ultraGroupBox1.Controls.Add(this.bradfordFactor);
			this.ultraGroupBox1.Controls.Add(this.bradfordLabel);
			this.ultraGroupBox1.Controls.Add(this.fromDays);
			this.ultraGroupBox1.Controls.Add(this.startDays);
			this.ultraGroupBox1.Controls.Add(this.fromHolidays);
			this.ultraGroupBox1.Controls.Add(this.startHolidays);
			this.ultraGroupBox1.Controls.Add(this.fromPercent);
			this.ultraGroupBox1.Controls.Add(this.fromAbsences);
			this.ultraGroupBox1.Controls.Add(this.startPercent);
			this.ultraGroupBox1.Controls.Add(this.startAbsences);
			this.ultraGroupBox1.Controls.Add(this.fromDate);
			this.ultraGroupBox1.Controls.Add(this.lastLabel);
			this.ultraGroupBox1.Controls.Add(this.startDateLabel);
			this.ultraGroupBox1.Controls.Add(this.holidaysLabel);
			this.ultraGroupBox1.Controls.Add(this.absenceLabel);
			this.ultraGroupBox1.Controls.Add(this.workingDaysLabel);
			this.ultraGroupBox1.Location = new System.Drawing.Point(419, 297);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(393, 259);
			this.ultraGroupBox1.SupportThemes = false;
			this.ultraGroupBox1.TabIndex = 3;
			this.ultraGroupBox1.Text = "Summary Information to Today:";
			// 
			// workingDaysLabel
			// 
			appearance2.TextHAlign = Infragistics.Win.HAlign.Center;
			this.workingDaysLabel.Appearance = appearance2;
			this.workingDaysLabel.Location = new System.Drawing.Point(140, 16);
			this.workingDaysLabel.Name = "workingDaysLabel";
			this.workingDaysLabel.Size = new System.Drawing.Size(80, 16);
			this.workingDaysLabel.TabIndex = 0;
			this.workingDaysLabel.Text = "Working Days";
			// 
			// absenceLabel
			// 
			this.absenceLabel.Appearance = appearance2;
			this.absenceLabel.Location = new System.Drawing.Point(230, 16);
			this.absenceLabel.Name = "absenceLabel";
			this.absenceLabel.Size = new System.Drawing.Size(80, 16);
			this.absenceLabel.TabIndex = 1;
			this.absenceLabel.Text = "Absences";
			// 
			// holidaysLabel
			// 
			this.holidaysLabel.Appearance = appearance2;
			this.holidaysLabel.Location = new System.Drawing.Point(320, 16);
			this.holidaysLabel.Name = "holidaysLabel";
			this.holidaysLabel.Size = new System.Drawing.Size(80, 16);
			this.holidaysLabel.TabIndex = 2;
			this.holidaysLabel.Text = "Holidays";
			// 
			// startDateLabel
			// 
			this.startDateLabel.Location = new System.Drawing.Point(8, 44);
			this.startDateLabel.Name = "startDateLabel";
			this.startDateLabel.Size = new System.Drawing.Size(100, 16);
			this.startDateLabel.TabIndex = 3;
			this.startDateLabel.Text = "This Year:";
			// 
			// startDays
			// 
			this.startDays.Appearance = appearance2;
			this.startDays.Location = new System.Drawing.Point(155, 42);
			this.startDays.Name = "startDays";
			this.startDays.ReadOnly = true;
			this.startDays.Size = new System.Drawing.Size(50, 21);
			this.startDays.TabIndex = 5;
			// 
			// startAbsences
			// 
			this.startAbsences.Appearance = appearance2;
			this.startAbsences.Location = new System.Drawing.Point(219, 42);
			this.startAbsences.Name = "startAbsences";
			this.startAbsences.ReadOnly = true;
			this.startAbsences.Size = new System.Drawing.Size(50, 21);
			this.startAbsences.TabIndex = 6;
			// 
			// startPercent
			// 
			this.startPercent.Appearance = appearance2;
			this.startPercent.Location = new System.Drawing.Point(271, 42);
			this.startPercent.Name = "startAbsences";
			this.startPercent.ReadOnly = true;
			this.startPercent.Size = new System.Drawing.Size(50, 21);
			this.startPercent.TabIndex = 7;
			// 
			// startHolidays
			// 
			this.startHolidays.Appearance = appearance2;
			this.startHolidays.Location = new System.Drawing.Point(335, 42);
			this.startHolidays.Name = "startHolidays";
			this.startHolidays.ReadOnly = true;
			this.startHolidays.Size = new System.Drawing.Size(50, 21);
			this.startHolidays.TabIndex = 8;
			// 
			// lastLabel
			// 
			this.lastLabel.Location = new System.Drawing.Point(8, 86);
			this.lastLabel.Name = "lastLabel";
			this.lastLabel.Size = new System.Drawing.Size(45, 16);
			this.lastLabel.TabIndex = 8;
			this.lastLabel.Text = "From";
			// 
			// fromDate
			// 
			this.fromDate.AllowNull = false;
			this.fromDate.BackColor = System.Drawing.SystemColors.Window;
			dateButton2.Caption = "Today";
			this.fromDate.DateButtons.Add(dateButton2);
			this.fromDate.Location = new System.Drawing.Point(54, 84);
			this.fromDate.Name = "date";
			this.fromDate.NonAutoSizeHeight = 23;
			this.fromDate.Size = new System.Drawing.Size(88, 21);
			this.fromDate.TabIndex = 10;
			this.fromDate.ValueChanged += new System.EventHandler(this.fromDate_ValueChanged);
			// 
			// fromDays
			// 
			this.fromDays.Appearance = appearance2;
			this.fromDays.Location = new System.Drawing.Point(155, 84);
			this.fromDays.Name = "fromDays";
			this.fromDays.ReadOnly = true;
			this.fromDays.Size = new System.Drawing.Size(50, 21);
			this.fromDays.TabIndex = 11;
			// 
			// fromAbsences
			// 
			this.fromAbsences.Appearance = appearance2;
			this.fromAbsences.Location = new System.Drawing.Point(219, 84);
			this.fromAbsences.Name = "fromAbsences";
			this.fromAbsences.ReadOnly = true;
			this.fromAbsences.Size = new System.Drawing.Size(50, 21);
			this.fromAbsences.TabIndex = 12;
			// 
			// fromPercent
			// 
			this.fromPercent.Appearance = appearance2;
			this.fromPercent.Location = new System.Drawing.Point(271, 84);
			this.fromPercent.Name = "fromAbsences";
			this.fromPercent.ReadOnly = true;
			this.fromPercent.Size = new System.Drawing.Size(50, 21);
			this.fromPercent.TabIndex = 13;
			// 
			// fromHolidays
			// 
			this.fromHolidays.Appearance = appearance2;
			this.fromHolidays.Location = new System.Drawing.Point(335, 84);
			this.fromHolidays.Name = "fromHolidays";
			this.fromHolidays.ReadOnly = true;
			this.fromHolidays.Size = new System.Drawing.Size(50, 21);
			this.fromHolidays.TabIndex = 14;
			// 
			// bradfordLabel
			// 
			this.bradfordLabel.Location = new System.Drawing.Point(8, 136);
			this.bradfordLabel.Name = "bradfordLabel";
			this.bradfordLabel.Size = new System.Drawing.Size(140, 16);
			this.bradfordLabel.TabIndex = 15;
			this.bradfordLabel.Text = "Bradford Factor:";
			// 
			// bradfordFactor
			// 
			this.bradfordFactor.Appearance = appearance2;
			this.bradfordFactor.Location = new System.Drawing.Point(155, 134);
			this.bradfordFactor.Name = "bradfordFactor";
			this.bradfordFactor.ReadOnly = true;
			this.bradfordFactor.Size = new System.Drawing.Size(50, 21);
			this.bradfordFactor.TabIndex = 16;
			// 
			// bfButton
			// 
			appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
			appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
			this.bfButton.Appearance = appearance3;
			this.bfButton.Location = new System.Drawing.Point(210, 132);
			this.bfButton.Name = "bfButton";
			this.bfButton.Size = new System.Drawing.Size(26, 26);
			this.bfButton.TabIndex = 17;
			this.bfButton.Click += new System.EventHandler(this.bfButton_Click);
			// 
			// holidayYearLabel
			// 
			this.holidayYearLabel.Location = new System.Drawing.Point(8, 188);
			this.holidayYearLabel.Name = "holidayYearLabel";
			this.holidayYearLabel.Size = new System.Drawing.Size(90, 16);
			this.holidayYearLabel.TabIndex = 18;
			this.holidayYearLabel.Text = "Holiday Year:";
			// 
			// holidayYears
			// 
			this.holidayYears.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.holidayYears.Location = new System.Drawing.Point(155, 188);
			this.holidayYears.Name = "holidayYears";
			this.holidayYears.Size = new System.Drawing.Size(102, 21);
			this.holidayYears.TabIndex = 19;
			this.holidayYears.ValueChanged += new System.EventHandler(this.holidayYears_ValueChanged);
			// 
			// holidayEntitlementLabel
			// 
			this.holidayEntitlementLabel.Location = new System.Drawing.Point(8, 214);
			this.holidayEntitlementLabel.Name = "holidayEntitlementLabel";
			this.holidayEntitlementLabel.Size = new System.Drawing.Size(120, 16);
			this.holidayEntitlementLabel.TabIndex = 20;
			this.holidayEntitlementLabel.Text = "Taken / Entitlement:";
			// 
			// holidayTaken
			// 
			this.holidayTaken.Appearance = appearance2;
			this.holidayTaken.Location = new System.Drawing.Point(155, 214);
			this.holidayTaken.Name = "holidayTaken";
			this.holidayTaken.ReadOnly = true;
			this.holidayTaken.Size = new System.Drawing.Size(50, 21);
			this.holidayTaken.TabIndex = 21;
			// 
			// holidayEntitlement
			// 
			this.holidayEntitlement.Appearance = appearance2;
			this.holidayEntitlement.Location = new System.Drawing.Point(207, 214);
			this.holidayEntitlement.Name = "holidayEntitlement";
			this.holidayEntitlement.ReadOnly = true;
			this.holidayEntitlement.Size = new System.Drawing.Size(50, 21);
			this.holidayEntitlement.TabIndex = 22;
			// 
			// ultraPrintPreviewDialog
			// 
			this.ultraPrintPreviewDialog.Document = this.ultraPrintDocument;
			this.ultraPrintPreviewDialog.Name = "ultraPrintPreviewDialog";
			this.ultraPrintPreviewDialog.PreviewSettings.PageNumberDisplayStyle = Infragistics.Win.Printing.PageNumberDisplayStyle.NofN;
			this.ultraPrintPreviewDialog.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Default;
			// 
			// ultraPrintDocument
			// 
			this.ultraPrintDocument.DefaultPageSettings.Landscape = true;
			this.ultraPrintDocument.Footer.TextCenter = "";
			this.ultraPrintDocument.Footer.TextLeft = "";
			this.ultraPrintDocument.Footer.TextRight = "";
			this.ultraPrintDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.ultraPrintDocument_BeginPrint);
			this.ultraPrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.ultraPrintDocument_PrintPage);
			// 
			// EmployeeAttendanceSummaryControl
			// 
			this.Controls.Add(this.controlLabel);
			this.Controls.Add(this.ultraMonthViewMulti);
			this.Controls.Add(this.keyGrid);
			this.Controls.Add(this.attendanceChart);
			this.Controls.Add(this.attendanceLabel);
			this.Controls.Add(this.attendancePicture);
			this.Controls.Add(this.printLabel);
			this.Controls.Add(this.printPicture);
			this.Controls.Add(this.backPicture);
			this.Controls.Add(this.backLabel);
			this.Controls.Add(this.ultraGroupBox1);
			this.Name = "EmployeeAttendanceSummaryControl";
			this.Load += new System.EventHandler(this.EmployeeAttendanceSummaryControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.ultraMonthViewMulti)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.keyGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.attendanceChart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fromDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.startAbsences)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.startPercent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fromPercent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fromAbsences)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fromHolidays)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.startHolidays)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fromDays)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.startDays)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bradfordFactor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.holidayYears)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.holidayTaken)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.holidayEntitlement)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public override string getMenuItemName()
		{
			// Key the host uses to match this control with its menu entry.
			return "employeeAttendanceSummaryItem";
		}

		private void EmployeeAttendanceSummaryControl_Load(object sender, System.EventArgs e)
		{
			// Order matters: initialiseMonthView creates the calendar appearances that
			// initialiseKey then reads by name.
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.initialiseMonthView();
			this.initialiseKey();
			this.initialiseAttendanceChart();
			// The lists are cached here so the calendar fill methods can resolve names without
			// fresh option queries.
			reasonList = optionManager.getOptionList(DataOptionType.ABSENCE_REASON, true);
			courseList = optionManager.getOptionList(DataOptionType.TRAINING_COURSES, true);
			noteList = optionManager.getOptionList(DataOptionType.EMPLOYEE_NOTE_TYPES, true);

			this.Cursor = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// Set the access rights of this control
		/// </summary>
		protected override void setChildControlsReadOnly(Control parentControl, bool readOnly)
		{
		}

		#region Initialise Methods

		private void initialiseKey()
		{
			// The printing helper lays out the key grid using these two column types, one per grid
			// column.
			calrinixPrinting.columnType = new Type[2];
			calrinixPrinting.columnType[0] = typeof(string);
			calrinixPrinting.columnType[1] = typeof(string);

			keyGrid.addColumn("Col", "System.String");
			keyGrid.addColumn("Type", "System.String");
			// The first column only shows a colour swatch, so it is kept narrow.
			keyGrid.DisplayLayout.Bands[0].Columns[0].Width = 20;
			
			// One key row per absence reason, each coloured from its option properties.
			ArrayList optionList = optionManager.getOptionList(DataOptionType.ABSENCE_REASON, true);
			if(optionList != null)
			{
				foreach(OptionData option in optionList)
				{
					this.updateKeyRow(option, true);
				}
			
				// add important dates row
				Infragistics.Win.Appearance appearance = ultraCalendarLook.Appearances[appearanceTypes[2]];
				OptionData optionData = new OptionData();
				optionData.setName("Important Dates");
				int row = this.updateKeyRow(optionData, false);
				// Important dates use the fixed gradient from appearance index 2 instead of an
				// option colour.
				keyGrid.setCellBackColour(row, 0, appearance.BackColor, appearance.BackColor2, appearance.BackGradientStyle);

				// Show absence event information
				if(companyData.getAbsenceEventsEnabled())
				{
					// Add a key entry for Absence Events
					appearance = ultraCalendarLook.Appearances[appearanceTypes[3]];
					optionData = new OptionData();
					optionData.setName("Absence Events");
					row = this.updateKeyRow(optionData, false);
					keyGrid.setCellBackColour(row, 0, appearance.BackColor, appearance.BackColor2, appearance.BackGradientStyle);

					keyGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);
				}
			}

			// Clears the active row so no key entry looks selected after loading.
			keyGrid.ActiveRow = null;
		}

		/// <summary>
		/// Adds a key row for an option and returns its index, or -1 for null data. With setColour
		/// it also registers the colour with the pie chart and as a calendar appearance named by
		/// the option id.
		/// </summary>
		private int updateKeyRow(OptionData data, bool setColour)
		{
			int row = -1;
			if(data != null)
			{
				object[] rowValues = new object[2];
				rowValues[0] = string.Empty;
				rowValues[1] = data.getName();
				keyGrid.addRow(rowValues);
				row = keyGrid.Rows.Count - 1; 
				keyGrid.Rows[row].Tag = data;		
			
				if(setColour)
				{
					// Red is used when there is no properties manager or the option has no stored
					// properties.
					Color colour = Color.Red;
					if(propertiesManager != null)
					{
						OptionPropertiesData properties = propertiesManager.getPropertiesForOption(data.getID());
						if(properties != null)
						{
							colour = Color.FromArgb(properties.getPlannerColour());
						}
					}
					keyGrid.setCellBackColour(row, 0, Color.White, colour, Infragistics.Win.GradientStyle.ForwardDiagonal);
					// Paint elements build up in the same order as the key rows and the chart's
					// data rows, since both come from the ABSENCE_REASON option list.
					this.addColourToChart(colour);

					// The appearance name is the reason id as text; showAttendance looks up this
					// name first, before falling back to the category appearances.
					if(!ultraCalendarLook.Appearances.Exists(data.getID().ToString()))
					{
						Infragistics.Win.Appearance appearance = ultraCalendarLook.Appearances.Add(data.getID().ToString());
						appearance.BackColor = Color.White;
						appearance.BackColor2 = colour;
						appearance.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
						appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
					}
				}
			}

			return row;
		}

		private void addColourToChart(Color colour)
		{
			// A custom paint element filled with the reason colour is added to the chart skin's
			// list.
			PaintElement pe = new PaintElement();
			pe.ElementType = PaintElementType.CustomPaint;
			pe.Fill = colour;
			attendanceChart.ColorModel.Skin.PEs.Add(pe);
		}

		private void initialiseMonthView()
		{
			// The view starts 150 days before the initial date; for example, 15 June gives 16
			// January, so twelve months run January to December.
			ultraMonthViewMulti.FirstMonth = ultraMonthViewMulti.CalendarInfo.GetMonth(intitialDate.Subtract(new System.TimeSpan(150,0,0,0,0)));
			
			// All five appearances use a white-to-colour diagonal gradient and non-bold text; only
			// the second colour differs.
			Infragistics.Win.Appearance appearance = ultraCalendarLook.Appearances.Add(appearanceTypes[0]);
			appearance.BackColor = System.Drawing.Color.White;
			appearance.BackColor2 = System.Drawing.Color.Red;
			appearance.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
			appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;

			appearance = ultraCalendarLook.Appearances.Add(appearanceTypes[1]);
			appearance.BackColor = System.Drawing.Color.White;
			appearance.BackColor2 = System.Drawing.Color.Yellow;
			appearance.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
			appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;

			appearance = ultraCalendarLook.Appearances.Add(appearanceTypes[2]);
			appearance.BackColor = System.Drawing.Color.White;
			appearance.BackColor2 = System.Drawing.Color.Lime;
			appearance.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
			appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;

			appearance = ultraCalendarLook.Appearances.Add(appearanceTypes[3]);
			appearance.BackColor = System.Drawing.Color.White;
			appearance.BackColor2 = System.Drawing.Color.FromArgb(255, 170, 50);
			appearance.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
			appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;

			appearance = ultraCalendarLook.Appearances.Add(appearanceTypes[4]);
			appearance.BackColor = System.Drawing.Color.White;
			appearance.BackColor2 = System.Drawing.Color.Red;
			appearance.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
			appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Builds the day tooltip from the first entry on the day. Attendance entries add their
		/// date range and day count, for example "(1 Day)" or "(2.5 Days)".
		/// </summary>
		private void ultraMonthViewMulti_BeforeDisplayDayToolTip(object sender, Infragistics.Win.UltraWinSchedule.DayToolTipEventArgs e)
		{
			if(e.Day.Holidays.Count > 0)
			{
				Infragistics.Win.UltraWinSchedule.Holiday holiday = e.Day.Holidays[0];
				if(holiday != null)
				{
					string toolTip = holiday.Name;
					EmployeeAttendanceData employeeAttendance = holiday.Tag as EmployeeAttendanceData;
					if(employeeAttendance != null)
					{
						toolTip += "\n" + employeeAttendance.getStartDate().ToShortDateString() + " - ";
						// An attendance with no end date is still open, so the range is shown as
						// ending today.
						if(employeeAttendance.getEndDate() == DateTime.MinValue)
						{
							toolTip += DateTime.Today.ToShortDateString();
						}
						else
						{
							toolTip += employeeAttendance.getEndDate().ToShortDateString();
						}

						toolTip += " (" + employeeAttendance.getDurationDays() + " Day";
						if(employeeAttendance.getDurationDays() != 1)
						{
							toolTip += "s";
						}
						toolTip += ")";
					}
					e.ToolTip = toolTip;
				}
			}
		}
		#endregion

		#region EmployeeBaseControl Methods

		/// <summary>
		/// The control edits nothing, so it never reports changes and saving always succeeds.
		/// </summary>
		public override bool haveDetailsChanged()
		{
			return false;
		}

		public override bool saveEmployee()
		{
			return true;
		}

		public override void setChangedFlags(bool changed)
		{
		}

		#endregion

		/// <summary>
		/// Connects each data manager to its ADO source, then loads the company and category ids.
		/// This must run before Load, which queries the option manager and reads companyData.
		/// </summary>
		public void setManagers(AdoConnectionManager ado, ApplicationData ad)
		{
			this.ado = ado;
			this.appData = ad;

			manager.setEmployeeAttendanceManagerAdo(ado.getEmployeeAttendanceManagerAdo());

			employeeManager.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());
			noteManager.setNoteManagerAdo(ado.getNoteManagerAdo());
			trainingManager.setEmployeeTrainingManagerAdo(ado.getEmployeeTrainingManagerAdo());
			vehicleManager.setEmployeeVehicleDetailsManagerAdo(ado.getEmployeeVehicleDetailsManagerAdo());
			holidayYearManager.setEmployeeHolidayYearManagerAdo(ado.getEmployeeHolidayYearManagerAdo());
			leaverManager.setEmployeeLeaverManagerAdo(ado.getEmployeeLeaverManagerAdo());
			workPatternManager.setEmployeeWorkPatternManagerAdo(ado.getEmployeeWorkPatternManagerAdo());
			optionManager.setOptionManagerAdo(ado.getOptionManagerAdo());
			propertiesManager.setOptionPropertiesManagerAdo(ado.getOptionPropertiesManagerAdo());
			companyManager.setCompanyManagerAdo(ado.getCompanyManagerAdo());
			absenceEventManager.setAbsenceEventManagerAdo(ado.getAbsenceEventManagerAdo());

			ArrayList companyList = companyManager.getCompanyList();
			// Only the first company in the list is used; with an empty list companyData stays
			// null and the company name is not set on printouts.
			if(companyList.Count > 0)
				companyData = companyList[0] as CompanyData;
			if (companyData != null)
				calrinixPrinting.setCompanyName(companyData.getName());

			ArrayList optionList = optionManager.getOptionList(DataOptionType.ABSENCE_CATEGORY, true);
			OptionData option;
			// Takes at most the first two categories; for example, three categories fill both
			// slots and the third is ignored.
			for(int i=0; i<Math.Min(optionList.Count, categoryID.Length); i++)
			{
				option = optionList[i] as OptionData;
				this.categoryID[i] = option.getID();
			}

			yearManager.setHolidayYearManagerAdo(ado.getHolidayYearManagerAdo());
			holidayYears.setManager(yearManager);
		}

		/// <summary>
		/// Gives the full span of the visible months, from the first day of the first month to the
		/// last day of the last; for example, Jan–Dec 2023 gives 1 Jan 2023 to 31 Dec 2023.
		/// </summary>
		private void getDefaultDates(ref DateTime startDate, ref DateTime endDate)
		{
			Infragistics.Win.UltraWinSchedule.Month month = ultraMonthViewMulti.VisibleMonths[0].Month;
			startDate = new DateTime(month.Year.YearNumber, month.MonthNumber, 1);
			endDate = DateTime.Today;
			if(ultraMonthViewMulti.VisibleMonths.Count > 1)
			{
				int lastMonth = ultraMonthViewMulti.VisibleMonths.Count-1;
				month = ultraMonthViewMulti.VisibleMonths[lastMonth].Month;
			}
			// With a single visible month, month still refers to that first month, so the end date
			// is the end of that month.
			endDate = new DateTime(month.Year.YearNumber, month.MonthNumber, month.DaysInMonth);
		}

		#region Show Employee

		/// <summary>
		/// Must be called before the control loads to affect the starting month.
		/// </summary>
		public void setInitialDate(DateTime date)
		{
			this.intitialDate = date;
		}

		/// <summary>
		/// Reloads everything for one employee. The id is kept in Tag, which the other handlers
		/// read as the current employee.
		/// </summary>
		public override void showEmployee(long id)
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.Tag = id;
			// Held false during the reload so month scroll handlers do not start their own partial
			// fetches; it is set back to true at the end.
			this.monthChangeEnabled = false;
			// get rid of any previous data
			ultraMonthViewMulti.CalendarInfo.Holidays.Clear();
			// Clears the per-day colours so days from the previous employee do not keep their
			// look.
			ultraCalendarLook.ResetDateLooks(Infragistics.Win.UltraWinSchedule.LookObjects.DayLook);

			if(ultraMonthViewMulti.VisibleMonths.Count > 0)
			{
				DateTime startDate=DateTime.MinValue, endDate=DateTime.MinValue;
				this.getDefaultDates(ref startDate, ref endDate);

				// The calendar fills first, then the chart and summary read the same visible range
				// and database.
				this.showCalendar(startDate, endDate);
				updateAttendanceChart();
				this.showSummary();
			}

			// Loading the years normally raises holidayYears_ValueChanged, which fills the taken
			// and entitlement boxes.
			holidayYears.getEmployeeYears(id);
			// if we have no years change manually
			if(holidayYears.getItemCount() == 0)
				this.holidayYears_ValueChanged(this, new EventArgs());

			this.monthChangeEnabled = true;
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	
		/// <summary>
		/// Fetches only the month that is about to appear, adding to what is already drawn, instead
		/// of reloading the whole range.
		/// </summary>
		private void ultraMonthViewMulti_BeforeMonthScroll(object sender, Infragistics.Win.UltraWinSchedule.BeforeMonthScrollEventArgs e)
		{
			if(e.NewFirstMonth != null && this.monthChangeEnabled)
			{
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				DateTime startDate=DateTime.Today, endDate=DateTime.Today;
				// A later first month means scrolling forward, so the new month follows the last
				// of the twelve visible ones; index 11 relies on the 6 by 2 layout.
				if(Infragistics.Win.UltraWinSchedule.Month.GreaterThan(e.NewFirstMonth, ultraMonthViewMulti.FirstMonth))
				{
					Infragistics.Win.UltraWinSchedule.Month endOfViewedMonths = ultraMonthViewMulti.VisibleMonths[11].Month;
					// Example: visible Jan–Dec 2023 gives last day 31 Dec, so the fetch covers 1
					// Jan 2024 to 31 Jan 2024.
					startDate = new DateTime(endOfViewedMonths.Year.YearNumber, endOfViewedMonths.MonthNumber, endOfViewedMonths.DaysInMonth);
					startDate = startDate.AddDays(1);
					endDate = startDate.AddMonths(1);
					endDate = endDate.AddDays(-1);
				}
				else
				{
					// Scrolling back shows the new first month, so its whole month is fetched, for
					// example 1 Dec to 31 Dec 2022.
					startDate = new DateTime(e.NewFirstMonth.Year.YearNumber, e.NewFirstMonth.MonthNumber, 1);
					endDate = new DateTime(e.NewFirstMonth.Year.YearNumber, e.NewFirstMonth.MonthNumber, e.NewFirstMonth.DaysInMonth);
				}

				// Tells VisibleMonthsChanged that the calendar has already been filled, so it only
				// refreshes the chart.
				this.updateFromMonthScroll = true;

				this.showCalendar(startDate, endDate);

				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
		}

		/// <summary>
		/// When the popup jumps to a different month, the scroll handler is muted;
		/// VisibleMonthsChanged then reloads the employee fully, and that reload turns
		/// monthChangeEnabled back on.
		/// </summary>
		private void ultraMonthViewMulti_AfterDisplayMonthPopup(object sender, Infragistics.Win.UltraWinSchedule.AfterDisplayMonthPopupEventArgs e)
		{
			// dont want to refresh when the arrows are pressed (this event is called)
			if(e.MonthScrollingTo != null && e.MonthScrollingTo != e.Month)
				this.monthChangeEnabled = false;
		}

		/// <summary>
		/// After a popup jump or other change not done by scrolling, the whole employee is
		/// reloaded. After a scroll, only the chart is redone for the new range. The flag is
		/// cleared afterwards for the next change.
		/// </summary>
		private void ultraMonthViewMulti_VisibleMonthsChanged(object sender, System.EventArgs e)
		{
			if(!this.updateFromMonthScroll && Tag != null)
			{
				this.showEmployee((long)this.Tag);
			}
			else if(this.monthChangeEnabled)
			{
				this.updateAttendanceChart();
			}
			this.updateFromMonthScroll = false;
		}

		/// <summary>
		/// Order matters: showAbsenceEvents runs last because it splits or removes the attendance
		/// entries that showAttendance has just added.
		/// </summary>
		private void showCalendar(DateTime startDate, DateTime endDate)
		{
			if(this.Tag != null)
			{
				long id = (long)this.Tag;
				this.showOtherDates(id, startDate, endDate);
				this.showAttendance(id, startDate, endDate);
				this.showAbsenceEvents(id, startDate, endDate);
			}
		}

		/// <summary>
		/// Marks in-use absence events in the range. If the employee has a qualifying absence on
		/// the expected date, the plain attendance entry for that day is swapped for a
		/// matched-event entry; otherwise an unmatched-event entry is added.
		/// </summary>
		private void showAbsenceEvents(long employeeID, DateTime startDate, DateTime endDate)
		{
			if(companyData == null)
			{
				return;
			}
			if(absenceEventManager == null)
			{
				return;
			}

			if(companyData.getAbsenceEventsEnabled())
			{
				ArrayList events = absenceEventManager.GetEvents(startDate, endDate);
				foreach(AbsenceEventData absenceEvent in events)
				{
					if(absenceEvent != null && absenceEvent.InUse)
					{
						// Only the first attendance record found on the expected date is checked
						// for matching.
						ArrayList employeeAttendanceData = manager.getEmployeeAttendanceList(employeeID, absenceEvent.ExpectedAbsenceDate, absenceEvent.ExpectedAbsenceDate);
						if(employeeAttendanceData != null && employeeAttendanceData.Count > 0 && employeeAttendanceData[0] is EmployeeAttendanceData)
						{
							EmployeeAttendanceData currentAttendanceData = (EmployeeAttendanceData)employeeAttendanceData[0];

							if(absenceEventManager.AbsenceIsQualifiedForAbsenceEventsMatching(currentAttendanceData, this.propertiesManager))
							{
								// this is an absence we want to include in our event

								// Remove any holidays that exist for the absence
								ArrayList holidaysToRemove = new ArrayList();
								// Matching holidays are collected first and removed in a second
								// loop, because the collection cannot be changed while it is being
								// iterated.
								foreach(Holiday h in ultraMonthViewMulti.CalendarInfo.Holidays)
								{
									if(h != null)
									{
										if(h.Tag != null && h.Tag is EmployeeAttendanceData)
										{
											if((h.Tag as EmployeeAttendanceData).getID() == currentAttendanceData.getID())
											{
												holidaysToRemove.Add(h);
											}
										}
									}
								}
								foreach(Holiday h in holidaysToRemove)
								{
									if(h != null)
									{
										// A two-day entry is removed and re-added as a single day
										// for the day that is not the event date, so both days do
										// not stay in one entry.
										if(h.NumberOfDays == 2)
										{
											if(h.StartDate.Date == absenceEvent.ExpectedAbsenceDate.Date)
											{
												// Remove the 2 day holiday
												ultraMonthViewMulti.CalendarInfo.Holidays.Remove(h);

												// Create a holiday for the second day
												if(!absenceEventManager.isAbsenceExpected(absenceEvent.ExpectedAbsenceDate.Date))
													ultraMonthViewMulti.CalendarInfo.Holidays.Add(absenceEvent.ExpectedAbsenceDate.AddDays(1), 1, h.Name != null ? h.Name : "");

												// Create a holiday for the second day
												if(!absenceEventManager.isAbsenceExpected(h.StartDate.Date.AddDays(1)))
													ultraMonthViewMulti.CalendarInfo.Holidays.Add(h.StartDate.AddDays(1), 1, h.Name != null ? h.Name : "");
											}
											else if (h.StartDate.Date.AddDays(1) == absenceEvent.ExpectedAbsenceDate.Date)
											{
												// Remove the 2 day holiday
												ultraMonthViewMulti.CalendarInfo.Holidays.Remove(h);

												// Create a holiday for the first day
												ultraMonthViewMulti.CalendarInfo.Holidays.Add(absenceEvent.ExpectedAbsenceDate.AddDays(-1), 1, h.Name);
											}


										}
										else if(h.NumberOfDays == 1)
										{
											// Remove the holiday as one full day of data will have been used to process absence events
											ultraMonthViewMulti.CalendarInfo.Holidays.Remove(h);
										}
									}
								}

								// Clear existing appearance
								if(ultraCalendarLook != null && optionManager != null)
								{
									DayLook dayLookA = ultraCalendarLook.GetDayLook(absenceEvent.ExpectedAbsenceDate, false);
									if(dayLookA != null)
									{
										// Resetting the day look removes the reason colour before
										// the matched-event colour is applied.
										dayLookA.ResetAppearance();
									}

									// Add holiday for display purposes
									OptionData reasonOption = optionManager.getOption(currentAttendanceData.getReasonID());
									// The display text uses a resource format that combines the
									// absence reason name, or "[unknown]", with the event
									// description.
									string eventName = String.Format(Calrinix.Controls.Properties.Resources.UI_AE_CalendarAbsenceLink, (reasonOption == null ? "[unknown]" : reasonOption.getName()), this.BuildEventName(absenceEvent));
									Holiday holiday = ultraMonthViewMulti.CalendarInfo.Holidays.Add(absenceEvent.ExpectedAbsenceDate, 1, eventName != null ? eventName : "");
									// Tagged with the event rather than the attendance, so
									// double-clicking this day opens nothing.
									holiday.Tag = absenceEvent;

									// Set color appearance
									if(ultraCalendarLook != null)
									{
										DayLook dayLookB = ultraCalendarLook.GetDayLook(absenceEvent.ExpectedAbsenceDate, true);
										if(dayLookB != null && ultraCalendarLook.Appearances != null)
										{
											dayLookB.Appearance = ultraCalendarLook.Appearances[appearanceTypes[4]];
										}
									}
								}
							}
						}
						else
						{
							// Plot absence event date if absense/holiday exists on that day
							// Would not like to remove existing holidays 
							{
								// Add holiday for display purposes
								string eventName = BuildEventName(absenceEvent);
								Holiday holiday = ultraMonthViewMulti.CalendarInfo.Holidays.Add(absenceEvent.ExpectedAbsenceDate, 1, eventName);
								holiday.Tag = absenceEvent;

								// Set color appearance
								if(ultraCalendarLook != null)
								{
									DayLook dayLook = ultraCalendarLook.GetDayLook(absenceEvent.ExpectedAbsenceDate, true);
									if(dayLook != null && ultraCalendarLook.Appearances != null)
									{
										dayLook.Appearance = ultraCalendarLook.Appearances[appearanceTypes[3]];
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Builds a multi-line event description: name and type, then event date, expected absence
		/// date and threshold percent. Missing names and types get fallback wording.
		/// </summary>
		private string BuildEventName(AbsenceEventData absenceEvent)
		{
			if(absenceEvent == null)
			{
				return "";
			}
			string format = "{0} ({1})" + "\n" +
			                "\n" +
			                "Event date: {2:dd MMM yy}" + "\n" + 
			                "Absence expected: {3:dd MMM yy}" + "\n" + 
			                "Absence threshold: {4}%";

			string eventText = string.Format(format, 
				absenceEvent.EventName == null ? "No event name" : absenceEvent.EventName, 
				(this.optionManager != null ? (this.optionManager.getOption(absenceEvent.EventTypeID) == null || this.optionManager.getOption(absenceEvent.EventTypeID).getName() == null ? "unknown type" : this.optionManager.getOption(absenceEvent.EventTypeID).getName()) : "No event type"), 
				absenceEvent.EventDate, 
				absenceEvent.ExpectedAbsenceDate, 
				absenceEvent.EventThreshold);

			return eventText;
		}

		/// <summary>
		/// Adds follow-up and milestone dates inside the range, all in the important-dates colour.
		/// Each entry's Tag type decides where a double-click navigates.
		/// </summary>
		private void showOtherDates(long employeeID, DateTime startDate, DateTime endDate)
		{
			this.showNotesFollowUp(employeeID, startDate, endDate);
			this.showTrainingFollowUp(employeeID, startDate, endDate);
			this.showVehicleDetailsFollowUp(employeeID, startDate, endDate);

			if(employeeManager != null)
			{
				EmployeeData employee = employeeManager.getEmployee(employeeID);
				// The start date is only marked when it falls inside the range being drawn.
				DateTime date = employee.getStartDate();
				if(date >= startDate && date <= endDate)
				{
					Holiday holiday = ultraMonthViewMulti.CalendarInfo.Holidays.Add(date, 1, "Date Employed");
					holiday.Tag = employee;
					DayLook dayLook = ultraCalendarLook.GetDayLook(date, true);
					dayLook.Appearance = ultraCalendarLook.Appearances[appearanceTypes[2]];
				}
			}

			if(leaverManager != null)
			{
				EmployeeLeaverData employeeLeaver = leaverManager.getEmployeeLeaver(employeeID);
				if(employeeLeaver != null)
				{
					DateTime date = employeeLeaver.getLeavingDate();
					// A leaving date is shown only when it is set, the employee is flagged as a
					// leaver, and the date is in range.
					if(date != DateTime.MinValue && employeeLeaver.getLeaver() && date >= startDate && date <= endDate)
					{
						Holiday holiday = ultraMonthViewMulti.CalendarInfo.Holidays.Add(date, 1, "Leaving Date");
						holiday.Tag = employeeLeaver;
						DayLook dayLook = ultraCalendarLook.GetDayLook(date, true);
						dayLook.Appearance = ultraCalendarLook.Appearances[appearanceTypes[2]];
					}
				}
			}

			if(DateTime.Today >= startDate && DateTime.Today <= endDate)
			{
				// Today's entry has no Tag, so double-clicking it does nothing.
				Holiday holiday = ultraMonthViewMulti.CalendarInfo.Holidays.Add(DateTime.Today, 1, "Today");
				DayLook dayLook = ultraCalendarLook.GetDayLook(DateTime.Today, true);
				dayLook.Appearance = ultraCalendarLook.Appearances[appearanceTypes[2]];
			}
		}

		private void showNotesFollowUp(long employeeID, DateTime startDate, DateTime endDate)
		{
			if(noteManager != null && optionManager != null)
			{
				ArrayList notes = noteManager.getFollowUpList(employeeID, startDate, endDate);
				if(notes != null)
				{
					string text;
					foreach(EmployeeNoteData note in notes)
					{
						text = string.Empty;
						// The note type name comes from the cached list; when it is not found, the
						// text is just the follow-up notes.
						OptionData option = optionManager.getOption(note.getNoteTypeID(), noteList);
						if(option != null)
						{
							text = option.getName();
						}
						if(note.getFollowUpNotes().Length > 0)
						{
							text += "\n" + note.getFollowUpNotes();
						}

						Holiday holiday = ultraMonthViewMulti.CalendarInfo.Holidays.Add(note.getFollowUpDate(), 1, text);
						holiday.Tag = note;
						DayLook dayLook = ultraCalendarLook.GetDayLook(note.getFollowUpDate(), true);
						dayLook.Appearance = ultraCalendarLook.Appearances[appearanceTypes[2]];
					}
				}
			}
		}

		private void showTrainingFollowUp(long employeeID, DateTime startDate, DateTime endDate)
		{
			if(trainingManager != null && optionManager != null)
			{
				ArrayList training = trainingManager.getFollowUpList(employeeID, startDate, endDate);
				if(training != null)
				{
					string text;
					foreach(EmployeeTrainingData current in training)
					{
						text = string.Empty;
						OptionData option = optionManager.getOption(current.getCourseID(), courseList);
						if(option != null)
						{
							text = option.getName();
						}
						if(current.getFollowUpNotes().Length > 0)
						{
							text += "\n" + current.getFollowUpNotes();
						}

						Holiday holiday = ultraMonthViewMulti.CalendarInfo.Holidays.Add(current.getFollowUpDate(), 1, text);
						holiday.Tag = current;
						DayLook dayLook = ultraCalendarLook.GetDayLook(current.getFollowUpDate(), true);
						dayLook.Appearance = ultraCalendarLook.Appearances[appearanceTypes[2]];
					}
				}
			}
		}

		private void showVehicleDetailsFollowUp(long employeeID, DateTime startDate, DateTime endDate)
		{
			if(vehicleManager != null)
			{
				ArrayList vehicles = vehicleManager.getFollowUpList(employeeID, startDate, endDate);
				if(vehicles != null)
				{
					string text;
					foreach(EmployeeVehicleDetailsData current in vehicles)
					{
						text = string.Empty;
						// Joins make, model and "(registration)" with spaces, then the notes on a
						// new line; empty parts and their separators are left out.
						if(current.getMake().Length > 0)
						{
							text += current.getMake();
						}
						if(current.getModel().Length > 0)
						{
							if(text.Length > 0)
							{
								text += " ";
							}
							text += current.getModel();
						}
						if(current.getRegistration().Length > 0)
						{
							if(text.Length > 0)
							{
								text += " ";
							}
							text = text + "(" + current.getRegistration() + ")";
						}
						if(current.getFollowUpNotes().Length > 0)
						{
							if(text.Length > 0)
							{
								text += "\n";
							}
							text += current.getFollowUpNotes();
						}

						Holiday holiday = ultraMonthViewMulti.CalendarInfo.Holidays.Add(current.getFollowUpDate(), 1, text);
						holiday.Tag = current;
						DayLook dayLook = ultraCalendarLook.GetDayLook(current.getFollowUpDate(), true);
						dayLook.Appearance = ultraCalendarLook.Appearances[appearanceTypes[2]];
					}
				}
			}
		}

		/// <summary>
		/// Adds one calendar entry per attendance record covering its whole span, and colours each
		/// day by reason, falling back to category.
		/// </summary>
		private void showAttendance(long employeeID, DateTime startDate, DateTime endDate)
		{
			if(manager != null && optionManager != null)
			{
				ArrayList attendanceDetails = manager.getEmployeeAttendanceList(employeeID, startDate, endDate);
				OptionData option;
				Holiday holiday;
				DayLook dayLook;
				System.TimeSpan oneDay = new System.TimeSpan(1, 0, 0, 0, 0);
				System.TimeSpan tsEmpAttend;
				DateTime st, et; // helper variables
				foreach(EmployeeAttendanceData attendance in attendanceDetails)
				{
					long reasonID = attendance.getReasonID();
					option = optionManager.getOption(reasonID, reasonList);
					if(attendance.getEndDate() == DateTime.MinValue)
					{
						et = DateTime.Today;
					}
					else
					{
						et = attendance.getEndDate();
					}
					// Span is inclusive of both ends; for example, 3 Mar to 5 Mar gives 2 days
					// plus 1, so a 3-day entry.
					tsEmpAttend = et - attendance.getStartDate();
					holiday = ultraMonthViewMulti.CalendarInfo.Holidays.Add(attendance.getStartDate(), tsEmpAttend.Days + 1, (option == null ? "Unknown reason (" + reasonID + ")" : option.getName()));
					holiday.Tag = attendance;
					st = holiday.StartDate;
					while(st <= et)
					{
						dayLook = ultraCalendarLook.GetDayLook(st, true);
						// A reason's own colour, registered in updateKeyRow, takes priority; days
						// of other reasons fall back to the first two category colours, and days
						// matching neither keep their previous look.
						if(ultraCalendarLook.Appearances.Exists(attendance.getReasonID().ToString()))
						{
							dayLook.Appearance = ultraCalendarLook.Appearances[attendance.getReasonID().ToString()];
						}
						else if(attendance.getCategoryID() == categoryID[0])
						{
							dayLook.Appearance = ultraCalendarLook.Appearances[appearanceTypes[0]];
						}
						else if(attendance.getCategoryID() == categoryID[1])
						{
							dayLook.Appearance = ultraCalendarLook.Appearances[appearanceTypes[1]];
						}
						st += oneDay;
					}

					// A follow-up gets its own one-day entry with no Tag, so double-clicking it
					// does not open the attendance.
					if(attendance.getFollowUp() && attendance.getFollowUpDate() != DateTime.MinValue)
					{
						holiday = ultraMonthViewMulti.CalendarInfo.Holidays.Add(attendance.getFollowUpDate(), 1, (option == null ? "Unknown reason (" + reasonID + ")" : option.getName() + " - Follow Up"));
						dayLook = ultraCalendarLook.GetDayLook(attendance.getFollowUpDate(), true);
						dayLook.Appearance = ultraCalendarLook.Appearances[appearanceTypes[2]];
					}
				}
			}
		}

		private void initialiseAttendanceChart()
		{
			// The column order matters: updateAttendanceChart reads index 1 as the duration and
			// index 2 as the reason id.
			dataTable.Columns.Add("Reason", typeof(string));
			dataTable.Columns.Add("Duration", typeof(double));
			dataTable.Columns.Add("id", typeof(Int64));

			ArrayList optionList = optionManager.getOptionList(DataOptionType.ABSENCE_REASON, true);
			if(optionList != null)
			{
				object[] rowValues = new object[3];
				DataRow row = null;
				foreach(OptionData option in optionList)
				{
					rowValues[0] = option.getName();
					rowValues[1] = 0;
					rowValues[2] = option.getID();
					row = dataTable.NewRow();
					row.ItemArray = rowValues;
					dataTable.Rows.Add(row);
				}
			}

			this.attendanceChart.DataSource = dataTable;
		}

		/// <summary>
		/// Rebuilds the pie chart's data for the visible months. Every reason is zeroed, then each
		/// attendance's days are added to the row with its reason id.
		/// </summary>
		private void updateAttendanceChart()
		{
			foreach(DataRow dataRow in dataTable.Rows)
			{
				// ItemArray returns a copy, so the changed array has to be assigned back for the
				// row to update.
				object[] items = dataRow.ItemArray;
				items[1] = 0;
				dataRow.ItemArray = items;
			}

			long id;
			DateTime sd = DateTime.MinValue, ed = DateTime.MinValue;
			ArrayList attendanceDetails;
			DataRow row;
			double duration;
			if(manager != null && Tag != null)
			{
				id = (long)this.Tag;
				getDefaultDates(ref sd, ref ed);

				this.attendanceChart.TitleTop.Text = "Employee Attendance " + sd.ToString("MMMM yyyy") + " to " + ed.ToString("MMMM yyyy");
				
				attendanceDetails = manager.getEmployeeAttendanceList(id, sd, ed);
				long reasonID;
				foreach(EmployeeAttendanceData attendance in attendanceDetails)
				{
					reasonID = attendance.getReasonID();
					for(int i=0; i<dataTable.Rows.Count; i++)
					{
						row = dataTable.Rows[i];
						// Reasons with no row in the table add to no slice.
						if(long.Parse(row.ItemArray[2].ToString()) == reasonID)
						{
							duration = double.Parse(row.ItemArray[1].ToString()) + attendance.getDurationDays();
							object[] items = row.ItemArray;
							items[1] = duration;
							row.ItemArray = items;
							break;
						}
					}
				}
			}

			this.attendanceChart.PieChart.ColumnIndex = -1;// call or datasource with the same column name in different tables wont return properly
			// Rebinding makes the chart pick up the new durations.
			this.attendanceChart.DataBind();
		}

		/// <summary>
		/// Adds up the days of the attendance in the range by category: slot 0 into absences, slot
		/// 1 into holidays; other categories are ignored. Both totals are zeroed first, even when
		/// nothing is found.
		/// </summary>
		private void countAttendance(long employeeID, DateTime startDate, DateTime endDate, ref double absences, ref double holidays)
		{
			ArrayList attendanceDetails = manager.getEmployeeAttendanceList(employeeID, startDate, endDate);
			absences = 0;
			holidays = 0;
			if(attendanceDetails != null)
			{
				foreach(EmployeeAttendanceData attendance in attendanceDetails)
				{
					if(attendance.getCategoryID() == categoryID[0])
					{
						absences += attendance.getDurationDays();
					}
					else if(attendance.getCategoryID() == categoryID[1])
					{
						holidays += attendance.getDurationDays();
					}
				}
			}
		}

		/// <summary>
		/// Fills the year-to-date row, the from-date row and the score box for the employee in Tag.
		/// </summary>
		private void showSummary()
		{
			long employeeID = (long)this.Tag;
			EmployeeData employee = employeeManager.getEmployee(employeeID);
			if(employee != null)
			{
				// The period starts at the holiday year containing today, or 1 January when there
				// is none, and never before the start date. For example, a year starting 1 April
				// and a start date of 10 June gives 10 June.
				DateTime startYear = new DateTime(DateTime.Today.Year, 1, 1);
				HolidayYearData year = yearManager.getHolidayYear(DateTime.Today);
				if(year != null)
				{
					startYear = year.getStartDate();
				}
				if(startYear.CompareTo(employee.getStartDate()) < 0)
				{
					startYear = employee.getStartDate();
				}

				DateTime leavingDate = leaverManager.getLeavingDate(employeeID);
				DateTime startDate = startYear;
				DateTime endDate = leavingDate;
				// The period ends at the leaving date if that is in the past, otherwise today.
				if(endDate.CompareTo(DateTime.Today) > 0 || leavingDate == DateTime.MinValue)
				{
					endDate = DateTime.Today;
				}

				double numberOfDays = workPatternManager.getNumberOfDays(employeeID, startDate, endDate);
				double absences = 0, holidays = 0;
				this.countAttendance(employeeID, startDate, endDate, ref absences, ref holidays);

				// Percent of working days absent to one decimal; for example, 3 absences over 60
				// days gives 5%. Zero working days shows 0.
				double percent = (numberOfDays > 0 ? Math.Round((absences / numberOfDays) * 100, 1) : 0);

				startAbsences.Text = absences.ToString();
				startPercent.Text = percent + "%";
				startHolidays.Text = holidays.ToString();
				startDays.Text = numberOfDays.ToString();

				this.showSummaryLastXDays(employeeID, employee.getStartDate(), leavingDate);
			
				bradfordFactor.Text = manager.getEmployeeBradfordFactor(employeeID).ToString();
			}
		}

		/// <summary>
		/// Fills the from-date row. A from date in the future leaves every value at 0. Otherwise
		/// the period is clamped to start no earlier than the start date and to end at today or an
		/// earlier leaving date.
		/// </summary>
		private void showSummaryLastXDays(long employeeID, DateTime empStartDate, DateTime empLeaveDate)
		{
			double numberOfDays = 0, absences = 0, holidays = 0;
			DateTime startDate = (DateTime)fromDate.Value;

			// Only show data if it is before today
			DateTime endDate;
			
			if(startDate <= DateTime.Today)
			{
				if(startDate.CompareTo(empStartDate) < 0)
				{
					startDate = empStartDate;
				}
				endDate = DateTime.Today;
				// MinValue means no leaving date, so it must not cut the period short.
				if(empLeaveDate.CompareTo(endDate) < 0 && empLeaveDate != DateTime.MinValue)
				{
					endDate = empLeaveDate;
				}

				numberOfDays = workPatternManager.getNumberOfDays(employeeID, startDate, endDate);
				this.countAttendance(employeeID, startDate, endDate, ref absences, ref holidays);
			}

			double percent = (numberOfDays > 0 ? Math.Round((absences / numberOfDays) * 100, 1) : 0);

			fromAbsences.Text = absences.ToString();
			fromPercent.Text = percent + "%";
			fromHolidays.Text = holidays.ToString();
			fromDays.Text = numberOfDays.ToString();
		}

		private void fromDate_ValueChanged(object sender, System.EventArgs e)
		{
			if(this.Tag != null)
			{
				long employeeID = (long)this.Tag;
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				EmployeeData employee = employeeManager.getEmployee(employeeID);
				if(employee != null)
				{
					DateTime empStartDate = employee.getStartDate();
					DateTime empLeaveDate = leaverManager.getLeavingDate(employeeID);
					// Here, as in showSummary, the clamp uses the employee's start date.
					this.showSummaryLastXDays(employeeID, empStartDate, empLeaveDate);
				}
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
		}

		/// <summary>
		/// Opens a help video named bradfordfactor.wmv in the help folder next to the executable,
		/// using the default program for that file type; failures are shown as warnings.
		/// </summary>
		private void bfButton_Click(object sender, System.EventArgs e)
		{
			string helpFile = Application.ExecutablePath.Substring(0, Application.ExecutablePath.LastIndexOf('\\') + 1);
			helpFile += "help\\bradfordfactor.wmv";

			if(System.IO.File.Exists(helpFile))
			{
				try
				{
					System.Diagnostics.Process p = new System.Diagnostics.Process();
					p.StartInfo.FileName = helpFile;
					p.Start();
				}
				catch(Exception exc)
				{
					MessageBox.Show(exc.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning); 
				}
			}
			else
			{
				MessageBox.Show("Failed to open " + helpFile + ".\n\nPlease make sure the file exists and you have permission to access it.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		#endregion

		/// <summary>
		/// Shows holiday taken and entitlement for the selected holiday year; with no year selected
		/// both show 0. It expects Tag to hold an employee id.
		/// </summary>
		private void holidayYears_ValueChanged(object sender, EventArgs e)
		{
			double holidayTaken = 0, holidayEntitlement = 0;
			if(this.holidayYearManager != null)
			{
				HolidayYearData year = this.holidayYears.getSelectedYear();
				if(year != null)
				{
					long employeeID = long.Parse(this.Tag.ToString());
					holidayTaken = holidayYearManager.getDaysHolidayTaken(employeeID, year.getStartDate(), year.getEndDate());
					holidayEntitlement = holidayYearManager.getHolidayEntitlement(employeeID, year.getStartDate());
				}
			}

			this.holidayTaken.Text = holidayTaken.ToString();
			this.holidayEntitlement.Text = holidayEntitlement.ToString();
		}

		#region Printing

		/// <summary>
		/// Copies a region of this control's on-screen pixels into a new bitmap of the given size;
		/// the caller owns the bitmap. Device contexts are released before the screen graphics are
		/// disposed.
		/// </summary>
		private void getBitmap(ref Bitmap b, Size s, Point location)
		{
			Graphics g1 = this.CreateGraphics();
			b = new Bitmap(s.Width, s.Height, g1);
			Graphics g2 = Graphics.FromImage(b);

			IntPtr dc1 = g1.GetHdc();
			IntPtr dc2 = g2.GetHdc();

			BitBlt(dc2, 0, 0, s.Width, s.Height, dc1, location.X, location.Y, 13369376);
		
			g1.ReleaseHdc(dc1);
			g2.ReleaseHdc(dc2);
			g1.Dispose();
		}

		private void print_Click(object sender, System.EventArgs e)
		{
			// Previous captures are freed before new ones replace them.
			this.disposeBitmaps();
			// The calendar is captured at its 6 by 2 months size, while the summary is captured at
			// the group box's own bounds.
			getBitmap(ref this.calendarBitmap, ultraMonthViewMulti.GetControlSize(6,2), ultraMonthViewMulti.Location);
			getBitmap(ref this.summaryBitmap, ultraGroupBox1.Size, ultraGroupBox1.Location);

			PrintDialog printDlg = new PrintDialog();
			printDlg.AllowPrintToFile = false;
			printDlg.Document = ultraPrintDocument;
			printDlg.PrinterSettings.Collate = true;
			// call print dlg
			if (printDlg.ShowDialog() == DialogResult.OK)
			{
				// The chosen printer settings are carried into the preview, which does the actual
				// rendering and printing.
				ultraPrintDocument.PrinterSettings = printDlg.PrinterSettings;
				ultraPrintPreviewDialog.WindowState = FormWindowState.Maximized;
				ultraPrintPreviewDialog.ShowDialog(this);
			}
		}

		/// <summary>
		/// Preview and printing each run the document from the start, so all paging state is reset
		/// here.
		/// </summary>
		private void ultraPrintDocument_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			for(int i=0; i<printedSections.Length; i++)
				printedSections[i] = false;
			this.calrinixPrinting.startRow = 0;
			this.pageCount = 0;			
		}

		private void disposeBitmaps()
		{
			if(this.calendarBitmap != null)
			{
				this.calendarBitmap.Dispose();
				this.calendarBitmap = null;
			}

			if(this.summaryBitmap != null)
			{
				this.summaryBitmap.Dispose();
				this.summaryBitmap = null;
			}
		}

		/// <summary>
		/// Prints the employee name and the visible date range on separate lines and returns the
		/// height used.
		/// </summary>
		private int printCriteria(Rectangle marginBounds, System.Drawing.Graphics g)
		{
			int totalHeight=0, lineHeight=0;
			System.Drawing.Font printFont = new Font("Tahoma", 14);
			string name = string.Empty;
			if(employeeManager != null && Tag != null)
			{
				EmployeeData employee = employeeManager.getEmployee((long)Tag);
				name = employeeManager.formatName(employee, NameFormat.SURNAME_FIRSTNAMES);
				lineHeight = this.calrinixPrinting.printLine(name, printFont, System.Drawing.Color.Black, marginBounds, g);
				marginBounds.Y += lineHeight;
				totalHeight += lineHeight;
			}

			DateTime startDate=DateTime.MinValue, endDate=DateTime.MinValue;
			this.getDefaultDates(ref startDate, ref endDate);
			name = "From " + startDate.ToShortDateString() + " To " + endDate.ToShortDateString();
			lineHeight = this.calrinixPrinting.printLine(name, printFont, System.Drawing.Color.Black, marginBounds, g);
			totalHeight += lineHeight;

			return totalHeight;
		}

		/// <summary>
		/// Lays out the printout. Page one always has the title, criteria and calendar image. Then
		/// the key grid follows, continuing over pages through the helper's startRow, then the pie
		/// chart and the summary image, each moved to a new page if it does not fit.
		/// </summary>
		private void ultraPrintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			this.pageCount ++;
			Rectangle bounds = e.MarginBounds;
			int height = 0;
			Font printFont = new Font("Microsoft Sans Serif", 8.25F);
			int labelSize = 16;

			// Just print the calendar etc on the 1st page - otherwise will always have the problem
			// of the grid spanning over pages :)
			if(this.pageCount == 1)
			{
				// Column positions are worked out once, on the first page, and reused for later
				// key pages.
				this.calrinixPrinting.getColumnPositions(keyGrid, bounds);
			
				height = this.calrinixPrinting.printTitle(bounds, e.Graphics, this.controlLabel.Text);
				height += 5;
				bounds.Y += height;
				bounds.Height -= height;

				height = this.printCriteria(bounds, e.Graphics);
				height += 10;
				bounds.Y += height;
				bounds.Height -= height;

				e.Graphics.FillRectangle(new SolidBrush(System.Drawing.Color.CornflowerBlue), bounds.X, bounds.Y, bounds.Width, labelSize);
				this.calrinixPrinting.printLine("Attendance Chart", printFont, System.Drawing.Color.AliceBlue, bounds, e.Graphics);
				height = labelSize + 10;
				bounds.Y += height;
				bounds.Height -= height;

				height = this.calrinixPrinting.printImage(this.calendarBitmap, bounds, e.Graphics, true);
				bounds.Y += height;
				bounds.Height -= height;
				printedSections[0]=true;
				// Always asks for a further page, though the chart block below may override this
				// when the chart fits.
				e.HasMorePages = true;
			}

			bounds.Y += 5;
			bounds.Height -= 5;

			// The key heading is drawn only on the first two pages and only until the key has been
			// fully printed.
			if(this.pageCount <= 2 && !printedSections[1])
			{
				e.Graphics.FillRectangle(new SolidBrush(System.Drawing.Color.CornflowerBlue), bounds.X, bounds.Y, bounds.Width, labelSize);
				this.calrinixPrinting.printLine("Colour Key", printFont, System.Drawing.Color.AliceBlue, bounds, e.Graphics);
				height = labelSize + 10;
				bounds.Y += height;
				bounds.Height -= height;
			}

			if(keyGrid.getRowCount() - this.calrinixPrinting.startRow > 0)
			{
				height = this.calrinixPrinting.printGridHeader(keyGrid, bounds, e.Graphics);
			}

			bounds.Y += height;
			bounds.Height -= height;
			// printGrid advances startRow, so rows left over carry to the next page.
			height = this.calrinixPrinting.printGrid(keyGrid, bounds, e.Graphics);

			if(keyGrid.getRowCount() - this.calrinixPrinting.startRow > 0)
			{
				e.HasMorePages = true;
				return;// stop as theres more data to print
			}

			printedSections[1]=true;

			if(this.pageCount <= 2 && !printedSections[2])
			{
				height += 10;
				bounds.Y += height;
				bounds.Height -= height;
				// The space needed is the heading plus the on-screen chart height; the chart is
				// printed only if it fits in what remains.
				height = labelSize + 10 + this.attendanceChart.Height;

				// Check there is room to print chart, otherwise move to next page
				if(height < bounds.Height)
				{
					e.Graphics.FillRectangle(new SolidBrush(System.Drawing.Color.CornflowerBlue), bounds.X, bounds.Y, bounds.Width, labelSize);
					this.calrinixPrinting.printLine("Attendance Summary Chart", printFont, System.Drawing.Color.AliceBlue, bounds, e.Graphics);
					height = labelSize + 10;
					bounds.Y += height;
					bounds.Height -= height;

					height = this.calrinixPrinting.printChart(this.attendanceChart, bounds, e.Graphics, false);
					// The helper returns -1 when the chart did not finish, which asks for another
					// page.
					e.HasMorePages = (height == -1);
				}
				else
				{
					e.HasMorePages = true;
					return;
				}
			}

			// The summary image follows only when nothing else is pending on this page; otherwise
			// it waits for a later page.
			if(!(e.HasMorePages) && this.summaryBitmap !=  null)
			{
				printedSections[2]=true;
				height += 10;
				bounds.Y += height;
				bounds.Height -= height;
				height = labelSize + 10 + this.summaryBitmap.Height;

				if(height < bounds.Height)
				{
					e.Graphics.FillRectangle(new SolidBrush(System.Drawing.Color.CornflowerBlue), bounds.X, bounds.Y, bounds.Width, labelSize);
					this.calrinixPrinting.printLine("Summary Information", printFont, System.Drawing.Color.AliceBlue, bounds, e.Graphics);
					height = labelSize + 10;
					bounds.Y += height;
					bounds.Height -= height;

					height = this.calrinixPrinting.printImage(this.summaryBitmap, bounds, e.Graphics, false);
					bounds.Y += height;
					bounds.Height -= height;
					printedSections[3]= true;
				}
				else
				{
					e.HasMorePages = true;
				}
			}
		}
		#endregion

		#region Attendance Chart Event Handlers

		/// <summary>
		/// Resetting first keeps only the slice under the mouse pulled out.
		/// </summary>
		private void attendanceChart_DataItemOver(object sender, Infragistics.UltraChart.Shared.Events.ChartDataEventArgs e)
		{
			// break the slice contaning the item we're over
			this.attendanceChart.PieChart.BreakSliceReset();
			this.attendanceChart.PieChart.BreakSlice(e.DataRow, true);
		}
		#endregion

		/// <summary>
		/// On a left double-click, the first entry's Tag type picks where to go. Attendance always
		/// opens; other records open only outside manager mode. Entries without a Tag, or tagged
		/// with an absence event, do nothing.
		/// </summary>
		private void ultraMonthViewMulti_MouseDown(object sender, MouseEventArgs e)
		{
			// navigate to attendance if the day has any attendance
			if(e.Button == MouseButtons.Left && e.Clicks == 2)
			{
				Infragistics.Win.UltraWinSchedule.Day d = ultraMonthViewMulti.GetDayFromPoint(e.X, e.Y);
				if(d != null && d.HasActivity && d.Holidays.Count > 0)
				{
					Infragistics.Win.UltraWinSchedule.Holiday h = d.Holidays[0];
					if(h.Tag != null)
					{
						EmployeeAttendanceData ead = h.Tag as EmployeeAttendanceData;
						if(ead != null)
						{
							this.onShowAttendance(new EmployeeAttendanceEventArgs(ead));
						}
						else if(!managerMode)
						{
							EmployeeData ed = h.Tag as EmployeeData;
							if(ed != null)
							{
								this.mainDetails_Click(this, e);
							}
							else
							{
								EmployeeNoteData end = h.Tag as EmployeeNoteData;
								if(end != null)
								{
									this.notes_Click(this, e);
								}
								else
								{
									EmployeeTrainingData etd = h.Tag as EmployeeTrainingData;
									if(etd != null)
									{
										this.onShowTraining(e);
									}
									else
									{
										EmployeeVehicleDetailsData evdd = h.Tag as EmployeeVehicleDetailsData;
										if(evdd != null)
										{
											this.onShowVehicleDetails(e);
										}
										else
										{
											EmployeeLeaverData eld = h.Tag as EmployeeLeaverData;
											if(eld != null)
											{
												this.onShowOtherDetails(e);
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// user cant change employee data
		/// </summary>
		public void setManagerMode()
		{
			// Blocks double-click navigation to non-attendance details and removes the help
			// button.
			managerMode = true;
			bfButton.Enabled = false;
			bfButton.Visible = false;
		}
	}
}
