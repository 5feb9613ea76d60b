/*
 * Builds an equal-opportunities breakdown of employees by one chosen category and shows it as a
 * pie chart and as a grid of counts and percentages. On load, the grid columns and the chart table
 * are set up. Selecting a category in the combo then rebuilds one zero-count row per category
 * value through setChartType, and counts employees into those rows through showData. Each category
 * row carries a numeric id, held in the grid row's Tag and in the chart table's third column;
 * showData derives the same kind of id from each employee and increments the matching row in both.
 * Toggling the leavers checkbox re-runs only the counting, so the category rows are kept.
 */
namespace Calrinix.Forms.Reports
{
	using System;
	using System.Data;
	using System.Diagnostics;
	using System.Drawing;
	using System.Collections;
	using System.Windows.Forms;
	using Infragistics.Win;
	using Infragistics.Win.Misc;
	using Infragistics.Win.UltraWinGrid;
	using Infragistics.Win.UltraWinEditors;
	using Infragistics.Win.UltraWinChart;
	using Infragistics.UltraChart.Resources.Appearance;
	using Infragistics.UltraChart.Shared.Events;
	using Infragistics.UltraChart.Shared.Styles;
	using System.ComponentModel;
	using Calrinix.Data;
	using Calrinix.Data.Enums;
	using Calrinix.Ado;

	public class ReportsEqualOpportunitiesForm : ReportsForm
	{
		#region Private Variables

		/// <summary>
		/// Supplies the employee list that showData counts; it receives its data access in
		/// setConnectionManager.
		/// </summary>
		private EmployeeManagerData manager = new EmployeeManagerData();
		/// <summary>
		/// Supplies the stored ethnic origin, nationality and religion lists for getOptionList; it
		/// receives its data access in setConnectionManager.
		/// </summary>
		private OptionManagerData optionManager = new OptionManagerData();
		private ArrayList optionList = new ArrayList();
		/// <summary>
		/// The current category, compared against the enum in getOptionList and showData. Load also
		/// uses it directly as the combo's SelectedIndex, so the enum values must match the combo
		/// item order (Age 0 through Religion 5).
		/// </summary>
		private short oppType = (short) Equal_Opp_Selection_Options.Religion;

		#endregion // Private Variables

		#region Controls

		private UltraCheckEditor includeLeavers;
		private UltraLabel oppLabel;
		private UltraComboEditor oppSelection;

		#endregion // Controls

		#region Component Designer generated code

		/// <summary> 
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion // Component Designer generated code

		#region Constructor

		public ReportsEqualOpportunitiesForm()
		{
			#region Windows Form Designer generated constructor

			//
			// Requis pour la prise en charge du concepteur Windows Forms
			//
			InitializeComponent();

			#endregion // Windows Form Designer generated constructor

			calrinixPrinting.initialisePrintDocument(this.ultraPrintDocument, this.Text);
		}

		#endregion // Constructor

