/*
 * Builds a notes-and-reminders report in which employee notes, filtered by department, location,
 * note category, a date range and a follow-up flag, are shown in a grid and can be printed.
 * setConnectionManager gives each data manager its data access object and fills the three
 * drop-downs. The Load handler then sets a default start date, builds the grid columns, caches
 * option lists and calls showData. Every filter change goes through showData, which checks access
 * and has showEmployees rebuild the rows, each tagged with its note. Printing draws the title and
 * criteria on the first page, then each tagged note as a two-column block with its full text
 * below, carrying the next row and any unfinished text across pages.
 */
#region Using directives

using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Ado;
using Calrinix.Forms.Controls.DropDownLists;
using Calrinix.Utils.Logging;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.Misc;
using Infragistics.Win.Printing;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win.UltraWinEditors;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Core.Primitives;

#endregion  // Using directives

namespace Calrinix.Forms.Reports
{
    /// <summary>
    /// Report listing employee notes and reminders.
    /// </summary>
    public class ReportsNotesForm : Calrinix.Forms.Reports.ReportsForm
    {
        /// <summary>
        /// The four managers are created here and given their data access objects in
        /// setConnectionManager.
        /// </summary>
        private EmployeeManagerData employeeManager = new EmployeeManagerData();
        private EmployeeNoteManagerData noteManager = new EmployeeNoteManagerData();
        private EmployeeJobManagerData jobManager = new EmployeeJobManagerData();
        private OptionManagerData optionManager = new OptionManagerData();
        /// <summary>
        /// Option lists are loaded once in the Load handler and used by showEmployees to turn
        /// department, location and note type IDs into display names.
        /// </summary>
        private ArrayList locationList;
        private ArrayList departmentList;
        private ArrayList noteTypeList;
        /// <summary>
        /// headingFont and detailsFont are passed, in that order, to the shared printDetails
        /// helper; the height of detailsFont also sets the minimum room a printed record needs.
        /// </summary>
        private Font headingFont = new Font("Arial", 10);
        private Font detailsFont = new Font("Arial", 10, FontStyle.Bold);
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo startDate;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo endDate;
        private UltraLabel andLabel;
        private UltraLabel startingLabel;
        private DataNoteCategoryComboBox category;
        private UltraLabel categoryLabel;
        private DataLocationComboBox location;
        private UltraLabel locationLabel;
        private DataDepartmentComboBox department;
        private UltraLabel deptLabel;
        private UltraCheckEditor followUp;
        private System.ComponentModel.IContainer components;
        /// <summary>
		/// Constructor
		/// </summary>
		public ReportsNotesForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Runs after InitializeComponent, so the print document already exists and this.Text
            // already holds the form title used as the document title.
            calrinixPrinting.initialisePrintDocument(ultraPrintDocument, this.Text);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child components are released only on an explicit Dispose call; the base class is
			// disposed in both cases.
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            this.startDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.endDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.andLabel = new Infragistics.Win.Misc.UltraLabel();
            this.startingLabel = new Infragistics.Win.Misc.UltraLabel();
            this.category = new Calrinix.Forms.Controls.DropDownLists.DataNoteCategoryComboBox();
            this.categoryLabel = new Infragistics.Win.Misc.UltraLabel();
            this.location = new Calrinix.Forms.Controls.DropDownLists.DataLocationComboBox();
            this.locationLabel = new Infragistics.Win.Misc.UltraLabel();
            this.department = new Calrinix.Forms.Controls.DropDownLists.DataDepartmentComboBox();
            this.deptLabel = new Infragistics.Win.Misc.UltraLabel();
            this.followUp = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.chartDataTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.category)).BeginInit();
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
            this.reportChart.Data.EmptyStyle.LineStyle.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dash;
            this.reportChart.Data.EmptyStyle.LineStyle.EndStyle = Infragistics.UltraChart.Shared.Styles.LineCapStyle.Flat;
            this.reportChart.Data.EmptyStyle.LineStyle.MidPointAnchors = false;
            this.reportChart.Data.EmptyStyle.LineStyle.StartStyle = Infragistics.UltraChart.Shared.Styles.LineCapStyle.Flat;
            this.reportChart.Enabled = false;
            this.reportChart.Size = new System.Drawing.Size(31, 30);
            this.reportChart.Visible = false;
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
            this.dataGrid.Location = new System.Drawing.Point(8, 136);
            this.dataGrid.Size = new System.Drawing.Size(728, 251);
            this.dataGrid.TabIndex = 13;
            // 
            // ultraPrintPreviewDialog
            // 
            this.ultraPrintPreviewDialog.PreviewSettings.PageNumberDisplayStyle = Infragistics.Win.Printing.PageNumberDisplayStyle.PageXofY;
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
            this.detailsLabel.Location = new System.Drawing.Point(8, 116);
            this.detailsLabel.Size = new System.Drawing.Size(728, 16);
            this.detailsLabel.TabIndex = 12;
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(661, 395);
            this.closeButton.TabIndex = 16;
            // 
            // printButton
            // 
            this.printButton.Location = new System.Drawing.Point(8, 395);
            this.printButton.TabIndex = 14;
            // 
            // exportButton
            // 
            this.exportButton.Location = new System.Drawing.Point(89, 395);
            this.exportButton.TabIndex = 15;
            // 
            // startDate
            // 
            this.startDate.AllowNull = false;
            this.startDate.BackColor = System.Drawing.SystemColors.Window;
            this.startDate.DateButtons.Add(dateButton1);
            this.startDate.Location = new System.Drawing.Point(529, 60);
            this.startDate.Name = "startDate";
            this.startDate.NonAutoSizeHeight = 23;
            this.startDate.Size = new System.Drawing.Size(88, 21);
            this.startDate.TabIndex = 8;
            this.startDate.ValueChanged += new System.EventHandler(this.startDate_ValueChanged);
            // 
            // endDate
            // 
            this.endDate.AllowNull = false;
            this.endDate.BackColor = System.Drawing.SystemColors.Window;
            this.endDate.DateButtons.Add(dateButton2);
            this.endDate.Location = new System.Drawing.Point(647, 60);
            this.endDate.Name = "endDate";
            this.endDate.NonAutoSizeHeight = 23;
            this.endDate.Size = new System.Drawing.Size(88, 21);
            this.endDate.TabIndex = 10;
            this.endDate.ValueChanged += new System.EventHandler(this.endDate_ValueChanged);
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
            // startingLabel
            // 
            this.startingLabel.BackColor = System.Drawing.Color.Transparent;
            this.startingLabel.Location = new System.Drawing.Point(437, 62);
            this.startingLabel.Name = "startingLabel";
            this.startingLabel.Size = new System.Drawing.Size(90, 16);
            this.startingLabel.TabIndex = 7;
            this.startingLabel.Text = "Notes between";
            // 
            // category
            // 
            this.category.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.category.Location = new System.Drawing.Point(529, 34);
            this.category.Name = "category";
            this.category.Size = new System.Drawing.Size(206, 21);
            this.category.TabIndex = 6;
            this.category.ValueChanged += new System.EventHandler(this.list_ValueChanged);
            // 
            // categoryLabel
            // 
            this.categoryLabel.BackColor = System.Drawing.Color.Transparent;
            this.categoryLabel.Location = new System.Drawing.Point(437, 36);
            this.categoryLabel.Name = "categoryLabel";
            this.categoryLabel.Size = new System.Drawing.Size(68, 16);
            this.categoryLabel.TabIndex = 5;
            this.categoryLabel.Text = "Category:";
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
            this.followUp.Location = new System.Drawing.Point(529, 86);
            this.followUp.Name = "followUp";
            this.followUp.Size = new System.Drawing.Size(163, 20);
            this.followUp.TabIndex = 11;
            this.followUp.Text = "Only Show Follow Up Notes";
            this.followUp.CheckedChanged += new System.EventHandler(this.followUp_CheckedChanged);
            // 
            // ReportsNotesForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(744, 426);
            this.Controls.Add(this.followUp);
            this.Controls.Add(this.startDate);
            this.Controls.Add(this.endDate);
            this.Controls.Add(this.andLabel);
            this.Controls.Add(this.startingLabel);
            this.Controls.Add(this.category);
            this.Controls.Add(this.categoryLabel);
            this.Controls.Add(this.location);
            this.Controls.Add(this.locationLabel);
            this.Controls.Add(this.department);
            this.Controls.Add(this.deptLabel);
            this.Name = "ReportsNotesForm";
            this.Text = "Notes and Reminders Report";
            this.Load += new System.EventHandler(this.ReportsNotesForm_Load);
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
            this.Controls.SetChildIndex(this.categoryLabel, 0);
            this.Controls.SetChildIndex(this.category, 0);
            this.Controls.SetChildIndex(this.startingLabel, 0);
            this.Controls.SetChildIndex(this.andLabel, 0);
            this.Controls.SetChildIndex(this.endDate, 0);
            this.Controls.SetChildIndex(this.startDate, 0);
            this.Controls.SetChildIndex(this.followUp, 0);
            ((System.ComponentModel.ISupportInitialize)(this.chartDataTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.category)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.location)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.department)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        /// <summary>
        /// Set the data managers from the given connection manager.
        /// </summary>
        /// <param name="ado">Connection manager supplying the data access objects.</param>
        public override void setConnectionManager(AdoConnectionManager ado)
        {
            // Each manager gets its data access object before any drop-down is filled, because the
            // drop-downs read their items through optionManager.
            employeeManager.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());
            noteManager.setNoteManagerAdo(ado.getNoteManagerAdo());
            jobManager.setEmployeeJobManagerAdo(ado.getEmployeeJobManagerAdo());
            optionManager.setOptionManagerAdo(ado.getOptionManagerAdo());

            department.setOptionManager(optionManager);
            department.getOptions(false, true);
            location.setOptionManager(optionManager);
            location.getOptions(false, true);
            category.setOptionManager(optionManager);
            category.getOptions(false, true);

            // The first item is selected only when the list is non-empty, which avoids an
            // out-of-range index; any ValueChanged these selections raise refreshes the report
            // only while detectChange is true.
            if (department.Items.Count > 0)
                department.SelectedIndex = 0;
            if (location.Items.Count > 0)
                location.SelectedIndex = 0;
            if (category.Items.Count > 0)
                category.SelectedIndex = 0;

            setCompanyName(ado.getCompanyManagerAdo());
        }

        private void ReportsNotesForm_Load(object sender, System.EventArgs e)
        {
            // The chart is hidden and disabled in the designer, so chart printing and grid totals
            // are turned off.
            printChart = false;
            printGridTotals = false;
            // Sets the range start to 30 days before today. This assignment and initialiseGrid run
            // before detectChange is set, so a change event they raise calls showData only if
            // detectChange was already true.
            startDate.Value = DateTime.Today.AddDays(-30);
            initialiseGrid();
            detectChange = true;
            // The lookup lists are cached before the first showData, so the first fill of the grid
            // can resolve names.
            locationList = optionManager.getOptionList(DataOptionType.COMPANY_LOCATION, true);
            departmentList = optionManager.getOptionList(DataOptionType.DEPARTMENT, true);
            noteTypeList = optionManager.getOptionList(DataOptionType.NOTE_TYPE, true);
            showData();
        }

        /// <summary>
        /// Create the data grid columns
        /// </summary>
        private void initialiseGrid()
        {
            // The seven column types given to the printing helper must match, in order and count,
            // the seven grid columns added below and the seven-slot row array filled in
            // showEmployees; changing one means changing all three.
            Type stringType = typeof(System.String);

            calrinixPrinting.columnType = new System.Type[]
            {
                stringType,
                stringType,
                stringType,
                stringType,
                typeof(System.DateTime),
                typeof(System.Boolean),
                typeof(System.DateTime)
            };

            dataGrid.addColumn("Employee", "System.String");
            dataGrid.addColumn("Department", "System.String");
            dataGrid.addColumn("Location", "System.String");
            dataGrid.addColumn("Category","System.String");
            dataGrid.addColumn("Note Date", "System.DateTime");
            dataGrid.addColumn("Follow Up", "System.Boolean");
            dataGrid.addColumn("Follow Up Date", "System.DateTime");
            dataGrid.DataBind();
            dataGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);
        }

        /// <summary>
        /// Department, location and category changes all share this handler; no refresh happens
        /// while detectChange is false.
        /// </summary>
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
        /// Keeps the start date from passing the end date by pulling the end forward. For example,
        /// moving the start to the 12th while the end is the 5th sets the end to the 12th too, and
        /// the grid is reloaded for a one-day range.
        /// </summary>
        private void startDate_ValueChanged(object sender, EventArgs e)
        {
            if (detectChange)
            {
                DateTime start = (DateTime)startDate.Value;
                DateTime end = (DateTime)endDate.Value;

                if (start.CompareTo(end) > 0)
                {
                    endDate.Value = start;
                }

                showData();
            }
        }

        /// <summary>
        /// Mirrors the start-date rule: an end before the start pulls the start back to the end, so
        /// the range never inverts.
        /// </summary>
        private void endDate_ValueChanged(object sender, EventArgs e)
        {
            if (detectChange)
            {
                DateTime start = (DateTime)startDate.Value;
                DateTime end = (DateTime)endDate.Value;

                if (end.CompareTo(start) < 0)
                {
                    startDate.Value = end;
                }

                showData();
            }
        }

        /// <summary>
        /// Central refresh used by every filter handler and by the Load handler.
        /// </summary>
        private void showData()
        {
            Cursor = Cursors.WaitCursor;
            long deptID = department.getSelectedItem();
            long locID = location.getSelectedItem();
            // A separate connection manager is created here only to get the DSN needed to look up
            // the all-locations option ID.
            AdoConnectionManager ado = new AdoConnectionManager("CALRINIX", 0);

            // The all-locations option becomes location 0, the same value that skips the access
            // check below and is passed on to the employee search.
            if (locID == OptionManagerData.GetAllLocationDataOptionID(ado.getDSN()))
            {
                locID = 0;
            }

            // The access check runs only when both IDs are non-zero. For example, department 5
            // with location 3 is shown only if appData grants that pair; otherwise the grid is
            // emptied down to its headers.
            if (deptID == 0 || locID == 0 || appData.isAccessGranted(deptID, locID))
                showEmployees(deptID, locID, category.getSelectedItem(), followUp.Checked);
            else
            {
                dataGrid.removeAllRows();
                dataGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Show the notes of employees in the given department and location in the grid.
        /// </summary>
        /// <param name="deptID">DepartmentID</param>
        /// <param name="locID">LocationID</param>
        /// <param name="categoryID">Note category ID</param>
        /// <param name="followUpOnly">Only show notes marked for follow up</param>
        private void showEmployees(long deptID, long locID, long categoryID, bool followUpOnly)
        {
            // Rows are cleared first, so the grid stays empty when appData is null or either query
            // returns null.
            dataGrid.removeAllRows();

            if (appData != null)
            {
                // Notes are fetched by category, date range and follow-up flag only. The
                // department and location filters act through the employee list below, which also
                // applies the user's security level and allowed department-location pairs.
                ArrayList noteList = noteManager.getNoteList(categoryID, (DateTime) startDate.Value, 
                                                                                         (DateTime)endDate.Value, followUpOnly);
                ArrayList empList = employeeManager.getEmployeeSearchList(string.Empty, string.Empty, 
                                                                                                                      string.Empty,  false, 
                                                                                                                      deptID, locID, 0, 
                                                                                                                      appData.getSecurityLevel(), 
                                                                                                                      appData.getDepartmentLocationList());
                if (noteList != null && empList != null)
                {
                    // One array is reused for every row, so every slot is reset at the start of
                    // each note; otherwise values from the previous note would carry over.
                    object[] obj = new object[7];

                    foreach (EmployeeNoteData note in noteList)
                    {
                        if (note != null)
                        {
                            long employeeID = note.getCalrinixID();

                            obj[0] = string.Empty;
                            obj[1] = string.Empty;
                            obj[2] = string.Empty;
                            obj[3] = string.Empty;
                            obj[4] = DBNull.Value;
                            obj[5] = note.getFollowUp();
                            obj[6] = DBNull.Value;

                            // A linear search for the note's employee, so the work grows with the
                            // number of notes times the number of employees.
                            foreach (EmployeeData emp in empList)
                            {
                                if (emp != null && emp.getID() == employeeID)
                                {
                                    obj[0] = employeeManager.formatName(emp, NameFormat.LAST_FIRST_MI);
                                    break;
                                }
                            }

                            // A note gets a row only when its employee was found in the filtered
                            // list with a non-empty name. Notes of employees outside the chosen
                            // department, location or the user's access produce no row.
                            if (obj[0].ToString().Length > 0)
                            {
                                // The department and location columns come from the employee's
                                // latest job, not from the filters. An ID of zero or less, or one
                                // missing from the cached list, leaves the cell blank.
                                EmployeeJobData job = jobManager.getLatestJob(employeeID);

                                if (job != null)
                                {
                                    if (job.getDepartmentID() > 0)
                                    {
                                        OptionData option = optionManager.getOption(job.getDepartmentID(), departmentList);
                                        obj[1] = option == null ? string.Empty : option.getName();
                                    }

                                    if (job.getLocationID() > 0)
                                    {
                                        OptionData option = optionManager.getOption(job.getLocationID(), locationList);
                                        obj[2] = option == null ? string.Empty : option.getName();
                                    }
                                }

                                if (note.getNoteTypeID() > 0)
                                {
                                    OptionData option = optionManager.getOption(note.getNoteTypeID(), noteTypeList);
                                    obj[3] = option == null ? string.Empty : option.getName();
                                }

                                // DateTime.MinValue stands for no date, so the cell keeps DBNull
                                // and shows empty.
                                if (note.getNoteDateTime() != DateTime.MinValue)
                                    obj[4] = note.getNoteDateTime();

                                if (note.getFollowUpDate() != DateTime.MinValue)
                                    obj[6] = note.getFollowUpDate();

                                dataGrid.addRow(obj);
                                // The row just added is taken to be the last one; the note is
                                // stored in its Tag so the print routine can read the full note
                                // later.
                                int row = dataGrid.getRowCount() - 1;
                                dataGrid.Rows[row].Tag = note;
                            }
                        }
                    }

                    dataGrid.setSelectedRowIndex(0);
                    dataGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);
                }
            }
        }

        #region Printing

        /// <summary>
        /// marginBounds is a struct copy, so moving its Y down line by line leaves the caller's
        /// rectangle alone. The summed line heights are returned so the caller can move its own
        /// rectangle. The follow-up line is printed only when that filter is checked.
        /// </summary>
        protected override int printCriteria(Rectangle marginBounds, System.Drawing.Graphics g)
        {
            int printHeight = 0;
            Font printFont = new Font("Tahoma", 14);

            int lineHeight = calrinixPrinting.printLine("Department: " + department.Text,
                                                    printFont, Color.Black, marginBounds, g);
            marginBounds.Y += lineHeight;
            printHeight += lineHeight;

            lineHeight = calrinixPrinting.printLine("Location: " + location.Text,
                                                printFont, Color.Black, marginBounds, g);
            marginBounds.Y += lineHeight;
            printHeight += lineHeight;            

            lineHeight = calrinixPrinting.printLine("Category: " + category.Text,
                                                printFont, Color.Black, marginBounds, g);
            marginBounds.Y += lineHeight;
            printHeight += lineHeight;            
            
            string dates = string.Format("Notes between {0} and {1}",
                                         ((DateTime)startDate.Value).ToShortDateString(),
                                         ((DateTime)endDate.Value).ToShortDateString());
            lineHeight = calrinixPrinting.printLine(dates,
                                                printFont, Color.Black, marginBounds, g);
            marginBounds.Y += lineHeight;
            printHeight += lineHeight;

            if (followUp.Checked)
            {
                lineHeight = calrinixPrinting.printLine(followUp.Text,
                                                    printFont, Color.Black, marginBounds, g);
                marginBounds.Y += lineHeight;
                printHeight += lineHeight;            
            }

            return printHeight;
        }

        /// <summary>
        /// Passes the rectangle by ref so the shared helper can move it on, and uses the two font
        /// fields for every detail line.
        /// </summary>
        private int printDetails(string heading, string details, ref Rectangle printRect,
                                 System.Drawing.Graphics g)
        {
            return calrinixPrinting.printDetails(heading, details, ref printRect, g, headingFont, detailsFont);
        }

        /// <summary>
        /// Runs once per page. The fields pageCount, calrinixPrinting.startRow, printStream and
        /// finishedText hold state between these calls.
        /// </summary>
        protected override void ultraPrintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            pageCount++;
            Rectangle printRect = e.MarginBounds;
            Graphics g = e.Graphics;
            int printHeight = 0;

            // The title, the criteria and the details label go only on the first page. Each
            // height, plus gaps of 5 and 10, is taken off printRect so later output starts below
            // it.
            if (pageCount == 1)
            {
                // print the title block.
                printHeight = calrinixPrinting.printTitle(printRect, g, this.Text) + 5;
                printRect.Y += printHeight;
                printRect.Height -= printHeight;

                // print the criteria used in this report
                printHeight = printCriteria(printRect, g) + 10;
                printRect.Y += printHeight;
                printRect.Height -= printHeight;

                printHeight = calrinixPrinting.printLabel( detailsLabel.Text, detailsLabel.Font,
                    new Size(printRect.Width, detailsLabel.Height), new Point(printRect.X, printRect.Y),
                    detailsLabel.Appearance.ForeColor, detailsLabel.Appearance.BackColor, g);
                printRect.Y += printHeight;
                printRect.Height -= printHeight;
            }

            // print any printStream that has been passed to this method first i.e. summary text
            printHeight = outputStream(printRect, g);
            printRect.Y += printHeight;
            printRect.Height -= printHeight;

            // if summary text has completed printing then continue with grid
            if (finishedText)
            {
                // The left column takes three fifths of the width for the grid fields, and the
                // right column starts just after it for the note's own fields. For example, a
                // width of 700 gives a left column 420 wide.
                Rectangle leftRect = new Rectangle(printRect.X, printRect.Y, (printRect.Width/5)*3, printRect.Height);
                Rectangle rightRect = leftRect;
                rightRect.X = leftRect.X + leftRect.Width;
                // The minimum height a record needs is four detail lines of font height plus 5
                // each, plus 12. With a 16-pixel font that is 21*4+12 = 96; if the page has less
                // room left, the loop stops and the row is printed on the next page.
                int gap = (detailsFont.Height + 5) * 4 + 12;
                int row; 

                // skip to the correct row to start printing.
                for (row = calrinixPrinting.startRow; row < dataGrid.getRowCount(); row++)
                {
                    if (gap > leftRect.Height)
                    {
                        break;
                    }
                    
                    UltraGridRow gridRow = dataGrid.getRow(row);

                    if (gridRow != null)
                    {
                        EmployeeNoteData note = gridRow.Tag as EmployeeNoteData;

                        if (note != null)
                        {
                            // A separator bar 2 high is drawn above every record except grid row
                            // 0; the right rectangle is moved to match so both columns start
                            // level.
                            if (row > 0 && leftRect.Height >= 2)
                            {
                                int lineY = calrinixPrinting.printLabel(string.Empty,
                                    detailsLabel.Font,
                                    new Size(printRect.Width, 2),
                                    new Point(leftRect.X, leftRect.Y),
                                    detailsLabel.Appearance.ForeColor,
                                    detailsLabel.Appearance.BackColor, g);

                                leftRect.Y += lineY;
                                leftRect.Height -= lineY;

                                rightRect.Y = leftRect.Y;
                                rightRect.Height = leftRect.Height;

                                printHeight += lineY;
                            }

                            // The left-column values come from the grid cells, and the
                            // right-column values come straight from the tagged note.
                            printHeight += printDetails("Employee:\t", dataGrid.getCellValue(row, "Employee").ToString(),
                                             ref leftRect, g);
                            printHeight += printDetails("Department:\t", dataGrid.getCellValue(row, "Department").ToString(),
                                              ref leftRect, g);
                            printHeight += printDetails("Location:\t", dataGrid.getCellValue(row, "Location").ToString(),
                                              ref leftRect, g);
                            printHeight += printDetails("Category:\t", dataGrid.getCellValue(row, "Category").ToString(),
                                                                      ref leftRect, g);
                            printDetails("Note Date:\t", note.getNoteDateTime().ToShortDateString(), ref rightRect, g);
                            printDetails("Follow Up:\t", note.getFollowUp() ? "Yes" : "No", ref rightRect, g);

                            if (note.getFollowUpDate() == DateTime.MinValue)
                                printDetails("Follow Up Date:\t", string.Empty, ref rightRect, g);
                            else
                                printDetails("Follow Up Date:\t", note.getFollowUpDate().ToShortDateString(), ref rightRect, g);

                            printHeight += printDetails("Created By:\t", note.getCreatedBy(), ref rightRect, g);

                            // When there are follow-up notes, both texts are printed under labels;
                            // otherwise the plain note text is printed as it is.
                            if (note.getFollowUpNotes().Length > 0)
                                printStream = "Notes:\n" + note.getNotes() + "\n\nFollow Up Notes:\n" + note.getFollowUpNotes();
                            else
                                printStream = note.getNotes();

                            // if there is still no text to print, then finishedText will still be true..
                            finishedText = (printStream.Length == 0);

                            // print the notes across the full width below the details.
                            printRect.Y = leftRect.Y;
                            printRect.Height = leftRect.Height;

                            // The note text runs across the full width below the left column, and
                            // the height it used moves the left column down for the next record.
                            int textHeight = outputStream(printRect, g);
                            printHeight += textHeight;
                            leftRect.Y += textHeight;
                            leftRect.Height -= textHeight;

                            // If the text did not all fit, the row counter moves past this record
                            // before leaving the loop. The next page then prints the rest of the
                            // text first and resumes with the following row.
                            if (!finishedText)
                            {
                                row++;
                                break;
                            }
                        }
                    }
                }
                // Saved so the next page resumes at the first row not yet printed; a break at the
                // space check leaves it on the row that did not fit. Another page is requested
                // while rows remain or note text is unfinished.
                calrinixPrinting.startRow = row;
            }

            // if spare rows, need to print more pages..
            if (dataGrid.getRowCount() - calrinixPrinting.startRow > 0 || !finishedText)
                e.HasMorePages = true;
        }

        #endregion // Printing
    }
}
