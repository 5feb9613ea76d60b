using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Forms.Controls.DropDownLists;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Calrinix.Forms.Reports
{
    public partial class ReportsBradfordFactorForm : ReportsForm
    {
        private IContainer components;
        private UltraLabel bfAtLabel;
        private UltraCalendarCombo startDate;
        private UltraOptionSet sortByOption;
        private DataLocationComboBox location;
        private UltraLabel locationLabel;
        private DataDepartmentComboBox department;
        private UltraLabel deptLabel;
        private UltraLabel descriptionLabel;
        private UltraLabel explanationLabel;
        private UltraPictureBox infoPictureBox;
        private UltraButton viewButton;
        private RichTextBox descriptionRTF;
        private AdoConnectionManager adoManager;
        private ArrayList locationList;
        private ArrayList departmentList;
        private EmployeeManagerData employeeManager = new EmployeeManagerData();
        private EmployeeJobManagerData jobManager = new EmployeeJobManagerData();
        private EmployeeAttendanceManagerData attendanceManager = new EmployeeAttendanceManagerData();
        private OptionManagerData optionManager = new OptionManagerData();

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportsBradfordFactorForm));
            this.bfAtLabel = new Infragistics.Win.Misc.UltraLabel();
            this.startDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.sortByOption = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.location = new Calrinix.Forms.Controls.DropDownLists.DataLocationComboBox();
            this.locationLabel = new Infragistics.Win.Misc.UltraLabel();
            this.department = new Calrinix.Forms.Controls.DropDownLists.DataDepartmentComboBox();
            this.deptLabel = new Infragistics.Win.Misc.UltraLabel();
            this.descriptionLabel = new Infragistics.Win.Misc.UltraLabel();
            this.explanationLabel = new Infragistics.Win.Misc.UltraLabel();
            this.infoPictureBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.viewButton = new Infragistics.Win.Misc.UltraButton();
            this.descriptionRTF = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.chartDataTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sortByOption)).BeginInit();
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
            this.reportChart.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalRightFacing;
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
            this.reportChart.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalRightFacing;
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
            this.reportChart.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalRightFacing;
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
            this.reportChart.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalRightFacing;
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
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance3.FontData.BoldAsString = "True";
            appearance3.FontData.Name = "Arial";
            appearance3.FontData.SizeInPoints = 10F;
            appearance3.ForeColor = System.Drawing.Color.White;
            appearance3.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.dataGrid.DisplayLayout.Override.HeaderAppearance = appearance3;
            this.dataGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
            appearance4.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(59)))), ((int)(((byte)(150)))));
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            this.dataGrid.DisplayLayout.Override.RowSelectorAppearance = appearance4;
            this.dataGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(148)))));
            appearance5.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(149)))), ((int)(((byte)(21)))));
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            this.dataGrid.DisplayLayout.Override.SelectedRowAppearance = appearance5;
            this.dataGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dataGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dataGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.dataGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dataGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dataGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.dataGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dataGrid.Location = new System.Drawing.Point(8, 292);
            this.dataGrid.Size = new System.Drawing.Size(778, 287);
            this.dataGrid.TabIndex = 13;
            this.dataGrid.DoubleClick += new System.EventHandler(this.dataGrid_DoubleClick);
            // 
            // ultraPrintPreviewDialog
            // 
            this.ultraPrintPreviewDialog.PreviewSettings.PageNumberDisplayStyle = ((Infragistics.Win.Printing.PageNumberDisplayStyle)(((Infragistics.Win.Printing.PageNumberDisplayStyle.AllEnabled | Infragistics.Win.Printing.PageNumberDisplayStyle.PageOf)
                        | Infragistics.Win.Printing.PageNumberDisplayStyle.OptionsTooltip)));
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
            this.detailsLabel.Location = new System.Drawing.Point(8, 272);
            this.detailsLabel.Size = new System.Drawing.Size(778, 16);
            this.detailsLabel.TabIndex = 12;
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(711, 587);
            this.closeButton.TabIndex = 17;
            // 
            // printButton
            // 
            this.printButton.Location = new System.Drawing.Point(8, 587);
            this.printButton.TabIndex = 14;
            // 
            // exportButton
            // 
            this.exportButton.Location = new System.Drawing.Point(89, 587);
            this.exportButton.TabIndex = 15;
            // 
            // bfAtLabel
            // 
            this.bfAtLabel.Location = new System.Drawing.Point(356, 36);
            this.bfAtLabel.Name = "bfAtLabel";
            this.bfAtLabel.Size = new System.Drawing.Size(102, 16);
            this.bfAtLabel.TabIndex = 5;
            this.bfAtLabel.Text = "Bradford Factor At:";
            // 
            // startDate
            // 
            this.startDate.AllowNull = false;
            this.startDate.BackColor = System.Drawing.SystemColors.Window;
            this.startDate.DateButtons.Add(dateButton2);
            this.startDate.Location = new System.Drawing.Point(460, 34);
            this.startDate.Name = "startDate";
            this.startDate.NonAutoSizeHeight = 23;
            this.startDate.Size = new System.Drawing.Size(88, 21);
            this.startDate.TabIndex = 6;
            this.startDate.ValueChanged += new System.EventHandler(this.valueChanged);
            // 
            // sortByOption
            // 
            this.sortByOption.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.sortByOption.CheckedIndex = 0;
            this.sortByOption.ItemAppearance = appearance8;
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "Sort By Bradford Factor";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "Sort By Employee";
            this.sortByOption.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.sortByOption.ItemSpacingVertical = 8;
            this.sortByOption.Location = new System.Drawing.Point(638, 34);
            this.sortByOption.Name = "sortByOption";
            this.sortByOption.Size = new System.Drawing.Size(148, 50);
            this.sortByOption.TabIndex = 7;
            this.sortByOption.Text = "Sort By Bradford Factor";
            this.sortByOption.ValueChanged += new System.EventHandler(this.sortByOption_ValueChanged);
            // 
            // location
            // 
            this.location.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.location.Location = new System.Drawing.Point(82, 60);
            this.location.Name = "location";
            this.location.Size = new System.Drawing.Size(206, 21);
            this.location.TabIndex = 4;
            this.location.ValueChanged += new System.EventHandler(this.valueChanged);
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
            this.department.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.department.Location = new System.Drawing.Point(82, 34);
            this.department.Name = "department";
            this.department.Size = new System.Drawing.Size(206, 21);
            this.department.TabIndex = 2;
            this.department.ValueChanged += new System.EventHandler(this.valueChanged);
            // 
            // deptLabel
            // 
            this.deptLabel.Location = new System.Drawing.Point(8, 36);
            this.deptLabel.Name = "deptLabel";
            this.deptLabel.Size = new System.Drawing.Size(68, 16);
            this.deptLabel.TabIndex = 1;
            this.deptLabel.Text = "Department:";
            // 
            // descriptionLabel
            // 
            appearance11.BackColor = System.Drawing.Color.CornflowerBlue;
            appearance11.ForeColor = System.Drawing.Color.AliceBlue;
            this.descriptionLabel.Appearance = appearance11;
            this.descriptionLabel.Location = new System.Drawing.Point(8, 90);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(778, 16);
            this.descriptionLabel.TabIndex = 8;
            this.descriptionLabel.Text = "Bradford Factor Explanation";
            // 
            // explanationLabel
            // 
            appearance12.ForeColor = System.Drawing.Color.Maroon;
            this.explanationLabel.Appearance = appearance12;
            this.explanationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.explanationLabel.Location = new System.Drawing.Point(42, 116);
            this.explanationLabel.Name = "explanationLabel";
            this.explanationLabel.Size = new System.Drawing.Size(740, 16);
            this.explanationLabel.TabIndex = 10;
            this.explanationLabel.Text = "You must always contact CALRINIX on 01632 960000 before taking any action.";
            // 
            // infoPictureBox
            // 
            this.infoPictureBox.BorderShadowColor = System.Drawing.Color.Empty;
            this.infoPictureBox.Image = ((object)(resources.GetObject("infoPictureBox.Image")));
            this.infoPictureBox.Location = new System.Drawing.Point(8, 110);
            this.infoPictureBox.Name = "infoPictureBox";
            this.infoPictureBox.Size = new System.Drawing.Size(28, 28);
            this.infoPictureBox.TabIndex = 9;
            // 
            // viewButton
            // 
            this.viewButton.Location = new System.Drawing.Point(360, 587);
            this.viewButton.Name = "viewButton";
            this.viewButton.Size = new System.Drawing.Size(75, 23);
            this.viewButton.TabIndex = 16;
            this.viewButton.Text = "View";
            this.viewButton.Click += new System.EventHandler(this.viewButton_Click);
            // 
            // descriptionRTF
            // 
            this.descriptionRTF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.descriptionRTF.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.descriptionRTF.Location = new System.Drawing.Point(180, 140);
            this.descriptionRTF.Name = "descriptionRTF";
            this.descriptionRTF.ReadOnly = true;
            this.descriptionRTF.Size = new System.Drawing.Size(530, 126);
            this.descriptionRTF.TabIndex = 11;
            this.descriptionRTF.Text = "";
            // 
            // ReportsBradfordFactorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 618);
            this.Controls.Add(this.descriptionRTF);
            this.Controls.Add(this.viewButton);
            this.Controls.Add(this.infoPictureBox);
            this.Controls.Add(this.explanationLabel);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.location);
            this.Controls.Add(this.locationLabel);
            this.Controls.Add(this.department);
            this.Controls.Add(this.deptLabel);
            this.Controls.Add(this.sortByOption);
            this.Controls.Add(this.bfAtLabel);
            this.Controls.Add(this.startDate);
            this.Name = "ReportsBradfordFactorForm";
            this.Text = "Bradford Factor Report";
            this.Load += new System.EventHandler(this.ReportsBradfordFactorForm_Load);
            this.Controls.SetChildIndex(this.exportButton, 0);
            this.Controls.SetChildIndex(this.printButton, 0);
            this.Controls.SetChildIndex(this.closeButton, 0);
            this.Controls.SetChildIndex(this.reportChart, 0);
            this.Controls.SetChildIndex(this.dataGrid, 0);
            this.Controls.SetChildIndex(this.summaryLabel, 0);
            this.Controls.SetChildIndex(this.detailsLabel, 0);
            this.Controls.SetChildIndex(this.startDate, 0);
            this.Controls.SetChildIndex(this.bfAtLabel, 0);
            this.Controls.SetChildIndex(this.sortByOption, 0);
            this.Controls.SetChildIndex(this.deptLabel, 0);
            this.Controls.SetChildIndex(this.department, 0);
            this.Controls.SetChildIndex(this.locationLabel, 0);
            this.Controls.SetChildIndex(this.location, 0);
            this.Controls.SetChildIndex(this.descriptionLabel, 0);
            this.Controls.SetChildIndex(this.explanationLabel, 0);
            this.Controls.SetChildIndex(this.infoPictureBox, 0);
            this.Controls.SetChildIndex(this.viewButton, 0);
            this.Controls.SetChildIndex(this.descriptionRTF, 0);
            ((System.ComponentModel.ISupportInitialize)(this.chartDataTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sortByOption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.location)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.department)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