		#region Methods

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.UltraChart.Resources.Appearance.PieChartAppearance pieChartAppearance1 = new Infragistics.UltraChart.Resources.Appearance.PieChartAppearance();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
			this.includeLeavers = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.oppLabel = new Infragistics.Win.Misc.UltraLabel();
			this.oppSelection = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			((System.ComponentModel.ISupportInitialize)(this.chartDataTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.reportChart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.oppSelection)).BeginInit();
			this.SuspendLayout();
			// 
			// reportChart
			// 
			this.reportChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.PieChart;
			this.reportChart.Axis.X.Labels.Flip = false;
			this.reportChart.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.reportChart.Axis.X.Labels.ItemFormatString = "<ITEM_LABEL>";
			this.reportChart.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.reportChart.Axis.X.Labels.OrientationAngle = 0;
			this.reportChart.Axis.X.Labels.SeriesLabels.Flip = false;
			this.reportChart.Axis.X.Labels.SeriesLabels.FormatString = "";
			this.reportChart.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.reportChart.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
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
			this.reportChart.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.reportChart.Axis.X2.Labels.ItemFormatString = "";
			this.reportChart.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.reportChart.Axis.X2.Labels.OrientationAngle = 0;
			this.reportChart.Axis.X2.Labels.SeriesLabels.Flip = false;
			this.reportChart.Axis.X2.Labels.SeriesLabels.FormatString = "";
			this.reportChart.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.reportChart.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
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
			this.reportChart.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.reportChart.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:00.00>";
			this.reportChart.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.reportChart.Axis.Y.Labels.OrientationAngle = 0;
			this.reportChart.Axis.Y.Labels.SeriesLabels.Flip = false;
			this.reportChart.Axis.Y.Labels.SeriesLabels.FormatString = "";
			this.reportChart.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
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
			this.reportChart.Axis.Y2.Labels.ItemFormatString = "";
			this.reportChart.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.reportChart.Axis.Y2.Labels.OrientationAngle = 0;
			this.reportChart.Axis.Y2.Labels.SeriesLabels.Flip = false;
			this.reportChart.Axis.Y2.Labels.SeriesLabels.FormatString = "";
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
			this.reportChart.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.reportChart.Axis.Z.Labels.OrientationAngle = 0;
			this.reportChart.Axis.Z.Labels.SeriesLabels.Flip = false;
			this.reportChart.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.reportChart.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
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
			this.reportChart.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.reportChart.Axis.Z2.Labels.OrientationAngle = 0;
			this.reportChart.Axis.Z2.Labels.SeriesLabels.Flip = false;
			this.reportChart.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.reportChart.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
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
			this.reportChart.Data.EmptyStyle.LineStyle.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.reportChart.Data.EmptyStyle.LineStyle.EndStyle = Infragistics.UltraChart.Shared.Styles.LineCapStyle.Butt;
			this.reportChart.Data.EmptyStyle.LineStyle.MidPointAnchors = false;
			this.reportChart.Data.EmptyStyle.LineStyle.StartStyle = Infragistics.UltraChart.Shared.Styles.LineCapStyle.Butt;
			this.reportChart.ForeColor = System.Drawing.SystemColors.ControlText;
			this.reportChart.Legend.Visible = true;
			this.reportChart.Location = new System.Drawing.Point(8, 54);
			pieChartAppearance1.ColumnIndex = 0;
			pieChartAppearance1.RadiusFactor = 80;
			this.reportChart.PieChart = pieChartAppearance1;
			this.reportChart.Size = new System.Drawing.Size(617, 255);
			this.reportChart.TabIndex = 7;
			this.reportChart.TitleBottom.Visible = false;
			this.reportChart.TitleTop.Text = "Equal Opportunities <TODAY_DATE:dd/MM/yyyy>";
			this.reportChart.Tooltips.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.reportChart.Tooltips.FormatString = "<SERIES_LABEL>: <DATA_VALUE:0> Employees";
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
			this.dataGrid.Location = new System.Drawing.Point(8, 337);
			this.dataGrid.Size = new System.Drawing.Size(617, 190);
			this.dataGrid.TabIndex = 5;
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
			this.summaryLabel.Location = new System.Drawing.Point(8, 34);
			this.summaryLabel.Size = new System.Drawing.Size(617, 16);
			this.summaryLabel.TabIndex = 3;
			// 
			// detailsLabel
			// 
			this.detailsLabel.TabIndex = 4;
			// 
			// closeButton
			// 
			this.closeButton.Location = new System.Drawing.Point(550, 535);
			this.closeButton.TabIndex = 8;
			// 
			// printButton
			// 
			this.printButton.Location = new System.Drawing.Point(8, 535);
			this.printButton.TabIndex = 6;
			// 
			// exportButton
			// 
			this.exportButton.Location = new System.Drawing.Point(89, 535);
			this.exportButton.TabIndex = 7;
			// 
			// includeLeavers
			// 
			this.includeLeavers.Location = new System.Drawing.Point(8, 8);
			this.includeLeavers.Name = "includeLeavers";
			this.includeLeavers.Size = new System.Drawing.Size(186, 20);
			this.includeLeavers.TabIndex = 0;
			this.includeLeavers.Text = "Include employees who have left";
			this.includeLeavers.CheckedChanged += new System.EventHandler(this.includeLeavers_CheckedChanged);
			// 
			// oppLabel
			// 
			this.oppLabel.Location = new System.Drawing.Point(380, 10);
			this.oppLabel.Name = "oppLabel";
			this.oppLabel.Size = new System.Drawing.Size(98, 16);
			this.oppLabel.TabIndex = 1;
			this.oppLabel.Text = "Equal Opportunity:";
			// 
			// oppSelection
			// 
			this.oppSelection.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			valueListItem1.DataValue = ((short)(0));
			valueListItem1.DisplayText = "Age";
			valueListItem2.DataValue = ((short)(1));
			valueListItem2.DisplayText = "Disabled";
			valueListItem3.DataValue = ((short)(2));
			valueListItem3.DisplayText = "Ethnic Origin";
			valueListItem4.DataValue = ((short)(3));
			valueListItem4.DisplayText = "Gender";
			valueListItem5.DataValue = ((short)(4));
			valueListItem5.DisplayText = "Nationality";
			valueListItem6.DataValue = ((short)(5));
			valueListItem6.DisplayText = "Religion";
			this.oppSelection.Items.Add(valueListItem1);
			this.oppSelection.Items.Add(valueListItem2);
			this.oppSelection.Items.Add(valueListItem3);
			this.oppSelection.Items.Add(valueListItem4);
			this.oppSelection.Items.Add(valueListItem5);
			this.oppSelection.Items.Add(valueListItem6);
			this.oppSelection.Location = new System.Drawing.Point(481, 8);
			this.oppSelection.Name = "oppSelection";
			this.oppSelection.Size = new System.Drawing.Size(144, 21);
			this.oppSelection.TabIndex = 2;
			this.oppSelection.ValueChanged += new System.EventHandler(this.oppSelection_ValueChanged);
			// 
			// ReportsEqualOpportunitiesForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(634, 566);
			this.Controls.Add(this.includeLeavers);
			this.Controls.Add(this.oppSelection);
			this.Controls.Add(this.oppLabel);
			this.Name = "ReportsEqualOpportunitiesForm";
			this.Text = "Equal Opportunities Report";
			this.Load += new System.EventHandler(this.ReportsEqualOpportunitiesForm_Load);
			this.Controls.SetChildIndex(this.oppLabel, 0);
			this.Controls.SetChildIndex(this.oppSelection, 0);
			this.Controls.SetChildIndex(this.exportButton, 0);
			this.Controls.SetChildIndex(this.includeLeavers, 0);
			this.Controls.SetChildIndex(this.printButton, 0);
			this.Controls.SetChildIndex(this.closeButton, 0);
			this.Controls.SetChildIndex(this.reportChart, 0);
			this.Controls.SetChildIndex(this.dataGrid, 0);
			this.Controls.SetChildIndex(this.summaryLabel, 0);
			this.Controls.SetChildIndex(this.detailsLabel, 0);
			((System.ComponentModel.ISupportInitialize)(this.chartDataTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reportChart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.oppSelection)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		public override void setConnectionManager(AdoConnectionManager ado)
		{
			manager.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());
			optionManager.setOptionManagerAdo(ado.getOptionManagerAdo());
			setCompanyName(ado.getCompanyManagerAdo());
		}

