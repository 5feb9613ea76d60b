#pragma warning disable 1591

namespace Calrinix.Forms.Reports
{
    using System.Windows.Forms;

    partial class ReportsEmployeeAttendanceSummaryForm : Calrinix.Forms.Reports.ReportsForm
    {
        private System.ComponentModel.IContainer components;
        private Calrinix.Forms.Controls.DropDownLists.DataLocationComboBox location;
        private Infragistics.Win.Misc.UltraLabel locationLabel;
        private Calrinix.Forms.Controls.DropDownLists.DataDepartmentComboBox department;
        private Infragistics.Win.Misc.UltraLabel deptLabel;
        private Calrinix.Forms.Controls.DropDownLists.HolidayYearComboBox holidayYears;
        private Infragistics.Win.Misc.UltraLabel holidayYearLabel;
        private Calrinix.Forms.Controls.DropDownLists.DataPositionComboBox position;
        private Infragistics.Win.Misc.UltraLabel positionLabel;
        private Infragistics.Win.Misc.UltraButton viewButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer support - do not modify
        /// the contents of this method with the
        /// code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();

            this.location                      = new Calrinix.Forms.Controls.DropDownLists.DataLocationComboBox();
            this.locationLabel                 = new Infragistics.Win.Misc.UltraLabel();
            this.department                    = new Calrinix.Forms.Controls.DropDownLists.DataDepartmentComboBox();
            this.deptLabel                     = new Infragistics.Win.Misc.UltraLabel();
            this.holidayYears                  = new Calrinix.Forms.Controls.DropDownLists.HolidayYearComboBox();
            this.holidayYearLabel              = new Infragistics.Win.Misc.UltraLabel();
            this.position                      = new Calrinix.Forms.Controls.DropDownLists.DataPositionComboBox();
            this.positionLabel                 = new Infragistics.Win.Misc.UltraLabel();
            this.viewButton					   = new Infragistics.Win.Misc.UltraButton();

