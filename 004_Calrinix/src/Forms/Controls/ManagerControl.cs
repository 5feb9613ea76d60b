/*
 * Shows absence and holiday figures for one department and location as three doughnut charts: one
 * for the chosen day, week or range, month or year, and one each for the two periods before it. A
 * summary panel shows the current period, and links open report dialogs. setConnectionManager must
 * run before the control loads, because the load path reads adoManager and appData. On load the
 * date controls, the chart tables and the colour palette are set up, then showAttendanceData works
 * out the three date ranges and calls showAbsent once per chart to refill and rebind that chart's
 * table. Every criteria control leads into showAttendanceData, and the detectChange flag
 * suppresses redraws while code sets several controls in a row. The charts' Tag values 0, 1 and 2
 * index the shared chartStartDate and chartEndDate arrays, which the double-click handler reads
 * back to report on the clicked chart's range.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Infragistics.Win.UltraWinSchedule;
using System.Windows.Forms;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Win;
using Appearance = Infragistics.Win.Appearance;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.UltraChart.Shared.Styles;

using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Ado;
using Calrinix.Forms.Reports;

namespace Calrinix.Forms.Controls
{
	public class ManagerControl : System.Windows.Forms.UserControl
	{
		#region Declarations

		/// <summary>
		/// setConnectionManager invokes this event directly and uses its return value as the
		/// application data, so a handler has to be attached before that call.
		/// </summary>
		public event GetApplicationDataEventHandler GetApplicationData;
		private Infragistics.Win.Misc.UltraLabel titleLabel;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox titlePicture;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox closePicture;
		private Infragistics.Win.Misc.UltraLabel closeLabel;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox report5Picture;
		private Infragistics.Win.Misc.UltraLabel report5Label;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox report4Picture;
		private Infragistics.Win.Misc.UltraLabel report4Label;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox report3Picture;
		private Infragistics.Win.Misc.UltraLabel report3Label;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox report2Picture;
		private Infragistics.Win.Misc.UltraLabel report2Label;
		private CalrinixGroupBox criteriaGroupBox;
		private CalrinixGroupBox chartGroupBox;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet dateSelection;
		private Infragistics.Win.UltraWinChart.UltraChart attendanceChart;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor monthDate;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo dayDate;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor yearDate;
		private Infragistics.Win.Misc.UltraLabel toLabel;
		private Infragistics.Win.Misc.UltraButton nextButton;
		private Infragistics.Win.Misc.UltraButton previousButton;
		private Infragistics.Win.Misc.UltraButton todayButton;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo weekEnd;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo weekStart;
		private Infragistics.Win.Misc.UltraLabel locationLabel;
		private Infragistics.Win.Misc.UltraLabel departmentLabel;
		private Calrinix.Forms.Controls.DropDownLists.DataLocationComboBox location;
		private Calrinix.Forms.Controls.DropDownLists.DataDepartmentComboBox department;
		private System.Windows.Forms.ImageList iconImageList;

		private CalrinixGroupBox summaryGroupBox;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor totalDays;
		private Infragistics.Win.Misc.UltraLabel unauthLabel;
		private Infragistics.Win.Misc.UltraLabel authLabel;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor daysUnauth;
		private Infragistics.Win.Misc.UltraLabel totalDaysLabel;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor daysAuth;
		private Infragistics.Win.Misc.UltraLabel holidayLabel;
		private Infragistics.Win.Misc.UltraLabel absenceLabel;
		private Infragistics.Win.Misc.UltraLabel workLabel;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor daysWork;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor daysAbsent;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor daysHoliday;
		private Infragistics.Win.Misc.UltraLabel employeesLabel;
		private Infragistics.Win.Misc.UltraLabel daysLabel;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor employeesAuth;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor employeesUnauth;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor employeesHoliday;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor employeesAbsent;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor employeesWork;
		private System.Windows.Forms.Panel summarySeparator;
		private Infragistics.Win.UltraWinChart.UltraChart attPrev2Chart;
		private Infragistics.Win.UltraWinChart.UltraChart attPrev1Chart;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox report6Picture;
		private Infragistics.Win.Misc.UltraLabel report6Label;

		private Calrinix.Ado.AdoConnectionManager adoManager;
		/// <summary>
		/// These managers are created once here and pointed at the database connection in
		/// setConnectionManager.
		/// </summary>
		private Calrinix.Data.EmployeeManagerData employeeManager = new Calrinix.Data.EmployeeManagerData();
		private Calrinix.Data.OptionManagerData optionManager = new Calrinix.Data.OptionManagerData();
		private Calrinix.Data.EmployeeWorkPatternManagerData patternManager = new Calrinix.Data.EmployeeWorkPatternManagerData();
		private Calrinix.Data.ApplicationData appData = null;
		/// <summary>
		/// Absence types in the same order as the chart table rows, plus one appended entry for the
		/// 'No Time Off' row; initialiseKey builds the palette from it in this order, so colours
		/// line up with slices by position.
		/// </summary>
		private System.Collections.ArrayList absenceList = null;
		/// <summary>
		/// Absence reasons; showAbsent searches it for the reason named bank holiday.
		/// </summary>
		private System.Collections.ArrayList reasonList = null;
		/// <summary>
		/// Option properties for reasons; getAuthorised looks up the Bradford factor flag here.
		/// </summary>
		private System.Collections.ArrayList reasonPropertyList = null;
		private System.Collections.ArrayList patternList = null;
		/// <summary>
		/// Set by initialiseKey to the IDs of the options named exactly "Holiday" and "Absence";
		/// each stays 0 when no such option exists.
		/// </summary>
		private long holidayTypeID = 0;
		private long absenceTypeID = 0;
		/// <summary>
		/// When false, date_ValueChanged ignores control changes. It starts false, so nothing
		/// redraws before initialiseDates finishes, and code clears it around bulk updates so that
		/// one explicit redraw follows instead of one per control.
		/// </summary>
		bool detectChange = false;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Columns are Category, Days, id and Employees, with one row per absence type plus a 'No
		/// Time Off' row whose id is 0; the two previous-period tables are copies of it.
		/// </summary>
		DataTable chartDataTable = new DataTable("Attendance Chart");
		DataTable chartPrev1DataTable = new DataTable("Attendance Chart Prev 1");
		DataTable chartPrev2DataTable = new DataTable("Attendance Chart Prev 2");
		/// <summary>
		/// Indexed by chart Tag: 0 is the current period, 1 the period before it, 2 the one before
		/// that. These initial values are overwritten by each showAttendanceData call.
		/// </summary>
		DateTime[] chartStartDate = { DateTime.Today, DateTime.Today.AddDays( -1 ), DateTime.Today.AddDays( -2 ) };
		DateTime[] chartEndDate = { DateTime.Today, DateTime.Today.AddDays( -1 ), DateTime.Today.AddDays( -2 ) };
		#endregion
		
		#region Constructor

		public ManagerControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region events

		/// <summary>
		/// Designer-built layout and event wiring. The department, location, month and day controls
		/// share date_ValueChanged, while weekStart and weekEnd have their own handlers that keep
		/// the range ordered. The dateSelection items carry data values 0 to 3 (Day, Week/Range,
		/// Month, Year), which the code compares against the DateSelection enum. Each chart gets a
		/// Tag of "0", "1" or "2" that indexes the date arrays. Its second box annotation holds the
		/// range text that showAttendanceData replaces at runtime.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Appearance appearance91 = new Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManagerControl));
			Appearance appearance92 = new Appearance();
			Appearance appearance93 = new Appearance();
			Appearance appearance94 = new Appearance();
			Appearance appearance90 = new Appearance();
			Appearance appearance95 = new Appearance();
			Appearance appearance96 = new Appearance();
			Appearance appearance99 = new Appearance();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton14 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton15 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			Appearance appearance9 = new Appearance();
			Appearance appearance10 = new Appearance();
			Appearance appearance6 = new Appearance();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton16 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			Appearance appearance7 = new Appearance();
			Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem21 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem22 = new Infragistics.Win.ValueListItem();
			Appearance appearance98 = new Appearance();
			Appearance appearance97 = new Appearance();
			Infragistics.UltraChart.Resources.Appearance.BoxAnnotation boxAnnotation7 = new Infragistics.UltraChart.Resources.Appearance.BoxAnnotation();
			Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement18 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
			Infragistics.UltraChart.Resources.Appearance.BoxAnnotation boxAnnotation8 = new Infragistics.UltraChart.Resources.Appearance.BoxAnnotation();
			Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement19 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
			Infragistics.UltraChart.Resources.Appearance.PieChartAppearance pieChartAppearance6 = new Infragistics.UltraChart.Resources.Appearance.PieChartAppearance();
			Infragistics.UltraChart.Resources.Appearance.BoxAnnotation boxAnnotation9 = new Infragistics.UltraChart.Resources.Appearance.BoxAnnotation();
			Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement20 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
			Infragistics.UltraChart.Resources.Appearance.BoxAnnotation boxAnnotation10 = new Infragistics.UltraChart.Resources.Appearance.BoxAnnotation();
			Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement21 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
			Infragistics.UltraChart.Resources.Appearance.PieChartAppearance pieChartAppearance7 = new Infragistics.UltraChart.Resources.Appearance.PieChartAppearance();
			Infragistics.UltraChart.Resources.Appearance.BoxAnnotation boxAnnotation11 = new Infragistics.UltraChart.Resources.Appearance.BoxAnnotation();
			Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement22 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
			Infragistics.UltraChart.Resources.Appearance.BoxAnnotation boxAnnotation12 = new Infragistics.UltraChart.Resources.Appearance.BoxAnnotation();
			Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement23 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
			Infragistics.UltraChart.Resources.Appearance.PieChartAppearance pieChartAppearance8 = new Infragistics.UltraChart.Resources.Appearance.PieChartAppearance();
			Appearance appearance1 = new Appearance();
			Appearance appearance2 = new Appearance();
			Appearance appearance3 = new Appearance();
			Appearance appearance4 = new Appearance();
			Appearance appearance5 = new Appearance();
			Appearance appearance8 = new Appearance();
			Appearance appearance11 = new Appearance();
			Appearance appearance12 = new Appearance();
			Appearance appearance13 = new Appearance();
			Appearance appearance14 = new Appearance();
			Appearance appearance15 = new Appearance();
			Appearance appearance16 = new Appearance();
			Appearance appearance17 = new Appearance();
			Appearance appearance20 = new Appearance();
			this.titleLabel = new Infragistics.Win.Misc.UltraLabel();
			this.titlePicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.closePicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.closeLabel = new Infragistics.Win.Misc.UltraLabel();
			this.report5Picture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.report5Label = new Infragistics.Win.Misc.UltraLabel();
			this.report4Picture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.report4Label = new Infragistics.Win.Misc.UltraLabel();
			this.report3Picture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.report3Label = new Infragistics.Win.Misc.UltraLabel();
			this.report2Picture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.report2Label = new Infragistics.Win.Misc.UltraLabel();
			this.criteriaGroupBox = new Calrinix.Forms.Controls.CalrinixGroupBox();
			this.location = new Calrinix.Forms.Controls.DropDownLists.DataLocationComboBox();
			this.department = new Calrinix.Forms.Controls.DropDownLists.DataDepartmentComboBox();
			this.locationLabel = new Infragistics.Win.Misc.UltraLabel();
			this.departmentLabel = new Infragistics.Win.Misc.UltraLabel();
			this.weekEnd = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.weekStart = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.todayButton = new Infragistics.Win.Misc.UltraButton();
			this.nextButton = new Infragistics.Win.Misc.UltraButton();
			this.previousButton = new Infragistics.Win.Misc.UltraButton();
			this.toLabel = new Infragistics.Win.Misc.UltraLabel();
			this.yearDate = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.monthDate = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.dayDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.dateSelection = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.chartGroupBox = new Calrinix.Forms.Controls.CalrinixGroupBox();
			this.attPrev2Chart = new Infragistics.Win.UltraWinChart.UltraChart();
			this.attPrev1Chart = new Infragistics.Win.UltraWinChart.UltraChart();
			this.attendanceChart = new Infragistics.Win.UltraWinChart.UltraChart();
			this.iconImageList = new System.Windows.Forms.ImageList(this.components);
			this.summaryGroupBox = new Calrinix.Forms.Controls.CalrinixGroupBox();
			this.summarySeparator = new System.Windows.Forms.Panel();
			this.employeesLabel = new Infragistics.Win.Misc.UltraLabel();
			this.daysLabel = new Infragistics.Win.Misc.UltraLabel();
			this.employeesAuth = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.employeesUnauth = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.employeesHoliday = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.employeesAbsent = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.employeesWork = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.totalDays = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.unauthLabel = new Infragistics.Win.Misc.UltraLabel();
			this.authLabel = new Infragistics.Win.Misc.UltraLabel();
			this.daysUnauth = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.totalDaysLabel = new Infragistics.Win.Misc.UltraLabel();
			this.daysAuth = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.holidayLabel = new Infragistics.Win.Misc.UltraLabel();
			this.absenceLabel = new Infragistics.Win.Misc.UltraLabel();
			this.workLabel = new Infragistics.Win.Misc.UltraLabel();
			this.daysWork = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.daysAbsent = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.daysHoliday = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.report6Picture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.report6Label = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this.criteriaGroupBox)).BeginInit();
			this.criteriaGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.location)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.department)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.weekEnd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.weekStart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.yearDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.monthDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dayDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateSelection)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chartGroupBox)).BeginInit();
			this.chartGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.attPrev2Chart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.attPrev1Chart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.attendanceChart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.summaryGroupBox)).BeginInit();
			this.summaryGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.employeesAuth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.employeesUnauth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.employeesHoliday)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.employeesAbsent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.employeesWork)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.totalDays)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.daysUnauth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.daysAuth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.daysWork)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.daysAbsent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.daysHoliday)).BeginInit();
			this.SuspendLayout();
			// 
			// titleLabel
			// 
			appearance91.ForeColor = System.Drawing.Color.RoyalBlue;
			this.titleLabel.Appearance = appearance91;
			this.titleLabel.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.titleLabel.Location = new System.Drawing.Point(64, 10);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Size = new System.Drawing.Size(656, 33);
			this.titleLabel.TabIndex = 1;
			this.titleLabel.Text = "Norrovo Absence and Holiday Management Module";
			// 
			// titlePicture
			// 
			this.titlePicture.BorderShadowColor = System.Drawing.Color.Empty;
			this.titlePicture.Image = ((object)(resources.GetObject("titlePicture.Image")));
			this.titlePicture.Location = new System.Drawing.Point(16, 4);
			this.titlePicture.Name = "titlePicture";
			this.titlePicture.Size = new System.Drawing.Size(48, 48);
			this.titlePicture.TabIndex = 0;
			// 
			// closePicture
			// 
			this.closePicture.BackColor = System.Drawing.Color.Transparent;
			this.closePicture.BorderShadowColor = System.Drawing.Color.Empty;
			this.closePicture.Cursor = System.Windows.Forms.Cursors.Hand;
			this.closePicture.Image = ((object)(resources.GetObject("closePicture.Image")));
			this.closePicture.Location = new System.Drawing.Point(866, 574);
			this.closePicture.Name = "closePicture";
			this.closePicture.Size = new System.Drawing.Size(48, 48);
			this.closePicture.TabIndex = 15;
			this.closePicture.Click += new System.EventHandler(this.close_Click);
			// 
			// closeLabel
			// 
			this.closeLabel.BackColor = System.Drawing.Color.Transparent;
			this.closeLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.closeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			appearance92.FontData.UnderlineAsString = "True";
			this.closeLabel.HotTrackAppearance = appearance92;
			this.closeLabel.HotTracking = true;
			this.closeLabel.Location = new System.Drawing.Point(922, 590);
			this.closeLabel.Name = "closeLabel";
			this.closeLabel.Size = new System.Drawing.Size(70, 16);
			this.closeLabel.TabIndex = 16;
			this.closeLabel.Text = "Close";
			this.closeLabel.Click += new System.EventHandler(this.close_Click);
			// 
			// report5Picture
			// 
			this.report5Picture.BackColor = System.Drawing.Color.Transparent;
			this.report5Picture.BorderShadowColor = System.Drawing.Color.Empty;
			this.report5Picture.Cursor = System.Windows.Forms.Cursors.Hand;
			this.report5Picture.Image = ((object)(resources.GetObject("report5Picture.Image")));
			this.report5Picture.Location = new System.Drawing.Point(866, 226);
			this.report5Picture.Name = "report5Picture";
			this.report5Picture.Size = new System.Drawing.Size(48, 48);
			this.report5Picture.TabIndex = 11;
			this.report5Picture.Click += new System.EventHandler(this.report5_Click);
			// 
			// report5Label
			// 
			this.report5Label.BackColor = System.Drawing.Color.Transparent;
			this.report5Label.Cursor = System.Windows.Forms.Cursors.Hand;
			this.report5Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			appearance93.FontData.UnderlineAsString = "True";
			this.report5Label.HotTrackAppearance = appearance93;
			this.report5Label.HotTracking = true;
			this.report5Label.Location = new System.Drawing.Point(922, 236);
			this.report5Label.Name = "report5Label";
			this.report5Label.Size = new System.Drawing.Size(70, 28);
			this.report5Label.TabIndex = 12;
			this.report5Label.Text = "Days Lost Forecast";
			this.report5Label.Click += new System.EventHandler(this.report5_Click);
			// 
			// report4Picture
			// 
			this.report4Picture.BackColor = System.Drawing.Color.Transparent;
			this.report4Picture.BorderShadowColor = System.Drawing.Color.Empty;
			this.report4Picture.Cursor = System.Windows.Forms.Cursors.Hand;
			this.report4Picture.Image = ((object)(resources.GetObject("report4Picture.Image")));
			this.report4Picture.Location = new System.Drawing.Point(866, 172);
			this.report4Picture.Name = "report4Picture";
			this.report4Picture.Size = new System.Drawing.Size(48, 48);
			this.report4Picture.TabIndex = 9;
			this.report4Picture.Click += new System.EventHandler(this.report4_Click);
			// 
			// report4Label
			// 
			this.report4Label.BackColor = System.Drawing.Color.Transparent;
			this.report4Label.Cursor = System.Windows.Forms.Cursors.Hand;
			this.report4Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			appearance94.FontData.UnderlineAsString = "True";
			this.report4Label.HotTrackAppearance = appearance94;
			this.report4Label.HotTracking = true;
			this.report4Label.Location = new System.Drawing.Point(922, 182);
			this.report4Label.Name = "report4Label";
			this.report4Label.Size = new System.Drawing.Size(70, 28);
			this.report4Label.TabIndex = 10;
			this.report4Label.Text = "Employee Holiday";
			this.report4Label.Click += new System.EventHandler(this.report4_Click);
			// 
			// report3Picture
			// 
			this.report3Picture.BackColor = System.Drawing.Color.Transparent;
			this.report3Picture.BorderShadowColor = System.Drawing.Color.Empty;
			this.report3Picture.Cursor = System.Windows.Forms.Cursors.Hand;
			this.report3Picture.Image = ((object)(resources.GetObject("report3Picture.Image")));
			this.report3Picture.Location = new System.Drawing.Point(866, 118);
			this.report3Picture.Name = "report3Picture";
			this.report3Picture.Size = new System.Drawing.Size(48, 48);
			this.report3Picture.TabIndex = 7;
			this.report3Picture.Click += new System.EventHandler(this.report3_Click);
			// 
			// report3Label
			// 
			this.report3Label.BackColor = System.Drawing.Color.Transparent;
			this.report3Label.Cursor = System.Windows.Forms.Cursors.Hand;
			this.report3Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			appearance95.FontData.UnderlineAsString = "True";
			this.report3Label.HotTrackAppearance = appearance95;
			this.report3Label.HotTracking = true;
			this.report3Label.Location = new System.Drawing.Point(922, 128);
			this.report3Label.Name = "report3Label";
			this.report3Label.Size = new System.Drawing.Size(70, 28);
			this.report3Label.TabIndex = 8;
			this.report3Label.Text = "Bradford Factor";
			this.report3Label.Click += new System.EventHandler(this.report3_Click);
			// 
			// report2Picture
			// 
			this.report2Picture.BackColor = System.Drawing.Color.Transparent;
			this.report2Picture.BorderShadowColor = System.Drawing.Color.Empty;
			this.report2Picture.Cursor = System.Windows.Forms.Cursors.Hand;
			this.report2Picture.Image = ((object)(resources.GetObject("report2Picture.Image")));
			this.report2Picture.Location = new System.Drawing.Point(866, 64);
			this.report2Picture.Name = "report2Picture";
			this.report2Picture.Size = new System.Drawing.Size(48, 48);
			this.report2Picture.TabIndex = 5;
			this.report2Picture.Click += new System.EventHandler(this.report2_Click);
			// 
			// report2Label
			// 
			this.report2Label.BackColor = System.Drawing.Color.Transparent;
			this.report2Label.Cursor = System.Windows.Forms.Cursors.Hand;
			this.report2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			appearance96.FontData.UnderlineAsString = "True";
			this.report2Label.HotTrackAppearance = appearance96;
			this.report2Label.HotTracking = true;
			this.report2Label.Location = new System.Drawing.Point(922, 74);
			this.report2Label.Name = "report2Label";
			this.report2Label.Size = new System.Drawing.Size(70, 28);
			this.report2Label.TabIndex = 6;
			this.report2Label.Text = "Employee Absence";
			this.report2Label.Click += new System.EventHandler(this.report2_Click);
			// 
			// criteriaGroupBox
			// 
			appearance99.FontData.BoldAsString = "True";
			this.criteriaGroupBox.Appearance = appearance99;
			this.criteriaGroupBox.BackColor = System.Drawing.Color.Transparent;
			appearance98.BorderColor = System.Drawing.Color.SteelBlue;
			this.criteriaGroupBox.ContentAreaAppearance = appearance98;
			this.criteriaGroupBox.Controls.Add(this.location);
			this.criteriaGroupBox.Controls.Add(this.department);
			this.criteriaGroupBox.Controls.Add(this.locationLabel);
			this.criteriaGroupBox.Controls.Add(this.departmentLabel);
			this.criteriaGroupBox.Controls.Add(this.weekEnd);
			this.criteriaGroupBox.Controls.Add(this.weekStart);
			this.criteriaGroupBox.Controls.Add(this.todayButton);
			this.criteriaGroupBox.Controls.Add(this.nextButton);
			this.criteriaGroupBox.Controls.Add(this.previousButton);
			this.criteriaGroupBox.Controls.Add(this.toLabel);
			this.criteriaGroupBox.Controls.Add(this.yearDate);
			this.criteriaGroupBox.Controls.Add(this.monthDate);
			this.criteriaGroupBox.Controls.Add(this.dayDate);
			this.criteriaGroupBox.Controls.Add(this.dateSelection);
			this.criteriaGroupBox.Location = new System.Drawing.Point(8, 64);
			this.criteriaGroupBox.Name = "criteriaGroupBox";
			this.criteriaGroupBox.Size = new System.Drawing.Size(300, 310);
			this.criteriaGroupBox.SupportThemes = false;
			this.criteriaGroupBox.TabIndex = 2;
			this.criteriaGroupBox.Text = "Selection Criteria";
			// 
			// location
			// 
			this.location.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.location.Location = new System.Drawing.Point(96, 62);
			this.location.Name = "location";
			this.location.Size = new System.Drawing.Size(196, 21);
			this.location.TabIndex = 3;
			this.location.ValueChanged += new System.EventHandler(this.date_ValueChanged);
			// 
			// department
			// 
			this.department.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.department.Location = new System.Drawing.Point(96, 36);
			this.department.Name = "department";
			this.department.Size = new System.Drawing.Size(196, 21);
			this.department.TabIndex = 1;
			this.department.ValueChanged += new System.EventHandler(this.date_ValueChanged);
			// 
			// locationLabel
			// 
			this.locationLabel.Location = new System.Drawing.Point(8, 64);
			this.locationLabel.Name = "locationLabel";
			this.locationLabel.Size = new System.Drawing.Size(70, 16);
			this.locationLabel.TabIndex = 2;
			this.locationLabel.Text = "Location:";
			// 
			// departmentLabel
			// 
			this.departmentLabel.Location = new System.Drawing.Point(8, 38);
			this.departmentLabel.Name = "departmentLabel";
			this.departmentLabel.Size = new System.Drawing.Size(70, 16);
			this.departmentLabel.TabIndex = 0;
			this.departmentLabel.Text = "Department:";
			// 
			// weekEnd
			// 
			this.weekEnd.AllowNull = false;
			this.weekEnd.BackColor = System.Drawing.SystemColors.Window;
			this.weekEnd.DateButtons.Add(dateButton14);
			this.weekEnd.Location = new System.Drawing.Point(204, 140);
			this.weekEnd.Name = "weekEnd";
			this.weekEnd.NonAutoSizeHeight = 23;
			this.weekEnd.ReadOnly = true;
			this.weekEnd.Size = new System.Drawing.Size(88, 21);
			this.weekEnd.TabIndex = 8;
			this.weekEnd.ValueChanged += new System.EventHandler(this.weekEnd_ValueChanged);
			// 
			// weekStart
			// 
			this.weekStart.AllowNull = false;
			this.weekStart.BackColor = System.Drawing.SystemColors.Window;
			this.weekStart.DateButtons.Add(dateButton15);
			this.weekStart.Location = new System.Drawing.Point(96, 140);
			this.weekStart.Name = "weekStart";
			this.weekStart.NonAutoSizeHeight = 23;
			this.weekStart.ReadOnly = true;
			this.weekStart.Size = new System.Drawing.Size(88, 21);
			this.weekStart.TabIndex = 6;
			this.weekStart.ValueChanged += new System.EventHandler(this.weekStart_ValueChanged);
			// 
			// todayButton
			// 
			this.todayButton.Location = new System.Drawing.Point(119, 274);
			this.todayButton.Name = "todayButton";
			this.todayButton.Size = new System.Drawing.Size(75, 23);
			this.todayButton.TabIndex = 12;
			this.todayButton.Text = "Today";
			this.todayButton.Click += new System.EventHandler(this.todayButton_Click);
			// 
			// nextButton
			// 
			appearance9.Image = ((object)(resources.GetObject("appearance9.Image")));
			appearance9.ImageHAlign = Infragistics.Win.HAlign.Center;
			this.nextButton.Appearance = appearance9;
			this.nextButton.ImageSize = new System.Drawing.Size(24, 24);
			this.nextButton.Location = new System.Drawing.Point(258, 268);
			this.nextButton.Name = "nextButton";
			this.nextButton.Size = new System.Drawing.Size(34, 34);
			this.nextButton.TabIndex = 13;
			this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
			// 
			// previousButton
			// 
			appearance10.Image = ((object)(resources.GetObject("appearance10.Image")));
			appearance10.ImageHAlign = Infragistics.Win.HAlign.Center;
			this.previousButton.Appearance = appearance10;
			this.previousButton.ImageSize = new System.Drawing.Size(24, 24);
			this.previousButton.Location = new System.Drawing.Point(8, 268);
			this.previousButton.Name = "previousButton";
			this.previousButton.Size = new System.Drawing.Size(34, 34);
			this.previousButton.TabIndex = 11;
			this.previousButton.Click += new System.EventHandler(this.previousButton_Click);
			// 
			// toLabel
			// 
			this.toLabel.Location = new System.Drawing.Point(186, 142);
			this.toLabel.Name = "toLabel";
			this.toLabel.Size = new System.Drawing.Size(14, 16);
			this.toLabel.TabIndex = 7;
			this.toLabel.Text = "to";
			// 
			// yearDate
			// 
			appearance6.TextHAlign = Infragistics.Win.HAlign.Center;
			this.yearDate.Appearance = appearance6;
			this.yearDate.Location = new System.Drawing.Point(96, 192);
			this.yearDate.Name = "yearDate";
			this.yearDate.ReadOnly = true;
			this.yearDate.Size = new System.Drawing.Size(88, 21);
			this.yearDate.TabIndex = 10;
			// 
			// monthDate
			// 
			this.monthDate.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.monthDate.Location = new System.Drawing.Point(96, 166);
			this.monthDate.Name = "monthDate";
			this.monthDate.ReadOnly = true;
			this.monthDate.Size = new System.Drawing.Size(88, 21);
			this.monthDate.TabIndex = 9;
			this.monthDate.ValueChanged += new System.EventHandler(this.date_ValueChanged);
			// 
			// dayDate
			// 
			this.dayDate.AllowNull = false;
			this.dayDate.BackColor = System.Drawing.SystemColors.Window;
			this.dayDate.DateButtons.Add(dateButton16);
			this.dayDate.Location = new System.Drawing.Point(96, 114);
			this.dayDate.Name = "dayDate";
			this.dayDate.NonAutoSizeHeight = 23;
			this.dayDate.Size = new System.Drawing.Size(88, 21);
			this.dayDate.TabIndex = 5;
			this.dayDate.ValueChanged += new System.EventHandler(this.date_ValueChanged);
			// 
			// dateSelection
			// 
			this.dateSelection.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.dateSelection.CheckedIndex = 0;
			this.dateSelection.ItemAppearance = appearance7;
			valueListItem19.DataValue = 0;
			valueListItem19.DisplayText = "Day";
			valueListItem20.DataValue = 1;
			valueListItem20.DisplayText = "Week/Range";
			valueListItem21.DataValue = 2;
			valueListItem21.DisplayText = "Month";
			valueListItem22.DataValue = 3;
			valueListItem22.DisplayText = "Year";
			this.dateSelection.Items.Add(valueListItem19);
			this.dateSelection.Items.Add(valueListItem20);
			this.dateSelection.Items.Add(valueListItem21);
			this.dateSelection.Items.Add(valueListItem22);
			this.dateSelection.ItemSpacingHorizontal = 8;
			this.dateSelection.ItemSpacingVertical = 13;
			this.dateSelection.Location = new System.Drawing.Point(8, 109);
			this.dateSelection.Name = "dateSelection";
			this.dateSelection.Size = new System.Drawing.Size(86, 113);
			this.dateSelection.TabIndex = 4;
			this.dateSelection.Text = "Day";
			this.dateSelection.ValueChanged += new System.EventHandler(this.dateSelection_ValueChanged);
			// 
			// chartGroupBox
			// 
			appearance97.FontData.BoldAsString = "True";
			this.chartGroupBox.Appearance = appearance97;
			this.chartGroupBox.BackColor = System.Drawing.Color.Transparent;
			appearance90.BorderColor = System.Drawing.Color.SteelBlue;
			this.chartGroupBox.ContentAreaAppearance = appearance90;
			this.chartGroupBox.Controls.Add(this.attPrev2Chart);
			this.chartGroupBox.Controls.Add(this.attPrev1Chart);
			this.chartGroupBox.Controls.Add(this.attendanceChart);
			this.chartGroupBox.Location = new System.Drawing.Point(316, 64);
			this.chartGroupBox.Name = "chartGroupBox";
			this.chartGroupBox.Size = new System.Drawing.Size(542, 558);
			this.chartGroupBox.SupportThemes = false;
			this.chartGroupBox.TabIndex = 3;
			this.chartGroupBox.Text = "Summary Charts";
			// 
			// attPrev2Chart
			// 
			this.attPrev2Chart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.DoughnutChart;
			boxAnnotation7.Border.Color = System.Drawing.Color.White;
			boxAnnotation7.Height = -1;
			boxAnnotation7.Location.Column = 0;
			boxAnnotation7.Location.LocationX = 22;
			boxAnnotation7.Location.LocationY = 5;
			boxAnnotation7.Location.Row = 0;
			boxAnnotation7.Location.Type = Infragistics.UltraChart.Shared.Styles.LocationType.HundredthsOnly;
			boxAnnotation7.Location.ValueX = 0;
			boxAnnotation7.Location.ValueY = 0;
			paintElement18.Stroke = System.Drawing.Color.White;
			boxAnnotation7.PE = paintElement18;
			boxAnnotation7.Text = "Previous Period 2:";
			boxAnnotation7.TextStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
			boxAnnotation7.TextStyle.FontColor = System.Drawing.Color.RoyalBlue;
			boxAnnotation7.TextStyle.HorizontalAlign = System.Drawing.StringAlignment.Center;
			boxAnnotation7.Width = -1;
			boxAnnotation8.Border.Color = System.Drawing.Color.White;
			boxAnnotation8.Height = -1;
			boxAnnotation8.Location.Column = 0;
			boxAnnotation8.Location.LocationX = 67;
			boxAnnotation8.Location.LocationY = 5;
			boxAnnotation8.Location.Row = 0;
			boxAnnotation8.Location.Type = Infragistics.UltraChart.Shared.Styles.LocationType.HundredthsOnly;
			boxAnnotation8.Location.ValueX = 0;
			boxAnnotation8.Location.ValueY = 0;
			paintElement19.Stroke = System.Drawing.Color.White;
			boxAnnotation8.PE = paintElement19;
			boxAnnotation8.Text = "01/01/2006 - 31/12/2006";
			boxAnnotation8.TextStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
			boxAnnotation8.TextStyle.FontColor = System.Drawing.Color.DarkRed;
			boxAnnotation8.TextStyle.HorizontalAlign = System.Drawing.StringAlignment.Center;
			boxAnnotation8.Width = -1;
			this.attPrev2Chart.Annotations.Annotations.Add(boxAnnotation7);
			this.attPrev2Chart.Annotations.Annotations.Add(boxAnnotation8);
			this.attPrev2Chart.Axis.X.Labels.Flip = false;
			this.attPrev2Chart.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Center;
			this.attPrev2Chart.Axis.X.Labels.ItemFormatString = "<ITEM_LABEL>";
			this.attPrev2Chart.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.attPrev2Chart.Axis.X.Labels.OrientationAngle = 0;
			this.attPrev2Chart.Axis.X.Labels.SeriesLabels.Flip = false;
			this.attPrev2Chart.Axis.X.Labels.SeriesLabels.FormatString = "";
			this.attPrev2Chart.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Center;
			this.attPrev2Chart.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.attPrev2Chart.Axis.X.Labels.SeriesLabels.OrientationAngle = 0;
			this.attPrev2Chart.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attPrev2Chart.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Near;
			this.attPrev2Chart.Axis.X.MajorGridLines.AlphaLevel = ((System.Byte)(255));
			this.attPrev2Chart.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.attPrev2Chart.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.attPrev2Chart.Axis.X.MajorGridLines.Thickness = 1;
			this.attPrev2Chart.Axis.X.MajorGridLines.Visible = true;
			this.attPrev2Chart.Axis.X.MinorGridLines.AlphaLevel = ((System.Byte)(255));
			this.attPrev2Chart.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.attPrev2Chart.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.attPrev2Chart.Axis.X.MinorGridLines.Thickness = 1;
			this.attPrev2Chart.Axis.X.MinorGridLines.Visible = false;
			this.attPrev2Chart.Axis.X.ScrollScale.Height = 10;
			this.attPrev2Chart.Axis.X.ScrollScale.Visible = false;
			this.attPrev2Chart.Axis.X.ScrollScale.Width = 15;
			this.attPrev2Chart.Axis.X.TickmarkInterval = 0;
			this.attPrev2Chart.Axis.X.Visible = true;
			this.attPrev2Chart.Axis.X2.Labels.Flip = false;
			this.attPrev2Chart.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.attPrev2Chart.Axis.X2.Labels.ItemFormatString = "<ITEM_LABEL>";
			this.attPrev2Chart.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.attPrev2Chart.Axis.X2.Labels.OrientationAngle = 0;
			this.attPrev2Chart.Axis.X2.Labels.SeriesLabels.Flip = false;
			this.attPrev2Chart.Axis.X2.Labels.SeriesLabels.FormatString = "";
			this.attPrev2Chart.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.attPrev2Chart.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.attPrev2Chart.Axis.X2.Labels.SeriesLabels.OrientationAngle = 0;
			this.attPrev2Chart.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attPrev2Chart.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attPrev2Chart.Axis.X2.MajorGridLines.AlphaLevel = ((System.Byte)(255));
			this.attPrev2Chart.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.attPrev2Chart.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.attPrev2Chart.Axis.X2.MajorGridLines.Thickness = 1;
			this.attPrev2Chart.Axis.X2.MajorGridLines.Visible = true;
			this.attPrev2Chart.Axis.X2.MinorGridLines.AlphaLevel = ((System.Byte)(255));
			this.attPrev2Chart.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.attPrev2Chart.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.attPrev2Chart.Axis.X2.MinorGridLines.Thickness = 1;
			this.attPrev2Chart.Axis.X2.MinorGridLines.Visible = false;
			this.attPrev2Chart.Axis.X2.ScrollScale.Height = 10;
			this.attPrev2Chart.Axis.X2.ScrollScale.Visible = false;
			this.attPrev2Chart.Axis.X2.ScrollScale.Width = 15;
			this.attPrev2Chart.Axis.X2.TickmarkInterval = 0;
			this.attPrev2Chart.Axis.X2.Visible = false;
			this.attPrev2Chart.Axis.Y.Labels.Flip = false;
			this.attPrev2Chart.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.attPrev2Chart.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:00.00>";
			this.attPrev2Chart.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.attPrev2Chart.Axis.Y.Labels.OrientationAngle = 0;
			this.attPrev2Chart.Axis.Y.Labels.SeriesLabels.Flip = false;
			this.attPrev2Chart.Axis.Y.Labels.SeriesLabels.FormatString = "";
			this.attPrev2Chart.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.attPrev2Chart.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.attPrev2Chart.Axis.Y.Labels.SeriesLabels.OrientationAngle = 0;
			this.attPrev2Chart.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attPrev2Chart.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attPrev2Chart.Axis.Y.MajorGridLines.AlphaLevel = ((System.Byte)(255));
			this.attPrev2Chart.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.attPrev2Chart.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.attPrev2Chart.Axis.Y.MajorGridLines.Thickness = 1;
			this.attPrev2Chart.Axis.Y.MajorGridLines.Visible = true;
			this.attPrev2Chart.Axis.Y.MinorGridLines.AlphaLevel = ((System.Byte)(255));
			this.attPrev2Chart.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.attPrev2Chart.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.attPrev2Chart.Axis.Y.MinorGridLines.Thickness = 1;
			this.attPrev2Chart.Axis.Y.MinorGridLines.Visible = false;
			this.attPrev2Chart.Axis.Y.ScrollScale.Height = 10;
			this.attPrev2Chart.Axis.Y.ScrollScale.Visible = false;
			this.attPrev2Chart.Axis.Y.ScrollScale.Width = 15;
			this.attPrev2Chart.Axis.Y.TickmarkInterval = 0;
			this.attPrev2Chart.Axis.Y.Visible = true;
			this.attPrev2Chart.Axis.Y2.Labels.Flip = false;
			this.attPrev2Chart.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.attPrev2Chart.Axis.Y2.Labels.ItemFormatString = "<DATA_VALUE:00.0#>";
			this.attPrev2Chart.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.attPrev2Chart.Axis.Y2.Labels.OrientationAngle = 0;
			this.attPrev2Chart.Axis.Y2.Labels.SeriesLabels.Flip = false;
			this.attPrev2Chart.Axis.Y2.Labels.SeriesLabels.FormatString = "";
			this.attPrev2Chart.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.attPrev2Chart.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.attPrev2Chart.Axis.Y2.Labels.SeriesLabels.OrientationAngle = 0;
			this.attPrev2Chart.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attPrev2Chart.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attPrev2Chart.Axis.Y2.MajorGridLines.AlphaLevel = ((System.Byte)(255));
			this.attPrev2Chart.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.attPrev2Chart.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.attPrev2Chart.Axis.Y2.MajorGridLines.Thickness = 1;
			this.attPrev2Chart.Axis.Y2.MajorGridLines.Visible = true;
			this.attPrev2Chart.Axis.Y2.MinorGridLines.AlphaLevel = ((System.Byte)(255));
			this.attPrev2Chart.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.attPrev2Chart.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.attPrev2Chart.Axis.Y2.MinorGridLines.Thickness = 1;
			this.attPrev2Chart.Axis.Y2.MinorGridLines.Visible = false;
			this.attPrev2Chart.Axis.Y2.ScrollScale.Height = 10;
			this.attPrev2Chart.Axis.Y2.ScrollScale.Visible = false;
			this.attPrev2Chart.Axis.Y2.ScrollScale.Width = 15;
			this.attPrev2Chart.Axis.Y2.TickmarkInterval = 0;
			this.attPrev2Chart.Axis.Y2.Visible = false;
			this.attPrev2Chart.Axis.Z.Labels.Flip = false;
			this.attPrev2Chart.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.attPrev2Chart.Axis.Z.Labels.ItemFormatString = "";
			this.attPrev2Chart.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.attPrev2Chart.Axis.Z.Labels.OrientationAngle = 0;
			this.attPrev2Chart.Axis.Z.Labels.SeriesLabels.Flip = false;
			this.attPrev2Chart.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.attPrev2Chart.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.attPrev2Chart.Axis.Z.Labels.SeriesLabels.OrientationAngle = 0;
			this.attPrev2Chart.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attPrev2Chart.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attPrev2Chart.Axis.Z.MajorGridLines.AlphaLevel = ((System.Byte)(255));
			this.attPrev2Chart.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.attPrev2Chart.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.attPrev2Chart.Axis.Z.MajorGridLines.Thickness = 1;
			this.attPrev2Chart.Axis.Z.MajorGridLines.Visible = true;
			this.attPrev2Chart.Axis.Z.MinorGridLines.AlphaLevel = ((System.Byte)(255));
			this.attPrev2Chart.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.attPrev2Chart.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.attPrev2Chart.Axis.Z.MinorGridLines.Thickness = 1;
			this.attPrev2Chart.Axis.Z.MinorGridLines.Visible = false;
			this.attPrev2Chart.Axis.Z.ScrollScale.Height = 10;
			this.attPrev2Chart.Axis.Z.ScrollScale.Visible = false;
			this.attPrev2Chart.Axis.Z.ScrollScale.Width = 15;
			this.attPrev2Chart.Axis.Z.TickmarkInterval = 0;
			this.attPrev2Chart.Axis.Z.Visible = false;
			this.attPrev2Chart.Axis.Z2.Labels.Flip = false;
			this.attPrev2Chart.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.attPrev2Chart.Axis.Z2.Labels.ItemFormatString = "";
			this.attPrev2Chart.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.attPrev2Chart.Axis.Z2.Labels.OrientationAngle = 0;
			this.attPrev2Chart.Axis.Z2.Labels.SeriesLabels.Flip = false;
			this.attPrev2Chart.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.attPrev2Chart.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.attPrev2Chart.Axis.Z2.Labels.SeriesLabels.OrientationAngle = 0;
			this.attPrev2Chart.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attPrev2Chart.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attPrev2Chart.Axis.Z2.MajorGridLines.AlphaLevel = ((System.Byte)(255));
			this.attPrev2Chart.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.attPrev2Chart.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.attPrev2Chart.Axis.Z2.MajorGridLines.Thickness = 1;
			this.attPrev2Chart.Axis.Z2.MajorGridLines.Visible = true;
			this.attPrev2Chart.Axis.Z2.MinorGridLines.AlphaLevel = ((System.Byte)(255));
			this.attPrev2Chart.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.attPrev2Chart.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.attPrev2Chart.Axis.Z2.MinorGridLines.Thickness = 1;
			this.attPrev2Chart.Axis.Z2.MinorGridLines.Visible = false;
			this.attPrev2Chart.Axis.Z2.ScrollScale.Height = 10;
			this.attPrev2Chart.Axis.Z2.ScrollScale.Visible = false;
			this.attPrev2Chart.Axis.Z2.ScrollScale.Width = 15;
			this.attPrev2Chart.Axis.Z2.TickmarkInterval = 0;
			this.attPrev2Chart.Axis.Z2.Visible = false;
			this.attPrev2Chart.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomSkin;
			this.attPrev2Chart.Data.EmptyStyle.LineStyle.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dash;
			this.attPrev2Chart.Data.EmptyStyle.LineStyle.EndStyle = Infragistics.UltraChart.Shared.Styles.LineCapStyle.Flat;
			this.attPrev2Chart.Data.EmptyStyle.LineStyle.MidPointAnchors = false;
			this.attPrev2Chart.Data.EmptyStyle.LineStyle.StartStyle = Infragistics.UltraChart.Shared.Styles.LineCapStyle.Flat;
			this.attPrev2Chart.EmptyChartText = "";
			this.attPrev2Chart.ForeColor = System.Drawing.SystemColors.ControlText;
			this.attPrev2Chart.Location = new System.Drawing.Point(275, 342);
			this.attPrev2Chart.Name = "attPrev2Chart";
			pieChartAppearance6.Labels.FormatString = "<ITEM_LABEL>\n<PERCENT_VALUE:#0.00>%";
			pieChartAppearance6.RadiusFactor = 80;
			this.attPrev2Chart.PieChart = pieChartAppearance6;
			this.attPrev2Chart.Size = new System.Drawing.Size(259, 208);
			this.attPrev2Chart.TabIndex = 7;
			this.attPrev2Chart.Tag = "2";
			this.attPrev2Chart.TitleBottom.Visible = false;
			this.attPrev2Chart.Tooltips.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.attPrev2Chart.Tooltips.FormatString = "<SERIES_LABEL>: <DATA_VALUE:0.0#> Days";
			this.attPrev2Chart.Tooltips.HighlightDataPoint = false;
			this.attPrev2Chart.Tooltips.UseControl = false;
			this.attPrev2Chart.DataItemOver += new Infragistics.UltraChart.Shared.Events.DataItemOverEventHandler(this.attendanceChart_DataItemOver);
			this.attPrev2Chart.ChartDataDoubleClicked += new Infragistics.UltraChart.Shared.Events.ChartDataClickedEventHandler(this.attendanceChart_ChartDataDoubleClicked);
			// 
			// attPrev1Chart
			// 
			this.attPrev1Chart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.DoughnutChart;
			boxAnnotation9.Border.Color = System.Drawing.Color.White;
			boxAnnotation9.Height = -1;
			boxAnnotation9.Location.Column = 0;
			boxAnnotation9.Location.LocationX = 22;
			boxAnnotation9.Location.LocationY = 5;
			boxAnnotation9.Location.Row = 0;
			boxAnnotation9.Location.Type = Infragistics.UltraChart.Shared.Styles.LocationType.HundredthsOnly;
			boxAnnotation9.Location.ValueX = 0;
			boxAnnotation9.Location.ValueY = 0;
			paintElement20.Stroke = System.Drawing.Color.White;
			boxAnnotation9.PE = paintElement20;
			boxAnnotation9.Text = "Previous Period 1:";
			boxAnnotation9.TextStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
			boxAnnotation9.TextStyle.FontColor = System.Drawing.Color.RoyalBlue;
			boxAnnotation9.TextStyle.HorizontalAlign = System.Drawing.StringAlignment.Center;
			boxAnnotation9.Width = -1;
			boxAnnotation10.Border.Color = System.Drawing.Color.White;
			boxAnnotation10.Height = -1;
			boxAnnotation10.Location.Column = 0;
			boxAnnotation10.Location.LocationX = 67;
			boxAnnotation10.Location.LocationY = 5;
			boxAnnotation10.Location.Row = 0;
			boxAnnotation10.Location.Type = Infragistics.UltraChart.Shared.Styles.LocationType.HundredthsOnly;
			boxAnnotation10.Location.ValueX = 0;
			boxAnnotation10.Location.ValueY = 0;
			paintElement21.Stroke = System.Drawing.Color.White;
			boxAnnotation10.PE = paintElement21;
			boxAnnotation10.Text = "01/01/2006 - 31/12/2006";
			boxAnnotation10.TextStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
			boxAnnotation10.TextStyle.FontColor = System.Drawing.Color.DarkRed;
			boxAnnotation10.TextStyle.HorizontalAlign = System.Drawing.StringAlignment.Center;
			boxAnnotation10.Width = -1;
			this.attPrev1Chart.Annotations.Annotations.Add(boxAnnotation9);
			this.attPrev1Chart.Annotations.Annotations.Add(boxAnnotation10);
			this.attPrev1Chart.Axis.X.Labels.Flip = false;
			this.attPrev1Chart.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Center;
			this.attPrev1Chart.Axis.X.Labels.ItemFormatString = "<ITEM_LABEL>";
			this.attPrev1Chart.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.attPrev1Chart.Axis.X.Labels.OrientationAngle = 0;
			this.attPrev1Chart.Axis.X.Labels.SeriesLabels.Flip = false;
			this.attPrev1Chart.Axis.X.Labels.SeriesLabels.FormatString = "";
			this.attPrev1Chart.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Center;
			this.attPrev1Chart.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.attPrev1Chart.Axis.X.Labels.SeriesLabels.OrientationAngle = 0;
			this.attPrev1Chart.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attPrev1Chart.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Near;
			this.attPrev1Chart.Axis.X.MajorGridLines.AlphaLevel = ((System.Byte)(255));
			this.attPrev1Chart.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.attPrev1Chart.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.attPrev1Chart.Axis.X.MajorGridLines.Thickness = 1;
			this.attPrev1Chart.Axis.X.MajorGridLines.Visible = true;
			this.attPrev1Chart.Axis.X.MinorGridLines.AlphaLevel = ((System.Byte)(255));
			this.attPrev1Chart.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.attPrev1Chart.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.attPrev1Chart.Axis.X.MinorGridLines.Thickness = 1;
			this.attPrev1Chart.Axis.X.MinorGridLines.Visible = false;
			this.attPrev1Chart.Axis.X.ScrollScale.Height = 10;
			this.attPrev1Chart.Axis.X.ScrollScale.Visible = false;
			this.attPrev1Chart.Axis.X.ScrollScale.Width = 15;
			this.attPrev1Chart.Axis.X.TickmarkInterval = 0;
			this.attPrev1Chart.Axis.X.Visible = true;
			this.attPrev1Chart.Axis.X2.Labels.Flip = false;
			this.attPrev1Chart.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.attPrev1Chart.Axis.X2.Labels.ItemFormatString = "<ITEM_LABEL>";
			this.attPrev1Chart.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.attPrev1Chart.Axis.X2.Labels.OrientationAngle = 0;
			this.attPrev1Chart.Axis.X2.Labels.SeriesLabels.Flip = false;
			this.attPrev1Chart.Axis.X2.Labels.SeriesLabels.FormatString = "";
			this.attPrev1Chart.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.attPrev1Chart.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.attPrev1Chart.Axis.X2.Labels.SeriesLabels.OrientationAngle = 0;
			this.attPrev1Chart.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attPrev1Chart.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attPrev1Chart.Axis.X2.MajorGridLines.AlphaLevel = ((System.Byte)(255));
			this.attPrev1Chart.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.attPrev1Chart.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.attPrev1Chart.Axis.X2.MajorGridLines.Thickness = 1;
			this.attPrev1Chart.Axis.X2.MajorGridLines.Visible = true;
			this.attPrev1Chart.Axis.X2.MinorGridLines.AlphaLevel = ((System.Byte)(255));
			this.attPrev1Chart.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.attPrev1Chart.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.attPrev1Chart.Axis.X2.MinorGridLines.Thickness = 1;
			this.attPrev1Chart.Axis.X2.MinorGridLines.Visible = false;
			this.attPrev1Chart.Axis.X2.ScrollScale.Height = 10;
			this.attPrev1Chart.Axis.X2.ScrollScale.Visible = false;
			this.attPrev1Chart.Axis.X2.ScrollScale.Width = 15;
			this.attPrev1Chart.Axis.X2.TickmarkInterval = 0;
			this.attPrev1Chart.Axis.X2.Visible = false;
			this.attPrev1Chart.Axis.Y.Labels.Flip = false;
			this.attPrev1Chart.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.attPrev1Chart.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:00.00>";
			this.attPrev1Chart.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.attPrev1Chart.Axis.Y.Labels.OrientationAngle = 0;
			this.attPrev1Chart.Axis.Y.Labels.SeriesLabels.Flip = false;
			this.attPrev1Chart.Axis.Y.Labels.SeriesLabels.FormatString = "";
			this.attPrev1Chart.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.attPrev1Chart.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.attPrev1Chart.Axis.Y.Labels.SeriesLabels.OrientationAngle = 0;
			this.attPrev1Chart.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attPrev1Chart.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attPrev1Chart.Axis.Y.MajorGridLines.AlphaLevel = ((System.Byte)(255));
			this.attPrev1Chart.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.attPrev1Chart.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.attPrev1Chart.Axis.Y.MajorGridLines.Thickness = 1;
			this.attPrev1Chart.Axis.Y.MajorGridLines.Visible = true;
			this.attPrev1Chart.Axis.Y.MinorGridLines.AlphaLevel = ((System.Byte)(255));
			this.attPrev1Chart.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.attPrev1Chart.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.attPrev1Chart.Axis.Y.MinorGridLines.Thickness = 1;
			this.attPrev1Chart.Axis.Y.MinorGridLines.Visible = false;
			this.attPrev1Chart.Axis.Y.ScrollScale.Height = 10;
			this.attPrev1Chart.Axis.Y.ScrollScale.Visible = false;
			this.attPrev1Chart.Axis.Y.ScrollScale.Width = 15;
			this.attPrev1Chart.Axis.Y.TickmarkInterval = 0;
			this.attPrev1Chart.Axis.Y.Visible = true;
			this.attPrev1Chart.Axis.Y2.Labels.Flip = false;
			this.attPrev1Chart.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.attPrev1Chart.Axis.Y2.Labels.ItemFormatString = "<DATA_VALUE:00.0#>";
			this.attPrev1Chart.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.attPrev1Chart.Axis.Y2.Labels.OrientationAngle = 0;
			this.attPrev1Chart.Axis.Y2.Labels.SeriesLabels.Flip = false;
			this.attPrev1Chart.Axis.Y2.Labels.SeriesLabels.FormatString = "";
			this.attPrev1Chart.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.attPrev1Chart.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.attPrev1Chart.Axis.Y2.Labels.SeriesLabels.OrientationAngle = 0;
			this.attPrev1Chart.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attPrev1Chart.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attPrev1Chart.Axis.Y2.MajorGridLines.AlphaLevel = ((System.Byte)(255));
			this.attPrev1Chart.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.attPrev1Chart.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.attPrev1Chart.Axis.Y2.MajorGridLines.Thickness = 1;
			this.attPrev1Chart.Axis.Y2.MajorGridLines.Visible = true;
			this.attPrev1Chart.Axis.Y2.MinorGridLines.AlphaLevel = ((System.Byte)(255));
			this.attPrev1Chart.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.attPrev1Chart.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.attPrev1Chart.Axis.Y2.MinorGridLines.Thickness = 1;
			this.attPrev1Chart.Axis.Y2.MinorGridLines.Visible = false;
			this.attPrev1Chart.Axis.Y2.ScrollScale.Height = 10;
			this.attPrev1Chart.Axis.Y2.ScrollScale.Visible = false;
			this.attPrev1Chart.Axis.Y2.ScrollScale.Width = 15;
			this.attPrev1Chart.Axis.Y2.TickmarkInterval = 0;
			this.attPrev1Chart.Axis.Y2.Visible = false;
			this.attPrev1Chart.Axis.Z.Labels.Flip = false;
			this.attPrev1Chart.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.attPrev1Chart.Axis.Z.Labels.ItemFormatString = "";
			this.attPrev1Chart.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.attPrev1Chart.Axis.Z.Labels.OrientationAngle = 0;
			this.attPrev1Chart.Axis.Z.Labels.SeriesLabels.Flip = false;
			this.attPrev1Chart.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.attPrev1Chart.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.attPrev1Chart.Axis.Z.Labels.SeriesLabels.OrientationAngle = 0;
			this.attPrev1Chart.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attPrev1Chart.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attPrev1Chart.Axis.Z.MajorGridLines.AlphaLevel = ((System.Byte)(255));
			this.attPrev1Chart.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.attPrev1Chart.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.attPrev1Chart.Axis.Z.MajorGridLines.Thickness = 1;
			this.attPrev1Chart.Axis.Z.MajorGridLines.Visible = true;
			this.attPrev1Chart.Axis.Z.MinorGridLines.AlphaLevel = ((System.Byte)(255));
			this.attPrev1Chart.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.attPrev1Chart.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.attPrev1Chart.Axis.Z.MinorGridLines.Thickness = 1;
			this.attPrev1Chart.Axis.Z.MinorGridLines.Visible = false;
			this.attPrev1Chart.Axis.Z.ScrollScale.Height = 10;
			this.attPrev1Chart.Axis.Z.ScrollScale.Visible = false;
			this.attPrev1Chart.Axis.Z.ScrollScale.Width = 15;
			this.attPrev1Chart.Axis.Z.TickmarkInterval = 0;
			this.attPrev1Chart.Axis.Z.Visible = false;
			this.attPrev1Chart.Axis.Z2.Labels.Flip = false;
			this.attPrev1Chart.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.attPrev1Chart.Axis.Z2.Labels.ItemFormatString = "";
			this.attPrev1Chart.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.attPrev1Chart.Axis.Z2.Labels.OrientationAngle = 0;
			this.attPrev1Chart.Axis.Z2.Labels.SeriesLabels.Flip = false;
			this.attPrev1Chart.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.attPrev1Chart.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.attPrev1Chart.Axis.Z2.Labels.SeriesLabels.OrientationAngle = 0;
			this.attPrev1Chart.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attPrev1Chart.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attPrev1Chart.Axis.Z2.MajorGridLines.AlphaLevel = ((System.Byte)(255));
			this.attPrev1Chart.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.attPrev1Chart.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.attPrev1Chart.Axis.Z2.MajorGridLines.Thickness = 1;
			this.attPrev1Chart.Axis.Z2.MajorGridLines.Visible = true;
			this.attPrev1Chart.Axis.Z2.MinorGridLines.AlphaLevel = ((System.Byte)(255));
			this.attPrev1Chart.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.attPrev1Chart.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.attPrev1Chart.Axis.Z2.MinorGridLines.Thickness = 1;
			this.attPrev1Chart.Axis.Z2.MinorGridLines.Visible = false;
			this.attPrev1Chart.Axis.Z2.ScrollScale.Height = 10;
			this.attPrev1Chart.Axis.Z2.ScrollScale.Visible = false;
			this.attPrev1Chart.Axis.Z2.ScrollScale.Width = 15;
			this.attPrev1Chart.Axis.Z2.TickmarkInterval = 0;
			this.attPrev1Chart.Axis.Z2.Visible = false;
			this.attPrev1Chart.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomSkin;
			this.attPrev1Chart.Data.EmptyStyle.LineStyle.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dash;
			this.attPrev1Chart.Data.EmptyStyle.LineStyle.EndStyle = Infragistics.UltraChart.Shared.Styles.LineCapStyle.Flat;
			this.attPrev1Chart.Data.EmptyStyle.LineStyle.MidPointAnchors = false;
			this.attPrev1Chart.Data.EmptyStyle.LineStyle.StartStyle = Infragistics.UltraChart.Shared.Styles.LineCapStyle.Flat;
			this.attPrev1Chart.EmptyChartText = "";
			this.attPrev1Chart.ForeColor = System.Drawing.SystemColors.ControlText;
			this.attPrev1Chart.Location = new System.Drawing.Point(8, 342);
			this.attPrev1Chart.Name = "attPrev1Chart";
			pieChartAppearance7.Labels.FormatString = "<ITEM_LABEL>\n<PERCENT_VALUE:#0.00>%";
			pieChartAppearance7.RadiusFactor = 80;
			this.attPrev1Chart.PieChart = pieChartAppearance7;
			this.attPrev1Chart.Size = new System.Drawing.Size(259, 208);
			this.attPrev1Chart.TabIndex = 5;
			this.attPrev1Chart.Tag = "1";
			this.attPrev1Chart.TitleBottom.Visible = false;
			this.attPrev1Chart.Tooltips.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.attPrev1Chart.Tooltips.FormatString = "<SERIES_LABEL>: <DATA_VALUE:0.0#> Days";
			this.attPrev1Chart.Tooltips.HighlightDataPoint = false;
			this.attPrev1Chart.Tooltips.UseControl = false;
			this.attPrev1Chart.DataItemOver += new Infragistics.UltraChart.Shared.Events.DataItemOverEventHandler(this.attendanceChart_DataItemOver);
			this.attPrev1Chart.ChartDataDoubleClicked += new Infragistics.UltraChart.Shared.Events.ChartDataClickedEventHandler(this.attendanceChart_ChartDataDoubleClicked);
			// 
			// attendanceChart
			// 
			this.attendanceChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.DoughnutChart;
			boxAnnotation11.Border.Color = System.Drawing.Color.White;
			boxAnnotation11.Height = -1;
			boxAnnotation11.Location.Column = 0;
			boxAnnotation11.Location.LocationX = 13;
			boxAnnotation11.Location.LocationY = 5;
			boxAnnotation11.Location.Row = 0;
			boxAnnotation11.Location.Type = Infragistics.UltraChart.Shared.Styles.LocationType.HundredthsOnly;
			boxAnnotation11.Location.ValueX = 0;
			boxAnnotation11.Location.ValueY = 0;
			paintElement22.Stroke = System.Drawing.Color.White;
			boxAnnotation11.PE = paintElement22;
			boxAnnotation11.Text = "Current Period:";
			boxAnnotation11.TextStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			boxAnnotation11.TextStyle.FontColor = System.Drawing.Color.RoyalBlue;
			boxAnnotation11.TextStyle.HorizontalAlign = System.Drawing.StringAlignment.Center;
			boxAnnotation11.Width = -1;
			boxAnnotation12.Border.Color = System.Drawing.Color.White;
			boxAnnotation12.Height = -1;
			boxAnnotation12.Location.Column = 0;
			boxAnnotation12.Location.LocationX = 45;
			boxAnnotation12.Location.LocationY = 5;
			boxAnnotation12.Location.Row = 0;
			boxAnnotation12.Location.Type = Infragistics.UltraChart.Shared.Styles.LocationType.HundredthsOnly;
			boxAnnotation12.Location.ValueX = 0;
			boxAnnotation12.Location.ValueY = 0;
			paintElement23.Stroke = System.Drawing.Color.White;
			boxAnnotation12.PE = paintElement23;
			boxAnnotation12.Text = "01/01/2006 - 31/12/2006";
			boxAnnotation12.TextStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			boxAnnotation12.TextStyle.FontColor = System.Drawing.Color.DarkRed;
			boxAnnotation12.TextStyle.HorizontalAlign = System.Drawing.StringAlignment.Center;
			boxAnnotation12.Width = -1;
			this.attendanceChart.Annotations.Annotations.Add(boxAnnotation11);
			this.attendanceChart.Annotations.Annotations.Add(boxAnnotation12);
			this.attendanceChart.Axis.X.Labels.Flip = false;
			this.attendanceChart.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Center;
			this.attendanceChart.Axis.X.Labels.ItemFormatString = "<ITEM_LABEL>";
			this.attendanceChart.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.attendanceChart.Axis.X.Labels.OrientationAngle = 0;
			this.attendanceChart.Axis.X.Labels.SeriesLabels.Flip = false;
			this.attendanceChart.Axis.X.Labels.SeriesLabels.FormatString = "";
			this.attendanceChart.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Center;
			this.attendanceChart.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.attendanceChart.Axis.X.Labels.SeriesLabels.OrientationAngle = 0;
			this.attendanceChart.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attendanceChart.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Near;
			this.attendanceChart.Axis.X.MajorGridLines.AlphaLevel = ((System.Byte)(255));
			this.attendanceChart.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.attendanceChart.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.attendanceChart.Axis.X.MajorGridLines.Thickness = 1;
			this.attendanceChart.Axis.X.MajorGridLines.Visible = true;
			this.attendanceChart.Axis.X.MinorGridLines.AlphaLevel = ((System.Byte)(255));
			this.attendanceChart.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.attendanceChart.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.attendanceChart.Axis.X.MinorGridLines.Thickness = 1;
			this.attendanceChart.Axis.X.MinorGridLines.Visible = false;
			this.attendanceChart.Axis.X.ScrollScale.Height = 10;
			this.attendanceChart.Axis.X.ScrollScale.Visible = false;
			this.attendanceChart.Axis.X.ScrollScale.Width = 15;
			this.attendanceChart.Axis.X.TickmarkInterval = 0;
			this.attendanceChart.Axis.X.Visible = true;
			this.attendanceChart.Axis.X2.Labels.Flip = false;
			this.attendanceChart.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.attendanceChart.Axis.X2.Labels.ItemFormatString = "<ITEM_LABEL>";
			this.attendanceChart.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.attendanceChart.Axis.X2.Labels.OrientationAngle = 0;
			this.attendanceChart.Axis.X2.Labels.SeriesLabels.Flip = false;
			this.attendanceChart.Axis.X2.Labels.SeriesLabels.FormatString = "";
			this.attendanceChart.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.attendanceChart.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.attendanceChart.Axis.X2.Labels.SeriesLabels.OrientationAngle = 0;
			this.attendanceChart.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attendanceChart.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attendanceChart.Axis.X2.MajorGridLines.AlphaLevel = ((System.Byte)(255));
			this.attendanceChart.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.attendanceChart.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.attendanceChart.Axis.X2.MajorGridLines.Thickness = 1;
			this.attendanceChart.Axis.X2.MajorGridLines.Visible = true;
			this.attendanceChart.Axis.X2.MinorGridLines.AlphaLevel = ((System.Byte)(255));
			this.attendanceChart.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.attendanceChart.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.attendanceChart.Axis.X2.MinorGridLines.Thickness = 1;
			this.attendanceChart.Axis.X2.MinorGridLines.Visible = false;
			this.attendanceChart.Axis.X2.ScrollScale.Height = 10;
			this.attendanceChart.Axis.X2.ScrollScale.Visible = false;
			this.attendanceChart.Axis.X2.ScrollScale.Width = 15;
			this.attendanceChart.Axis.X2.TickmarkInterval = 0;
			this.attendanceChart.Axis.X2.Visible = false;
			this.attendanceChart.Axis.Y.Labels.Flip = false;
			this.attendanceChart.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.attendanceChart.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:00.00>";
			this.attendanceChart.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.attendanceChart.Axis.Y.Labels.OrientationAngle = 0;
			this.attendanceChart.Axis.Y.Labels.SeriesLabels.Flip = false;
			this.attendanceChart.Axis.Y.Labels.SeriesLabels.FormatString = "";
			this.attendanceChart.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.attendanceChart.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.attendanceChart.Axis.Y.Labels.SeriesLabels.OrientationAngle = 0;
			this.attendanceChart.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attendanceChart.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attendanceChart.Axis.Y.MajorGridLines.AlphaLevel = ((System.Byte)(255));
			this.attendanceChart.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.attendanceChart.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.attendanceChart.Axis.Y.MajorGridLines.Thickness = 1;
			this.attendanceChart.Axis.Y.MajorGridLines.Visible = true;
			this.attendanceChart.Axis.Y.MinorGridLines.AlphaLevel = ((System.Byte)(255));
			this.attendanceChart.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.attendanceChart.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.attendanceChart.Axis.Y.MinorGridLines.Thickness = 1;
			this.attendanceChart.Axis.Y.MinorGridLines.Visible = false;
			this.attendanceChart.Axis.Y.ScrollScale.Height = 10;
			this.attendanceChart.Axis.Y.ScrollScale.Visible = false;
			this.attendanceChart.Axis.Y.ScrollScale.Width = 15;
			this.attendanceChart.Axis.Y.TickmarkInterval = 0;
			this.attendanceChart.Axis.Y.Visible = true;
			this.attendanceChart.Axis.Y2.Labels.Flip = false;
			this.attendanceChart.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.attendanceChart.Axis.Y2.Labels.ItemFormatString = "<DATA_VALUE:00.0#>";
			this.attendanceChart.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.attendanceChart.Axis.Y2.Labels.OrientationAngle = 0;
			this.attendanceChart.Axis.Y2.Labels.SeriesLabels.Flip = false;
			this.attendanceChart.Axis.Y2.Labels.SeriesLabels.FormatString = "";
			this.attendanceChart.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.attendanceChart.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.attendanceChart.Axis.Y2.Labels.SeriesLabels.OrientationAngle = 0;
			this.attendanceChart.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attendanceChart.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attendanceChart.Axis.Y2.MajorGridLines.AlphaLevel = ((System.Byte)(255));
			this.attendanceChart.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.attendanceChart.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.attendanceChart.Axis.Y2.MajorGridLines.Thickness = 1;
			this.attendanceChart.Axis.Y2.MajorGridLines.Visible = true;
			this.attendanceChart.Axis.Y2.MinorGridLines.AlphaLevel = ((System.Byte)(255));
			this.attendanceChart.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.attendanceChart.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.attendanceChart.Axis.Y2.MinorGridLines.Thickness = 1;
			this.attendanceChart.Axis.Y2.MinorGridLines.Visible = false;
			this.attendanceChart.Axis.Y2.ScrollScale.Height = 10;
			this.attendanceChart.Axis.Y2.ScrollScale.Visible = false;
			this.attendanceChart.Axis.Y2.ScrollScale.Width = 15;
			this.attendanceChart.Axis.Y2.TickmarkInterval = 0;
			this.attendanceChart.Axis.Y2.Visible = false;
			this.attendanceChart.Axis.Z.Labels.Flip = false;
			this.attendanceChart.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.attendanceChart.Axis.Z.Labels.ItemFormatString = "";
			this.attendanceChart.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.attendanceChart.Axis.Z.Labels.OrientationAngle = 0;
			this.attendanceChart.Axis.Z.Labels.SeriesLabels.Flip = false;
			this.attendanceChart.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.attendanceChart.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.attendanceChart.Axis.Z.Labels.SeriesLabels.OrientationAngle = 0;
			this.attendanceChart.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attendanceChart.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attendanceChart.Axis.Z.MajorGridLines.AlphaLevel = ((System.Byte)(255));
			this.attendanceChart.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.attendanceChart.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.attendanceChart.Axis.Z.MajorGridLines.Thickness = 1;
			this.attendanceChart.Axis.Z.MajorGridLines.Visible = true;
			this.attendanceChart.Axis.Z.MinorGridLines.AlphaLevel = ((System.Byte)(255));
			this.attendanceChart.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.attendanceChart.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.attendanceChart.Axis.Z.MinorGridLines.Thickness = 1;
			this.attendanceChart.Axis.Z.MinorGridLines.Visible = false;
			this.attendanceChart.Axis.Z.ScrollScale.Height = 10;
			this.attendanceChart.Axis.Z.ScrollScale.Visible = false;
			this.attendanceChart.Axis.Z.ScrollScale.Width = 15;
			this.attendanceChart.Axis.Z.TickmarkInterval = 0;
			this.attendanceChart.Axis.Z.Visible = false;
			this.attendanceChart.Axis.Z2.Labels.Flip = false;
			this.attendanceChart.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.attendanceChart.Axis.Z2.Labels.ItemFormatString = "";
			this.attendanceChart.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.attendanceChart.Axis.Z2.Labels.OrientationAngle = 0;
			this.attendanceChart.Axis.Z2.Labels.SeriesLabels.Flip = false;
			this.attendanceChart.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.attendanceChart.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.attendanceChart.Axis.Z2.Labels.SeriesLabels.OrientationAngle = 0;
			this.attendanceChart.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attendanceChart.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.attendanceChart.Axis.Z2.MajorGridLines.AlphaLevel = ((System.Byte)(255));
			this.attendanceChart.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.attendanceChart.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.attendanceChart.Axis.Z2.MajorGridLines.Thickness = 1;
			this.attendanceChart.Axis.Z2.MajorGridLines.Visible = true;
			this.attendanceChart.Axis.Z2.MinorGridLines.AlphaLevel = ((System.Byte)(255));
			this.attendanceChart.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.attendanceChart.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.attendanceChart.Axis.Z2.MinorGridLines.Thickness = 1;
			this.attendanceChart.Axis.Z2.MinorGridLines.Visible = false;
			this.attendanceChart.Axis.Z2.ScrollScale.Height = 10;
			this.attendanceChart.Axis.Z2.ScrollScale.Visible = false;
			this.attendanceChart.Axis.Z2.ScrollScale.Width = 15;
			this.attendanceChart.Axis.Z2.TickmarkInterval = 0;
			this.attendanceChart.Axis.Z2.Visible = false;
			this.attendanceChart.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomSkin;
			this.attendanceChart.Data.EmptyStyle.LineStyle.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dash;
			this.attendanceChart.Data.EmptyStyle.LineStyle.EndStyle = Infragistics.UltraChart.Shared.Styles.LineCapStyle.Flat;
			this.attendanceChart.Data.EmptyStyle.LineStyle.MidPointAnchors = false;
			this.attendanceChart.Data.EmptyStyle.LineStyle.StartStyle = Infragistics.UltraChart.Shared.Styles.LineCapStyle.Flat;
			this.attendanceChart.EmptyChartText = "";
			this.attendanceChart.ForeColor = System.Drawing.SystemColors.ControlText;
			this.attendanceChart.Location = new System.Drawing.Point(8, 24);
			this.attendanceChart.Name = "attendanceChart";
			pieChartAppearance8.Labels.FormatString = "<ITEM_LABEL>\n<PERCENT_VALUE:#0.00>%";
			pieChartAppearance8.RadiusFactor = 80;
			this.attendanceChart.PieChart = pieChartAppearance8;
			this.attendanceChart.Size = new System.Drawing.Size(526, 310);
			this.attendanceChart.TabIndex = 2;
			this.attendanceChart.Tag = "0";
			this.attendanceChart.TitleBottom.Visible = false;
			this.attendanceChart.Tooltips.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.attendanceChart.Tooltips.FormatString = "<SERIES_LABEL>: <DATA_VALUE:0.0#> Days";
			this.attendanceChart.Tooltips.HighlightDataPoint = false;
			this.attendanceChart.Tooltips.UseControl = false;
			this.attendanceChart.DataItemOver += new Infragistics.UltraChart.Shared.Events.DataItemOverEventHandler(this.attendanceChart_DataItemOver);
			this.attendanceChart.ChartDataDoubleClicked += new Infragistics.UltraChart.Shared.Events.ChartDataClickedEventHandler(this.attendanceChart_ChartDataDoubleClicked);
			// 
			// iconImageList
			// 
			this.iconImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iconImageList.ImageStream")));
			this.iconImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.iconImageList.Images.SetKeyName(0, "");
			// 
			// summaryGroupBox
			// 
			appearance1.FontData.BoldAsString = "True";
			this.summaryGroupBox.Appearance = appearance1;
			this.summaryGroupBox.BackColor = System.Drawing.Color.Transparent;
			appearance2.BorderColor = System.Drawing.Color.SteelBlue;
			this.summaryGroupBox.ContentAreaAppearance = appearance2;
			this.summaryGroupBox.Controls.Add(this.summarySeparator);
			this.summaryGroupBox.Controls.Add(this.employeesLabel);
			this.summaryGroupBox.Controls.Add(this.daysLabel);
			this.summaryGroupBox.Controls.Add(this.employeesAuth);
			this.summaryGroupBox.Controls.Add(this.employeesUnauth);
			this.summaryGroupBox.Controls.Add(this.employeesHoliday);
			this.summaryGroupBox.Controls.Add(this.employeesAbsent);
			this.summaryGroupBox.Controls.Add(this.employeesWork);
			this.summaryGroupBox.Controls.Add(this.totalDays);
			this.summaryGroupBox.Controls.Add(this.unauthLabel);
			this.summaryGroupBox.Controls.Add(this.authLabel);
			this.summaryGroupBox.Controls.Add(this.daysUnauth);
			this.summaryGroupBox.Controls.Add(this.totalDaysLabel);
			this.summaryGroupBox.Controls.Add(this.daysAuth);
			this.summaryGroupBox.Controls.Add(this.holidayLabel);
			this.summaryGroupBox.Controls.Add(this.absenceLabel);
			this.summaryGroupBox.Controls.Add(this.workLabel);
			this.summaryGroupBox.Controls.Add(this.daysWork);
			this.summaryGroupBox.Controls.Add(this.daysAbsent);
			this.summaryGroupBox.Controls.Add(this.daysHoliday);
			this.summaryGroupBox.Location = new System.Drawing.Point(8, 382);
			this.summaryGroupBox.Name = "summaryGroupBox";
			this.summaryGroupBox.Size = new System.Drawing.Size(300, 240);
			this.summaryGroupBox.SupportThemes = false;
			this.summaryGroupBox.TabIndex = 4;
			this.summaryGroupBox.Text = "Absence / Holiday Summary";
			// 
			// summarySeparator
			// 
			this.summarySeparator.BackColor = System.Drawing.Color.SteelBlue;
			this.summarySeparator.Location = new System.Drawing.Point(9, 193);
			this.summarySeparator.Name = "summarySeparator";
			this.summarySeparator.Size = new System.Drawing.Size(284, 1);
			this.summarySeparator.TabIndex = 16;
			// 
			// employeesLabel
			// 
			this.employeesLabel.Location = new System.Drawing.Point(232, 16);
			this.employeesLabel.Name = "employeesLabel";
			this.employeesLabel.Size = new System.Drawing.Size(60, 16);
			this.employeesLabel.TabIndex = 1;
			this.employeesLabel.Text = "Employees";
			this.employeesLabel.Visible = false;
			// 
			// daysLabel
			// 
			this.daysLabel.Location = new System.Drawing.Point(179, 16);
			this.daysLabel.Name = "daysLabel";
			this.daysLabel.Size = new System.Drawing.Size(30, 16);
			this.daysLabel.TabIndex = 0;
			this.daysLabel.Text = "Days";
			this.daysLabel.Visible = false;
			// 
			// employeesAuth
			// 
			appearance3.TextHAlign = Infragistics.Win.HAlign.Center;
			this.employeesAuth.Appearance = appearance3;
			this.employeesAuth.Location = new System.Drawing.Point(232, 156);
			this.employeesAuth.Name = "employeesAuth";
			this.employeesAuth.ReadOnly = true;
			this.employeesAuth.Size = new System.Drawing.Size(60, 21);
			this.employeesAuth.TabIndex = 15;
			this.employeesAuth.Visible = false;
			// 
			// employeesUnauth
			// 
			appearance4.TextHAlign = Infragistics.Win.HAlign.Center;
			this.employeesUnauth.Appearance = appearance4;
			this.employeesUnauth.Location = new System.Drawing.Point(232, 130);
			this.employeesUnauth.Name = "employeesUnauth";
			this.employeesUnauth.ReadOnly = true;
			this.employeesUnauth.Size = new System.Drawing.Size(60, 21);
			this.employeesUnauth.TabIndex = 12;
			this.employeesUnauth.Visible = false;
			// 
			// employeesHoliday
			// 
			appearance5.TextHAlign = Infragistics.Win.HAlign.Center;
			this.employeesHoliday.Appearance = appearance5;
			this.employeesHoliday.Location = new System.Drawing.Point(232, 78);
			this.employeesHoliday.Name = "employeesHoliday";
			this.employeesHoliday.ReadOnly = true;
			this.employeesHoliday.Size = new System.Drawing.Size(60, 21);
			this.employeesHoliday.TabIndex = 6;
			this.employeesHoliday.Visible = false;
			// 
			// employeesAbsent
			// 
			appearance8.TextHAlign = Infragistics.Win.HAlign.Center;
			this.employeesAbsent.Appearance = appearance8;
			this.employeesAbsent.Location = new System.Drawing.Point(232, 104);
			this.employeesAbsent.Name = "employeesAbsent";
			this.employeesAbsent.ReadOnly = true;
			this.employeesAbsent.Size = new System.Drawing.Size(60, 21);
			this.employeesAbsent.TabIndex = 9;
			this.employeesAbsent.Visible = false;
			// 
			// employeesWork
			// 
			appearance11.TextHAlign = Infragistics.Win.HAlign.Center;
			this.employeesWork.Appearance = appearance11;
			this.employeesWork.Location = new System.Drawing.Point(232, 208);
			this.employeesWork.Name = "employeesWork";
			this.employeesWork.ReadOnly = true;
			this.employeesWork.Size = new System.Drawing.Size(60, 21);
			this.employeesWork.TabIndex = 19;
			this.employeesWork.Visible = false;
			// 
			// totalDays
			// 
			appearance12.TextHAlign = Infragistics.Win.HAlign.Center;
			this.totalDays.Appearance = appearance12;
			this.totalDays.Location = new System.Drawing.Point(164, 36);
			this.totalDays.Name = "totalDays";
			this.totalDays.ReadOnly = true;
			this.totalDays.Size = new System.Drawing.Size(60, 21);
			this.totalDays.TabIndex = 3;
			// 
			// unauthLabel
			// 
			this.unauthLabel.Location = new System.Drawing.Point(50, 132);
			this.unauthLabel.Name = "unauthLabel";
			this.unauthLabel.Size = new System.Drawing.Size(78, 16);
			this.unauthLabel.TabIndex = 10;
			this.unauthLabel.Text = "Unauthorised:";
			this.unauthLabel.Visible = false;
			// 
			// authLabel
			// 
			this.authLabel.Location = new System.Drawing.Point(50, 158);
			this.authLabel.Name = "authLabel";
			this.authLabel.Size = new System.Drawing.Size(78, 16);
			this.authLabel.TabIndex = 13;
			this.authLabel.Text = "Authorised:";
			this.authLabel.Visible = false;
			// 
			// daysUnauth
			// 
			appearance13.TextHAlign = Infragistics.Win.HAlign.Center;
			this.daysUnauth.Appearance = appearance13;
			this.daysUnauth.Location = new System.Drawing.Point(164, 130);
			this.daysUnauth.Name = "daysUnauth";
			this.daysUnauth.ReadOnly = true;
			this.daysUnauth.Size = new System.Drawing.Size(60, 21);
			this.daysUnauth.TabIndex = 11;
			this.daysUnauth.Visible = false;
			// 
			// totalDaysLabel
			// 
			this.totalDaysLabel.Location = new System.Drawing.Point(8, 38);
			this.totalDaysLabel.Name = "totalDaysLabel";
			this.totalDaysLabel.Size = new System.Drawing.Size(116, 16);
			this.totalDaysLabel.TabIndex = 2;
			this.totalDaysLabel.Text = "Total Working Days:";
			// 
			// daysAuth
			// 
			appearance14.TextHAlign = Infragistics.Win.HAlign.Center;
			this.daysAuth.Appearance = appearance14;
			this.daysAuth.Location = new System.Drawing.Point(164, 156);
			this.daysAuth.Name = "daysAuth";
			this.daysAuth.ReadOnly = true;
			this.daysAuth.Size = new System.Drawing.Size(60, 21);
			this.daysAuth.TabIndex = 14;
			this.daysAuth.Visible = false;
			// 
			// holidayLabel
			// 
			this.holidayLabel.Location = new System.Drawing.Point(8, 80);
			this.holidayLabel.Name = "holidayLabel";
			this.holidayLabel.Size = new System.Drawing.Size(116, 16);
			this.holidayLabel.TabIndex = 4;
			this.holidayLabel.Text = "Total Days Holiday:";
			// 
			// absenceLabel
			// 
			this.absenceLabel.Location = new System.Drawing.Point(8, 106);
			this.absenceLabel.Name = "absenceLabel";
			this.absenceLabel.Size = new System.Drawing.Size(116, 16);
			this.absenceLabel.TabIndex = 7;
			this.absenceLabel.Text = "Total Days Absent:";
			// 
			// workLabel
			// 
			this.workLabel.Location = new System.Drawing.Point(8, 210);
			this.workLabel.Name = "workLabel";
			this.workLabel.Size = new System.Drawing.Size(116, 16);
			this.workLabel.TabIndex = 17;
			this.workLabel.Text = "Actual Working Days:";
			// 
			// daysWork
			// 
			appearance15.TextHAlign = Infragistics.Win.HAlign.Center;
			this.daysWork.Appearance = appearance15;
			this.daysWork.Location = new System.Drawing.Point(164, 208);
			this.daysWork.Name = "daysWork";
			this.daysWork.ReadOnly = true;
			this.daysWork.Size = new System.Drawing.Size(60, 21);
			this.daysWork.TabIndex = 18;
			// 
			// daysAbsent
			// 
			appearance16.TextHAlign = Infragistics.Win.HAlign.Center;
			this.daysAbsent.Appearance = appearance16;
			this.daysAbsent.Location = new System.Drawing.Point(164, 104);
			this.daysAbsent.Name = "daysAbsent";
			this.daysAbsent.ReadOnly = true;
			this.daysAbsent.Size = new System.Drawing.Size(60, 21);
			this.daysAbsent.TabIndex = 8;
			// 
			// daysHoliday
			// 
			appearance20.TextHAlign = Infragistics.Win.HAlign.Center;
			this.daysHoliday.Appearance = appearance20;
			this.daysHoliday.Location = new System.Drawing.Point(164, 78);
			this.daysHoliday.Name = "daysHoliday";
			this.daysHoliday.ReadOnly = true;
			this.daysHoliday.Size = new System.Drawing.Size(60, 21);
			this.daysHoliday.TabIndex = 5;
			// 
			// report6Picture
			// 
			this.report6Picture.BackColor = System.Drawing.Color.Transparent;
			this.report6Picture.BorderShadowColor = System.Drawing.Color.Empty;
			this.report6Picture.Cursor = System.Windows.Forms.Cursors.Hand;
			this.report6Picture.Image = ((object)(resources.GetObject("report6Picture.Image")));
			this.report6Picture.Location = new System.Drawing.Point(866, 280);
			this.report6Picture.Name = "report6Picture";
			this.report6Picture.Size = new System.Drawing.Size(48, 48);
			this.report6Picture.TabIndex = 13;
			this.report6Picture.Click += new System.EventHandler(this.report6_Click);
			// 
			// report6Label
			// 
			this.report6Label.BackColor = System.Drawing.Color.Transparent;
			this.report6Label.Cursor = System.Windows.Forms.Cursors.Hand;
			this.report6Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			appearance17.FontData.UnderlineAsString = "True";
			this.report6Label.HotTrackAppearance = appearance17;
			this.report6Label.HotTracking = true;
			this.report6Label.Location = new System.Drawing.Point(922, 284);
			this.report6Label.Name = "report6Label";
			this.report6Label.Size = new System.Drawing.Size(70, 40);
			this.report6Label.TabIndex = 14;
			this.report6Label.Text = "Absence && Holiday Summary";
			this.report6Label.Click += new System.EventHandler(this.report6_Click);
			// 
			// ManagerControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.report6Picture);
			this.Controls.Add(this.report6Label);
			this.Controls.Add(this.summaryGroupBox);
			this.Controls.Add(this.chartGroupBox);
			this.Controls.Add(this.criteriaGroupBox);
			this.Controls.Add(this.report2Picture);
			this.Controls.Add(this.report2Label);
			this.Controls.Add(this.report3Picture);
			this.Controls.Add(this.report3Label);
			this.Controls.Add(this.report4Picture);
			this.Controls.Add(this.report4Label);
			this.Controls.Add(this.report5Picture);
			this.Controls.Add(this.report5Label);
			this.Controls.Add(this.closePicture);
			this.Controls.Add(this.closeLabel);
			this.Controls.Add(this.titlePicture);
			this.Controls.Add(this.titleLabel);
			this.Name = "ManagerControl";
			this.Size = new System.Drawing.Size(1000, 630);
			this.Load += new System.EventHandler(this.ManagerControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.criteriaGroupBox)).EndInit();
			this.criteriaGroupBox.ResumeLayout(false);
			this.criteriaGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.location)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.department)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.weekEnd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.weekStart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.yearDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.monthDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dayDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateSelection)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chartGroupBox)).EndInit();
			this.chartGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.attPrev2Chart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.attPrev1Chart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.attendanceChart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.summaryGroupBox)).EndInit();
			this.summaryGroupBox.ResumeLayout(false);
			this.summaryGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.employeesAuth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.employeesUnauth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.employeesHoliday)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.employeesAbsent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.employeesWork)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.totalDays)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.daysUnauth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.daysAuth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.daysWork)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.daysAbsent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.daysHoliday)).EndInit();
			this.ResumeLayout(false);

		}

		// set connection handles
		/// <summary>
		/// Sets up the ADO connections
		/// </summary>
		public void setConnectionManager( AdoConnectionManager ado )
		{
			// A handler must be attached to GetApplicationData before this call; its result is
			// kept for access checks, security level and the report dialogs.
			appData = GetApplicationData( this, new System.EventArgs() );		// get application data

			adoManager = ado;
			
			// With no connection only adoManager is stored; the lists stay null and the combos
			// stay empty.
			if ( adoManager != null )
			{
				employeeManager.setEmployeeManagerAdo( adoManager.getEmployeeManagerAdo() );		// set connection handles
				optionManager.setOptionManagerAdo( adoManager.getOptionManagerAdo() );		
				reasonList = optionManager.getOptionList( DataOptionType.AbsenceReasons, true );	
				patternManager.setEmployeeWorkPatternManagerAdo( adoManager.getEmployeeWorkPatternManagerAdo() );	
				patternList = patternManager.getWorkPatternList();
				OptionPropertiesManagerData optionPropertiesManager = new OptionPropertiesManagerData();
				optionPropertiesManager.setOptionPropertiesManagerAdo( adoManager.getOptionPropertiesManagerAdo() );
				reasonPropertyList = optionPropertiesManager.getOptionPropertiesList();	

				// Before load detectChange is still false, so filling and selecting these combos
				// does not trigger a redraw through date_ValueChanged.
				department.setOptionManager( optionManager );		// populate department combo box
				department.getOptions(false, true);

				location.setOptionManager( optionManager );	// populate location combo box
				location.getOptions(false, true);	

				// The first entry is selected only when the list has items, so an empty list
				// leaves no selection.
				if ( department.Items.Count > 0 )
					department.SelectedIndex = 0;

				if ( location.Items.Count > 0 )
					location.SelectedIndex = 0;
			}
		}

		#endregion

		#region Attendance Chart
		/// <summary>
		/// Triggers when the control is loaded.
		/// Calculate the days absent, holiday & work for the employees selected.
		/// </summary>
		private void ManagerControl_Load( object sender, System.EventArgs e )
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;					// set cursor to wait

			// Order matters: the dates are set while detectChange is false so no redraw runs
			// before the chart tables exist; the tables and palette come next; then one explicit
			// redraw.
			initialiseDates( true );

			initialiseAttendanceChart();

			showAttendanceData();

			this.Cursor = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// Initialises the values associated with the current date selection controls.
		/// </summary>
		private void initialiseDates( bool addMonthNames )
		{
			// Shared by load and the Today button. Only the first call adds month names, so the
			// month list is never filled twice.
			DateTime today = DateTime.Today;
			dayDate.Value = today;

			if ( addMonthNames )
			{
				// MonthNames holds thirteen entries for a twelve-month calendar, the last one
				// empty; the length test skips it, and each month's data value is its position
				// from 1, so January is 1 and December is 12.
				foreach ( string month in DateTimeFormatInfo.CurrentInfo.MonthNames )
				{
					if ( month.Length > 0 )
						monthDate.Items.Add( monthDate.Items.Count + 1, month );
				}
			}

			string todayMonth = today.Month.ToString();
			// Selects the month item whose value matches today's month number, for example "3" in
			// March.
			foreach ( ValueListItem item in monthDate.Items )
			{
				if ( item.DataValue != null && item.DataValue.ToString() == todayMonth )
				{
					monthDate.SelectedItem = item;
					break;
				}
			}

			yearDate.Text = today.Year.ToString();

			// get start & end of current week

			while ( today.DayOfWeek != DayOfWeek.Sunday )
				today = today.AddDays( -1 );

			// The loop above walked back to the Sunday on or before today, and the loop below
			// walks forward to the Saturday on or after it; for example, a Wednesday gives the
			// Sunday three days earlier and the Saturday three days later.
			weekStart.Value = today;
			today = DateTime.Today;

			while ( today.DayOfWeek != DayOfWeek.Saturday )
				today = today.AddDays( 1 );

			weekEnd.Value = today;

			// Change detection is enabled only after every date control holds its new value.
			detectChange = true;
		}

		/// <summary>
		/// Initialise the attendance charts and their colour palette.
		/// </summary>
		private void initialiseAttendanceChart()
		{
			// populate the attendance chart's dataset with absence types

			chartDataTable.Columns.Add( "Category", typeof( System.String ) );		
			// Column positions are fixed: index 1 is days, 2 is the type id and 3 is the employee
			// count. showAbsent, setChartProperties and the double-click handler address the
			// columns by these positions.
			chartDataTable.Columns.Add( "Days", typeof( System.Double ) );
			chartDataTable.Columns.Add( "id", typeof( System.Int64 ) );
			chartDataTable.Columns.Add( "Employees", typeof( System.Int32 ) );

			if ( optionManager != null )
			{
				absenceList = optionManager.getOptionList( DataOptionType.AbsenceType, true );	// Get absence / holidays

				if ( absenceList != null )
				{
					// One array is reused for every row; assigning ItemArray copies its values
					// into the row.
					object[] objectArray = new object[4];
					DataRow dataRow = null;

					foreach ( OptionData option in absenceList )
					{
						objectArray[0] = option.getName();
						objectArray[1] = 0;
						objectArray[2] = option.getID();
						objectArray[3] = 0;
						dataRow = chartDataTable.NewRow();
						dataRow.ItemArray = objectArray;
						chartDataTable.Rows.Add( dataRow );
					}

					// The extra entry keeps absenceList aligned with the extra table row, so the
					// palette gets a colour for the 'No Time Off' slice as well.
					absenceList.Add( new OptionData() );		// the 'no time off' option

					objectArray[0] = "No Time Off";
					objectArray[1] = 0;
					// An id of 0 marks the 'No Time Off' row, and showAbsent and the double-click
					// handler find it by that value.
					objectArray[2] = 0;
					objectArray[3] = 0;
					dataRow = chartDataTable.NewRow();
					dataRow.ItemArray = objectArray;
					chartDataTable.Rows.Add( dataRow );
				}
			}

			// The copies are taken after the rows are filled, so all three tables have the same
			// rows but hold independent values.
			chartPrev1DataTable = chartDataTable.Copy();
			chartPrev2DataTable = chartDataTable.Copy();

			setChartProperties( attendanceChart, chartDataTable );
			setChartProperties( attPrev1Chart, chartPrev1DataTable );
			setChartProperties( attPrev2Chart, chartPrev2DataTable );

			// Runs after the tables are built; it also reads adoManager, so setConnectionManager
			// must already have run.
			initialiseKey();
		}

		/// <summary>
		/// Populate the column mapping, other settings and set the data source.
		/// </summary>
		private void setChartProperties( UltraChart chart, DataTable dataTable )
		{
			// Column 3 (employee count) is left out of the plotted data, so only days size the
			// slices, while the count stays in the table for the tooltip. The first two slices
			// start pulled out, and slices under 0.01 percent fall into the chart's others
			// category.
			chart.Data.IncludeColumn( 3, false );
			chart.DataSource = dataTable;
			chart.PieChart.BreakSlice( 0, true );
			chart.PieChart.BreakSlice( 1, true );
			chart.PieChart.OthersCategoryPercent = 0.01;

			// Tooltips render through the custom ChartLabel token, which is given this chart's own
			// table.
			Hashtable labelHash = new Hashtable();
			labelHash.Add( "ChartLabel", new ChartDaysEmployeesLabel( dataTable ) );
			chart.LabelHash = labelHash;
			chart.Tooltips.Format = TooltipStyle.Custom;
			chart.Tooltips.FormatString = "<ChartLabel>";
		}

		/// <summary>
		/// Sets up the colour palette of the attendance charts.
		/// </summary>
		private void initialiseKey()
		{
			// Adds one paint element per absenceList entry in list order, so the nth colour goes
			// to the nth row. Options named exactly "Holiday" get yellow and also set
			// holidayTypeID. Options named "Absence" get red and set absenceTypeID. An empty name
			// gets blue. Any other option uses its stored planner colour, or red when it has no
			// properties. Each paint element object is added to all three charts.
			if ( absenceList != null )
			{
				Color color;
				OptionPropertiesManagerData optionPropertiesManager = new OptionPropertiesManagerData();
				optionPropertiesManager.setOptionPropertiesManagerAdo( adoManager.getOptionPropertiesManagerAdo() );
				OptionPropertiesData optionProperties = null;

				foreach ( OptionData option in absenceList )
				{
					if ( option != null )
					{
						if ( option.getName().CompareTo( "Holiday" ) == 0 )
						{
							color = Color.Yellow;
							holidayTypeID = option.getID();
						}
						else if ( option.getName().CompareTo( "Absence" ) == 0 )
						{
							color = Color.Red;
							absenceTypeID = option.getID();
						}
						else if ( option.getName().Length == 0 )
						{
							color = Color.DodgerBlue;
						}
						else
						{
							color = Color.Red;

							if ( optionPropertiesManager != null )
							{
								optionProperties = optionPropertiesManager.getPropertiesForOption( option.getID() );

								if ( optionProperties != null )
									color = Color.FromArgb( optionProperties.getPlannerColour() );
							}
						}

						// color palette
						PaintElement paintElement = new PaintElement();
						paintElement.ElementType = PaintElementType.CustomBrush;
						paintElement.Fill = color;
						attendanceChart.ColorModel.Skin.PEs.Add( paintElement );
						attPrev1Chart.ColorModel.Skin.PEs.Add( paintElement );
						attPrev2Chart.ColorModel.Skin.PEs.Add( paintElement );
					}
				}
			}
		}

		/// <summary>
		/// Move the selected attendance 'slice' out of the doughnut chart.
		/// </summary>
		private void attendanceChart_DataItemOver( object sender, Infragistics.UltraChart.Shared.Events.ChartDataEventArgs e )
		{
			// Clears all pulled-out slices and pulls out only the hovered one, so the two slices
			// broken out at setup go back on the first hover.
			UltraChart chart = sender as UltraChart;

			if ( chart != null )
			{
				chart.PieChart.BreakSliceReset();
				chart.PieChart.BreakSlice( e.DataRow, true );
			}
		}

		#endregion

		#region events

		/// <summary>
		/// Close the Manager Control
		/// </summary>
		private void close_Click(object sender, System.EventArgs e)
		{
			// Closes the whole hosting form, not just this control.
			ParentForm.Close();
		}

		/// <summary>
		/// Set selection criteria and charts to today's date.
		/// </summary>
		private void todayButton_Click(object sender, System.EventArgs e)
		{
			// Detection is switched off so that resetting the day, month, year and week controls
			// does not redraw once per control. initialiseDates switches it back on at its end,
			// and one explicit redraw follows. Month names are not added again.
			detectChange = false;
			initialiseDates( false );
			showAttendanceData();
		}

		/// <summary>
		/// Move selection range forward by one day, week, month or year and update the charts.
		/// </summary>
		private void nextButton_Click(object sender, System.EventArgs e)
		{
			moveDate( true );
		}

		/// <summary>
		/// Move selection range back by one day, week, month or year and update the charts.
		/// </summary>
		private void previousButton_Click(object sender, System.EventArgs e)
		{
			moveDate( false );
		}

		/// <summary>
		/// Move selection range by one unit and update the charts.
		/// </summary>
		private void moveDate( bool forward )
		{
			// Day mode moves dayDate by one day, which redraws through date_ValueChanged. Week
			// mode shifts both ends by seven days with detection off, then redraws once. Month
			// mode steps the month combo, and its change event redraws. Year mode, and a month
			// step that wraps past December or January, changes yearDate and redraws explicitly.
			// yearDate has no change handler.
			int dateSelectionIndex = (int)dateSelection.Value;
			bool moreToShow = false;

			if ( dateSelectionIndex == (int)DateSelection.Day )						// move forwards / backwards by one day
			{
				DateTime day = (DateTime)dayDate.Value;
				dayDate.Value = day.AddDays( ( forward ) ? 1 : -1 );
			}
			else if ( dateSelectionIndex == (int)DateSelection.Week )				// move forwards / backwards by one week
			{
				detectChange = false;
				DateTime dateStart = (DateTime)weekStart.Value;
				dateStart = dateStart.AddDays( ( forward ) ? 7 : -7 );
				weekStart.Value = dateStart;
				dateStart = (DateTime)weekEnd.Value;
				dateStart = dateStart.AddDays( ( forward) ? 7 : -7 );
				weekEnd.Value = dateStart;
				showAttendanceData();
				detectChange = true;
			}
			else if ( dateSelectionIndex == (int)DateSelection.Month )				// move forwards / backwards by one month
			{
				// Wrapping relies on month values running from 1 to the item count: going forward
				// from December selects January and sets moreToShow so the year block adds one;
				// going back from January selects December and subtracts one.
				if ( forward && (int)monthDate.SelectedItem.DataValue == monthDate.Items.Count )
				{
					detectChange = false;
					monthDate.SelectedIndex = 0;
					moreToShow = true;
				}
				else if ( !forward && (int)monthDate.SelectedItem.DataValue == 1 )
				{
					detectChange = false;
					monthDate.SelectedIndex = monthDate.Items.Count - 1;
					moreToShow = true;
				}
				else
				{
					monthDate.SelectedIndex = ( forward ) ? monthDate.SelectedIndex + 1 : monthDate.SelectedIndex - 1;
				}
			}

			if ( dateSelectionIndex == (int)DateSelection.Year || moreToShow )		// move forwards / backwards by one year
			{
				// yearDate is read-only and only ever set by code, so its text is a whole year
				// number.
				int year = int.Parse( yearDate.Text );
				year = ( forward ) ? year + 1 : year - 1;
				yearDate.Text = year.ToString();
				showAttendanceData();
				detectChange = true;
			}
		}

		/// <summary>
		/// Show the right amount of data for the selection made.
		/// </summary>
		private void dateSelection_ValueChanged( object sender, System.EventArgs e )
		{
			// Redraws whatever detectChange holds; getDefaultDates, called by the redraw, also
			// unlocks only the controls for the new selection mode.
			showAttendanceData();
		}

		/// <summary>
		/// Date control has changed, so show the absence information for the new dates.
		/// </summary>
		private void date_ValueChanged( object sender, System.EventArgs e )
		{
			if ( detectChange )
				showAttendanceData();
		}

		/// <summary>
		/// weekStart control's value has changed, so set weekEnd to this value if it occurs before weekStart.
		/// </summary>
		private void weekStart_ValueChanged( object sender, System.EventArgs e )
		{
			// If the new start falls after the end, the end is moved to the start, giving a
			// one-day range. Detection is off during that set so weekEnd's handler does not
			// redraw, and it is restored only if it was on. The single redraw then comes through
			// date_ValueChanged.
			DateTime start = (DateTime)weekStart.Value;
			DateTime end = (DateTime)weekEnd.Value;

			if ( start.CompareTo( end ) > 0 )
			{
				bool trigger = detectChange;
				detectChange = false;
				weekEnd.Value = start;

				if ( trigger )
					detectChange = true;
			}

			date_ValueChanged( sender, e );
		}

		/// <summary>
		/// weekEnd control's value has changed, so set weekStart to this value if it occurs after weekEnd.
		/// </summary>
		private void weekEnd_ValueChanged( object sender, System.EventArgs e )
		{
			// Mirror of weekStart_ValueChanged: an end before the start pulls the start back to
			// the end, with one redraw afterwards.
			DateTime start = (DateTime)weekStart.Value;
			DateTime end = (DateTime)weekEnd.Value;

			if ( end.CompareTo( start ) < 0 )
			{
				bool trigger = detectChange;
				detectChange = false;
				weekStart.Value = end;

				if ( trigger )
					detectChange = true;
			}

			date_ValueChanged( sender, e );
		}

		/// <summary>
		/// Allow the user to use a short hand method of selecting the start and end dates.
		/// E.g. if it's a week that's needed here then one date is all that's needed, insert it
		/// into the control it pertains to and the other date will be calculated along with the ReadOnly value.
		/// </summary>
		private void getDefaultDates( ref DateTime startDate, ref DateTime endDate )
		{
			// First makes every control outside the selected mode read-only, then unlocks the ones
			// for that mode and returns its inclusive range. If the selection is outside 0 to 3,
			// the ref arguments are left as passed in.
			int dateSelectionIndex = (int)dateSelection.Value;
			// The year is parsed in every mode, even when the Day or Week mode never uses it.
			int year = int.Parse( yearDate.Text );

			if ( dateSelectionIndex != (int)DateSelection.Day )
				dayDate.ReadOnly = true;

			if ( dateSelectionIndex != (int)DateSelection.Week )
			{
				weekStart.ReadOnly = true;
				weekEnd.ReadOnly = true;
			}

			if ( dateSelectionIndex != (int)DateSelection.Month )
				monthDate.ReadOnly = true;

			if ( dateSelectionIndex == (int)DateSelection.Day )
			{
				startDate = endDate = (DateTime)dayDate.Value;
				dayDate.ReadOnly = false;
			}
			else if ( dateSelectionIndex == (int)DateSelection.Week )
			{
				weekStart.ReadOnly = false;
				weekEnd.ReadOnly = false;
				startDate = (DateTime)weekStart.Value;
				endDate = (DateTime)weekEnd.Value;
			}
			else if ( dateSelectionIndex == (int)DateSelection.Month )
			{
				int month = (int)monthDate.SelectedItem.DataValue;
				startDate = new DateTime( year, month, 1 );
				// For example, month 2 gives the first of February to the day before the first of
				// March, so 28 or 29 days depending on the year.
				endDate = startDate.AddMonths( 1 ).AddDays( -1 );
				monthDate.ReadOnly = false;
			}
			else if ( dateSelectionIndex == (int)DateSelection.Year )
			{
				startDate = new DateTime( year, 1, 1 );
				endDate = new DateTime( year, 12, 31 );
			}
		}

		/// <summary>
		/// Get dates for date range before the start given.
		/// </summary>
		private void getPreviousDates( DateTime startDate, DateTime endDate, ref DateTime startPrev, ref DateTime endPrev, int count )
		{
			// Each mode returns a range of the same kind that ends just before the given one.
			// Repeated calls with count 1 chain back one period at a time.
			startPrev = startDate;
			endPrev = endDate;

			int dateSelectionIndex = (int)dateSelection.Value;

			if ( dateSelectionIndex == (int)DateSelection.Day )
			{
				startPrev = startDate.AddDays( -count );
				endPrev = endDate.AddDays( -count );
			}
			else if ( dateSelectionIndex == (int)DateSelection.Week )
			{
				// The earlier range keeps the same length and ends count days before the start; a
				// Sunday-to-Saturday week, six days apart, gives the previous Sunday-to-Saturday
				// week.
				TimeSpan diff = endDate.Subtract( startDate );
				endPrev = startDate.AddDays( -count );
				startPrev = endPrev.Subtract( diff );
			}
			else if ( dateSelectionIndex == (int)DateSelection.Month )
			{
				// The end is the earlier month's own last day, taken from its start, so a period after
				// a shorter month still ends on day 31 where its month has one.
				startPrev = startDate.AddMonths( -count );
				// For example, a range starting on the first of March gives the first to the last
				// of February.
				endPrev = startPrev.AddMonths( 1 ).AddDays( -1 );
			}
			else if ( dateSelectionIndex == (int)DateSelection.Year )
			{
				startPrev = startDate.AddYears( -count );
				endPrev = endDate.AddYears( -count );
			}
		}

		/// <summary>
		/// Calculate the days absent, holiday & work for the employees selected.
		/// </summary>
		private void showAttendanceData()
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;					// set cursor to wait
			// The current range is written into slot 0, which is the attendanceChart Tag value
			// read back below.
			getDefaultDates( ref chartStartDate[0], ref chartEndDate[0] );			// get date selections

			long departmentID = department.getSelectedItem();						// get department / location selections
			long locationID = location.getSelectedItem();
			long tagValue = long.Parse( attendanceChart.Tag.ToString() );				// get tagValues, used for getting chartDates
			long tagValuePrev1 = long.Parse( attPrev1Chart.Tag.ToString() );
			long tagValuePrev2 = long.Parse( attPrev2Chart.Tag.ToString() );
			
			// The "all locations" option is turned into 0, meaning no location filter.
			if ( locationID == OptionManagerData.GetAllLocationDataOptionID( adoManager.getDSN() ) )
				locationID = 0;

			// The access check is skipped when either filter is 0. When access is refused, only
			// the slice highlight is cleared, and the charts keep their previous data.
			if ( departmentID == 0 || locationID == 0 || appData.isAccessGranted( departmentID, locationID ) )
			{
				if ( employeeManager != null && appData != null )
				{
					// The employee list and leaver list are fetched once and shared by all three
					// periods.
					ArrayList employees = employeeManager.getEmployeeSearchList(	string.Empty,			// return a list of the employees for a given employee 
						string.Empty, string.Empty, true, departmentID, locationID, 0,							// department & location
						appData.getSecurityLevel(), appData.getDepartmentLocationList() );

					EmployeeLeaverManagerData employeeLeaverManager = new EmployeeLeaverManagerData();		// Use the employee leaver ado
					employeeLeaverManager.setEmployeeLeaverManagerAdo( adoManager.getEmployeeLeaverManagerAdo() );

					ArrayList employeeLeaverList = employeeLeaverManager.getLeaverList();

					// Annotation 1 is the second box annotation from InitializeComponent, the one
					// holding the date range text.
					BoxAnnotation boxAnnotation = attendanceChart.Annotations[1] as BoxAnnotation;
					boxAnnotation.Text = string.Format( "{0} - {1}",
						chartStartDate[tagValue].ToShortDateString(), chartEndDate[tagValue].ToShortDateString() );
					showAbsent( chartStartDate[tagValue], chartEndDate[tagValue], departmentID, locationID, attendanceChart, chartDataTable, employees, employeeLeaverList, true );

					// Each previous range is derived from the one before it; in Month mode, for
					// example, March gives February for chart 1 and January for chart 2.
					getPreviousDates( chartStartDate[tagValue], chartEndDate[tagValue], ref chartStartDate[tagValuePrev1], ref chartEndDate[tagValuePrev1], 1 );
					boxAnnotation = attPrev1Chart.Annotations[1] as BoxAnnotation;
					boxAnnotation.Text = string.Format( "{0} - {1}",
						chartStartDate[tagValuePrev1].ToShortDateString(), chartEndDate[tagValuePrev1].ToShortDateString() );
					showAbsent( chartStartDate[tagValuePrev1], chartEndDate[tagValuePrev1], departmentID, locationID, attPrev1Chart, chartPrev1DataTable, employees, employeeLeaverList, false );

					getPreviousDates( chartStartDate[tagValuePrev1], chartEndDate[tagValuePrev1], ref chartStartDate[tagValuePrev2], ref chartEndDate[tagValuePrev2], 1 );
					boxAnnotation = attPrev2Chart.Annotations[1] as BoxAnnotation;
					boxAnnotation.Text = string.Format( "{0} - {1}",
						chartStartDate[tagValuePrev2].ToShortDateString(), chartEndDate[tagValuePrev2].ToShortDateString() );
					showAbsent( chartStartDate[tagValuePrev2], chartEndDate[tagValuePrev2], departmentID, locationID, attPrev2Chart, chartPrev2DataTable, employees, employeeLeaverList, false );
				}
			}
			else
			{
				attendanceChart.PieChart.ColumnIndex = -1;
				attPrev1Chart.PieChart.ColumnIndex = -1;
				attPrev2Chart.PieChart.ColumnIndex = -1;
			}

			this.Cursor = System.Windows.Forms.Cursors.Default;					// set cursor back to normal
		}

		/// <summary>
		/// Returns whether an employee was employed for the date range
		/// </summary>
		private bool isEmployed( EmployeeData employee, ArrayList leaverList, DateTime start, DateTime end )
		{
			// An employee counts as employed when their start date is on or before the range end,
			// and they either have no leaver record, have a record not marked as a leaver, or left
			// on or after the range start. Someone leaving mid-range therefore counts as employed.
			// Only the first matching leaver record is used.
			bool employed = false;

			if ( adoManager != null && employee != null && employee.getStartDate() <= end )
			{
				long id = employee.getID();
				EmployeeLeaverData leaver = null;

				foreach ( EmployeeLeaverData employeeLeaver in leaverList )
				{
					if ( employeeLeaver.getCalrinixID() == id )
					{
						leaver = new EmployeeLeaverData();
						employeeLeaver.CopyTo( leaver );
						break;
					}
				}

				if ( leaver != null )
				{
					if ( leaver.getLeaver() )
					{
						if ( leaver.getLeavingDate() >= start ) 
							employed = true;
					}
					else
						employed = true;
				}
				else
					employed = true;
			}

			return employed;
		}

		/// <summary>
		/// Add absence information to the doughnut charts.
		/// </summary>
		private void showAbsent( DateTime start, DateTime end, long departmentID, long locationID, UltraChart chart, DataTable dataTable, ArrayList employeeList, ArrayList leaverList, bool setSummary )
		{
			// reset previous values and locate the 'no time off' row
			long workIndex = 0;
			// Zeroes the days and employee columns of every row and finds the 'No Time Off' row by
			// its id "0"; if no row has that id, workIndex stays at 0.
			int rowIndex = 0;
			foreach ( DataRow dataRow in dataTable.Rows )
			{
				object[] objectArray = dataRow.ItemArray;
				objectArray[1] = 0;
				objectArray[3] = 0;
				dataRow.ItemArray = objectArray;

				if ( objectArray[2].ToString().CompareTo( "0" ) == 0 )		// 'no time off'
					workIndex = rowIndex;

				rowIndex++;
			}

			// Only the current-period call touches the summary fields.
			if ( setSummary )
			{
				employeesWork.Clear();
				daysWork.Clear();
				employeesHoliday.Clear();
				daysHoliday.Clear();
				employeesAbsent.Clear();
				daysAbsent.Clear();
			}

			if ( adoManager != null )													// show results
			{
				EmployeeAttendanceManagerData attendanceManager = new EmployeeAttendanceManagerData();
				attendanceManager.setEmployeeAttendanceManagerAdo( adoManager.getEmployeeAttendanceManagerAdo() );
				ArrayList attendanceList = attendanceManager.getAttendanceList( start, end, 0, departmentID, locationID, appData.getSecurityLevel() );

				if ( attendanceList != null && employeeList != null )
				{
					EmployeeWorkPatternManagerData workPatternManager = new EmployeeWorkPatternManagerData();
					workPatternManager.setEmployeeWorkPatternManagerAdo( adoManager.getEmployeeWorkPatternManagerAdo() );
					DataRow dataRow = null;
					ArrayList empAbsList = new ArrayList();
					ArrayList empHolList = new ArrayList();
					// Each slot matches a table row by index. The slots after the rows (from extra)
					// collect bank holiday, authorised and unauthorised days in daysArray, and
					// authorised and unauthorised employees in totalArray.
					int extra = dataTable.Rows.Count;
					int[] totalArray = new int[extra + 2];
					// For example, a table of three rows gives extra 3: daysArray slots 0 to 2 are
					// the rows, 3 is bank holidays, 4 authorised and 5 unauthorised; totalArray
					// slots 3 and 4 are authorised and unauthorised employees.
					double[] daysArray = new double[extra + 3];
					OptionData reasonBankHoliday = null;
					// idBankHoliday is the first reason whose lower-cased name equals "bank
					// holiday".
					long idBankHoliday = 0;

					// get Bank Holiday ID
					for ( int i = 0; i < reasonList.Count; i++ )
					{
						reasonBankHoliday = reasonList[i] as OptionData;

						if ( reasonBankHoliday != null && reasonBankHoliday.getName().ToLower().CompareTo( "bank holiday" ) == 0 )
						{
							idBankHoliday = reasonBankHoliday.getID();
							break;
						}
					}

					// Records whose employee is not in employeeList are skipped.
					foreach ( EmployeeAttendanceData attendance in attendanceList )		// go through each holiday / absence
					{
						if ( attendance != null )
						{
							EmployeeData employee = null;

							foreach ( EmployeeData emp in employeeList )				
							{
								if ( emp.getID() == attendance.getCalrinixID() )
								{
									employee = new EmployeeData();
									emp.CopyTo( employee );
									break;
								}
							}

							if ( employee != null )
							{
								long employeeID = employee.getID();
								long attendanceTypeID = attendance.getCategoryID();
								long reasonID = attendance.getReasonID();
								// A record counts for no more days than the employee's work
								// pattern gives inside the range; for example, a ten-day record
								// seen through a week with five working days counts as five.
								double attendanceDurationDays = Math.Min( attendance.getDurationDays(),
									workPatternManager.getNumberOfDays(
									workPatternManager.getWorkPatternData( patternList, employeeID ), start, end ) );

								for ( int i = 0; i < dataTable.Rows.Count; i++ )
								{
									dataRow = dataTable.Rows[i];

									// The record goes to the first row with its type id. Bank
									// holiday days go to the extra slot instead of the row, so
									// they do not appear in the type's slice.
									if ( long.Parse( dataRow.ItemArray[2].ToString() ) == attendanceTypeID )	// hoilday / absence
									{
										if ( reasonID == idBankHoliday )										// it's a Bank Holiday
										{
											daysArray[extra] += attendanceDurationDays;
										}
										else
										{
											daysArray[i] += attendanceDurationDays;
										}

										if ( holidayTypeID == attendanceTypeID )								// holidays
										{
											// total individual holiday on *employees holiday
											int locationIndex = empHolList.BinarySearch( employeeID );

											// empHolList stays sorted because each new ID goes in
											// at the complement of the BinarySearch result; for
											// example, searching [3, 8] for 5 returns -2, and ~-2
											// is 1, giving [3, 5, 8]. An employee counts once per
											// period, and bank holiday records add no employee.
											if ( locationIndex < 0 && reasonID != idBankHoliday )				// individual employee found
											{
												empHolList.Insert( ~locationIndex, employeeID );
												totalArray[i]++;
											}
										}
										else																	// absence (authorised or unauthorised)
										{
											// total individual absence on *employees absent or unauthorised

											bool authorised = getAuthorised( reasonID );
											// Every non-holiday record adds its days to the
											// authorised or unauthorised slot.
											daysArray[( authorised ) ? extra + 1 : extra + 2] += attendanceDurationDays;

											// empAbsList is shared by all non-holiday types, so an
											// employee is counted only under the first absence row
											// they are found in.
											int locationIndex = empAbsList.BinarySearch( employeeID );

											if ( locationIndex < 0 )						// individual employee found
											{
												empAbsList.Insert( ~locationIndex, employeeID );
												totalArray[i]++;
												totalArray[( authorised ) ? extra : extra + 1]++;
											}
										}

										break;
									}
								}
							}
						}
					}

					// Total working days across the employees and leavers for the range, less bank
					// holiday days.
					daysArray[workIndex] = workPatternManager.getTotalWorkingDays( 		// total working days
						employeeList, leaverList, patternList, start, end );			
					daysArray[workIndex] -= daysArray[extra];							// - bank holidays

					// The summary total is taken after bank holidays are removed but before any
					// leave is subtracted.
					if ( setSummary )
						totalDays.Text = daysArray[workIndex].ToString();

					// Writes each row's days and employee count and subtracts every leave row's
					// days from the work slot. For example, 100 working days less 5 bank holiday
					// days, 10 holiday days and 4 absent days leaves 81 days with no time off. The
					// value written here for the 'No Time Off' row is provisional; the next loop
					// overwrites it.
					for ( int i = 0; i < dataTable.Rows.Count; i++ )	
					{
						dataRow = dataTable.Rows[i];
						object[] objectArray = dataRow.ItemArray;
						objectArray[1] = daysArray[i];
						objectArray[3] = totalArray[i];

						if ( long.Parse( dataRow.ItemArray[2].ToString() ) != 0 )
						{
							daysArray[workIndex] -= daysArray[i];			// the remaining value is the no time off value (no leave taken)
						}					

						dataRow.ItemArray = objectArray;
					}
				
					// The 'No Time Off' employee count is the number of listed employees on
					// neither the holiday nor the absence list who were employed in the range. The
					// loop stops at that row, so summary fields are filled only for rows before
					// it; the table built at load has it last.
					for ( int i = 0; i < dataTable.Rows.Count; i++ )	
					{
						dataRow = dataTable.Rows[i];
						long typeID = long.Parse( dataRow.ItemArray[2].ToString() );

						if ( typeID == 0 )						// 'no time off' category
						{
							foreach ( EmployeeData employee in employeeList )
							{
								long employeeID = employee.getID();
								int locationIndex = empHolList.BinarySearch( employeeID );

								if ( locationIndex < 0 )		// not on a holiday
								{
									locationIndex = empAbsList.BinarySearch( employeeID );

									if ( locationIndex < 0 )	// not absent
									{
										if ( isEmployed( employee, leaverList, start, end ) )	// employee employed for date range
											totalArray[i]++;
									}
								}
							}

							object[] objectArray = dataRow.ItemArray;
							objectArray[1] = daysArray[workIndex];
							objectArray[3] = totalArray[i];
							dataRow.ItemArray = objectArray;

							if ( !setSummary )
								break;

							employeesWork.Text = totalArray[i].ToString();		// sum 'no time off' value
							daysWork.Text = daysArray[workIndex].ToString();
							break;
						}
						else if ( setSummary )		// holidays / absence
						{
							if ( typeID == holidayTypeID )
							{
								employeesHoliday.Text = totalArray[i].ToString();
								daysHoliday.Text = daysArray[i].ToString();
							}
							else if ( typeID == absenceTypeID )
							{
								employeesAbsent.Text = totalArray[i].ToString();
								daysAbsent.Text = daysArray[i].ToString();
								daysAuth.Text = daysArray[extra + 1].ToString();
								employeesAuth.Text = totalArray[extra].ToString();
								daysUnauth.Text = daysArray[extra + 2].ToString();
								employeesUnauth.Text = totalArray[extra + 1].ToString();
							}
						}
					}

					// Clears the highlighted slice before rebinding to the refilled table.
					chart.PieChart.ColumnIndex = -1;				// remove highlighted data item
					chart.DataBind();
				}
			}
		}

		/// <summary>
		/// Gets an absence type's status.
		/// </summary>
		/// <param name="optionID">The absence type.</param>
		/// <returns>Whether the absence type is authorised.</returns>
		private bool getAuthorised( long optionID )
		{
			// A reason counts as authorised when its properties have the Bradford factor flag off;
			// a reason with no properties entry counts as unauthorised.
			bool authorised = false;

			if ( reasonPropertyList != null )
			{
				foreach ( OptionPropertiesData optionProperties in reasonPropertyList )
				{
					if ( optionID == optionProperties.getDataOptionID() )
					{
						authorised = !optionProperties.getBradfordFactor();
						break;
					}
				}
			}

			return authorised;
		}

		/// <summary>
		/// Show Employee Absence and Holiday analysis
		/// </summary>
		private void report2_Click( object sender, System.EventArgs e )
		{
			// MinValue dates mean the report uses the current selection range.
			showEmployeeAbsenceHolidayReport( absenceTypeID, DateTime.MinValue, DateTime.MinValue );
		}

		/// <summary>
		/// Show Employee Holiday analysis
		/// </summary>
		private void report4_Click( object sender, System.EventArgs e )
		{
			showEmployeeAbsenceHolidayReport( holidayTypeID, DateTime.MinValue, DateTime.MinValue );
		}

		/// <summary>
		/// Show Employee Absence / Employee Holiday analysis on mouse double click of attendance chart.
		/// </summary>
		private void attendanceChart_ChartDataDoubleClicked( object sender, Infragistics.UltraChart.Shared.Events.ChartDataEventArgs e )
		{
			// The clicked slice's row index picks the table row. The 'No Time Off' row (id 0)
			// opens nothing, and the range comes from the clicked chart's Tag. Any exception is
			// only written to the trace output.
			try
			{
				UltraChart chart = sender as UltraChart;
				DataTable dataTable = chart.DataSource as DataTable;
				long typeID = long.Parse( dataTable.Rows[e.DataRow].ItemArray[2].ToString() );

				if ( typeID != 0 )
				{
					long tagValue = long.Parse( chart.Tag.ToString() );
					showEmployeeAbsenceHolidayReport( typeID, chartStartDate[tagValue], chartEndDate[tagValue] );
				}
			}
			catch ( Exception ex )
			{
				Trace.WriteLine( ex.Message );
			}
		}

		/// <summary>
		/// Show the Employee Absence / Employee Holiday report.
		/// </summary>
		/// <param name="typeID">Type of report absence / holiday.</param>
		/// <param name="startDate">The start date.</param>
		/// <param name="endDate">The end date.</param>
		public void showEmployeeAbsenceHolidayReport( long typeID, DateTime startDate, DateTime endDate )
		{
			// If either date is MinValue, both are replaced by the current selection, which also
			// resets the controls' read-only states.
			if ( startDate == DateTime.MinValue || endDate == DateTime.MinValue )
				getDefaultDates( ref startDate, ref endDate );					// get date selections
			
			// Callers can pass -1 for the absence type or -2 for the holiday type without knowing
			// their IDs.
			if ( typeID == -1 )
				typeID = absenceTypeID;
			else if ( typeID == -2 )
				typeID = holidayTypeID;

			showReport( new ReportsEmployeeAbsenceHolidayForm( typeID, startDate, endDate ) );
		}

		/// <summary>
		/// Show Employee Bradford Factor analysis
		/// </summary>
		private void report3_Click( object sender, System.EventArgs e )
		{
			showBradfordFactorReport();
		}

		/// <summary>
		/// Show Bradford Factor report
		/// </summary>
		public void showBradfordFactorReport()
		{
			showReport( new ReportsBradfordFactorForm() );
		}

		/// <summary>
		/// Show Days Lost Forecast analysis
		/// </summary>
		private void report5_Click( object sender, System.EventArgs e )
		{
			showDaysLostForecastReport();
		}

		/// <summary>
		/// Show the Days Lost Forecast report.
		/// </summary>
		public void showDaysLostForecastReport()
		{
			showReport( new ReportsDaysLostForecastForm() );
		}

		/// <summary>
		/// show Employee Absence / Holiday Summary analysis
		/// </summary>
		private void report6_Click(object sender, System.EventArgs e)
		{
			showEmployeeAttendanceSummaryReport();
		}

		// show the Employee Attendance Summary Report
		public void showEmployeeAttendanceSummaryReport()
		{
			showReport( new ReportsEmployeeAttendanceSummaryForm() );
		}

		/// <summary>
		/// prepare and show the reports dialog (with the selected report)
		/// </summary>
		private void showReport( ReportsForm report )
		{
			// The report gets the same connection and application data as this control, and
			// ShowDialog blocks until it closes, so the wait cursor covers the whole time it is
			// open.
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;					// set cursor to wait
			report.setConnectionManager( adoManager );
			report.setApplicationData( appData );
			report.ShowDialog();
			this.Cursor = System.Windows.Forms.Cursors.Default;						// set cursor back to normal
		}
		#endregion
	}

}
