/*
 * Displays a report as a chart and a grid, and prints or exports them. The Print button runs a
 * PrintDialog and then the preview dialog, which drives ultraPrintDocument. BeginPrint resets the
 * paging state, each PrintPage call lays out one page, and EndPrint restores the cursor. The first
 * page carries the title, the criteria and the summary chart, and every page carries grid header
 * and rows from calrinixPrinting.startRow onward. Export writes the grid to Excel or CSV through
 * exportToFile, or sends the same page layout through PrintExportController to image files.
 * Derived report forms supply criteria and data through the virtual members.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using Calrinix.Printing;
using Calrinix.Data;
using Calrinix.Data.Interfaces;
using Calrinix.Forms.Controls;
using Calrinix.Ado;
using Infragistics.Win.UltraWinEditors;	
using Infragistics.Win.UltraWinGrid;	
using Infragistics.Win;	
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTree;
using Infragistics.Excel;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinGauge;
using Infragistics.Win.UltraWinSchedule;

namespace Calrinix.Forms.Reports
{
    /// <summary>
    /// Form that shows a report with summary and details of the report
    /// as well as the results based on the criteria.  Users can
    /// print the report.
    /// </summary>
    public class ReportsForm : Form
    {
        /// <summary>
        /// Member variable that contains application data for the report.
        /// </summary>
        protected Calrinix.Data.ApplicationData appData;

        /// <summary>
        /// A boolean value indicating whether the Report criteria variable has changed since last report execution.
        /// </summary>
        protected bool detectChange = false;

        /// <summary>
        /// Data table named "Chart", created empty with the form.
        /// </summary>
        protected DataTable chartDataTable = new DataTable("Chart");

        /// <summary>
        /// Chart drawn under the summary heading on the first printed page when printChart is true.
        /// </summary>
        protected UltraChart reportChart;

        /// <summary>
        /// Grid whose rows, column positions and totals are printed, and which exportToFile writes
        /// out.
        /// </summary>
        protected CalrinixUltraGrid dataGrid;

        /// <summary>
        /// Element that contains the dialog used for printing reports.
        /// </summary>
        protected UltraPrintPreviewDialog ultraPrintPreviewDialog;

        /// <summary>
        /// Element which contains the document object used for printing reports.
        /// </summary>
        protected UltraPrintDocument ultraPrintDocument;

        /// <summary>
        /// Member variable keeps track of the last page printed
        /// </summary>
        protected int pageCount;

        /// <summary>
        /// Section switches read by PrintPage: the chart block is skipped when printChart is false,
        /// and grid and totals likewise. printGrid also decides whether the export form offers grid
        /// export.
        /// </summary>
        protected bool printChart = true;
        protected bool printGrid = true;
        protected bool printGridTotals = true;
        /// <summary>
        /// printDetailsLabel is set true by BeginPrint and cleared once the details heading fits on
        /// a page, so the heading prints once per run.
        /// </summary>
        protected bool printDetailsLabel = true;

        /// <summary>
        /// Member variable keeps track of whether the text
        /// printed
        /// </summary>
        protected bool finishedText = true;

        /// <summary>
        /// Member variables that keeps track of printed stream
        /// </summary>
        protected string printStream = string.Empty;

        /// <summary>
        /// Member variable that performs the printing of the report
        /// </summary>
        protected CalrinixPrinting calrinixPrinting = new CalrinixPrinting();

        /// <summary>
        /// Text, font, height and appearance colours of these labels are reused to draw matching
        /// headings on the printed page.
        /// </summary>
        protected UltraLabel summaryLabel;
        protected UltraLabel detailsLabel;
        protected UltraButton closeButton;
        protected UltraButton printButton;
        protected UltraButton exportButton;
        /// <summary>
        /// Owns the preview dialog and print document created in InitializeComponent, so Dispose
        /// releases them with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public ReportsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary> 
        protected override void Dispose(bool disposing)
        {
            // components is null only if InitializeComponent did not run, so the check avoids a
            // NullReferenceException during disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportsForm));
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            this.reportChart = new Infragistics.Win.UltraWinChart.UltraChart();
            this.closeButton = new Infragistics.Win.Misc.UltraButton();
            this.dataGrid = new Calrinix.Forms.Controls.CalrinixUltraGrid();
            this.printButton = new Infragistics.Win.Misc.UltraButton();
            this.ultraPrintPreviewDialog = new Infragistics.Win.Printing.UltraPrintPreviewDialog(this.components);
            this.ultraPrintDocument = new Infragistics.Win.Printing.UltraPrintDocument(this.components);
            this.summaryLabel = new Infragistics.Win.Misc.UltraLabel();
            this.detailsLabel = new Infragistics.Win.Misc.UltraLabel();
            this.exportButton = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.reportChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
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
            this.reportChart.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Custom;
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
            this.reportChart.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Custom;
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
            this.reportChart.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Custom;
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
            this.reportChart.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Custom;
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
            this.reportChart.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Custom;
            this.reportChart.Axis.Z.Labels.OrientationAngle = 0;
            this.reportChart.Axis.Z.Labels.SeriesLabels.Flip = false;
            this.reportChart.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.reportChart.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Custom;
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
            this.reportChart.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Custom;
            this.reportChart.Axis.Z2.Labels.OrientationAngle = 0;
            this.reportChart.Axis.Z2.Labels.SeriesLabels.Flip = false;
            this.reportChart.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.reportChart.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Custom;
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
            this.reportChart.Location = new System.Drawing.Point(0, 0);
            this.reportChart.Name = "reportChart";
            this.reportChart.Size = new System.Drawing.Size(400, 300);
            this.reportChart.TabIndex = 3;
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(0, 0);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 4;
            this.closeButton.Text = "Close";
            // 
            // dataGrid
            // 
            this.dataGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            appearance20.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            appearance20.BackColor2 = System.Drawing.Color.Yellow;
            appearance20.ForeColor = System.Drawing.Color.Black;
            this.dataGrid.DisplayLayout.Override.ActiveRowAppearance = appearance20;
            this.dataGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.dataGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dataGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.dataGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            appearance26.BackColor = System.Drawing.Color.Transparent;
            this.dataGrid.DisplayLayout.Override.CardAreaAppearance = appearance26;
            this.dataGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.dataGrid.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            appearance21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
            appearance21.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(59)))), ((int)(((byte)(150)))));
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance21.FontData.BoldAsString = "True";
            appearance21.FontData.Name = "Arial";
            appearance21.FontData.SizeInPoints = 10F;
            appearance21.ForeColor = System.Drawing.Color.White;
            appearance21.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.dataGrid.DisplayLayout.Override.HeaderAppearance = appearance21;
            this.dataGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
            appearance22.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(59)))), ((int)(((byte)(150)))));
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.dataGrid.DisplayLayout.Override.RowSelectorAppearance = appearance22;
            this.dataGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(148)))));
            appearance23.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(149)))), ((int)(((byte)(21)))));
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.dataGrid.DisplayLayout.Override.SelectedRowAppearance = appearance23;
            this.dataGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dataGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dataGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.dataGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.dataGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dataGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.dataGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dataGrid.Location = new System.Drawing.Point(0, 0);
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.Size = new System.Drawing.Size(550, 80);
            this.dataGrid.TabIndex = 2;
            // 
            // printButton
            // 
            this.printButton.Location = new System.Drawing.Point(0, 0);
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(75, 23);
            this.printButton.TabIndex = 5;
            this.printButton.Text = "Print";
            this.printButton.Click += new System.EventHandler(this.printButton_Click);
            // 
            // ultraPrintPreviewDialog
            // 
            this.ultraPrintPreviewDialog.Document = this.ultraPrintDocument;
            this.ultraPrintPreviewDialog.Name = "ultraPrintPreviewDialog";
            this.ultraPrintPreviewDialog.PreviewSettings.PageNumberDisplayStyle = Infragistics.Win.Printing.PageNumberDisplayStyle.PageOfPages;
            this.ultraPrintPreviewDialog.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Default;
            // 
            // ultraPrintDocument
            // 
            this.ultraPrintDocument.Footer.TextCenter = "";
            this.ultraPrintDocument.Footer.TextLeft = "";
            this.ultraPrintDocument.Footer.TextRight = "";
            this.ultraPrintDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.ultraPrintDocument_BeginPrint);
            this.ultraPrintDocument.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.ultraPrintDocument_EndPrint);
            this.ultraPrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.ultraPrintDocument_PrintPage);
            // 
            // summaryLabel
            // 
            appearance24.BackColor = System.Drawing.Color.CornflowerBlue;
            appearance24.ForeColor = System.Drawing.Color.AliceBlue;
            this.summaryLabel.Appearance = appearance24;
            this.summaryLabel.Location = new System.Drawing.Point(0, 0);
            this.summaryLabel.Name = "summaryLabel";
            this.summaryLabel.Size = new System.Drawing.Size(100, 16);
            this.summaryLabel.TabIndex = 1;
            this.summaryLabel.Text = "Summary";
            // 
            // detailsLabel
            // 
            appearance25.BackColor = System.Drawing.Color.CornflowerBlue;
            appearance25.ForeColor = System.Drawing.Color.AliceBlue;
            this.detailsLabel.Appearance = appearance25;
            this.detailsLabel.Location = new System.Drawing.Point(8, 317);
            this.detailsLabel.Name = "detailsLabel";
            this.detailsLabel.Size = new System.Drawing.Size(617, 16);
            this.detailsLabel.TabIndex = 0;
            this.detailsLabel.Text = "Details";
            // 
            // exportButton
            // 
            this.exportButton.Location = new System.Drawing.Point(12, 259);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(75, 23);
            this.exportButton.TabIndex = 9;
            this.exportButton.Text = "Export";
            this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // ReportsForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(294, 294);
            this.ControlBox = false;
            this.Controls.Add(this.exportButton);
            this.Controls.Add(this.detailsLabel);
            this.Controls.Add(this.summaryLabel);
            this.Controls.Add(this.dataGrid);
            this.Controls.Add(this.reportChart);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.printButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ReportsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ReportsForm";
            ((System.ComponentModel.ISupportInitialize)(this.reportChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Method that accepts the application data from the MainForm
        /// </summary>
        /// <param name="data">A reference of the application data</param>
        public void setApplicationData(ApplicationData data)
        {
            appData = data;
        }

        /// <summary>
        /// Method that gets and sets the company name on the label
        /// </summary>
        /// <param name="companyManagerAdo">Object allows for database access</param>
        protected void setCompanyName(ICompanyManagerAdo companyManagerAdo)
        {
            // Asks the data layer for all companies and uses only the first. With an empty list,
            // or a first item that is not CompanyData, the printer's company name is left as it
            // was.
            CompanyManagerData companyManagerData = new CompanyManagerData();
            companyManagerData.setCompanyManagerAdo(companyManagerAdo);
            CompanyData companyData = null;
            ArrayList companyList = companyManagerData.getCompanyList();
            if (companyList.Count > 0)
            {
                companyData = companyList[0] as CompanyData;
            }

            if (null != companyData)
            {
                calrinixPrinting.setCompanyName(companyData.getName());
            }
        }

        /// <summary>
        /// Empty in this form; a derived report can override it to receive the connection manager
        /// it queries.
        /// </summary>
        public virtual void setConnectionManager(AdoConnectionManager ado)
        {
        }

        /// <summary>
        /// Method accepts two bounded date dimensions and determines the difference
        /// between them. If date1 is less than the date2 (the proper comparison case) then
        /// the years, months, and days values are updated to reflect the correct value in the
        /// corresponding units. The years, months, and days values
        /// are appended to a formatted string and returned to the calling method.
        /// </summary>
        /// <param name="date1">A system date representing one dimension</param>
        /// <param name="date2">A system date representing the other dimension</param>
        /// <returns>A string indicating years, months, days to the calling method</returns>
        protected string getDateDifference(DateTime date1, DateTime date2)
        {
            int years = 0;
            int months = 0;
            int days = 0;

            // When date1 is not earlier than date2, all three counts stay 0 and the result is "0
            // years, 0 months, 0 days".
            if (date1 < date2)
            {
                DateTime startDate = date1;
                int startYear = startDate.Year;
                int startMonth = startDate.Month;
                int startDay = startDate.Day;

                DateTime endDate = date2;
                int endYear = endDate.Year;
                int endMonth = endDate.Month;
                int endDay = endDate.Day;

                // Calculate the number of years.
                years = endYear - startYear;

                if (years < 0)
                {
                    years = 0;
                }

                // Calculate the number of months.
                if (startMonth > endMonth)
                {
                    // A later start month means the last year is incomplete, so a year is borrowed
                    // and the months wrap: March to February gives 12 - (3 - 2) = 11.
                    if (years != 0)
                    {
                        years--;

                        if (years < 0)
                        {
                            years = 0;
                        }

                        months = 12 - (startMonth - endMonth);
                    }
                }
                else
                {
                    months = endMonth - startMonth;
                }

                // Calculate the number of days.
                if (startDay > endDay)
                {
                    // A later start day means the last month is incomplete, so one month is
                    // borrowed and the days are counted through the end of the month before the
                    // end date.
                    months--;

                    // Borrowing from zero months wraps to 11 and takes a year. If no year is left,
                    // both counts are clamped to 0.
                    if (months < 0)
                    {
                        months = 11;
                        years--;

                        if (years < 0)
                        {
                            years = 0;
                            months = 0;
                        }
                    }

                    // Days from the start day-of-month back to the end day-of-month, later added
                    // to from the previous month's length.
                    days = (endDay - startDay) * -1;

                    // One millisecond before the first of the end month falls on the last day of
                    // the previous month, so temp.Day is that month's length. Example: 2020-03-15
                    // to 2021-02-10 gives years 0 and months 10, then days = 31 - 5 = 26.
                    TimeSpan delta = new TimeSpan(0, 0, 0, 0, 1);
                    DateTime temp = new DateTime(endYear, endMonth, 1);
                    temp = temp - delta;

                    days = temp.Day - days;
                }
                else
                {
                    days = endDay - startDay;
                }
            }

            string[] units = new string[] { "year", "month", "day" };
            // Only a count of exactly 1 keeps the singular unit, so 0 prints as "0 years".
            if (years != 1)
            {
                units[0] += "s";
            }

            if (months != 1)
            {
                units[1] += "s";
            }

            if (days != 1)
            {
                units[2] += "s";
            }

            return string.Format("{0} {1}, {2} {3}, {4} {5}", years, units[0],
                months, units[1], days, units[2]);
        }

        /// <summary>
        /// Method that is fired when the printButton object fires the Click event.
        /// It displays the print dialog window (if OK, displays the print preview dialog window).
        /// </summary>
        /// <param name="sender">The System.Object that represents the event sender.</param>
        /// <param name="e">The System.EventArgs that represents the event data.</param>
        protected void printButton_Click(object sender, EventArgs e)
        {
            // Print to file is turned off and collation is on. The dialog edits the printer
            // settings of ultraPrintDocument.
            PrintDialog printDialog = new PrintDialog();
            printDialog.AllowPrintToFile = false;
            printDialog.Document = this.ultraPrintDocument;
            printDialog.PrinterSettings.Collate = true;

            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                // The chosen settings are copied back to the document before previewing. The
                // preview dialog is bound to ultraPrintDocument, so showing it raises BeginPrint,
                // PrintPage and EndPrint to render the pages.
                this.ultraPrintDocument.PrinterSettings = printDialog.PrinterSettings;
                this.ultraPrintPreviewDialog.WindowState = FormWindowState.Maximized;
                this.ultraPrintPreviewDialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// Prints any pending printStream text into printRect and returns the height used plus a
        /// 10-unit gap, or 0 when nothing is pending.
        /// </summary>
        protected int outputStream(Rectangle printRect, Graphics g)
        {
            int height = 0;
            if (printStream.Length > 0)
            {
                finishedText = calrinixPrinting.printString(this.printStream, calrinixPrinting.defaultFont, Color.Black,
                    printRect, g, ref height);
                height += 10;
                // printStream is cleared only once printString reports the text finished.
                // Otherwise it is kept and finishedText stays false for the caller to check.
                if (finishedText)
                {
                    this.printStream = string.Empty;
                }
            }

            return height;
        }

        /// <summary>
        /// Method that performs the required initialization before printing
        /// starts.
        /// </summary>
        /// <param name="sender">The System.Object that represents the event sender.</param>
        /// <param name="e">The System.Drawing.Printing.PrintEventArgs that represents
        /// the event data.</param>
        protected virtual void ultraPrintDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            // Every run of the document (preview, printer or image export) starts from these
            // values. Without the reset, pageCount would not return to 1, so the title block would
            // be skipped and the grid would resume at an old row.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // Reset the start row to 0 before printing.
            calrinixPrinting.startRow = 0;

            // Reset the page count to 0 before printing.
            this.pageCount = 0;
            this.finishedText = true;
            this.printStream = string.Empty;
            this.printDetailsLabel = true;
        }

        /// <summary>
        /// Method that performs finishing tasks after printing is completed.
        /// </summary>
        /// <param name="sender">The System.Object that represents the event sender.</param>
        /// <param name="e">The System.Drawing.Printing.PrintEventArgs that represents
        /// the event data.</param>
        protected virtual void ultraPrintDocument_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Undoes the wait cursor set in BeginPrint.
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Base forms print no criteria and use no height. An override draws its criteria at the
        /// top of marginBounds and returns the height it consumed, which PrintPage moves past.
        /// </summary>
        protected virtual int printCriteria(Rectangle marginBounds, Graphics g)
        {
            return 0;
        }

        protected virtual void exportButton_Click(object sender, EventArgs e)
        {
            exportReport();
        }

        public virtual void exportToFile(string filename, string type, bool excelExport)
        {
            // The extension is appended only when missing, compared case-insensitively. "report"
            // becomes "report.xls", while "REPORT.XLS" is left unchanged.
            if (excelExport)
            {
                if (!filename.EndsWith(".xls", StringComparison.OrdinalIgnoreCase))
                {
                    filename += ".xls";
                }

                UltraGridExcelExporter excelExporter = new UltraGridExcelExporter();
                excelExporter.Export(this.dataGrid, filename);
            }
            else
            {
                if (!filename.EndsWith(".csv", StringComparison.OrdinalIgnoreCase))
                {
                    filename += ".csv";
                }

                // The CSV branch writes the grid through the grid's own Export method.
                dataGrid.Export(new GridExporterCSV(filename));
            }
        }

        protected virtual void exportReport()
        {
            try
            {
                ReportsExportForm rExportForm = new ReportsExportForm();
                // The export form is told whether a grid is printed, so it can offer grid export.
                rExportForm.setIncludeGridExport(this.printGrid);

                if (rExportForm.ShowDialog() == DialogResult.OK)
                {
                    // Defaults passed by ref; getProperties overwrites them and the filename with
                    // the user's choices and returns the chosen type.
                    ImageFormat imageFormat = ImageFormat.Bmp;
                    float resolution = 1f;
                    long quality = 100;

                    string filename = string.Empty;
                    string type = rExportForm.getProperties(ref filename, ref imageFormat, 
                        ref resolution, ref quality);

                    if (rExportForm.getIsGridExport())
                    {
                        // Grid exports bypass the page layout and write the grid rows directly, to
                        // Excel or CSV depending on the type.
                        this.exportToFile(filename, type, rExportForm.isExcelExport(type));
                        MessageBox.Show("Export complete.", Application.ProductName,
                            MessageBoxButtons.OK, MessageBoxIcon.None);
                    }
                    else
                    {
                        // Image export reruns the printed layout. PrintExportController receives
                        // each page that PrintPage draws, and the status dialog wrapper shows
                        // progress titled "Exporting".
                        PrintController printController = new PrintExportController(imageFormat, resolution, 
                            quality, filename);
                        PrintController previousController = this.ultraPrintDocument.PrintController;
                        this.ultraPrintDocument.PrintController = new
                            PrintControllerWithStatusDialog(printController, "Exporting");
                        try
                        {
                            this.ultraPrintDocument.Print();
                        }
                        finally
                        {
                            // Restored in finally so a failed export does not leave later print or
                            // preview runs writing image files.
                            this.ultraPrintDocument.PrintController = previousController;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any export failure is reported to the user as a warning and not rethrown.
                MessageBox.Show("Error exporting report:\n\n" + ex.Message, Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Lays out one page. The state carried between pages is pageCount, printDetailsLabel and
        /// calrinixPrinting.startRow.
        /// </summary>
        protected virtual void ultraPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // pageCount is 1 on the first page because BeginPrint zeroes it, and first-page
            // content keys off that value.
            this.pageCount += 1;
            Rectangle printRect = e.MarginBounds;
            int heightToSubtract = 0;

            if (pageCount == 1)
            {
                // Column positions are measured from the grid against the page width before any
                // grid output, so the header and rows on all pages share them.
                calrinixPrinting.getColumnPositions(dataGrid, printRect);

                // Each section returns the height it drew; printRect moves down and shrinks by
                // that amount. Example: with margins Y=100 and H=900, a 30-high title plus 5 gives
                // Y=135 and H=865.
                heightToSubtract = calrinixPrinting.printTitle(printRect, e.Graphics, this.Text);

                heightToSubtract += 5;
                printRect.Y += heightToSubtract;
                printRect.Height -= heightToSubtract;

                // The criteria height plus a 10-unit gap is removed next. With the base
                // printCriteria this is just the gap.
                heightToSubtract = printCriteria(printRect, e.Graphics);

                heightToSubtract += 10;
                printRect.Y += heightToSubtract;
                printRect.Height -= heightToSubtract;

                if (printChart)
                {
                    heightToSubtract = calrinixPrinting.printLabel(this.summaryLabel.Text, this.summaryLabel.Font,
                        new Size(printRect.Width, this.summaryLabel.Height), new Point(printRect.X, printRect.Y),
                        this.summaryLabel.Appearance.ForeColor, this.summaryLabel.Appearance.BackColor,
                        e.Graphics);
                    printRect.Y += heightToSubtract;
                    printRect.Height -= heightToSubtract;

                    // The chart is drawn into the remaining area of the first page, followed by a
                    // 10-unit gap.
                    heightToSubtract = calrinixPrinting.printChart(this.reportChart, printRect, e.Graphics, true);

                    heightToSubtract += 10;
                    printRect.Y += heightToSubtract;
                    printRect.Height -= heightToSubtract;
                }
            }

            if (this.printDetailsLabel)
            {
                // The details heading prints only if its full height fits in what is left.
                // Otherwise another page is requested and the heading waits for it.
                if (this.detailsLabel.Height <= printRect.Height)
                {
                    heightToSubtract = calrinixPrinting.printLabel(this.detailsLabel.Text, this.detailsLabel.Font,
                        new Size(printRect.Width, this.detailsLabel.Height), new Point(printRect.X, printRect.Y),
                        this.detailsLabel.Appearance.ForeColor, this.detailsLabel.Appearance.BackColor,
                        e.Graphics);
                    printRect.Y += heightToSubtract;
                    printRect.Height -= heightToSubtract;
                    this.printDetailsLabel = false;
                }
                else
                {
                    e.HasMorePages = true;
                }
            }

            if (printGrid)
            {
                // The grid header is repeated on every page before that page's rows.
                heightToSubtract = calrinixPrinting.printGridHeader(dataGrid, printRect, e.Graphics);
                printRect.Y += heightToSubtract;
                printRect.Height -= heightToSubtract;
                heightToSubtract = calrinixPrinting.printGrid(dataGrid, printRect, e.Graphics);

                // More pages are requested while getRowCount() exceeds calrinixPrinting.startRow.
                if (dataGrid.getRowCount() - calrinixPrinting.startRow > 0)
                {
                    e.HasMorePages = true;
                }
                else
                {
                    if (printGridTotals)
                    {
                        // Totals go 10 units below the printed rows; heightToSubtract still holds
                        // the height returned by printGrid.
                        heightToSubtract += 10;
                        printRect.Y += heightToSubtract;
                        printRect.Height -= heightToSubtract;

                        int gridRowHeight = calrinixPrinting.printGridTotals(this.dataGrid, printRect, e.Graphics,
                            this.detailsLabel.Height, this.detailsLabel.Appearance, this.detailsLabel.Font);
                        // A result of -1 from printGridTotals asks for another page; any other
                        // value ends the document.
                        e.HasMorePages = (-1 == gridRowHeight);
                    }
                }
            }
        }

    }
}