            ((System.ComponentModel.ISupportInitialize)(this.chartDataTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.location)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.department)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.holidayYears)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.position)).BeginInit();
            this.SuspendLayout();
            // 
            // reportChart
            // 
            this.reportChart.Axis.X.Labels.Flip                                 = false;
            this.reportChart.Axis.X.Labels.HorizontalAlign                      = System.Drawing.StringAlignment.Near;
            this.reportChart.Axis.X.Labels.ItemFormatString                     = "<ITEM_LABEL>";
            this.reportChart.Axis.X.Labels.Orientation                          = Infragistics.UltraChart.Shared.Styles.TextOrientation.HorizontalLeftToRight;
            this.reportChart.Axis.X.Labels.OrientationAngle                     = 0;
            this.reportChart.Axis.X.Labels.SeriesLabels.Flip                    = false;
            this.reportChart.Axis.X.Labels.SeriesLabels.HorizontalAlign         = System.Drawing.StringAlignment.Center;
            this.reportChart.Axis.X.Labels.SeriesLabels.Orientation             = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.reportChart.Axis.X.Labels.SeriesLabels.OrientationAngle        = 0;
            this.reportChart.Axis.X.Labels.SeriesLabels.VerticalAlign           = System.Drawing.StringAlignment.Center;
            this.reportChart.Axis.X.Labels.VerticalAlign                        = System.Drawing.StringAlignment.Center;
            this.reportChart.Axis.X.MajorGridLines.AlphaLevel                   = ((byte)(255));
            this.reportChart.Axis.X.MajorGridLines.Color                        = System.Drawing.Color.Gainsboro;
            this.reportChart.Axis.X.MajorGridLines.DrawStyle                    = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reportChart.Axis.X.MajorGridLines.Thickness                    = 1;
            this.reportChart.Axis.X.MajorGridLines.Visible                      = true;
            this.reportChart.Axis.X.MinorGridLines.AlphaLevel                   = ((byte)(255));
            this.reportChart.Axis.X.MinorGridLines.Color                        = System.Drawing.Color.LightGray;
            this.reportChart.Axis.X.MinorGridLines.DrawStyle                    = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reportChart.Axis.X.MinorGridLines.Thickness                    = 1;
            this.reportChart.Axis.X.MinorGridLines.Visible                      = false;
            this.reportChart.Axis.X.ScrollScale.Height                          = 10;
            this.reportChart.Axis.X.ScrollScale.Visible                         = false;
            this.reportChart.Axis.X.ScrollScale.Width                           = 15;
            this.reportChart.Axis.X.TickmarkInterval                            = 0D;
            this.reportChart.Axis.X.Visible                                     = true;
            this.reportChart.Axis.X2.Labels.Flip                                = false;
            this.reportChart.Axis.X2.Labels.HorizontalAlign                     = System.Drawing.StringAlignment.Far;
            this.reportChart.Axis.X2.Labels.ItemFormatString                    = "<ITEM_LABEL>";
            this.reportChart.Axis.X2.Labels.Orientation                         = Infragistics.UltraChart.Shared.Styles.TextOrientation.HorizontalLeftToRight;
            this.reportChart.Axis.X2.Labels.OrientationAngle                    = 0;
            this.reportChart.Axis.X2.Labels.SeriesLabels.Flip                   = false;
            this.reportChart.Axis.X2.Labels.SeriesLabels.HorizontalAlign        = System.Drawing.StringAlignment.Near;
            this.reportChart.Axis.X2.Labels.SeriesLabels.Orientation            = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.reportChart.Axis.X2.Labels.SeriesLabels.OrientationAngle       = 0;
            this.reportChart.Axis.X2.Labels.SeriesLabels.VerticalAlign          = System.Drawing.StringAlignment.Center;
            this.reportChart.Axis.X2.Labels.VerticalAlign                       = System.Drawing.StringAlignment.Center;
            this.reportChart.Axis.X2.MajorGridLines.AlphaLevel                  = ((byte)(255));
            this.reportChart.Axis.X2.MajorGridLines.Color                       = System.Drawing.Color.Gainsboro;
            this.reportChart.Axis.X2.MajorGridLines.DrawStyle                   = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reportChart.Axis.X2.MajorGridLines.Thickness                   = 1;
            this.reportChart.Axis.X2.MajorGridLines.Visible                     = true;
            this.reportChart.Axis.X2.MinorGridLines.AlphaLevel                  = ((byte)(255));
            this.reportChart.Axis.X2.MinorGridLines.Color                       = System.Drawing.Color.LightGray;
            this.reportChart.Axis.X2.MinorGridLines.DrawStyle                   = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reportChart.Axis.X2.MinorGridLines.Thickness                   = 1;
            this.reportChart.Axis.X2.MinorGridLines.Visible                     = false;
            this.reportChart.Axis.X2.ScrollScale.Height                         = 10;
            this.reportChart.Axis.X2.ScrollScale.Visible                        = false;
            this.reportChart.Axis.X2.ScrollScale.Width                          = 15;
            this.reportChart.Axis.X2.TickmarkInterval                           = 0D;
            this.reportChart.Axis.X2.Visible                                    = false;
            this.reportChart.Axis.Y.Labels.Flip                                 = false;
            this.reportChart.Axis.Y.Labels.HorizontalAlign                      = System.Drawing.StringAlignment.Far;
            this.reportChart.Axis.Y.Labels.ItemFormatString                     = "<DATA_VALUE:00.00>";
            this.reportChart.Axis.Y.Labels.Orientation                          = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.reportChart.Axis.Y.Labels.OrientationAngle                     = 0;
            this.reportChart.Axis.Y.Labels.SeriesLabels.Flip                    = false;
            this.reportChart.Axis.Y.Labels.SeriesLabels.HorizontalAlign         = System.Drawing.StringAlignment.Center;
            this.reportChart.Axis.Y.Labels.SeriesLabels.Orientation             = Infragistics.UltraChart.Shared.Styles.TextOrientation.HorizontalLeftToRight;
            this.reportChart.Axis.Y.Labels.SeriesLabels.OrientationAngle        = 0;
            this.reportChart.Axis.Y.Labels.SeriesLabels.VerticalAlign           = System.Drawing.StringAlignment.Center;
            this.reportChart.Axis.Y.Labels.VerticalAlign                        = System.Drawing.StringAlignment.Center;
            this.reportChart.Axis.Y.MajorGridLines.AlphaLevel                   = ((byte)(255));
            this.reportChart.Axis.Y.MajorGridLines.Color                        = System.Drawing.Color.Gainsboro;
            this.reportChart.Axis.Y.MajorGridLines.DrawStyle                    = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reportChart.Axis.Y.MajorGridLines.Thickness                    = 1;
            this.reportChart.Axis.Y.MajorGridLines.Visible                      = true;
            this.reportChart.Axis.Y.MinorGridLines.AlphaLevel                   = ((byte)(255));
            this.reportChart.Axis.Y.MinorGridLines.Color                        = System.Drawing.Color.LightGray;
            this.reportChart.Axis.Y.MinorGridLines.DrawStyle                    = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reportChart.Axis.Y.MinorGridLines.Thickness                    = 1;
            this.reportChart.Axis.Y.MinorGridLines.Visible                      = false;
            this.reportChart.Axis.Y.ScrollScale.Height                          = 10;
            this.reportChart.Axis.Y.ScrollScale.Visible                         = false;
            this.reportChart.Axis.Y.ScrollScale.Width                           = 15;
            this.reportChart.Axis.Y.TickmarkInterval                            = 0D;
            this.reportChart.Axis.Y.Visible                                     = true;
            this.reportChart.Axis.Y2.Labels.Flip                                = false;
            this.reportChart.Axis.Y2.Labels.HorizontalAlign                     = System.Drawing.StringAlignment.Near;
            this.reportChart.Axis.Y2.Labels.ItemFormatString                    = "<DATA_VALUE:00.00>";
            this.reportChart.Axis.Y2.Labels.Orientation                         = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.reportChart.Axis.Y2.Labels.OrientationAngle                    = 0;
            this.reportChart.Axis.Y2.Labels.SeriesLabels.Flip                   = false;
            this.reportChart.Axis.Y2.Labels.SeriesLabels.HorizontalAlign        = System.Drawing.StringAlignment.Near;
            this.reportChart.Axis.Y2.Labels.SeriesLabels.Orientation            = Infragistics.UltraChart.Shared.Styles.TextOrientation.HorizontalLeftToRight;
            this.reportChart.Axis.Y2.Labels.SeriesLabels.OrientationAngle       = 0;
            this.reportChart.Axis.Y2.Labels.SeriesLabels.VerticalAlign          = System.Drawing.StringAlignment.Center;
            this.reportChart.Axis.Y2.Labels.VerticalAlign                       = System.Drawing.StringAlignment.Center;
            this.reportChart.Axis.Y2.MajorGridLines.AlphaLevel                  = ((byte)(255));
            this.reportChart.Axis.Y2.MajorGridLines.Color                       = System.Drawing.Color.Gainsboro;
            this.reportChart.Axis.Y2.MajorGridLines.DrawStyle                   = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reportChart.Axis.Y2.MajorGridLines.Thickness                   = 1;
            this.reportChart.Axis.Y2.MajorGridLines.Visible                     = true;
            this.reportChart.Axis.Y2.MinorGridLines.AlphaLevel                  = ((byte)(255));
            this.reportChart.Axis.Y2.MinorGridLines.Color                       = System.Drawing.Color.LightGray;
            this.reportChart.Axis.Y2.MinorGridLines.DrawStyle                   = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reportChart.Axis.Y2.MinorGridLines.Thickness                   = 1;
            this.reportChart.Axis.Y2.MinorGridLines.Visible                     = false;
            this.reportChart.Axis.Y2.ScrollScale.Height                         = 10;
            this.reportChart.Axis.Y2.ScrollScale.Visible                        = false;
            this.reportChart.Axis.Y2.ScrollScale.Width                          = 15;
            this.reportChart.Axis.Y2.TickmarkInterval                           = 0D;
            this.reportChart.Axis.Y2.Visible                                    = false;
            this.reportChart.Axis.Z.Labels.Flip                                 = false;
            this.reportChart.Axis.Z.Labels.HorizontalAlign                      = System.Drawing.StringAlignment.Near;
            this.reportChart.Axis.Z.Labels.ItemFormatString                     = "";
            this.reportChart.Axis.Z.Labels.Orientation                          = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.reportChart.Axis.Z.Labels.OrientationAngle                     = 0;
            this.reportChart.Axis.Z.Labels.SeriesLabels.Flip                    = false;
            this.reportChart.Axis.Z.Labels.SeriesLabels.HorizontalAlign         = System.Drawing.StringAlignment.Near;
            this.reportChart.Axis.Z.Labels.SeriesLabels.Orientation             = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.reportChart.Axis.Z.Labels.SeriesLabels.OrientationAngle        = 0;
            this.reportChart.Axis.Z.Labels.SeriesLabels.VerticalAlign           = System.Drawing.StringAlignment.Center;
            this.reportChart.Axis.Z.Labels.VerticalAlign                        = System.Drawing.StringAlignment.Center;
            this.reportChart.Axis.Z.MajorGridLines.AlphaLevel                   = ((byte)(255));
            this.reportChart.Axis.Z.MajorGridLines.Color                        = System.Drawing.Color.Gainsboro;
            this.reportChart.Axis.Z.MajorGridLines.DrawStyle                    = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reportChart.Axis.Z.MajorGridLines.Thickness                    = 1;
            this.reportChart.Axis.Z.MajorGridLines.Visible                      = true;
            this.reportChart.Axis.Z.MinorGridLines.AlphaLevel                   = ((byte)(255));
            this.reportChart.Axis.Z.MinorGridLines.Color                        = System.Drawing.Color.LightGray;
            this.reportChart.Axis.Z.MinorGridLines.DrawStyle                    = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reportChart.Axis.Z.MinorGridLines.Thickness                    = 1;
            this.reportChart.Axis.Z.MinorGridLines.Visible                      = false;
            this.reportChart.Axis.Z.ScrollScale.Height                          = 10;
            this.reportChart.Axis.Z.ScrollScale.Visible                         = false;
            this.reportChart.Axis.Z.ScrollScale.Width                           = 15;
            this.reportChart.Axis.Z.TickmarkInterval                            = 0D;
            this.reportChart.Axis.Z.Visible                                     = false;
            this.reportChart.Axis.Z2.Labels.Flip                                = false;
            this.reportChart.Axis.Z2.Labels.HorizontalAlign                     = System.Drawing.StringAlignment.Near;
            this.reportChart.Axis.Z2.Labels.ItemFormatString                    = "";
            this.reportChart.Axis.Z2.Labels.Orientation                         = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.reportChart.Axis.Z2.Labels.OrientationAngle                    = 0;
            this.reportChart.Axis.Z2.Labels.SeriesLabels.Flip                   = false;
            this.reportChart.Axis.Z2.Labels.SeriesLabels.HorizontalAlign        = System.Drawing.StringAlignment.Near;
            this.reportChart.Axis.Z2.Labels.SeriesLabels.Orientation            = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.reportChart.Axis.Z2.Labels.SeriesLabels.OrientationAngle       = 0;
            this.reportChart.Axis.Z2.Labels.SeriesLabels.VerticalAlign          = System.Drawing.StringAlignment.Center;
            this.reportChart.Axis.Z2.Labels.VerticalAlign                       = System.Drawing.StringAlignment.Center;
            this.reportChart.Axis.Z2.MajorGridLines.AlphaLevel                  = ((byte)(255));
            this.reportChart.Axis.Z2.MajorGridLines.Color                       = System.Drawing.Color.Gainsboro;
            this.reportChart.Axis.Z2.MajorGridLines.DrawStyle                   = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reportChart.Axis.Z2.MajorGridLines.Thickness                   = 1;
            this.reportChart.Axis.Z2.MajorGridLines.Visible                     = true;
            this.reportChart.Axis.Z2.MinorGridLines.AlphaLevel                  = ((byte)(255));
            this.reportChart.Axis.Z2.MinorGridLines.Color                       = System.Drawing.Color.LightGray;
            this.reportChart.Axis.Z2.MinorGridLines.DrawStyle                   = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reportChart.Axis.Z2.MinorGridLines.Thickness                   = 1;
            this.reportChart.Axis.Z2.MinorGridLines.Visible                     = false;
            this.reportChart.Axis.Z2.ScrollScale.Height                         = 10;
            this.reportChart.Axis.Z2.ScrollScale.Visible                        = false;
            this.reportChart.Axis.Z2.ScrollScale.Width                          = 15;
            this.reportChart.Axis.Z2.TickmarkInterval                           = 0D;
            this.reportChart.Axis.Z2.Visible                                    = false;
            this.reportChart.Data.EmptyStyle.LineStyle.DrawStyle                = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.reportChart.Data.EmptyStyle.LineStyle.EndStyle                 = Infragistics.UltraChart.Shared.Styles.LineCapStyle.NoAnchor;
            this.reportChart.Data.EmptyStyle.LineStyle.MidPointAnchors          = false;
            this.reportChart.Data.EmptyStyle.LineStyle.StartStyle               = Infragistics.UltraChart.Shared.Styles.LineCapStyle.NoAnchor;
            this.reportChart.Enabled                                            = false;
            this.reportChart.Size                                               = new System.Drawing.Size(50, 50);
            this.reportChart.Visible                                            = false;
            // 
            // dataGrid
            // 
            this.dataGrid.DisplayLayout.AutoFitStyle                                                         = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            appearance.BackColor                                                                             = System.Drawing.Color.LightGoldenrodYellow;
            appearance.BackColor2                                                                            = System.Drawing.Color.Yellow;
            appearance.ForeColor                                                                             = System.Drawing.Color.Black;
            this.dataGrid.DisplayLayout.Override.ActiveRowAppearance                                         = appearance;
            this.dataGrid.DisplayLayout.Override.AllowAddNew                                                 = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.dataGrid.DisplayLayout.Override.AllowDelete                                                 = Infragistics.Win.DefaultableBoolean.False;
            this.dataGrid.DisplayLayout.Override.AllowRowFiltering                                           = Infragistics.Win.DefaultableBoolean.True;
            this.dataGrid.DisplayLayout.Override.AllowUpdate                                                 = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor                                                                            = System.Drawing.Color.Transparent;
            this.dataGrid.DisplayLayout.Override.CardAreaAppearance                                          = appearance2;
            this.dataGrid.DisplayLayout.Override.CellClickAction                                             = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.dataGrid.DisplayLayout.Override.ColumnAutoSizeMode                                          = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            appearance3.BackColor                                                                            = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
            appearance3.BackColor2                                                                           = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(59)))), ((int)(((byte)(150)))));
            appearance3.BackGradientStyle                                                                    = Infragistics.Win.GradientStyle.Vertical;
            appearance3.FontData.BoldAsString                                                                = "True";
            appearance3.FontData.Name                                                                        = "Arial";
            appearance3.FontData.SizeInPoints                                                                = 10F;
            appearance3.ForeColor                                                                            = System.Drawing.Color.White;
            appearance3.ThemedElementAlpha                                                                   = Infragistics.Win.Alpha.UseAlphaLevel;
            this.dataGrid.DisplayLayout.Override.HeaderAppearance                                            = appearance3;
            this.dataGrid.DisplayLayout.Override.HeaderClickAction                                           = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance4.BackColor                                                                            = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
            appearance4.BackColor2                                                                           = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(59)))), ((int)(((byte)(150)))));
            appearance4.BackGradientStyle                                                                    = Infragistics.Win.GradientStyle.Vertical;
            this.dataGrid.DisplayLayout.Override.RowSelectorAppearance                                       = appearance4;
            this.dataGrid.DisplayLayout.Override.RowSelectors                                                = Infragistics.Win.DefaultableBoolean.False;
            appearance5.BackColor                                                                            = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(148)))));
            appearance5.BackColor2                                                                           = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(149)))), ((int)(((byte)(21)))));
            appearance5.BackGradientStyle                                                                    = Infragistics.Win.GradientStyle.Vertical;
            this.dataGrid.DisplayLayout.Override.SelectedRowAppearance                                       = appearance5;
            this.dataGrid.DisplayLayout.Override.SelectTypeCell                                              = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dataGrid.DisplayLayout.Override.SelectTypeCol                                               = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dataGrid.DisplayLayout.Override.SelectTypeRow                                               = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.dataGrid.DisplayLayout.ScrollBounds                                                         = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dataGrid.DisplayLayout.ScrollStyle                                                          = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dataGrid.DisplayLayout.TabNavigation                                                        = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.dataGrid.DisplayLayout.ViewStyle                                                            = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dataGrid.Location                                                                           = new System.Drawing.Point(8, 110);
            this.dataGrid.Size                                                                               = new System.Drawing.Size(878, 419);
            this.dataGrid.TabIndex                                                                           = 10;
            this.dataGrid.DoubleClick                                                                        += new System.EventHandler(this.dataGrid_DoubleClick);
            // 
            // ultraPrintPreviewDialog
            // 
            this.ultraPrintPreviewDialog.PreviewSettings.PageNumberDisplayStyle = Infragistics.Win.Printing.PageNumberDisplayStyle.PageOfPages;
            // 
            // ultraPrintDocument
            // 
            this.ultraPrintDocument.Footer.TextCenter                           = "";
            this.ultraPrintDocument.Footer.TextLeft                             = "";
            this.ultraPrintDocument.Footer.TextRight                            = "";
            // 
            // summaryLabel
            // 
            this.summaryLabel.Location                                          = new System.Drawing.Point(8, 8);
            this.summaryLabel.Size                                              = new System.Drawing.Size(878, 16);
            this.summaryLabel.TabIndex                                          = 0;
            this.summaryLabel.Text                                              = "Criteria";
            // 
            // detailsLabel
            // 
            this.detailsLabel.Location                                          = new System.Drawing.Point(8, 90);
            this.detailsLabel.Size                                              = new System.Drawing.Size(878, 16);
            this.detailsLabel.TabIndex                                          = 9;
            // 
            // closeButton
            // 
            this.closeButton.Location                                           = new System.Drawing.Point(811, 537);
            this.closeButton.TabIndex                                           = 14;
            // 
            // printButton
            // 
            this.printButton.Location                                           = new System.Drawing.Point(8, 537);
            this.printButton.TabIndex                                           = 11;
            // 
            // exportButton
            // 
            this.exportButton.Location                                          = new System.Drawing.Point(89, 537);
            this.exportButton.TabIndex                                          = 12;
            // 
            // location
            // 
            this.location.DropDownStyle                                         = Infragistics.Win.DropDownStyle.DropDownList;
            this.location.Location                                              = new System.Drawing.Point(81, 60);
            this.location.Name                                                  = "location";
            this.location.Size                                                  = new System.Drawing.Size(206, 21);
            this.location.TabIndex                                              = 4;
            this.location.ValueChanged                                          += new System.EventHandler(this.data_ValueChanged);
            // 
            // locationLabel
            // 
            this.locationLabel.Location                                         = new System.Drawing.Point(7, 62);
            this.locationLabel.Name                                             = "locationLabel";
            this.locationLabel.Size                                             = new System.Drawing.Size(68, 16);
            this.locationLabel.TabIndex                                         = 3;
            this.locationLabel.Text                                             = "Location:";
            // 
            // department
            // 
            this.department.DropDownStyle                                       = Infragistics.Win.DropDownStyle.DropDownList;
            this.department.Location                                            = new System.Drawing.Point(81, 34);
            this.department.Name                                                = "department";
            this.department.Size                                                = new System.Drawing.Size(206, 21);
            this.department.TabIndex                                            = 2;
            this.department.ValueChanged                                        += new System.EventHandler(this.data_ValueChanged);
            // 
            // deptLabel
            // 
            this.deptLabel.Location                                             = new System.Drawing.Point(7, 36);
            this.deptLabel.Name                                                 = "deptLabel";
            this.deptLabel.Size                                                 = new System.Drawing.Size(68, 16);
            this.deptLabel.TabIndex                                             = 1;
            this.deptLabel.Text                                                 = "Department:";
            // 
            // holidayYears
            // 
            this.holidayYears.DropDownStyle                                     = Infragistics.Win.DropDownStyle.DropDownList;
            this.holidayYears.Location                                          = new System.Drawing.Point(736, 60);
            this.holidayYears.Name                                              = "holidayYears";
            this.holidayYears.Size                                              = new System.Drawing.Size(150, 21);
            this.holidayYears.TabIndex                                          = 8;
            this.holidayYears.ValueChanged                                      += new System.EventHandler(this.data_ValueChanged);
            // 
            // holidayYearLabel
            // 
            this.holidayYearLabel.Location                                      = new System.Drawing.Point(588, 62);
            this.holidayYearLabel.Name                                          = "holidayYearLabel";
            this.holidayYearLabel.Size                                          = new System.Drawing.Size(78, 16);
            this.holidayYearLabel.TabIndex                                      = 7;
            this.holidayYearLabel.Text                                          = "Holiday Year:";
            // 
            // position
            // 
            this.position.DropDownStyle                                         = Infragistics.Win.DropDownStyle.DropDownList;
            this.position.Location                                              = new System.Drawing.Point(680, 34);
            this.position.Name                                                  = "position";
            this.position.Size                                                  = new System.Drawing.Size(206, 21);
            this.position.TabIndex                                              = 6;
            this.position.ValueChanged                                          += new System.EventHandler(this.data_ValueChanged);
            // 
            // positionLabel
            // 
            this.positionLabel.BackColor                                        = System.Drawing.Color.Transparent;
            this.positionLabel.Location                                         = new System.Drawing.Point(588, 36);
            this.positionLabel.Name                                             = "positionLabel";
            this.positionLabel.Size                                             = new System.Drawing.Size(68, 16);
            this.positionLabel.TabIndex                                         = 5;
            this.positionLabel.Text                                             = "Position:";
            // 
			// viewButton
			// 
			this.viewButton.Location											= new System.Drawing.Point(410, 537);
			this.viewButton.Name												= "viewButton";
			this.viewButton.Size												= new System.Drawing.Size(75, 23);
			this.viewButton.TabIndex											= 13;
			this.viewButton.Text												= "View";
			this.viewButton.Click												+= new System.EventHandler(this.viewButton_Click);

            // 
            // ReportsEmployeeAttendanceSummaryForm
            // 
            this.AutoScaleDimensions            = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode                  = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize                     = new System.Drawing.Size(894, 568);
            this.Controls.Add(viewButton);

            this.Controls.Add(this.position);
            this.Controls.Add(this.positionLabel);
            this.Controls.Add(this.holidayYears);
            this.Controls.Add(this.holidayYearLabel);
            this.Controls.Add(this.location);
            this.Controls.Add(this.locationLabel);
            this.Controls.Add(this.department);
            this.Controls.Add(this.deptLabel);
            this.Name                           = "ReportsEmployeeAttendanceSummaryForm";
            this.Text                           = "Absence & Holiday Summary";
            this.Load                           += new System.EventHandler(this.ReportsEmployeeAttendanceSummaryForm_Load);
            this.Controls.SetChildIndex(this.exportButton, 0);
            this.Controls.SetChildIndex(this.reportChart, 0);
            this.Controls.SetChildIndex(this.closeButton, 0);
            this.Controls.SetChildIndex(this.summaryLabel, 0);
            this.Controls.SetChildIndex(this.dataGrid, 0);
            this.Controls.SetChildIndex(this.printButton, 0);
            this.Controls.SetChildIndex(this.detailsLabel, 0);
            this.Controls.SetChildIndex(this.deptLabel, 0);
            this.Controls.SetChildIndex(this.department, 0);
            this.Controls.SetChildIndex(this.locationLabel, 0);
            this.Controls.SetChildIndex(this.location, 0);
            this.Controls.SetChildIndex(this.holidayYearLabel, 0);
            this.Controls.SetChildIndex(this.holidayYears, 0);
            this.Controls.SetChildIndex(this.positionLabel, 0);
            this.Controls.SetChildIndex(this.position, 0);
            this.Controls.SetChildIndex(this.viewButton, 0);

            ((System.ComponentModel.ISupportInitialize)(this.chartDataTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.location)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.department)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.holidayYears)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.position)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

#pragma warning restore 1591
