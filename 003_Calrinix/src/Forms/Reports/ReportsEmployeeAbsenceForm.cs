/*
 * Builds an employee attendance report that lists absence records for a date range in a grid and
 * totals their days per reason in a pie chart. setConnectionManager gives the data managers their
 * data access objects and fills the department, location and type lists. The Load handler then
 * builds the grid columns and one zero-day chart row per reason, applies any preset type and calls
 * showData. showData clears the grid and chart totals, fetches records matching the criteria,
 * skips records whose employee is not found or is restricted, and adds a grid row and chart days
 * for each one it keeps. Once detectChange is set, every criteria control's change handler calls
 * showData again.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Infragistics.UltraChart.Core.Data;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Data.Processing;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Diagnostics;

namespace Calrinix.Forms.Reports
{

public class ReportsEmployeeAbsenceForm : ReportsForm
{
	// Extra selections in the absent day list
	private const DayOfWeek				all						= (DayOfWeek) 7;
	/// <summary>
	/// Both values lie past DayOfWeek's 0 to 6 range, so they can sit in the absentDay list beside
	/// the real days without clashing; showData tests for them by value.
	/// </summary>
	private const DayOfWeek				monAndFri				= (DayOfWeek) 8;

	// INSTANCE DATA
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
	private System.ComponentModel.IContainer components;
	/// <summary>
	/// These managers get their data access objects in setConnectionManager, so their queries rely
	/// on that call having run first.
	/// </summary>
	private EmployeeManagerData			employeeManager			= new EmployeeManagerData();
	private EmployeeJobManagerData		jobManager				= new EmployeeJobManagerData();
	private EmployeeAttendanceManagerData manager				= new EmployeeAttendanceManagerData();
	private OptionManagerData			optionManager			= new OptionManagerData();
	/// <summary>
	/// Replaced in initialiseChart by the attendance reason options; getReason looks up reason
	/// names here.
	/// </summary>
	private ArrayList					absenceList				= new ArrayList();
	private Infragistics.Win.Misc.UltraButton viewButton;
	/// <summary>
	/// Per-reason properties loaded in setConnectionManager and read by getAuthorised and
	/// getOptionColour; the field stays null if no connection was given.
	/// </summary>
	private ArrayList					reasonPropertyList;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor includeLeavers;
	private Calrinix.Forms.Controls.DropDownLists.DataLocationComboBox location;
	private Infragistics.Win.Misc.UltraLabel locationLabel;
	private Calrinix.Forms.Controls.DropDownLists.DataDepartmentComboBox department;
	private Infragistics.Win.Misc.UltraLabel deptLabel;
	/// <summary>
	/// Used by showData to turn a job's department and location IDs into names for the grid.
	/// </summary>
	private ArrayList					locationList;
	private ArrayList					departmentList;
	/// <summary>
	/// Read in the Load handler; showData gives a cost of zero to records in this category.
	/// </summary>
	private long						holidayCategoryID;
	private AdoConnectionManager		adoManager;

	// CONTRUCTORS
	public ReportsEmployeeAbsenceForm() : base()
	{
		InitializeComponent();

        // Show for the current month
        DateTime now = DateTime.Today, startDate, endDate;
        // Covers the whole current month; for example, a day in February of a leap year gives 1
        // February to 29 February.
        int year = now.Year, month = DateTime.Today.Month;
        startDate = new DateTime(year, month, 1);
        endDate = new DateTime(year, month, DateTime.DaysInMonth(year, month));
        initialiseReport(0, startDate, endDate);
    }

    public ReportsEmployeeAbsenceForm(long defaultTypeID, DateTime defaultStartDate, DateTime defaultEndDate) : base()
	{
		InitializeComponent();

        // Lets a caller preset the attendance type and the date range.
        initialiseReport(defaultTypeID, defaultStartDate, defaultEndDate);
    }

	private void initialiseReport(long defaultTypeID, DateTime defaultStartDate, DateTime defaultEndDate)
	{
		calrinixPrinting.initialisePrintDocument(ultraPrintDocument, this.Text);

		// The wanted type ID is parked in Tag and only applied in the Load handler, after
		// setConnectionManager has filled the type list.
		attendanceType.Tag = defaultTypeID;

		// Dates
		startDate.Value = defaultStartDate;
		endDate.Value = defaultEndDate;

		// Items go in Monday to Sunday and then the two extra choices, so index 0 is Monday;
		// showData casts the selected item's DataValue back to DayOfWeek.
		absentDay.Items.Add(DayOfWeek.Monday);
		absentDay.Items.Add(DayOfWeek.Tuesday);
		absentDay.Items.Add(DayOfWeek.Wednesday);
		absentDay.Items.Add(DayOfWeek.Thursday);
		absentDay.Items.Add(DayOfWeek.Friday);
		absentDay.Items.Add(DayOfWeek.Saturday);
		absentDay.Items.Add(DayOfWeek.Sunday);
        absentDay.Items.Add(all, "All Days");
        absentDay.Items.Add(monAndFri, "Mondays or Fridays");

        // Monday is the default, but the designer leaves the combo disabled until absencesOnCheck
        // is ticked.
        absentDay.SelectedIndex = 0;
    }

    #region Web Form Designer generated code
    protected override void Dispose( bool disposing )
	{
		if(disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose( disposing );
	}
	private void InitializeComponent()
	{
			this.components = new System.ComponentModel.Container();
			Infragistics.UltraChart.Resources.Appearance.PieChartAppearance pieChartAppearance1 = new Infragistics.UltraChart.Resources.Appearance.PieChartAppearance();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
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
			this.includeLeavers = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.location = new Calrinix.Forms.Controls.DropDownLists.DataLocationComboBox();
			this.locationLabel = new Infragistics.Win.Misc.UltraLabel();
			this.department = new Calrinix.Forms.Controls.DropDownLists.DataDepartmentComboBox();
			this.deptLabel = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this.chartDataTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.reportChart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.startDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.endDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.attendanceType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.absentDay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.location)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.department)).BeginInit();
			this.SuspendLayout();
			// 
			// reportChart
			// 
			this.reportChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.PieChart;
			this.reportChart.Axis.X.Labels.Flip = false;
			this.reportChart.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.reportChart.Axis.X.Labels.ItemFormatString = "<ITEM_LABEL>";
			this.reportChart.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalRightFacing;
			this.reportChart.Axis.X.Labels.OrientationAngle = 0;
			this.reportChart.Axis.X.Labels.SeriesLabels.Flip = false;
			this.reportChart.Axis.X.Labels.SeriesLabels.FormatString = "";
			this.reportChart.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.reportChart.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalRightFacing;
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
			this.reportChart.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalRightFacing;
			this.reportChart.Axis.X2.Labels.OrientationAngle = 0;
			this.reportChart.Axis.X2.Labels.SeriesLabels.Flip = false;
			this.reportChart.Axis.X2.Labels.SeriesLabels.FormatString = "";
			this.reportChart.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.reportChart.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalRightFacing;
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
			this.reportChart.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalRightFacing;
			this.reportChart.Axis.Y.Labels.OrientationAngle = 0;
			this.reportChart.Axis.Y.Labels.SeriesLabels.Flip = false;
			this.reportChart.Axis.Y.Labels.SeriesLabels.FormatString = "";
			this.reportChart.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.reportChart.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalRightFacing;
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
			this.reportChart.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalRightFacing;
			this.reportChart.Axis.Y2.Labels.OrientationAngle = 0;
			this.reportChart.Axis.Y2.Labels.SeriesLabels.Flip = false;
			this.reportChart.Axis.Y2.Labels.SeriesLabels.FormatString = "";
			this.reportChart.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.reportChart.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalRightFacing;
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
			this.reportChart.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalRightFacing;
			this.reportChart.Axis.Z.Labels.OrientationAngle = 0;
			this.reportChart.Axis.Z.Labels.SeriesLabels.Flip = false;
			this.reportChart.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.reportChart.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalRightFacing;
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
			this.reportChart.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalRightFacing;
			this.reportChart.Axis.Z2.Labels.OrientationAngle = 0;
			this.reportChart.Axis.Z2.Labels.SeriesLabels.Flip = false;
			this.reportChart.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.reportChart.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalRightFacing;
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
			this.reportChart.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomSkin;
			this.reportChart.Data.EmptyStyle.LineStyle.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.reportChart.Data.EmptyStyle.LineStyle.EndStyle = Infragistics.UltraChart.Shared.Styles.LineCapStyle.Butt;
			this.reportChart.Data.EmptyStyle.LineStyle.MidPointAnchors = false;
			this.reportChart.Data.EmptyStyle.LineStyle.StartStyle = Infragistics.UltraChart.Shared.Styles.LineCapStyle.Butt;
			this.reportChart.ForeColor = System.Drawing.SystemColors.ControlText;
			this.reportChart.Legend.Visible = true;
			this.reportChart.Location = new System.Drawing.Point(8, 130);
			pieChartAppearance1.ColumnIndex = 0;
			pieChartAppearance1.RadiusFactor = 80;
			this.reportChart.PieChart = pieChartAppearance1;
			this.reportChart.Size = new System.Drawing.Size(847, 255);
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
			appearance1.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			appearance1.BackColor2 = System.Drawing.Color.Yellow;
			appearance1.ForeColor = System.Drawing.Color.Black;
			this.dataGrid.DisplayLayout.Override.ActiveRowAppearance = appearance1;
			this.dataGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.dataGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.dataGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.dataGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			appearance2.BackColor = System.Drawing.Color.Transparent;
			this.dataGrid.DisplayLayout.Override.CardAreaAppearance = appearance2;
			this.dataGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.dataGrid.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
			appearance3.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(59)))), ((int)(((byte)(150)))));
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance3.FontData.BoldAsString = "True";
			appearance3.FontData.Name = "Arial";
			appearance3.FontData.SizeInPoints = 10F;
			appearance3.ForeColor = System.Drawing.Color.White;
			appearance3.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
			this.dataGrid.DisplayLayout.Override.HeaderAppearance = appearance3;
			this.dataGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
			appearance4.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(59)))), ((int)(((byte)(150)))));
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.dataGrid.DisplayLayout.Override.RowSelectorAppearance = appearance4;
			this.dataGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(148)))));
			appearance5.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(149)))), ((int)(((byte)(21)))));
			appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.dataGrid.DisplayLayout.Override.SelectedRowAppearance = appearance5;
			this.dataGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.dataGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.dataGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.dataGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.dataGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.dataGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
			this.dataGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.dataGrid.Location = new System.Drawing.Point(8, 413);
			this.dataGrid.Size = new System.Drawing.Size(847, 190);
			this.dataGrid.TabIndex = 17;
			this.dataGrid.DoubleClick += new System.EventHandler(this.dataGrid_DoubleClick);
            this.ultraPrintPreviewDialog.PreviewSettings.PageNumberDisplayStyle = Infragistics.Win.Printing.PageNumberDisplayStyle.XofY;
            this.ultraPrintDocument.Footer.TextCenter = "";
			this.ultraPrintDocument.Footer.TextLeft = "";
			this.ultraPrintDocument.Footer.TextRight = "";
			// 
			// summaryLabel
			// 
			this.summaryLabel.Location = new System.Drawing.Point(8, 110);
			this.summaryLabel.Size = new System.Drawing.Size(847, 16);
			this.summaryLabel.TabIndex = 15;
			// 
			// detailsLabel
			// 
			this.detailsLabel.Location = new System.Drawing.Point(8, 393);
			this.detailsLabel.Size = new System.Drawing.Size(847, 16);
			this.detailsLabel.TabIndex = 16;
			// 
			// closeButton
			// 
			this.closeButton.Location = new System.Drawing.Point(780, 611);
			this.closeButton.TabIndex = 21;
			// 
			// printButton
			// 
			this.printButton.Location = new System.Drawing.Point(8, 611);
			this.printButton.TabIndex = 18;
			// 
			// exportButton
			// 
			this.exportButton.Location = new System.Drawing.Point(89, 611);
			this.exportButton.TabIndex = 19;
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
			this.startDate.DateButtons.Add(dateButton1);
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
			this.endDate.DateButtons.Add(dateButton2);
			this.endDate.Location = new System.Drawing.Point(46, 54);
			this.endDate.Name = "endDate";
			this.endDate.NonAutoSizeHeight = 23;
			this.endDate.Size = new System.Drawing.Size(88, 21);
			this.endDate.TabIndex = 4;
			this.endDate.ValueChanged += new System.EventHandler(this.endDate_ValueChanged);
			// 
			// criteriaLabel
			// 
			appearance6.BackColor = System.Drawing.Color.CornflowerBlue;
			appearance6.ForeColor = System.Drawing.Color.AliceBlue;
			this.criteriaLabel.Appearance = appearance6;
			this.criteriaLabel.Location = new System.Drawing.Point(8, 8);
			this.criteriaLabel.Name = "criteriaLabel";
			this.criteriaLabel.Size = new System.Drawing.Size(847, 16);
			this.criteriaLabel.TabIndex = 0;
			this.criteriaLabel.Text = "Criteria";
			// 
			// attendanceType
			// 
			this.attendanceType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.attendanceType.Location = new System.Drawing.Point(46, 80);
			this.attendanceType.Name = "attendanceType";
			this.attendanceType.Size = new System.Drawing.Size(112, 21);
			this.attendanceType.TabIndex = 6;
			this.attendanceType.ValueChanged += new System.EventHandler(this.list_ValueChanged);
			// 
			// typeLabel
			// 
			this.typeLabel.Location = new System.Drawing.Point(8, 82);
			this.typeLabel.Name = "typeLabel";
			this.typeLabel.Size = new System.Drawing.Size(36, 16);
			this.typeLabel.TabIndex = 5;
			this.typeLabel.Text = "Type:";
			// 
			// absencesOnCheck
			// 
			this.absencesOnCheck.Location = new System.Drawing.Point(474, 54);
			this.absencesOnCheck.Name = "absencesOnCheck";
			this.absencesOnCheck.Size = new System.Drawing.Size(188, 20);
			this.absencesOnCheck.TabIndex = 13;
			this.absencesOnCheck.Text = "Show Absences On These Days:";
			this.absencesOnCheck.CheckedChanged += new System.EventHandler(this.showAbsenceCheck_CheckedChanged);
			// 
			// absentDay
			// 
			this.absentDay.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.absentDay.Enabled = false;
			this.absentDay.Location = new System.Drawing.Point(662, 54);
			this.absentDay.Name = "absentDay";
			this.absentDay.Size = new System.Drawing.Size(193, 21);
			this.absentDay.TabIndex = 14;
			this.absentDay.ValueChanged += new System.EventHandler(this.absentDay_ValueChanged);
			// 
			// showAbsenceCost
			// 
			this.showAbsenceCost.Location = new System.Drawing.Point(474, 28);
			this.showAbsenceCost.Name = "showAbsenceCost";
			this.showAbsenceCost.Size = new System.Drawing.Size(186, 20);
			this.showAbsenceCost.TabIndex = 12;
			this.showAbsenceCost.Text = "Show Absence Cost";
			this.showAbsenceCost.CheckedChanged += new System.EventHandler(this.showAbsenceCost_CheckedChanged);
			// 
			// viewButton
			// 
			this.viewButton.Location = new System.Drawing.Point(395, 611);
			this.viewButton.Name = "viewButton";
			this.viewButton.Size = new System.Drawing.Size(75, 23);
			this.viewButton.TabIndex = 20;
			this.viewButton.Text = "View";
			this.viewButton.Click += new System.EventHandler(this.viewButton_Click);
			// 
			// includeLeavers
			// 
			this.includeLeavers.Location = new System.Drawing.Point(255, 80);
			this.includeLeavers.Name = "includeLeavers";
			this.includeLeavers.Size = new System.Drawing.Size(186, 20);
			this.includeLeavers.TabIndex = 11;
			this.includeLeavers.Text = "Include employees who have left";
			this.includeLeavers.CheckedChanged += new System.EventHandler(this.includeLeavers_CheckedChanged);
			// 
			// location
			// 
			this.location.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.location.Location = new System.Drawing.Point(255, 54);
			this.location.Name = "location";
			this.location.Size = new System.Drawing.Size(193, 21);
			this.location.TabIndex = 10;
			this.location.ValueChanged += new System.EventHandler(this.list_ValueChanged);
			// 
			// locationLabel
			// 
			this.locationLabel.Location = new System.Drawing.Point(184, 56);
			this.locationLabel.Name = "locationLabel";
			this.locationLabel.Size = new System.Drawing.Size(68, 16);
			this.locationLabel.TabIndex = 9;
			this.locationLabel.Text = "Location:";
			// 
			// department
			// 
			this.department.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.department.Location = new System.Drawing.Point(255, 28);
			this.department.Name = "department";
			this.department.Size = new System.Drawing.Size(193, 21);
			this.department.TabIndex = 8;
			this.department.ValueChanged += new System.EventHandler(this.list_ValueChanged);
			// 
			// deptLabel
			// 
			this.deptLabel.Location = new System.Drawing.Point(184, 29);
			this.deptLabel.Name = "deptLabel";
			this.deptLabel.Size = new System.Drawing.Size(68, 16);
			this.deptLabel.TabIndex = 7;
			this.deptLabel.Text = "Department:";
			// 
			// ReportsEmployeeAbsenceForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(864, 642);
			this.Controls.Add(this.location);
			this.Controls.Add(this.locationLabel);
			this.Controls.Add(this.department);
			this.Controls.Add(this.deptLabel);
			this.Controls.Add(this.includeLeavers);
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
			this.Name = "ReportsEmployeeAbsenceForm";
			this.Text = "Employee Attendance Report";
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
			this.Controls.SetChildIndex(this.includeLeavers, 0);
			this.Controls.SetChildIndex(this.deptLabel, 0);
			this.Controls.SetChildIndex(this.department, 0);
			this.Controls.SetChildIndex(this.locationLabel, 0);
			this.Controls.SetChildIndex(this.location, 0);
			((System.ComponentModel.ISupportInitialize)(this.chartDataTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reportChart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.startDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.endDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.attendanceType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.absentDay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.location)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.department)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

	}
	#endregion

	
	// PROCEDURES
	public override void setConnectionManager(AdoConnectionManager ado)
	{
		// Kept so that showEmployeeSummary can hand the same connection to the summary dialog.
		adoManager = ado;

		// With a null connection nothing is wired, and the option lists and property list stay
		// unset.
		if(ado != null)
		{
			employeeManager.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());
			jobManager.setEmployeeJobManagerAdo(ado.getEmployeeJobManagerAdo());
			manager.setEmployeeAttendanceManagerAdo(ado.getEmployeeAttendanceManagerAdo());
			optionManager.setOptionManagerAdo(ado.getOptionManagerAdo());
			OptionPropertiesManagerData opm = new OptionPropertiesManagerData();
			opm.setOptionPropertiesManagerAdo(ado.getOptionPropertiesManagerAdo());
			reasonPropertyList = opm.getOptionPropertiesList();

			locationList = optionManager.getOptionList(DataOptionType.LOCATION, true);
			departmentList = optionManager.getOptionList(DataOptionType.DEPARTMENT, true);

			department.setOptionManager(optionManager);
			department.getOptions(false, true);
			location.setOptionManager(optionManager);
			location.getOptions(false, true);
			// The first item is selected only when the list has entries, because setting
			// SelectedIndex on an empty list would throw.
			if(department.Items.Count > 0)
				department.SelectedIndex = 0;

			if(location.Items.Count > 0)
				location.SelectedIndex = 0;

			setCompanyName(ado.getCompanyManagerAdo());

			attendanceType.setOptionManager(optionManager);
			attendanceType.getOptions(false, true);
			// Entry 0 is relabelled "(All)"; showData treats SelectedIndex 0 as the all-types case
			// when it builds the chart title.
			attendanceType.setItemText(0, "(All)");
			attendanceType.setSelectedItem(0);
		}
	}

	private void ReportsAbsenceSummaryForm_Load(object sender, System.EventArgs e)
	{
		// The grid and chart are built before detectChange is turned on, so the preset type
		// selection made here does not start a refresh early; showData then runs once explicitly.
		ultraPrintDocument.DefaultPageSettings.Landscape = true;

		this.initialiseGrid();
		this.initialiseChart();
		holidayCategoryID = manager.getHolidayCategoryID();

		try
		{
			// A Tag that does not parse as a number is only traced, and the type selection made in
			// setConnectionManager remains.
			if(attendanceType.Tag != null)
			{
				long id = long.Parse(attendanceType.Tag.ToString());
				attendanceType.setSelectedItem(id);
			}
		}
		catch(Exception ex)
		{
			Trace.WriteLine(ex.Message);
		}

		detectChange = true;
		this.showData();
	}

	private void initialiseGrid()
	{
		// define column types
		Type stringType = "".GetType();
		Type dateType = DateTime.Today.GetType();
		// The nine types are shared with the print helper, and their order must match the
		// addColumn calls below and the nine-slot values array that showData fills.
		calrinixPrinting.columnType = new Type[9];
		calrinixPrinting.columnType[0] = stringType;
		calrinixPrinting.columnType[1] = stringType;
		calrinixPrinting.columnType[2] = stringType;
		calrinixPrinting.columnType[3] = dateType;
		calrinixPrinting.columnType[4] = dateType;
		calrinixPrinting.columnType[5] = stringType;
		calrinixPrinting.columnType[6] = typeof(bool);
		calrinixPrinting.columnType[7] = typeof(double);
		calrinixPrinting.columnType[8] = typeof(decimal);

		// Add columns
		dataGrid.addColumn("Employee", calrinixPrinting.columnType[0].ToString());
		dataGrid.addColumn("Department", calrinixPrinting.columnType[1].ToString());
		dataGrid.addColumn("Location", calrinixPrinting.columnType[2].ToString());
		dataGrid.addColumn("Start Date", calrinixPrinting.columnType[3].ToString());
		dataGrid.addColumn("End Date", calrinixPrinting.columnType[4].ToString());
		dataGrid.addColumn("Reason", calrinixPrinting.columnType[5].ToString());
		dataGrid.addColumn("Auth.", calrinixPrinting.columnType[6].ToString());
		dataGrid.addColumn("Total Days", calrinixPrinting.columnType[7].ToString());
		dataGrid.addColumn("Cost", calrinixPrinting.columnType[8].ToString());
		dataGrid.DataBind();

		// Set grid parameters
		UltraGridColumn col = dataGrid.DisplayLayout.Bands[0].Columns["Total Days"];
		col.Format = "0.00";
		col.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
		SummarySettings totalDaysSetting = dataGrid.DisplayLayout.Bands[0].Summaries.Add("sumDays", SummaryType.Sum, col);
		totalDaysSetting.DisplayFormat = "{0:####0.00}";
		totalDaysSetting.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;

		// Cost col
		col = dataGrid.DisplayLayout.Bands[0].Columns["Cost"];
		col.Format = "c";
		col.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
		col.Hidden = true;
		SummarySettings costSetting = dataGrid.DisplayLayout.Bands[0].Summaries.Add("totalCost", SummaryType.Sum, col);
        // The currency symbol is written into the format as a literal, so a symbol of "£" gives
        // "{0:£####0.00}".
        costSetting.DisplayFormat = "{0:" + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol + "####0.00}";
        costSetting.Appearance.TextHAlign = Infragistics.Win.HAlign.Right;

		// Tag the totals row
		dataGrid.DisplayLayout.Bands[0].SummaryFooterCaption = "Totals";
		UltraGridBand band = dataGrid.DisplayLayout.Bands[0];
		double width = dataGrid.Width;
		// Adding 0.5 before the int cast rounds to the nearest pixel; for the 847-pixel grid, 847
		// × 0.15 = 127.05 gives 127, × 0.1 gives 85 and × 0.12 gives 102. The Cost column gets no
		// minimum width.
		band.Columns[0].MinWidth = (int) ((width * 0.15) + 0.5);
		band.Columns[1].MinWidth = band.Columns[0].MinWidth;
		band.Columns[2].MinWidth = band.Columns[0].MinWidth;
		band.Columns[3].MinWidth = (int) ((width * 0.1) + 0.5);
		band.Columns[4].MinWidth = band.Columns[3].MinWidth;
		band.Columns[5].MinWidth = (int) ((width * 0.1) + 0.5);
		band.Columns[6].MinWidth = (int) ((width * 0.10) + 0.5);
		band.Columns[7].MinWidth = (int) ((width * 0.12) + 0.5);

		dataGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);
	}

	private void initialiseChart()
	{
		this.Cursor = Cursors.WaitCursor;

		// Handle the reportChart
		chartDataTable.Columns.Add("Reason", typeof(string)); // Column 0
		chartDataTable.Columns.Add("Duration", typeof(double)); // Column 1
		chartDataTable.Columns.Add("id", typeof(long)); // Column 2

		if(optionManager != null)
		{
			// Load from list
			absenceList = optionManager.getOptionList(DataOptionType.EMPLOYEE_ATTENDANCE_REASON, true);
			if(absenceList != null)
			{
				object[] values = new Object[3];
				DataRow row = null;
				// Each reason gets a zero-day row and a colour appended to the chart skin in the
				// same order, so the slice for row i is painted in reason i's colour.
				foreach(OptionData data in absenceList)
				{
					values[0] = data.getName();
					values[1] = 0.0;
					values[2] = data.getID();
					row = chartDataTable.NewRow();
					row.ItemArray = values;
					chartDataTable.Rows.Add(row);

					// Get colour and add to chart
					Color color = this.getOptionColour(data.getID());
					Infragistics.UltraChart.Resources.Appearance.PaintElement pe = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
					pe.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.BrushColorization;
					pe.Fill = color;
					reportChart.ColorModel.Skin.PEs.Add(pe);
				}

				// Create the chart
				reportChart.DataSource = chartDataTable;
			}
		}
		// Uses a very low threshold so that almost no reason is merged into the chart's others
		// category.
		reportChart.PieChart.OthersCategoryPercent = 0.01;

		this.Cursor = Cursors.Default;
	}

	private void showData()
	{	
		this.Cursor = Cursors.WaitCursor;

		DateTime start = (DateTime) startDate.Value;
		DateTime end = (DateTime) endDate.Value;

		string typeName;
		// At index 0 the title comes from the form caption with " Report" removed, giving
		// "Employee Attendance"; any other type gives "Employee " followed by the type's text.
		if(attendanceType.SelectedIndex == 0)
			typeName = this.Text.Replace(" Report", string.Empty);
		else
			typeName = "Employee " + attendanceType.Text;

		reportChart.TitleTop.Text = typeName + " " + start.ToShortDateString() + " to " + end.ToShortDateString();

		// Clear grid
		dataGrid.removeAllRows();

		// Clear chart values
		foreach(DataRow row in chartDataTable.Rows)
		{
			// Each reason's day total is reset to zero so that a refresh does not add onto the
			// previous totals.
			object[] values = row.ItemArray;
			values[1] = 0;
			row.ItemArray = values;
		}

		// Without application data, the grid and chart are left cleared.
		if(manager != null && appData != null)
		{
			long depId = department.getSelectedItem();
			long locId = location.getSelectedItem();
			// If the chosen location is the all-locations option, its ID is replaced by 0, the
			// same value that skips the access check below.
			AdoConnectionManager ado = new AdoConnectionManager("CALRINIX", 0);
			if(locId == OptionManagerData.GetAllLocationDataOptionID(ado.getDSN()))
				locId = 0;

			ArrayList list = manager.getAttendanceList(start, end, attendanceType.getSelectedItem(), depId, locId, appData.getSecurityLevel());
			if(list != null)
			{
				// The department and location access check runs only when both IDs are non-zero.
				if(depId == 0 || locId == 0 || appData.isAccessGranted(depId, locId))
				{
					// Add Rows to grid
					object[] values = new Object[9];

					DayOfWeek day = (DayOfWeek) absentDay.SelectedItem.DataValue;

					// Get a list of employee
					ArrayList employees = employeeManager.getEmployeeSearchList(string.Empty, string.Empty, string.Empty, includeLeavers.Checked, depId, locId, 0L, appData.getSecurityLevel(), appData.getDepartmentLocationList());
					foreach(EmployeeAttendanceData data in list)
					{
						if(data != null)
						{
							long empId = data.getCalrinixID();
							DateTime startDate = data.getStartDate();

							// When the box is unchecked every record passes. When it is ticked,
							// only single-day records (start equals end) pass, and their day must
							// match the selection. For example, a Friday record passes with
							// "Mondays or Fridays" selected, but a two-day record fails even with
							// "All Days".
							if(!absencesOnCheck.Checked || (absencesOnCheck.Checked && startDate == data.getEndDate() && ((startDate.DayOfWeek == day) || (day == all) || (day == monAndFri && (startDate.DayOfWeek == DayOfWeek.Monday || startDate.DayOfWeek == DayOfWeek.Friday)))))
							{
								EmployeeData tmpEmp = null;
								EmployeeJobData job = null;
								// The employee is copied, and the job is fetched as it stood on
								// the record's start date, which gives the department, location
								// and cost rate.
								foreach(EmployeeData emp in employees)
								{
									if(empId == emp.getID())
									{
										tmpEmp = new EmployeeData();
										emp.CopyTo(tmpEmp);
										job = jobManager.getEmployeeJob(empId, startDate);
										break;
									}
								}

								// If we have the employee and are not restricted
								if(tmpEmp != null && !appData.isEmployeeRestricted(tmpEmp, job))
								{
									long optionID = data.getReasonID();
									if(tmpEmp != null)
									   values[0] = employeeManager.formatName(tmpEmp, NameFormat.LASTNAME_COMMA_FOREMNAME);
									else
										values[0] = string.Empty;
									values[1] = string.Empty;
									values[2] = string.Empty;
									if(job != null)
									{
										if(job.getDepartmentID() > 0)
										{
											OptionData optionData = optionManager.getOption(job.getDepartmentID(), departmentList);
											values[1] = (optionData == null) ? string.Empty : optionData.getName();
										}
										if(job.getLocationID() > 0)
										{
											OptionData optionData = optionManager.getOption(job.getLocationID(), locationList);
											values[2] = (optionData == null) ? string.Empty : optionData.getName();
										}
									}

									values[3] = startDate;
									// A record whose end date is DateTime.MinValue gets a blank
									// End Date cell.
									if(data.getEndDate() == DateTime.MinValue)
										values[4] = DBNull.Value;
									else
										values[4] = data.getEndDate();
									values[5] = this.getReason(optionID);
									bool authorised = this.getAuthorised(optionID);
									values[6] = authorised;
									values[7] = data.getDurationDays();

									// Cost is the job's daily rate times the days, plus 0.005,
									// then rounded to two places. For example, 80 × 2.5 = 200,
									// plus 0.005 gives 200.005, which Math.Round's default to-even
									// rounding turns into 200.00. Holiday-category records and
									// records with no job get 0.
									if(job != null && data.getCategoryID() != holidayCategoryID)
										values[8] = Math.Round((job.getAbsenceCostPerDay() * (decimal) ((double) data.getDurationDays())) + 0.005m, 2);
									else
										values[8] = 0.0;

									dataGrid.addRow(values);
									// The row just added is the last one; it carries the
									// attendance record, and its Employee cell carries the
									// employee copy, which showEmployeeSummary reads back.
									UltraGridRow row = dataGrid.getRow(dataGrid.getRowCount() - 1);
									row.Tag = data;
									row.Cells["Employee"].Tag = tmpEmp; // Stored for updating

									// Find the cell to update
									for(int i = 0; i < chartDataTable.Rows.Count; i++)
									{
										DataRow r = chartDataTable.Rows[i];
										if(long.Parse(r.ItemArray[2].ToString()) == optionID)
										{
											double days = double.Parse(r.ItemArray[1].ToString()) + data.getDurationDays();
											object[] obs = r.ItemArray;
											obs[1] = days;
											r.ItemArray = obs;
											break;
										}
									}
								}
							}
						}
					}

					// Sort the grid
					dataGrid.getColumn("Auth.").SortIndicator = SortIndicator.Ascending;
					dataGrid.getColumn("Employee").SortIndicator = SortIndicator.Ascending;
					dataGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);
					dataGrid.setSelectedRowIndex(0);

					// Show All of the chart
					reportChart.PieChart.ColumnIndex = -1;
					reportChart.DataBind();
				}
			}
		}

		this.Cursor = Cursors.Default;
	}

	/// <summary>
	/// Looks up a reason's name in absenceList by a linear scan and returns an empty string when
	/// the ID is not found.
	/// </summary>
	private string getReason(long id)
	{
		string tmp = string.Empty;

		if(absenceList != null)
		{
			for(int i = 0; i < absenceList.Count; i++)
			{
				OptionData data = absenceList[i] as OptionData;
				if(data !=  null && data.getID() == id)
				{
					tmp = data.getName();
					break;
				}
			}
		}

		return tmp;
	}

	private bool getAuthorised(long optionID)
	{
		bool tmp = false;

		if(reasonPropertyList != null)
		{
			foreach(OptionPropertiesData data in reasonPropertyList)
			{
				if(optionID == data.getDataOptionID())
				{
					// A record counts as authorised when its reason is not flagged for the
					// Bradford factor; a reason with no properties entry counts as not authorised.
					tmp = (data.getBradfordFactor() == true) ? false : true;
					break;
				}
			}
		}

		return tmp;
	}

	private Color getOptionColour(long optionID)
	{
		// Red is used for any reason without a properties entry; otherwise the stored planner
		// colour is read as an ARGB integer.
		Color tmp = Color.Red;

		if(reasonPropertyList != null)
		{
			foreach(OptionPropertiesData data in reasonPropertyList)
			{
				if(optionID == data.getDataOptionID())
				{
					tmp = Color.FromArgb(data.getPlannerColour());
					break;
				}
			}
		}

		return tmp;
	}

	private void startDate_ValueChanged(object sender, System.EventArgs e)
	{
		DateTime sDate = (DateTime) startDate.Value;
		DateTime eDate = (DateTime) endDate.Value;

		// Moving the start past the end drags the end date along. That change fires
		// endDate_ValueChanged, which also calls showData, so one edit can refresh the report
		// twice.
		if(sDate.CompareTo(eDate) > 0)
			endDate.Value = sDate;

		if(detectChange)
			this.showData();
	}

	private void endDate_ValueChanged(object sender, System.EventArgs e)
	{
		DateTime sDate = (DateTime) startDate.Value;
		DateTime eDate = (DateTime) endDate.Value;

		// Keeps start ≤ end from the other side; the dragged start date then equals the end, so
		// the two handlers do not keep firing each other.
		if(eDate.CompareTo(sDate) < 0)
			startDate.Value = eDate;

		if(detectChange)
			this.showData();
	}

	/// <summary>
	/// Shared by the type, department and location lists.
	/// </summary>
	private void list_ValueChanged(object sender, System.EventArgs e)
	{
		if(detectChange)
			this.showData();
	}

	private void showAbsenceCheck_CheckedChanged(object sender, System.EventArgs e)
	{
		// The day list can only be changed while the day filter is ticked.
		absentDay.Enabled = absencesOnCheck.Checked;
		if(detectChange)
			this.showData();
	}

	private void absentDay_ValueChanged(object sender, System.EventArgs e)
	{
		if(detectChange)
			this.showData();
	}

	private void includeLeavers_CheckedChanged(object sender, System.EventArgs e)
	{
		if(detectChange)
			this.showData();
	}

	protected override int printCriteria(System.Drawing.Rectangle marginBounds, System.Drawing.Graphics g)
	{
		// Prints one line per criterion and returns the total height used. marginBounds is a
		// struct passed by value, so moving its Y here affects only this method.
		Font font = new Font("Tahoma", 14);

		DateTime sDate = (DateTime) startDate.Value;
		DateTime eDate = (DateTime) endDate.Value;

		// Get template fields information
		string text = "From " + sDate.ToShortDateString() + " To " + eDate.ToShortDateString();
		int yPos = calrinixPrinting.printLine(text, font, Color.Black, marginBounds, g);
		marginBounds.Y += yPos;

		int height = calrinixPrinting.printLine("Department: " + department.Text, font, Color.Black, marginBounds, g);
		marginBounds.Y += height;
		yPos += height;

		height = calrinixPrinting.printLine("Location: " + location.Text, font, Color.Black, marginBounds, g);
		marginBounds.Y += height;
		yPos += height;

		height = calrinixPrinting.printLine("Type: " + attendanceType.Text, font, Color.Black, marginBounds, g);
		marginBounds.Y += height;
		yPos += height;

		if(absencesOnCheck.Checked)
		{
			text = "Absences On " + absentDay.SelectedItem;
			height = calrinixPrinting.printLine(text, font, Color.Black, marginBounds, g);
			marginBounds.Y += height;
			yPos += height;
		}

		if(includeLeavers.Checked)
		{
			height = calrinixPrinting.printLine(includeLeavers.Text, font, Color.Black, marginBounds, g);
			marginBounds.Y += height;
			yPos += height;
		}

		return yPos;
	}

	private void reportChart_DataItemOver(object sender, ChartDataEventArgs e)
	{
		// Resets any exploded slice before breaking out the one under the pointer, so at most one
		// slice stands out.
		reportChart.PieChart.ColumnIndex = -1;
		reportChart.PieChart.BreakSliceReset();
		reportChart.PieChart.BreakSlice(e.DataRow, true);
	}

	private void showAbsenceCost_CheckedChanged(object sender, System.EventArgs e)
	{
		UltraGridColumn col = dataGrid.DisplayLayout.Bands[0].Columns["Cost"];
		// Flips the column's visibility on each change rather than reading the check state; the
		// column starts hidden, matching the unticked box.
		col.Hidden = !col.Hidden;
		dataGrid.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
	}

	private void dataGrid_DoubleClick(object sender, System.EventArgs e)
	{
		this.showEmployeeSummary();
	}

	private void viewButton_Click(object sender, System.EventArgs e)
	{
		this.showEmployeeSummary();
	}

	private void showEmployeeSummary()
	{
		// Does nothing when no row was clicked. Otherwise it opens the summary dialog with the
		// employee copy and the attendance record that showData stored in the row's tags.
		UltraGridRow row = dataGrid.getRowClicked();
		if(row != null)
		{
			this.Cursor = Cursors.WaitCursor;
			
			ESafeManager.Forms.EmployeeAttendanceSummaryForm f = new ESafeManager.Forms.EmployeeAttendanceSummaryForm();
			f.setConnectionManager(adoManager);
			f.setFormData(row.Cells["Employee"].Tag as EmployeeData, row.Tag as EmployeeAttendanceData);
			f.ShowDialog();
			
			this.Cursor = Cursors.Default;
		}
	}
}
}
