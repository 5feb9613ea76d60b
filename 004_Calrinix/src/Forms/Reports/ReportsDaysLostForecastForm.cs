/*
 * Builds a two-chart forecast for one holiday year. The upper chart plots holiday days per month:
 * actual, predicted remaining, earlier years and a weighted prediction. The lower chart plots
 * absence as a percentage of working days against a stored baseline. addDays spreads attendance
 * records day by day into per-month ChartMonthData objects, then showData copies their monthly
 * totals into the rows of chartDataTable and absenceDataTable, whose month columns resetChartData
 * rotates to begin at the holiday year's first month. The selected year, the overlay option sets,
 * the shared dateRange and the three month lists decide which rows are filled, and the
 * current-year pass must run before any previous-year pass because it clears the tables and
 * rebuilds monthList. Clicking a point drills into a per-day view through the IDrillDown2 members,
 * and RestorableContext keeps the chart settings needed to undo it.
 */
namespace Calrinix.Forms.Reports
{
	using System;
	using System.Data;
	using System.Diagnostics;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Printing;
	using System.Windows.Forms;
	using System.Collections;
	using Infragistics.Win.UltraWinGrid;
	using Infragistics.Win.UltraWinChart;
	using Infragistics.UltraChart.Core.Layers;
	using Infragistics.UltraChart.Data;
	using Infragistics.UltraChart.Shared.Styles;

	using Calrinix.Controls;
	using Calrinix.Data;
	using Calrinix.Data.Enums;
	using Calrinix.Ado;
	using Calrinix.Reports;
	using Calrinix.Reporting;
	using Calrinix.Utils.Enums;

	using Infragistics.Win.UltraWinEditors;
	using Infragistics.Win;
	using Infragistics.UltraChart.Resources;

	/// <summary>
	/// Summary description for ReportsDaysLostForecastForm.
	/// </summary>
	public class ReportsDaysLostForecastForm : ReportsForm, IDrillDown2
	{
		/// <summary>
		/// Data managers wired to the connection in setConnectionManager; until then they have no
		/// ADO source to read from.
		/// </summary>
		private EmployeeAttendanceManagerData manager = new EmployeeAttendanceManagerData();
		private EmployeeHolidayYearManagerData employeeYearManager = new EmployeeHolidayYearManagerData();
		private EmployeeWorkPatternManagerData patternManager = new EmployeeWorkPatternManagerData();
		/// <summary>
		/// Whole-month bounds of the year being computed, written by getDateRange: the first day of
		/// the holiday year's start month and the last day of the month eleven months later.
		/// </summary>
		private DateTime[] dateRange = { DateTime.Today, DateTime.Today };
		/// <summary>
		/// One ChartMonthData per calendar month for the selected year, with index 0 for January;
		/// the two lists below hold the same for one and two years earlier and feed the overlays
		/// and the drill-down.
		/// </summary>
		private ArrayList monthList = new ArrayList();
		private ArrayList lastYearsMonthList = new ArrayList();
		private ArrayList lastTwoYearsMonthList = new ArrayList();
		/// <summary>
		/// Sets the number of month columns and the offsets of the day-count blocks in the absence
		/// table, with Days at +12 and WorkingDays at +24.
		/// </summary>
		private int monthSize = 12;
		/// <summary>
		/// Laid out as Title, twelve month percentage columns, twelve absence-day columns and
		/// twelve working-day columns; only the first thirteen are plotted, and the rest feed the
		/// tooltip.
		/// </summary>
		private DataTable absenceDataTable = new DataTable("Absence Chart");
		/// <summary>
		/// Drill and PostDrill tell the two drill tables apart by TableName, so these names must
		/// match the strings compared there.
		/// </summary>
		private DataTable drillDataTable1 = new DataTable("Holiday Drill Chart");
		private DataTable drillDataTable2 = new DataTable("Absence Drill Chart");

		/// <summary>
		/// Order matches the row indices of chartDataTable: 0 actual, 1 remaining, 2 last year, 3
		/// two years back, 4 weighted. The absence names map rows 0 absence, 1 baseline, 2 last
		/// year, 3 last year's average and 4 this year's average.
		/// </summary>
		private string[] holidayLineNames = new string[] { "Actual Hols.", "Remaining Hols.", "Last Year", "Last 2 Years", "Weighted Predict." };
		private string[] absenceLineNames = new string[] { "Absence", "Baseline", "Last Year", "Last Year's Avg.", "This Year's Avg." };

		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraLabel holidayYearLabel;
		private Calrinix.Forms.Controls.DropDownLists.HolidayYearComboBox holidayYears;
		private Infragistics.Win.Misc.UltraLabel predictionLabel;
		private Infragistics.Win.Misc.UltraLabel yearsLabel;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor predictionYears;
		private Infragistics.Win.Misc.UltraButton nextButton;
		private Infragistics.Win.Misc.UltraButton prevButton;
		private Calrinix.Controls.CalrinixNumericEditor baseLine;
		private Infragistics.Win.Misc.UltraLabel baselineLabel;
		private Infragistics.Win.UltraWinChart.UltraChart absenceChart;
		private Calrinix.Forms.Controls.CalrinixGroupBox overlayGroupBox1;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet holidayOptionSet;
		private Calrinix.Forms.Controls.CalrinixGroupBox overlayGroupBox2;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet absenceOptionSet;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor deviation;
		private Infragistics.Win.Misc.UltraLabel deviationLabel;
		private Infragistics.Win.Misc.UltraButton undoDrillHolidayButton;
		private Infragistics.Win.Misc.UltraButton undoDrillAbsenceButton;
		private AdoConnectionManager adoManager;
		/// <summary>
		/// Category of holiday attendance records; showData treats records in any other category as
		/// absence.
		/// </summary>
		private long holidayCategoryID;
		/// <summary>
		/// Stays 0 when no option named "bank holiday" is found.
		/// </summary>
		private long bankHolidayID;
		private ArrayList employeeList;
		private ArrayList leaverList;
		private ArrayList patternList;
		/// <summary>
		/// Non-null only while the matching chart is drilled into; the update methods use it to
		/// rebuild the drill view, and the undo buttons use it to restore the chart.
		/// </summary>
		private RestorableContext holidayContext;
		private RestorableContext absenceContext;

		public ReportsDaysLostForecastForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The print document takes the form caption as its title, once the designer controls
			// exist.
			calrinixPrinting.initialisePrintDocument(ultraPrintDocument, this.Text);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.UltraChart.Resources.Appearance.LineChartAppearance lineChartAppearance1 = new Infragistics.UltraChart.Resources.Appearance.LineChartAppearance();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportsDaysLostForecastForm));
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.UltraChart.Resources.Appearance.LineChartAppearance lineChartAppearance2 = new Infragistics.UltraChart.Resources.Appearance.LineChartAppearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem21 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			this.holidayYearLabel = new Infragistics.Win.Misc.UltraLabel();
			this.holidayYears = new Calrinix.Forms.Controls.DropDownLists.HolidayYearComboBox();
			this.predictionLabel = new Infragistics.Win.Misc.UltraLabel();
			this.yearsLabel = new Infragistics.Win.Misc.UltraLabel();
			this.predictionYears = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.nextButton = new Infragistics.Win.Misc.UltraButton();
			this.prevButton = new Infragistics.Win.Misc.UltraButton();
			this.absenceChart = new Infragistics.Win.UltraWinChart.UltraChart();
			this.baseLine = new Calrinix.Controls.CalrinixNumericEditor();
			this.baselineLabel = new Infragistics.Win.Misc.UltraLabel();
			this.overlayGroupBox1 = new Calrinix.Forms.Controls.CalrinixGroupBox();
			this.holidayOptionSet = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.overlayGroupBox2 = new Calrinix.Forms.Controls.CalrinixGroupBox();
			this.absenceOptionSet = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.deviation = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.deviationLabel = new Infragistics.Win.Misc.UltraLabel();
			this.undoDrillHolidayButton = new Infragistics.Win.Misc.UltraButton();
			this.undoDrillAbsenceButton = new Infragistics.Win.Misc.UltraButton();
			((System.ComponentModel.ISupportInitialize)(this.chartDataTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.reportChart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.holidayYears)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.predictionYears)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.absenceChart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.baseLine)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.overlayGroupBox1)).BeginInit();
			this.overlayGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.holidayOptionSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.overlayGroupBox2)).BeginInit();
			this.overlayGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.absenceOptionSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.deviation)).BeginInit();
			this.SuspendLayout();
			// 
			// reportChart
			// 
			this.reportChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.LineChart;
			this.reportChart.Axis.X.Extent = 52;
			this.reportChart.Axis.X.Labels.Flip = false;
			this.reportChart.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.reportChart.Axis.X.Labels.ItemFormatString = "<ITEM_LABEL>";
			this.reportChart.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.reportChart.Axis.X.Labels.OrientationAngle = 0;
			this.reportChart.Axis.X.Labels.SeriesLabels.Flip = false;
			this.reportChart.Axis.X.Labels.SeriesLabels.FormatString = "";
			this.reportChart.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Center;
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
			this.reportChart.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.reportChart.Axis.X2.Labels.ItemFormatString = "<ITEM_LABEL>";
			this.reportChart.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.reportChart.Axis.X2.Labels.OrientationAngle = 0;
			this.reportChart.Axis.X2.Labels.SeriesLabels.Flip = false;
			this.reportChart.Axis.X2.Labels.SeriesLabels.FormatString = "";
			this.reportChart.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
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
			this.reportChart.Axis.Y.Extent = 38;
			this.reportChart.Axis.Y.Labels.Flip = false;
			this.reportChart.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.reportChart.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:0.00>";
			this.reportChart.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.reportChart.Axis.Y.Labels.OrientationAngle = 0;
			this.reportChart.Axis.Y.Labels.SeriesLabels.Flip = false;
			this.reportChart.Axis.Y.Labels.SeriesLabels.FormatString = "";
			this.reportChart.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.reportChart.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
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
			this.reportChart.Axis.Y.RangeMax = 100;
			this.reportChart.Axis.Y.RangeType = Infragistics.UltraChart.Shared.Styles.AxisRangeType.Custom;
			this.reportChart.Axis.Y.ScrollScale.Height = 10;
			this.reportChart.Axis.Y.ScrollScale.Visible = false;
			this.reportChart.Axis.Y.ScrollScale.Width = 15;
			this.reportChart.Axis.Y.TickmarkInterval = 0;
			this.reportChart.Axis.Y.Visible = true;
			this.reportChart.Axis.Y2.Labels.Flip = false;
			this.reportChart.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.reportChart.Axis.Y2.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
			this.reportChart.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.reportChart.Axis.Y2.Labels.OrientationAngle = 0;
			this.reportChart.Axis.Y2.Labels.SeriesLabels.Flip = false;
			this.reportChart.Axis.Y2.Labels.SeriesLabels.FormatString = "";
			this.reportChart.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.reportChart.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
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
			this.reportChart.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.reportChart.Axis.Z.Labels.OrientationAngle = 0;
			this.reportChart.Axis.Z.Labels.SeriesLabels.Flip = false;
			this.reportChart.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.reportChart.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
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
			this.reportChart.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.reportChart.Axis.Z2.Labels.OrientationAngle = 0;
			this.reportChart.Axis.Z2.Labels.SeriesLabels.Flip = false;
			this.reportChart.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.reportChart.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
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
			this.reportChart.Border.CornerRadius = 5;
			this.reportChart.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomRandom;
			this.reportChart.Data.EmptyStyle.LineStyle.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.reportChart.Data.EmptyStyle.LineStyle.EndStyle = Infragistics.UltraChart.Shared.Styles.LineCapStyle.NoAnchor;
			this.reportChart.Data.EmptyStyle.LineStyle.MidPointAnchors = false;
			this.reportChart.Data.EmptyStyle.LineStyle.StartStyle = Infragistics.UltraChart.Shared.Styles.LineCapStyle.NoAnchor;
			this.reportChart.Data.ZeroAligned = true;
			this.reportChart.Legend.SpanPercentage = 19;
			this.reportChart.Legend.Visible = true;
			lineChartAppearance1.NullHandling = Infragistics.UltraChart.Shared.Styles.NullHandling.DontPlot;
			this.reportChart.LineChart = lineChartAppearance1;
			this.reportChart.Location = new System.Drawing.Point(8, 54);
			this.reportChart.Size = new System.Drawing.Size(710, 278);
			this.reportChart.TitleLeft.HorizontalAlign = System.Drawing.StringAlignment.Center;
			this.reportChart.TitleLeft.Text = "Days";
			this.reportChart.TitleLeft.Visible = true;
			this.reportChart.Tooltips.FormatString = "<DATA_VALUE:0.00>";
			this.reportChart.Tooltips.HighlightOutlineColor = System.Drawing.Color.Yellow;
			this.reportChart.Tooltips.UseControl = false;
			// 
			// dataGrid
			// 
			this.dataGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			appearance1.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			appearance1.BackColor2 = System.Drawing.Color.Yellow;
			appearance1.ForeColor = System.Drawing.Color.Black;
			this.dataGrid.DisplayLayout.Override.ActiveRowAppearance = appearance1;
			this.dataGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.dataGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.dataGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			this.dataGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			appearance2.BackColor = System.Drawing.Color.Transparent;
			this.dataGrid.DisplayLayout.Override.CardAreaAppearance = appearance2;
			this.dataGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.dataGrid.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			appearance3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(135)), ((System.Byte)(214)));
			appearance3.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(7)), ((System.Byte)(59)), ((System.Byte)(150)));
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
			appearance3.FontData.BoldAsString = "True";
			appearance3.FontData.Name = "Arial";
			appearance3.FontData.SizeInPoints = 10F;
			appearance3.ForeColor = System.Drawing.Color.White;
			appearance3.ThemedElementAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
			this.dataGrid.DisplayLayout.Override.HeaderAppearance = appearance3;
			this.dataGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
			appearance4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(135)), ((System.Byte)(214)));
			appearance4.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(7)), ((System.Byte)(59)), ((System.Byte)(150)));
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
			this.dataGrid.DisplayLayout.Override.RowSelectorAppearance = appearance4;
			this.dataGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(230)), ((System.Byte)(148)));
			appearance5.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(149)), ((System.Byte)(21)));
			appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
			this.dataGrid.DisplayLayout.Override.SelectedRowAppearance = appearance5;
			this.dataGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.dataGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.dataGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.dataGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.dataGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.dataGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
			this.dataGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.dataGrid.Enabled = false;
			this.dataGrid.Location = new System.Drawing.Point(212, 642);
			this.dataGrid.Size = new System.Drawing.Size(100, 48);
			this.dataGrid.TabIndex = 20;
			this.dataGrid.Visible = false;
			// 
			// ultraPrintPreviewDialog
			// 
			this.ultraPrintPreviewDialog.PreviewSettings.PageNumberDisplayStyle = Infragistics.Win.Printing.PageNumberDisplayStyle.NumberOfPageOnly;

			// 
			// ultraPrintDocument
			// 
			this.ultraPrintDocument.Footer.TextCenter = "";
			this.ultraPrintDocument.Footer.TextLeft = "";
			this.ultraPrintDocument.Footer.TextRight = "";
			this.summaryLabel.Location = new System.Drawing.Point(8, 8);
			this.summaryLabel.Size = new System.Drawing.Size(878, 16);
			this.summaryLabel.TabIndex = 0;
			this.summaryLabel.Text = "Holidays";
			this.detailsLabel.Location = new System.Drawing.Point(8, 340);
			this.detailsLabel.Size = new System.Drawing.Size(878, 16);
			this.detailsLabel.TabIndex = 8;
			this.detailsLabel.Text = "Absences";
			this.closeButton.Location = new System.Drawing.Point(811, 662);
			this.closeButton.TabIndex = 19;
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			this.printButton.Location = new System.Drawing.Point(8, 662);
			this.printButton.TabIndex = 15;
			this.exportButton.Location = new System.Drawing.Point(89, 662);
			this.exportButton.TabIndex = 16;
			// 
			// holidayYearLabel
			// 
			this.holidayYearLabel.Location = new System.Drawing.Point(8, 30);
			this.holidayYearLabel.Name = "holidayYearLabel";
			this.holidayYearLabel.Size = new System.Drawing.Size(78, 16);
			this.holidayYearLabel.TabIndex = 1;
			this.holidayYearLabel.Text = "Holiday Year:";
			// 
			// holidayYears
			// 
			this.holidayYears.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.holidayYears.Location = new System.Drawing.Point(90, 28);
			this.holidayYears.Name = "holidayYears";
			this.holidayYears.Size = new System.Drawing.Size(150, 21);
			this.holidayYears.TabIndex = 2;
			this.holidayYears.ValueChanged += new System.EventHandler(this.holidayYears_ValueChanged);
			// 
			// predictionLabel
			// 
			this.predictionLabel.Location = new System.Drawing.Point(431, 30);
			this.predictionLabel.Name = "predictionLabel";
			this.predictionLabel.Size = new System.Drawing.Size(152, 16);
			this.predictionLabel.TabIndex = 3;
			this.predictionLabel.Text = "Base predictions over the last";
			this.predictionLabel.Visible = false;
			// 
			// yearsLabel
			// 
			this.yearsLabel.Location = new System.Drawing.Point(633, 30);
			this.yearsLabel.Name = "yearsLabel";
			this.yearsLabel.Size = new System.Drawing.Size(34, 16);
			this.yearsLabel.TabIndex = 5;
			this.yearsLabel.Text = "years";
			this.yearsLabel.Visible = false;
			// 
			// predictionYears
			// 
			this.predictionYears.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			valueListItem1.DataValue = 0;
			valueListItem2.DataValue = 1;
			valueListItem3.DataValue = 2;
			valueListItem3.DisplayText = "";
			valueListItem4.DataValue = ((System.Int16)(3));
			valueListItem4.DisplayText = "";
			valueListItem6.DataValue = ((System.Int16)(4));
			valueListItem6.DisplayText = "";
			valueListItem7.DataValue = ((System.Int16)(5));
			valueListItem7.DisplayText = "";
			valueListItem8.DataValue = ((System.Int16)(6));
			valueListItem8.DisplayText = "";
			valueListItem15.DataValue = ((System.Int16)(7));
			valueListItem5.DataValue = ((System.Int16)(8));
			valueListItem9.DataValue = ((System.Int16)(9));
			valueListItem10.DataValue = ((System.Int16)(10));
			this.predictionYears.Items.AddRange(new Infragistics.Win.ValueListItem[] {
			valueListItem1,
			valueListItem2,
			valueListItem3,
			valueListItem4,
			valueListItem6,
			valueListItem7,
			valueListItem8,
			valueListItem15,
			valueListItem5,
			valueListItem9,
			valueListItem10});
			this.predictionYears.Location = new System.Drawing.Point(585, 28);
			this.predictionYears.MaxDropDownItems = 9;
			this.predictionYears.Name = "predictionYears";
			this.predictionYears.Size = new System.Drawing.Size(42, 21);
			this.predictionYears.TabIndex = 4;
			this.predictionYears.Visible = false;
			this.predictionYears.ValueChanged += new System.EventHandler(this.data_ValueChanged);
			// 
			// nextButton
			// 
			appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
			this.nextButton.Appearance = appearance6;
			this.nextButton.ImageSize = new System.Drawing.Size(24, 24);
			this.nextButton.Location = new System.Drawing.Point(480, 656);
			this.nextButton.Name = "nextButton";
			this.nextButton.Size = new System.Drawing.Size(84, 34);
			this.nextButton.TabIndex = 18;
			this.nextButton.Text = "Next Year";
			this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
			// 
			// prevButton
			// 
			appearance7.Image = ((object)(resources.GetObject("appearance7.Image")));
			this.prevButton.Appearance = appearance7;
			this.prevButton.ImageSize = new System.Drawing.Size(24, 24);
			this.prevButton.Location = new System.Drawing.Point(330, 656);
			this.prevButton.Name = "prevButton";
			this.prevButton.Size = new System.Drawing.Size(84, 34);
			this.prevButton.TabIndex = 17;
			this.prevButton.Text = "Previous Year";
			this.prevButton.Click += new System.EventHandler(this.prevButton_Click);
			// 
			// absenceChart
			// 
			this.absenceChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.LineChart;
			this.absenceChart.Axis.X.Extent = 52;
			this.absenceChart.Axis.X.Labels.Flip = false;
			this.absenceChart.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.absenceChart.Axis.X.Labels.ItemFormatString = "<ITEM_LABEL>";
			this.absenceChart.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.absenceChart.Axis.X.Labels.OrientationAngle = 0;
			this.absenceChart.Axis.X.Labels.SeriesLabels.Flip = false;
			this.absenceChart.Axis.X.Labels.SeriesLabels.FormatString = "";
			this.absenceChart.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Center;
			this.absenceChart.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.absenceChart.Axis.X.Labels.SeriesLabels.OrientationAngle = 0;
			this.absenceChart.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.absenceChart.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.absenceChart.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
			this.absenceChart.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.absenceChart.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.absenceChart.Axis.X.MajorGridLines.Thickness = 1;
			this.absenceChart.Axis.X.MajorGridLines.Visible = true;
			this.absenceChart.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
			this.absenceChart.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.absenceChart.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.absenceChart.Axis.X.MinorGridLines.Thickness = 1;
			this.absenceChart.Axis.X.MinorGridLines.Visible = false;
			this.absenceChart.Axis.X.ScrollScale.Height = 10;
			this.absenceChart.Axis.X.ScrollScale.Visible = false;
			this.absenceChart.Axis.X.ScrollScale.Width = 15;
			this.absenceChart.Axis.X.TickmarkInterval = 0;
			this.absenceChart.Axis.X.Visible = true;
			this.absenceChart.Axis.X2.Labels.Flip = false;
			this.absenceChart.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.absenceChart.Axis.X2.Labels.ItemFormatString = "<ITEM_LABEL>";
			this.absenceChart.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.absenceChart.Axis.X2.Labels.OrientationAngle = 0;
			this.absenceChart.Axis.X2.Labels.SeriesLabels.Flip = false;
			this.absenceChart.Axis.X2.Labels.SeriesLabels.FormatString = "";
			this.absenceChart.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.absenceChart.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.absenceChart.Axis.X2.Labels.SeriesLabels.OrientationAngle = 0;
			this.absenceChart.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.absenceChart.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.absenceChart.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.absenceChart.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.absenceChart.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.absenceChart.Axis.X2.MajorGridLines.Thickness = 1;
			this.absenceChart.Axis.X2.MajorGridLines.Visible = true;
			this.absenceChart.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.absenceChart.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.absenceChart.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.absenceChart.Axis.X2.MinorGridLines.Thickness = 1;
			this.absenceChart.Axis.X2.MinorGridLines.Visible = false;
			this.absenceChart.Axis.X2.ScrollScale.Height = 10;
			this.absenceChart.Axis.X2.ScrollScale.Visible = false;
			this.absenceChart.Axis.X2.ScrollScale.Width = 15;
			this.absenceChart.Axis.X2.TickmarkInterval = 0;
			this.absenceChart.Axis.X2.Visible = false;
			this.absenceChart.Axis.Y.Extent = 38;
			this.absenceChart.Axis.Y.Labels.Flip = false;
			this.absenceChart.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.absenceChart.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:0.00>";
			this.absenceChart.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.absenceChart.Axis.Y.Labels.OrientationAngle = 0;
			this.absenceChart.Axis.Y.Labels.SeriesLabels.Flip = false;
			this.absenceChart.Axis.Y.Labels.SeriesLabels.FormatString = "";
			this.absenceChart.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.absenceChart.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.absenceChart.Axis.Y.Labels.SeriesLabels.OrientationAngle = 0;
			this.absenceChart.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.absenceChart.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.absenceChart.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
			this.absenceChart.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.absenceChart.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.absenceChart.Axis.Y.MajorGridLines.Thickness = 1;
			this.absenceChart.Axis.Y.MajorGridLines.Visible = true;
			this.absenceChart.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
			this.absenceChart.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.absenceChart.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.absenceChart.Axis.Y.MinorGridLines.Thickness = 1;
			this.absenceChart.Axis.Y.MinorGridLines.Visible = false;
			this.absenceChart.Axis.Y.RangeMax = 100;
			this.absenceChart.Axis.Y.RangeType = Infragistics.UltraChart.Shared.Styles.AxisRangeType.Custom;
			this.absenceChart.Axis.Y.ScrollScale.Height = 10;
			this.absenceChart.Axis.Y.ScrollScale.Visible = false;
			this.absenceChart.Axis.Y.ScrollScale.Width = 15;
			this.absenceChart.Axis.Y.TickmarkInterval = 0;
			this.absenceChart.Axis.Y.Visible = true;
			this.absenceChart.Axis.Y2.Labels.Flip = false;
			this.absenceChart.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.absenceChart.Axis.Y2.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
			this.absenceChart.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.absenceChart.Axis.Y2.Labels.OrientationAngle = 0;
			this.absenceChart.Axis.Y2.Labels.SeriesLabels.Flip = false;
			this.absenceChart.Axis.Y2.Labels.SeriesLabels.FormatString = "";
			this.absenceChart.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.absenceChart.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.absenceChart.Axis.Y2.Labels.SeriesLabels.OrientationAngle = 0;
			this.absenceChart.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.absenceChart.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.absenceChart.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.absenceChart.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.absenceChart.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.absenceChart.Axis.Y2.MajorGridLines.Thickness = 1;
			this.absenceChart.Axis.Y2.MajorGridLines.Visible = true;
			this.absenceChart.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.absenceChart.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.absenceChart.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.absenceChart.Axis.Y2.MinorGridLines.Thickness = 1;
			this.absenceChart.Axis.Y2.MinorGridLines.Visible = false;
			this.absenceChart.Axis.Y2.ScrollScale.Height = 10;
			this.absenceChart.Axis.Y2.ScrollScale.Visible = false;
			this.absenceChart.Axis.Y2.ScrollScale.Width = 15;
			this.absenceChart.Axis.Y2.TickmarkInterval = 0;
			this.absenceChart.Axis.Y2.Visible = false;
			this.absenceChart.Axis.Z.Labels.Flip = false;
			this.absenceChart.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.absenceChart.Axis.Z.Labels.ItemFormatString = "";
			this.absenceChart.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.absenceChart.Axis.Z.Labels.OrientationAngle = 0;
			this.absenceChart.Axis.Z.Labels.SeriesLabels.Flip = false;
			this.absenceChart.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.absenceChart.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.absenceChart.Axis.Z.Labels.SeriesLabels.OrientationAngle = 0;
			this.absenceChart.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.absenceChart.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.absenceChart.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
			this.absenceChart.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.absenceChart.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.absenceChart.Axis.Z.MajorGridLines.Thickness = 1;
			this.absenceChart.Axis.Z.MajorGridLines.Visible = true;
			this.absenceChart.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
			this.absenceChart.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.absenceChart.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.absenceChart.Axis.Z.MinorGridLines.Thickness = 1;
			this.absenceChart.Axis.Z.MinorGridLines.Visible = false;
			this.absenceChart.Axis.Z.ScrollScale.Height = 10;
			this.absenceChart.Axis.Z.ScrollScale.Visible = false;
			this.absenceChart.Axis.Z.ScrollScale.Width = 15;
			this.absenceChart.Axis.Z.TickmarkInterval = 0;
			this.absenceChart.Axis.Z.Visible = false;
			this.absenceChart.Axis.Z2.Labels.Flip = false;
			this.absenceChart.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.absenceChart.Axis.Z2.Labels.ItemFormatString = "";
			this.absenceChart.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.absenceChart.Axis.Z2.Labels.OrientationAngle = 0;
			this.absenceChart.Axis.Z2.Labels.SeriesLabels.Flip = false;
			this.absenceChart.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.absenceChart.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.absenceChart.Axis.Z2.Labels.SeriesLabels.OrientationAngle = 0;
			this.absenceChart.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.absenceChart.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.absenceChart.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.absenceChart.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.absenceChart.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.absenceChart.Axis.Z2.MajorGridLines.Thickness = 1;
			this.absenceChart.Axis.Z2.MajorGridLines.Visible = true;
			this.absenceChart.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.absenceChart.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.absenceChart.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.absenceChart.Axis.Z2.MinorGridLines.Thickness = 1;
			this.absenceChart.Axis.Z2.MinorGridLines.Visible = false;
			this.absenceChart.Axis.Z2.ScrollScale.Height = 10;
			this.absenceChart.Axis.Z2.ScrollScale.Visible = false;
			this.absenceChart.Axis.Z2.ScrollScale.Width = 15;
			this.absenceChart.Axis.Z2.TickmarkInterval = 0;
			this.absenceChart.Axis.Z2.Visible = false;
			this.absenceChart.Border.CornerRadius = 5;
			this.absenceChart.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomRandom;
			this.absenceChart.Data.EmptyStyle.LineStyle.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.absenceChart.Data.EmptyStyle.LineStyle.EndStyle = Infragistics.UltraChart.Shared.Styles.LineCapStyle.NoAnchor;
			this.absenceChart.Data.EmptyStyle.LineStyle.MidPointAnchors = false;
			this.absenceChart.Data.EmptyStyle.LineStyle.StartStyle = Infragistics.UltraChart.Shared.Styles.LineCapStyle.NoAnchor;
			this.absenceChart.Data.ZeroAligned = true;
			this.absenceChart.Legend.SpanPercentage = 19;
			this.absenceChart.Legend.Visible = true;
			lineChartAppearance2.NullHandling = Infragistics.UltraChart.Shared.Styles.NullHandling.DontPlot;
			this.absenceChart.LineChart = lineChartAppearance2;
			this.absenceChart.Location = new System.Drawing.Point(8, 370);
			this.absenceChart.Name = "absenceChart";
			this.absenceChart.Size = new System.Drawing.Size(710, 278);
			this.absenceChart.TabIndex = 20;
			this.absenceChart.TitleLeft.HorizontalAlign = System.Drawing.StringAlignment.Center;
			this.absenceChart.TitleLeft.Text = "Percentage of Working Days";
			this.absenceChart.TitleLeft.Visible = true;
			this.absenceChart.Tooltips.FormatString = "<DATA_VALUE:0.00>%";
			this.absenceChart.Tooltips.HighlightOutlineColor = System.Drawing.Color.Yellow;
			this.absenceChart.Tooltips.UseControl = false;
			// 
			// baseLine
			// 
			this.baseLine.Location = new System.Drawing.Point(776, 515);
			this.baseLine.MaskInput = "{LOC}nnnnnnnnnn.nn";
			this.baseLine.MaxValue = ((object)(100));
			this.baseLine.MinValue = ((object)(0));
			this.baseLine.Name = "baseLine";
			this.baseLine.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.baseLine.PromptChar = ' ';
			this.baseLine.Size = new System.Drawing.Size(110, 21);
			this.baseLine.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.baseLine.TabIndex = 11;
			this.baseLine.ValueChanged += new System.EventHandler(this.baseLine_ValueChanged);
			// 
			// baselineLabel
			// 
			this.baselineLabel.Location = new System.Drawing.Point(723, 517);
			this.baselineLabel.Name = "baselineLabel";
			this.baselineLabel.Size = new System.Drawing.Size(52, 16);
			this.baselineLabel.TabIndex = 10;
			this.baselineLabel.Text = "Baseline:";
			// 
			// overlayGroupBox1
			// 
			appearance8.FontData.BoldAsString = "True";
			this.overlayGroupBox1.Appearance = appearance8;
			this.overlayGroupBox1.BackColor = System.Drawing.Color.Transparent;
			appearance9.BorderColor = System.Drawing.Color.SteelBlue;
			this.overlayGroupBox1.ContentAreaAppearance = appearance9;
			this.overlayGroupBox1.Controls.Add(this.holidayOptionSet);
			this.overlayGroupBox1.Location = new System.Drawing.Point(726, 45);
			this.overlayGroupBox1.Name = "overlayGroupBox1";
			this.overlayGroupBox1.Size = new System.Drawing.Size(160, 146);
			this.overlayGroupBox1.SupportThemes = false;
			this.overlayGroupBox1.TabIndex = 6;
			this.overlayGroupBox1.Text = "Overlay:";
			// 
			// holidayOptionSet
			// 
			this.holidayOptionSet.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.holidayOptionSet.CheckedIndex = 0;
			this.holidayOptionSet.FlatMode = true;
			this.holidayOptionSet.ItemAppearance = appearance10;
			valueListItem11.DataValue = 0;
			valueListItem11.DisplayText = "Actual / Remaining";
			valueListItem12.DataValue = 1;
			valueListItem12.DisplayText = "Last Year";
			valueListItem13.DataValue = 2;
			valueListItem13.DisplayText = "Last 2 Years";
			valueListItem14.DataValue = 3;
			valueListItem14.DisplayText = "Weighted Prediction";
			valueListItem16.DataValue = 4;
			valueListItem16.DisplayText = "All";
			this.holidayOptionSet.Items.Add(valueListItem11);
			this.holidayOptionSet.Items.Add(valueListItem12);
			this.holidayOptionSet.Items.Add(valueListItem13);
			this.holidayOptionSet.Items.Add(valueListItem14);
			this.holidayOptionSet.Items.Add(valueListItem16);
			this.holidayOptionSet.ItemSpacingVertical = 10;
			this.holidayOptionSet.Location = new System.Drawing.Point(8, 20);
			this.holidayOptionSet.Name = "holidayOptionSet";
			this.holidayOptionSet.Size = new System.Drawing.Size(144, 116);
			this.holidayOptionSet.TabIndex = 0;
			this.holidayOptionSet.Text = "Actual / Remaining";
			this.holidayOptionSet.ValueChanged += new System.EventHandler(this.holidayOptionSet_ValueChanged);
			// 
			// overlayGroupBox2
			// 
			appearance11.FontData.BoldAsString = "True";
			this.overlayGroupBox2.Appearance = appearance11;
			this.overlayGroupBox2.BackColor = System.Drawing.Color.Transparent;
			appearance12.BorderColor = System.Drawing.Color.SteelBlue;
			this.overlayGroupBox2.ContentAreaAppearance = appearance12;
			this.overlayGroupBox2.Controls.Add(this.absenceOptionSet);
			this.overlayGroupBox2.Location = new System.Drawing.Point(726, 361);
			this.overlayGroupBox2.Name = "overlayGroupBox2";
			this.overlayGroupBox2.Size = new System.Drawing.Size(160, 146);
			this.overlayGroupBox2.SupportThemes = false;
			this.overlayGroupBox2.TabIndex = 9;
			this.overlayGroupBox2.Text = "Overlay:";
			// 
			// absenceOptionSet
			// 
			this.absenceOptionSet.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.absenceOptionSet.CheckedIndex = 0;
			this.absenceOptionSet.FlatMode = true;
			this.absenceOptionSet.ItemAppearance = appearance13;
			valueListItem17.DataValue = 0;
			valueListItem17.DisplayText = "Actual";
			valueListItem18.DataValue = 1;
			valueListItem18.DisplayText = "Last Year";
			valueListItem19.DataValue = 2;
			valueListItem19.DisplayText = "Last Year\'s Average";
			valueListItem20.DataValue = 3;
			valueListItem20.DisplayText = "This Year\'s Average";
			valueListItem21.DataValue = 4;
			valueListItem21.DisplayText = "All";
			this.absenceOptionSet.Items.Add(valueListItem17);
			this.absenceOptionSet.Items.Add(valueListItem18);
			this.absenceOptionSet.Items.Add(valueListItem19);
			this.absenceOptionSet.Items.Add(valueListItem20);
			this.absenceOptionSet.Items.Add(valueListItem21);
			this.absenceOptionSet.ItemSpacingVertical = 10;
			this.absenceOptionSet.Location = new System.Drawing.Point(8, 20);
			this.absenceOptionSet.Name = "absenceOptionSet";
			this.absenceOptionSet.Size = new System.Drawing.Size(144, 116);
			this.absenceOptionSet.TabIndex = 0;
			this.absenceOptionSet.Text = "Actual";
			this.absenceOptionSet.ValueChanged += new System.EventHandler(this.absenceOptionSet_ValueChanged);
			// 
			// deviation
			// 
			appearance14.TextHAlign = Infragistics.Win.HAlign.Right;
			this.deviation.Appearance = appearance14;
			this.deviation.Location = new System.Drawing.Point(810, 541);
			this.deviation.Name = "deviation";
			this.deviation.ReadOnly = true;
			this.deviation.Size = new System.Drawing.Size(76, 21);
			this.deviation.TabIndex = 13;
			// 
			// deviationLabel
			// 
			this.deviationLabel.Location = new System.Drawing.Point(723, 537);
			this.deviationLabel.Name = "deviationLabel";
			this.deviationLabel.Size = new System.Drawing.Size(78, 28);
			this.deviationLabel.TabIndex = 12;
			this.deviationLabel.Text = "Deviation this year so far:";
			// 
			// undoDrillHolidayButton
			// 
			appearance15.Image = ((object)(resources.GetObject("appearance15.Image")));
			this.undoDrillHolidayButton.Appearance = appearance15;
			this.undoDrillHolidayButton.Enabled = false;
			this.undoDrillHolidayButton.ImageSize = new System.Drawing.Size(24, 24);
			this.undoDrillHolidayButton.Location = new System.Drawing.Point(726, 298);
			this.undoDrillHolidayButton.Name = "undoDrillHolidayButton";
			this.undoDrillHolidayButton.Size = new System.Drawing.Size(90, 34);
			this.undoDrillHolidayButton.TabIndex = 7;
			this.undoDrillHolidayButton.Text = "Undo Drilldown";
			this.undoDrillHolidayButton.Click += new System.EventHandler(this.undoDrillHolidayButton_Click);
			// 
			// undoDrillAbsenceButton
			// 
			appearance16.Image = ((object)(resources.GetObject("appearance16.Image")));
			this.undoDrillAbsenceButton.Appearance = appearance16;
			this.undoDrillAbsenceButton.Enabled = false;
			this.undoDrillAbsenceButton.ImageSize = new System.Drawing.Size(24, 24);
			this.undoDrillAbsenceButton.Location = new System.Drawing.Point(726, 614);
			this.undoDrillAbsenceButton.Name = "undoDrillAbsenceButton";
			this.undoDrillAbsenceButton.Size = new System.Drawing.Size(90, 34);
			this.undoDrillAbsenceButton.TabIndex = 14;
			this.undoDrillAbsenceButton.Text = "Undo Drilldown";
			this.undoDrillAbsenceButton.Click += new System.EventHandler(this.undoDrillAbsenceButton_Click);
			// 
			// ReportsDaysLostForecastForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(894, 698);
			this.Controls.Add(this.undoDrillAbsenceButton);
			this.Controls.Add(this.undoDrillHolidayButton);
			this.Controls.Add(this.deviationLabel);
			this.Controls.Add(this.deviation);
			this.Controls.Add(this.overlayGroupBox2);
			this.Controls.Add(this.overlayGroupBox1);
			this.Controls.Add(this.predictionYears);
			this.Controls.Add(this.yearsLabel);
			this.Controls.Add(this.predictionLabel);
			this.Controls.Add(this.baselineLabel);
			this.Controls.Add(this.baseLine);
			this.Controls.Add(this.absenceChart);
			this.Controls.Add(this.prevButton);
			this.Controls.Add(this.nextButton);
			this.Controls.Add(this.holidayYears);
			this.Controls.Add(this.holidayYearLabel);
			this.Name = "ReportsDaysLostForecastForm";
			this.Text = "Days Lost Forecast Report";
			this.Load += new System.EventHandler(this.ReportsDaysLostForecastForm_Load);
			this.Controls.SetChildIndex(this.exportButton, 0);
			this.Controls.SetChildIndex(this.holidayYearLabel, 0);
			this.Controls.SetChildIndex(this.holidayYears, 0);
			this.Controls.SetChildIndex(this.nextButton, 0);
			this.Controls.SetChildIndex(this.prevButton, 0);
			this.Controls.SetChildIndex(this.absenceChart, 0);
			this.Controls.SetChildIndex(this.baseLine, 0);
			this.Controls.SetChildIndex(this.baselineLabel, 0);
			this.Controls.SetChildIndex(this.closeButton, 0);
			this.Controls.SetChildIndex(this.summaryLabel, 0);
			this.Controls.SetChildIndex(this.reportChart, 0);
			this.Controls.SetChildIndex(this.dataGrid, 0);
			this.Controls.SetChildIndex(this.printButton, 0);
			this.Controls.SetChildIndex(this.detailsLabel, 0);
			this.Controls.SetChildIndex(this.predictionLabel, 0);
			this.Controls.SetChildIndex(this.yearsLabel, 0);
			this.Controls.SetChildIndex(this.predictionYears, 0);
			this.Controls.SetChildIndex(this.overlayGroupBox1, 0);
			this.Controls.SetChildIndex(this.overlayGroupBox2, 0);
			this.Controls.SetChildIndex(this.deviation, 0);
			this.Controls.SetChildIndex(this.deviationLabel, 0);
			this.Controls.SetChildIndex(this.undoDrillHolidayButton, 0);
			this.Controls.SetChildIndex(this.undoDrillAbsenceButton, 0);
			((System.ComponentModel.ISupportInitialize)(this.chartDataTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reportChart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.holidayYears)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.predictionYears)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.absenceChart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.baseLine)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.overlayGroupBox1)).EndInit();
			this.overlayGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.holidayOptionSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.overlayGroupBox2)).EndInit();
			this.overlayGroupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.absenceOptionSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.deviation)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Wires the data managers to the connection and caches the lookup values: the holiday
		/// category, the bank holiday reason ID, and the work pattern list used by addDays and by
		/// the working-day totals. A null connection leaves all of these unset, and the load and
		/// chart methods then skip their database work.
		/// </summary>
		public override void setConnectionManager(AdoConnectionManager ado)
		{
			adoManager = ado;
			if (adoManager != null)
			{
				manager.setEmployeeAttendanceManagerAdo(adoManager.getEmployeeAttendanceManagerAdo());
				employeeYearManager.setEmployeeHolidayYearManagerAdo(adoManager.getEmployeeHolidayYearManagerAdo());
				HolidayYearManagerData yearManager = new HolidayYearManagerData();
				yearManager.setHolidayYearManagerAdo(ado.getHolidayYearManagerAdo());
				holidayYears.setManager(yearManager);
				holidayCategoryID = manager.getHolidayCategoryID();
				OptionManagerData optionManager = new OptionManagerData();
				optionManager.setOptionManagerAdo(adoManager.getOptionManagerAdo());
				ArrayList options = optionManager.getOptionList(DataOptionType.Bestwork, true);
				foreach (OptionData data in options)
				{
					// Case-insensitive match on the option name; the loop stops at the first
					// match.
					if (data.getName().ToLower().CompareTo("bank holiday") == 0)
					{
						bankHolidayID = data.getID();
						break;
					}
				}
				patternManager.setEmployeeWorkPatternManagerAdo(adoManager.getEmployeeWorkPatternManagerAdo());
				patternList = patternManager.getWorkPatternList();
				setCompanyName(ado.getCompanyManagerAdo());
			}
		}

		/// <summary>
		/// Load order matters. Employees and leavers must be fetched before any working-day totals
		/// are computed. initialiseCharts must give the tables their columns and rows before
		/// showData writes into them. drawBaseline comes last so it can fill the baseline row,
		/// which resetChartData leaves alone.
		/// </summary>
		private void ReportsDaysLostForecastForm_Load(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;

			printGrid = false;

			ultraPrintDocument.DefaultPageSettings.Landscape = true;

			if (appData != null && adoManager != null)
			{
				EmployeeManagerData empManager = new EmployeeManagerData();
				empManager.setEmployeeManagerAdo(adoManager.getEmployeeManagerAdo());
				employeeList = empManager.getEmployeeSearchList(String.Empty, String.Empty, String.Empty, true, 0, 0, 0, appData.getSecurityLevel(), appData.getDepartmentLocationList());

				EmployeeLeaverManagerData leaverManager = new EmployeeLeaverManagerData();
				leaverManager.setEmployeeLeaverManagerAdo(adoManager.getEmployeeLeaverManagerAdo());
				leaverList = leaverManager.getLeaverList();
			}

			// Index 1 selects the item whose value is 1, so predictions look one year back by
			// default; showData parses this control's text.
			predictionYears.SelectedIndex = 1;

			holidayYears.getHolidayYears();
			holidayYears.selectCurrentYear();

			// Setting baseLine here raises its ValueChanged event, but baseLine_ValueChanged acts
			// only while detectChange is true.
			loadAbsenceBaseline();

			initialiseCharts();
			showData(0, 0);
			drawBaseline();

			// drawBaseline runs before this line, so its zero-baseline branch can apply during
			// load if detectChange was false until now; the ValueChanged handlers also check this
			// flag.
			detectChange = true;

			this.Cursor = Cursors.Default;
		}

		#region Show Sales Message
		/// <summary>
		/// Inserts an orange message label at summaryLabel's position and pushes the form's
		/// controls down to make room, growing the form and moving it up by half the growth. With
		/// summaryLabel 16 high, moveDown is 16 + 4 + 5 = 25, so the form grows by 25 and its top
		/// moves up 12, using integer division.
		/// </summary>
		private void ShowSalesMessage(string message)
		{
			int labelHeight = 4;
			int moveDown = summaryLabel.Height + labelHeight + 5;

			this.Height = this.Height + moveDown;
			this.Top = this.Top - moveDown / 2;

			Label label = new Label();
			label.Name = "SalesMessage";
			label.Font = new Font(this.Font, FontStyle.Bold);
			label.Size = new Size(summaryLabel.Size.Width, summaryLabel.Size.Height + labelHeight);
			label.Location = summaryLabel.Location;
			label.Text = message;
			label.BackColor = Color.Orange;
			label.BorderStyle = BorderStyle.FixedSingle;
			label.TextAlign = ContentAlignment.MiddleCenter;
			this.Controls.Add(label);

			summaryLabel.Top += moveDown;
			holidayYears.Top += moveDown;
			holidayYearLabel.Top += moveDown;
			predictionLabel.Top += moveDown;
			predictionYears.Top += moveDown;
			yearsLabel.Top += moveDown;
			reportChart.Top += moveDown;
			overlayGroupBox1.Top += moveDown;
			undoDrillHolidayButton.Top += moveDown;
			detailsLabel.Top += moveDown;
			absenceChart.Top += moveDown;
			overlayGroupBox2.Top += moveDown;
			baselineLabel.Top += moveDown;
			baseLine.Top += moveDown;
			deviationLabel.Top += moveDown;
			deviation.Top += moveDown;
			undoDrillAbsenceButton.Top += moveDown;
			printButton.Top += moveDown;
			exportButton.Top += moveDown;
			dataGrid.Top += moveDown;
			prevButton.Top += moveDown;
			nextButton.Top += moveDown;
			closeButton.Top += moveDown;

		}
		#endregion

		/// <summary>
		/// Reads the absence baseline from system parameters record 0; with no connection or no
		/// record, the editor is set to 0.
		/// </summary>
		private void loadAbsenceBaseline()
		{
			double baseline = 0;
			if (adoManager != null)
			{
				SystemParametersManagerData managerData = new SystemParametersManagerData();
				managerData.setSystemParametersManagerAdo(adoManager.getSystemParametersManagerAdo());
				SystemParametersData data = managerData.getSystemParameters(0);
				if (data != null)
				{
					baseline = data.getAbsenceBaseline();
				}
			}

			baseLine.Value = baseline;
		}

		/// <summary>
		/// Writes the editor's baseline back to system parameters record 0. An existing record is
		/// updated; if none exists, a new one is saved with statutory holidays included.
		/// </summary>
		private void saveAbsenceBaseline()
		{
			if (adoManager != null)
			{
				double value = (double)baseLine.Value;
				SystemParametersManagerData managerData = new SystemParametersManagerData();
				managerData.setSystemParametersManagerAdo(adoManager.getSystemParametersManagerAdo());
				SystemParametersData data = managerData.getSystemParameters(0);
				bool update = true;
				if (data == null)
				{
					data = new SystemParametersData();
					data.setIncludeStatutoryHolidays(true);
					update = false;
				}
				data.setAbsenceBaseline(value);
				if (update)
				{
					managerData.update(data);
				}
				else
				{
					managerData.save(ref data);
				}
			}
		}

		/// <summary>
		/// Baseline edits are written to the database from this click handler.
		/// </summary>
		private void closeButton_Click(object sender, System.EventArgs e)
		{
			saveAbsenceBaseline();
		}

		#region Charting

		/// <summary>
		/// Gives both chart tables their columns and five rows, and attaches a drill element to
		/// every plotted point. The absence table gets 37 columns; the Days and WorkingDays blocks
		/// are excluded from the plot, so only the twelve month columns are drawn, while the
		/// tooltip still reads the hidden blocks. MonthPos starts at 0 until resetChartData sets
		/// the calendar month of each column.
		/// </summary>
		private void initialiseCharts()
		{
			string columnName;
			Type intType = typeof(double);
			Type stringType = typeof(String);
			chartDataTable.Columns.Add("Title", stringType);
			absenceDataTable.Columns.Add("Title", stringType);

			int i;
			int begin = monthSize * 2;
			int end = monthSize * 3;

			for (i = 1; i <= monthSize; i++)
			{
				columnName = "Month" + i.ToString();
				chartDataTable.Columns.Add(columnName, intType);
				absenceDataTable.Columns.Add(columnName, intType);
				chartDataTable.Columns[i].ExtendedProperties.Add("MonthPos", 0);
				absenceDataTable.Columns[i].ExtendedProperties.Add("MonthPos", 0);
			}
			// Columns 13 to 24 hold absence days and columns 25 to 36 hold working days per month,
			// matching the +monthSize and +monthSize*2 offsets used in showData.
			for (i = monthSize + 1; i <= begin; i++)
			{
				columnName = "Days" + (i - monthSize).ToString();
				absenceDataTable.Columns.Add(columnName, intType);
				absenceChart.Data.IncludeColumn(i, false);
			}
			for (i = begin + 1; i <= end; i++)
			{
				columnName = "WorkingDays" + (i - begin).ToString();
				absenceDataTable.Columns.Add(columnName, intType);
				absenceChart.Data.IncludeColumn(i, false);
			}

			object[] title1 = new object[monthSize + 1];
			object[] title2 = new object[end + 1];
			DataRow dataRow = null;
			// Sixty elements per chart, one for each of five rows times twelve months, stored at
			// index (column - 1) + row * 12; row 2, column 3 lands at 26. Each element points at
			// its chart's drill table and at this form as the handler.
			Infragistics.UltraChart.Resources.DrillElement[] holidayDrillElements = new Infragistics.UltraChart.Resources.DrillElement[monthSize * 5];
			Infragistics.UltraChart.Resources.DrillElement[] absenceDrillElements = new Infragistics.UltraChart.Resources.DrillElement[monthSize * 5];
			int idx;
			int r;
			for (r = 0; r < 5; r++)
			{
				if (r == 0)
				{
					title1[0] = holidayLineNames[0];
					title2[0] = absenceLineNames[0];
				}
				else if (r == 1)
				{
					title1[0] = holidayLineNames[1];
					title2[0] = absenceLineNames[1];
				}
				else if (r == 2)
				{
					title1[0] = holidayLineNames[2];
					title2[0] = absenceLineNames[2];
				}
				else if (r == 3)
				{
					title1[0] = holidayLineNames[3];
					title2[0] = absenceLineNames[3];
				}
				else if (r == 4)
				{
					title1[0] = holidayLineNames[4];
					title2[0] = absenceLineNames[4];
				}
				for (i = 1; i < absenceDataTable.Columns.Count; i++)
				{
					if (i < monthSize + 1)
					{
						title1[i] = null;
						title2[i] = null;
						idx = i - 1 + r * monthSize;
						holidayDrillElements[idx] = new Infragistics.UltraChart.Resources.DrillElement();
						absenceDrillElements[idx] = new Infragistics.UltraChart.Resources.DrillElement();

						holidayDrillElements[idx].ChartType = ChartType.LineChart;
						holidayDrillElements[idx].DrillDown = this;
						holidayDrillElements[idx].ID.Row = r;
						holidayDrillElements[idx].ID.Column = i;
						holidayDrillElements[idx].DataSource = drillDataTable1;

						absenceDrillElements[idx].ChartType = ChartType.LineChart;
						absenceDrillElements[idx].DrillDown = this;
						absenceDrillElements[idx].ID.Row = r;
						absenceDrillElements[idx].ID.Column = i;
						absenceDrillElements[idx].DataSource = drillDataTable2;
					}
				}
				dataRow = chartDataTable.NewRow();
				dataRow.ItemArray = title1;
				chartDataTable.Rows.Add(dataRow);

				dataRow = absenceDataTable.NewRow();
				dataRow.ItemArray = title2;
				absenceDataTable.Rows.Add(dataRow);
			}
			reportChart.Drill.DrillElements = holidayDrillElements;
			absenceChart.Drill.DrillElements = absenceDrillElements;

			// Five paint elements per chart, one for each data row.
			reportChart.ColorModel.Skin.PEs.Add(new Infragistics.UltraChart.Resources.Appearance.PaintElement(Color.Gold));
			reportChart.ColorModel.Skin.PEs.Add(new Infragistics.UltraChart.Resources.Appearance.PaintElement(Color.Red));
			reportChart.ColorModel.Skin.PEs.Add(new Infragistics.UltraChart.Resources.Appearance.PaintElement(Color.Blue));
			reportChart.ColorModel.Skin.PEs.Add(new Infragistics.UltraChart.Resources.Appearance.PaintElement(Color.Green));
			reportChart.ColorModel.Skin.PEs.Add(new Infragistics.UltraChart.Resources.Appearance.PaintElement(Color.Purple));
			absenceChart.ColorModel.Skin.PEs.Add(new Infragistics.UltraChart.Resources.Appearance.PaintElement(Color.Red));
			absenceChart.ColorModel.Skin.PEs.Add(new Infragistics.UltraChart.Resources.Appearance.PaintElement(Color.Gold));
			absenceChart.ColorModel.Skin.PEs.Add(new Infragistics.UltraChart.Resources.Appearance.PaintElement(Color.Blue));
			absenceChart.ColorModel.Skin.PEs.Add(new Infragistics.UltraChart.Resources.Appearance.PaintElement(Color.Green));
			absenceChart.ColorModel.Skin.PEs.Add(new Infragistics.UltraChart.Resources.Appearance.PaintElement(Color.Purple));

			// Column 0 (Title) supplies the series labels shown in the legend.
			reportChart.Data.RowLabelsColumn = 0;
			absenceChart.Data.RowLabelsColumn = 0;

			reportChart.DataSource = chartDataTable;
			absenceChart.DataSource = absenceDataTable;

			setAbsenceTooltip(absenceDataTable);

		}

		/// <summary>
		/// Replaces the absence chart's tooltip with a custom ChartPercentDaysLabel that reads the
		/// given table. The second argument is true for a drill table and false for the main
		/// absence table, which tells the label which column layout it is reading.
		/// </summary>
		private void setAbsenceTooltip(DataTable dataTable)
		{
			Hashtable hash = new Hashtable();
			hash.Add("ChartLabel", new ChartPercentDaysLabel(dataTable, dataTable != absenceDataTable));
			absenceChart.LabelHash = hash;
			absenceChart.Tooltips.Format = Infragistics.UltraChart.Shared.Styles.TooltipStyle.Custom;
			absenceChart.Tooltips.FormatString = "<ChartLabel>";
		}

		/// <summary>
		/// Clears the data cells and rotates the twelve month columns so the first one is the
		/// holiday year's start month, recording each column's calendar month in MonthPos. In the
		/// absence table, row 1 is left untouched because it holds the baseline drawn by
		/// drawBaseline.
		/// </summary>
		private void resetChartData(int startMonth, DataTable dataTable, bool absence)
		{
			// Clamped to 1..12, so a start date of MinValue from getDateRange still gives a usable
			// month.
			startMonth = Math.Max(Math.Min(startMonth, monthSize), 1);
			object[] values;
			DataRow dataRow;
			int i, n;
			n = dataTable.Rows.Count;
			for (i = 0; i < n; i++)
			{
				if (!absence || i != 1)
				{
					dataRow = dataTable.Rows[i];
					values = dataRow.ItemArray;
					for (int j = 1; j < dataTable.Columns.Count; j++)
					{
						values[j] = DBNull.Value;
					}
					dataRow.ItemArray = values;
				}
			}

			// Names are first reset to Month1..Month12 because column names must be unique;
			// renaming straight to month names could collide with a month name still held by
			// another column.
			for (i = 1; i <= monthSize; i++)
			{
				dataTable.Columns[i].ColumnName = string.Format("Month{0}", i);
			}

			string[] months = System.Globalization.DateTimeFormatInfo.CurrentInfo.MonthNames;
			//start overlaying column name from the 2nd column, setting the true month against it
			for (i = startMonth; i <= monthSize; i++)
			{
				dataTable.Columns[i - startMonth + 1].ColumnName = months[i - 1];
				dataTable.Columns[i - startMonth + 1].ExtendedProperties["MonthPos"] = i;
			}

			//complete the list with the trunkated months at the end
			int q = monthSize + 1 - startMonth;
			// Example with startMonth 4: columns 1 to 9 become April to December (MonthPos 4 to
			// 12), q is 9, and columns 10 to 12 become January to March (MonthPos 1 to 3).
			for (int i1 = 1; i1 < startMonth; i1++)
			{
				dataTable.Columns[i1 + q].ColumnName = months[i1 - 1];
				dataTable.Columns[i1 + q].ExtendedProperties["MonthPos"] = i1;
			}
		}

		/// <summary>
		/// Recalculates one year of data and writes it into the chart tables. yearsPreviously 0 is
		/// the selected year: it clears and redraws everything, predictions included. Values 1 and
		/// 2 fill only the earlier-year rows (holiday rows 2 and 3, absence row 2). The month list
		/// for that year is rebuilt, attendance is spread into it, and the monthly totals go into
		/// the columns whose MonthPos matches.
		/// </summary>
		private void showData(int yearsPreviously, int type)
		{
			//Type 0 means all, 1 = Holiday, 2 = Absence
			this.Cursor = Cursors.WaitCursor;

			bool updateHoliday = type <= 1;
			bool updateAbsence = type == 0 || type == 2;

			bool clearData = (yearsPreviously == 0);

			DateTime holidayYearStart = DateTime.Today;
			DateTime holidayYearEnd = DateTime.Today;

			// Overwrites the shared dateRange with the requested year's range; the code below
			// reads dateRange, not the selected year.
			getDateRange(yearsPreviously, ref holidayYearStart, ref holidayYearEnd);

			if (clearData)
			{
				if (updateHoliday)
				{
					resetChartData(holidayYearStart.Month, chartDataTable, false);
					reportChart.TitleTop.Text = String.Format("Holidays from {0} to {1}", dateRange[0].ToString("MMMM yyyy"), dateRange[1].ToString("MMMM yyyy"));
				}

				if (updateAbsence)
				{
					resetChartData(holidayYearStart.Month, absenceDataTable, true);
					absenceChart.TitleTop.Text = String.Format("Absences from {0} to {1}", dateRange[0].ToString("MMMM yyyy"), dateRange[1].ToString("MMMM yyyy"));
				}
			}

			if (appData != null && adoManager != null)
			{
				//Type 0 = This Year, 1 = Last Year, 2 = Last 2Years
				bool lastYear = yearsPreviously == 1;
				bool lastTwoYears = yearsPreviously == 2;

				int m;

				// Only the clearing pass rebuilds the current-year list, so the previous-year
				// passes leave it intact for the drill view.
				if (clearData)
				{
					monthList.Clear();
					for (m = 1; m <= monthSize; m++)
					{
						monthList.Add(new ChartMonthData(dateRange[0].Year, m));
					}
				}
				else if (lastYear)
				{
					lastYearsMonthList.Clear();
					for (m = 1; m <= monthSize; m++)
					{
						lastYearsMonthList.Add(new ChartMonthData(dateRange[0].Year, m));
					}
				}
				else if (lastTwoYears)
				{
					lastTwoYearsMonthList.Clear();
					for (m = 1; m <= monthSize; m++)
					{
						lastTwoYearsMonthList.Add(new ChartMonthData(dateRange[0].Year, m));
					}
				}

				ChartMonthData data;
				double actualTotalHoliday = 0;
				// Falls back to one year of history when the prediction text does not parse.
				int yearsToAdd = 1;
				try
				{
					yearsToAdd = Int32.Parse(predictionYears.Text);
				}
				catch (Exception exc)
				{
					Trace.WriteLine(exc.Message);
				}
				// Attendance is fetched from this many years before the start, so earlier holidays
				// can fill totalHistoricHoliday. For example, a start of 1 Apr 2023 with 2 years
				// fetches from 1 Apr 2021.
				DateTime startYear = dateRange[0].AddYears(-yearsToAdd);

				ArrayList attendanceList = manager.getAttendanceList(startYear, dateRange[1], 0, 0, 0, appData.getSecurityLevel());
				// Last day of the current calendar month, placed in the start year of the range;
				// with today in June and a start of 1 Apr 2023, it is 30 Jun 2023.
				DateTime today = new DateTime(dateRange[0].Year, DateTime.Today.Month, DateTime.DaysInMonth(dateRange[0].Year, DateTime.Today.Month));

				// funcMonthList points at whichever list was just rebuilt, and all spreading and
				// predicting below goes into it.
				ArrayList funcMonthList;
				if (lastYear)
				{
					funcMonthList = lastYearsMonthList;
				}
				else if (lastTwoYears)
				{
					funcMonthList = lastTwoYearsMonthList;
				}
				else
				{
					funcMonthList = monthList;
				}

				//firstly it will get days taken up to current date
				if (attendanceList != null)
				{
					DateTime date;
					foreach (EmployeeAttendanceData attendance in attendanceList)
					{
						date = attendance.getStartDate();
						// Inside the year, non-bank holidays count as actual (type 0), and those
						// before the year start count as history (type 1). Bank holidays inside
						// the year are type 2 and are also summed for the working-day correction.
						// Anything outside the holiday category inside the year is absence (type
						// 3).
						if (attendance.getCategoryID() == holidayCategoryID)
						{
							if (attendance.getReasonID() != bankHolidayID)
							{
								if (updateHoliday)
								{
									if (date >= holidayYearStart && date <= holidayYearEnd)
									{
										addDays(funcMonthList, attendance, 0);

									}
									else if (attendance.getStartDate() < holidayYearStart)
									{
										// addDays indexes by calendar month only, so holidays from
										// every earlier year fetched accumulate in the same month
										// slot of this list.
										addDays(funcMonthList, attendance, 1);
									}
								}
							}
							else if (date >= holidayYearStart && date <= holidayYearEnd)
							{
								actualTotalHoliday += attendance.getDurationDays();
								addDays(funcMonthList, attendance, 2);
							}
						}
						else if (updateAbsence && date >= holidayYearStart && date <= holidayYearEnd)
						{
							addDays(funcMonthList, attendance, 3);
						}
					}

					//only if the current date within the year
					if (updateHoliday && dateRange[1] >= DateTime.Today)
					{
						// Counts the months remaining after the current one in the holiday year.
						// With an April start in June, (6 - 4 + 12) % 12 is 2, so 12 - 2 - 1 = 9
						// months, July to March. In March it gives 0, and no prediction is made.
						int monthsLeft = monthSize - ((today.Month - dateRange[0].Month + monthSize) % monthSize) - 1;
						if (monthsLeft > 0)
						{
							// The index ranges below are zero-based calendar months, so index
							// today.Month is the month after the current one. With an April start
							// and today in June, firstMonth 0 and lastMonth 12 cover January to
							// March and July to December. With today in January, both are 1, and
							// only February and March are covered.
							int firstMonth = (today.Month < dateRange[0].Month) ? today.Month : 0;
							int lastMonth = (today.Month < dateRange[0].Month) ? today.Month : monthSize;
							// Remaining entitlement at the end of the current month, floored at 0.
							double daysLeft = Math.Max(0, employeeYearManager.getDaysHolidayRemaining(0, today));
							double totalHistoricTaken = 0;
							//get total annual leave so far from historic months
							for (m = firstMonth; m < (dateRange[0].Month - 1); m++)
							{
								data = funcMonthList[m] as ChartMonthData;
								totalHistoricTaken += data.getTotalHistoricHoliday();
							}
							for (m = today.Month; m < lastMonth; m++)
							{
								data = funcMonthList[m] as ChartMonthData;
								totalHistoricTaken += data.getTotalHistoricHoliday();
							}
							// daysPerMonth spreads the remaining days evenly, so 90 days left over
							// 9 months gives 10 a month. histTakenPerMonth is a ratio of remaining
							// days to the history in those months: 90 remaining against 180
							// historic days gives 0.5. Each weighted day then becomes its actual
							// value plus half its historic figure. With no history, the ratio is
							// 1.
							double daysPerMonth = daysLeft / monthsLeft;
							double histTakenPerMonth;
							if (totalHistoricTaken > 0)
							{
								histTakenPerMonth = daysLeft / totalHistoricTaken;
							}
							else
							{
								histTakenPerMonth = 1;
							}
							//from current day, distribute the days left in monthsLeft months
							for (m = firstMonth; m < (dateRange[0].Month - 1); m++)
							{
								data = funcMonthList[m] as ChartMonthData;
								data.setWeightedHolidays(histTakenPerMonth);
								data.setPredictedHolidays(daysPerMonth);
							}
							for (m = today.Month; m < lastMonth; m++)
							{
								data = funcMonthList[m] as ChartMonthData;
								data.setWeightedHolidays(histTakenPerMonth);
								data.setPredictedHolidays(daysPerMonth);
							}
						}
					}
				}

				int dataColumn, column;
				double percentage = 0;
				double totalDays = 0;
				double totalAbsence = 0;
				double totalActual = 0;
				int monthPos = 0;
				DateTime monthStart;
				DateTime monthEnd;

				double maxValue = 0;
				//now set data in all the charts, colulmn by column
				object[] values;
				// Starting from the baseline keeps the baseline line inside the absence axis
				// range.
				double maxAbsenceValue = (double)baseLine.Value;
				// Seeds the holiday axis maximum from values already in rows 0, 1 and 4, so a
				// previous-year pass still keeps the current year's lines in range. A DBNull cell
				// keeps the last parsed value, which cannot raise the maximum.
				if (updateHoliday)
				{
					values = chartDataTable.Rows[0].ItemArray;
					object[] predValues = chartDataTable.Rows[1].ItemArray;
					object[] lastValues = chartDataTable.Rows[4].ItemArray;
					maxValue = 0;
					double cValue = 0;
					double lValue = 0;
					double cpValue = 0;
					for (m = 1; m < chartDataTable.Columns.Count; m++)
					{
						try
						{
							if (values[m] != DBNull.Value) cValue = Double.Parse(values[m].ToString());
							if (predValues[m] != DBNull.Value) lValue = Double.Parse(predValues[m].ToString());
							if (lastValues[m] != DBNull.Value) cpValue = Double.Parse(lastValues[m].ToString());
							maxValue = Math.Max(Math.Max(cValue, Math.Max(lValue, cpValue)), maxValue);
						}
						catch (Exception exc)
						{
							Trace.WriteLine(exc.Message);
						}
					}
				}

				// m is a zero-based calendar month; the inner loop finds the column whose MonthPos
				// is m + 1 and leaves dataColumn at -1 if none matches.
				for (m = 0; m < monthSize; m++)
				{
					data = funcMonthList[m] as ChartMonthData;
					dataColumn = -1;
					for (column = 1; column < chartDataTable.Columns.Count; column++)
					{
						try
						{
							monthPos = Int32.Parse(chartDataTable.Columns[column].ExtendedProperties["MonthPos"].ToString());
							if (monthPos == m + 1)
							{
								dataColumn = column;
								break;
							}
						}
						catch (Exception exc)
						{
							Trace.WriteLine(exc.Message);
						}
					}

					if (updateAbsence)
					{
						// Months before the start month belong to the next calendar year; with an
						// April start, January's working days are counted in the following year.
						int monthYear = (m + 1 < dateRange[0].Month) ? dateRange[0].Year + 1 : dateRange[0].Year;
						monthStart = new DateTime(monthYear, m + 1, 1);
						monthEnd = new DateTime(monthYear, m + 1, DateTime.DaysInMonth(monthYear, m + 1));
						totalDays = patternManager.getTotalWorkingDays(employeeList, leaverList, patternList, monthStart, monthEnd);
						totalActual += totalDays;
					}

					if (dataColumn >= 0)
					{
						//if on current year then apply predictions
						if (updateHoliday)
						{
							if (clearData)
							{
								// In the current-year pass, row 0 gets the actual days. Predicted
								// and weighted totals are negative or zero for months never
								// predicted, because every day starts at -1, so those cells become
								// DBNull and show as gaps.
								column = 0;
								double tVal = data.getTotalPredictedHoliday();
								values = chartDataTable.Rows[1].ItemArray;
								if (tVal <= 0)
								{
									values[dataColumn] = DBNull.Value;
								}
								else
								{
									values[dataColumn] = tVal;
								}
								chartDataTable.Rows[1].ItemArray = values;

								//Set weighted
								if (showHolidayWeighted())
								{
									tVal = data.getTotalWeightedHoliday();
									values = chartDataTable.Rows[4].ItemArray;
									if (tVal < 0)
									{
										values[dataColumn] = DBNull.Value;
									}
									else
									{
										values[dataColumn] = tVal;
									}
									chartDataTable.Rows[4].ItemArray = values;
								}
							}
							else
							{
								// Previous years write their actual totals into row 2 (one year
								// back) or row 3 (two years back).
								column = yearsPreviously + 1;
							}
							double dVal = data.getTotalActualHoliday();
							values = chartDataTable.Rows[column].ItemArray;
							values[dataColumn] = dVal;
							chartDataTable.Rows[column].ItemArray = values;

							maxValue = Math.Max(maxValue, Math.Max(data.getTotalWeightedHoliday(), Math.Max(data.getTotalPredictedHoliday(), dVal)));
						}

						if (updateAbsence)
						{
							// The year's absence total accumulates in every pass, but cells are
							// written only for the current year, and for last year when that
							// overlay is on.
							double td = data.getTotalAbsence();
							totalAbsence += td;
							if (clearData || (lastYear && showAbsencePreviousYear()))
							{
								column = clearData ? 0 : 2;
								values = absenceDataTable.Rows[column].ItemArray;
								//workingDays is used in the tooltip
								data.workingDays = totalDays - data.getTotalBankHoliday();
								// Working days less bank holiday days go to the WorkingDays block
								// for the tooltip, and the month's absence days go to the Days
								// block.
								values[dataColumn + monthSize * 2] = data.workingDays;
								// The percentage divides by the full working-day total, without
								// the bank holiday correction: 6 absence days over 200 working
								// days gives 3%.
								percentage = (totalDays == 0) ? 0 : td / totalDays * 100;
								//part of absence percentage is only displayed up to today's date
								if ((dateRange[0] > DateTime.Today) || (monthPos > DateTime.Today.Month && today >= DateTime.Today && yearsPreviously == 0))
								{
									// The cell is hidden when the range starts in the future. It
									// is also hidden in the current-year pass when the month's
									// calendar number is after the current month and the end of
									// the current month in the start year is not yet past.
									values[dataColumn] = DBNull.Value;
								}
								else
								{
									values[dataColumn] = percentage;
								}
								values[dataColumn + monthSize] = td;
								absenceDataTable.Rows[column].ItemArray = values;

								//get the max value for the Y axis auto scale
								maxAbsenceValue = Math.Max(maxAbsenceValue, percentage);
							}
						}

					}
				}

				if (updateHoliday)
				{
					// The holiday axis runs at least to 10 and leaves 10 days of headroom: a
					// maximum of 23.4 gives 34.
					reportChart.Axis.Y.RangeMax = Math.Ceiling(Math.Max(10, maxValue + 10));
				}

				if (updateAbsence && showAbsenceThisYearsAverage())
				{
					if (clearData)
					{
						values = absenceDataTable.Rows[0].ItemArray;
						object[] avgValues = absenceDataTable.Rows[4].ItemArray;
						double days = 0;
						// Row 4 copies this year's average into every month column where row 0 has
						// a value, and the average days into the matching Days and WorkingDays
						// cells.
						percentage = getThisYearsAverage(ref days);
						for (m = 1; m < absenceDataTable.Columns.Count; m++)
						{
							if (values[m] == DBNull.Value)
							{
								avgValues[m] = DBNull.Value;
							}
							else if (m <= monthSize)
							{
								avgValues[m] = percentage;
							}
							else
							{
								avgValues[m] = days;
							}
						}
						absenceDataTable.Rows[4].ItemArray = avgValues;
					}
				}

				if (updateAbsence)
				{
					if (lastYear)
					{
						// Last year's percentage is absence days over working days less bank
						// holiday days. When no baseline is set, it becomes the baseline, with
						// detectChange cleared so baseLine_ValueChanged does not redraw partway
						// through this calculation.
						totalActual -= actualTotalHoliday;
						if (totalActual > 0)
						{
							percentage = totalAbsence / totalActual * 100;
						}
						else
						{
							percentage = 0;
						}
						if ((double)baseLine.Value == 0)
						{
							detectChange = false;
							baseLine.Value = percentage;
							maxAbsenceValue = Math.Max(maxAbsenceValue, percentage);
							detectChange = true;
						}
					}
					// The absence axis leaves two percentage points of headroom above the larger
					// of the baseline and the highest month.
					absenceChart.Axis.Y.RangeMax = Math.Ceiling(maxAbsenceValue + 2);
				}
			}

			// Both charts rebind even when only one of them was updated.
			reportChart.DataBind();
			absenceChart.DataBind();

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Returns the previous year's absence percentage: absence days inside that year over the
		/// working days of its twelve months less bank holiday days, times 100. It returns 0 with
		/// no connection or no working days. When that overlay is shown, it also fills absence row
		/// 3 and rebinds the chart.
		/// </summary>
		private double getLastYearsAverage()
		{
			this.Cursor = Cursors.WaitCursor;

			double average = 0;

			DateTime holidayYearStart = DateTime.Today;
			DateTime holidayYearEnd = DateTime.Today;

			// Leaves the shared dateRange set to the previous year, which the working-day loop
			// below reads.
			getDateRange(1, ref holidayYearStart, ref holidayYearEnd);

			if (appData != null && adoManager != null)
			{
				int i;
				double[] dayNumber = new double[monthSize];
				double actualTotalHoliday = 0;
				for (i = 0; i < monthSize; i++)
				{
					dayNumber[i] = 0;
				}

				ArrayList attendanceList = manager.getAttendanceList(holidayYearStart, holidayYearEnd, 0, 0, 0, appData.getSecurityLevel());
				if (attendanceList != null)
				{
					DateTime date;
					foreach (EmployeeAttendanceData attendance in attendanceList)
					{
						date = attendance.getStartDate();
						// Absence days are grouped by the calendar month of their start date only.
						int m = date.Month - 1;
						if (attendance.getCategoryID() == holidayCategoryID)
						{
							// Bank holidays are summed without a date check here, relying on the
							// range of the attendance query.
							if (attendance.getReasonID() == bankHolidayID)
							{
								actualTotalHoliday += attendance.getDurationDays();
							}
						}
						else if (date >= holidayYearStart && date <= holidayYearEnd)
						{
							dayNumber[m] += attendance.getDurationDays();
						}
					}
				}

				DateTime monthStart;
				DateTime monthEnd;
				object[] values;
				double totalDays = 0;
				double totalAbsence = 0;
				double totalActual = 0;

				for (i = 0; i < monthSize; i++)
				{
					monthStart = new DateTime(dateRange[0].Year, i + 1, 1);
					monthEnd = new DateTime(dateRange[0].Year, i + 1, DateTime.DaysInMonth(dateRange[0].Year, i + 1));
					totalDays = patternManager.getTotalWorkingDays(employeeList, leaverList, patternList, monthStart, monthEnd);
					totalActual += totalDays;
					totalAbsence += dayNumber[i];
				}

				// Example: 2,400 working days less 80 bank holiday days leaves 2,320; with 70
				// absence days, the average is about 3.02%.
				totalActual -= actualTotalHoliday;
				if (totalActual > 0)
				{
					average = totalAbsence / totalActual * 100;
				}
				if (showAbsencePreviousYearsAverage())
				{
					// Row 3 gets the percentage in every month column and the average absence days
					// per month (the total divided by 12) in the Days and WorkingDays columns.
					totalAbsence = totalAbsence / monthSize;
					values = absenceDataTable.Rows[3].ItemArray;
					for (i = 1; i < absenceDataTable.Columns.Count; i++)
					{
						if (i <= monthSize)
						{
							values[i] = average;
						}
						else
						{
							values[i] = totalAbsence;
						}
					}
					absenceDataTable.Rows[3].ItemArray = values;

					absenceChart.DataBind();
				}
			}

			this.Cursor = Cursors.Default;
			return average;
		}

		/// <summary>
		/// Returns this year's absence percentage so far and, through days, the average absence
		/// days per month. It reads the first N columns of absence row 0 in table order, where N is
		/// the current calendar month number. Inside the loop, days sums the Days block and
		/// totalAbsence sums the WorkingDays block. With N of 6, 24 absence days over 120 working
		/// days gives 20% and days of 4. With no working days, it returns 0 and days stays an
		/// unaveraged sum.
		/// </summary>
		private double getThisYearsAverage(ref double days)
		{
			double average = 0;

			object[] values = absenceDataTable.Rows[0].ItemArray;
			double totalAbsence = 0;
			days = 0;
			int m = DateTime.Today.Month;
			for (int i = monthSize + 1; i <= monthSize + m; i++)
			{
				// Columns whose percentage is DBNull, such as hidden future months, are skipped.
				if (values[i - monthSize] != DBNull.Value)
				{
					days = days + (double)values[i];
					totalAbsence += (double)values[i + monthSize];
				}
			}
			if (totalAbsence > 0)
			{
				average = days / totalAbsence * 100;
				days = days / m;
			}
			return average;
		}

		/// <summary>
		/// Shows this year's average minus the baseline, so 4.50 against a baseline of 3 reads
		/// 1.50%.
		/// </summary>
		private void calculateDeviation()
		{
			double baseLine = (double)this.baseLine.Value;
			double days = 0;
			double thisYearsAverage = getThisYearsAverage(ref days);
			double deviation = thisYearsAverage - baseLine;

			this.deviation.Text = deviation.ToString("0.00") + "%";
		}

		/// <summary>
		/// Puts the baseline into every month column of absence row 1 and clears that row's
		/// day-count columns, after filling in a missing baseline and refreshing the deviation.
		/// </summary>
		private void drawBaseline()
		{
			double baseLine = (double)this.baseLine.Value;
			// A zero baseline is replaced by last year's average only while detectChange is false,
			// so a zero entered once the form is live is kept.
			if (baseLine == 0 && !detectChange)
			{
				double average = getLastYearsAverage();
				baseLine = average;
				this.baseLine.Value = baseLine;
			}

			calculateDeviation();

			object[] values = absenceDataTable.Rows[1].ItemArray;
			for (int i = 1; i < absenceDataTable.Columns.Count; i++)
			{
				if (i <= monthSize)
				{
					values[i] = baseLine;
				}
				else
				{
					values[i] = DBNull.Value;
				}
			}
			absenceDataTable.Rows[1].ItemArray = values;
			// A drill depth above zero means drillDataTable2 holds the absence drill rows, and
			// every one of its columns in row 1 gets the baseline.
			if (absenceChart.Drill.Depth > 0)
			{
				object[] values2 = drillDataTable2.Rows[1].ItemArray;
				for (int i = 1; i < drillDataTable2.Columns.Count; i++)
				{
					values2[i] = baseLine;
				}
				drillDataTable2.Rows[1].ItemArray = values2;
			}
		}

		#endregion

		#region Events

		/// <summary>
		/// Full recalculation after the year or prediction window changes. The current year goes
		/// first because it clears the tables and rebuilds monthList. The previous-year passes then
		/// fill their rows, and the drill views are rebuilt last from the new month lists.
		/// </summary>
		private void data_ValueChanged(object sender, System.EventArgs e)
		{
			if (detectChange)
			{
				showData(0, 0);

				if (showHolidayPreviousYear() || showAbsencePreviousYear())
				{
					showData(1, 0);
				}

				if (showHolidayPreviousTwoYears())
				{
					showData(2, 0);
				}

				// With last year's average shown, the deviation is the baseline minus last year's
				// average. Otherwise, calculateDeviation shows this year's average minus the
				// baseline, so the sign convention differs between the two modes.
				if (showAbsencePreviousYearsAverage())
				{
					double baseline = (double)this.baseLine.Value;
					double average = getLastYearsAverage();
					double deviation = baseline - average;
					this.deviation.Text = deviation.ToString("0.00") + "%";
				}
				else
				{
					calculateDeviation();
				}

				updateHolidayDrillDown();
				updateAbsenceDrillDown();
			}
		}

		/// <summary>
		/// Previous Year moves to index + 1 and Next Year to index - 1, so older years sit at
		/// higher indices.
		/// </summary>
		private void prevButton_Click(object sender, System.EventArgs e)
		{
			enableButtons(1);
		}

		private void nextButton_Click(object sender, System.EventArgs e)
		{
			enableButtons(-1);
		}

		/// <summary>
		/// Moves the selection by increment when the new index is in range, then refreshes the
		/// button states; an increment of 0 only refreshes them. Changing SelectedIndex leads to
		/// recalculation through holidayYears_ValueChanged.
		/// </summary>
		private void enableButtons(int increment)
		{
			int idx = holidayYears.SelectedIndex + increment;
			int cnt = holidayYears.Items.Count;
			if (idx >= 0 && idx < cnt)
			{
				if (increment != 0)
				{
					holidayYears.SelectedIndex = idx;
				}
				// Previous is disabled on the last (oldest) item and Next on the first.
				prevButton.Enabled = holidayYears.SelectedIndex < cnt - 1;
				nextButton.Enabled = holidayYears.SelectedIndex > 0;
			}
		}

		private void holidayYears_ValueChanged(object sender, System.EventArgs e)
		{
			if (detectChange)
			{
				enableButtons(0);
				data_ValueChanged(sender, e);
			}
		}

		private void baseLine_ValueChanged(object sender, System.EventArgs e)
		{
			if (detectChange)
			{
				drawBaseline();
			}
		}

		/// <summary>
		/// Each holiday overlay is either recalculated for the holiday chart only (type 1) or has
		/// its row cleared. The weighted pass uses yearsPreviously 0, so it also clears and redraws
		/// the current-year rows; it runs before the previous-year passes, which it would otherwise
		/// wipe.
		/// </summary>
		private void holidayOptionSet_ValueChanged(object sender, System.EventArgs e)
		{
			//0 = Actual, 1 = Last Year, 2 = Last 2 Years, 3 = Weighted, 4 = All
			int value = (int)holidayOptionSet.Value;
			if (showHolidayWeighted())
			{
				showData(0, 1);
			}
			else
			{
				resetDataRow(chartDataTable, 4);
			}

			if (showHolidayPreviousYear())
			{
				showData(1, 1);
			}
			else
			{
				resetDataRow(chartDataTable, 2);
			}

			if (showHolidayPreviousTwoYears())
			{
				showData(2, 1);
			}
			else
			{
				resetDataRow(chartDataTable, 3);
			}

			updateHolidayDrillDown();
		}

		/// <summary>
		/// Rebuilds the holiday drill view for the drilled column from the freshly computed month
		/// lists; does nothing when the chart is not drilled.
		/// </summary>
		private void updateHolidayDrillDown()
		{
			if (reportChart.Drill.Depth > 0 && holidayContext != null)
			{
				ChartMonthData monthData = null;
				ChartMonthData lastMonthData = null;
				ChartMonthData lastTwoMonthData = null;

				getDrillMonthData(holidayContext.getDrilledColumn(), ref monthData, ref lastMonthData, ref lastTwoMonthData);
				initialiseDrillDownChart(reportChart, drillDataTable1, monthData, lastMonthData, lastTwoMonthData, holidayLineNames, true);
			}
		}

		/// <summary>
		/// Option value 4 (All) turns on the overlay in each of these predicates.
		/// </summary>
		private bool showHolidayPreviousYear()
		{
			int value = (int)holidayOptionSet.Value;
			return value == 1 || value == 4;
		}

		private bool showHolidayPreviousTwoYears()
		{
			int value = (int)holidayOptionSet.Value;
			return value == 2 || value == 4;
		}

		private bool showHolidayWeighted()
		{
			int value = (int)holidayOptionSet.Value;
			return value == 3 || value == 4;
		}

		/// <summary>
		/// Same pattern for the absence chart with type 2. This year's average comes from the
		/// current-year pass, last year from the one-year-back pass, and last year's average row
		/// from getLastYearsAverage.
		/// </summary>
		private void absenceOptionSet_ValueChanged(object sender, System.EventArgs e)
		{
			//0 = Actual, 1 = Last Year, 2 = L.Y. Average, 3 = This Y. Average, 4 = All
			int value = (int)absenceOptionSet.Value;
			if (showAbsenceThisYearsAverage())
			{
				showData(0, 2);
			}
			else
			{
				resetDataRow(absenceDataTable, 4);
			}

			if (showAbsencePreviousYear())
			{
				showData(1, 2);
			}
			else
			{
				resetDataRow(absenceDataTable, 2);
			}

			if (showAbsencePreviousYearsAverage())
			{
				getLastYearsAverage();
			}
			else
			{
				resetDataRow(absenceDataTable, 3);
			}

			updateAbsenceDrillDown();

		}

		private void updateAbsenceDrillDown()
		{
			if (absenceChart.Drill.Depth > 0 && absenceContext != null)
			{
				ChartMonthData monthData = null;
				ChartMonthData lastMonthData = null;
				ChartMonthData lastTwoMonthData = null;

				getDrillMonthData(absenceContext.getDrilledColumn(), ref monthData, ref lastMonthData, ref lastTwoMonthData);
				initialiseDrillDownChart(absenceChart, drillDataTable2, monthData, lastMonthData, lastTwoMonthData, absenceLineNames, false);
			}
		}

		private bool showAbsencePreviousYear()
		{
			int value = (int)absenceOptionSet.Value;
			return value == 1 || value == 4;
		}

		private bool showAbsencePreviousYearsAverage()
		{
			int value = (int)absenceOptionSet.Value;
			return value == 2 || value == 4;
		}

		private bool showAbsenceThisYearsAverage()
		{
			int value = (int)absenceOptionSet.Value;
			return value == 3 || value == 4;
		}

		/// <summary>
		/// Sets every non-title cell of the row to DBNull; an out-of-range row is ignored.
		/// </summary>
		private void resetDataRow(DataTable dataTable, int row)
		{
			if (row >= 0 && row < dataTable.Rows.Count)
			{
				object[] values;
				for (int q = 1; q < dataTable.Columns.Count; q++)
				{
					values = dataTable.Rows[row].ItemArray;
					values[q] = System.DBNull.Value;
					dataTable.Rows[row].ItemArray = values;
				}
			}
		}

		/// <summary>
		/// Finds the holiday year yearsPreviously items after the selection and returns its exact
		/// start and end dates, while widening dateRange to whole months. If the index is out of
		/// range or the item has no data, it returns MinValue for both dates and leaves dateRange
		/// unchanged. A year starting 6 Apr 2023 gives a dateRange of 1 Apr 2023 to 31 Mar 2024.
		/// </summary>
		private void getDateRange(int yearsPreviously, ref DateTime holidayYearStart, ref DateTime holidayYearEnd)
		{
			holidayYearStart = DateTime.MinValue;
			holidayYearEnd = DateTime.MinValue;

			int index = holidayYears.SelectedIndex + yearsPreviously;
			if (index >= 0 && index < holidayYears.getItemCount())
			{
				HolidayYearData holidayYear = holidayYears.Items[index].DataValue as HolidayYearData;
				if (holidayYear != null)
				{
					holidayYearStart = holidayYear.getStartDate();
					holidayYearEnd = holidayYear.getEndDate();
					int m;
					int y;
					DateTime d = holidayYear.getStartDate();
					m = d.Month;
					y = holidayYear.getStartDate().Year;

					dateRange[0] = new DateTime(y, m, 1);

					d = dateRange[0].AddMonths(monthSize - 1);
					m = d.Month;
					y = d.Year;

					dateRange[1] = new DateTime(y, m, DateTime.DaysInMonth(y, m));
				}
			}
		}

		/// <summary>
		/// Prints the chart title as the criteria and, for the absence page, a baseline line, then
		/// returns the total height printed. marginBounds is a struct copy, so the caller advances
		/// its own bounds by the returned height.
		/// </summary>
		protected int printCriteria(Rectangle marginBounds, Graphics g, bool holidayCriteria)
		{
			Font font = new Font("Tahoma", 14);
			string criteria = holidayCriteria ? reportChart.TitleTop.Text : absenceChart.TitleTop.Text;
			int height = calrinixPrinting.printLine(criteria, font, Color.Black, marginBounds, g);

			marginBounds.Y += height;
			int h = 0;

			if (!holidayCriteria)
			{
				double value = (double)baseLine.Value;
				criteria = string.Format("{0} {1} days", baselineLabel.Text, value.ToString("n"));
				h = calrinixPrinting.printLine(criteria, font, Color.Black, marginBounds, g);
				marginBounds.Y += h;

				height += h;
			}

			return height;
		}

		/// <summary>
		/// Prints the holiday section on page one and the absence section on page two, each as
		/// label, criteria and chart, moving the bounds down after each piece.
		/// </summary>
		protected override void ultraPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			pageCount++;

			Rectangle marginBounds = e.MarginBounds;
			int height = 0;

			// The first page also carries the report title; the summary label is printed only if
			// it fits in the remaining height.
			if (pageCount == 1)
			{
				// Print the title
				height = calrinixPrinting.printTitle(marginBounds, e.Graphics, this.Text) + 5;
				marginBounds.Y += height;
				marginBounds.Height -= height;

				if (summaryLabel.Height <= marginBounds.Height)
				{
					// Print the description
					height = calrinixPrinting.printLabel(summaryLabel.Text, summaryLabel.Font, new Size(marginBounds.Width, summaryLabel.Height), new Point(marginBounds.X, marginBounds.Y), summaryLabel.Appearance.ForeColor, summaryLabel.Appearance.BackColor, e.Graphics);
					marginBounds.Y += height;
					marginBounds.Height -= height;
				}
				height = printCriteria(marginBounds, e.Graphics, true) + 10;
				marginBounds.Y += height;
				marginBounds.Height -= height;

				// Print the chart
				height = calrinixPrinting.printChart(reportChart, marginBounds, e.Graphics, true) + 10;
				marginBounds.Y += height;
				marginBounds.Height -= height;

				// Requests the second page; page two leaves HasMorePages at its default of false,
				// which ends the job.
				e.HasMorePages = true;
			}

			if (pageCount == 2)
			{
				if (detailsLabel.Height <= marginBounds.Height)
				{
					// Print the description
					height = calrinixPrinting.printLabel(detailsLabel.Text, detailsLabel.Font, new Size(marginBounds.Width, detailsLabel.Height), new Point(marginBounds.X, marginBounds.Y), detailsLabel.Appearance.ForeColor, detailsLabel.Appearance.BackColor, e.Graphics);
					marginBounds.Y += height;
					marginBounds.Height -= height;
				}
				height = printCriteria(marginBounds, e.Graphics, false) + 10;
				marginBounds.Y += height;
				marginBounds.Height -= height;

				// Print the chart
				height = calrinixPrinting.printChart(absenceChart, marginBounds, e.Graphics, true) + 10;
				marginBounds.Y += height;
				marginBounds.Height -= height;
			}
		}


		#endregion

		/// <summary>
		/// Spreads one attendance record over its days into the calendar-month slots of the given
		/// list. Every day before the last adds the smaller of the remaining duration and the work
		/// pattern's days for that date; the last day adds whatever remains. For a 2-day record
		/// from Friday to Monday, on a pattern with no weekend days, this adds 1 on Friday, 0 on
		/// Saturday and Sunday, and 1 on Monday.
		/// </summary>
		private void addDays(ArrayList monthList, EmployeeAttendanceData data, int type)
		{
			//type uses 0 for current year actual, 1 for previous year data, 2 for bank holidays, 3 for absence 
			if (data != null)
			{
				double dayNumber = data.getDurationDays();
				DateTime startDate = data.getStartDate();
				DateTime endDate = data.getEndDate();
				TimeSpan day = new TimeSpan(1, 0, 0, 0);
				// An open-ended record runs up to today.
				if (endDate == DateTime.MinValue) endDate = DateTime.Today;
				ChartMonthData monthData;
				while (startDate <= endDate)
				{
					EmployeeWorkPatternData workPattern = patternManager.getWorkPatternData(patternList, data.getCalrinixID());
					double patternDays = patternManager.getNumberOfDays(workPattern, startDate, startDate);
					// The slot is chosen by calendar month alone, so the date's year plays no part
					// here.
					monthData = monthList[startDate.Month - 1] as ChartMonthData;
					int day1 = startDate.Day - 1;
					if (startDate == endDate)
					{
						if (type == 0)
						{
							// Days past the slot's length are dropped; the month lists are sized
							// for a single year, so 29 February is lost when that year's February
							// has 28 days.
							if (day1 < monthData.actualHoliday.Length)
							{
								monthData.actualHoliday[day1] += dayNumber;
							}

						}
						else if (type == 1)
						{
							if (day1 < monthData.totalHistoricHoliday.Length)
							{
								monthData.totalHistoricHoliday[day1] += dayNumber;
							}

						}
						else if (type == 2)
						{
							if (day1 < monthData.bankHoliday.Length)
							{
								monthData.bankHoliday[day1] += dayNumber;
							}
						}
						else if (type == 3)
						{
							if (day1 < monthData.actualAbsence.Length)
							{
								monthData.actualAbsence[day1] += dayNumber;
							}
						}
					}
					else if (startDate < endDate)
					{
						if (type == 0)
						{
							if (day1 < monthData.actualHoliday.Length)
							{
								monthData.actualHoliday[day1] += Math.Min(dayNumber, patternDays);
							}

						}
						else if (type == 1)
						{
							if (day1 < monthData.totalHistoricHoliday.Length)
							{
								monthData.totalHistoricHoliday[day1] += Math.Min(dayNumber, patternDays);
							}

						}
						else if (type == 2)
						{
							if (day1 < monthData.bankHoliday.Length)
							{
								monthData.bankHoliday[day1] += Math.Min(dayNumber, patternDays);
							}
						}
						else if (type == 3)
						{
							if (day1 < monthData.actualAbsence.Length)
							{
								monthData.actualAbsence[day1] += Math.Min(dayNumber, patternDays);
							}
						}
						dayNumber = Math.Max(0, dayNumber - patternDays);
					}
					startDate += day;
				}
			}
		}

		#region IDrillDown2 Members

		/// <summary>
		/// The chart calls this when a plotted point is clicked. column gives the month through
		/// MonthPos, and data is the drill element's DataSource, whose table name shows which chart
		/// was clicked. The drill elements are cleared, the chart's settings are saved for undo,
		/// and the per-day table is built.
		/// </summary>
		public void Drill(int row, int column, Infragistics.UltraChart.Shared.Styles.ChartType chartType, object data)
		{
			ChartMonthData monthData = null;
			ChartMonthData lastMonthData = null;
			ChartMonthData lastTwoMonthData = null;

			getDrillMonthData(column, ref monthData, ref lastMonthData, ref lastTwoMonthData);

			DataTable drillDataTable = data as DataTable;

			if (monthData != null && drillDataTable != null)
			{
				if (drillDataTable.TableName.CompareTo("Holiday Drill Chart") == 0)
				{
					reportChart.Drill.DrillElements = null;
					holidayContext = new RestorableContext(reportChart, column);
					initialiseDrillDownChart(reportChart, drillDataTable, monthData, lastMonthData, lastTwoMonthData, holidayLineNames, true);
					undoDrillHolidayButton.Enabled = true;
				}
				else
				{
					absenceChart.Drill.DrillElements = null;
					absenceContext = new RestorableContext(absenceChart, column);
					initialiseDrillDownChart(absenceChart, drillDataTable, monthData, lastMonthData, lastTwoMonthData, absenceLineNames, false);
					undoDrillAbsenceButton.Enabled = true;
				}
			}

		}

		/// <summary>
		/// Always returns false and ignores assignments.
		/// </summary>
		public bool Cancel
		{
			get
			{
				return false;
			}
			set
			{
			}
		}

		/// <summary>
		/// Runs after a drill and sets the drilled chart's Y labels to two decimals.
		/// </summary>
		public void PostDrill(int row, int column, Infragistics.UltraChart.Shared.Styles.ChartType chartType, object dataSource)
		{
			DataTable drillDataTable = dataSource as DataTable;
			if (drillDataTable != null)
			{
				if (drillDataTable.TableName.CompareTo("Holiday Drill Chart") == 0)
				{
					reportChart.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:0.00>";
				}
				else
				{
					absenceChart.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:0.00>";
				}
			}
		}

		#endregion

		/// <summary>
		/// Maps a column of the holiday table to its month and returns that month's data from the
		/// current, last-year and two-years-back lists; a list not yet filled leaves its ref null.
		/// The holiday table's MonthPos serves both charts because showData rotates both tables by
		/// the start month of the same selected year. A parse failure is traced and leaves the refs
		/// untouched.
		/// </summary>
		private void getDrillMonthData(int column, ref ChartMonthData monthData, ref ChartMonthData lastMonthData, ref ChartMonthData lastTwoMonthData)
		{
			if (column < chartDataTable.Columns.Count)
			{
				try
				{
					int index = Int32.Parse(chartDataTable.Columns[column].ExtendedProperties["MonthPos"].ToString())-1;
					if (index >= 0 && index < monthList.Count)
					{
						monthData = monthList[index] as ChartMonthData;
						if (index < lastYearsMonthList.Count)
						{
							lastMonthData = lastYearsMonthList[index] as ChartMonthData;
						}
						if (index < lastTwoYearsMonthList.Count)
						{
							lastTwoMonthData = lastTwoYearsMonthList[index] as ChartMonthData;
						}
					}
				}
				catch (Exception exc)
				{
					Trace.WriteLine(exc.Message);
				}
			}
		}

		/// <summary>
		/// Fills a drill table with five rows of per-day values for one month, in lineNames order.
		/// The holiday version has one column per day. The absence version adds a second block of
		/// day counts after the percentages for the tooltip, then hides that block from the plot.
		/// Returns without changes if the month is not found among the main table's columns.
		/// </summary>
		private void initialiseDrillDownChart(UltraChart chart, DataTable drillDataTable, ReportsDaysLostForecastForm.ChartMonthData monthData, ReportsDaysLostForecastForm.ChartMonthData lastMonthData, ReportsDaysLostForecastForm.ChartMonthData lastTwoMonthData, string[] lineNames, bool holidayChart)
		{
			DataTable funcDataTable = (holidayChart ? chartDataTable : absenceDataTable);

			int column;
			int dataColumn = -1;
			int monthPos = -1;
			for (column = 1; column < funcDataTable.Columns.Count; column++)
			{
				try
				{
					monthPos = Int32.Parse(funcDataTable.Columns[column].ExtendedProperties["MonthPos"].ToString());
					if (monthPos == monthData.month)
					{
						dataColumn = column;
						break;
					}
				}
				catch (Exception exc)
				{
					Trace.WriteLine(exc.Message);
				}
			}

			if (dataColumn == -1)
			{
				return;
			}

			// Gives a title such as "Holidays April 2023", built from the month column's name and
			// the month data's year.
			chart.TitleTop.Text = string.Format("{0} {1} {2}", holidayChart ? "Holidays" : "Absences", funcDataTable.Columns[dataColumn].ColumnName, monthData.year);

			Type intType = typeof(double);
			Type stringType = typeof(String);

			// Rows and columns are both cleared because each month drilled can have a different
			// number of days.
			drillDataTable.Clear();
			drillDataTable.Columns.Clear();

			drillDataTable.Columns.Add("Title", stringType);
			int m;
			int mSize = monthData.getDaysInMonth();
			int lastYear = 0;
			int lastTwoYears = 0;

			if (lastMonthData != null)
			{
				lastYear = lastMonthData.getDaysInMonth();
			}
			if (lastTwoMonthData != null)
			{
				lastTwoYears = lastTwoMonthData.getDaysInMonth();
			}
			// Absence columns come in two blocks: 1..days for percentages and days+1..2*days for
			// the matching day counts.
			int end = holidayChart ? mSize : mSize * 2;
			for (m = 1; m <= end; m++)
			{
				drillDataTable.Columns.Add(m.ToString(), intType);
			}

			double maxValue = 0;

			object[] title1 = new object[end + 1];
			object[] title2 = new object[end + 1];
			object[] title3 = new object[end + 1];
			object[] title4 = new object[end + 1];
			object[] title5 = new object[end + 1];

			title1[0] = lineNames[0];
			title2[0] = lineNames[1];
			title3[0] = lineNames[2];
			title4[0] = lineNames[3];
			title5[0] = lineNames[4];

			if (holidayChart)
			{
				bool prevYear = showHolidayPreviousYear();
				bool prevTwoYears = showHolidayPreviousTwoYears();
				bool showWeighted = showHolidayWeighted();

				for (m = 1; m <= mSize; m++)
				{
					title1[m] = monthData.actualHoliday[m - 1];
					//now set data of predicted in this month
					if (monthData.predHoliday[m - 1] >= 0)
					{
						title2[m] = monthData.predHoliday[m - 1];
					}
					else
					{
						title2[m] = DBNull.Value;
					}
					// lastYear and lastTwoYears hold the day counts of the earlier months, so day
					// 29 of February is blank when the earlier February had 28 days.
					if (prevYear && lastYear >= m)
					{
						//set data from last year if there is data from last year
						title3[m] = lastMonthData.actualHoliday[m - 1];
						maxValue = Math.Max(maxValue, lastMonthData.actualHoliday[m - 1]);
					}
					else
					{
						title3[m] = DBNull.Value;
					}
					if (prevTwoYears && lastTwoYears >= m)
					{
						//set data from two years if there is data from the two years
						title4[m] = lastTwoMonthData.actualHoliday[m - 1];
						maxValue = Math.Max(maxValue, lastTwoMonthData.actualHoliday[m - 1]);
					}
					else
					{
						title4[m] = DBNull.Value;
					}
					if (showWeighted)
					{
						//set data from weighted holidays
						title5[m] = monthData.weightedHoliday[m - 1];
						maxValue = Math.Max(maxValue, monthData.weightedHoliday[m - 1]);
					}
					else
					{
						title5[m] = DBNull.Value;
					}
					maxValue = Math.Max(maxValue, Math.Max(monthData.actualHoliday[m - 1], monthData.predHoliday[m - 1]));
				}
				// Ten days of headroom above the largest plotted daily value.
				chart.Axis.Y.RangeMax = Math.Ceiling(maxValue + 10);
			}
			else
			{
				bool prevYear = showAbsencePreviousYear();
				bool prevYearAvg = showAbsencePreviousYearsAverage();
				bool thisYearAvg = showAbsenceThisYearsAverage();

				double baseline = (double)this.baseLine.Value;

				double totalActual = monthData.getTotalAbsence();
				double totalLastActual = 0;
				if (lastMonthData != null)
				{
					totalLastActual = lastMonthData.getTotalAbsence();
				}
				double perc = 0;
				double thisYearAvgDays = 0;
				double lastYearAvg = 0;
				double lastYearAvgDays = 0;
				// perc is the month's absence as a percentage of its working days, and
				// thisYearAvgDays is the month's absence spread over its calendar days.
				if (thisYearAvg && monthData.workingDays > 0)
				{
					thisYearAvgDays = monthData.getTotalAbsence();
					perc = thisYearAvgDays / monthData.workingDays * 100;
					thisYearAvgDays = thisYearAvgDays / mSize;
				}
				if (prevYearAvg && lastMonthData != null && lastMonthData.workingDays > 0)
				{
					lastYearAvgDays = lastMonthData.getTotalAbsence();
					lastYearAvg = lastYearAvgDays / lastMonthData.workingDays * 100;
					lastYearAvgDays = lastYearAvgDays / mSize;
				}

				for (m = 1; m <= mSize; m++)
				{
					// Each day's value is its share of the month's absence, so 2 of 10 absence
					// days gives 20%.
					if (totalActual > 0)
					{
						title1[m] = monthData.actualAbsence[m - 1] / totalActual * 100;
						maxValue = Math.Max(maxValue, (double)title1[m]);
					}
					else
					{
						title1[m] = 0d;
					}
					// The day's raw absence days go into the second block for the tooltip.
					title1[m + mSize] = monthData.actualAbsence[m - 1];

					title2[m] = baseline;
					title2[m + mSize] = 0;


					if (prevYear && lastYear >= m)
					{
						if (totalLastActual > 0)
						{
							title3[m] = lastMonthData.actualAbsence[m - 1] / totalLastActual * 100;
							maxValue = Math.Max(maxValue, (double)title3[m]);
							title3[m + mSize] = lastMonthData.actualAbsence[m - 1];
						}
						else
						{
							title3[m] = 0;
						}
					}
					else
					{
						title3[m] = DBNull.Value;
						title3[m + mSize] = DBNull.Value;
					}

					if (prevYearAvg)
					{
						title4[m] = lastYearAvg;
						title4[m + mSize] = lastYearAvgDays;
					}
					else
					{
						title4[m] = DBNull.Value;
						title4[m + mSize] = DBNull.Value;
					}

					DateTime startDate = new DateTime(monthData.year, monthData.month, m);
					// This year's average is drawn only up to today.
					if (startDate <= DateTime.Today && thisYearAvg != false)
					{
						title5[m] = perc;
						title5[m + mSize] = thisYearAvgDays;
					}
					else
					{
						title5[m] = DBNull.Value;
						title5[m + mSize] = DBNull.Value;
					}
				}
				// Drill columns share index numbers with the main table, so the day columns are
				// switched on and the count block off explicitly.
				for (int i = 1; i <= mSize; i++)
				{
					chart.Data.IncludeColumn(i, true);
				}
				for (int i = mSize + 1; i <= end; i++)
				{
					chart.Data.IncludeColumn(i, false);
				}
				chart.Axis.Y.RangeMax = Math.Ceiling(maxValue + 2);
				// Points the tooltip at the drill table's two-block layout.
				setAbsenceTooltip(drillDataTable);
			}

			DataRow dataRow = drillDataTable.NewRow();
			dataRow.ItemArray = title1;
			drillDataTable.Rows.Add(dataRow);

			dataRow = drillDataTable.NewRow();
			dataRow.ItemArray = title2;
			drillDataTable.Rows.Add(dataRow);

			dataRow = drillDataTable.NewRow();
			dataRow.ItemArray = title3;
			drillDataTable.Rows.Add(dataRow);

			dataRow = drillDataTable.NewRow();
			dataRow.ItemArray = title4;
			drillDataTable.Rows.Add(dataRow);

			dataRow = drillDataTable.NewRow();
			dataRow.ItemArray = title5;
			drillDataTable.Rows.Add(dataRow);
		}

		/// <summary>
		/// Per-day holiday and absence figures for one calendar month, with totals summed over its
		/// days.
		/// </summary>
		internal class ChartMonthData
		{
			public int month;
			public int year;
			/// <summary>
			/// Working days less bank holidays, set by showData and read by the drill view and the
			/// tooltip.
			/// </summary>
			public double workingDays;

			public double[] actualHoliday; //actual holidays taken in the month
			public double[] predHoliday; //predicted holidays in the month
			public double[] weightedHoliday; //weighted holidays taken in the month
			public double[] totalHistoricHoliday; //for historic purposes on months so far in the year, see how it fairs against predict holidays for rest of months of current year
			public double[] bankHoliday; //contains bank holidays
			public double[] actualAbsence; //Absence taken in the month

			internal ChartMonthData(int year, int month)
			{
				this.month = month;
				this.year = year;
				int days = getDaysInMonth();
				actualHoliday = new double[days];
				predHoliday = new double[days];
				weightedHoliday = new double[days];
				totalHistoricHoliday = new double[days];
				bankHoliday = new double[days];
				actualAbsence = new double[days];

				for (int i = 0; i < days; i++)
				{
					actualHoliday[i] = 0;
					// -1 marks a day without a prediction. A month never predicted sums to minus
					// its day count, which showData and the drill view turn into gaps.
					predHoliday[i] = -1;
					weightedHoliday[i] = -1;
					totalHistoricHoliday[i] = 0;
					bankHoliday[i] = 0;
					actualAbsence[i] = 0;
				}
			}

			public int getDaysInMonth()
			{
				return DateTime.DaysInMonth(year, month);
			}

			/// <summary>
			/// Sums the first days-in-month entries, returning 0 for a null array.
			/// </summary>
			private double getTotal(double[] data)
			{
				double total = 0;
				if (data != null)
				{
					int days = getDaysInMonth();
					for (int i = 0; i < days; i++)
					{
						total += data[i];
					}
				}
				return total;
			}

			public double getTotalActualHoliday()
			{
				return getTotal(actualHoliday);
			}

			public double getTotalPredictedHoliday()
			{
				return getTotal(predHoliday);
			}

			public double getTotalWeightedHoliday()
			{
				return getTotal(weightedHoliday);
			}

			public double getTotalHistoricHoliday()
			{
				return getTotal(totalHistoricHoliday);
			}

			public double getTotalBankHoliday()
			{
				return getTotal(bankHoliday);
			}

			public double getTotalAbsence()
			{
				return getTotal(actualAbsence);
			}

			/// <summary>
			/// Even split across the month: 10 days over a 31-day month puts about 0.32 on each
			/// day.
			/// </summary>
			public void setPredictedHolidays(double daysLeft)
			{
				int days = getDaysInMonth();
				//work out how many days go per day
				double daysPerDay = daysLeft / days;
				//for each day in the month, given by percentage for that whole month
				for (int i = 0; i < days; i++)
				{
					predHoliday[i] = daysPerDay;
				}
			}

			/// <summary>
			/// Each day becomes its actual holidays plus its historic holidays scaled by the ratio
			/// computed in showData.
			/// </summary>
			public void setWeightedHolidays(double historicHolidaysPerMonth)
			{
				int days = getDaysInMonth();
				for (int i = 0; i < days; i++)
				{
					weightedHoliday[i] = actualHoliday[i] + (totalHistoricHoliday[i] * historicHolidaysPerMonth);
				}
			}
		}

		/// <summary>
		/// Drills the chart back and restores the axes and title saved at drill time; the button
		/// stays enabled only while some drill depth remains.
		/// </summary>
		private void undoDrillHolidayButton_Click(object sender, System.EventArgs e)
		{
			reportChart.Drill.DrillBack();
			if (holidayContext != null)
			{
				holidayContext.Refresh(reportChart);
				holidayContext = null;
			}
			undoDrillHolidayButton.Enabled = reportChart.Drill.Depth > 0;
		}

		private void undoDrillAbsenceButton_Click(object sender, System.EventArgs e)
		{
			absenceChart.Drill.DrillBack();
			if (absenceContext != null)
			{
				absenceContext.Refresh(absenceChart);
				absenceContext = null;
				// Drilling switched columns on in the absence chart, so the Days and WorkingDays
				// blocks are hidden again and the tooltip is pointed back at the main table.
				for (int i = monthSize + 1; i <= absenceDataTable.Columns.Count; i++)
				{
					absenceChart.Data.IncludeColumn(i, false);
				}
				setAbsenceTooltip(absenceDataTable);
			}
			undoDrillAbsenceButton.Enabled = absenceChart.Drill.Depth > 0;
		}


		/// <summary>
		/// Snapshot of a chart's axis ranges, label appearances, title and Y label format taken
		/// before a drill, plus the drilled column. Undo uses it to put the settings back, and the
		/// update methods use it to rebuild the same month.
		/// </summary>
		internal class RestorableContext
		{
			private Infragistics.UltraChart.Resources.Appearance.AxisLabelAppearance x;
			private Infragistics.UltraChart.Resources.Appearance.AxisLabelAppearance y;
			private AxisRangeType yRangeType;
			private AxisRangeType xRangeType;
			private double yRangeMin;
			private double yRangeMax;
			private double xRangeMin;
			private double xRangeMax;
			private string title;
			private string yAxisLabelFormat;
			private int drilledColumn;

			internal RestorableContext(UltraChart chart, int drilledColumn)
			{
				this.drilledColumn = drilledColumn;
				// Remember the previous range settings
				this.yRangeType = chart.Axis.Y.RangeType;
				this.yRangeMin = chart.Axis.Y.RangeMin;
				this.yRangeMax = chart.Axis.Y.RangeMax;
				this.xRangeType = chart.Axis.X.RangeType;
				this.xRangeMin = chart.Axis.X.RangeMin;
				this.xRangeMax = chart.Axis.X.RangeMax;
				// The labels are cloned, so changes made while drilled do not alter the saved
				// copies.
				this.x = chart.Axis.X.Labels.Clone() as Infragistics.UltraChart.Resources.Appearance.AxisLabelAppearance;
				this.y = chart.Axis.Y.Labels.Clone() as Infragistics.UltraChart.Resources.Appearance.AxisLabelAppearance;
				this.title = chart.TitleTop.Text;
				this.yAxisLabelFormat = chart.Axis.Y.Labels.ItemFormatString;
			}

			internal int getDrilledColumn()
			{
				return drilledColumn;
			}

			internal void Refresh(UltraChart chart)
			{
				// Restore previous range settings
				chart.Axis.Y.RangeType = this.yRangeType;
				chart.Axis.Y.RangeMin = this.yRangeMin;
				chart.Axis.Y.RangeMax = this.yRangeMax;

				chart.Axis.X.RangeType = this.xRangeType;
				chart.Axis.X.RangeMin = this.xRangeMin;
				chart.Axis.X.RangeMax = this.xRangeMax;

				chart.Axis.X.Labels = this.x;
				chart.Axis.Y.Labels = this.y;

				chart.TitleTop.Text = this.title;
				chart.Axis.Y.Labels.ItemFormatString = this.yAxisLabelFormat;
			}
		}


	}
}
