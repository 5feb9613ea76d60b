/*
 * Builds an employee absence and holiday report: a date range and optional filters produce a
 * detail grid of attendance records, a pie chart of days per reason, and a reason summary grid and
 * chart. setConnectionManager must wire the data managers first, because the form's Load handler
 * uses them to fix the display mode and then to build grid columns and one chart row per matching
 * reason before the first showData call. showData clears every per-reason total, queries
 * attendance, filters and adds detail rows, and adds each record to the totals keyed by reason ID.
 * Criteria changes rerun it once detectChange is set, and the summary checkbox picks which grid
 * and chart are shown and printed.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Globalization;
using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Workflow;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinSchedule.CalendarCombo;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Shared.Events;
using CommonForms = ESafeManager.Forms;

namespace Calrinix.Forms.Reports
{
    /// <summary>
    /// Report form that adds absence criteria, two grids and two pie charts to the inherited report
    /// layout. Totals are rebuilt on every refresh, and printing follows whichever grid and chart
    /// are showing.
    /// </summary>
    public class ReportsEmployeeAbsenceHolidayForm : ReportsForm
    {
        /// <summary>
        /// Set only by setConnectionManager. While it is null, initialiseChart loads no reasons and
        /// showEmployeeSummary opens nothing.
        /// </summary>
        private AdoConnectionManager	     adoManager		             = null;
        private EmployeeManagerData          employeeManager            = new Data.EmployeeManagerData();
        private EmployeeJobManagerData       jobManager                 = new Data.EmployeeJobManagerData();
        private EmployeeAttendanceManagerData manager                    = new EmployeeAttendanceManagerData();
        /// <summary>
        /// Absence reasons loaded by initialiseChart. getReason searches it to turn a reason ID
        /// into its display name.
        /// </summary>
        private ArrayList                    absenceList                = new ArrayList();
        /// <summary>
        /// Option properties loaded by setConnectionManager. They supply each reason's holiday
        /// flag, planner colour and Bradford factor setting; when the list is null, every reason
        /// counts as unauthorised and not a holiday.
        /// </summary>
        private ArrayList                    reasonPropertyList         = null;
        /// <summary>
        /// Per-reason record counts for reasonChart: Reason, Employees and id columns, with one row
        /// per reason that passes the display mode filter.
        /// </summary>
        private DataTable                    reasonDataTable            = new DataTable("Reason Chart");
        /// <summary>
        /// Category ID that marks holidays, read in the Load handler. It chooses the holiday
        /// display mode and makes holiday records cost zero.
        /// </summary>
        private long                         holidayCategoryID          = 0;

        /*
         * Can be in one of 3 modes, Absence, Holiday or Both 
         * */
        private enum DisplayType
        {
            /// <summary>
            /// Compared with displayMode as an int. BOTH is 0, so the form shows both kinds unless
            /// the Load handler picks another mode.
            /// </summary>
            BOTH    = 0,
            ABSENCE = 1,
            HOLIDAY = 2
        }

        /// <summary>
        /// Holds a DisplayType value. It must be set before initialiseGrid and initialiseChart run,
        /// because they hide the Auth. column and filter reasons by it.
        /// </summary>
        private int                         displayMode                = 0;

        private Infragistics.Win.Misc.UltraLabel fromLabel;
        private Infragistics.Win.Misc.UltraLabel toLabel;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo startDate;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo endDate;
        private Infragistics.Win.Misc.UltraLabel criteriaLabel;
        private Calrinix.Forms.Controls.DropDownLists.DataAttendanceComboBox attendanceType;
        private Infragistics.Win.Misc.UltraLabel typeLabel;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor absentDay;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor absencesOnCheck;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor showAbsenceCost;
        private Infragistics.Win.Misc.UltraButton viewButton;
        private Calrinix.Forms.Controls.CalrinixUltraGrid reasonGrid;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor viewByReason;
        private Infragistics.Win.UltraWinChart.UltraChart reasonChart;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor includeLeavers;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Opens on the current calendar month. For a 30-day month, the range runs from day 1 to
        /// day 30.
        /// </summary>
        public ReportsEmployeeAbsenceHolidayForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            int year;
            int month;

            DateTime startDate;
            DateTime endDate;

            year  = DateTime.Today.Year;
            month = DateTime.Today.Month;
                
            startDate = new DateTime(year, month, 1);
            // DaysInMonth gives the last day of the month, so leap-year February ends on day 29.
            endDate   = new DateTime(year, month, DateTime.DaysInMonth(year, month));

            // Type ID 0 is stored as the preset category, which the Load handler then selects.
            initialiseReport(0, startDate, endDate);
        }

        /// <summary>
        /// Opens with a preset category and date range. The Load handler selects that category and
        /// hides the type picker.
        /// </summary>
        public ReportsEmployeeAbsenceHolidayForm(long   defaultTypeID, 
            DateTime defaultStartDate, 
            DateTime defaultEndDate)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            initialiseReport(defaultTypeID, defaultStartDate, defaultEndDate);
        }

        // Set up the values of the screen components 
        private void initialiseReport(long   defaultTypeID, 
            DateTime defaultStartDate, 
            DateTime defaultEndDate)
        {
            // The Load handler reads the category from Tag. Both constructors store a long here,
            // so Tag is never null when the form loads.
            attendanceType.Tag      = defaultTypeID;
            startDate.Value         = defaultStartDate;
            endDate.Value           = defaultEndDate;

            // Each DayOfWeek item carries the enum itself as its data value, which showData casts
            // back to DayOfWeek.
            this.absentDay.Items.Add(System.DayOfWeek.Monday);
            this.absentDay.Items.Add(System.DayOfWeek.Tuesday);
            this.absentDay.Items.Add(System.DayOfWeek.Wednesday);
            this.absentDay.Items.Add(System.DayOfWeek.Thursday);
            this.absentDay.Items.Add(System.DayOfWeek.Friday);
            this.absentDay.Items.Add(System.DayOfWeek.Saturday);
            this.absentDay.Items.Add(System.DayOfWeek.Sunday);
            // The data values 7 and 8 lie outside DayOfWeek's 0 to 6 range. showData's day filter
            // treats 7 as any day and 8 as Monday or Friday.
            this.absentDay.Items.Add(7, "All Days");
            this.absentDay.Items.Add(8, "Mondays or Fridays");
            // Index 0 selects Monday. The list stays disabled until the absences-on box is ticked.
            this.absentDay.SelectedIndex = 0;
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton _MonthCalendarAdv_DateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton _MonthCalendarAdv_DateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportsEmployeeAbsenceHolidayForm));
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.UltraChart.Resources.Appearance.PieChartAppearance pieChartAppearance1 = new Infragistics.UltraChart.Resources.Appearance.PieChartAppearance();
            this.fromLabel = new Infragistics.Win.Misc.UltraLabel();
            this.startDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.toLabel = new Infragistics.Win.Misc.UltraLabel();
            this.endDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.criteriaLabel = new Infragistics.Win.Misc.UltraLabel();
            this.attendanceType = new Calrinix.Forms.Controls.DropDownLists.DataAttendanceComboBox();
            this.typeLabel = new Infragistics.Win.Misc.UltraLabel();
            this.absencesOnCheck = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.absentDay = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.showAbsenceCost = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.viewButton = new Infragistics.Win.Misc.UltraButton();
            this.reasonGrid = new Calrinix.Forms.Controls.CalrinixUltraGrid();
            this.viewByReason = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.reasonChart = new Infragistics.Win.UltraWinChart.UltraChart();
            this.includeLeavers = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.chartDataTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.attendanceType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.absentDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reasonGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reasonChart)).BeginInit();
            this.SuspendLayout();
            // 
            // reportChart
            // 
            this.reportChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.PieChart;
            this.reportChart.Axis.X.Labels.Flip = false;
            this.reportChart.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.reportChart.Axis.X.Labels.ItemFormatString = "<ITEM_LABEL>";
            this.reportChart.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.reportChart.Axis.X.Labels.OrientationAngle = 0;
            this.reportChart.Axis.X.Labels.SeriesLabels.Flip = false;
            this.reportChart.Axis.X.Labels.SeriesLabels.FormatString = "";
            this.reportChart.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.reportChart.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.reportChart.Axis.X.Labels.SeriesLabels.OrientationAngle = 0;
            this.reportChart.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reportChart.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reportChart.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
            this.reportChart.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.reportChart.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reportChart.Axis.X.MajorGridLines.Thickness = 1;
            this.reportChart.Axis.X.MajorGridLines.Visible = true;
            this.reportChart.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
            this.reportChart.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.reportChart.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reportChart.Axis.X.MinorGridLines.Thickness = 1;
            this.reportChart.Axis.X.MinorGridLines.Visible = false;
            this.reportChart.Axis.X.ScrollScale.Height = 10;
            this.reportChart.Axis.X.ScrollScale.Visible = false;
            this.reportChart.Axis.X.ScrollScale.Width = 15;
            this.reportChart.Axis.X.TickmarkInterval = 0;
            this.reportChart.Axis.X.Visible = true;
            this.reportChart.Axis.X2.Labels.Flip = false;
            this.reportChart.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.reportChart.Axis.X2.Labels.ItemFormatString = "";
            this.reportChart.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.reportChart.Axis.X2.Labels.OrientationAngle = 0;
            this.reportChart.Axis.X2.Labels.SeriesLabels.Flip = false;
            this.reportChart.Axis.X2.Labels.SeriesLabels.FormatString = "";
            this.reportChart.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.reportChart.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.reportChart.Axis.X2.Labels.SeriesLabels.OrientationAngle = 0;
            this.reportChart.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reportChart.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reportChart.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.reportChart.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.reportChart.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reportChart.Axis.X2.MajorGridLines.Thickness = 1;
            this.reportChart.Axis.X2.MajorGridLines.Visible = true;
            this.reportChart.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.reportChart.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.reportChart.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reportChart.Axis.X2.MinorGridLines.Thickness = 1;
            this.reportChart.Axis.X2.MinorGridLines.Visible = false;
            this.reportChart.Axis.X2.ScrollScale.Height = 10;
            this.reportChart.Axis.X2.ScrollScale.Visible = false;
            this.reportChart.Axis.X2.ScrollScale.Width = 15;
            this.reportChart.Axis.X2.TickmarkInterval = 0;
            this.reportChart.Axis.X2.Visible = false;
            this.reportChart.Axis.Y.Labels.Flip = false;
            this.reportChart.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.reportChart.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:00.00>";
            this.reportChart.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.reportChart.Axis.Y.Labels.OrientationAngle = 0;
            this.reportChart.Axis.Y.Labels.SeriesLabels.Flip = false;
            this.reportChart.Axis.Y.Labels.SeriesLabels.FormatString = "";
            this.reportChart.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.reportChart.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.reportChart.Axis.Y.Labels.SeriesLabels.OrientationAngle = 0;
            this.reportChart.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reportChart.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reportChart.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
            this.reportChart.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.reportChart.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reportChart.Axis.Y.MajorGridLines.Thickness = 1;
            this.reportChart.Axis.Y.MajorGridLines.Visible = true;
            this.reportChart.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
            this.reportChart.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.reportChart.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reportChart.Axis.Y.MinorGridLines.Thickness = 1;
            this.reportChart.Axis.Y.MinorGridLines.Visible = false;
            this.reportChart.Axis.Y.ScrollScale.Height = 10;
            this.reportChart.Axis.Y.ScrollScale.Visible = false;
            this.reportChart.Axis.Y.ScrollScale.Width = 15;
            this.reportChart.Axis.Y.TickmarkInterval = 0;
            this.reportChart.Axis.Y.Visible = true;
            this.reportChart.Axis.Y2.Labels.Flip = false;
            this.reportChart.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.reportChart.Axis.Y2.Labels.ItemFormatString = "";
            this.reportChart.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.reportChart.Axis.Y2.Labels.OrientationAngle = 0;
            this.reportChart.Axis.Y2.Labels.SeriesLabels.Flip = false;
            this.reportChart.Axis.Y2.Labels.SeriesLabels.FormatString = "";
            this.reportChart.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.reportChart.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.reportChart.Axis.Y2.Labels.SeriesLabels.OrientationAngle = 0;
            this.reportChart.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reportChart.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reportChart.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.reportChart.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.reportChart.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reportChart.Axis.Y2.MajorGridLines.Thickness = 1;
            this.reportChart.Axis.Y2.MajorGridLines.Visible = true;
            this.reportChart.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.reportChart.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.reportChart.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reportChart.Axis.Y2.MinorGridLines.Thickness = 1;
            this.reportChart.Axis.Y2.MinorGridLines.Visible = false;
            this.reportChart.Axis.Y2.ScrollScale.Height = 10;
            this.reportChart.Axis.Y2.ScrollScale.Visible = false;
            this.reportChart.Axis.Y2.ScrollScale.Width = 15;
            this.reportChart.Axis.Y2.TickmarkInterval = 0;
            this.reportChart.Axis.Y2.Visible = false;
            this.reportChart.Axis.Z.Labels.Flip = false;
            this.reportChart.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.reportChart.Axis.Z.Labels.ItemFormatString = "";
            this.reportChart.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.reportChart.Axis.Z.Labels.OrientationAngle = 0;
            this.reportChart.Axis.Z.Labels.SeriesLabels.Flip = false;
            this.reportChart.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.reportChart.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.reportChart.Axis.Z.Labels.SeriesLabels.OrientationAngle = 0;
            this.reportChart.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reportChart.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reportChart.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
            this.reportChart.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.reportChart.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reportChart.Axis.Z.MajorGridLines.Thickness = 1;
            this.reportChart.Axis.Z.MajorGridLines.Visible = true;
            this.reportChart.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
            this.reportChart.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.reportChart.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reportChart.Axis.Z.MinorGridLines.Thickness = 1;
            this.reportChart.Axis.Z.MinorGridLines.Visible = false;
            this.reportChart.Axis.Z.ScrollScale.Height = 10;
            this.reportChart.Axis.Z.ScrollScale.Visible = false;
            this.reportChart.Axis.Z.ScrollScale.Width = 15;
            this.reportChart.Axis.Z.TickmarkInterval = 0;
            this.reportChart.Axis.Z.Visible = false;
            this.reportChart.Axis.Z2.Labels.Flip = false;
            this.reportChart.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.reportChart.Axis.Z2.Labels.ItemFormatString = "";
            this.reportChart.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.reportChart.Axis.Z2.Labels.OrientationAngle = 0;
            this.reportChart.Axis.Z2.Labels.SeriesLabels.Flip = false;
            this.reportChart.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.reportChart.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.reportChart.Axis.Z2.Labels.SeriesLabels.OrientationAngle = 0;
            this.reportChart.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reportChart.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reportChart.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.reportChart.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.reportChart.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reportChart.Axis.Z2.MajorGridLines.Thickness = 1;
            this.reportChart.Axis.Z2.MajorGridLines.Visible = true;
            this.reportChart.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.reportChart.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.reportChart.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reportChart.Axis.Z2.MinorGridLines.Thickness = 1;
            this.reportChart.Axis.Z2.MinorGridLines.Visible = false;
            this.reportChart.Axis.Z2.ScrollScale.Height = 10;
            this.reportChart.Axis.Z2.ScrollScale.Visible = false;
            this.reportChart.Axis.Z2.ScrollScale.Width = 15;
            this.reportChart.Axis.Z2.TickmarkInterval = 0;
            this.reportChart.Axis.Z2.Visible = false;
            this.reportChart.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomLinear;
            this.reportChart.Data.EmptyStyle.LineStyle.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.reportChart.Data.EmptyStyle.LineStyle.EndStyle = Infragistics.UltraChart.Shared.Styles.LineCapStyle.Flat;
            this.reportChart.Data.EmptyStyle.LineStyle.MidPointAnchors = false;
            this.reportChart.Data.EmptyStyle.LineStyle.StartStyle = Infragistics.UltraChart.Shared.Styles.LineCapStyle.Flat;
            this.reportChart.EmptyChartText = "";
            this.reportChart.ForeColor = System.Drawing.SystemColors.ControlText;
            this.reportChart.Legend.Visible = true;
            this.reportChart.Location = new System.Drawing.Point(8, 130);
            this.reportChart.Size = new System.Drawing.Size(677, 255);
            this.reportChart.TabIndex = 4;
            this.reportChart.TitleBottom.Visible = false;
            this.reportChart.Tooltips.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.reportChart.Tooltips.FormatString = "<SERIES_LABEL>: <DATA_VALUE:0.00> Days";
            this.reportChart.Tooltips.HighlightDataPoint = false;
            this.reportChart.Tooltips.UseControl = false;
            this.reportChart.DataItemOver += new Infragistics.UltraChart.Shared.Events.DataItemOverEventHandler(this.reportChart_DataItemOver);
            // 
            // dataGrid
            // 
            this.dataGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            appearance2.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            appearance2.BackColor2 = System.Drawing.Color.Yellow;
            appearance2.ForeColor = System.Drawing.Color.Black;
            this.dataGrid.DisplayLayout.Override.ActiveRowAppearance = appearance2;
            this.dataGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.dataGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dataGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.dataGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.dataGrid.DisplayLayout.Override.CardAreaAppearance = appearance4;
            this.dataGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.dataGrid.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
            appearance6.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(59)))), ((int)(((byte)(150)))));
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance6.FontData.BoldAsString = "True";
            appearance6.FontData.Name = "Arial";
            appearance6.FontData.SizeInPoints = 10F;
            appearance6.ForeColor = System.Drawing.Color.White;
            appearance6.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.dataGrid.DisplayLayout.Override.HeaderAppearance = appearance6;
            this.dataGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
            appearance8.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(59)))), ((int)(((byte)(150)))));
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.dataGrid.DisplayLayout.Override.RowSelectorAppearance = appearance8;
            this.dataGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(148)))));
            appearance10.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(149)))), ((int)(((byte)(21)))));
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.dataGrid.DisplayLayout.Override.SelectedRowAppearance = appearance10;
            this.dataGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dataGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dataGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.dataGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dataGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Deferred;
            this.dataGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.dataGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dataGrid.Location = new System.Drawing.Point(8, 413);
            this.dataGrid.Size = new System.Drawing.Size(677, 190);
            this.dataGrid.TabIndex = 14;
            this.dataGrid.DoubleClick += new System.EventHandler(this.dataGrid_DoubleClick);
            // 
            // ultraPrintPreviewDialog
            // 
            this.ultraPrintPreviewDialog.PreviewSettings.PageNumberDisplayStyle = Infragistics.Win.Printing.PageNumberDisplayStyle.Hide;
            // 
            // ultraPrintDocument
            // 
            this.ultraPrintDocument.Footer.TextCenter = "";
            this.ultraPrintDocument.Footer.TextLeft = "";
            this.ultraPrintDocument.Footer.TextRight = "";
            // 
            // summaryLabel
            // 
            this.summaryLabel.Location = new System.Drawing.Point(8, 110);
            this.summaryLabel.Size = new System.Drawing.Size(677, 16);
            this.summaryLabel.TabIndex = 12;
            // 
            // detailsLabel
            // 
            this.detailsLabel.Location = new System.Drawing.Point(8, 393);
            this.detailsLabel.Size = new System.Drawing.Size(677, 16);
            this.detailsLabel.TabIndex = 13;
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(610, 611);
            this.closeButton.TabIndex = 19;
            // 
            // printButton
            // 
            this.printButton.Location = new System.Drawing.Point(8, 611);
            this.printButton.TabIndex = 16;
            // 
            // exportButton
            // 
            this.exportButton.Location = new System.Drawing.Point(89, 611);
            this.exportButton.TabIndex = 17;
            // 
            // fromLabel
            // 
            this.fromLabel.Location = new System.Drawing.Point(8, 30);
            this.fromLabel.Name = "fromLabel";
            this.fromLabel.Size = new System.Drawing.Size(36, 16);
            this.fromLabel.TabIndex = 1;
            this.fromLabel.Text = "From:";
            // 
            // startDate
            // 
            this.startDate.AllowNull = false;
            this.startDate.BackColor = System.Drawing.SystemColors.Window;
            this.startDate.DateButtons.Add(_MonthCalendarAdv_DateButton1);
            this.startDate.Location = new System.Drawing.Point(46, 28);
            this.startDate.Name = "startDate";
            this.startDate.NonAutoSizeHeight = 23;
            this.startDate.Size = new System.Drawing.Size(88, 21);
            this.startDate.TabIndex = 2;
            this.startDate.ValueChanged += new System.EventHandler(this.startDate_ValueChanged);
            // 
            // toLabel
            // 
            this.toLabel.Location = new System.Drawing.Point(8, 56);
            this.toLabel.Name = "toLabel";
            this.toLabel.Size = new System.Drawing.Size(27, 16);
            this.toLabel.TabIndex = 3;
            this.toLabel.Text = "To:";
            // 
            // endDate
            // 
            this.endDate.AllowNull = false;
            this.endDate.BackColor = System.Drawing.SystemColors.Window;
            this.endDate.DateButtons.Add(_MonthCalendarAdv_DateButton2);
            this.endDate.Location = new System.Drawing.Point(46, 54);
            this.endDate.Name = "endDate";
            this.endDate.NonAutoSizeHeight = 23;
            this.endDate.Size = new System.Drawing.Size(88, 21);
            this.endDate.TabIndex = 4;
            this.endDate.ValueChanged += new System.EventHandler(this.endDate_ValueChanged);
            // 
            // criteriaLabel
            // 
            appearance12.BackColor = System.Drawing.Color.CornflowerBlue;
            appearance12.ForeColor = System.Drawing.Color.AliceBlue;
            this.criteriaLabel.Appearance = appearance12;
            this.criteriaLabel.Location = new System.Drawing.Point(8, 8);
            this.criteriaLabel.Name = "criteriaLabel";
            this.criteriaLabel.Size = new System.Drawing.Size(677, 16);
            this.criteriaLabel.TabIndex = 0;
            this.criteriaLabel.Text = "Criteria";
            // 
            // attendanceType
            // 
            this.attendanceType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.attendanceType.Location = new System.Drawing.Point(186, 28);
            this.attendanceType.Name = "attendanceType";
            this.attendanceType.Size = new System.Drawing.Size(112, 21);
            this.attendanceType.TabIndex = 7;
            this.attendanceType.ValueChanged += new System.EventHandler(this.attendanceType_ValueChanged);
            // 
            // typeLabel
            // 
            this.typeLabel.Location = new System.Drawing.Point(147, 30);
            this.typeLabel.Name = "typeLabel";
            this.typeLabel.Size = new System.Drawing.Size(36, 16);
            this.typeLabel.TabIndex = 6;
            this.typeLabel.Text = "Type:";
            // 
            // absencesOnCheck
            // 
            this.absencesOnCheck.Location = new System.Drawing.Point(304, 80);
            this.absencesOnCheck.Name = "absencesOnCheck";
            this.absencesOnCheck.Size = new System.Drawing.Size(188, 20);
            this.absencesOnCheck.TabIndex = 10;
            this.absencesOnCheck.Text = "Show Absences On These Days:";
            this.absencesOnCheck.CheckedChanged += new System.EventHandler(this.showAbsenceCheck_CheckedChanged);
            // 
            // absentDay
            // 
            this.absentDay.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.absentDay.Enabled = false;
            this.absentDay.Location = new System.Drawing.Point(492, 80);
            this.absentDay.Name = "absentDay";
            this.absentDay.Size = new System.Drawing.Size(193, 21);
            this.absentDay.TabIndex = 11;
            this.absentDay.ValueChanged += new System.EventHandler(this.absentDay_ValueChanged);
            // 
            // showAbsenceCost
            // 
            this.showAbsenceCost.Location = new System.Drawing.Point(304, 54);
            this.showAbsenceCost.Name = "showAbsenceCost";
            this.showAbsenceCost.Size = new System.Drawing.Size(150, 20);
            this.showAbsenceCost.TabIndex = 9;
            this.showAbsenceCost.Text = "Show Absence Cost";
            this.showAbsenceCost.CheckedChanged += new System.EventHandler(this.showAbsenceCost_CheckedChanged);
            // 
            // viewButton
            // 
            this.viewButton.Location = new System.Drawing.Point(310, 611);
            this.viewButton.Name = "viewButton";
            this.viewButton.Size = new System.Drawing.Size(75, 23);
            this.viewButton.TabIndex = 18;
            this.viewButton.Text = "View";
            this.viewButton.Click += new System.EventHandler(this.viewButton_Click);
            // 
            // reasonGrid
            // 
            this.reasonGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            appearance14.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            appearance14.BackColor2 = System.Drawing.Color.Yellow;
            appearance14.ForeColor = System.Drawing.Color.Black;
            this.reasonGrid.DisplayLayout.Override.ActiveRowAppearance = appearance14;
            this.reasonGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.reasonGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.reasonGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.reasonGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            appearance15.BackColor = System.Drawing.Color.Transparent;
            this.reasonGrid.DisplayLayout.Override.CardAreaAppearance = appearance15;
            this.reasonGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.reasonGrid.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            appearance17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
            appearance17.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(59)))), ((int)(((byte)(150)))));
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance17.FontData.BoldAsString = "True";
            appearance17.FontData.Name = "Arial";
            appearance17.FontData.SizeInPoints = 10F;
            appearance17.ForeColor = System.Drawing.Color.White;
            appearance17.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.reasonGrid.DisplayLayout.Override.HeaderAppearance = appearance17;
            this.reasonGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
            appearance19.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(59)))), ((int)(((byte)(150)))));
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.reasonGrid.DisplayLayout.Override.RowSelectorAppearance = appearance19;
            this.reasonGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(148)))));
            appearance21.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(149)))), ((int)(((byte)(21)))));
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.reasonGrid.DisplayLayout.Override.SelectedRowAppearance = appearance21;
            this.reasonGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.reasonGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.reasonGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.reasonGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.reasonGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Deferred;
            this.reasonGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.reasonGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.reasonGrid.Enabled = false;
            this.reasonGrid.Location = new System.Drawing.Point(8, 413);
            this.reasonGrid.Name = "reasonGrid";
            this.reasonGrid.Size = new System.Drawing.Size(677, 190);
            this.reasonGrid.TabIndex = 15;
            this.reasonGrid.Visible = false;
            // 
            // viewByReason
            // 
            this.viewByReason.Location = new System.Drawing.Point(304, 27);
            this.viewByReason.Name = "viewByReason";
            this.viewByReason.Size = new System.Drawing.Size(150, 20);
            this.viewByReason.TabIndex = 8;
            this.viewByReason.Text = "View Reason Summary";
            this.viewByReason.CheckedChanged += new System.EventHandler(this.viewByReason_CheckedChanged);
            // 
            // reasonChart
            // 
            this.reasonChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.PieChart;
            this.reasonChart.Axis.X.Labels.Flip = false;
            this.reasonChart.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.reasonChart.Axis.X.Labels.ItemFormatString = "<ITEM_LABEL>";
            this.reasonChart.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.reasonChart.Axis.X.Labels.OrientationAngle = 0;
            this.reasonChart.Axis.X.Labels.SeriesLabels.Flip = false;
            this.reasonChart.Axis.X.Labels.SeriesLabels.FormatString = "";
            this.reasonChart.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.reasonChart.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.reasonChart.Axis.X.Labels.SeriesLabels.OrientationAngle = 0;
            this.reasonChart.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reasonChart.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reasonChart.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
            this.reasonChart.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.reasonChart.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reasonChart.Axis.X.MajorGridLines.Thickness = 1;
            this.reasonChart.Axis.X.MajorGridLines.Visible = true;
            this.reasonChart.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
            this.reasonChart.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.reasonChart.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reasonChart.Axis.X.MinorGridLines.Thickness = 1;
            this.reasonChart.Axis.X.MinorGridLines.Visible = false;
            this.reasonChart.Axis.X.ScrollScale.Height = 10;
            this.reasonChart.Axis.X.ScrollScale.Visible = false;
            this.reasonChart.Axis.X.ScrollScale.Width = 15;
            this.reasonChart.Axis.X.TickmarkInterval = 0;
            this.reasonChart.Axis.X.Visible = true;
            this.reasonChart.Axis.X2.Labels.Flip = false;
            this.reasonChart.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.reasonChart.Axis.X2.Labels.ItemFormatString = "";
            this.reasonChart.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.reasonChart.Axis.X2.Labels.OrientationAngle = 0;
            this.reasonChart.Axis.X2.Labels.SeriesLabels.Flip = false;
            this.reasonChart.Axis.X2.Labels.SeriesLabels.FormatString = "";
            this.reasonChart.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.reasonChart.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.reasonChart.Axis.X2.Labels.SeriesLabels.OrientationAngle = 0;
            this.reasonChart.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reasonChart.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reasonChart.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.reasonChart.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.reasonChart.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reasonChart.Axis.X2.MajorGridLines.Thickness = 1;
            this.reasonChart.Axis.X2.MajorGridLines.Visible = true;
            this.reasonChart.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.reasonChart.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.reasonChart.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reasonChart.Axis.X2.MinorGridLines.Thickness = 1;
            this.reasonChart.Axis.X2.MinorGridLines.Visible = false;
            this.reasonChart.Axis.X2.ScrollScale.Height = 10;
            this.reasonChart.Axis.X2.ScrollScale.Visible = false;
            this.reasonChart.Axis.X2.ScrollScale.Width = 15;
            this.reasonChart.Axis.X2.TickmarkInterval = 0;
            this.reasonChart.Axis.X2.Visible = false;
            this.reasonChart.Axis.Y.Labels.Flip = false;
            this.reasonChart.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.reasonChart.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:00.00>";
            this.reasonChart.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.reasonChart.Axis.Y.Labels.OrientationAngle = 0;
            this.reasonChart.Axis.Y.Labels.SeriesLabels.Flip = false;
            this.reasonChart.Axis.Y.Labels.SeriesLabels.FormatString = "";
            this.reasonChart.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.reasonChart.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.reasonChart.Axis.Y.Labels.SeriesLabels.OrientationAngle = 0;
            this.reasonChart.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reasonChart.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reasonChart.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
            this.reasonChart.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.reasonChart.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reasonChart.Axis.Y.MajorGridLines.Thickness = 1;
            this.reasonChart.Axis.Y.MajorGridLines.Visible = true;
            this.reasonChart.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
            this.reasonChart.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.reasonChart.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reasonChart.Axis.Y.MinorGridLines.Thickness = 1;
            this.reasonChart.Axis.Y.MinorGridLines.Visible = false;
            this.reasonChart.Axis.Y.ScrollScale.Height = 10;
            this.reasonChart.Axis.Y.ScrollScale.Visible = false;
            this.reasonChart.Axis.Y.ScrollScale.Width = 15;
            this.reasonChart.Axis.Y.TickmarkInterval = 0;
            this.reasonChart.Axis.Y.Visible = true;
            this.reasonChart.Axis.Y2.Labels.Flip = false;
            this.reasonChart.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.reasonChart.Axis.Y2.Labels.ItemFormatString = "";
            this.reasonChart.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.reasonChart.Axis.Y2.Labels.OrientationAngle = 0;
            this.reasonChart.Axis.Y2.Labels.SeriesLabels.Flip = false;
            this.reasonChart.Axis.Y2.Labels.SeriesLabels.FormatString = "";
            this.reasonChart.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.reasonChart.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.reasonChart.Axis.Y2.Labels.SeriesLabels.OrientationAngle = 0;
            this.reasonChart.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reasonChart.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reasonChart.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.reasonChart.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.reasonChart.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reasonChart.Axis.Y2.MajorGridLines.Thickness = 1;
            this.reasonChart.Axis.Y2.MajorGridLines.Visible = true;
            this.reasonChart.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.reasonChart.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.reasonChart.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reasonChart.Axis.Y2.MinorGridLines.Thickness = 1;
            this.reasonChart.Axis.Y2.MinorGridLines.Visible = false;
            this.reasonChart.Axis.Y2.ScrollScale.Height = 10;
            this.reasonChart.Axis.Y2.ScrollScale.Visible = false;
            this.reasonChart.Axis.Y2.ScrollScale.Width = 15;
            this.reasonChart.Axis.Y2.TickmarkInterval = 0;
            this.reasonChart.Axis.Y2.Visible = false;
            this.reasonChart.Axis.Z.Labels.Flip = false;
            this.reasonChart.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.reasonChart.Axis.Z.Labels.ItemFormatString = "";
            this.reasonChart.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.reasonChart.Axis.Z.Labels.OrientationAngle = 0;
            this.reasonChart.Axis.Z.Labels.SeriesLabels.Flip = false;
            this.reasonChart.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.reasonChart.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.reasonChart.Axis.Z.Labels.SeriesLabels.OrientationAngle = 0;
            this.reasonChart.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reasonChart.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reasonChart.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
            this.reasonChart.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.reasonChart.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reasonChart.Axis.Z.MajorGridLines.Thickness = 1;
            this.reasonChart.Axis.Z.MajorGridLines.Visible = true;
            this.reasonChart.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
            this.reasonChart.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.reasonChart.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reasonChart.Axis.Z.MinorGridLines.Thickness = 1;
            this.reasonChart.Axis.Z.MinorGridLines.Visible = false;
            this.reasonChart.Axis.Z.ScrollScale.Height = 10;
            this.reasonChart.Axis.Z.ScrollScale.Visible = false;
            this.reasonChart.Axis.Z.ScrollScale.Width = 15;
            this.reasonChart.Axis.Z.TickmarkInterval = 0;
            this.reasonChart.Axis.Z.Visible = false;
            this.reasonChart.Axis.Z2.Labels.Flip = false;
            this.reasonChart.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.reasonChart.Axis.Z2.Labels.ItemFormatString = "";
            this.reasonChart.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.reasonChart.Axis.Z2.Labels.OrientationAngle = 0;
            this.reasonChart.Axis.Z2.Labels.SeriesLabels.Flip = false;
            this.reasonChart.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.reasonChart.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.reasonChart.Axis.Z2.Labels.SeriesLabels.OrientationAngle = 0;
            this.reasonChart.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reasonChart.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reasonChart.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.reasonChart.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.reasonChart.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reasonChart.Axis.Z2.MajorGridLines.Thickness = 1;
            this.reasonChart.Axis.Z2.MajorGridLines.Visible = true;
            this.reasonChart.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.reasonChart.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.reasonChart.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reasonChart.Axis.Z2.MinorGridLines.Thickness = 1;
            this.reasonChart.Axis.Z2.MinorGridLines.Visible = false;
            this.reasonChart.Axis.Z2.ScrollScale.Height = 10;
            this.reasonChart.Axis.Z2.ScrollScale.Visible = false;
            this.reasonChart.Axis.Z2.ScrollScale.Width = 15;
            this.reasonChart.Axis.Z2.TickmarkInterval = 0;
            this.reasonChart.Axis.Z2.Visible = false;
            this.reasonChart.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomLinear;
            this.reasonChart.Data.EmptyStyle.LineStyle.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.reasonChart.Data.EmptyStyle.LineStyle.EndStyle = Infragistics.UltraChart.Shared.Styles.LineCapStyle.Flat;
            this.reasonChart.Data.EmptyStyle.LineStyle.MidPointAnchors = false;
            this.reasonChart.Data.EmptyStyle.LineStyle.StartStyle = Infragistics.UltraChart.Shared.Styles.LineCapStyle.Flat;
            this.reasonChart.Enabled = false;
            this.reasonChart.Legend.Visible = true;
            this.reasonChart.Location = new System.Drawing.Point(8, 130);
            this.reasonChart.Name = "reasonChart";
            pieChartAppearance1.ColumnIndex = 0;
            pieChartAppearance1.RadiusFactor = 80;
            this.reasonChart.PieChart = pieChartAppearance1;
            this.reasonChart.Size = new System.Drawing.Size(677, 255);
            this.reasonChart.TabIndex = 19;
            this.reasonChart.Tooltips.FormatString = "<SERIES_LABEL>: <DATA_VALUE:0.##> Employees";
            this.reasonChart.Tooltips.HighlightDataPoint = false;
            this.reasonChart.Tooltips.UseControl = false;
            this.reasonChart.Visible = false;
            // 
            // includeLeavers
            // 
            this.includeLeavers.Location = new System.Drawing.Point(46, 80);
            this.includeLeavers.Name = "includeLeavers";
            this.includeLeavers.Size = new System.Drawing.Size(186, 20);
            this.includeLeavers.TabIndex = 5;
            this.includeLeavers.Text = "Include employees who have left";
            this.includeLeavers.CheckedChanged += new System.EventHandler(this.includeLeavers_CheckedChanged);
            // 
            // ReportsEmployeeAbsenceHolidayForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(694, 642);
            this.Controls.Add(this.includeLeavers);
            this.Controls.Add(this.reasonChart);
            this.Controls.Add(this.viewByReason);
            this.Controls.Add(this.reasonGrid);
            this.Controls.Add(this.viewButton);
            this.Controls.Add(this.showAbsenceCost);
            this.Controls.Add(this.absentDay);
            this.Controls.Add(this.absencesOnCheck);
            this.Controls.Add(this.typeLabel);
            this.Controls.Add(this.attendanceType);
            this.Controls.Add(this.criteriaLabel);
            this.Controls.Add(this.fromLabel);
            this.Controls.Add(this.startDate);
            this.Controls.Add(this.toLabel);
            this.Controls.Add(this.endDate);
            this.Name = "ReportsEmployeeAbsenceHolidayForm";
            this.Text = "Employee Absence Report";
            this.Load += new System.EventHandler(this.ReportsAbsenceSummaryForm_Load);
            this.Controls.SetChildIndex(this.exportButton, 0);
            this.Controls.SetChildIndex(this.endDate, 0);
            this.Controls.SetChildIndex(this.toLabel, 0);
            this.Controls.SetChildIndex(this.startDate, 0);
            this.Controls.SetChildIndex(this.fromLabel, 0);
            this.Controls.SetChildIndex(this.printButton, 0);
            this.Controls.SetChildIndex(this.closeButton, 0);
            this.Controls.SetChildIndex(this.reportChart, 0);
            this.Controls.SetChildIndex(this.dataGrid, 0);
            this.Controls.SetChildIndex(this.summaryLabel, 0);
            this.Controls.SetChildIndex(this.detailsLabel, 0);
            this.Controls.SetChildIndex(this.criteriaLabel, 0);
            this.Controls.SetChildIndex(this.attendanceType, 0);
            this.Controls.SetChildIndex(this.typeLabel, 0);
            this.Controls.SetChildIndex(this.absencesOnCheck, 0);
            this.Controls.SetChildIndex(this.absentDay, 0);
            this.Controls.SetChildIndex(this.showAbsenceCost, 0);
            this.Controls.SetChildIndex(this.viewButton, 0);
            this.Controls.SetChildIndex(this.reasonGrid, 0);
            this.Controls.SetChildIndex(this.viewByReason, 0);
            this.Controls.SetChildIndex(this.reasonChart, 0);
            this.Controls.SetChildIndex(this.includeLeavers, 0);
            ((System.ComponentModel.ISupportInitialize)(this.chartDataTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.attendanceType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.absentDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reasonGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reasonChart)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Wires the employee, job and attendance managers to the connection and loads the reason
        /// properties. It also fills the type list and shows its first entry as "(All)". A null
        /// connection only clears adoManager, so the rest of the form then has no data.
        /// </summary>
        public override void setConnectionManager(AdoConnectionManager ado)
        {
            this.adoManager = ado;

            if (ado != null)
            {
                employeeManager.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());
                jobManager.setEmployeeJobManagerAdo(ado.getEmployeeJobManagerAdo());
                manager.setEmployeeAttendanceManagerAdo(ado.getEmployeeAttendanceManagerAdo());

                OptionManagerData           optionManager         = new OptionManagerData();
                optionManager.setOptionManagerAdo(ado.getOptionManagerAdo());

                OptionPropertiesManagerData optionPropertyManager = new OptionPropertiesManagerData();
                optionPropertyManager.setOptionPropertiesManagerAdo(ado.getOptionPropertiesManagerAdo());

                // Fetched once here. getAuthorised, getOptionProperties and the chart colours in
                // initialiseChart all read this list later.
                reasonPropertyList = optionPropertyManager.getOptionPropertiesList();
                setCompanyName(ado.getCompanyManagerAdo());

                this.attendanceType.setOptionManager(optionManager);
                this.attendanceType.getOptions(false, true);
                // The first item is relabelled "(All)". showData treats SelectedIndex 0 as no type
                // filter when it builds the report title.
                this.attendanceType.setItemText(0, "(All)");
                this.attendanceType.setSelectedItem(0);
            }
        }

        /// <summary>
        /// Inserts an orange banner at the summary label's position and makes room for it. With a
        /// 16-pixel summary label, the adjustment is 16 + 4 + 5 = 25: the form grows by 25, moves
        /// up by 12 (integer half), and every control from the summary label down shifts 25 lower.
        /// </summary>
        private void ShowSalesMessage(string message)
        {
            int messageHeight = 4;

            int adjustment = summaryLabel.Height + messageHeight + 5;

            this.Height += adjustment;
            this.Top -= (adjustment / 2);

            System.Windows.Forms.Label	posterMessage = new System.Windows.Forms.Label();

            posterMessage.Name          = "SalesMessage";

            posterMessage.Font		    = new Font(this.Font, FontStyle.Bold);
            posterMessage.Size		    = new Size(summaryLabel.Size.Width, summaryLabel.Size.Height + messageHeight);
            posterMessage.Location	    = summaryLabel.Location;

            posterMessage.Text		    = message;
            posterMessage.BackColor	    = Color.Orange;
            posterMessage.BorderStyle   = BorderStyle.FixedSingle;
            posterMessage.TextAlign     = ContentAlignment.MiddleCenter;

            // The banner takes the summary label's old position before the label and the controls
            // below it move down, so the two do not overlap.
            this.Controls.Add(posterMessage);

            summaryLabel.Top      += adjustment;
            reasonChart.Top       += adjustment;
            reportChart.Top       += adjustment;
            detailsLabel.Top      += adjustment;
            reasonGrid.Top        += adjustment;
            dataGrid.Top          += adjustment;
            printButton.Top       += adjustment;
            exportButton.Top      += adjustment;
            viewButton.Top        += adjustment;
            closeButton.Top       += adjustment;
        }

        /// <summary>
        /// Setup order matters here. The holiday category and display mode are set first, then the
        /// grid and charts are built, the view is synced to the summary checkbox, change detection
        /// is switched on, and the first report is drawn.
        /// </summary>
        private void ReportsAbsenceSummaryForm_Load(object sender, System.EventArgs e)
        {
            holidayCategoryID = manager.getHolidayCategoryID();

            try
            {
                if (attendanceType.Tag != null)
                {
                    // If parsing throws, the catch only traces the message, so displayMode stays
                    // at BOTH and the type picker stays visible.
                    long selectedCategory = long.Parse(attendanceType.Tag.ToString());

                    attendanceType.setSelectedItem(selectedCategory);

                    attendanceType.Enabled = false;
                    attendanceType.Visible = false;
                    typeLabel.Enabled = false;
                    typeLabel.Visible = false;

                    // A holiday preset hides the cost and day-of-week options, because holiday
                    // rows always cost zero and those options concern absences. Any other preset,
                    // including 0, uses absence mode.
                    if (selectedCategory == holidayCategoryID)
                    {
                        displayMode = (int)DisplayType.HOLIDAY;

                        showAbsenceCost.Enabled = false;
                        showAbsenceCost.Visible = false;
                        absencesOnCheck.Enabled = false;
                        absencesOnCheck.Visible = false;
                        absentDay.Enabled       = false;
                        absentDay.Visible       = false;
                    }
                    else
                    {
                        displayMode = (int)DisplayType.ABSENCE;
                    }
                }
            }
            catch (System.Exception ex1)
            {
                System.Diagnostics.Trace.WriteLine(ex1.Message);
            }

            initialiseGrid();
            initialiseChart();

            // Called directly so the visible grid and chart, and the printer's column types, match
            // the summary checkbox before any data is drawn.
            viewByReason_CheckedChanged(this, new System.EventArgs());
 
            // The criteria handlers call showData only after this flag is set. Value changes made
            // during construction therefore do not query before the grids and tables exist.
            detectChange = true;

            showData();

        }

        /// <summary>
        /// Defines the columns of both grids, their number formats and their sum footers. The
        /// column order must match the item arrays built in showData (7 values) and initialiseChart
        /// (4 values).
        /// </summary>
        private void initialiseGrid()
        {
            Type type        = typeof(System.String);
            Type dateType    = typeof(System.DateTime);
            Type typeChecked = typeof(System.Boolean);
            Type typeFloat   = typeof(System.Double);
            Type typeCost    = typeof(System.Decimal);

            dataGrid.addColumn("Employee", type.ToString());
            dataGrid.addColumn("Start Date", dateType.ToString());
            dataGrid.addColumn("End Date", dateType.ToString());
            dataGrid.addColumn("Reason", type.ToString());
            dataGrid.addColumn("Auth.", typeChecked.ToString());
            dataGrid.addColumn("Total Days", typeFloat.ToString());
            dataGrid.addColumn("Cost", typeCost.ToString());
            dataGrid.DataBind();

            UltraGridColumn column = dataGrid.DisplayLayout.Bands[0].Columns["Total Days"];
            column.Format = "0.00";
            column.CellAppearance.TextHAlign = HAlign.Right;

            // Adds a sum footer for Total Days. For rows of 1.5 and 0.5, the footer shows 2.00.
            SummarySettings summary = dataGrid.DisplayLayout.Bands[0].Summaries.Add("sumDays", SummaryType.Sum, column);
            summary.DisplayFormat = "{0:####0.00}";
            summary.Appearance.TextHAlign = HAlign.Right;

            column = dataGrid.DisplayLayout.Bands[0].Columns["Cost"];
            column.Format = "c";
            column.CellAppearance.TextHAlign = HAlign.Center;
            column.Hidden = true;

            // The cost footer pattern puts the current culture's currency symbol in front of the
            // digits. With "$", the pattern is {0:$####0.00}.
            SummarySettings summaryCost =   dataGrid.DisplayLayout.Bands[0].Summaries.Add("totalCost", SummaryType.Sum, column);
            summaryCost.DisplayFormat = "{0:" + CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol + "####0.00}";
            summaryCost.Appearance.TextHAlign = HAlign.Center;

            column = dataGrid.DisplayLayout.Bands[0].Columns["Auth."];
            // In holiday mode every record counts as authorised, so the Auth. column is hidden.
            column.Hidden = displayMode == (int)DisplayType.HOLIDAY;
            dataGrid.DisplayLayout.Bands[0].SummaryFooterCaption = "Totals";

            UltraGridBand band = dataGrid.DisplayLayout.Bands[0];
            double gridWidth = dataGrid.Width;
            // Widths are fractions of the grid width, and the +0.5 rounds them to the nearest
            // pixel. At 677 pixels, Employee gets a minimum of 169, the two date columns a maximum
            // of 95, and Auth. and Total Days a maximum of 108.
            band.Columns[0].MinWidth = (int)(gridWidth * 0.25 + 0.5);
            band.Columns[1].MaxWidth = (int)(gridWidth * 0.14 + 0.5);
            band.Columns[2].MaxWidth = band.Columns[1].MaxWidth;
            band.Columns[4].MaxWidth = (int)(gridWidth * 0.16 + 0.5);
            band.Columns[5].MaxWidth = (int)(gridWidth * 0.16 + 0.5);

            dataGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);

            // One row per reason is added later in initialiseChart. Employees and Total Days are
            // zeroed and then refilled by each showData call.
            reasonGrid.addColumn("Reason", type.ToString());
            reasonGrid.addColumn("Auth.", typeChecked.ToString());
            reasonGrid.addColumn("Employees", "System.Int32");
            reasonGrid.addColumn("Total Days", typeFloat.ToString());
            reasonGrid.DataBind();

            column = reasonGrid.DisplayLayout.Bands[0].Columns["Employees"];
            column.CellAppearance.TextHAlign = HAlign.Right;

            SummarySettings sumEmployees = reasonGrid.DisplayLayout.Bands[0].Summaries.Add("sumEmployees", SummaryType.Sum, column);
            // The pattern has no zero placeholder, so a total of 0 prints as an empty footer.
            sumEmployees.DisplayFormat = "{0:#####}";
            sumEmployees.Appearance.TextHAlign = HAlign.Right;

            column = reasonGrid.DisplayLayout.Bands[0].Columns["Total Days"];
            column.Format = "0.00";
            column.CellAppearance.TextHAlign = HAlign.Right;

            summary = reasonGrid.DisplayLayout.Bands[0].Summaries.Add("sumDays", SummaryType.Sum, column);
            summary.DisplayFormat = "{0:####0.00}";
            summary.Appearance.TextHAlign = HAlign.Right;

            reasonGrid.DisplayLayout.Bands[0].SummaryFooterCaption = "Totals";

            reasonGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);
        }

        /// <summary>
        /// Creates one zero-valued entry per reason in three places: the chart table, the reason
        /// table and the reason grid. showData and updateReasonData later find those entries by
        /// reason ID.
        /// </summary>
        private void initialiseChart()
        {
            this.Cursor = Cursors.WaitCursor;

            chartDataTable.Columns.Add("Reason", typeof(System.String));
            chartDataTable.Columns.Add("Duration", typeof(System.Double));
            chartDataTable.Columns.Add("id", typeof(System.Int64));

            reasonDataTable.Columns.Add("Reason", typeof(System.String));
            reasonDataTable.Columns.Add("Employees", typeof(System.Int32));
            reasonDataTable.Columns.Add("id", typeof(System.Int64));
            
            if (adoManager != null)
            {
                OptionManagerData optionManager = new OptionManagerData();
                optionManager.setOptionManagerAdo(adoManager.getOptionManagerAdo());

                // Only absence-reason options are loaded. absenceList keeps them for getReason.
                absenceList = optionManager.getOptionList(DataOptionType.ABSENCE_REASON, true);

                if (absenceList != null)
                {
                    object[] chartItemArray  = new object[3];
                    object[] gridItemArray   = new object[4];
                    DataRow  optionRow       = null;

                    foreach (OptionData optionData in absenceList)
                    {
                        long       optionID      = optionData.getID();
                        string     optionName    = optionData.getName();
                        OptionPropertiesData opProperties  = getOptionProperties(optionID);
                        bool       isHoliday     = false;
                        // Red is the fallback slice colour when a reason has no property record;
                        // such a reason also counts as not a holiday.
                        Color      colour        = Color.Red;

                        if (opProperties != null)
                        {
                            isHoliday = opProperties.getHoliday();
                            colour    = Color.FromArgb(opProperties.getPlannerColour());
                        }

                        // BOTH keeps every reason, ABSENCE keeps reasons not flagged as holidays,
                        // and HOLIDAY keeps only flagged ones. Reasons left out get no chart row,
                        // so their records are never counted.
                        if ((displayMode == (int)DisplayType.BOTH) ||
                            (displayMode == (int)DisplayType.ABSENCE  && isHoliday == false) ||
                            (displayMode == (int)DisplayType.HOLIDAY  && isHoliday == true))
                        {
                            chartItemArray[0] = optionName;
                            chartItemArray[1] = 0d;
                            chartItemArray[2] = optionID;

                            optionRow             = chartDataTable.NewRow();
                            optionRow.ItemArray   = chartItemArray;
                            chartDataTable.Rows.Add(optionRow);

                            // Paint elements are added in the same order as the rows, so the n-th
                            // slice takes the n-th reason's planner colour. The same element is
                            // shared by both charts.
                            PaintElement	elem  = new PaintElement();
                            elem.ElementType      = PaintElementType.Series;
                            elem.Fill             = colour;
                            reportChart.ColorModel.Skin.PEs.Add(elem);

                            optionRow = reasonDataTable.NewRow();
                            // The chart's item array is reused, so the Employees column starts
                            // from 0 like Duration does.
                            optionRow.ItemArray = chartItemArray;

                            reasonDataTable.Rows.Add(optionRow);
                            reasonChart.ColorModel.Skin.PEs.Add(elem);

                            bool       authorised    = getAuthorised(optionID);

                            gridItemArray[0] = optionName;
                            gridItemArray[1] = authorised;
                            gridItemArray[2] = 0;
                            gridItemArray[3] = 0d;
                    
                            reasonGrid.addRow(gridItemArray);

                            int rowindex = reasonGrid.getRowCount() - 1;
                            // The row Tag holds the reason ID, which updateReasonData matches to
                            // find this row.
                            reasonGrid.DisplayLayout.Rows[rowindex].Tag = optionID;

                            if (authorised == false)
                            {
                                reasonGrid.setCellTextColour(rowindex, "Reason", Color.Red);
                            }  
                        }
                    }
                }
            }

            reportChart.DataSource = chartDataTable;
            // Slices below 0.01 percent of the total go into the chart's Others category.
            reportChart.PieChart.OthersCategoryPercent = 0.01;

            reasonChart.DataSource = reasonDataTable;
            reasonChart.PieChart.OthersCategoryPercent = 0.01;

            // Ascending on Auth. puts unauthorised reasons (false) before authorised ones, and
            // Reason then orders them by name.
            reasonGrid.getColumn("Auth.").SortIndicator = SortIndicator.Ascending;
            reasonGrid.getColumn("Reason").SortIndicator = SortIndicator.Ascending;

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Rebuilds the whole report from the current criteria. All totals are zeroed first,
        /// because each matching attendance record is added on top of the existing values, and
        /// without the reset the totals would grow with every refresh.
        /// </summary>
        private void showData()
        {
            this.Cursor = Cursors.WaitCursor;

            DateTime fromDate   = (DateTime) startDate.Value;
            DateTime toDate     = (DateTime) endDate.Value;

            string reportName = "";

            // With "(All)" selected, the existing title is kept. Stripping " Report" and adding it
            // back keeps the suffix from being doubled; choosing "Holiday", for example, gives
            // "Employee Holiday Report".
            if (attendanceType.SelectedIndex == 0)
            {
                reportName = this.Text.Replace(" Report", String.Empty);
            }
            else
            {
                reportName = "Employee " + attendanceType.Text;
            }

            this.Text = reportName + " Report";

            reportChart.TitleTop.Text = reportName + " " + fromDate.ToShortDateString() + " to " + toDate.ToShortDateString();
            reasonChart.TitleTop.Text = "Absence by Reason " + fromDate.ToShortDateString() + " to " + toDate.ToShortDateString();

            // The print document takes the updated title.
            calrinixPrinting.initialisePrintDocument(ultraPrintDocument, this.Text);

            for (int c = 0; c < reasonGrid.getRowCount(); c++)
            {                                    
                reasonGrid.setCellValue(c, "Employees", 0);                                                          
                reasonGrid.setCellValue(c, "Total Days", 0d);                                        
            }

            dataGrid.removeAllRows();

            foreach (DataRow row in chartDataTable.Rows)
            { 
                object[] items = row.ItemArray;
                // Only the Duration field is reset. The reason name and ID stay, because showData
                // matches rows by that ID.
                items[1] = 0;
                row.ItemArray = items;
            }

            foreach (DataRow row in reasonDataTable.Rows)
            {
                row[1] = 0;
            }

            // If the display mode leaves no reasons, nothing is queried, because no record could
            // be counted anyway.
            if (manager != null && appData != null && chartDataTable.Rows.Count > 0)
            {
                ArrayList attendanceList = manager.getAttendanceList(fromDate, toDate, attendanceType.getSelectedItem(), 0, 0, appData.getSecurityLevel());

                if (attendanceList != null)
                {
                    object[]    items           = new object[7];
                    DayOfWeek   dayOfWeek       = (DayOfWeek)absentDay.SelectedItem.DataValue;
                    // Fetched once per refresh. Each attendance record's employee is found in this
                    // list, which depends on the include-leavers box.
                    ArrayList   employeeList    = employeeManager.getEmployeeSearchList(string.Empty, string.Empty, string.Empty, includeLeavers.Checked, 0, 0, 0, appData.getSecurityLevel(), appData.getDepartmentLocationList());

                    foreach (EmployeeAttendanceData attendanceData in attendanceList)
                    {
                        if (attendanceData != null)
                        {
                            long       employeeID   = attendanceData.getCalrinixID();
                            DateTime   startDate    = attendanceData.getStartDate();

                            // With the box unticked every record passes. With it ticked, only
                            // single-day records pass (start date equal to end date), and their
                            // weekday must match the selection. For a one-day Friday record,
                            // "Friday", "All Days" (7) and "Mondays or Fridays" (8) keep it; a
                            // Thursday-to-Friday record is always dropped.
                            if (!this.absencesOnCheck.Checked || (this.absencesOnCheck.Checked && startDate == attendanceData.getEndDate() && (startDate.DayOfWeek == dayOfWeek || dayOfWeek == (DayOfWeek)7 || (dayOfWeek == (DayOfWeek)8 && (startDate.DayOfWeek == DayOfWeek.Monday || startDate.DayOfWeek == DayOfWeek.Friday)))))
                            {

                                // Looked up at the record's start date. isEmployeeRestricted uses
                                // it, and it supplies the daily absence cost.
                                EmployeeJobData job = jobManager.getEmployeeJob(employeeID, startDate);

                                EmployeeData employeeData = null;

                                foreach (EmployeeData empData in employeeList)
                                {
                                    if (employeeID == empData.getID())
                                    {
                                        employeeData = new EmployeeData();

                                        // The match is copied into a new object, and the copy is
                                        // stored in the grid cell's Tag for the employee summary
                                        // dialog.
                                        empData.CopyTo(employeeData);

                                        break;
                                    }
                                }

                                if (!appData.isEmployeeRestricted(employeeData, job))
                                {
                                    long reasonID = attendanceData.getReasonID();

                                    // A record whose employee is missing from the search list gets
                                    // no grid row, and it is left out of every total.
                                    if (employeeData != null)
                                    {
                                        items[0] = employeeManager.formatName(employeeData, NameFormat.SURNAME_COMMA_FIRSTNAME);
                                        items[1] = startDate;

                                        if (attendanceData.getEndDate() == System.DateTime.MinValue)
                                        {
                                            // A MinValue end date is shown as an empty cell rather
                                            // than as the minimum date.
                                            items[2] = System.DBNull.Value;
                                        }
                                        else
                                        {
                                            items[2] = attendanceData.getEndDate();
                                        }

                                        items[3] = getReason(reasonID);

                                        bool authorised = getAuthorised(reasonID);
                                        items[4] = authorised;

                                        items[5] = attendanceData.getDurationDays();

                                        if (job != null && attendanceData.getCategoryID() != holidayCategoryID)
                                        {
                                            // Cost is the job's daily absence cost times the
                                            // duration in days, rounded to 2 places with halves
                                            // away from zero. At 85.50 a day, 1.5 days costs
                                            // 128.25. Holiday records and records with no job cost
                                            // 0.
                                            items[6] = Math.Round(job.getAbsenceCostPerDay() * (decimal)attendanceData.getDurationDays(), 2, MidpointRounding.AwayFromZero);
                                        }
                                        else
                                        {
                                            items[6] = 0d;
                                        }

                                        dataGrid.addRow(items);

                                        int rowIndex = dataGrid.getRowCount() - 1;
                                        UltraGridRow gridRow = dataGrid.getRow(rowIndex);

                                        // The row keeps its attendance record, and the Employee
                                        // cell keeps the employee. showEmployeeSummary reads both
                                        // back.
                                        gridRow.Tag = attendanceData;
                                        gridRow.Cells["Employee"].Tag = employeeData;


                                        if (authorised == false)
                                        {
                                            dataGrid.setCellTextColour(rowIndex, "Reason", Color.Red);
                                        }
                                        else
                                        {
                                            dataGrid.resetCellAppearance(rowIndex, "Reason");
                                        }

                                        rowIndex = 0;

                                        foreach (DataRow row in chartDataTable.Rows)
                                        {
                                            // The pie chart's days per reason are found by ID in
                                            // column 2. A reason at 2.0 days that gets a 0.5-day
                                            // record moves to 2.5.
                                            if (long.Parse(row.ItemArray[2].ToString()) == reasonID)
                                            {
                                                double total = double.Parse(row.ItemArray[1].ToString()) + attendanceData.getDurationDays();

                                                object[] items2 = row.ItemArray;
                                                items2[1] = total;

                                                row.ItemArray = items2;

                                                break;
                                            }

                                            rowIndex++;
                                        }

                                        // Updates the reason grid and the reason chart for the
                                        // same record.
                                        updateReasonData(reasonID, attendanceData.getDurationDays());
                                    }
                                }
                            }
                        }
                    }

                    dataGrid.getColumn("Auth.").SortIndicator = SortIndicator.Ascending;
                    dataGrid.getColumn("Employee").SortIndicator = SortIndicator.Ascending;
                    dataGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);

                    // Selects the first row, so Print and View have a row to start from.
                    dataGrid.setSelectedRowIndex(0);
                }
            }

            if (chartDataTable.Rows.Count > 0)
            {
                // Reset to -1 before binding, as the hover handler also does.
                reportChart.PieChart.ColumnIndex = -1;
                reportChart.DataBind();
            }
            else
            {
                // With no reasons for the current mode there is nothing to plot, so the chart is
                // hidden.
                this.reportChart.Visible = false;
            }

            if (reasonDataTable.Rows.Count > 0)
            {
                reasonChart.PieChart.ColumnIndex = -1;
                reasonChart.DataBind();
            }
            else
            {
                this.reasonChart.Visible = false;
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// For one counted record, adds 1 to Employees and the duration to Total Days in the reason
        /// grid row tagged with reasonID, and adds 1 to Employees in the matching reasonDataTable
        /// row. The count rises once per record, so an employee with two records for a reason adds
        /// 2. An ID with no row changes nothing.
        /// </summary>
        private void updateReasonData(long reasonID, double dataDuration)
        {
            int gridRowCount = reasonGrid.getRowCount();

            for (int rowIndex = 0; rowIndex < gridRowCount; rowIndex++)
            {
                UltraGridRow gridRow = reasonGrid.getRow(rowIndex);

                if (gridRow != null && gridRow.Tag != null && long.Parse(gridRow.Tag.ToString()) == reasonID)
                {
                    // Current totals are read back as cell text. This relies on the cells having
                    // been zeroed by showData and on their text parsing as a number in the current
                    // culture.
                    int reasonCount = int.Parse(reasonGrid.getCellText(rowIndex, "Employees")) + 1;
                    double totalDays = double.Parse(reasonGrid.getCellText(rowIndex, "Total Days")) + dataDuration;

                    reasonGrid.setCellValue(rowIndex, "Employees", reasonCount);
                    reasonGrid.setCellValue(rowIndex, "Total Days", totalDays);
                    break;
                }
            }

            for (int index = 0; index < reasonDataTable.Rows.Count; index++)
            {
                DataRow row = reasonDataTable.Rows[index];

                if (long.Parse(row.ItemArray[2].ToString()) == reasonID)
                {
                    int reasonCount = int.Parse(row.ItemArray[1].ToString()) + 1;

                    object[] items2 = row.ItemArray;
                    items2[1] = reasonCount;

                    row.ItemArray = items2;

                    break;
                }
            }
        }

        /// <summary>
        /// Returns the name of the reason whose ID matches, or an empty string when absenceList is
        /// null or has no match.
        /// </summary>
        private string getReason(long id)
        {
            string reason = "";

            if (absenceList != null)
            {
                OptionData optionData;

                for (int index = 0; index < absenceList.Count; index++)
                {
                    optionData = absenceList[index] as OptionData;

                    if (optionData != null && optionData.getID() == id)
                    {
                        reason = optionData.getName();
                        break;
                    }
                }
            }

            return reason;
        }

        /// <summary>
        /// A reason counts as authorised when its properties do not set the Bradford factor flag. A
        /// reason with no property record, or a null property list, counts as unauthorised, and
        /// unauthorised reasons are shown in red.
        /// </summary>
        private bool getAuthorised(long optionID)
        {
            bool authorised = false;

            if (reasonPropertyList != null)
            {
                foreach (OptionPropertiesData opproperty in reasonPropertyList)
                {
                    if (optionID == opproperty.getDataOptionID())
                    {
                        authorised = !opproperty.getBradfordFactor();
                        break;
                    }
                }
            }
            
            return authorised;
        }

        /// <summary>
        /// Returns a copy of the first property record whose option ID matches, or null when there
        /// is none. initialiseChart then falls back to red and to not-a-holiday.
        /// </summary>
        private OptionPropertiesData getOptionProperties(long optionID)
        {
            OptionPropertiesData opproperty = null;

            if (reasonPropertyList != null)
            {
                foreach (OptionPropertiesData data in reasonPropertyList)
                {
                    if (optionID == data.getDataOptionID())
                    {
                        opproperty = new OptionPropertiesData();
                        
                        data.CopyTo(opproperty);

                        break;
                    }
                }
            }

            return opproperty;
        }

        private void startDate_ValueChanged(object sender, System.EventArgs e)
        {
            DateTime sDate = (DateTime) startDate.Value;
            DateTime eDate = (DateTime) endDate.Value;

            // Keeps the range ordered: moving the start to day 15 while the end is on day 10 moves
            // the end to day 15. Setting endDate raises its own ValueChanged, which may refresh
            // the report as well.
            if (sDate.CompareTo(eDate) > 0)
            {
                endDate.Value = sDate;
            }

            if (detectChange)
            {
                showData();
            }
        }

        private void endDate_ValueChanged(object sender, System.EventArgs e)
        {
            DateTime sDate = (DateTime) startDate.Value;
            DateTime eDate = (DateTime) endDate.Value;

            // Mirrors the start-date rule: an end date earlier than the start pulls the start back
            // to it.
            if (eDate.CompareTo(sDate) < 0)
            {
                startDate.Value = eDate;
            }

            if (detectChange)
            {
                showData();
            }
        }

        private void attendanceType_ValueChanged(object sender, System.EventArgs e)
        {
            if (detectChange)
            {
                showData();
            }
        }

        private void showAbsenceCheck_CheckedChanged(object sender, System.EventArgs e)
        {
            // The day list only applies while the box is ticked, so it is enabled and disabled
            // with the box.
            this.absentDay.Enabled = this.absencesOnCheck.Checked;

            if (detectChange)
            {
                showData();
            }
        }

        private void includeLeavers_CheckedChanged(object sender, System.EventArgs e)
        {
            if (detectChange)
            {
                showData();
            }
        }

        private void absentDay_ValueChanged(object sender, System.EventArgs e)
        {
            if (detectChange)
            {
                showData();
            }
        }
        
        /// <summary>
        /// Prints the date range, the type, and the day filter and leavers line when those boxes
        /// are ticked. Each printLine height is added both to marginBounds.Y, so the next line
        /// prints below it, and to yPos, which returns the total height used.
        /// </summary>
        protected override int printCriteria(Rectangle marginBounds, System.Drawing.Graphics g)
        {
            // 14-point Tahoma is used for every criteria line.
            Font fontBold = new Font("Tahoma", 14.0F);

            DateTime fromDate = (DateTime)startDate.Value;
            DateTime toDate = (DateTime)endDate.Value;

            string   criteria = "From " + fromDate.ToShortDateString() + " To " + toDate.ToShortDateString();
            int      yPos     = calrinixPrinting.printLine(criteria, fontBold, Color.Black, marginBounds, g);

            marginBounds.Y += yPos;

            criteria = "Type: " + attendanceType.Text;
            int rows = calrinixPrinting.printLine(criteria, fontBold, Color.Black, marginBounds, g);

            marginBounds.Y += rows;
            yPos += rows;

            if (this.absencesOnCheck.Checked == true)
            {
                criteria = "Absences On " + this.absentDay.SelectedItem.ToString();
                rows = calrinixPrinting.printLine(criteria, fontBold, Color.Black, marginBounds, g);
                marginBounds.Y += rows;
                yPos += rows;
            }

            if (this.includeLeavers.Checked == true)
            {
                rows = calrinixPrinting.printLine(this.includeLeavers.Text, fontBold, Color.Black, marginBounds, g);
                marginBounds.Y += rows;
                yPos += rows;
            }

            return yPos;
        }

        /// <summary>
        /// On hover, clears any broken-out slice and breaks out the slice under the pointer, so at
        /// most one slice is pulled out at a time.
        /// </summary>
        private void reportChart_DataItemOver(object sender, ChartDataEventArgs e)
        {
            reportChart.PieChart.ColumnIndex = -1;
            reportChart.PieChart.BreakSliceReset();
            reportChart.PieChart.BreakSlice(e.DataRow, true);
        }

        private void showAbsenceCost_CheckedChanged(object sender, System.EventArgs e)
        {
            UltraGridColumn gridColumn = dataGrid.DisplayLayout.Bands[0].Columns["Cost"];

            // Toggles rather than reading Checked. The column starts hidden and the box starts
            // unticked, so each click keeps the two in step.
            gridColumn.Hidden =  !gridColumn.Hidden;

            dataGrid.autoResizeColumns(PerformAutoSizeType.None);
        }

        private void dataGrid_DoubleClick(object sender, System.EventArgs e)
        {
            showEmployeeSummary();
        }

        private void viewButton_Click(object sender, System.EventArgs e)
        {
            showEmployeeSummary();
        }

        /// <summary>
        /// Opens a modal attendance summary for the clicked detail row, using the employee and the
        /// record that showData stored on that row. Nothing opens without a clicked row or a
        /// connection.
        /// </summary>
        private void showEmployeeSummary()
        {
            UltraGridRow gridRow = dataGrid.getRowClicked();

            if (gridRow != null && adoManager != null)
            {
                this.Cursor = Cursors.WaitCursor;

                ESafeManager.Forms.EmployeeAttendanceSummaryForm sumForm = new ESafeManager.Forms.EmployeeAttendanceSummaryForm();
                sumForm.setConnectionManager(adoManager);
                // The as casts give null if a Tag holds something else.
                sumForm.setFormData(gridRow.Cells["Employee"].Tag as EmployeeData, gridRow.Tag as EmployeeAttendanceData);
                sumForm.ShowDialog();

                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Swaps between the detail view and the reason summary view. Printing uses the grid shown,
        /// so the printer's column types are reset to match it: 4 types for the reason grid, 7 for
        /// the detail grid, in column order.
        /// </summary>
        private void viewByReason_CheckedChanged(object sender, System.EventArgs e)
        {
            Type gridType = typeof(System.String);

            bool        showReason  = viewByReason.Checked;
            
            if (showReason)
            {
                calrinixPrinting.columnType    = new Type[4];
                calrinixPrinting.columnType[0] =  gridType;
                calrinixPrinting.columnType[1] =  typeof(System.Boolean);
                calrinixPrinting.columnType[2] =  typeof(System.Int32);
                calrinixPrinting.columnType[3] =  typeof(System.Double);
            }
            else
            {
                calrinixPrinting.columnType    = new Type[7];
                calrinixPrinting.columnType[0] =  gridType;
                calrinixPrinting.columnType[1] =  gridType;
                calrinixPrinting.columnType[2] =  gridType;
                calrinixPrinting.columnType[3] =  gridType;
                calrinixPrinting.columnType[4] =  typeof(System.Boolean);
                calrinixPrinting.columnType[5] =  typeof(System.Double);
                calrinixPrinting.columnType[6] =  typeof(System.Decimal);
            }

            dataGrid.Visible    = !showReason;
            dataGrid.Enabled    = !showReason;
            reasonGrid.Visible  = showReason;
            reasonGrid.Enabled  = showReason;
            // Clearing the active row leaves no reason row highlighted when the summary view
            // appears.
            reasonGrid.ActiveRow = null;

            reportChart.Visible   = !showReason;
            reportChart.Enabled   = !showReason;
            reasonChart.Visible = showReason;
            reasonChart.Enabled = showReason;
        }

        /// <summary>
        /// The chart and the grid printed follow the summary checkbox. Title, criteria and chart
        /// print only on page one. Later pages continue the grid from calrinixPrinting.startRow.
        /// </summary>
        protected override void ultraPrintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // pageCount decides whether this call prints the first-page content. It counts up from
            // the base class's value on each page.
            pageCount++;

            Rectangle	marginBounds = e.MarginBounds;
            int			yPos         = 0;

            Calrinix.Forms.Controls.CalrinixUltraGrid                grid;
            UltraChart                                       chart;

            // Follows the summary checkbox, so the printout matches the grid and chart on screen.
            if (viewByReason.Checked)
            {
                chart = reasonChart;
                grid  = reasonGrid;
            }
            else
            {
                chart = reportChart;
                grid  = dataGrid;
            }

            if (pageCount == 1)
            {
                // Column positions are measured once, on page 1, and then reused for the grid on
                // later pages.
                calrinixPrinting.getColumnPositions(grid, marginBounds);
                yPos = calrinixPrinting.printTitle(marginBounds, e.Graphics, this.Text) + 5;
                marginBounds.Y = marginBounds.Y + yPos;
                marginBounds.Height = marginBounds.Height - yPos;

                yPos = printCriteria(marginBounds, e.Graphics) + 10;
                marginBounds.Y = marginBounds.Y + yPos;
                marginBounds.Height = marginBounds.Height - yPos;

                if (printChart == true)
                {
                    yPos = calrinixPrinting.printLabel(summaryLabel.Text, summaryLabel.Font, new Size(marginBounds.Width, summaryLabel.Height), new Point(marginBounds.X, marginBounds.Y), this.summaryLabel.Appearance.ForeColor, this.summaryLabel.Appearance.BackColor, e.Graphics);
                    marginBounds.Y = marginBounds.Y + yPos;
                    marginBounds.Height = marginBounds.Height - yPos;

                    yPos = calrinixPrinting.printChart(chart, marginBounds, e.Graphics, true) + 10;
                    marginBounds.Y = marginBounds.Y + yPos;
                    marginBounds.Height = marginBounds.Height - yPos;
                }
            }

            if (printDetailsLabel == true)
            {
                // If the details label does not fit in the space left, another page is requested
                // and the label stays pending, to print at the top of the next page.
                if (detailsLabel.Height <= marginBounds.Height)
                {
                    yPos = calrinixPrinting.printLabel(detailsLabel.Text, detailsLabel.Font, new Size(marginBounds.Width, detailsLabel.Height), new Point(marginBounds.X, marginBounds.Y), this.detailsLabel.Appearance.ForeColor, this.detailsLabel.Appearance.BackColor, e.Graphics);
                    marginBounds.Y = marginBounds.Y + yPos;
                    marginBounds.Height = marginBounds.Height - yPos;
                    printDetailsLabel = false;
                }
                else
                {
                    e.HasMorePages = true;
                }
            }

            if (printGrid == true)
            {
                yPos = calrinixPrinting.printGridHeader(grid, marginBounds, e.Graphics);
                marginBounds.Y = marginBounds.Y + yPos;
                marginBounds.Height = marginBounds.Height - yPos;

                yPos = calrinixPrinting.printGrid(grid, marginBounds, e.Graphics);

                // Rows from calrinixPrinting.startRow onward are still to print, so another page
                // is requested. Totals print only once every row is out.
                if (grid.getRowCount() - calrinixPrinting.startRow > 0)
                {
                    e.HasMorePages = true;
                }
                else if (printGridTotals == true)
                {
                    yPos = yPos + 10;
                    marginBounds.Y = marginBounds.Y + yPos;
                    marginBounds.Height = marginBounds.Height - yPos;
                    
                    int totalPos = calrinixPrinting.printGridTotals(grid, marginBounds, e.Graphics, detailsLabel.Height, this.detailsLabel.Appearance, detailsLabel.Font);

                    // A totals position of -1 asks for one more page.
                    e.HasMorePages = totalPos == -1;
                }
            }
        }
    }
}
