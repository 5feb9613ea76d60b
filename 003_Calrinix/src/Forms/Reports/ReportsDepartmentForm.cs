/*
 * Shows a Windows Forms report that lists employees filtered by a department and a location
 * drop-down, one grid row per employee, with optional start date, length of service, salary and
 * pay period columns. setConnectionManager hands the three data managers their connections and
 * fills both drop-downs, and the Load handler relies on those managers to build the grid, cache
 * the option lists and fill the grid for the first time. Load also sets detectChange, after which
 * either drop-down's ValueChanged reruns showData. The check boxes only show or hide columns, and
 * printCriteria prints the current choices above the printed grid.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Data.Enums;

namespace Calrinix.Forms.Reports
{
	public class ReportsDepartmentForm : ReportsForm
	{
		/// <summary>
		/// These managers have no connection until setConnectionManager passes them theirs, so no
		/// data call can come before that.
		/// </summary>
		private EmployeeManagerData employeeManager = new EmployeeManagerData();
		private EmployeeJobManagerData jobManager = new EmployeeJobManagerData();
		private OptionManagerData optionManager = new OptionManagerData();

		/// <summary>
		/// Filled once in the Load handler and reused on every refresh to turn job option IDs into
		/// display names.
		/// </summary>
		private ArrayList locationList;
		private ArrayList departmentList;
		private ArrayList periodList;

		private Calrinix.Forms.Controls.DropDownLists.DataLocationComboBox location;
		private Infragistics.Win.Misc.UltraLabel locationLabel;
		private Calrinix.Forms.Controls.DropDownLists.DataDepartmentComboBox department;
		private Infragistics.Win.Misc.UltraLabel deptLabel;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor showStartLoS;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor showSalary;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ReportsDepartmentForm()
		{
			InitializeComponent();
			// Runs after InitializeComponent so that this.Text already holds the report title set
			// there.
			calrinixPrinting.initialisePrintDocument(ultraPrintDocument, this.Text);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			this.location = new Calrinix.Forms.Controls.DropDownLists.DataLocationComboBox();
			this.locationLabel = new Infragistics.Win.Misc.UltraLabel();
			this.department = new Calrinix.Forms.Controls.DropDownLists.DataDepartmentComboBox();
			this.deptLabel = new Infragistics.Win.Misc.UltraLabel();
			this.showStartLoS = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.showSalary = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			((System.ComponentModel.ISupportInitialize)(this.chartDataTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.reportChart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.location)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.department)).BeginInit();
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
			this.reportChart.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.reportChart.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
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
			this.reportChart.Axis.Y2.Labels.ItemFormatString = "<DATA_VALUE:00.00>";
			this.reportChart.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.reportChart.Axis.Y2.Labels.OrientationAngle = 0;
			this.reportChart.Axis.Y2.Labels.SeriesLabels.Flip = false;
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
			this.reportChart.Data.EmptyStyle.LineStyle.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.reportChart.Data.EmptyStyle.LineStyle.EndStyle = Infragistics.UltraChart.Shared.Styles.LineCapStyle.Flat;
			this.reportChart.Data.EmptyStyle.LineStyle.MidPointAnchors = false;
			this.reportChart.Data.EmptyStyle.LineStyle.StartStyle = Infragistics.UltraChart.Shared.Styles.LineCapStyle.Flat;
			this.reportChart.Enabled = false;
			this.reportChart.Size = new System.Drawing.Size(51, 23);
			this.reportChart.Visible = false;
			// 
			// dataGrid
			// 
			this.dataGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			appearance6.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			appearance6.BackColor2 = System.Drawing.Color.Yellow;
			appearance6.ForeColor = System.Drawing.Color.Black;
			this.dataGrid.DisplayLayout.Override.ActiveRowAppearance = appearance6;
			this.dataGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.dataGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.dataGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.dataGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			appearance7.BackColor = System.Drawing.Color.Transparent;
			this.dataGrid.DisplayLayout.Override.CardAreaAppearance = appearance7;
			this.dataGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.dataGrid.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			appearance3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(135)), ((System.Byte)(214)));
			appearance3.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(7)), ((System.Byte)(59)), ((System.Byte)(150)));
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance3.FontData.BoldAsString = "True";
			appearance3.FontData.Name = "Arial";
			appearance3.FontData.SizeInPoints = 10F;
			appearance3.ForeColor = System.Drawing.Color.White;
			appearance3.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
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
			this.dataGrid.Location = new System.Drawing.Point(8, 110);
			this.dataGrid.Size = new System.Drawing.Size(778, 277);
			this.dataGrid.TabIndex = 8;
			// 
			// ultraPrintPreviewDialog
			// 
			this.ultraPrintPreviewDialog.PreviewSettings.PageNumberDisplayStyle = Infragistics.Win.Printing.PageNumberDisplayStyle.Dialog;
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
			this.summaryLabel.Size = new System.Drawing.Size(778, 16);
			this.summaryLabel.TabIndex = 0;
			// 
			// detailsLabel
			// 
			this.detailsLabel.Location = new System.Drawing.Point(8, 90);
			this.detailsLabel.Size = new System.Drawing.Size(778, 16);
			this.detailsLabel.TabIndex = 7;
			// 
			// closeButton
			// 
			this.closeButton.Location = new System.Drawing.Point(711, 395);
			this.closeButton.TabIndex = 11;
			// 
			// printButton
			// 
			this.printButton.Location = new System.Drawing.Point(8, 395);
			this.printButton.TabIndex = 9;
			// 
			// exportButton
			// 
			this.exportButton.Location = new System.Drawing.Point(89, 395);
			this.exportButton.TabIndex = 10;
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
			// showStartLoS
			// 
			this.showStartLoS.Location = new System.Drawing.Point(570, 34);
			this.showStartLoS.Name = "showStartLoS";
			this.showStartLoS.Size = new System.Drawing.Size(216, 20);
			this.showStartLoS.TabIndex = 5;
			this.showStartLoS.Text = "Show Start Date and Length of Service";
			this.showStartLoS.CheckedValueChanged += new System.EventHandler(this.showStartLoS_CheckedValueChanged);
			// 
			// showSalary
			// 
			this.showSalary.Location = new System.Drawing.Point(570, 60);
			this.showSalary.Name = "showSalary";
			this.showSalary.Size = new System.Drawing.Size(216, 20);
			this.showSalary.TabIndex = 6;
			this.showSalary.Text = "Show Salary";
			this.showSalary.CheckedValueChanged += new System.EventHandler(this.showSalary_CheckedValueChanged);
			// 
			// ReportsDepartmentForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(794, 426);
			this.Controls.Add(this.showSalary);
			this.Controls.Add(this.showStartLoS);
			this.Controls.Add(this.location);
			this.Controls.Add(this.locationLabel);
			this.Controls.Add(this.department);
			this.Controls.Add(this.deptLabel);
			this.Name = "ReportsDepartmentForm";
			this.Text = "Department / Location Report";
			this.Load += new System.EventHandler(this.ReportsDepartmentForm_Load);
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
			this.Controls.SetChildIndex(this.showStartLoS, 0);
			this.Controls.SetChildIndex(this.showSalary, 0);
			((System.ComponentModel.ISupportInitialize)(this.chartDataTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reportChart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.location)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.department)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public override void setConnectionManager(AdoConnectionManager ado)
		{
			//
			// Initialise data managers.
			//
			employeeManager.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());
			jobManager.setEmployeeJobManagerAdo(ado.getEmployeeJobManagerAdo());
			optionManager.setOptionManagerAdo(ado.getOptionManagerAdo());
			department.setOptionManager(optionManager);
			department.getOptions(false, true);
			location.setOptionManager(optionManager);
			location.getOptions(false, true);
			// The first entry is selected only when the list has items. Setting SelectedIndex
			// raises ValueChanged, which list_ValueChanged ignores unless detectChange is already
			// set.
			if (department.Items.Count > 0)
			{
				department.SelectedIndex = 0;
			}
			if (location.Items.Count > 0)
			{
				location.SelectedIndex = 0;
			}
			base.setCompanyName(ado.getCompanyManagerAdo());
		}

		private void ReportsDepartmentForm_Load(object sender, EventArgs e)
		{
			printChart = false;
			printGridTotals = false;
			initialiseGrid();
			// Set before the explicit showData call, so later drop-down changes refresh the grid
			// through list_ValueChanged.
			detectChange = true;
			ultraPrintDocument.DefaultPageSettings.Landscape = true;
			locationList = optionManager.getOptionList(DataOptionType.Location, true);
			departmentList = optionManager.getOptionList(DataOptionType.Department, true);
			periodList = optionManager.getOptionList(DataOptionType.PayPeriod, true);
			showData();
		}

		private void initialiseGrid()
		{
			Type strType = typeof(string);
			// The order of these types matches the seven columns added below: index 3 is the
			// DateTime start date and index 5 is the double salary.
			calrinixPrinting.columnType = new Type[] {
												 strType,
												 strType,
												 strType,
												 typeof(DateTime),
												 strType,
												 typeof(double),
												 strType
											 };
			dataGrid.addColumn("Employee", "System.String");
			dataGrid.addColumn("Department", "System.String");
			dataGrid.addColumn("Location", "System.String");
			dataGrid.addColumn("Start Date", "System.DateTime");
			dataGrid.addColumn("Length of Service", "System.String");
			dataGrid.addColumn("Salary", "System.Double");
			dataGrid.addColumn("Pay Period", "System.String");
			dataGrid.DataBind();

			// Salary is shown as right-aligned currency. All four optional columns start hidden,
			// matching check boxes that start unchecked, because the toggle handlers flip Hidden
			// rather than reading Checked.
			UltraGridColumn col = dataGrid.DisplayLayout.Bands[0].Columns["Salary"];
			col.Format = "c";
			col.CellAppearance.TextHAlign = HAlign.Right;
			col.Hidden = true;
			dataGrid.DisplayLayout.Bands[0].Columns["Start Date"].Hidden = true;
			dataGrid.DisplayLayout.Bands[0].Columns["Length of Service"].Hidden = true;
			dataGrid.DisplayLayout.Bands[0].Columns["Pay Period"].Hidden = true;
			UltraGridBand band = dataGrid.DisplayLayout.Bands[0];
			
			double gridWidth = dataGrid.Width;
			// Minimum widths are shares of the grid width, rounded to the nearest pixel. With the
			// designer width of 778, 778 * 0.25 + 0.5 = 195 and 778 * 0.14 + 0.5 = 109.42, which
			// truncates to 109. The shares add up to 1.04 of the width.
			band.Columns[0].MinWidth = (int)((gridWidth * 0.25) + 0.5);
			band.Columns[1].MinWidth = (int)((gridWidth * 0.14) + 0.5);
			band.Columns[2].MinWidth = band.Columns[1].MinWidth;
			band.Columns[3].MinWidth = (int)((gridWidth * 0.11) + 0.5);
			band.Columns[4].MinWidth = (int)((gridWidth * 0.2) + 0.5);
			band.Columns[5].MinWidth = (int)((gridWidth * 0.1) + 0.5);
			band.Columns[6].MinWidth = (int)((gridWidth * 0.1) + 0.5);
			dataGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);
		}

		private void list_ValueChanged(object sender, EventArgs e)
		{
			if (detectChange)
			{
				showData();
			}
		}

		private void showData()
		{
			Cursor = Cursors.WaitCursor;
			long deptID = department.getSelectedItem();
			long locID = location.getSelectedItem();
			AdoConnectionManager connectionManager = new AdoConnectionManager("CALRINIX", 0);
			// The location option ID for "all locations" in this DSN is mapped to 0, so it passes
			// the access check below and reaches the search as 0.
			if (locID == OptionManagerData.GetAllLocationDataOptionID(connectionManager.getDSN()))
			{
				locID = 0;
			}
			// Access is checked only when both a specific department and a specific location are
			// chosen. If that check fails, the grid is emptied instead of filled.
			if (deptID == 0 || locID == 0 || appData.isAccessGranted(deptID, locID))
			{
				showEmployees(deptID, locID, showStartLoS.Checked, showSalary.Checked);
			}
			else
			{
				dataGrid.removeAllRows();
				dataGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);
			}
			Cursor = Cursors.Default;
		}

		private void showEmployees(long deptID, long locID, bool startLoS, bool salary)
		{
			dataGrid.removeAllRows();
			if (appData != null)
			{
				// Get a list of Employees.
				ArrayList employeeList = employeeManager.getEmployeeSearchList(string.Empty,
						string.Empty, string.Empty, false, deptID, locID,
						0, appData.getSecurityLevel(), appData.getDepartmentLocationList());
				if (employeeList != null)
				{
					// One value array is reused for every employee. Each slot is reset at the
					// start of each pass, so fields from the previous employee never carry over to
					// the next row.
					object[] values = new object[7];
					long empID;
					OptionData option;
					EmployeeJobData empJob;
					foreach (EmployeeData data in employeeList)
					{
						if (data != null)
						{
							empID = data.getID();
							values[1] = string.Empty;
							values[2] = string.Empty;
							values[3] = DBNull.Value;
							values[4] = string.Empty;
							values[5] = 0.0;
							values[6] = string.Empty;
							values[0] = employeeManager.formatName(data, NameFormat.LastFirst);
							// The latest job supplies the department, location, pay and pay
							// period. An ID of 0 or less, or one missing from the cached list,
							// leaves that cell empty.
							empJob = jobManager.getLatestJob(empID);
							if (empJob != null)
							{
								if (empJob.getDepartmentID() > 0)
								{
									option = optionManager.getOption(empJob.getDepartmentID(), departmentList);
									values[1] = (option == null) ? string.Empty : option.getName();
								}
								if (empJob.getLocationID() > 0)
								{
									option = optionManager.getOption(empJob.getLocationID(), locationList);
									values[2] = (option == null) ? string.Empty : option.getName();
								}
								// Basic pay is always stored, even while the Salary column is
								// hidden, so checking the box only has to show the column.
								values[5] = empJob.getBasicPay();
								if (empJob.getPayPeriodID() > 0)
								{
									option = optionManager.getOption(empJob.getPayPeriodID(), periodList);
									values[6] = (option == null) ? string.Empty : option.getName();
								}
							}
							// DateTime.MinValue marks an employee with no start date. In that case
							// the date cell stays DBNull and length of service stays empty.
							if (data.getStartDate() != DateTime.MinValue)
							{
								values[3] = data.getStartDate();
								values[4] = getDateDifference(data.getStartDate(),
										DateTime.Today);
							}
							dataGrid.addRow(values);
							// The row just added is the last one, and its Tag keeps the
							// EmployeeData the row was built from.
							int row = dataGrid.getRowCount() - 1;
							dataGrid.Rows[row].Tag = data;
						}
					}
				}
				dataGrid.setSelectedRowIndex(0);
				dataGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);
			}
		}

		protected override int printCriteria(Rectangle marginBounds, Graphics g)
		{
			// pos adds up the height of each printed line, and marginBounds.Y moves down by the
			// same amount so lines don't overlap. For example, four lines of 22 pixels each return
			// 88, the space the criteria take up.
			int pos = 0;
			Font font = new Font("Tahoma", 14);
			int yPos = calrinixPrinting.printLine("Department: " + department.Text, font,
				Color.Black, marginBounds, g);
			marginBounds.Y += yPos;
			pos += yPos;
			yPos = calrinixPrinting.printLine("Location: " + location.Text, font, Color.Black, marginBounds, g);
			marginBounds.Y += yPos;
			pos += yPos;
			if (showStartLoS.Checked)
			{
				yPos = calrinixPrinting.printLine(showStartLoS.Text, font, Color.Black, marginBounds, g);
				marginBounds.Y += yPos;
				pos += yPos;
			}
			if (showSalary.Checked)
			{
				yPos = calrinixPrinting.printLine(showSalary.Text, font, Color.Black, marginBounds, g);
				marginBounds.Y += yPos;
				pos += yPos;
			}
			return pos;
		}

		private void showSalary_CheckedValueChanged(object sender, EventArgs e)
		{
			// Flips the Salary and Pay Period columns together without reading Checked, so they
			// stay in step with the box only because both start hidden.
			UltraGridColumn col = dataGrid.DisplayLayout.Bands[0].Columns["Salary"];
			col.Hidden = !col.Hidden;
			col = dataGrid.DisplayLayout.Bands[0].Columns["Pay Period"];
			col.Hidden = !col.Hidden;
			dataGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);
		}

		private void showStartLoS_CheckedValueChanged(object sender, EventArgs e)
		{
			UltraGridColumn col = dataGrid.DisplayLayout.Bands[0].Columns["Start Date"];
			col.Hidden = !col.Hidden;
			col = dataGrid.DisplayLayout.Bands[0].Columns["Length of Service"];
			col.Hidden = !col.Hidden;
			dataGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);
		}
	}
}