		private void ReportsEqualOpportunitiesForm_Load(object sender, System.EventArgs e)
		{
			// set the column headings and widths.
			initialiseGrid();

			initialiseChart();

			// Changing the index raises oppSelection_ValueChanged, which builds and fills the
			// report for the default category.
			oppSelection.SelectedIndex = this.oppType;

		}
		
		private void initialiseGrid()
		{
			// Print column types follow the three grid columns in the same order: name, count,
			// percent.
			calrinixPrinting.columnType = new Type[3];
			calrinixPrinting.columnType[0] = typeof(System.String);
			calrinixPrinting.columnType[1] = typeof(System.Int32);
			calrinixPrinting.columnType[2] = typeof(System.Double);

			dataGrid.addColumn("Type","System.String");
			dataGrid.addColumn("Employees", "System.Int32");
			dataGrid.addColumn("Percent", "System.Double");
			dataGrid.DataBind();

			UltraGridColumn col;

			col = dataGrid.DisplayLayout.Bands[0].Columns["Employees"];
			col.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
			// A total of 0 formats as an empty string under "#####", so the footer shows blank
			// rather than 0.
			SummarySettings summaryEmployees = dataGrid.DisplayLayout.Bands[0].Summaries.Add("sumEmployees", Infragistics.Win.UltraWinGrid.SummaryType.Sum, col);
			summaryEmployees.DisplayFormat = "{0:#####}";
			summaryEmployees.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;


			col = dataGrid.DisplayLayout.Bands[0].Columns["Percent"];
			col.Format = "0.00";
			col.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
			SummarySettings summaryPercent = dataGrid.DisplayLayout.Bands[0].Summaries.Add("sumPercent", Infragistics.Win.UltraWinGrid.SummaryType.Sum, col);
			// Each percentage is rounded before summing, so the total can miss 100 slightly; for
			// example, three rows of 33.33 sum to 99.99.
			summaryPercent.DisplayFormat  = "{0:#####.00}";
			summaryPercent.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;

			dataGrid.DisplayLayout.Bands[0].SummaryFooterCaption = "Totals";

			dataGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);
		}

