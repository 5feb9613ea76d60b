/*
 * Counts absences per reason over a date range and shows the counts as a pie chart and as a grid
 * with totals. setConnectionManager wires the data managers, loads the reason properties and fills
 * the type dropdown. Load then builds one grid row and one chart row per absence reason, turns on
 * change detection and calls showData. showData zeroes the counters, fetches attendance records
 * and the employee list, and credits each record whose employee is listed and not restricted to
 * the matching reason row. The date, type and leavers controls re-run showData only after
 * detectChange has been set.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Printing;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Core.Layers;

using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Data.Enums;

namespace Calrinix.Forms.Reports
{
	public class ReportsAbsenceSummaryForm : ReportsForm
	{
		private EmployeeAttendanceManagerData manager = new EmployeeAttendanceManagerData();
		private OptionManagerData optionManager = new OptionManagerData();
		private EmployeeManagerData employeeManager = new EmployeeManagerData();

		private ArrayList absenceList = new ArrayList();
		/// <summary>
		/// Stays null until setConnectionManager runs; getAuthorised and getOptionColour then fall
		/// back to false and red.
		/// </summary>
		private ArrayList reasonPropertyList;

		private Infragistics.Win.Misc.UltraLabel fromLabel;
		private Infragistics.Win.Misc.UltraLabel toLabel;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo startDate;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo endDate;
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraLabel typeLabel;
		private Calrinix.Forms.Controls.DropDownLists.DataAttendanceComboBox attendanceType;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor includeLeavers;
		public ReportsAbsenceSummaryForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Type ID 0 is the default here, and it is later selected in Load as the "(All)" item.
			initialiseReport(0, DateTime.Today, DateTime.Today);

		}

		public ReportsAbsenceSummaryForm(long defaultTypeID, DateTime defaultStartDate, DateTime defaultEndDate)
		{
		
		
			InitializeComponent();
			initialiseReport(defaultTypeID, defaultStartDate, defaultEndDate);
		}

		/// <summary>
		/// The type ID is parked in the combo's Tag because the combo has no items yet; Load
		/// selects it after setConnectionManager has filled the list.
		/// </summary>
		private void initialiseReport(long defaultTypeID, DateTime defaultStartDate, DateTime defaultEndDate)
		{

			this.attendanceType.Tag = defaultTypeID;

			// Setting these values fires the date handlers, but they refresh nothing until Load
			// sets detectChange.
			this.startDate.Value = defaultStartDate;
			this.endDate.Value = defaultEndDate;

			calrinixPrinting.initialisePrintDocument(ultraPrintDocument, this.Text);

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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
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
			this.fromLabel = new Infragistics.Win.Misc.UltraLabel();
			this.startDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.toLabel = new Infragistics.Win.Misc.UltraLabel();
			this.endDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.typeLabel = new Infragistics.Win.Misc.UltraLabel();
			this.attendanceType = new Calrinix.Forms.Controls.DropDownLists.DataAttendanceComboBox();
			this.includeLeavers = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			((System.ComponentModel.ISupportInitialize)(this.chartDataTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.reportChart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.startDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.endDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.attendanceType)).BeginInit();
			this.SuspendLayout();
			// 
			// reportChart
			// 
			this.reportChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.PieChart;
			this.reportChart.Axis.X.Labels.Flip = false;
			this.reportChart.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.reportChart.Axis.X.Labels.ItemFormatString = "<ITEM_LABEL>";
			this.reportChart.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.reportChart.Axis.X.Labels.OrientationAngle = 0;
			this.reportChart.Axis.X.Labels.SeriesLabels.Flip = false;
			this.reportChart.Axis.X.Labels.SeriesLabels.FormatString = "";
			this.reportChart.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.reportChart.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.reportChart.Axis.X.Labels.SeriesLabels.OrientationAngle = 0;
			this.reportChart.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.reportChart.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.reportChart.Axis.X.MajorGridLines.AlphaLevel = ((System.Byte)(255));
			this.reportChart.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.reportChart.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dash;
			this.reportChart.Axis.X.MajorGridLines.Thickness = 1;
			this.reportChart.Axis.X.MajorGridLines.Visible = true;
			this.reportChart.Axis.X.MinorGridLines.AlphaLevel = ((System.Byte)(255));
			this.reportChart.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.reportChart.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dash;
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
			this.reportChart.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.reportChart.Axis.X2.Labels.OrientationAngle = 0;
			this.reportChart.Axis.X2.Labels.SeriesLabels.Flip = false;
			this.reportChart.Axis.X2.Labels.SeriesLabels.FormatString = "";
			this.reportChart.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.reportChart.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.reportChart.Axis.X2.Labels.SeriesLabels.OrientationAngle = 0;
			this.reportChart.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.reportChart.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.reportChart.Axis.X2.MajorGridLines.AlphaLevel = ((System.Byte)(255));
			this.reportChart.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.reportChart.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dash;
			this.reportChart.Axis.X2.MajorGridLines.Thickness = 1;
			this.reportChart.Axis.X2.MajorGridLines.Visible = true;
			this.reportChart.Axis.X2.MinorGridLines.AlphaLevel = ((System.Byte)(255));
			this.reportChart.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.reportChart.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dash;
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
			this.reportChart.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.reportChart.Axis.Y.Labels.OrientationAngle = 0;
			this.reportChart.Axis.Y.Labels.SeriesLabels.Flip = false;
			this.reportChart.Axis.Y.Labels.SeriesLabels.FormatString = "";
			this.reportChart.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.reportChart.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.reportChart.Axis.Y.Labels.SeriesLabels.OrientationAngle = 0;
			this.reportChart.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.reportChart.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.reportChart.Axis.Y.MajorGridLines.AlphaLevel = ((System.Byte)(255));
			this.reportChart.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.reportChart.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dash;
			this.reportChart.Axis.Y.MajorGridLines.Thickness = 1;
			this.reportChart.Axis.Y.MajorGridLines.Visible = true;
			this.reportChart.Axis.Y.MinorGridLines.AlphaLevel = ((System.Byte)(255));
			this.reportChart.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.reportChart.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dash;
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
			this.reportChart.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.reportChart.Axis.Y2.Labels.OrientationAngle = 0;
			this.reportChart.Axis.Y2.Labels.SeriesLabels.Flip = false;
			this.reportChart.Axis.Y2.Labels.SeriesLabels.FormatString = "";
			this.reportChart.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.reportChart.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.reportChart.Axis.Y2.Labels.SeriesLabels.OrientationAngle = 0;
			this.reportChart.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.reportChart.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.reportChart.Axis.Y2.MajorGridLines.AlphaLevel = ((System.Byte)(255));
			this.reportChart.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.reportChart.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dash;
			this.reportChart.Axis.Y2.MajorGridLines.Thickness = 1;
			this.reportChart.Axis.Y2.MajorGridLines.Visible = true;
			this.reportChart.Axis.Y2.MinorGridLines.AlphaLevel = ((System.Byte)(255));
			this.reportChart.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.reportChart.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dash;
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
			this.reportChart.Axis.Z.MajorGridLines.AlphaLevel = ((System.Byte)(255));
			this.reportChart.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.reportChart.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dash;
			this.reportChart.Axis.Z.MajorGridLines.Thickness = 1;
			this.reportChart.Axis.Z.MajorGridLines.Visible = true;
			this.reportChart.Axis.Z.MinorGridLines.AlphaLevel = ((System.Byte)(255));
			this.reportChart.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.reportChart.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dash;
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
			this.reportChart.Axis.Z2.MajorGridLines.AlphaLevel = ((System.Byte)(255));
			this.reportChart.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.reportChart.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dash;
			this.reportChart.Axis.Z2.MajorGridLines.Thickness = 1;
			this.reportChart.Axis.Z2.MajorGridLines.Visible = true;
			this.reportChart.Axis.Z2.MinorGridLines.AlphaLevel = ((System.Byte)(255));
			this.reportChart.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.reportChart.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dash;
			this.reportChart.Axis.Z2.MinorGridLines.Thickness = 1;
			this.reportChart.Axis.Z2.MinorGridLines.Visible = false;
			this.reportChart.Axis.Z2.ScrollScale.Height = 10;
			this.reportChart.Axis.Z2.ScrollScale.Visible = false;
			this.reportChart.Axis.Z2.ScrollScale.Width = 15;
			this.reportChart.Axis.Z2.TickmarkInterval = 0;
			this.reportChart.Axis.Z2.Visible = false;
			this.reportChart.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomSkin;
			this.reportChart.Data.EmptyStyle.LineStyle.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.reportChart.Data.EmptyStyle.LineStyle.EndStyle = Infragistics.UltraChart.Shared.Styles.LineCapStyle.Default;
			this.reportChart.Data.EmptyStyle.LineStyle.MidPointAnchors = false;
			this.reportChart.Data.EmptyStyle.LineStyle.StartStyle = Infragistics.UltraChart.Shared.Styles.LineCapStyle.Default;
			this.reportChart.ForeColor = System.Drawing.SystemColors.ControlText;
			this.reportChart.Legend.Visible = true;
			this.reportChart.Location = new System.Drawing.Point(8, 80);
			pieChartAppearance1.ColumnIndex = 0;
			pieChartAppearance1.RadiusFactor = ((short)(80));
			this.reportChart.PieChart = pieChartAppearance1;
			this.reportChart.Size = new System.Drawing.Size(617, 255);
			this.reportChart.TabIndex = 4;
			this.reportChart.TitleBottom.Visible = false;
			this.reportChart.Tooltips.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.reportChart.Tooltips.FormatString = "<SERIES_LABEL>: <DATA_VALUE:0.##> Employees";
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
			this.dataGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			this.dataGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			appearance2.BackColor = System.Drawing.Color.Transparent;
			this.dataGrid.DisplayLayout.Override.CardAreaAppearance = appearance2;
			this.dataGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.dataGrid.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			appearance3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(135)), ((System.Byte)(214)));
			appearance3.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(7)), ((System.Byte)(59)), ((System.Byte)(150)));
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance3.FontData.BoldAsString = "True";
			appearance3.FontData.Name = "Arial";
			appearance3.FontData.SizeInPoints = 10F;
			appearance3.ForeColor = System.Drawing.Color.White;
			appearance3.ThemedElementAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
			this.dataGrid.DisplayLayout.Override.HeaderAppearance = appearance3;
			this.dataGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			appearance4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(135)), ((System.Byte)(214)));
			appearance4.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(7)), ((System.Byte)(59)), ((System.Byte)(150)));
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.dataGrid.DisplayLayout.Override.RowSelectorAppearance = appearance4;
			this.dataGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(230)), ((System.Byte)(148)));
			appearance5.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(149)), ((System.Byte)(21)));
			appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.dataGrid.DisplayLayout.Override.SelectedRowAppearance = appearance5;
			this.dataGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.dataGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.dataGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.dataGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.dataGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.dataGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
			this.dataGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.dataGrid.Location = new System.Drawing.Point(8, 363);
			this.dataGrid.Size = new System.Drawing.Size(617, 190);
			this.dataGrid.TabIndex = 9;
			// 
			// ultraPrintPreviewDialog
			// 
			this.ultraPrintPreviewDialog.PreviewSettings.PageNumberDisplayStyle = Infragistics.Win.Printing.PageNumberDisplayStyle.PreviewAndPrinting;
			// 
			// ultraPrintDocument
			// 
			this.ultraPrintDocument.Footer.TextCenter = "";
			this.ultraPrintDocument.Footer.TextLeft = "";
			this.ultraPrintDocument.Footer.TextRight = "";
			// 
			// summaryLabel
			// 
			this.summaryLabel.Location = new System.Drawing.Point(8, 60);
			this.summaryLabel.Size = new System.Drawing.Size(617, 16);
			this.summaryLabel.TabIndex = 7;
			// 
			// detailsLabel
			// 
			this.detailsLabel.Location = new System.Drawing.Point(8, 343);
			this.detailsLabel.TabIndex = 8;
			// 
			// closeButton
			// 
			this.closeButton.Location = new System.Drawing.Point(550, 561);
			this.closeButton.TabIndex = 12;
			// 
			// printButton
			// 
			this.printButton.Location = new System.Drawing.Point(8, 561);
			this.printButton.TabIndex = 10;
			// 
			// exportButton
			// 
			this.exportButton.Location = new System.Drawing.Point(89, 561);
			this.exportButton.TabIndex = 11;
			// 
			// fromLabel
			// 
			this.fromLabel.Location = new System.Drawing.Point(8, 10);
			this.fromLabel.Name = "fromLabel";
			this.fromLabel.Size = new System.Drawing.Size(36, 16);
			this.fromLabel.TabIndex = 0;
			this.fromLabel.Text = "From:";
			// 
			// startDate
			// 
			this.startDate.DateButtons.Add(dateButton1);
			this.startDate.AllowNull = false;
			this.startDate.BackColor = System.Drawing.SystemColors.Window;
			this.startDate.Location = new System.Drawing.Point(46, 8);
			this.startDate.Name = "startDate";
			this.startDate.NonAutoSizeHeight = 23;
			this.startDate.Size = new System.Drawing.Size(88, 21);
			this.startDate.TabIndex = 1;
			this.startDate.ValueChanged += new System.EventHandler(this.startDate_ValueChanged);
			// 
			// toLabel
			// 
			this.toLabel.Location = new System.Drawing.Point(8, 36);
			this.toLabel.Name = "toLabel";
			this.toLabel.Size = new System.Drawing.Size(27, 16);
			this.toLabel.TabIndex = 2;
			this.toLabel.Text = "To:";
			// 
			// endDate
			// 
			this.endDate.DateButtons.Add(dateButton2);
			this.endDate.AllowNull = false;
			this.endDate.BackColor = System.Drawing.SystemColors.Window;
			this.endDate.Location = new System.Drawing.Point(46, 34);
			this.endDate.Name = "endDate";
			this.endDate.NonAutoSizeHeight = 23;
			this.endDate.Size = new System.Drawing.Size(88, 21);
			this.endDate.TabIndex = 3;
			this.endDate.ValueChanged += new System.EventHandler(this.endDate_ValueChanged);
			// 
			// typeLabel
			// 
			this.typeLabel.Location = new System.Drawing.Point(474, 10);
			this.typeLabel.Name = "typeLabel";
			this.typeLabel.Size = new System.Drawing.Size(36, 16);
			this.typeLabel.TabIndex = 5;
			this.typeLabel.Text = "Type:";
			// 
			// attendanceType
			// 
			this.attendanceType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.attendanceType.Location = new System.Drawing.Point(513, 8);
			this.attendanceType.Name = "attendanceType";
			this.attendanceType.Size = new System.Drawing.Size(112, 21);
			this.attendanceType.TabIndex = 6;
			this.attendanceType.ValueChanged += new System.EventHandler(this.attendanceType_ValueChanged);
			// 
			// includeLeavers
			// 
			this.includeLeavers.Location = new System.Drawing.Point(224, 8);
			this.includeLeavers.Name = "includeLeavers";
			this.includeLeavers.Size = new System.Drawing.Size(186, 20);
			this.includeLeavers.TabIndex = 4;
			this.includeLeavers.Text = "Include employees who have left";
			this.includeLeavers.CheckedChanged += new System.EventHandler(this.includeLeavers_CheckedChanged);
			// 
			// ReportsAbsenceSummaryForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(634, 592);
			this.Controls.Add(this.includeLeavers);
			this.Controls.Add(this.typeLabel);
			this.Controls.Add(this.attendanceType);
			this.Controls.Add(this.fromLabel);
			this.Controls.Add(this.startDate);
			this.Controls.Add(this.toLabel);
			this.Controls.Add(this.endDate);
			this.Name = "ReportsAbsenceSummaryForm";
			this.Text = "Absence by Reason Report";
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
			this.Controls.SetChildIndex(this.attendanceType, 0);
			this.Controls.SetChildIndex(this.typeLabel, 0);
			this.Controls.SetChildIndex(this.includeLeavers, 0);
			((System.ComponentModel.ISupportInitialize)(this.chartDataTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reportChart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.startDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.endDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.attendanceType)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion		


		/// <summary>
		/// Must be called before the form loads, since initialiseChart and showData read through
		/// these managers and the reason property list.
		/// </summary>
		public override void setConnectionManager(AdoConnectionManager ado)
		{
			manager.setEmployeeAttendanceManagerAdo(ado.getEmployeeAttendanceManagerAdo());
			
			optionManager.setOptionManagerAdo(ado.getOptionManagerAdo());
			employeeManager.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());

			OptionPropertiesManagerData optionPropertiesManager = new OptionPropertiesManagerData();
			optionPropertiesManager.setOptionPropertiesManagerAdo(ado.getOptionPropertiesManagerAdo());
			reasonPropertyList = optionPropertiesManager.getOptionPropertiesList();



			base.setCompanyName(ado.getCompanyManagerAdo());

			this.attendanceType.setOptionManager(this.optionManager);
			this.attendanceType.getOptions(false, true);
			// The first item is relabelled "(All)" and selected; Load may then replace that
			// selection with the ID stored in Tag.
			this.attendanceType.setItemText(0, "(All)");
			this.attendanceType.setSelectedItem(0);
			
		}

		/// <summary>
		/// The grid and chart rows must exist before showData runs, because showData only updates
		/// existing rows and never adds any.
		/// </summary>
		private void ReportsAbsenceSummaryForm_Load(object sender, System.EventArgs e)
		{
			initialiseGrid();

			initialiseChart();

			// A Tag that fails to parse or select is only traced, and the selection made in
			// setConnectionManager stays.
			try
			{
				if (attendanceType.Tag != null)
				{
					long id = long.Parse(attendanceType.Tag.ToString());
					attendanceType.setSelectedItem(id);
				}
			}
			catch(Exception err) { Trace.WriteLine(err.Message); }

			// Set after the Tag selection so that selection does not trigger a refresh of its own;
			// the single showData call follows.
			detectChange = true;

			showData();

		}

		private void initialiseGrid()
		{
			// These types also feed printing, so their order must match the column order added
			// below.
			calrinixPrinting.columnType = new Type[] 
										{
											typeof(string),
											typeof(bool),
											typeof(int),
											typeof(double)
										};

			dataGrid.addColumn("Reason", calrinixPrinting.columnType[0].ToString());
			dataGrid.addColumn("Auth.", calrinixPrinting.columnType[1].ToString());
			dataGrid.addColumn("Employees", calrinixPrinting.columnType[2].ToString());
			dataGrid.addColumn("Total Days", calrinixPrinting.columnType[3].ToString());
			dataGrid.DataBind();

			UltraGridColumn employees = dataGrid.DisplayLayout.Bands[0].Columns["Employees"];
			employees.CellAppearance.TextHAlign = HAlign.Center;
			// Footer sums give the totals across all reasons for both count columns.
			SummarySettings employeesSummary = dataGrid.DisplayLayout.Bands[0].Summaries.Add("sumEmployees", Infragistics.Win.UltraWinGrid.SummaryType.Sum, employees);
			employeesSummary.DisplayFormat = "{0:#####}";
			employeesSummary.Appearance.TextHAlign = HAlign.Center;
			UltraGridColumn days = dataGrid.DisplayLayout.Bands[0].Columns["Total Days"];
			days.Format = "0.00";
			days.CellAppearance.TextHAlign = HAlign.Center;
			SummarySettings daysSummary = dataGrid.DisplayLayout.Bands[0].Summaries.Add("sumDays", Infragistics.Win.UltraWinGrid.SummaryType.Sum, days);
			daysSummary.DisplayFormat = "{0:####0.00}";
			daysSummary.Appearance.TextHAlign = HAlign.Center;
			dataGrid.DisplayLayout.Bands[0].SummaryFooterCaption = "Totals";
			dataGrid.autoResizeColumns(Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);
		}
		/// <summary>
		/// Chart rows are Reason, Employees and id; showData reads the count at index 1 and the
		/// reason ID at index 2.
		/// </summary>
		private void initialiseChart()
		{
			this.Cursor = Cursors.WaitCursor;

			chartDataTable.Columns.Add("Reason", typeof(string));
			chartDataTable.Columns.Add("Employees", typeof(int));
			chartDataTable.Columns.Add("id", typeof(long));

			if (optionManager != null)
			{
				absenceList = optionManager.getOptionList(DataOptionType.Absence, true);

				if (absenceList != null)
				{
					
					object[] chartValues  = new object[3];
					object[] gridValues  = new object[4];
					DataRow chartRow = null;

                    
					//append the dataSets
					foreach (OptionData option in absenceList)
					{	
						chartValues[0] = option.getName();
						chartValues[1] = 0;
						chartValues[2] = option.getID();
						chartRow = chartDataTable.NewRow();
						chartRow.ItemArray = chartValues;
						 chartDataTable.Rows.Add(chartRow);

						Color optionColour = getOptionColour(option.getID());
						
						// One paint element per reason, added in the same order as the chart rows,
						// so the custom skin colours each slice by position.
						PaintElement pe = new PaintElement();
						pe.ElementType = PaintElementType.Ellipse;
						pe.Fill = optionColour;
						reportChart.ColorModel.Skin.PEs.Add(pe);

						bool authorised = getAuthorised(option.getID());

						gridValues[0] = option.getName();
						gridValues[1] = authorised;
						gridValues[2] = 0;
						gridValues[3] = 0.0;
						dataGrid.addRow(gridValues);
						int index = dataGrid.getRowCount()-1;
						// The option ID in Tag is what showData matches against each attendance
						// record's reason ID.
						dataGrid.Rows[index].Tag = option.getID();
						if (!authorised)
						{
							dataGrid.setCellTextColour(index, "Reason", Color.Red);
						}

					}

					reportChart.DataSource = chartDataTable;
				}
			}

			reportChart.PieChart.OthersCategoryPercent = 0.01;

			dataGrid.getColumn("Auth.").SortIndicator = SortIndicator.Ascending;
			dataGrid.getColumn("Reason").SortIndicator = SortIndicator.Ascending;

			this.Cursor = Cursors.Default;

		}

		/// <summary>
		/// A reason counts as authorised when its properties do not carry the Bradford factor flag.
		/// A reason with no properties entry is treated as unauthorised, and its name shows in red.
		/// </summary>
		private bool getAuthorised(long optionID)
		{
			bool authorised = false;

			
			if (reasonPropertyList != null)
			{
				foreach(OptionPropertiesData reasonProps in reasonPropertyList)
				{
					if (optionID == reasonProps.getDataOptionID())
					{

						authorised = !reasonProps.getBradfordFactor();
						break;
					}
				}
			}
			return authorised;
		}

		private Color getOptionColour(long optionID)
		{
			Color clr = Color.Red;

			
			if (reasonPropertyList != null)
			{
				foreach(OptionPropertiesData reasonProps in reasonPropertyList)
				{
					if (optionID == reasonProps.getDataOptionID())
					{

						// The planner colour is stored as a packed ARGB integer.
						clr = Color.FromArgb(reasonProps.getPlannerColour());
						break;
					}
				}
			}
			return clr;
		}

		/// <summary>
		/// Recomputes every count from scratch on each call, so it can be re-run after any filter
		/// change without double counting.
		/// </summary>
		private void showData()
		{
			this.Cursor = Cursors.WaitCursor;

			ArrayList items;
			DateTime sDate = (DateTime)startDate.Value;
			DateTime eDate = (DateTime)endDate.Value;

			reportChart.TitleTop.Text = "Absence by Reason " + sDate.ToShortDateString() + " to " + eDate.ToShortDateString();

			for (int i=0; i<dataGrid.getRowCount(); i++)
			{
				//clear the counters
				dataGrid.setCellValue(i, "Employees", 0);
				dataGrid.setCellValue(i, "Total Days", 0.0);
			}

			foreach(DataRow row in this.chartDataTable.Rows)
			{
				object[] arr = row.ItemArray;
				arr[1] = 0;
				row.ItemArray = arr;
			}

			// appData comes from the base form; while it is null the counters stay at zero and the
			// chart is not rebound.
			if (manager != null && appData != null)
			{
				items = manager.getAttendanceList(sDate, eDate, this.attendanceType.getSelectedItem(), 0, 0, appData.getSecurityLevel());
				

				

				// The employee list is filtered by the leavers checkbox, so records of employees
				// missing from it are skipped.
				ArrayList employees = employeeManager.getEmployeeSearchList(string.Empty, string.Empty, string.Empty, this.includeLeavers.Checked, 0, 0, 0, appData.getSecurityLevel(), appData.getDepartmentLocationList());

				if (items != null)
				{

					int count = dataGrid.getRowCount();
					EmployeeAttendanceData attendance;
					int employeesCount;
					double daysCount;
					int i,j;
					bool found;
					long employeeID;

					foreach (Object item in items)
					{
						attendance = (EmployeeAttendanceData)item;

						if (attendance != null)
						{
							employeeID = ((BaseExtendedData)attendance).getCalrinixID();
							found = false;

							// Linear search: each record scans the whole employee list.
							foreach (EmployeeData employee in employees)
							{
								if (employeeID == ((BaseData)employee).getID())
								{
									found = true;
									break;
								}
							}

							if (!appData.isEmployeeRestricted(employeeID))
							{
								if (found)
								{
									// Each qualifying record adds one to Employees, so one person
									// with two absences for the same reason counts twice.
									long reasonID = attendance.getReasonID();

									//update the grid
									for (i=0; i<count; i++)
									{
										UltraGridRow gridRow = dataGrid.getRow(i);

										if (gridRow != null)
										{
											if (gridRow.Tag != null)
											{
												if (long.Parse(gridRow.Tag.ToString()) == reasonID)
												{
													// Counts are read back from the cell text, which the
													// column formats allow to parse. For example, a row
													// showing 2 and "3.50", given a record of 0.5 days,
													// becomes 3 and 4.00.
													employeesCount = int.Parse(dataGrid.getCellText(i, "Employees")) + 1;
													daysCount = double.Parse(dataGrid.getCellText(i, "Total Days")) + attendance.getDurationDays();
													dataGrid.setCellValue(i, "Employees", employeesCount);
													dataGrid.setCellValue(i, "Total Days", daysCount);
													break;
												}
											}
										}
									}
										
									//update the chart
									for (j=0; j<this.chartDataTable.Rows.Count; j++)
									{
										DataRow row = this.chartDataTable.Rows[j];

										// The chart is matched on the id column because the chart
										// table carries no row tags.
										if (long.Parse(row.ItemArray[2].ToString()) == reasonID)
										{
											
											employeesCount = int.Parse(row.ItemArray[1].ToString()) + 1;
											object[] arr = row.ItemArray;
											arr[1] = employeesCount;
											row.ItemArray = arr;
											break;
										}
										
									}

									
								}
							}
						}
					}
					// Selection and rebinding run only when the attendance list is not null.
					dataGrid.setSelectedRowIndex(0);

					reportChart.PieChart.ColumnIndex = -1;
					reportChart.DataBind();

				}
				
				

			}
			this.Cursor = Cursors.Default;
		}


		private void startDate_ValueChanged(object sender, System.EventArgs e)
		{
			// A start date after the end date drags the end date forward. That assignment fires
			// endDate_ValueChanged, which refreshes as well.
			DateTime sDate = (DateTime)startDate.Value;
			DateTime eDate = (DateTime)endDate.Value;

			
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
			DateTime sDate = (DateTime)startDate.Value;
			DateTime eDate = (DateTime)endDate.Value;

			
			// An end date before the start date pulls the start date back, mirroring the start
			// handler.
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
		private void includeLeavers_CheckedChanged(object sender, System.EventArgs e)
		{
			if (detectChange)
			{
				showData();
			}
		}




		/// <summary>
		/// Returns the total height printed. marginBounds is a struct copy, so advancing its Y only
		/// moves the local print position. With 20-pixel lines this returns 40, or 60 when leavers
		/// are included.
		/// </summary>
		protected override int printCriteria(Rectangle marginBounds, Graphics g)
		{
			int height = 0;
			DateTime sDate = (DateTime)startDate.Value;
			DateTime eDate = (DateTime)endDate.Value;
			Font f = new Font("Tahoma", 14);
			string line = "From " + sDate.ToShortDateString() + " To " + eDate.ToShortDateString();


			height = calrinixPrinting.printLine(line, f, Color.Black, marginBounds, g);
			marginBounds.Y += height;

			line = "Type: " + this.attendanceType.Text;
			int lineHeight = calrinixPrinting.printLine(line, f, Color.Black, marginBounds, g);
			marginBounds.Y += lineHeight;
			height += lineHeight;

			if (includeLeavers.Checked)
			{
				lineHeight = calrinixPrinting.printLine(includeLeavers.Text, f, Color.Black, marginBounds, g);
				marginBounds.Y += lineHeight;
				height += lineHeight;
			}

			return height;
		}


		private void reportChart_DataItemOver(object sender, Infragistics.UltraChart.Shared.Events.ChartDataEventArgs e)
		{
			// Clears any pulled-out slices first, so only the slice under the pointer is broken
			// out.
			reportChart.PieChart.ColumnIndex = -1;
			reportChart.PieChart.BreakSliceReset();
			reportChart.PieChart.BreakSlice(e.DataRow, true);
		}





	}
}
