/*
 * A Windows Forms report that lists employee qualifications, filtered by department, location, a
 * follow-up flag and a three-way choice of all qualifications, employees with a given
 * qualification, or employees without one. setConnectionManager gives the data managers their
 * data-access objects and fills the two drop-downs. Load sets the print options, builds the grid
 * columns, caches the option lists and shows the first result. Each filter change goes through
 * showData, which checks access and then calls showEmployees to rebuild the grid. printCriteria
 * prints the same filters above the printed grid.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Data.Enums;

namespace Calrinix.Forms.Reports
{
	public class ReportsQualificationForm : Calrinix.Forms.Reports.ReportsForm
	{
		#region Vars
		private System.ComponentModel.IContainer components;

		private Calrinix.Forms.Controls.DropDownLists.DataLocationComboBox location;
		private Infragistics.Win.Misc.UltraLabel locationLabel;
		private Calrinix.Forms.Controls.DropDownLists.DataDepartmentComboBox department;
		private Infragistics.Win.Misc.UltraLabel deptLabel;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor followUp;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet typeOption;

		/// <summary>
		/// These managers get their data-access objects only in setConnectionManager, and every
		/// query on this form goes through them.
		/// </summary>
		private Calrinix.Data.EmployeeManagerData employeeManager = new EmployeeManagerData();
		private Calrinix.Data.EmployeeQualificationManagerData qualManager = new EmployeeQualificationManagerData();
		private Calrinix.Data.EmployeeJobManagerData jobManager = new EmployeeJobManagerData();
		private Calrinix.Data.OptionManagerData optionManager = new OptionManagerData();
		private Infragistics.Win.UltraWinEditors.UltraTextEditor qualification;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor subject;
		private Infragistics.Win.Misc.UltraLabel qualificationLabel;
		private Infragistics.Win.Misc.UltraLabel subjectLabel;
		private Infragistics.Win.Misc.UltraButton refreshButton;
		/// <summary>
		/// Cached in Load so that showEmployees can turn each job's location and department IDs
		/// into names without querying again.
		/// </summary>
		private ArrayList locationList;
		private ArrayList departmentList;
		#endregion

		#region Construction and Destruction
		public ReportsQualificationForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Runs after InitializeComponent so the print document takes the title "Qualifications
			// Report" that it sets.
			calrinixPrinting.initialisePrintDocument(this.ultraPrintDocument, this.Text);
		}

		protected override void Dispose( bool disposing )
		{
			// Clean up any resources being used.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance _Appearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance _Appearance_1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance _Appearance_2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance _Appearance_3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance _Appearance_4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance _Appearance_5 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem _ValueListItem = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem _ValueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem _ValueListItem2 = new Infragistics.Win.ValueListItem();
			this.location = new Calrinix.Forms.Controls.DropDownLists.DataLocationComboBox();
			this.locationLabel = new Infragistics.Win.Misc.UltraLabel();
			this.department = new Calrinix.Forms.Controls.DropDownLists.DataDepartmentComboBox();
			this.deptLabel = new Infragistics.Win.Misc.UltraLabel();
			this.followUp = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.typeOption = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.qualification = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.qualificationLabel = new Infragistics.Win.Misc.UltraLabel();
			this.subject = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.subjectLabel = new Infragistics.Win.Misc.UltraLabel();
			this.refreshButton = new Infragistics.Win.Misc.UltraButton();
			((System.ComponentModel.ISupportInitialize)(this.chartDataTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.reportChart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.location)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.department)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.typeOption)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.qualification)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.subject)).BeginInit();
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
			this.reportChart.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.reportChart.Axis.X.MajorGridLines.Thickness = 1;
			this.reportChart.Axis.X.MajorGridLines.Visible = true;
			this.reportChart.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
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
			this.reportChart.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.reportChart.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.reportChart.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.reportChart.Axis.X2.MajorGridLines.Thickness = 1;
			this.reportChart.Axis.X2.MajorGridLines.Visible = true;
			this.reportChart.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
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
			this.reportChart.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
			this.reportChart.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.reportChart.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.reportChart.Axis.Y.MajorGridLines.Thickness = 1;
			this.reportChart.Axis.Y.MajorGridLines.Visible = true;
			this.reportChart.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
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
			this.reportChart.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.reportChart.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.reportChart.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.reportChart.Axis.Y2.MajorGridLines.Thickness = 1;
			this.reportChart.Axis.Y2.MajorGridLines.Visible = true;
			this.reportChart.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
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
			this.reportChart.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
			this.reportChart.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.reportChart.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.reportChart.Axis.Z.MajorGridLines.Thickness = 1;
			this.reportChart.Axis.Z.MajorGridLines.Visible = true;
			this.reportChart.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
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
			this.reportChart.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.reportChart.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.reportChart.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.reportChart.Axis.Z2.MajorGridLines.Thickness = 1;
			this.reportChart.Axis.Z2.MajorGridLines.Visible = true;
			this.reportChart.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.reportChart.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.reportChart.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.reportChart.Axis.Z2.MinorGridLines.Thickness = 1;
			this.reportChart.Axis.Z2.MinorGridLines.Visible = false;
			this.reportChart.Axis.Z2.ScrollScale.Height = 10;
			this.reportChart.Axis.Z2.ScrollScale.Visible = false;
			this.reportChart.Axis.Z2.ScrollScale.Width = 15;
			this.reportChart.Axis.Z2.TickmarkInterval = 0;
			this.reportChart.Axis.Z2.Visible = false;
			this.reportChart.Data.EmptyStyle.LineStyle.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dash;
			this.reportChart.Data.EmptyStyle.LineStyle.EndStyle = Infragistics.UltraChart.Shared.Styles.LineCapStyle.NoAnchor;
			this.reportChart.Data.EmptyStyle.LineStyle.MidPointAnchors = false;
			this.reportChart.Data.EmptyStyle.LineStyle.StartStyle = Infragistics.UltraChart.Shared.Styles.LineCapStyle.NoAnchor;
			this.reportChart.Enabled = false;
			this.reportChart.Size = new System.Drawing.Size(30, 30);
			this.reportChart.Visible = false;
			// 
			// dataGrid
			// 
			this.dataGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			_Appearance.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			_Appearance.BackColor2 = System.Drawing.Color.Yellow;
			_Appearance.ForeColor = System.Drawing.Color.Black;
			this.dataGrid.DisplayLayout.Override.ActiveRowAppearance = _Appearance;
			this.dataGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.dataGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.dataGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.dataGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			_Appearance_1.BackColor = System.Drawing.Color.Transparent;
			this.dataGrid.DisplayLayout.Override.CardAreaAppearance = _Appearance_1;
			this.dataGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.dataGrid.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			_Appearance_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
			_Appearance_2.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(59)))), ((int)(((byte)(150)))));
			_Appearance_2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			_Appearance_2.FontData.BoldAsString = "True";
			_Appearance_2.FontData.Name = "Arial";
			_Appearance_2.FontData.SizeInPoints = 10F;
			_Appearance_2.ForeColor = System.Drawing.Color.White;
			_Appearance_2.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
			this.dataGrid.DisplayLayout.Override.HeaderAppearance = _Appearance_2;
			this.dataGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			_Appearance_3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
			_Appearance_3.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(59)))), ((int)(((byte)(150)))));
			_Appearance_3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.dataGrid.DisplayLayout.Override.RowSelectorAppearance = _Appearance_3;
			this.dataGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			_Appearance_4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(148)))));
			_Appearance_4.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(149)))), ((int)(((byte)(21)))));
			_Appearance_4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.dataGrid.DisplayLayout.Override.SelectedRowAppearance = _Appearance_4;
			this.dataGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.dataGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.dataGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.dataGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.dataGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.dataGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
			this.dataGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.dataGrid.Location = new System.Drawing.Point(8, 136);
			this.dataGrid.Size = new System.Drawing.Size(828, 351);
			this.dataGrid.TabIndex = 13;
			// 
			// ultraPrintPreviewDialog
			// 
			this.ultraPrintPreviewDialog.PreviewSettings.PageNumberDisplayStyle = Infragistics.Win.Printing.PageNumberDisplayStyle.NumberOfPages;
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
			this.summaryLabel.Size = new System.Drawing.Size(828, 16);
			this.summaryLabel.TabIndex = 0;
			this.summaryLabel.Text = "Criteria";
			// 
			// detailsLabel
			// 
			this.detailsLabel.Location = new System.Drawing.Point(8, 116);
			this.detailsLabel.Size = new System.Drawing.Size(828, 16);
			this.detailsLabel.TabIndex = 12;
			// 
			// closeButton
			// 
			this.closeButton.Location = new System.Drawing.Point(761, 495);
			this.closeButton.TabIndex = 16;
			// 
			// printButton
			// 
			this.printButton.Location = new System.Drawing.Point(8, 495);
			this.printButton.TabIndex = 14;
			// 
			// exportButton
			// 
			this.exportButton.Location = new System.Drawing.Point(89, 495);
			this.exportButton.TabIndex = 15;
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
			// followUp
			// 
			this.followUp.Location = new System.Drawing.Point(82, 86);
			this.followUp.Name = "followUp";
			this.followUp.Size = new System.Drawing.Size(262, 20);
			this.followUp.TabIndex = 5;
			this.followUp.Text = "Only Show Qualifications Flagged for Follow Up";
			this.followUp.CheckedChanged += new System.EventHandler(this.followUp_CheckedChanged);
			// 
			// typeOption
			// 
			this.typeOption.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.typeOption.CheckedIndex = 0;
			this.typeOption.ItemAppearance = _Appearance_5;
			_ValueListItem.DataValue = 0;
			_ValueListItem.DisplayText = "All Qualifications";
			_ValueListItem1.DataValue = 1;
			_ValueListItem1.DisplayText = "Employees with";
			_ValueListItem2.DataValue = 2;
			_ValueListItem2.DisplayText = "Employees without";
			this.typeOption.Items.Add(_ValueListItem);
			this.typeOption.Items.Add(_ValueListItem1);
			this.typeOption.Items.Add(_ValueListItem2);
			this.typeOption.ItemSpacingVertical = 8;
			this.typeOption.Location = new System.Drawing.Point(391, 34);
			this.typeOption.Name = "typeOption";
			this.typeOption.Size = new System.Drawing.Size(138, 72);
			this.typeOption.TabIndex = 6;
			this.typeOption.Text = "All Qualifications";
			this.typeOption.ValueChanged += new System.EventHandler(this.typeOption_ValueChanged);
			// 
			// qualification
			// 
			this.qualification.Enabled = false;
			this.qualification.Location = new System.Drawing.Point(612, 34);
			this.qualification.MaxLength = 50;
			this.qualification.Name = "qualification";
			this.qualification.Size = new System.Drawing.Size(224, 21);
			this.qualification.TabIndex = 8;
			// 
			// qualificationLabel
			// 
			this.qualificationLabel.Enabled = false;
			this.qualificationLabel.Location = new System.Drawing.Point(535, 36);
			this.qualificationLabel.Name = "qualificationLabel";
			this.qualificationLabel.Size = new System.Drawing.Size(74, 16);
			this.qualificationLabel.TabIndex = 7;
			this.qualificationLabel.Text = "Qualification:";
			// 
			// subject
			// 
			this.subject.Enabled = false;
			this.subject.Location = new System.Drawing.Point(612, 60);
			this.subject.MaxLength = 50;
			this.subject.Name = "subject";
			this.subject.Size = new System.Drawing.Size(224, 21);
			this.subject.TabIndex = 10;
			// 
			// subjectLabel
			// 
			this.subjectLabel.Enabled = false;
			this.subjectLabel.Location = new System.Drawing.Point(535, 62);
			this.subjectLabel.Name = "subjectLabel";
			this.subjectLabel.Size = new System.Drawing.Size(74, 16);
			this.subjectLabel.TabIndex = 9;
			this.subjectLabel.Text = "Subject:";
			// 
			// refreshButton
			// 
			this.refreshButton.Enabled = false;
			this.refreshButton.Location = new System.Drawing.Point(761, 86);
			this.refreshButton.Name = "refreshButton";
			this.refreshButton.Size = new System.Drawing.Size(75, 23);
			this.refreshButton.TabIndex = 11;
			this.refreshButton.Text = "Refresh";
			this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
			// 
			// ReportsQualificationForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(844, 526);
			this.Controls.Add(this.refreshButton);
			this.Controls.Add(this.subject);
			this.Controls.Add(this.subjectLabel);
			this.Controls.Add(this.qualification);
			this.Controls.Add(this.qualificationLabel);
			this.Controls.Add(this.typeOption);
			this.Controls.Add(this.followUp);
			this.Controls.Add(this.location);
			this.Controls.Add(this.locationLabel);
			this.Controls.Add(this.department);
			this.Controls.Add(this.deptLabel);
			this.Name = "ReportsQualificationForm";
			this.Text = "Qualifications Report";
			this.Load += new System.EventHandler(this.ReportsQualificationForm_Load);
			this.Controls.SetChildIndex(this.printButton, 0);
			this.Controls.SetChildIndex(this.closeButton, 0);
			this.Controls.SetChildIndex(this.dataGrid, 0);
			this.Controls.SetChildIndex(this.reportChart, 0);
			this.Controls.SetChildIndex(this.detailsLabel, 0);
			this.Controls.SetChildIndex(this.exportButton, 0);
			this.Controls.SetChildIndex(this.summaryLabel, 0);
			this.Controls.SetChildIndex(this.deptLabel, 0);
			this.Controls.SetChildIndex(this.department, 0);
			this.Controls.SetChildIndex(this.locationLabel, 0);
			this.Controls.SetChildIndex(this.location, 0);
			this.Controls.SetChildIndex(this.followUp, 0);
			this.Controls.SetChildIndex(this.typeOption, 0);
			this.Controls.SetChildIndex(this.qualificationLabel, 0);
			this.Controls.SetChildIndex(this.qualification, 0);
			this.Controls.SetChildIndex(this.subjectLabel, 0);
			this.Controls.SetChildIndex(this.subject, 0);
			this.Controls.SetChildIndex(this.refreshButton, 0);
			((System.ComponentModel.ISupportInitialize)(this.chartDataTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reportChart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.location)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.department)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.typeOption)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.qualification)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.subject)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Each manager takes its own data-access object from the connection manager. The
		/// drop-downs need the option manager before getOptions can fill them. Selecting the first
		/// item raises ValueChanged, and list_ValueChanged acts on that only when detectChange is
		/// set.
		/// </summary>
		public override void setConnectionManager(AdoConnectionManager ado)
		{
			employeeManager.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());
			qualManager.setEmployeeQualificationManagerAdo(ado.getEmployeeQualificationManagerAdo());
			jobManager.setEmployeeJobManagerAdo(ado.getEmployeeJobManagerAdo());
			optionManager.setOptionManagerAdo(ado.getOptionManagerAdo());
			department.setOptionManager(optionManager);
			department.getOptions(false, true);
			location.setOptionManager(optionManager);
			location.getOptions(false, true);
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

		#region Form Events
		private void ReportsQualificationForm_Load(object sender, System.EventArgs e)
		{
			// The report prints only the grid and criteria, with no chart and no totals row, on a
			// landscape page.
			printChart = false;
			printGridTotals = false;
			ultraPrintDocument.DefaultPageSettings.Landscape = true;
			initialiseGrid();
			// Set after the grid columns and cached lists exist, because the change handlers test
			// this flag before calling showData, which needs both.
			detectChange = true;
			locationList = optionManager.getOptionList(DataOptionType.EmployeeLocation, true);
			departmentList = optionManager.getOptionList(DataOptionType.EmployeeDepartment, true);
			showData();
		}
		#endregion
		#region Methods


		private void initialiseGrid()
		{
			System.Type stringType = typeof(System.String);
			// One type per grid column, in the same order as the columns added below and the seven
			// row slots filled in showEmployees. Reorder all three together.
			calrinixPrinting.columnType = new Type[7];
			calrinixPrinting.columnType[0] = stringType;
			calrinixPrinting.columnType[1] = stringType;
			calrinixPrinting.columnType[2] = stringType;
			calrinixPrinting.columnType[3] = stringType;
			calrinixPrinting.columnType[4] = stringType;
			calrinixPrinting.columnType[5] = typeof(bool);
			calrinixPrinting.columnType[6] = typeof(DateTime);

			dataGrid.addColumn("Employee", "System.String");
			dataGrid.addColumn("Department", "System.String");
			dataGrid.addColumn("Location", "System.String");
			dataGrid.addColumn("Qualification", "System.String");
			dataGrid.addColumn("Subject", "System.String");
			dataGrid.addColumn("Follow Up", "System.Boolean");
			dataGrid.addColumn("Follow Up Date", "System.DateTime");
			dataGrid.DataBind();
			dataGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);
		}
		#endregion

		private void list_ValueChanged(object sender, System.EventArgs e)
		{
			if (detectChange)
			{
				showData();
			}
		}

		private void followUp_CheckedChanged(object sender, System.EventArgs e)
		{
			if (detectChange)
			{
				showData();
			}
		}

		/// <summary>
		/// Reads both drop-downs and runs the query only if access is allowed. Otherwise it empties
		/// the grid, so a denied choice shows no rows rather than stale ones.
		/// </summary>
		private void showData()
		{
			this.Cursor = Cursors.WaitCursor;
			long deptID = department.getSelectedItem();
			long locID = location.getSelectedItem();
			AdoConnectionManager ado = new AdoConnectionManager("CALRINIX", 0);
			// The "all locations" option has its own ID, looked up through a new connection's DSN.
			// It is turned into 0 so that later steps treat it as no location filter.
			if (locID == OptionManagerData.GetAllLocationDataOptionID(ado.getDSN()))
			{
				locID = 0;
			}

			// A zero department or location skips the access check, so choosing "all locations"
			// always reaches showEmployees.
			if (deptID == 0 || locID == 0 || appData.isAccessGranted(deptID, locID))
			{
				showEmployees(deptID, locID);
			}
			else
			{
				dataGrid.removeAllRows();
				dataGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);
			}
			this.Cursor = Cursors.Default;
		}

		private void showEmployees(long deptID, long locID)
		{
			dataGrid.removeAllRows();
			if (appData != null)
			{
				ArrayList qualList;
				// Value 2 ("Employees without") uses a separate query that ignores the follow-up
				// box. Values 0 and 1 both pass the qualification and subject text, which Value 0
				// has cleared.
				bool checkLocalListOptions = (int)typeOption.Value != 2;
				if (checkLocalListOptions)
				{
					qualList = qualManager.getQualificationList(qualification.Text, subject.Text, followUp.Checked);
				}
				else
				{
					qualList = qualManager.getEmployeesWithoutQualification(qualification.Text, subject.Text);
				}
				// Get employees
				ArrayList employeeList = employeeManager.getEmployeeSearchList(System.String.Empty, System.String.Empty, System.String.Empty, false, deptID, locID, 0, appData.getSecurityLevel(), appData.getDepartmentLocationList());
				// The employee search is limited by department, location and the user's security
				// level. It serves as a filter, because only qualifications whose employee appears
				// in this list get a row.
				if (employeeList != null)
				{
					object[] row = new object[7];
					long calrinixID;
					int row_indx;
					OptionData option;
					EmployeeJobData job;
					EmployeeQualificationData qualificationData;
					foreach (object obj in qualList)
					{
						qualificationData = (EmployeeQualificationData)obj;
						if (qualificationData != null)
						{
							calrinixID = qualificationData.getCalrinixID();
							// The same row array is used for every qualification, so all seven
							// slots are reset here to keep values from the previous row out.
							row[0] = System.String.Empty;
							row[1] = System.String.Empty;
							row[2] = System.String.Empty;
							row[3] = System.String.Empty;
							row[4] = System.String.Empty;
							row[5] = qualificationData.getFollowUp();
							row[6] = DBNull.Value;
							// Get employee name
							foreach (EmployeeData employeeData in employeeList)
							{
								if ((employeeData != null) && (employeeData.getID() == calrinixID))
								{
									// Example: a qualification with ID 42 and an employee list
									// holding IDs 17 and 42 gives a row named after employee 42.
									// If 42 is not in the list, column 0 stays empty and the
									// qualification is skipped below.
									row[0] = employeeManager.formatName(employeeData, NameFormat.FirstLast);
									break;
								}
							}
							// Check if we found an employee.
							if (row[0].ToString().Length > 0)
							{
								// Get latest job information for department and location
								job = jobManager.getLatestJob(calrinixID);
								if (job != null)
								{
									// Department and location come from the employee's latest job,
									// not from the qualification. A zero ID or an ID missing from
									// the cached list leaves the column empty.
									if (job.getDepartmentID() > 0)
									{
										option = optionManager.getOption(job.getDepartmentID(), departmentList);
										row[1] = option == null ? System.String.Empty : option.getName();
									}
									if (job.getLocationID() > 0)
									{
										option = optionManager.getOption(job.getLocationID(), locationList);
										row[2] = option == null ? System.String.Empty : option.getName();
									}
								}
								row[3] = qualificationData.getQualification();
								row[4] = qualificationData.getSubject();
								// DateTime.MinValue means no follow-up date, so the cell keeps
								// DBNull and shows blank instead of year 1.
								if (qualificationData.getFollowUpDate() != DateTime.MinValue)
								{
									row[6] = qualificationData.getFollowUpDate();
								}
								dataGrid.addRow(row);
								// The row just added is the last one, and its Tag keeps the
								// qualification object for later use on the selected row.
								row_indx = dataGrid.getRowCount() - 1;
								dataGrid.Rows[row_indx].Tag = qualificationData;
							}
						}
					}
					// Finally, select the first employee row.
					dataGrid.setSelectedRowIndex(0);
					dataGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);
				}
			}
		}

		/// <summary>
		/// Overridable method for printing criteria - returns the height printed.
		/// </summary>
		protected override int printCriteria(Rectangle marginBounds, Graphics g)
		{
			// Rectangle is a struct, so moving marginBounds.Y down after each line changes only
			// this copy. r adds up the heights. For example, three 22-pixel lines return 66.
			int r = 0;
			Font printFont = new Font("Tahoma", 14f);
			int thisHeight = calrinixPrinting.printLine("Department: " + department.Text, printFont, Color.Black, marginBounds, g);
			marginBounds.Y = marginBounds.Y + thisHeight;
			r = r + thisHeight;
			thisHeight = calrinixPrinting.printLine("Location: " + location.Text, printFont, Color.Black, marginBounds, g);
			marginBounds.Y = marginBounds.Y + thisHeight;
			r = r + thisHeight;
			if (followUp.Checked)
			{
				thisHeight = calrinixPrinting.printLine(followUp.Text, printFont, Color.Black, marginBounds, g);
				marginBounds.Y = marginBounds.Y + thisHeight;
				r = r + thisHeight;
			}
			// The option values 0, 1 and 2 match the item positions, which is why Value can be
			// used to index Items.
			int optionIndx = (int)typeOption.Value;
			String text = typeOption.Items[optionIndx].DisplayText;
			if (optionIndx == 1 || optionIndx == 2)
			{
				text = text + ": Qualification - " + qualification.Text + ", Subject - " + subject.Text;
			}
			thisHeight = calrinixPrinting.printLine(text, printFont, Color.Black, marginBounds, g);
			marginBounds.Y = marginBounds.Y + thisHeight;
			r = r + thisHeight;

			return r;
		}

		private void typeOption_ValueChanged(object sender, System.EventArgs e)
		{
			if (detectChange)
			{
				// "All Qualifications" (0) clears the text filters and reloads at once. The other
				// two choices only enable the text boxes and Refresh, so the grid reloads when the
				// user clicks Refresh.
				bool enabled = false;
				if ((int)typeOption.Value == 0)
				{
					qualification.Text = System.String.Empty;
					subject.Text = System.String.Empty;
					showData();
				}
				else
				{
					enabled = true;
				}
				refreshButton.Enabled = enabled;
				qualificationLabel.Enabled = enabled;
				qualification.Enabled = enabled;
				subjectLabel.Enabled = enabled;
				subject.Enabled = enabled;
			}
		}

		private void refreshButton_Click(object sender, System.EventArgs e)
		{
			showData();
		}
	}
}