		private void initialiseChart()
		{
			this.Cursor = Cursors.WaitCursor;

			chartDataTable.Columns.Add("Type",typeof(System.String));
			chartDataTable.Columns.Add("Employees",typeof(System.Int32));
			// showData matches on this id column (index 2); setChartType fills it with each
			// option's id.
			chartDataTable.Columns.Add("id",typeof(System.Int64));

			reportChart.DataSource = chartDataTable;

			reportChart.PieChart.OthersCategoryPercent = 0.01;

		}

		/// <summary>
		/// Empties the chart table and the grid, then adds one row to each per category option,
		/// with a count of 0 and a percent of 0.0. If getOptionList returns null, both stay empty
		/// and showData has no rows to increment.
		/// </summary>
		private void setChartType()
		{
			chartDataTable.Rows.Clear();
			dataGrid.removeAllRows();

			optionList = getOptionList();

			if (optionList != null)
			{
				object[] data = new object[3];
				object[] row = new object[3];
				DataRow dr = null;

				foreach (OptionData od in optionList)
				{
					data[0] = od.getName();
					data[1] = 0;
					data[2] = od.getID();

					dr = chartDataTable.NewRow();
					dr.ItemArray = data;
					chartDataTable.Rows.Add(dr);

					row[0] = od.getName();
					row[1] = 0;
					row[2] = 0.0;

					dataGrid.addRow(row);

					// The Tag carries the option id that showData parses and compares with each
					// employee's value.
					dataGrid.Rows[(dataGrid.getRowCount()-1)].Tag = od.getID();
				}
			}

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Returns the category rows for the current oppType. Age, Disabled and Gender are built
		/// here, with ids chosen to match the values showData computes. The other three categories
		/// come from the option manager. Returns null when oppType matches none of the six cases.
		/// </summary>
		private ArrayList getOptionList()
		{
			ArrayList ol = null;
			if (optionManager != null)
			{
				if (this.oppType == (short) Equal_Opp_Selection_Options.Age)
				{
					// Ids are decade starts. Id 10 also covers everyone under 20, and id 60 covers
					// everyone 60 and over, matching the clamp in showData.
					ol = new ArrayList(6);
					OptionData op = new OptionData();
					op.setID(10);
					op.setName("19 or less");
					ol.Add(op);

					OptionData op1 = new OptionData();
					op1.setID(20);
					op1.setName("20 - 29");
					ol.Add(op1);

					OptionData op2 = new OptionData();
					op2.setID(30);
					op2.setName("30 - 39");
					ol.Add(op2);

					OptionData op3 = new OptionData();
					op3.setID(40);
					op3.setName("40 - 49");
					ol.Add(op3);

					OptionData op4 = new OptionData();
					op4.setID(50);
					op4.setName("50 - 59");
					ol.Add(op4);

					OptionData op5 = new OptionData();
					op5.setID(60);
					op5.setName("60+");
					ol.Add(op5);

				}
				else if (this.oppType == (short) Equal_Opp_Selection_Options.Disabled)
				{
					// Id 1 matches getDisabled() true and id 0 matches false, as showData maps
					// them.
					ol = new ArrayList(2);
					OptionData op = new OptionData();
					op.setID(0);
					op.setName("Not Disabled");
					ol.Add(op);

					OptionData op1 = new OptionData();
					op1.setID(1);
					op1.setName("Disabled");
					ol.Add(op1);

				}
				else if (this.oppType == (short) Equal_Opp_Selection_Options.Ethnic_Origin)
				{
					ol = optionManager.getOptionList(DataOptionType.ethnicOrigin, true);
				}
				else if (this.oppType == (short) Equal_Opp_Selection_Options.Gender)
				{
					// Id 1 matches getGender() true (Male) and id 0 matches false (Female), as
					// showData maps them.
					ol = new ArrayList(2);
					OptionData op = new OptionData();
					op.setID(0);
					op.setName("Female");
					ol.Add(op);

					OptionData op1 = new OptionData();
					op1.setID(1);
					op1.setName("Male");
					ol.Add(op1);
				}
				else if (this.oppType == (short) Equal_Opp_Selection_Options.Nationality)
				{
					ol = optionManager.getOptionList(DataOptionType.nationality, true);
				}
				else if (this.oppType == (short) Equal_Opp_Selection_Options.Religion)
				{
					ol = optionManager.getOptionList(DataOptionType.religion, true);
				}
			}

			return ol;
		}

		/// <summary>
		/// Event listener for the include leavers Checked Changed Event
		/// </summary>
		private void includeLeavers_CheckedChanged(object sender, System.EventArgs e)
		{
			showData();
		}

		/// <summary>
		/// Zeroes every count in both the grid and the chart table. It then loads employees,
		/// including leavers only when the checkbox is ticked and limited by the user's security
		/// level and department list. For each non-null employee it adds one to the first grid row
		/// and the first chart row whose id equals the employee's computed value. Last, it derives
		/// each row's percentage of all counted employees.
		/// </summary>
		private void showData()
		{
			this.Cursor = Cursors.WaitCursor;

			for (int i=0; i<dataGrid.getRowCount(); i++)
			{
				dataGrid.setCellValue(i, 1, 0);
				dataGrid.setCellValue(i, 2, 0.0);
			}

			object[] data;
			foreach (DataRow dr in chartDataTable.Rows)
			{
				data = dr.ItemArray;
				data[1] = 0;
				dr.ItemArray = data;
			}

			//check that the necessary controls have been instatiated.
			if ((manager != null) && (appData != null))
			{
				//get a list of employee codes and names from the database.
				ArrayList employeeList = manager.getEmployeeSearchList("", "", "", includeLeavers.Checked, 0, 0, 0, appData.getSecurityLevel(), appData.getDepartmentLocationList());
				
				//if the result set is not empty.
				if (employeeList != null)
				{
					long compareValue;
					int rowCount = dataGrid.getRowCount();
					int total = 0;
					foreach (EmployeeData ed in employeeList)
					{
						if (ed != null)
						{
							// Every non-null employee counts toward the total, even one whose
							// value matches no row, so the row percentages can then sum to less
							// than 100.
							total++;
							// Stays 0 for an employee with no birth date, or one whose age text
							// fails to parse; 0 matches no age row, so such employees add to the
							// total only.
							compareValue = 0;

							if (this.oppType == (short) Equal_Opp_Selection_Options.Age)
							{
								if (ed.getDateOfBirth() != DateTime.MinValue)
								{
									try
									{
										// Assuming that the date difference is in three parts; years, months and days
										// e.g. 19 years 11 months 29 days
										string los = getDateDifference(ed.getDateOfBirth(), DateTime.Today);
										int years = int.Parse(los.Substring(0, los.IndexOf(" ")));
										// The age is floored to its decade, then clamped into
										// 10..60. For example, 19 gives 10, 34 gives 30, 72 gives
										// 70 and then 60, and 5 gives 0 and then 10.
										compareValue = Math.Max(Math.Min(((years/10) * 10), 60), 10);
									}
									catch (Exception ex)
									{
										System.Diagnostics.Trace.WriteLine(ex.Message);
									}
								}
							}
							else if (this.oppType == (short) Equal_Opp_Selection_Options.Disabled)
							{
								compareValue = (ed.getDisabled())? 1 : 0;
							}
							else if (this.oppType == (short) Equal_Opp_Selection_Options.Ethnic_Origin)
							{
								compareValue = ed.getEthnicOriginID();
							}
							else if (this.oppType == (short) Equal_Opp_Selection_Options.Gender)
							{
								compareValue = (ed.getGender())? 1 : 0;
							}
							else if (this.oppType == (short) Equal_Opp_Selection_Options.Nationality)
							{
								compareValue = ed.getNationalityID();
							}
							else if (this.oppType == (short) Equal_Opp_Selection_Options.Religion)
							{
								compareValue = ed.getReligionID();
							}

							for (int i=0; i<rowCount; i++)
							{
								UltraGridRow ugr = dataGrid.getRow(i);
								// Rows with no Tag are skipped. The break means that when two rows
								// share an id, only the first is incremented.
								if (ugr != null && ugr.Tag != null && long.Parse(ugr.Tag.ToString()) == compareValue)
								{
									int newCount = int.Parse(dataGrid.getCellText(i, 1)) + 1;
									dataGrid.setCellValue(i, 1, newCount);
									break;
								}
							}

							for (int j=0; j<chartDataTable.Rows.Count; j++)
							{
								DataRow dr = chartDataTable.Rows[j];
								// Matches on the id column (index 2); the count lives in column 1.
								if (long.Parse(dr.ItemArray[2].ToString()) == compareValue)
								{
									int newCount = int.Parse(dr.ItemArray[1].ToString()) + 1;
									data = dr.ItemArray;
									data[1] = newCount;
									dr.ItemArray = data;
									break;
								}
							}
						}
					}

					//at this point we have got all the data required.
					//now calculate the percentages

					foreach (UltraGridRow ugr in dataGrid.Rows)
					{
						// For example, 3 of 12 employees gives 25.0; a total of 0 gives 0.0 and so
						// avoids dividing by zero.
						double percentage = (total > 0) ? (double.Parse(dataGrid.getCellText(ugr.Index, 1)) / total)*100 : 0.0;
						if (percentage > 100.0)
						{
							percentage = 100.0;
						}
						dataGrid.setCellValue(ugr.Index, 2, Math.Round(percentage, 2));
					}

					//select the first row and load the appropriate details into the detail fields.
					dataGrid.setSelectedRowIndex(0);

					reportChart.PieChart.ColumnIndex = -1;
					reportChart.DataBind();

				}
			}
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Prints two lines: the chosen category and the leavers setting. Each line moves
		/// marginBounds.Y down by its printed height, and the method returns the summed height; for
		/// example, two 22-pixel lines return 44.
		/// </summary>
		protected override int printCriteria(Rectangle marginBounds, Graphics g)
		{
			int pageY = 0;

			//print the summary label
			string printString = oppLabel.Text + " " + oppSelection.Text;
			int heading = calrinixPrinting.printLine(printString, new Font("Tahoma", 14, FontStyle.Regular), Color.Black, marginBounds, g);
			marginBounds.Y += heading;
			pageY += heading;

			//print the detail label
			printString = (includeLeavers.Checked)?"Including" : "Excluding";
			printString += " employees who have left";

			heading = calrinixPrinting.printLine(printString, new Font("Tahoma", 14, FontStyle.Regular), Color.Black, marginBounds, g);
			marginBounds.Y += heading;
			pageY += heading;

			return pageY;
		}

		/// <summary>
		/// Resets any pulled-out slice before breaking the hovered one, so at most one slice is
		/// pulled out at a time.
		/// </summary>
		private void reportChart_DataItemOver(object sender, ChartDataEventArgs e)
		{
			reportChart.PieChart.ColumnIndex = -1;
			reportChart.PieChart.BreakSliceReset();
			reportChart.PieChart.BreakSlice(e.DataRow, true);
		}

		private void oppSelection_ValueChanged(object sender, System.EventArgs e)
		{
			// Column 0's heading becomes the category name, such as "Gender".
			dataGrid.setColumnTitle(0, this.oppSelection.Text);

			// This must be set before setChartType, because getOptionList reads oppType to choose
			// the rows.
			oppType = (short)oppSelection.SelectedItem.DataValue;

			// The rows must exist first, since showData only increments existing rows and never
			// adds new ones.
			setChartType();
			showData();

		}

		#endregion // Methods

	}
}
