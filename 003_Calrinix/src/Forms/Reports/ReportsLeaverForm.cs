/*
 * Builds a leaver report: the three criteria drop-downs are filled through optionManager once
 * setConnectionManager supplies the ado objects, and Load then builds a seven-column grid and
 * caches the option lists. Each later change to department, location, position or either date
 * reloads the grid through showData, but only while the inherited detectChange flag is true.
 * showData decides from the selected department and location whether the user may see anything,
 * and showEmployees fills one row per leaver in the date range. printCriteria writes the chosen
 * filters above the printed grid.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinGrid;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Data.Series; 

using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Forms.Reports;
using Calrinix.Ado;
using Calrinix.Forms.Controls.DropDownLists;

namespace Calrinix.Forms.Reports
{
	public class ReportsLeaverForm : Calrinix.Forms.Reports.ReportsForm
	{
		/// <summary>
		/// The three option lists are read in Load and turn department, location and job IDs from
		/// each employee's latest job into names in showEmployees.
		/// </summary>
		private System.Collections.ArrayList locationList = null;
		private System.Collections.ArrayList departmentList = null;
		private System.Collections.ArrayList jobList = null;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo startDate;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo endDate;
		private Infragistics.Win.Misc.UltraLabel andLabel;
		private Infragistics.Win.Misc.UltraLabel leavingLabel;
		private Calrinix.Forms.Controls.DropDownLists.DataPositionComboBox position;
		private Infragistics.Win.Misc.UltraLabel positionLabel;
		private Calrinix.Forms.Controls.DropDownLists.DataLocationComboBox location;
		private Infragistics.Win.Misc.UltraLabel locationLabel;
		private Calrinix.Forms.Controls.DropDownLists.DataDepartmentComboBox department;
		private Infragistics.Win.Misc.UltraLabel deptLabel;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Each manager is created with the form, but it has no ado object until
		/// setConnectionManager passes one in.
		/// </summary>
		private EmployeeManagerData employeeManager = new EmployeeManagerData();
		private EmployeeJobManagerData jobManager = new EmployeeJobManagerData();
		private EmployeeLeaverManagerData leaverManager = new EmployeeLeaverManagerData();
		private OptionManagerData optionManager = new OptionManagerData();
		
		// ===========================================================
		// Constructors
		// ===========================================================

		//Constructors
		public ReportsLeaverForm()
		{
			InitializeComponent();
			// The print document takes its title from this.Text, which InitializeComponent has
			// just set to "Leaver Report".
			calrinixPrinting.initialisePrintDocument(ultraPrintDocument, this.Text);
		}

		//Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			this.position = new Calrinix.Forms.Controls.DropDownLists.DataPositionComboBox();
			this.positionLabel = new Infragistics.Win.Misc.UltraLabel();
			this.location = new Calrinix.Forms.Controls.DropDownLists.DataLocationComboBox();
			this.locationLabel = new Infragistics.Win.Misc.UltraLabel();
			this.department = new Calrinix.Forms.Controls.DropDownLists.DataDepartmentComboBox();
			this.deptLabel = new Infragistics.Win.Misc.UltraLabel();
			this.leavingLabel = new Infragistics.Win.Misc.UltraLabel();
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
			this.reportChart.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.reportChart.Axis.X.MajorGridLines.Thickness = 1;
			this.reportChart.Axis.X.MajorGridLines.Visible = true;
			this.reportChart.Axis.X.MinorGridLines.AlphaLevel = ((System.Byte)(255));
			this.reportChart.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.reportChart.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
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
			this.reportChart.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.reportChart.Axis.X2.MajorGridLines.Thickness = 1;
			this.reportChart.Axis.X2.MajorGridLines.Visible = true;
			this.reportChart.Axis.X2.MinorGridLines.AlphaLevel = ((System.Byte)(255));
			this.reportChart.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.reportChart.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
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
			this.reportChart.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.reportChart.Axis.Y.MajorGridLines.Thickness = 1;
			this.reportChart.Axis.Y.MajorGridLines.Visible = true;
			this.reportChart.Axis.Y.MinorGridLines.AlphaLevel = ((System.Byte)(255));
			this.reportChart.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.reportChart.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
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
			this.reportChart.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.reportChart.Axis.Y2.MajorGridLines.Thickness = 1;
			this.reportChart.Axis.Y2.MajorGridLines.Visible = true;
			this.reportChart.Axis.Y2.MinorGridLines.AlphaLevel = ((System.Byte)(255));
			this.reportChart.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.reportChart.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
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
			this.reportChart.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.reportChart.Axis.Z.MajorGridLines.Thickness = 1;
			this.reportChart.Axis.Z.MajorGridLines.Visible = true;
			this.reportChart.Axis.Z.MinorGridLines.AlphaLevel = ((System.Byte)(255));
			this.reportChart.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.reportChart.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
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
			this.reportChart.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.reportChart.Axis.Z2.MajorGridLines.Thickness = 1;
			this.reportChart.Axis.Z2.MajorGridLines.Visible = true;
			this.reportChart.Axis.Z2.MinorGridLines.AlphaLevel = ((System.Byte)(255));
			this.reportChart.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.reportChart.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.reportChart.Axis.Z2.MinorGridLines.Thickness = 1;
			this.reportChart.Axis.Z2.MinorGridLines.Visible = false;
			this.reportChart.Axis.Z2.ScrollScale.Height = 10;
			this.reportChart.Axis.Z2.ScrollScale.Visible = false;
			this.reportChart.Axis.Z2.ScrollScale.Width = 15;
			this.reportChart.Axis.Z2.TickmarkInterval = 0;
			this.reportChart.Axis.Z2.Visible = false;
			this.reportChart.Data.EmptyStyle.LineStyle.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
			this.reportChart.Data.EmptyStyle.LineStyle.EndStyle = Infragistics.UltraChart.Shared.Styles.LineCapStyle.Flat;
			this.reportChart.Data.EmptyStyle.LineStyle.MidPointAnchors = false;
			this.reportChart.Data.EmptyStyle.LineStyle.StartStyle = Infragistics.UltraChart.Shared.Styles.LineCapStyle.Flat;
			this.reportChart.Size = new System.Drawing.Size(50, 50);
			this.reportChart.Visible = false;
			// 
			// dataGrid
			// 
			this.dataGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			appearance4.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			appearance4.BackColor2 = System.Drawing.Color.Yellow;
			appearance4.ForeColor = System.Drawing.Color.Black;
			this.dataGrid.DisplayLayout.Override.ActiveRowAppearance = appearance4;
			this.dataGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.dataGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.dataGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.dataGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			appearance5.BackColor = System.Drawing.Color.Transparent;
			this.dataGrid.DisplayLayout.Override.CardAreaAppearance = appearance5;
			this.dataGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.dataGrid.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			appearance7.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(135)), ((System.Byte)(214)));
			appearance7.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(7)), ((System.Byte)(59)), ((System.Byte)(150)));
			appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance7.FontData.BoldAsString = "True";
			appearance7.FontData.Name = "Arial";
			appearance7.FontData.SizeInPoints = 10F;
			appearance7.ForeColor = System.Drawing.Color.White;
			appearance7.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
			this.dataGrid.DisplayLayout.Override.HeaderAppearance = appearance7;
			this.dataGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			appearance8.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(135)), ((System.Byte)(214)));
			appearance8.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(7)), ((System.Byte)(59)), ((System.Byte)(150)));
			appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.dataGrid.DisplayLayout.Override.RowSelectorAppearance = appearance8;
			this.dataGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(230)), ((System.Byte)(148)));
			appearance1.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(149)), ((System.Byte)(21)));
			appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.dataGrid.DisplayLayout.Override.SelectedRowAppearance = appearance1;
			this.dataGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.dataGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.dataGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.dataGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.dataGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.dataGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
			this.dataGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.dataGrid.Location = new System.Drawing.Point(8, 110);
			this.dataGrid.Size = new System.Drawing.Size(727, 277);
			this.dataGrid.TabIndex = 12;
			// 
			// ultraPrintPreviewDialog
			// 
			this.ultraPrintPreviewDialog.PreviewSettings.PageNumberDisplayStyle = Infragistics.Win.Printing.PageNumberDisplayStyle.Numeric;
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
			this.summaryLabel.Size = new System.Drawing.Size(727, 16);
			this.summaryLabel.TabIndex = 0;
			this.summaryLabel.Text = "Criteria";
			// 
			// detailsLabel
			// 
			this.detailsLabel.Location = new System.Drawing.Point(8, 90);
			this.detailsLabel.Size = new System.Drawing.Size(727, 16);
			this.detailsLabel.TabIndex = 11;
			// 
			// closeButton
			// 
			this.closeButton.Location = new System.Drawing.Point(660, 395);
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
			this.position.Location = new System.Drawing.Point(529, 34);
			this.position.Name = "position";
			this.position.Size = new System.Drawing.Size(206, 21);
			this.position.TabIndex = 6;
			this.position.ValueChanged += new System.EventHandler(this.list_ValueChanged);
			// 
			// positionLabel
			// 
			this.positionLabel.BackColor = System.Drawing.Color.Transparent;
			this.positionLabel.Location = new System.Drawing.Point(437, 36);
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
			this.deptLabel.Location = new System.Drawing.Point(8, 35);
			this.deptLabel.Name = "deptLabel";
			this.deptLabel.Size = new System.Drawing.Size(68, 16);
			this.deptLabel.TabIndex = 1;
			this.deptLabel.Text = "Department:";
			// 
			// leavingLabel
			// 
			this.leavingLabel.BackColor = System.Drawing.Color.Transparent;
			this.leavingLabel.Location = new System.Drawing.Point(437, 62);
			this.leavingLabel.Name = "leavingLabel";
			this.leavingLabel.Size = new System.Drawing.Size(90, 16);
			this.leavingLabel.TabIndex = 7;
			this.leavingLabel.Text = "Leaving between";
			// 
			// andLabel
			// 
			this.andLabel.BackColor = System.Drawing.Color.Transparent;
			this.andLabel.Location = new System.Drawing.Point(620, 62);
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
			this.endDate.Location = new System.Drawing.Point(647, 60);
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
			this.startDate.Location = new System.Drawing.Point(529, 60);
			this.startDate.Name = "startDate";
			this.startDate.NonAutoSizeHeight = 23;
			this.startDate.Size = new System.Drawing.Size(88, 21);
			this.startDate.TabIndex = 8;
			this.startDate.ValueChanged += new System.EventHandler(this.startDate_ValueChanged);
			// 
			// ReportsLeaverForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(744, 426);
			this.Controls.Add(this.startDate);
			this.Controls.Add(this.endDate);
			this.Controls.Add(this.andLabel);
			this.Controls.Add(this.leavingLabel);
			this.Controls.Add(this.position);
			this.Controls.Add(this.positionLabel);
			this.Controls.Add(this.location);
			this.Controls.Add(this.locationLabel);
			this.Controls.Add(this.department);
			this.Controls.Add(this.deptLabel);
			this.Name = "ReportsLeaverForm";
			this.Text = "Leaver Report";
			this.Load += new System.EventHandler(this.ReportsLeaverForm_Load);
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
			this.Controls.SetChildIndex(this.leavingLabel, 0);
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

		// -----------------------------------------------------------
		// setConnectionManager()
		// sets the AdoConnectionManager.
		// -----------------------------------------------------------
		public override void setConnectionManager(AdoConnectionManager ado)
		{
			employeeManager.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());
			jobManager.setEmployeeJobManagerAdo(ado.getEmployeeJobManagerAdo());
			leaverManager.setEmployeeLeaverManagerAdo(ado.getEmployeeLeaverManagerAdo());
			optionManager.setOptionManagerAdo(ado.getOptionManagerAdo());
			
			department.setOptionManager(optionManager);
			department.getOptions(false, true);

			location.setOptionManager(optionManager);
			location.getOptions(false, true);

			position.setOptionManager(optionManager);
			position.getOptions(false, true);
			
			// The first item is selected only when a list has items. Each assignment raises
			// list_ValueChanged, which reloads the grid only if detectChange is already true.
			if(department.Items.Count > 0)
			{
				department.SelectedIndex = 0;
			}

			if(location.Items.Count > 0)
			{
				location.SelectedIndex = 0;
			}

			if(position.Items.Count > 0)
			{
				position.SelectedIndex = 0;
			}

			this.setCompanyName(ado.getCompanyManagerAdo());
		}

		private void ReportsLeaverForm_Load(object sender, System.EventArgs e)
		{
			printChart = false;
			printGridTotals = false;

			// The start date moves to 30 days before today, and the end date keeps the control's
			// own value. detectChange is set after this and after initialiseGrid, so if it was
			// false, neither step reloads anything. The explicit showData call at the end does the
			// first load.
			startDate.Value = DateTime.Today.AddDays(-30);
			initialiseGrid();
			detectChange = true;

			// These lists must be filled before showData runs, because showEmployees looks up
			// names in them for every row.
			locationList = optionManager.getOptionList(DataOptionType.Location, true);
			departmentList = optionManager.getOptionList(DataOptionType.Department, true);
			jobList = optionManager.getOptionList(DataOptionType.Job, true);
			showData();
		}

		private void initialiseGrid()
		{
			// create client side column formats for printing
			Type stringColumn = typeof(System.String);
			Type dateColumn = typeof(System.DateTime);
			// The printing types line up with the grid columns added below by position, so entries
			// 4 and 5 are dates for "Start Date" and "End Date".
			calrinixPrinting.columnType = new Type[] {stringColumn, 
												  stringColumn,
												  stringColumn,
												  stringColumn,
												  dateColumn,
												  dateColumn,
												  stringColumn};

			// The column order fixes the row indices that showEmployees writes: 0 name, 1
			// department, 2 location, 3 position, 4 start, 5 end, 6 reason.
			dataGrid.addColumn("Employee", typeof(string).ToString());
			dataGrid.addColumn("Department", typeof(string).ToString());
			dataGrid.addColumn("Location", typeof(string).ToString());
			dataGrid.addColumn("Position", typeof(string).ToString());
			dataGrid.addColumn("Start Date", typeof(DateTime).ToString());
			dataGrid.addColumn("End Date", typeof(DateTime).ToString());
			dataGrid.addColumn("Reason", typeof(string).ToString());
			dataGrid.DataBind();
			dataGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);
		}

		private void list_ValueChanged(object sender, System.EventArgs e)
		{
			if(detectChange)
			{
				showData();
			}
		}

		private void startDate_ValueChanged(object sender, System.EventArgs e)
		{
			if(detectChange)
			{
				// The dates are kept so that start is never after end. If start becomes 10 March
				// while end is 1 March, end is set to 10 March. That assignment raises
				// endDate_ValueChanged, which loads the grid, and then the showData call below
				// loads it again.
				DateTime start = (DateTime) startDate.Value;
				DateTime end = (DateTime) endDate.Value;

				if(start.CompareTo(end) > 0)
				{
					endDate.Value = start;
				}

				showData();
			}
		}

		private void endDate_ValueChanged(object sender, System.EventArgs e)
		{
			if(detectChange)
			{
				DateTime start = (DateTime) startDate.Value;
				DateTime end = (DateTime) endDate.Value;

				if(end.CompareTo(start) < 0)
				{
					startDate.Value = end;
				}

				showData();
			}
		}

		private void showData()
		{
			this.Cursor = Cursors.WaitCursor;
			long deptID = department.getSelectedItem();
			long locID = location.getSelectedItem();
			
			// The DSN of a fresh "CALRINIX" connection is used to find the ID of the "all
			// locations" option. That ID is turned into 0, meaning no location filter.
			AdoConnectionManager ado = new AdoConnectionManager("CALRINIX", 0);
			if(locID == OptionManagerData.GetAllLocationDataOptionID(ado.getDSN())) // select all
			{
				locID = 0;
			}

			// A zero department or location skips the access check. Otherwise
			// appData.isAccessGranted decides, and a refusal leaves the grid empty. The position
			// choice takes no part in this check.
			if(deptID == 0 || locID == 0 || appData.isAccessGranted(deptID, locID))
			{
				showEmployees(deptID, locID, position.getSelectedItem());
			}
			else
			{
				// remove any data from grid - not allowed to view it
				dataGrid.removeAllRows();
				dataGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);
			}

			this.Cursor = Cursors.Default;
		}

		private void showEmployees(long deptID, long locID, long positionID)
		{
			dataGrid.removeAllRows();

			if(appData != null)
			{
				// Every leaver between the two dates is fetched. Filtering by department,
				// location, position and security happens per employee in getEmployee, which
				// returns null for anyone left out.
				ArrayList leaverList = this.leaverManager.getEmployeeLeaverList((DateTime) startDate.Value,
																				(DateTime) endDate.Value);

				if(leaverList != null) 
				{
					// A single array is reused for all rows, which is why every cell is reset
					// below before a new leaver is written. Without the reset, a previous leaver's
					// department or dates would show for someone who has none.
					object [] row = new Object[7];

					foreach(EmployeeLeaverData leaver in leaverList)
					{
						if (leaver != null)
						{
							long calrinixID = leaver.getCalrinixID();

							EmployeeData employee = employeeManager.getEmployee(calrinixID, deptID, locID, positionID,
																				appData.getSecurityLevel(),
																				appData.getDepartmentLocationList());

							// is null if the person doesn't exist in the fldr or the user does not have security to view
							if(employee != null)
							{
								row[1] = string.Empty;
								row[2] = string.Empty;
								row[3] = string.Empty;
								row[4] = DBNull.Value;
								row[5] = DBNull.Value;
								row[6] = string.Empty;

								row[0] = employeeManager.formatName(employee, NameFormat.SurnameForenames);
								
								// Department, location and position come from the employee's
								// latest job, not from the leaver record. A zero ID, or an ID not
								// found in the cached list, leaves the cell empty.
								EmployeeJobData job = jobManager.getLatestJob(calrinixID);

								if(job != null)
								{
									if(job.getDepartmentID() > 0)
									{
										OptionData option = optionManager.getOption(job.getDepartmentID(), departmentList);
										row[1] = option == null ? string.Empty : option.getName();
									}
										
									if(job.getLocationID() > 0)
									{
										OptionData option = optionManager.getOption(job.getLocationID(), locationList);
										row[2] = option == null ? string.Empty : option.getName();
									}
										
									if(job.getJobID() > 0)
									{
										OptionData option = optionManager.getOption(job.getJobID(), jobList);
										row[3] = option == null ? string.Empty : option.getName();
									}
								}

								// DateTime.MinValue stands for "no date", so such a cell stays
								// DBNull rather than showing the minimum date.
								if(employee.getStartDate() != DateTime.MinValue)
								{
									row[4] = employee.getStartDate();
								}

								if(leaver.getLeavingDate() != DateTime.MinValue)
								{
									row[5] = leaver.getLeavingDate();
								}

								if(leaver.getReasonID() > 0)
								{
									// Unlike the other lookups, the reason is looked up by ID
									// alone, without a cached list.
									OptionData option = optionManager.getOption(leaver.getReasonID());
									row[6] = option == null ? string.Empty : option.getName();
								}

								dataGrid.addRow(row);

								// get index of row just added
								int index = dataGrid.getRowCount() - 1;

								// The row just added is the last one, and its Tag holds the
								// EmployeeData object for that row.
								dataGrid.Rows[index].Tag = employee;	
							}
						}
					}
				}
				
				dataGrid.setSelectedRowIndex(0);
				dataGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);
			}
		}

		protected override int printCriteria(Rectangle marginBounds, Graphics g)
		{
			// Rectangle is a struct, so moving marginBounds.Y here does not affect the caller's
			// copy. Each printLine returns the height it used, and the returned sum tells the
			// caller how far down the criteria reach. For example, four lines of 22 each return
			// 88.
			int verticalOffset = 0;

			Font printFont = new Font("Tahoma", 14);

			int incMargin = calrinixPrinting.printLine("Department: " + department.Text, 
													printFont, 
													Color.Black, 
													marginBounds, 
													g);
			marginBounds.Y += incMargin;
			verticalOffset += incMargin;

			incMargin = calrinixPrinting.printLine("Location: " + location.Text, 
												printFont, 
												Color.Black, 
												marginBounds, 
												g);
			marginBounds.Y += incMargin;
			verticalOffset += incMargin;

			incMargin = calrinixPrinting.printLine("Position: " + position.Text, 
												printFont, 
												Color.Black, 
												marginBounds, 
												g);
			marginBounds.Y += incMargin;
			verticalOffset += incMargin;

			DateTime start = (DateTime) startDate.Value;
			DateTime end = (DateTime) endDate.Value;

			string criteria = string.Format("Leaving between {0} and {1}", start.ToShortDateString(), 
																		   end.ToShortDateString());

			incMargin = calrinixPrinting.printLine(criteria, 
												printFont, 
												Color.Black, 
												marginBounds, 
												g);
			marginBounds.Y += incMargin;
			verticalOffset += incMargin;

			return verticalOffset;
		}
	}
}
