/*
 * Builds a report of employees who started within a date range, filtered by department, location
 * and position. setConnectionManager connects the three data managers and fills the drop-downs
 * from the shared option manager. The Load handler then sets defaults, builds the grid columns,
 * turns on change detection and does the first load. While detection is on, each drop-down or date
 * change calls showData. showData checks access and passes the filters to showEmployees, which
 * fills one grid row per employee. printCriteria writes the chosen filters for the printed report.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Ado;
using Calrinix.Utils;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;

namespace Calrinix.Forms.Reports
{
	public class ReportsNewStarterForm : ReportsForm
	{
		private Calrinix.Forms.Controls.DropDownLists.DataPositionComboBox position;
		private Infragistics.Win.Misc.UltraLabel positionLabel;
		private Calrinix.Forms.Controls.DropDownLists.DataLocationComboBox location;
		private Infragistics.Win.Misc.UltraLabel locationLabel;
		private Calrinix.Forms.Controls.DropDownLists.DataDepartmentComboBox department;
		private Infragistics.Win.Misc.UltraLabel deptLabel;
		private Infragistics.Win.Misc.UltraLabel andLabel;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo endDate;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo startDate;
		private Infragistics.Win.Misc.UltraLabel startingLabel;
		/// <summary>
		/// These managers start unconnected; setConnectionManager must give each its ADO object
		/// before any employee, job or option lookup runs.
		/// </summary>
		private EmployeeManagerData employeeManager = new EmployeeManagerData();
		private Calrinix.Data.EmployeeJobManagerData jobManager = new EmployeeJobManagerData();
		private Calrinix.Data.OptionManagerData optionManager = new OptionManagerData();
		private System.ComponentModel.Container components = null;

		public ReportsNewStarterForm()
		{
			InitializeComponent();
			// Runs after InitializeComponent so the print document receives the form title set
			// there.
			calrinixPrinting.initialisePrintDocument(ultraPrintDocument, Text);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose (disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			this.position = new Calrinix.Forms.Controls.DropDownLists.DataPositionComboBox();
			this.positionLabel = new Infragistics.Win.Misc.UltraLabel();
			this.location = new Calrinix.Forms.Controls.DropDownLists.DataLocationComboBox();
			this.locationLabel = new Infragistics.Win.Misc.UltraLabel();
			this.department = new Calrinix.Forms.Controls.DropDownLists.DataDepartmentComboBox();
			this.deptLabel = new Infragistics.Win.Misc.UltraLabel();
			this.startingLabel = new Infragistics.Win.Misc.UltraLabel();
			this.andLabel = new Infragistics.Win.Misc.UltraLabel();
			this.endDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.startDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			((System.ComponentModel.ISupportInitialize)(this.chartDataTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.reportChart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.position)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.location)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.department)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.endDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.startDate)).BeginInit();
			this.SuspendLayout();
			// 
			// reportChart
			// 
			this.reportChart.Axis.X.Labels.Flip = false;
			this.reportChart.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.reportChart.Axis.X.Labels.ItemFormatString = "<ITEM_LABEL>";
			this.reportChart.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.reportChart.Axis.X.Labels.OrientationAngle = 0;
			this.reportChart.Axis.X.Labels.SeriesLabels.Flip = false;
			this.reportChart.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Center;
			this.reportChart.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.reportChart.Axis.X.Labels.SeriesLabels.OrientationAngle = 0;
			this.reportChart.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.reportChart.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.reportChart.Axis.X.MajorGridLines.AlphaLevel = ((System.Byte)(255));
			this.reportChart.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.reportChart.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.reportChart.Axis.X.MajorGridLines.Thickness = 1;
			this.reportChart.Axis.X.MajorGridLines.Visible = true;
			this.reportChart.Axis.X.MinorGridLines.AlphaLevel = ((System.Byte)(255));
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
			this.reportChart.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.reportChart.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.reportChart.Axis.X2.Labels.SeriesLabels.OrientationAngle = 0;
			this.reportChart.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.reportChart.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.reportChart.Axis.X2.MajorGridLines.AlphaLevel = ((System.Byte)(255));
			this.reportChart.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.reportChart.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.reportChart.Axis.X2.MajorGridLines.Thickness = 1;
			this.reportChart.Axis.X2.MajorGridLines.Visible = true;
			this.reportChart.Axis.X2.MinorGridLines.AlphaLevel = ((System.Byte)(255));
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
			this.reportChart.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.reportChart.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:00.00>";
			this.reportChart.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.reportChart.Axis.Y.Labels.OrientationAngle = 0;
			this.reportChart.Axis.Y.Labels.SeriesLabels.Flip = false;
			this.reportChart.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Center;
			this.reportChart.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.reportChart.Axis.Y.Labels.SeriesLabels.OrientationAngle = 0;
			this.reportChart.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.reportChart.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.reportChart.Axis.Y.MajorGridLines.AlphaLevel = ((System.Byte)(255));
			this.reportChart.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.reportChart.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.reportChart.Axis.Y.MajorGridLines.Thickness = 1;
			this.reportChart.Axis.Y.MajorGridLines.Visible = true;
			this.reportChart.Axis.Y.MinorGridLines.AlphaLevel = ((System.Byte)(255));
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
			this.reportChart.Axis.Y2.Labels.ItemFormatString = "<DATA_VALUE:00.00>";
			this.reportChart.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.reportChart.Axis.Y2.Labels.OrientationAngle = 0;
			this.reportChart.Axis.Y2.Labels.SeriesLabels.Flip = false;
			this.reportChart.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.reportChart.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.reportChart.Axis.Y2.Labels.SeriesLabels.OrientationAngle = 0;
			this.reportChart.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.reportChart.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.reportChart.Axis.Y2.MajorGridLines.AlphaLevel = ((System.Byte)(255));
			this.reportChart.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.reportChart.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.reportChart.Axis.Y2.MajorGridLines.Thickness = 1;
			this.reportChart.Axis.Y2.MajorGridLines.Visible = true;
			this.reportChart.Axis.Y2.MinorGridLines.AlphaLevel = ((System.Byte)(255));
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
			this.reportChart.Axis.Z.MajorGridLines.AlphaLevel = ((System.Byte)(255));
			this.reportChart.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.reportChart.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.reportChart.Axis.Z.MajorGridLines.Thickness = 1;
			this.reportChart.Axis.Z.MajorGridLines.Visible = true;
			this.reportChart.Axis.Z.MinorGridLines.AlphaLevel = ((System.Byte)(255));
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
			this.reportChart.Axis.Z2.MajorGridLines.AlphaLevel = ((System.Byte)(255));
			this.reportChart.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.reportChart.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.reportChart.Axis.Z2.MajorGridLines.Thickness = 1;
			this.reportChart.Axis.Z2.MajorGridLines.Visible = true;
			this.reportChart.Axis.Z2.MinorGridLines.AlphaLevel = ((System.Byte)(255));
			this.reportChart.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.reportChart.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.reportChart.Axis.Z2.MinorGridLines.Thickness = 1;
			this.reportChart.Axis.Z2.MinorGridLines.Visible = false;
			this.reportChart.Axis.Z2.ScrollScale.Height = 10;
			this.reportChart.Axis.Z2.ScrollScale.Visible = false;
			this.reportChart.Axis.Z2.ScrollScale.Width = 15;
			this.reportChart.Axis.Z2.TickmarkInterval = 0;
			this.reportChart.Axis.Z2.Visible = false;
			this.reportChart.Data.EmptyStyle.LineStyle.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dash;
			this.reportChart.Data.EmptyStyle.LineStyle.EndStyle = Infragistics.UltraChart.Shared.Styles.LineCapStyle.Flat;
			this.reportChart.Data.EmptyStyle.LineStyle.MidPointAnchors = false;
			this.reportChart.Data.EmptyStyle.LineStyle.StartStyle = Infragistics.UltraChart.Shared.Styles.LineCapStyle.Flat;
			this.reportChart.Size = new System.Drawing.Size(50, 50);
			this.reportChart.Visible = false;
			// 
			// dataGrid
			// 
			this.dataGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			appearance.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			appearance.BackColor2 = System.Drawing.Color.Yellow;
			appearance.ForeColor = System.Drawing.Color.Black;
			this.dataGrid.DisplayLayout.Override.ActiveRowAppearance = appearance;
			this.dataGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.dataGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.dataGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.dataGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			appearance1.BackColor = System.Drawing.Color.Transparent;
			this.dataGrid.DisplayLayout.Override.CardAreaAppearance = appearance1;
			this.dataGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.dataGrid.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			appearance3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(135)), ((System.Byte)(214)));
			appearance3.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(7)), ((System.Byte)(59)), ((System.Byte)(150)));
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance3.FontData.BoldAsString = "True";
			appearance3.FontData.Name = "Arial";
			appearance3.FontData.SizeInPoints = 10F;
			appearance3.ForeColor = System.Drawing.Color.White;
			appearance3.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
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
			this.dataGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.dataGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.dataGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
			this.dataGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.dataGrid.Location = new System.Drawing.Point(8, 110);
			this.dataGrid.Size = new System.Drawing.Size(728, 277);
			this.dataGrid.TabIndex = 12;
			// 
			// ultraPrintPreviewDialog
			// 
			this.ultraPrintPreviewDialog.PreviewSettings.PageNumberDisplayStyle = Infragistics.Win.Printing.PageNumberDisplayStyle.PageOfPages;
			// 
			// ultraPrintDocument
			// 
			this.ultraPrintDocument.Footer.TextCenter = "";
			this.ultraPrintDocument.Footer.TextLeft = "";
			this.ultraPrintDocument.Footer.TextRight = "";
			// 
			// summaryLabel
			// 
			this.summaryLabel.Location = new System.Drawing.Point(8, 8);
			this.summaryLabel.Size = new System.Drawing.Size(728, 16);
			this.summaryLabel.TabIndex = 0;
			this.summaryLabel.Text = "Criteria";
			// 
			// detailsLabel
			// 
			this.detailsLabel.Location = new System.Drawing.Point(8, 90);
			this.detailsLabel.Size = new System.Drawing.Size(728, 16);
			this.detailsLabel.TabIndex = 11;
			// 
			// closeButton
			// 
			this.closeButton.Location = new System.Drawing.Point(661, 395);
			this.closeButton.TabIndex = 15;
			// 
			// printButton
			// 
			this.printButton.Location = new System.Drawing.Point(8, 395);
			this.printButton.TabIndex = 13;
			// 
			// exportButton
			// 
			this.exportButton.Location = new System.Drawing.Point(89, 395);
			this.exportButton.TabIndex = 14;
			// 
			// position
			// 
			this.position.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.position.Location = new System.Drawing.Point(530, 34);
			this.position.Name = "position";
			this.position.Size = new System.Drawing.Size(206, 21);
			this.position.TabIndex = 6;
			this.position.ValueChanged += new System.EventHandler(this.list_ValueChanged);
			// 
			// positionLabel
			// 
			this.positionLabel.BackColor = System.Drawing.Color.Transparent;
			this.positionLabel.Location = new System.Drawing.Point(438, 36);
			this.positionLabel.Name = "positionLabel";
			this.positionLabel.Size = new System.Drawing.Size(68, 16);
			this.positionLabel.TabIndex = 5;
			this.positionLabel.Text = "Position:";
			// 
			// location
			// 
			this.location.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.location.Location = new System.Drawing.Point(82, 60);
			this.location.Name = "location";
			this.location.Size = new System.Drawing.Size(206, 21);
			this.location.TabIndex = 4;
			this.location.ValueChanged += new System.EventHandler(this.list_ValueChanged);
			// 
			// locationLabel
			// 
			this.locationLabel.Location = new System.Drawing.Point(8, 62);
			this.locationLabel.Name = "locationLabel";
			this.locationLabel.Size = new System.Drawing.Size(68, 16);
			this.locationLabel.TabIndex = 3;
			this.locationLabel.Text = "Location:";
			// 
			// department
			// 
			this.department.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.department.Location = new System.Drawing.Point(82, 34);
			this.department.Name = "department";
			this.department.Size = new System.Drawing.Size(206, 21);
			this.department.TabIndex = 2;
			this.department.ValueChanged += new System.EventHandler(this.list_ValueChanged);
			// 
			// deptLabel
			// 
			this.deptLabel.Location = new System.Drawing.Point(8, 36);
			this.deptLabel.Name = "deptLabel";
			this.deptLabel.Size = new System.Drawing.Size(68, 16);
			this.deptLabel.TabIndex = 1;
			this.deptLabel.Text = "Department:";
			// 
			// startingLabel
			// 
			this.startingLabel.BackColor = System.Drawing.Color.Transparent;
			this.startingLabel.Location = new System.Drawing.Point(438, 62);
			this.startingLabel.Name = "startingLabel";
			this.startingLabel.Size = new System.Drawing.Size(90, 16);
			this.startingLabel.TabIndex = 7;
			this.startingLabel.Text = "Starting between";
			// 
			// andLabel
			// 
			this.andLabel.BackColor = System.Drawing.Color.Transparent;
			this.andLabel.Location = new System.Drawing.Point(621, 62);
			this.andLabel.Name = "andLabel";
			this.andLabel.Size = new System.Drawing.Size(24, 16);
			this.andLabel.TabIndex = 9;
			this.andLabel.Text = "and";
			// 
			// endDate
			// 
			this.endDate.AllowNull = false;
			this.endDate.BackColor = System.Drawing.SystemColors.Window;
			this.endDate.DateButtons.Add(dateButton1);
			this.endDate.Location = new System.Drawing.Point(648, 60);
			this.endDate.Name = "endDate";
			this.endDate.NonAutoSizeHeight = 23;
			this.endDate.Size = new System.Drawing.Size(88, 21);
			this.endDate.TabIndex = 10;
			this.endDate.ValueChanged += new System.EventHandler(this.endDate_ValueChanged);
			// 
			// startDate
			// 
			this.startDate.AllowNull = false;
			this.startDate.BackColor = System.Drawing.SystemColors.Window;
			this.startDate.DateButtons.Add(dateButton2);
			this.startDate.Location = new System.Drawing.Point(530, 60);
			this.startDate.Name = "startDate";
			this.startDate.NonAutoSizeHeight = 23;
			this.startDate.Size = new System.Drawing.Size(88, 21);
			this.startDate.TabIndex = 8;
			this.startDate.ValueChanged += new System.EventHandler(this.startDate_ValueChanged);
			// 
			// ReportsNewStarterForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(744, 426);
			this.Controls.Add(this.startDate);
			this.Controls.Add(this.endDate);
			this.Controls.Add(this.andLabel);
			this.Controls.Add(this.startingLabel);
			this.Controls.Add(this.position);
			this.Controls.Add(this.positionLabel);
			this.Controls.Add(this.location);
			this.Controls.Add(this.locationLabel);
			this.Controls.Add(this.department);
			this.Controls.Add(this.deptLabel);
			this.Name = "ReportsNewStarterForm";
			this.Text = "New Starter Report";
			this.Load += new System.EventHandler(this.ReportsNewStarterForm_Load);
			this.Controls.SetChildIndex(this.exportButton, 0);
			this.Controls.SetChildIndex(this.printButton, 0);
			this.Controls.SetChildIndex(this.closeButton, 0);
			this.Controls.SetChildIndex(this.reportChart, 0);
			this.Controls.SetChildIndex(this.dataGrid, 0);
			this.Controls.SetChildIndex(this.summaryLabel, 0);
			this.Controls.SetChildIndex(this.detailsLabel, 0);
			this.Controls.SetChildIndex(this.deptLabel, 0);
			this.Controls.SetChildIndex(this.department, 0);
			this.Controls.SetChildIndex(this.locationLabel, 0);
			this.Controls.SetChildIndex(this.location, 0);
			this.Controls.SetChildIndex(this.positionLabel, 0);
			this.Controls.SetChildIndex(this.position, 0);
			this.Controls.SetChildIndex(this.startingLabel, 0);
			this.Controls.SetChildIndex(this.andLabel, 0);
			this.Controls.SetChildIndex(this.endDate, 0);
			this.Controls.SetChildIndex(this.startDate, 0);
			((System.ComponentModel.ISupportInitialize)(this.chartDataTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reportChart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.position)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.location)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.department)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.endDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.startDate)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region Methods

		public override void setConnectionManager(AdoConnectionManager ado)
		{
			employeeManager.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());
			jobManager.setEmployeeJobManagerAdo(ado.getEmployeeJobManagerAdo());
			this.optionManager.setOptionManagerAdo(ado.getOptionManagerAdo());
			department.setOptionManager(this.optionManager);
			// All three drop-downs share one option manager, so later option-name lookups in
			// showEmployees use the same source as the lists.
			department.getOptions(false, true);
			location.setOptionManager(this.optionManager);
			location.getOptions(false, true);
			position.setOptionManager(this.optionManager);
			position.getOptions(false, true);

			// Index 0 is selected only when a list has items, so an empty option list does not get
			// an out-of-range index.
			if (department.Items.Count > 0) department.SelectedIndex = 0;
			if (location.Items.Count > 0) location.SelectedIndex = 0;
			if (position.Items.Count > 0) position.SelectedIndex = 0;
			setCompanyName(ado.getCompanyManagerAdo());
		}

		private void ReportsNewStarterForm_Load(object sender, System.EventArgs e)
		{
			printChart = false;
			printGridTotals = false;
			// Only the start is set, to 30 days before today; the end date keeps whatever value
			// the control already holds.
			startDate.Value = System.DateTime.Today.AddDays(-30);
			initialiseGrid();
			// Detection is turned on only after the setup steps, so later user changes refresh the
			// grid; the explicit showData call below does the first load.
			detectChange = true;
			showData();
		}

		private void initialiseGrid()
		{
			//Establish variable types
			System.Type t_Str = typeof(string);
			// The five column types must match, in order, the five grid columns added below: four
			// strings and one date.
			calrinixPrinting.columnType = new System.Type[5]{t_Str, t_Str, t_Str, t_Str, typeof(System.DateTime)};

			// Initialise Grid Columns
			dataGrid.addColumn("Employee", "System.String");			//0
			dataGrid.addColumn("Department", "System.String");			//1
			dataGrid.addColumn("Location", "System.String");			//2
			dataGrid.addColumn("Position", "System.String");			//3
			dataGrid.addColumn("Start Date", "System.DateTime");		//4
			dataGrid.DataBind();
			dataGrid.autoResizeColumns(Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);
		}

		private void list_ValueChanged(object sender, System.EventArgs e)
		{
			if (detectChange)
				showData();
		}

		private void startDate_ValueChanged(object sender, System.EventArgs e)
		{
			if (detectChange)
			{
				System.DateTime sDate = (System.DateTime) startDate.Value;
				System.DateTime eDate = (System.DateTime) endDate.Value;
				// If the start passes the end, the end is pulled up to match, so the range never
				// inverts; start 20th and end 15th gives 20th to 20th. Setting endDate can raise
				// its own handler, so showData may run twice.
				if (sDate.CompareTo(eDate) > 0)
					endDate.Value = sDate;
				showData();
			}
		}

		private void endDate_ValueChanged(object sender, System.EventArgs e)
		{
			if (detectChange)
			{
				System.DateTime sDate = (System.DateTime) startDate.Value;
				System.DateTime eDate = (System.DateTime) endDate.Value;
				// This mirrors the start-date handler: an end before the start drags the start
				// back to the end.
				if (eDate.CompareTo(sDate) < 0)
					startDate.Value = eDate;
				showData();
			}
		}

		private void showData()
		{
			Cursor = Cursors.WaitCursor;

			long departmentId = department.getSelectedItem();
			long locationId = location.getSelectedItem();

            // The connection is built only to get the DSN for the "all locations" option ID; a
            // match becomes 0 so it is treated like no location filter.
            Ado.AdoConnectionManager ado = new AdoConnectionManager("CALRINIX", 0);
			if (locationId == OptionManagerData.GetAllLocationDataOptionID(ado.getDSN()))
			{
				locationId = 0;
			}

			// The access check runs only when both IDs are non-zero; otherwise the employees are
			// shown directly. A denied pair leaves an empty grid.
			if (departmentId == 0 || locationId == 0 || appData.isAccessGranted(departmentId, locationId))
			{
				showEmployees(departmentId, locationId, position.getSelectedItem());
			}
			else
			{
				dataGrid.removeAllRows();
				dataGrid.autoResizeColumns(Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);
			}

			Cursor = Cursors.Default;
		}
		// Show new starters for specified Department, Location and Position
		private void showEmployees(long deptID, long locID, long positionID)
		{
			// Rows are cleared first, and the query takes both dates, the three filters, the
			// user's security level and department-location list.
			dataGrid.removeAllRows();
			int position;
			if (appData != null)
			{
				System.Collections.ArrayList employees = employeeManager.getNewEmployeesList((System.DateTime) startDate.Value, (System.DateTime) endDate.Value, deptID, locID, positionID, appData.getSecurityLevel(), appData.getDepartmentLocationList());
				if (employees != null)
				{
					object[] oItem = new object[5];
					long employeeID;
					foreach (Calrinix.Data.EmployeeData employee in employees)
					{
						//ID
						if (employee != null)
						{
							employeeID = employee.getID();
							oItem[0] = employeeManager.formatName(employee, NameFormat.FirstInitialLastname);
							// The single array is reused for every employee, so each field is
							// reset first and values from the previous row cannot leak into fields
							// left unset.
							oItem[1] = oItem[2] = oItem[3] = string.Empty;
							oItem[4] = System.DBNull.Value;

							// The department, location and position columns come from the
							// employee's latest job; an ID of zero or less, or an unknown option,
							// leaves the cell empty.
							Calrinix.Data.EmployeeJobData job = jobManager.getLatestJob(employeeID);
							if (job != null)
							{
								if (job.getDepartmentID() > 0)
								{
									Calrinix.Data.OptionData option = optionManager.getOption(job.getDepartmentID());
									oItem[1] = (option == null) ? string.Empty : option.getName();
								}
								if (job.getLocationID() > 0)
								{
									Calrinix.Data.OptionData option = optionManager.getOption(job.getLocationID());
									oItem[2] = (option == null) ? string.Empty : option.getName();
								}
								if (job.getJobID() > 0)
								{
									Calrinix.Data.OptionData option = optionManager.getOption(job.getJobID());
									oItem[3] = (option == null) ? string.Empty : option.getName();
								}
							}
							// MinValue marks a missing start date, and the cell then stays DBNull.
							if (employee.getStartDate() != System.DateTime.MinValue)
								oItem[4] = employee.getStartDate();

							dataGrid.addRow(oItem);
							// The row just added is the last one, and its Tag keeps the
							// EmployeeData object for later use.
							position = dataGrid.getRowCount() - 1;
							dataGrid.Rows[position].Tag = employee;
						}
					}
				}
				dataGrid.setSelectedRowIndex(0);
				dataGrid.autoResizeColumns(Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);
			}
		}

		/// <summary>
		/// Prints four lines: department, location, position and the date range. Each line moves
		/// marginBounds.Y down by its height, which changes only this local copy because Rectangle
		/// is a struct. The method returns the summed height of the four lines.
		/// </summary>
		protected override int printCriteria (System.Drawing.Rectangle marginBounds, System.Drawing.Graphics g)
		{
			int totalHeight = 0;

			Font summaryItemsFont = new Font("Tahoma", 14.0f);
			int height = calrinixPrinting.printLine("Department: " + department.Text, summaryItemsFont, Color.Black, marginBounds, g);

			marginBounds.Y += height;
			totalHeight += height;

			height = calrinixPrinting.printLine("Location: " + location.Text, summaryItemsFont, Color.Black, marginBounds, g);
			marginBounds.Y += height;
			totalHeight += height;

			height = calrinixPrinting.printLine("Position: " + position.Text, summaryItemsFont, Color.Black, marginBounds, g);
			marginBounds.Y += height;
			totalHeight += height;

			System.DateTime startTime = (System.DateTime) startDate.Value;
			System.DateTime endTime = (System.DateTime) endDate.Value;
			string output = string.Format("Starting between {0} and {1}", startTime.ToShortDateString(), endTime.ToShortDateString());
			height = calrinixPrinting.printLine(output, summaryItemsFont, Color.Black, marginBounds, g);
			marginBounds.Y += height;
			totalHeight += height;

			return totalHeight;
		}
		#endregion
	}
}
