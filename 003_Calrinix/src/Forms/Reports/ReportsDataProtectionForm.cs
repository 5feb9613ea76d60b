/*
 * Builds a per-employee report that can be printed page by page, showing the chosen sections of
 * each employee's records. On load, the grid lists the employees that match the department,
 * location, position and leaver filters, and each row has an Include tick. When printing starts,
 * the ticked rows become the employee list and the section tick boxes become a flag array. Each
 * PrintPage call then works through one employee's sections in a fixed order and clears each flag
 * once its section has been drawn. Sections that hold many records, or long note text, resume on
 * the next page using the shared fields current, currentData, dataList, printStream and
 * finishedText. The next employee starts on a new page once every flag for the current one is
 * cleared.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Resources.Appearance;

using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Data.Enums;

namespace Calrinix.Forms.Reports {
	/// <summary>
	/// Inherits the grid, the calrinixPrinting helper, appData, detectChange, the page counter and
	/// the pending-text state (printStream, finishedText, outputStream) from ReportsForm, and
	/// overrides its connection and printing hooks.
	/// </summary>
	public class ReportsDataProtectionForm : ReportsForm {
		/// <summary>
		/// EmployeeData objects taken from the ticked grid rows at BeginPrint, in grid order;
		/// current indexes into it during printing.
		/// </summary>
		private System.Collections.ArrayList employeeList = new ArrayList();

		/// <summary>
		/// Records of the multi-record section currently being printed; it stays filled across
		/// pages so that a section can resume at index currentData, and is cleared once the section
		/// completes.
		/// </summary>
		private System.Collections.ArrayList dataList = new ArrayList();

		// font used for printing titles
		private Font headingFont = new Font("Arial", 10);

		// font used for printing details
		private Font detailsFont = new Font("Arial", 10, FontStyle.Bold);

		// selected section to be printed
		private bool[] printSection;

		// selected employee to be printed
		private int current;

		// data counter
		private int currentData;
		
		/// <summary>
		/// Each data manager can only be used once setConnectionManager has bound it to its ADO
		/// object, so the form must receive a connection before Load runs.
		/// </summary>
		private Calrinix.Data.EmployeeManagerData		employeeManager		= new Calrinix.Data.EmployeeManagerData();
		private Calrinix.Data.EmployeeAttendanceManagerData	attendanceManager	= new Calrinix.Data.EmployeeAttendanceManagerData();
		private Calrinix.Data.EmployeeEmergencyContactManagerData emergencyManager	= new Calrinix.Data.EmployeeEmergencyContactManagerData();
		private Calrinix.Data.EmployeeMedicalContactsManagerData medicalManager	= new Calrinix.Data.EmployeeMedicalContactsManagerData();
		private Calrinix.Data.EmployeeContactDetailsManagerData contactManager	= new Calrinix.Data.EmployeeContactDetailsManagerData();
		private Calrinix.Data.EmployeeMediaManagerData	mediaManager		= new Calrinix.Data.EmployeeMediaManagerData();
		private Calrinix.Data.EmployeeJobManagerData	jobManager		= new Calrinix.Data.EmployeeJobManagerData();
		private Calrinix.Data.EmployeeLeaverManagerData	leaverManager		= new Calrinix.Data.EmployeeLeaverManagerData();
		private Calrinix.Data.EmployeeBankManagerData	bankManager		= new Calrinix.Data.EmployeeBankManagerData();
		private Calrinix.Data.EmployeeBenefitManagerData	benefitManager		= new Calrinix.Data.EmployeeBenefitManagerData();
		private Calrinix.Data.EmployeeWorkPatternManagerData workManager		= new Calrinix.Data.EmployeeWorkPatternManagerData();
		private Calrinix.Data.EmployeeEntitlementManagerData entitlementManager	= new Calrinix.Data.EmployeeEntitlementManagerData();
		private Calrinix.Data.EmployeeNoteManagerData	noteManager		= new Calrinix.Data.EmployeeNoteManagerData();
		private Calrinix.Data.EmployeeDocumentManagerData	documentManager		= new Calrinix.Data.EmployeeDocumentManagerData();
		private Calrinix.Data.EmployeeDisciplinaryManagerData disciplinaryManager	= new Calrinix.Data.EmployeeDisciplinaryManagerData();
		private Calrinix.Data.EmployeeGrievanceManagerData	grievanceManager	= new Calrinix.Data.EmployeeGrievanceManagerData();
		private Calrinix.Data.EmployeeQualificationManagerData qualificationManager	= new Calrinix.Data.EmployeeQualificationManagerData();
		private Calrinix.Data.EmployeeTrainingManagerData	trainingManager		= new Calrinix.Data.EmployeeTrainingManagerData();
		private Calrinix.Data.EmployeeVehicleDetailsManagerData vehicleManager	= new Calrinix.Data.EmployeeVehicleDetailsManagerData();
		/// <summary>
		/// Supplies the option lists for the three filter combos and the name lookups for every
		/// option ID the report prints.
		/// </summary>
		private Calrinix.Data.OptionManagerData optionManager = new OptionManagerData();

		/// <summary>
		/// Option records of every type the report names, loaded once in Load; each getOptionName
		/// call searches this list instead of querying again.
		/// </summary>
		private System.Collections.ArrayList options;

		private Infragistics.Win.UltraWinEditors.UltraCheckEditor includeLeavers;
		private Infragistics.Win.Misc.UltraLabel deptLabel;
		private Calrinix.Forms.Controls.DropDownLists.DataDepartmentComboBox department;
		private Calrinix.Forms.Controls.DropDownLists.DataLocationComboBox location;
		private Infragistics.Win.Misc.UltraLabel locationLabel;
		/// <summary>
		/// Its Controls order matters: the sixteen check boxes come first and the two buttons last,
		/// and both getCheckBoxCount and getSectionsToPrint index the controls by that order.
		/// </summary>
		private Calrinix.Forms.Controls.CalrinixGroupBox sectionsGroupBox;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor sectionMainDetails;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor sectionEmergency;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor sectionLeaver;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor sectionBank;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor sectionWorkPattern;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor sectionOther;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor sectionAttendance;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor sectionJob;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor sectionNotes;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor sectionDocuments;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor sectionDisciplinary;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor sectionGrievance;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor sectionTraining;
		private Infragistics.Win.Misc.UltraButton selectAllButton;
		private Infragistics.Win.Misc.UltraButton deselectAllButton;
		private Infragistics.Win.Misc.UltraButton deselectEmpsButton;
		private Infragistics.Win.Misc.UltraButton selectEmpsButton;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor sectionVehicle;
		private Calrinix.Forms.Controls.DropDownLists.DataPositionComboBox position;
		private Infragistics.Win.Misc.UltraLabel positionLabel;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor sectionBenefits;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor sectionQualifications;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The flag array is sized after InitializeComponent because its length comes from the
		/// number of controls already placed in the group box.
		/// </summary>
		public ReportsDataProtectionForm() {
			InitializeComponent();

			// With sixteen section boxes plus two buttons in the group box, this allocates sixteen
			// flags.
			printSection = new bool[getCheckBoxCount()];

			// Registers the document with the shared printing helper, using the form caption (the
			// report title).
			calrinixPrinting.initialisePrintDocument(ultraPrintDocument, this.Text);
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// The order of sectionsGroupBox.Controls.Add below fixes which printSection slot each box
		/// fills. getSectionsToPrint reads the controls in reverse, so the last box added (Main
		/// Details) becomes flag 0 and the first (Work Pattern) becomes flag 15. Reordering these
		/// calls would pair section flags with the wrong PrintPage blocks.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			this.includeLeavers = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.deptLabel = new Infragistics.Win.Misc.UltraLabel();
			this.department = new Calrinix.Forms.Controls.DropDownLists.DataDepartmentComboBox();
			this.location = new Calrinix.Forms.Controls.DropDownLists.DataLocationComboBox();
			this.locationLabel = new Infragistics.Win.Misc.UltraLabel();
			this.sectionsGroupBox = new Calrinix.Forms.Controls.CalrinixGroupBox();
			this.sectionVehicle = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.sectionTraining = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.sectionGrievance = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.sectionDisciplinary = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.sectionDocuments = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.sectionNotes = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.sectionJob = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.sectionAttendance = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.sectionOther = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.sectionWorkPattern = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.sectionBank = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.sectionLeaver = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.sectionEmergency = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.sectionMainDetails = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.deselectAllButton = new Infragistics.Win.Misc.UltraButton();
			this.selectAllButton = new Infragistics.Win.Misc.UltraButton();
			this.deselectEmpsButton = new Infragistics.Win.Misc.UltraButton();
			this.selectEmpsButton = new Infragistics.Win.Misc.UltraButton();
			this.position = new Calrinix.Forms.Controls.DropDownLists.DataPositionComboBox();
			this.positionLabel = new Infragistics.Win.Misc.UltraLabel();
			this.sectionQualifications = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.sectionBenefits = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			((System.ComponentModel.ISupportInitialize)(this.chartDataTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.reportChart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.department)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.location)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sectionsGroupBox)).BeginInit();
			this.sectionsGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.position)).BeginInit();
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
			this.reportChart.Size = new System.Drawing.Size(50, 50);
			this.reportChart.Visible = false;
			// 
			// dataGrid
			// 
			this.dataGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			appearance27.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			appearance27.BackColor2 = System.Drawing.Color.Yellow;
			appearance27.ForeColor = System.Drawing.Color.Black;
			this.dataGrid.DisplayLayout.Override.ActiveRowAppearance = appearance27;
			this.dataGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.dataGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.dataGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.dataGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			appearance25.BackColor = System.Drawing.Color.Transparent;
			this.dataGrid.DisplayLayout.Override.CardAreaAppearance = appearance25;
			this.dataGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.dataGrid.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			appearance20.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(135)), ((System.Byte)(214)));
			appearance20.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(7)), ((System.Byte)(59)), ((System.Byte)(150)));
			appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance20.FontData.BoldAsString = "True";
			appearance20.FontData.Name = "Arial";
			appearance20.FontData.SizeInPoints = 10F;
			appearance20.ForeColor = System.Drawing.Color.White;
			appearance20.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
			this.dataGrid.DisplayLayout.Override.HeaderAppearance = appearance20;
			this.dataGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			appearance24.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(135)), ((System.Byte)(214)));
			appearance24.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(7)), ((System.Byte)(59)), ((System.Byte)(150)));
			appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.dataGrid.DisplayLayout.Override.RowSelectorAppearance = appearance24;
			this.dataGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance26.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(230)), ((System.Byte)(148)));
			appearance26.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(149)), ((System.Byte)(21)));
			appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.dataGrid.DisplayLayout.Override.SelectedRowAppearance = appearance26;
			this.dataGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.dataGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.dataGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.dataGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.dataGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.dataGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
			this.dataGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.dataGrid.Location = new System.Drawing.Point(8, 274);
			this.dataGrid.Size = new System.Drawing.Size(617, 277);
			this.dataGrid.TabIndex = 10;
			this.dataGrid.Click += new System.EventHandler(this.dataGrid_Click);
			// 
			// ultraPrintPreviewDialog
			// 
			this.ultraPrintPreviewDialog.PreviewSettings.PageNumberDisplayStyle = Infragistics.Win.Printing.PageNumberDisplayStyle.NumberOfCurrentPage;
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
			this.summaryLabel.Size = new System.Drawing.Size(617, 16);
			this.summaryLabel.TabIndex = 0;
			this.summaryLabel.Text = "Criteria";
			// 
			// detailsLabel
			// 
			this.detailsLabel.Location = new System.Drawing.Point(8, 254);
			this.detailsLabel.TabIndex = 9;
			// 
			// closeButton
			// 
			this.closeButton.Location = new System.Drawing.Point(550, 559);
			this.closeButton.TabIndex = 15;
			// 
			// printButton
			// 
			this.printButton.Location = new System.Drawing.Point(8, 559);
			this.printButton.TabIndex = 11;
			// 
			// exportButton
			// 
			this.exportButton.Location = new System.Drawing.Point(89, 559);
			this.exportButton.TabIndex = 12;
			// 
			// includeLeavers
			// 
			this.includeLeavers.Location = new System.Drawing.Point(425, 60);
			this.includeLeavers.Name = "includeLeavers";
			this.includeLeavers.Size = new System.Drawing.Size(186, 20);
			this.includeLeavers.TabIndex = 7;
			this.includeLeavers.Text = "Include employees who have left";
			this.includeLeavers.CheckedChanged += new System.EventHandler(this.includeLeavers_CheckedChanged);
			// 
			// deptLabel
			// 
			this.deptLabel.Location = new System.Drawing.Point(8, 35);
			this.deptLabel.Name = "deptLabel";
			this.deptLabel.Size = new System.Drawing.Size(68, 16);
			this.deptLabel.TabIndex = 1;
			this.deptLabel.Text = "Department:";
			// 
			// department
			// 
			this.department.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.department.Location = new System.Drawing.Point(82, 34);
			this.department.Name = "department";
			this.department.Size = new System.Drawing.Size(200, 21);
			this.department.TabIndex = 2;
			this.department.ValueChanged += new System.EventHandler(this.department_ValueChanged);
			// 
			// location
			// 
			this.location.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.location.Location = new System.Drawing.Point(82, 60);
			this.location.Name = "location";
			this.location.Size = new System.Drawing.Size(200, 21);
			this.location.TabIndex = 4;
			this.location.ValueChanged += new System.EventHandler(this.location_ValueChanged);
			// 
			// locationLabel
			// 
			this.locationLabel.Location = new System.Drawing.Point(8, 62);
			this.locationLabel.Name = "locationLabel";
			this.locationLabel.Size = new System.Drawing.Size(68, 16);
			this.locationLabel.TabIndex = 3;
			this.locationLabel.Text = "Location:";
			// 
			// sectionsGroupBox
			// 
			appearance23.FontData.BoldAsString = "True";
			this.sectionsGroupBox.Appearance = appearance23;
			this.sectionsGroupBox.BackColor = System.Drawing.Color.Transparent;
			appearance22.BorderColor = System.Drawing.Color.SteelBlue;
			this.sectionsGroupBox.ContentAreaAppearance = appearance22;
			this.sectionsGroupBox.Controls.Add(this.sectionWorkPattern);
			this.sectionsGroupBox.Controls.Add(this.sectionVehicle);
			this.sectionsGroupBox.Controls.Add(this.sectionTraining);
			this.sectionsGroupBox.Controls.Add(this.sectionQualifications);
			this.sectionsGroupBox.Controls.Add(this.sectionOther);
			this.sectionsGroupBox.Controls.Add(this.sectionNotes);
			this.sectionsGroupBox.Controls.Add(this.sectionLeaver);
			this.sectionsGroupBox.Controls.Add(this.sectionJob);
			this.sectionsGroupBox.Controls.Add(this.sectionGrievance);
			this.sectionsGroupBox.Controls.Add(this.sectionEmergency);
			this.sectionsGroupBox.Controls.Add(this.sectionDocuments);
			this.sectionsGroupBox.Controls.Add(this.sectionDisciplinary);
			this.sectionsGroupBox.Controls.Add(this.sectionBenefits);
			this.sectionsGroupBox.Controls.Add(this.sectionBank);
			this.sectionsGroupBox.Controls.Add(this.sectionAttendance);
			this.sectionsGroupBox.Controls.Add(this.sectionMainDetails);
			this.sectionsGroupBox.Controls.Add(this.deselectAllButton);
			this.sectionsGroupBox.Controls.Add(this.selectAllButton);
			this.sectionsGroupBox.Location = new System.Drawing.Point(8, 90);
			this.sectionsGroupBox.Name = "sectionsGroupBox";
			this.sectionsGroupBox.Size = new System.Drawing.Size(617, 155);
			this.sectionsGroupBox.SupportThemes = false;
			this.sectionsGroupBox.TabIndex = 8;
			this.sectionsGroupBox.Text = "Sections:";
			// 
			// sectionVehicle
			// 
			this.sectionVehicle.Checked = true;
			this.sectionVehicle.CheckState = System.Windows.Forms.CheckState.Checked;
			this.sectionVehicle.Location = new System.Drawing.Point(328, 120);
			this.sectionVehicle.Name = "sectionVehicle";
			this.sectionVehicle.Size = new System.Drawing.Size(130, 20);
			this.sectionVehicle.TabIndex = 14;
			this.sectionVehicle.Text = "Vehicle Details";
			// 
			// sectionTraining
			// 
			this.sectionTraining.Checked = true;
			this.sectionTraining.CheckState = System.Windows.Forms.CheckState.Checked;
			this.sectionTraining.Location = new System.Drawing.Point(328, 96);
			this.sectionTraining.Name = "sectionTraining";
			this.sectionTraining.Size = new System.Drawing.Size(130, 20);
			this.sectionTraining.TabIndex = 13;
			this.sectionTraining.Text = "Training";
			// 
			// sectionGrievance
			// 
			this.sectionGrievance.Checked = true;
			this.sectionGrievance.CheckState = System.Windows.Forms.CheckState.Checked;
			this.sectionGrievance.Location = new System.Drawing.Point(168, 72);
			this.sectionGrievance.Name = "sectionGrievance";
			this.sectionGrievance.Size = new System.Drawing.Size(130, 20);
			this.sectionGrievance.TabIndex = 7;
			this.sectionGrievance.Text = "Grievance";
			// 
			// sectionDisciplinary
			// 
			this.sectionDisciplinary.Checked = true;
			this.sectionDisciplinary.CheckState = System.Windows.Forms.CheckState.Checked;
			this.sectionDisciplinary.Location = new System.Drawing.Point(8, 120);
			this.sectionDisciplinary.Name = "sectionDisciplinary";
			this.sectionDisciplinary.Size = new System.Drawing.Size(130, 20);
			this.sectionDisciplinary.TabIndex = 4;
			this.sectionDisciplinary.Text = "Disciplinary";
			// 
			// sectionDocuments
			// 
			this.sectionDocuments.Checked = true;
			this.sectionDocuments.CheckState = System.Windows.Forms.CheckState.Checked;
			this.sectionDocuments.Location = new System.Drawing.Point(168, 24);
			this.sectionDocuments.Name = "sectionDocuments";
			this.sectionDocuments.Size = new System.Drawing.Size(130, 20);
			this.sectionDocuments.TabIndex = 5;
			this.sectionDocuments.Text = "Documents";
			// 
			// sectionNotes
			// 
			this.sectionNotes.Checked = true;
			this.sectionNotes.CheckState = System.Windows.Forms.CheckState.Checked;
			this.sectionNotes.Location = new System.Drawing.Point(328, 24);
			this.sectionNotes.Name = "sectionNotes";
			this.sectionNotes.Size = new System.Drawing.Size(130, 20);
			this.sectionNotes.TabIndex = 10;
			this.sectionNotes.Text = "Notes / Reminders";
			// 
			// sectionJob
			// 
			this.sectionJob.Checked = true;
			this.sectionJob.CheckState = System.Windows.Forms.CheckState.Checked;
			this.sectionJob.Location = new System.Drawing.Point(168, 96);
			this.sectionJob.Name = "sectionJob";
			this.sectionJob.Size = new System.Drawing.Size(130, 20);
			this.sectionJob.TabIndex = 8;
			this.sectionJob.Text = "Job Details";
			// 
			// sectionAttendance
			// 
			this.sectionAttendance.Checked = true;
			this.sectionAttendance.CheckState = System.Windows.Forms.CheckState.Checked;
			this.sectionAttendance.Location = new System.Drawing.Point(8, 48);
			this.sectionAttendance.Name = "sectionAttendance";
			this.sectionAttendance.Size = new System.Drawing.Size(130, 20);
			this.sectionAttendance.TabIndex = 1;
			this.sectionAttendance.Text = "Attendance";
			// 
			// sectionOther
			// 
			this.sectionOther.Checked = true;
			this.sectionOther.CheckState = System.Windows.Forms.CheckState.Checked;
			this.sectionOther.Location = new System.Drawing.Point(328, 48);
			this.sectionOther.Name = "sectionOther";
			this.sectionOther.Size = new System.Drawing.Size(130, 20);
			this.sectionOther.TabIndex = 11;
			this.sectionOther.Text = "Other Details";
			// 
			// sectionWorkPattern
			// 
			this.sectionWorkPattern.Checked = true;
			this.sectionWorkPattern.CheckState = System.Windows.Forms.CheckState.Checked;
			this.sectionWorkPattern.Location = new System.Drawing.Point(488, 24);
			this.sectionWorkPattern.Name = "sectionWorkPattern";
			this.sectionWorkPattern.Size = new System.Drawing.Size(122, 20);
			this.sectionWorkPattern.TabIndex = 15;
			this.sectionWorkPattern.Text = "Work Pattern";
			// 
			// sectionBank
			// 
			this.sectionBank.Checked = true;
			this.sectionBank.CheckState = System.Windows.Forms.CheckState.Checked;
			this.sectionBank.Location = new System.Drawing.Point(8, 72);
			this.sectionBank.Name = "sectionBank";
			this.sectionBank.Size = new System.Drawing.Size(130, 20);
			this.sectionBank.TabIndex = 2;
			this.sectionBank.Text = "Bank Details";
			// 
			// sectionLeaver
			// 
			this.sectionLeaver.Checked = true;
			this.sectionLeaver.CheckState = System.Windows.Forms.CheckState.Checked;
			this.sectionLeaver.Location = new System.Drawing.Point(168, 120);
			this.sectionLeaver.Name = "sectionLeaver";
			this.sectionLeaver.Size = new System.Drawing.Size(130, 20);
			this.sectionLeaver.TabIndex = 9;
			this.sectionLeaver.Text = "Leaver Details";
			// 
			// sectionEmergency
			// 
			this.sectionEmergency.Checked = true;
			this.sectionEmergency.CheckState = System.Windows.Forms.CheckState.Checked;
			this.sectionEmergency.Location = new System.Drawing.Point(168, 48);
			this.sectionEmergency.Name = "sectionEmergency";
			this.sectionEmergency.Size = new System.Drawing.Size(130, 20);
			this.sectionEmergency.TabIndex = 6;
			this.sectionEmergency.Text = "Emergency Contacts";
			// 
			// sectionMainDetails
			// 
			this.sectionMainDetails.Checked = true;
			this.sectionMainDetails.CheckState = System.Windows.Forms.CheckState.Checked;
			this.sectionMainDetails.Location = new System.Drawing.Point(8, 24);
			this.sectionMainDetails.Name = "sectionMainDetails";
			this.sectionMainDetails.Size = new System.Drawing.Size(130, 20);
			this.sectionMainDetails.TabIndex = 0;
			this.sectionMainDetails.Text = "Main Details";
			// 
			// deselectAllButton
			// 
			this.deselectAllButton.Location = new System.Drawing.Point(500, 117);
			this.deselectAllButton.Name = "deselectAllButton";
			this.deselectAllButton.Size = new System.Drawing.Size(75, 23);
			this.deselectAllButton.TabIndex = 17;
			this.deselectAllButton.Text = "Deselect All";
			this.deselectAllButton.Click += new System.EventHandler(this.deselectAllButton_Click);
			// 
			// selectAllButton
			// 
			this.selectAllButton.Location = new System.Drawing.Point(500, 90);
			this.selectAllButton.Name = "selectAllButton";
			this.selectAllButton.Size = new System.Drawing.Size(75, 23);
			this.selectAllButton.TabIndex = 16;
			this.selectAllButton.Text = "Select All";
			this.selectAllButton.Click += new System.EventHandler(this.selectAllButton_Click);
			// 
			// deselectEmpsButton
			// 
			this.deselectEmpsButton.Location = new System.Drawing.Point(320, 559);
			this.deselectEmpsButton.Name = "deselectEmpsButton";
			this.deselectEmpsButton.Size = new System.Drawing.Size(75, 23);
			this.deselectEmpsButton.TabIndex = 14;
			this.deselectEmpsButton.Text = "Deselect All";
			this.deselectEmpsButton.Click += new System.EventHandler(this.deselectEmpsButton_Click);
			// 
			// selectEmpsButton
			// 
			this.selectEmpsButton.Location = new System.Drawing.Point(240, 559);
			this.selectEmpsButton.Name = "selectEmpsButton";
			this.selectEmpsButton.Size = new System.Drawing.Size(75, 23);
			this.selectEmpsButton.TabIndex = 13;
			this.selectEmpsButton.Text = "Select All";
			this.selectEmpsButton.Click += new System.EventHandler(this.selectEmpsButton_Click);
			// 
			// position
			// 
			this.position.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.position.Location = new System.Drawing.Point(425, 34);
			this.position.Name = "position";
			this.position.Size = new System.Drawing.Size(200, 21);
			this.position.TabIndex = 6;
			this.position.ValueChanged += new System.EventHandler(this.position_ValueChanged);
			// 
			// positionLabel
			// 
			this.positionLabel.BackColor = System.Drawing.Color.Transparent;
			this.positionLabel.Location = new System.Drawing.Point(351, 36);
			this.positionLabel.Name = "positionLabel";
			this.positionLabel.Size = new System.Drawing.Size(68, 16);
			this.positionLabel.TabIndex = 5;
			this.positionLabel.Text = "Position:";
			// 
			// sectionQualifications
			// 
			this.sectionQualifications.Checked = true;
			this.sectionQualifications.CheckState = System.Windows.Forms.CheckState.Checked;
			this.sectionQualifications.Location = new System.Drawing.Point(328, 72);
			this.sectionQualifications.Name = "sectionQualifications";
			this.sectionQualifications.Size = new System.Drawing.Size(130, 20);
			this.sectionQualifications.TabIndex = 12;
			this.sectionQualifications.Text = "Qualifications";
			// 
			// sectionBenefits
			// 
			this.sectionBenefits.Checked = true;
			this.sectionBenefits.CheckState = System.Windows.Forms.CheckState.Checked;
			this.sectionBenefits.Location = new System.Drawing.Point(8, 96);
			this.sectionBenefits.Name = "sectionBenefits";
			this.sectionBenefits.Size = new System.Drawing.Size(130, 20);
			this.sectionBenefits.TabIndex = 3;
			this.sectionBenefits.Text = "Benefit Details";
			// 
			// ReportsDataProtectionForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(634, 590);
			this.Controls.Add(this.position);
			this.Controls.Add(this.positionLabel);
			this.Controls.Add(this.deselectEmpsButton);
			this.Controls.Add(this.selectEmpsButton);
			this.Controls.Add(this.sectionsGroupBox);
			this.Controls.Add(this.location);
			this.Controls.Add(this.locationLabel);
			this.Controls.Add(this.department);
			this.Controls.Add(this.deptLabel);
			this.Controls.Add(this.includeLeavers);
			this.Name = "ReportsDataProtectionForm";
			this.Text = "Data Protection Report";
			this.Load += new System.EventHandler(this.ReportsDataProtectionForm_Load);
			this.Controls.SetChildIndex(this.exportButton, 0);
			this.Controls.SetChildIndex(this.printButton, 0);
			this.Controls.SetChildIndex(this.closeButton, 0);
			this.Controls.SetChildIndex(this.reportChart, 0);
			this.Controls.SetChildIndex(this.dataGrid, 0);
			this.Controls.SetChildIndex(this.summaryLabel, 0);
			this.Controls.SetChildIndex(this.detailsLabel, 0);
			this.Controls.SetChildIndex(this.includeLeavers, 0);
			this.Controls.SetChildIndex(this.deptLabel, 0);
			this.Controls.SetChildIndex(this.department, 0);
			this.Controls.SetChildIndex(this.locationLabel, 0);
			this.Controls.SetChildIndex(this.location, 0);
			this.Controls.SetChildIndex(this.sectionsGroupBox, 0);
			this.Controls.SetChildIndex(this.selectEmpsButton, 0);
			this.Controls.SetChildIndex(this.deselectEmpsButton, 0);
			this.Controls.SetChildIndex(this.positionLabel, 0);
			this.Controls.SetChildIndex(this.position, 0);
			((System.ComponentModel.ISupportInitialize)(this.chartDataTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reportChart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.department)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.location)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sectionsGroupBox)).EndInit();
			this.sectionsGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.position)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Binds every data manager to its ADO object from the connection, fills the three filter
		/// combos and selects the first entry in each, then sets the company name for the report.
		/// </summary>
		public override void setConnectionManager(AdoConnectionManager ado) {
			employeeManager.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());
			attendanceManager.setEmployeeAttendanceManagerAdo(ado.getEmployeeAttendanceManagerAdo());
			medicalManager.setEmployeeMedicalContactsManagerAdo(ado.getEmployeeMedicalContactsManagerAdo());
			emergencyManager.setEmployeeEmergencyContactManagerAdo(ado.getEmployeeEmergencyContactManagerAdo());
			contactManager.setEmployeeContactDetailsManagerAdo(ado.getEmployeeContactDetailsManagerAdo());
			mediaManager.setEmployeeMediaManagerAdo(ado.getEmployeeMediaManagerAdo());
			jobManager.setEmployeeJobManagerAdo(ado.getEmployeeJobManagerAdo());
			leaverManager.setEmployeeLeaverManagerAdo(ado.getEmployeeLeaverManagerAdo());
			bankManager.setEmployeeBankManagerAdo(ado.getEmployeeBankManagerAdo());
			benefitManager.setEmployeeBenefitManagerAdo(ado.getEmployeeBenefitManagerAdo());
			workManager.setEmployeeWorkPatternManagerAdo(ado.getEmployeeWorkPatternManagerAdo());
			entitlementManager.setEmployeeEntitlementManagerAdo(ado.getEmployeeEntitlementManagerAdo());
			noteManager.setNoteManagerAdo(ado.getNoteManagerAdo());
			documentManager.setEmployeeDocumentManagerAdo(ado.getEmployeeDocumentManagerAdo());
			disciplinaryManager.setEmployeeDisciplinaryManagerAdo(ado.getEmployeeDisciplinaryManagerAdo());
			grievanceManager.setEmployeeGrievanceManagerAdo(ado.getEmployeeGrievanceManagerAdo());
			qualificationManager.setEmployeeQualificationManagerAdo(ado.getEmployeeQualificationManagerAdo());
			trainingManager.setEmployeeTrainingManagerAdo(ado.getEmployeeTrainingManagerAdo());
			vehicleManager.setEmployeeVehicleDetailsManagerAdo(ado.getEmployeeVehicleDetailsManagerAdo());
			optionManager.setOptionManagerAdo(ado.getOptionManagerAdo());

			// Each combo receives the option manager before getOptions, since it reads its entries
			// through that manager.
			department.setOptionManager(optionManager);
			department.getOptions(false, true);

			location.setOptionManager(optionManager);
			location.getOptions(false, true);

			position.setOptionManager(optionManager);
			position.getOptions(false, true);

			// Items are only selected when the list is non-empty; setting SelectedIndex to 0 on an
			// empty combo would throw.
			if (department.Items.Count > 0) {
				department.SelectedIndex = 0;
			}
			if (location.Items.Count > 0) {
				location.SelectedIndex = 0;
			}
			if (position.Items.Count > 0) {
				position.SelectedIndex = 0;
			}

			// Company details come from their own ADO object, which is not otherwise stored by
			// this form.
			setCompanyName(ado.getCompanyManagerAdo());
		}
		#region Employee helper functions
		/// <summary>
		/// Assumes that the two select and deselect buttons are the last two controls in the group
		/// box, so the count of everything before them is the number of section boxes.
		/// </summary>
		private int getCheckBoxCount() {
			return sectionsGroupBox.Controls.Count - 2;
		}
		#endregion

		#region Employee events
		/// <summary>
		/// Builds the grid columns first, then enables change detection, loads the option names and
		/// fills the grid once.
		/// </summary>
		private void ReportsDataProtectionForm_Load(object sender, System.EventArgs e) {
			initialiseGrid();
			// Set only after the grid has columns, so that filter changes cannot call showData
			// earlier and add rows to a grid that has no layout.
			detectChange = true;
			// Covers every option type whose name is printed by a section, plus the three filters;
			// an ID of a type missing here would print no name.
			options = optionManager.getOptionList(new DataOptionType[] { DataOptionType.Department, 
				DataOptionType.Location, DataOptionType.Position, DataOptionType.Title, DataOptionType.Nationality,
				DataOptionType.Ethnic, DataOptionType.Religion, DataOptionType.MaritalStatus,
				DataOptionType.NoticePeriod, DataOptionType.AttendanceCategory, DataOptionType.AttendanceReason,
				DataOptionType.NoteArea, DataOptionType.DocumentType, DataOptionType.DocumentTemplate,
				DataOptionType.DisciplineType, DataOptionType.Course, DataOptionType.Qualification,
				DataOptionType.ContactType, DataOptionType.Benefit, DataOptionType.MeansOfTermination,
				DataOptionType.Relation, DataOptionType.Currency }, true);
			// Draws the first employee list using whatever filters setConnectionManager selected.
			showData();
		}

		private void selectAllButton_Click(object sender, EventArgs e) {
			checkBoxes(true);
		}

		private void deselectAllButton_Click(object sender, EventArgs e) {
			checkBoxes(false);
		}

		/// <summary>
		/// Sets every section box at once. The loop visits only the first getCheckBoxCount
		/// controls, so the two buttons are never touched.
		/// </summary>
		private void checkBoxes(bool check) {
			Infragistics.Win.UltraWinEditors.UltraCheckEditor chk = null;
			Control cntrl = null;
			for (int i = 0; i < getCheckBoxCount(); i++) {
				cntrl = sectionsGroupBox.Controls[i];
				// The exact type comparison skips any control that is not an UltraCheckEditor,
				// including subclasses.
				if (cntrl.GetType() == typeof(Infragistics.Win.UltraWinEditors.UltraCheckEditor)) {
					chk = cntrl as Infragistics.Win.UltraWinEditors.UltraCheckEditor;
					chk.Checked = check;
				}
			}
		}

		/// <summary>
		/// The column order set here (name, department, location, Include) matches the four-element
		/// values array that showEmployees adds as each row.
		/// </summary>
		private void initialiseGrid() {
			dataGrid.addColumn("Employee", "System.String");
			dataGrid.addColumn("Department", "System.String");
			dataGrid.addColumn("Location", "System.String");
			// Boolean column shown as a tick box; it is the only per-row state that BeginPrint
			// reads.
			dataGrid.addColumn("Include", "System.Boolean");
			dataGrid.DataBind();

			dataGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);
		}

		/// <summary>
		/// Each filter control refreshes the list only after Load has set detectChange, which
		/// blocks the refreshes that setConnectionManager triggers while it fills the combos.
		/// </summary>
		private void includeLeavers_CheckedChanged(object sender, System.EventArgs e) {
			if (detectChange) {
				showData();
			}
		}

		private void department_ValueChanged(object sender, EventArgs e) {
			if (detectChange) {
				showData();
			}
		}

		private void location_ValueChanged(object sender, EventArgs e) {
			if (detectChange) {
				showData();
			}
		}

		private void position_ValueChanged(object sender, EventArgs e) {
			if (detectChange) {
				showData();
			}
		}

		private void deselectEmpsButton_Click(object sender, System.EventArgs e) {
			selectEmployees(false);
		}

		private void selectEmpsButton_Click(object sender, System.EventArgs e) {
			selectEmployees(true);
		}

		/// <summary>
		/// Ticks or unticks every row, and changes the row colour to match, since light blue is
		/// this form's sign of an included row.
		/// </summary>
		private void selectEmployees(bool select) {
			int includeIndex = dataGrid.getColumnIndex("Include");

			object value;
			for (int i = 0; i < dataGrid.getRowCount(); i++) {
				value = dataGrid.getCellValue(i, includeIndex);
				// Rows with no Include value are left unchanged.
				if (value != null) {
					if (select) {
						dataGrid.Rows[i].Appearance.BackColor = Color.LightBlue;
					} else {
						dataGrid.Rows[i].Appearance.ResetBackColor();
					}
					dataGrid.setCellValue(i, includeIndex, select);
				}
			}
		}

		/// <summary>
		/// Flips the Include tick on the row whose check box was clicked and swaps the highlight,
		/// so the colour always follows the new value.
		/// </summary>
		private void dataGrid_Click(object sender, System.EventArgs e) {
			// A negative result means the click did not land on a check box, and nothing changes.
			int rowIndex = dataGrid.clickedOnCheckBox();
			if (rowIndex >= 0) {
				int includeIndex = dataGrid.getColumnIndex("Include");
				object value = dataGrid.getCellValue(rowIndex, includeIndex);
				if (value != null) {
					// The colour is chosen from the old value: a row that was included loses its
					// highlight, and one that was excluded gains it.
					bool include = (bool) value;
					if (include) {
						dataGrid.Rows[rowIndex].Appearance.ResetBackColor();
					} else {
						dataGrid.Rows[rowIndex].Appearance.BackColor = Color.LightBlue;
					}
					dataGrid.setCellValue(rowIndex, includeIndex, !include);
				}
			}
		}

		/// <summary>
		/// Reloads the grid for the current filters, but only when the user may see the chosen
		/// department and location pair; otherwise the grid is emptied.
		/// </summary>
		private void showData() {
			this.Cursor = Cursors.WaitCursor;

			long deptID 		= department.getSelectedItem();
			long locID 		= location.getSelectedItem();

			// A connection manager is built here only to read the DSN needed to look up the
			// all-locations option ID.
			AdoConnectionManager connMan = new AdoConnectionManager("CALRINIX", 0);

			// Picking the all-locations entry is treated as no location filter, so 0 is passed to
			// the search.
			if (locID == OptionManagerData.GetAllLocationDataOptionID(connMan.getDSN())) {
				locID = 0;
			}

			// An ID of 0 on either side bypasses the access check; for example, department 0 with
			// location 7 lists employees without checking whether access to that pair is granted.
			if (deptID == 0 || locID == 0 || appData.isAccessGranted(deptID, locID)) {
				showEmployees(deptID, locID, position.getSelectedItem());
			} else {
				// Columns are resized even on an empty grid, so that the headers fit.
				dataGrid.removeAllRows();
				dataGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);
			}

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Clears the grid and adds one row per matching employee, each row included by default and
		/// tagged with its EmployeeData for printing.
		/// </summary>
		private void showEmployees(long deptID, long locID, long positionID) {
			dataGrid.removeAllRows();

			if (employeeManager != null && appData != null) {
				// The three empty strings leave the name search open; the security level and
				// department-location list limit the search to what the current user may see.
				System.Collections.ArrayList list = employeeManager.getEmployeeSearchList(string.Empty,
					string.Empty, string.Empty, includeLeavers.Checked, deptID, locID, positionID, 
					appData.getSecurityLevel(), appData.getDepartmentLocationList());
				object[] values = new object[4];

				long dept = 0;
				long loc = 0;
				int row;
				foreach (EmployeeData data in list) {
					values[0] = employeeManager.formatName(data, NameFormat.SurnameFirst);
					// dept and loc are filled by reference for each employee. Values of 0 or less
					// give empty department and location cells.
					jobManager.getDepartmentAndLocation(data.getID(), ref dept, ref loc);

					if (dept > 0) {
						values[1] = optionManager.getOptionName(dept, options);
					} else {
						values[1] = string.Empty;
					}

					if (loc > 0) {
						values[2] = optionManager.getOptionName(loc, options);
					} else {
						values[2] = string.Empty;
					}

					values[3] = true;

					dataGrid.addRow(values);
					row = dataGrid.getRowCount()-1;
					// BeginPrint later recovers the employee from this Tag, so the Tag must stay
					// the EmployeeData object.
					dataGrid.Rows[row].Tag = data;
					dataGrid.Rows[row].Appearance.BackColor = Color.LightBlue;
				}

				// Selects the first row after the list has been filled.
				dataGrid.setSelectedRowIndex(0);
				dataGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);
			}
		}

		/// <summary>
		/// Resets all per-job printing state, captures the ticked employees and takes a fresh copy
		/// of the section ticks before the first page is drawn.
		/// </summary>
		protected override void ultraPrintDocument_BeginPrint(object sender, PrintEventArgs e) {
			base.ultraPrintDocument_BeginPrint (sender, e);

			// current is the employee index and currentData the record index within the section in
			// progress; both must start at 0 so that page 1 begins with the first employee and the
			// first section headings.
			current = 0;
			currentData = 0;

			dataList.Clear();
			employeeList.Clear();

			bool include;
			foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in dataGrid.Rows) {
				// The cell value is cast directly to bool, so every row needs a true or false
				// value in Include.
				include = (bool) row.Cells["Include"].Value;
				if (include) {
					employeeList.Add(row.Tag as EmployeeData);
				}
			}

			// The flags are read at the start of the job, so later changes to the tick boxes only
			// apply once the next employee begins.
			getSectionsToPrint();
		}

		/// <summary>
		/// Copies the tick state of each section box into printSection, so that PrintPage can clear
		/// flags as sections finish without changing the UI.
		/// </summary>
		private void getSectionsToPrint() {
			Infragistics.Win.UltraWinEditors.UltraCheckEditor chk = null;
			Control cntrl = null;
			int i = 0;
			// Walking the controls from last to first makes flag 0 come from the last box added
			// (Main Details) and flag 15 from the first (Work Pattern), matching the section order
			// in PrintPage.
			for (int index = getCheckBoxCount()-1; index >= 0; index--) {
				cntrl = sectionsGroupBox.Controls[index];
				if (cntrl.GetType() == typeof(Infragistics.Win.UltraWinEditors.UltraCheckEditor)) {
					chk = cntrl as Infragistics.Win.UltraWinEditors.UltraCheckEditor;
					printSection[i] = chk.Checked;
					i++;
				}
			}
		}

		/// <summary>
		/// Prints the three filter values one under another, plus a leavers line when that box is
		/// ticked, and returns the total height used so that the caller can start below it.
		/// </summary>
		protected override int printCriteria(Rectangle marginBounds, Graphics g) {
			int bottom = 0;
			// A new Tahoma 14 font is created on each call and used only for these lines.
			Font normalFont = new Font("Tahoma", 14);
			int added = calrinixPrinting.printLine("Department: " + department.Text, normalFont, Color.Black, marginBounds, g);
			marginBounds.Y += added;
			bottom += added;

			added = calrinixPrinting.printLine("Location: " + location.Text, normalFont, Color.Black, marginBounds, g);
			marginBounds.Y += added;
			bottom += added;

			added = calrinixPrinting.printLine("Position: " + position.Text, normalFont, Color.Black, marginBounds, g);
			marginBounds.Y += added;
			bottom += added;

			if (includeLeavers.Checked) {
				added = calrinixPrinting.printLine("Including Leavers", normalFont, Color.Black, marginBounds, g);
				marginBounds.Y += added;
				bottom += added;
			}
			return bottom;
		}

		/// <summary>
		/// Prints one tab-aligned heading and value pair through the shared helper with this form's
		/// two fonts; the rectangle moves down by reference, and the return value is the height
		/// used.
		/// </summary>
		private int printDetails(string heading, string details, ref Rectangle printRect, Graphics g) {
			return calrinixPrinting.printDetails(heading, details, ref printRect, g, headingFont, detailsFont);
		}

		/// <summary>
		/// Draws the section banner, then two columns. The left column holds the photo and then
		/// personal details under it; the right column holds the ten identity lines and then the
		/// main contact address. The result is the banner height plus the taller of the two
		/// columns.
		/// </summary>
		private int printMainDetails(EmployeeData data, Rectangle printRect, Graphics g) {
			int bottom = calrinixPrinting.printLabel (detailsLabel.Text, detailsLabel.Font,
				new Size(printRect.Width, detailsLabel.Height), new Point(printRect.X, printRect.Y), 
				detailsLabel.Appearance.ForeColor, detailsLabel.Appearance.BackColor, g);
			printRect.Y += bottom;
			printRect.Height -= bottom;

			// Half of the printable width. For a width of 600, each column is 300 and the photo is
			// at most 268 wide; for a width of 500, it is 250.
			int columnWidth = printRect.Width / 2;
			int imgWidth = System.Math.Min(268, columnWidth);
			// The photo band is at most 240 high; both columns' lower blocks start just below it.
			int imgHeight = System.Math.Min(240, printRect.Height);

			int retBottom = 0;
			Rectangle colRect = new Rectangle(printRect.X, printRect.Y, columnWidth, imgHeight);

			Image img = null;
			// The photo is optional: a missing record, missing file or bad image is only traced,
			// and the text details still print.
			try {
				EmployeeMediaData picture = mediaManager.getEmployeeMedia(data.getID());
				if (picture != null) {
					img = Image.FromFile(picture.getPictureFilename());
				}

				if (img != null) {
					Rectangle imgRect = colRect;
					imgRect.Width = imgWidth;
					// The last argument asks for scaling only when the image is wider than its
					// slot; retBottom starts with the height the image took.
					retBottom = calrinixPrinting.printImage(img, imgRect, g, img.Width > imgWidth);
				}
			} catch(Exception e) {
				Trace.WriteLine(e.Message);
			}

			// The right column begins level with the photo, at the top of the same band.
			Rectangle detailsRect = colRect;
			detailsRect.X = printRect.X + columnWidth;

			int detailBottom = 0;
			detailBottom += printDetails("Employee ID:\t", data.getEmployeeID (), ref detailsRect, g);
			detailBottom += printDetails("Surname:\t", data.getSurname(), ref detailsRect, g);
			detailBottom += printDetails("Forename:\t", data.getForename(), ref detailsRect, g);
			detailBottom += printDetails("Other Names:\t", data.getOtherNames(), ref detailsRect, g);
			detailBottom += printDetails("Initials:\t\t", data.getInitials(), ref detailsRect, g);
			detailBottom += printDetails("Known As:\t", data.getKnownAs(), ref detailsRect, g);
			detailBottom += printDetails("Title:\t\t", optionManager.getOptionName (data.getTitleID(), options), ref detailsRect, g);
			detailBottom += printDetails("Gender:\t\t", data.getGender() ? "Male" : "Female", ref detailsRect, g);
			detailBottom += printDetails("Start Date:\t", data.getStartDate().ToShortDateString(), ref detailsRect, g);
			// Length of service runs from the start date to today and is formatted by the
			// inherited getDateDifference.
			detailBottom += printDetails("Length Of Service:", getDateDifference(data.getStartDate(), DateTime.Today), ref detailsRect, g);

			// Moves the left column below the photo band plus a 5-unit gap; NI number and the
			// following personal lines print there.
			colRect.Y += imgHeight + 5;
			colRect.Height -= imgHeight;

			// The right column restarts at the same line as the left one, so that the contact
			// block lines up with the personal details.
			detailsRect.Y = colRect.Y;
			detailsRect.Height = colRect.Height;

			retBottom += printDetails("NI Number:\t", data.getNationalInsuranceNumber(), ref colRect, g);

			DateTime dob = data.getDateOfBirth();
			// DateTime.MinValue stands for an unknown date of birth; the Date Of Birth and Age
			// lines then print with empty values.
			if (dob == DateTime.MinValue) {
				retBottom += printDetails("Date Of Birth:\t", string.Empty, ref colRect, g);
				retBottom += printDetails("Age:\t\t", string.Empty, ref colRect, g);
			} else {
				retBottom += printDetails("Date Of Birth:\t", dob.ToShortDateString(), ref colRect, g);
				retBottom += printDetails("Age:\t\t", getDateDifference(dob, DateTime.Today), ref colRect, g);
			}

			retBottom += printDetails("Marital Status:\t", optionManager.getOptionName(data.getMaritalStatusID(), options), ref colRect, g);
			retBottom += printDetails("Nationality:\t", optionManager.getOptionName(data.getNationalityID(), options), ref colRect, g);
			retBottom += printDetails("Ethnic Origin:\t", optionManager.getOptionName(data.getEthnicOriginID(), options), ref colRect, g);
			retBottom += printDetails("Religion:\t", optionManager.getOptionName(data.getReligionID(), options), ref colRect, g);
			retBottom += printDetails("Disabled:\t", data.getDisabled() ? "Yes" : "No", ref colRect, g);
			retBottom += printDetails("Passport Number:", data.getPassportNumber(), ref colRect, g);
			retBottom += printDetails("VISA Number:\t", data.getVisaNumber(), ref colRect, g);

			string[] headings = new string [] {"Contact Type:\t", "Active:\t\t", "Address:\t", "\t\t", 
				 "Postcode:\t", "Telephone:\t", "Mobile Phone:\t", "Email:\t\t"};
			
			// Only the main contact record is printed. With none, the same ten headings print with
			// empty values so that the layout keeps the same height.
			EmployeeContactDetailsData contact = contactManager.getMainContactDetails(data.getID());
			if (contact == null) {
				detailBottom += printDetails(headings[0], string.Empty, ref detailsRect, g);
				detailBottom += printDetails(headings[1], string.Empty, ref detailsRect, g);
				detailBottom += printDetails(headings[2], string.Empty, ref detailsRect, g);
				detailBottom += printDetails(headings[3], string.Empty, ref detailsRect, g);
				detailBottom += printDetails(headings[3], string.Empty, ref detailsRect, g);
				detailBottom += printDetails(headings[3], string.Empty, ref detailsRect, g);
				detailBottom += printDetails(headings[4], string.Empty, ref detailsRect, g);
				detailBottom += printDetails(headings[5], string.Empty, ref detailsRect, g);
				detailBottom += printDetails(headings[6], string.Empty, ref detailsRect, g);
				detailBottom += printDetails(headings[7], string.Empty, ref detailsRect, g);
			} else {
				detailBottom += printDetails(headings[0], optionManager.getOptionName(contact.getContactTypeID(), options), ref detailsRect, g);
				detailBottom += printDetails(headings[1], contact.getActive() ? "Yes" : "No", ref detailsRect, g);
				detailBottom += printDetails(headings[2], contact.getAddress1(), ref detailsRect, g);
				detailBottom += printDetails(headings[3], contact.getAddress2(), ref detailsRect, g);
				detailBottom += printDetails(headings[3], contact.getAddress3(), ref detailsRect, g);
				detailBottom += printDetails(headings[3], contact.getAddress4(), ref detailsRect, g);
				detailBottom += printDetails(headings[4], contact.getPostcode(), ref detailsRect, g);
				detailBottom += printDetails(headings[5], contact.getTelephone(), ref detailsRect, g);
				detailBottom += printDetails(headings[6], contact.getMobilePhone(), ref detailsRect, g);
				detailBottom += printDetails(headings[7], contact.getEmail(), ref detailsRect, g);
			}

			// bottom still holds the banner height; adding the taller column gives the section's
			// full height.
			bottom += Math.Max(retBottom, detailBottom);

			return bottom;
		}

		/// <summary>
		/// Prints up to two emergency contacts side by side, then the first medical contact under
		/// the first contact, and returns the banner heights plus the height of the left column.
		/// </summary>
		private int printEmergencyContacts(long calrinixID, Rectangle printRect, Graphics g) {
			int bottom = calrinixPrinting.printLabel ("Emergency Contacts", detailsLabel.Font,
				new Size(printRect.Width, detailsLabel.Height), new Point(printRect.X, printRect.Y), 
				detailsLabel.Appearance.ForeColor, detailsLabel.Appearance.BackColor, g);
			printRect.Y += bottom;
			printRect.Height -= bottom;
			
			// Left column for the first contact; contact2Rect later covers the right half.
			Rectangle detailsRect = new Rectangle(printRect.X, printRect.Y, printRect.Width / 2, printRect.Height);
			ArrayList contacts = medicalManager.getEmployeeMedicalContactsList(calrinixID);
			EmployeeMedicalContactsData medicalContact = null;
			// Only the first medical contact and the first two emergency contacts are used; any
			// further records are ignored.
			if (contacts.Count >= 1) {
				medicalContact = contacts[0] as EmployeeMedicalContactsData;
			}

			contacts = emergencyManager.getEmployeeEmergencyContactList(calrinixID);
			EmployeeEmergencyContactData contact1 = null;
			EmployeeEmergencyContactData contact2 = null;
			if (contacts.Count >= 1) {
				contact1 = contacts[0] as EmployeeEmergencyContactData;
				if (contacts.Count >= 2) {
					contact2 = contacts[1] as EmployeeEmergencyContactData;
				}
			}
			// The second contact's lines are not added to the height, because both columns print
			// the same eleven headings.
			Rectangle contact2Rect = detailsRect;
			contact2Rect.X = printRect.X + printRect.Width / 2;

			int retBottom = 0;

			string[] headings = new string[] {"Name:\t\t", "Relation:\t", "Address:\t", "\t\t", 
				"Postcode:\t", "Telephone:\t", "Mobile Phone:\t", "Work Phone:\t", "Main Contact:\t"};

			if (contact1 == null) {
				retBottom += printDetails(headings[0], string.Empty, ref detailsRect, g);
				retBottom += printDetails(headings[1], string.Empty, ref detailsRect, g);
				retBottom += printDetails(headings[2], string.Empty, ref detailsRect, g);
				retBottom += printDetails(headings[3], string.Empty, ref detailsRect, g);
				retBottom += printDetails(headings[3], string.Empty, ref detailsRect, g);
				retBottom += printDetails(headings[3], string.Empty, ref detailsRect, g);
				retBottom += printDetails(headings[4], string.Empty, ref detailsRect, g);
				retBottom += printDetails(headings[5], string.Empty, ref detailsRect, g);
				retBottom += printDetails(headings[6], string.Empty, ref detailsRect, g);
				retBottom += printDetails(headings[7], string.Empty, ref detailsRect, g);
				retBottom += printDetails(headings[8], string.Empty, ref detailsRect, g);
			} else {
				retBottom += printDetails(headings[0], contact1.getName(), ref detailsRect, g);
				retBottom += printDetails(headings[1], optionManager.getOptionName(contact1.getRelationID(), options), ref detailsRect, g);
				retBottom += printDetails(headings[2], contact1.getAddress1(), ref detailsRect, g);
				retBottom += printDetails(headings[3], contact1.getAddress2(), ref detailsRect, g);
				retBottom += printDetails(headings[3], contact1.getAddress3(), ref detailsRect, g);
				retBottom += printDetails(headings[3], contact1.getAddress4(), ref detailsRect, g);
				retBottom += printDetails(headings[4], contact1.getPostcode(), ref detailsRect, g);
				retBottom += printDetails(headings[5], contact1.getTelephone(), ref detailsRect, g);
				retBottom += printDetails(headings[6], contact1.getMobilePhone(), ref detailsRect, g);
				retBottom += printDetails(headings[7], contact1.getWorkPhone(), ref detailsRect, g);
				retBottom += printDetails(headings[8], contact1.getMainContact() ? "Yes" : "No", ref detailsRect, g);
			}

			// A missing second contact still prints empty headings, so the right column has the
			// same shape as the left.
			if (contact2 == null) {
				printDetails(headings[0], string.Empty, ref contact2Rect, g);
				printDetails(headings[1], string.Empty, ref contact2Rect, g);
				printDetails(headings[2], string.Empty, ref contact2Rect, g);
				printDetails(headings[3], string.Empty, ref contact2Rect, g);
				printDetails(headings[3], string.Empty, ref contact2Rect, g);
				printDetails(headings[3], string.Empty, ref contact2Rect, g);
				printDetails(headings[4], string.Empty, ref contact2Rect, g);
				printDetails(headings[5], string.Empty, ref contact2Rect, g);
				printDetails(headings[6], string.Empty, ref contact2Rect, g);
				printDetails(headings[7], string.Empty, ref contact2Rect, g);
				printDetails(headings[8], string.Empty, ref contact2Rect, g);
			} else {
				printDetails(headings[0], contact2.getName(), ref contact2Rect, g);
				printDetails(headings[1], optionManager.getOptionName(contact2.getRelationID(), options), ref contact2Rect, g);
				printDetails(headings[2], contact2.getAddress1(), ref contact2Rect, g);
				printDetails(headings[3], contact2.getAddress2(), ref contact2Rect, g);
				printDetails(headings[3], contact2.getAddress3(), ref contact2Rect, g);
				printDetails(headings[3], contact2.getAddress4(), ref contact2Rect, g);
				printDetails(headings[4], contact2.getPostcode(), ref contact2Rect, g);
				printDetails(headings[5], contact2.getTelephone(), ref contact2Rect, g);
				printDetails(headings[6], contact2.getMobilePhone(), ref contact2Rect, g);
				printDetails(headings[7], contact2.getWorkPhone(), ref contact2Rect, g);
				printDetails(headings[8], contact2.getMainContact() ? "Yes" : "No", ref contact2Rect, g);
			}

			bottom += retBottom;

			// A 5-unit gap before the medical banner, which is not counted in the returned height.
			detailsRect.Y += 5;
			detailsRect.Height -= 5;

			// The medical banner spans the full width even though it starts in the left column.
			retBottom = calrinixPrinting.printLabel ("Medical Contact", detailsLabel.Font,
				new Size(printRect.Width, detailsLabel.Height), new Point(detailsRect.X, detailsRect.Y), 
				detailsLabel.Appearance.ForeColor, detailsLabel.Appearance.BackColor, g);
			bottom += retBottom;
			detailsRect.Y += retBottom;
			detailsRect.Height -= retBottom;

			// The medical block uses seven lines from the shared headings, skipping Relation
			// (index 1) and everything after Telephone.
			if (medicalContact == null) {
				bottom += printDetails(headings[0], string.Empty, ref detailsRect, g);
				bottom += printDetails(headings[2], string.Empty, ref detailsRect, g);
				bottom += printDetails(headings[3], string.Empty, ref detailsRect, g);
				bottom += printDetails(headings[3], string.Empty, ref detailsRect, g);
				bottom += printDetails(headings[3], string.Empty, ref detailsRect, g);
				bottom += printDetails(headings[4], string.Empty, ref detailsRect, g);
				bottom += printDetails(headings[5], string.Empty, ref detailsRect, g);
			} else {
				bottom += printDetails(headings[0], medicalContact.getName(), ref detailsRect, g);
				bottom += printDetails(headings[2], medicalContact.getAddress1(), ref detailsRect, g);
				bottom += printDetails(headings[3], medicalContact.getAddress2(), ref detailsRect, g);
				bottom += printDetails(headings[3], medicalContact.getAddress3(), ref detailsRect, g);
				bottom += printDetails(headings[3], medicalContact.getAddress4(), ref detailsRect, g);
				bottom += printDetails(headings[4], medicalContact.getPostcode(), ref detailsRect, g);
				bottom += printDetails(headings[5], medicalContact.getTelephone(), ref detailsRect, g);
			}

			return bottom;
		}

		/// <summary>
		/// Prints five fields from the first leaver record, with defaults when there is none. It
		/// returns only their height and leaves the notes pending in printStream.
		/// </summary>
		private int printLeaverDetails(long calrinixID, Rectangle printRect, Graphics g) {
			int bottom = calrinixPrinting.printLabel ("Leaver Details", detailsLabel.Font,
				new Size(printRect.Width, detailsLabel.Height), new Point(printRect.X, printRect.Y), 
				detailsLabel.Appearance.ForeColor, detailsLabel.Appearance.BackColor, g);
			printRect.Y += bottom;
			printRect.Height -= bottom;

			Rectangle detailsRect = printRect;

			ArrayList leavers = leaverManager.getEmployeeLeaverList(calrinixID);
			EmployeeLeaverData leaver = null;

			string left = "No";
			string reason = string.Empty;
			string leavingDate = string.Empty;
			string lastDay = string.Empty;
			string reemploy = string.Empty;
			string notes = string.Empty;

			// With no record, Left prints "No" and the other fields stay empty.
			if (leavers.Count >= 1) {
				leaver = leavers[0] as EmployeeLeaverData;
				if (leaver != null) {
					left = "Yes";
					reason = optionManager.getOptionName(leaver.getReasonID(), options);
					// MinValue dates print as blanks rather than as the year 1.
					if (leaver.getLeavingDate() != DateTime.MinValue) {
						leavingDate = leaver.getLeavingDate().ToShortDateString();
					}
					if (leaver.getLastDay() != DateTime.MinValue) {
						lastDay = leaver.getLastDay().ToShortDateString();
					}
					reemploy = leaver.getReemploy() ? "Yes" : "No";
					notes = leaver.getNotes();
				}
			}

			bottom += printDetails("Left:\t\t", left, ref detailsRect, g);
			bottom += printDetails("Reason:\t\t", reason, ref detailsRect, g);
			bottom += printDetails("Leaving Date:\t", leavingDate, ref detailsRect, g);
			bottom += printDetails("Last Day:\t", lastDay, ref detailsRect, g);
			bottom += printDetails("Reemploy:\t", reemploy, ref detailsRect, g);

			// The notes are not drawn here. They wait in printStream for the outputStream call at
			// the top of the next employee block, and finishedText is false until then whenever
			// there are notes.
			printStream = notes;
			finishedText = (printStream.Length == 0);

			return bottom;
		}

		/// <summary>
		/// Prints the first bank record as eleven lines, or the same headings with empty values
		/// when there is none, and returns the height used.
		/// </summary>
		private int printBankDetails(long calrinixID, Rectangle printRect, Graphics g) {
			int bottom = calrinixPrinting.printLabel ("Bank Details", detailsLabel.Font,
				new Size(printRect.Width, detailsLabel.Height), new Point(printRect.X, printRect.Y), 
				detailsLabel.Appearance.ForeColor, detailsLabel.Appearance.BackColor, g);
			printRect.Y += bottom;
			printRect.Height -= bottom;

			Rectangle detailsRect = printRect;

			string[] headings = new string[] {"Bank Name:\t", "Address:\t", "\t\t", 
				"Postcode:\t", "Telephone:\t", "Sort Code:\t", "Account Name:\t", "Account Number:\t",
			 "Roll Number:\t"};

			ArrayList banks = bankManager.getEmployeeBankDetailsList(calrinixID);
			EmployeeBankData bank = null;

			// Only the first bank record is used; the headings repeat the blank label for the
			// three extra address lines.
			if (banks.Count >= 1) {
				bank = banks[0] as EmployeeBankData;
			}

			if (bank == null) {
				bottom += printDetails(headings[0], string.Empty, ref detailsRect, g);
				bottom += printDetails(headings[1], string.Empty, ref detailsRect, g);
				bottom += printDetails(headings[2], string.Empty, ref detailsRect, g);
				bottom += printDetails(headings[2], string.Empty, ref detailsRect, g);
				bottom += printDetails(headings[2], string.Empty, ref detailsRect, g);
				bottom += printDetails(headings[3], string.Empty, ref detailsRect, g);
				bottom += printDetails(headings[4], string.Empty, ref detailsRect, g);
				bottom += printDetails(headings[5], string.Empty, ref detailsRect, g);
				bottom += printDetails(headings[6], string.Empty, ref detailsRect, g);
				bottom += printDetails(headings[7], string.Empty, ref detailsRect, g);
				bottom += printDetails(headings[8], string.Empty, ref detailsRect, g);
			} else {
				bottom += printDetails(headings[0], bank.getBankName(), ref detailsRect, g);
				bottom += printDetails(headings[1], bank.getAddress1(), ref detailsRect, g);
				bottom += printDetails(headings[2], bank.getAddress2(), ref detailsRect, g);
				bottom += printDetails(headings[2], bank.getAddress3(), ref detailsRect, g);
				bottom += printDetails(headings[2], bank.getAddress4(), ref detailsRect, g);
				bottom += printDetails(headings[3], bank.getPostcode(), ref detailsRect, g);
				bottom += printDetails(headings[4], bank.getTelephone(), ref detailsRect, g);
				bottom += printDetails(headings[5], bank.getSortCode(), ref detailsRect, g);
				bottom += printDetails(headings[6], bank.getAccountName(), ref detailsRect, g);
				bottom += printDetails(headings[7], bank.getAccountNumber(), ref detailsRect, g);
				bottom += printDetails(headings[8], bank.getRollNumber(), ref detailsRect, g);
			}

			return bottom;
		}

		/// <summary>
		/// Prints benefit records and can resume across pages; the same pattern is used by the
		/// other list sections. It returns true once every record has been drawn, and printed
		/// receives the height used on this page. currentData keeps the next record index between
		/// calls: at 0 the banner is drawn and the list is loaded, and above 0 drawing picks up
		/// from that record.
		/// </summary>
		private bool printBenefitDetails(long calrinixID, Rectangle printRect, Graphics g, ref int printed) {
			printed = 0;
			// Loading the list only at index 0 keeps it across page breaks, so that a continuing
			// section does not query again or repeat its heading.
			if (currentData == 0) {
				printed += calrinixPrinting.printLabel ("Benefit Details", detailsLabel.Font,
					new Size(printRect.Width, detailsLabel.Height), new Point(printRect.X, printRect.Y), 
					detailsLabel.Appearance.ForeColor, detailsLabel.Appearance.BackColor, g);
				dataList = benefitManager.getEmployeeBenefitList(calrinixID);
			}

			if (dataList != null) {
				printRect.Y += printed;
				printRect.Height -= printed;
				// Each record uses a left column (counted in printed) and a right follow-up column
				// (not counted), so the left column alone sets the record height.
				Rectangle detailsRect = new Rectangle(printRect.X, printRect.Y, printRect.Width / 2, printRect.Height);
				Rectangle followRect = detailsRect;
				followRect.X = printRect.X + printRect.Width / 2;

				EmployeeBenefitData data;
				CultureInfo culture = CultureInfo.CurrentCulture;

				int bottom;
				// A record needs room for four lines of detailsFont plus 5 units each. With a font
				// height of 16 that is 84, so 84 or less remaining ends the page and the record
				// waits for the next one.
				int minimumHeight = (detailsFont.Height + 5) * 4;
				for (int i = currentData; i < dataList.Count; i++) {
					data = dataList[i] as EmployeeBenefitData;
					if (data != null) {
						if (minimumHeight >= detailsRect.Height) {
							return false;
						}

						// A 2-unit rule separates the records. It is drawn before every record
						// except the very first, which includes the first record on a continuation
						// page.
						if (currentData > 0 && detailsRect.Height >= 2) {
							bottom = calrinixPrinting.printLabel (string.Empty, detailsLabel.Font,
								new Size(printRect.Width, 2), new Point(detailsRect.X, detailsRect.Y), 
								detailsLabel.Appearance.ForeColor, detailsLabel.Appearance.BackColor, g);
							detailsRect.Y += bottom;
							detailsRect.Height -= bottom;
							followRect.Y = detailsRect.Y;
							followRect.Height = detailsRect.Height;
							printed += bottom;
						}

						printed += printDetails("Benefit:\t\t", optionManager.getOptionName(data.getBenefitID(), options), ref detailsRect, g);
						if (data.getStartDate() == DateTime.MinValue) {
							printed += printDetails("Start Date:\t", string.Empty, ref detailsRect, g);
						} else {
							printed += printDetails("Start Date:\t", data.getStartDate().ToShortDateString(), ref detailsRect, g);
						}
						if (data.getEndDate() == DateTime.MinValue) {
							printed += printDetails("End Date:\t", string.Empty, ref detailsRect, g);
						} else {
							printed += printDetails("End Date:\t", data.getEndDate().ToShortDateString(), ref detailsRect, g);
						}

						printed += printDetails("Value:\t\t", data.getBenefitValue().ToString("c", culture), ref detailsRect, g);

						// Follow-up lines go in the right column, which starts level with the
						// record's first line.
						printDetails("Follow Up:\t", data.getFollowUp() ? "Yes" : "No", ref followRect, g);

						if (data.getFollowUpDate() == DateTime.MinValue) {
							printDetails("Follow Up Date:\t", string.Empty, ref followRect, g);
						} else {
							printDetails("Follow Up Date:\t", data.getFollowUpDate().ToShortDateString(), ref followRect, g);
						}

						// The index moves forward before the notes print, so a record whose notes
						// overflow is not redrawn; the rest of its text comes from printStream on
						// the next page.
						currentData++;
						// Follow-up notes are added under labelled headings only when present;
						// otherwise the plain notes are used.
						if (data.getFollowUpNotes().Length > 0) {
							printStream = "Notes:\n" + data.getNotes() + "\n\nFollow Up Notes:\n" + data.getFollowUpNotes();
						} else {
							printStream = data.getNotes();
						}
						finishedText = (printStream.Length == 0);
						printRect.Y = detailsRect.Y;
						printRect.Height = detailsRect.Height;
						// Notes print full width, starting below the left column's last line.
						bottom = outputStream(printRect, g);
						printed += bottom;

						// Text that did not fit ends the page here; finishedText stays false,
						// which also holds back every later section.
						if (!finishedText) {
							return false;
						}
						detailsRect.Y += bottom;
						detailsRect.Height -= bottom;
					}
				}
			}
			// True only after the last record has been drawn, which lets PrintPage clear this
			// section's flag and reset currentData and dataList.
			return (currentData == dataList.Count);
		}

		/// <summary>
		/// Prints a header row and one AM and PM line per weekday, eight lines in total, which
		/// matches the eight-line estimate in PrintPage.
		/// </summary>
		private int printWorkPattern(long calrinixID, Rectangle printRect, Graphics g) {
			int bottom = calrinixPrinting.printLabel ("Work Pattern", detailsLabel.Font,
				new Size(printRect.Width, detailsLabel.Height), new Point(printRect.X, printRect.Y), 
				detailsLabel.Appearance.ForeColor, detailsLabel.Appearance.BackColor, g);
			printRect.Y += bottom;
			printRect.Height -= bottom;

			Rectangle detailsRect = printRect;

			string[] headings = new string[] {"\t\tAM\t\tPM", "Monday:\t\t", "Tuesday:\t", 
				"Wednesday:\t", "Thursday:\t", "Friday:\t\t", "Saturday:\t", "Sunday:\t\t"};

			EmployeeWorkPatternData workPattern = workManager.getEmployeeWorkPattern(calrinixID);
			// The header line has no value; its tabs align AM and PM over the yes and no columns
			// below it.
			bottom += printDetails(headings[0], string.Empty, ref detailsRect, g);

			if (workPattern == null) {
				bottom += printDetails(headings[1], string.Empty, ref detailsRect, g);
				bottom += printDetails(headings[2], string.Empty, ref detailsRect, g);
				bottom += printDetails(headings[3], string.Empty, ref detailsRect, g);
				bottom += printDetails(headings[4], string.Empty, ref detailsRect, g);
				bottom += printDetails(headings[5], string.Empty, ref detailsRect, g);
				bottom += printDetails(headings[6], string.Empty, ref detailsRect, g);
				bottom += printDetails(headings[7], string.Empty, ref detailsRect, g);
			} else {
				// Each day becomes, for example, "Yes\t\tNo" for working mornings but not
				// afternoons.
				string format = "{0}\t\t{1}";
				string yes = "Yes";
				string no = "No";

				string temp;
				temp = string.Format(format, workPattern.getMondayAM() ? yes: no, 
					workPattern.getMondayPM() ? yes: no);
				bottom += printDetails(headings[1], temp, ref detailsRect, g);

				temp = string.Format(format, workPattern.getTuesdayAM() ? yes: no, 
					workPattern.getTuesdayPM() ? yes: no);
				bottom += printDetails(headings[2], temp, ref detailsRect, g);

				temp = string.Format(format, workPattern.getWednesdayAM() ? yes: no, 
					workPattern.getWednesdayPM() ? yes: no);
				bottom += printDetails(headings[3], temp, ref detailsRect, g);

				temp = string.Format(format, workPattern.getThursdayAM() ? yes: no, 
					workPattern.getThursdayPM() ? yes: no);
				bottom += printDetails(headings[4], temp, ref detailsRect, g);

				temp = string.Format(format, workPattern.getFridayAM() ? yes: no, 
					workPattern.getFridayPM() ? yes: no);
				bottom += printDetails(headings[5], temp, ref detailsRect, g);

				temp = string.Format(format, workPattern.getSaturdayAM() ? yes: no, 
					workPattern.getSaturdayPM() ? yes: no);
				bottom += printDetails(headings[6], temp, ref detailsRect, g);

				temp = string.Format(format, workPattern.getSundayAM() ? yes: no, 
					workPattern.getSundayPM() ? yes: no);
				bottom += printDetails(headings[7], temp, ref detailsRect, g);
			}
			return bottom;
		}

		/// <summary>
		/// Prints the holiday entitlement and notice period on the left and the payroll fields on
		/// the right, returning only the height of the left column.
		/// </summary>
		private int printOtherDetails(EmployeeData data, Rectangle printRect, Graphics g) {
			int bottom = calrinixPrinting.printLabel ("Other Details", detailsLabel.Font,
				new Size(printRect.Width, detailsLabel.Height), new Point(printRect.X, printRect.Y), 
				detailsLabel.Appearance.ForeColor, detailsLabel.Appearance.BackColor, g);
			printRect.Y += bottom;
			printRect.Height -= bottom;

			Rectangle detailsRect = printRect;
			Rectangle rightRect = detailsRect;
			rightRect.X = printRect.X + printRect.Width / 2;

			ArrayList list = entitlementManager.getEmployeeEntitlementList(data.getID());
			string holiday = string.Empty;
			// The type comparison ignores case; if several entitlements are of the holiday type,
			// the last one in the list is printed.
			foreach (EmployeeEntitlementData entitlement in list) {
				if (entitlement != null && entitlement.getEntitlementType().ToLower().CompareTo("holiday") == 0) {
					holiday = entitlement.getEntitlement().ToString();
				}
			}
			bottom += printDetails("Annual Holiday:\t", holiday, ref detailsRect, g);
			bottom += printDetails("Notice Period:\t", optionManager.getOptionName(data.getNoticePeriodID(), options), ref detailsRect, g);
			// The right column holds two lines, as the left does, so its height is not counted.
			printDetails("Payroll Reference:\t", data.getPayrollReference(), ref rightRect, g);
			printDetails("Payroll Company:\t", data.getPayrollCompany(), ref rightRect, g);
			return bottom;
		}

		/// <summary>
		/// Prints attendance records with the resumable pattern of printBenefitDetails, adding an
		/// absence cost for each record on the right.
		/// </summary>
		private bool printAttendance(long calrinixID, Rectangle printRect, Graphics g, ref int printed) {
			printed = 0;
			if (currentData == 0) {
				printed += calrinixPrinting.printLabel ("Attendance", detailsLabel.Font,
					new Size(printRect.Width, detailsLabel.Height), new Point(printRect.X, printRect.Y), 
					detailsLabel.Appearance.ForeColor, detailsLabel.Appearance.BackColor, g);
				dataList = attendanceManager.getEmployeeAttendanceList(calrinixID);
			}

			if (dataList != null) {
				printRect.Y += printed;
				printRect.Height -= printed;
				Rectangle detailsRect = new Rectangle(printRect.X, printRect.Y, printRect.Width / 2, printRect.Height);
				Rectangle followRect = detailsRect;
				followRect.X = printRect.X + printRect.Width / 2;

				EmployeeAttendanceData data;
				// The job record is cached across records during a single call, and is looked up
				// again whenever a record's start date falls outside the cached job's dates.
				EmployeeJobData job = null;
				CultureInfo culture = CultureInfo.CurrentCulture;

				int bottom;
				decimal cost;
				// Five left-hand lines per record set the minimum space required.
				int minimumHeight = (detailsFont.Height + 5) * 5;
				for (int i = currentData; i < dataList.Count; i++) {
					data = dataList[i] as EmployeeAttendanceData;
					if (data != null) {
						if (minimumHeight >= detailsRect.Height) {
							return false;
						}

						if (currentData > 0 && detailsRect.Height >= 2) {
							bottom = calrinixPrinting.printLabel (string.Empty, detailsLabel.Font,
								new Size(printRect.Width, 2), new Point(detailsRect.X, detailsRect.Y), 
								detailsLabel.Appearance.ForeColor, detailsLabel.Appearance.BackColor, g);
							detailsRect.Y += bottom;
							detailsRect.Height -= bottom;
							followRect.Y = detailsRect.Y;
							followRect.Height = detailsRect.Height;
							printed += bottom;
						}

						printed += printDetails("Start Date:\t", data.getStartDate().ToShortDateString(), ref detailsRect, g);
						if (data.getEndDate() == DateTime.MinValue) {
							printed += printDetails("End Date:\t", string.Empty, ref detailsRect, g);
						} else {
							printed += printDetails("End Date:\t", data.getEndDate().ToShortDateString(), ref detailsRect, g);
						}

						printed += printDetails("Duration:\t", data.getDurationDays().ToString(), ref detailsRect, g);
						printed += printDetails("Category:\t", optionManager.getOptionName(data.getCategoryID(), options), ref detailsRect, g);
						printed += printDetails("Reason:\t\t", optionManager.getOptionName(data.getReasonID(), options), ref detailsRect, g);
						printDetails("Notified:\t\t", data.getPersonNotified(), ref followRect, g);

						// A cached job with MinValue as its end date counts as still open, so only
						// an earlier start date forces a new lookup.
						if (job == null || data.getStartDate() < job.getStartDate() || 
							(job.getEndDate() != DateTime.MinValue && data.getStartDate() > job.getEndDate())) {
							job = jobManager.getEmployeeJob(calrinixID, data.getStartDate());
						}

						// Holiday records, or records with no matching job, cost 0.00.
						if (job != null && !attendanceManager.isHoliday(data)) {
							// The rate is multiplied by the days, and half a cent is added before
							// rounding to two places. A rate of 12.344 for one day becomes 12.349
							// and prints as 12.35, not 12.34.
							cost = Math.Round(job.getAbsenceCostPerDay() * (decimal) data.getDurationDays() + 0.005M, 2);
						} else {
							cost = 0.00M;
						}
						printDetails("Absence Cost:\t", cost.ToString("c", culture), ref followRect, g);

						printDetails("Follow Up:\t", data.getFollowUp() ? "Yes" : "No", ref followRect, g);

						if (data.getFollowUpDate() == DateTime.MinValue) {
							printDetails("Follow Up Date:\t", string.Empty, ref followRect, g);
						} else {
							printDetails("Follow Up Date:\t", data.getFollowUpDate().ToShortDateString(), ref followRect, g);
						}

						currentData++;
						printStream = data.getNotes();
						finishedText = (printStream.Length == 0);
						printRect.Y = detailsRect.Y;
						printRect.Height = detailsRect.Height;
						bottom = outputStream(printRect, g);
						printed += bottom;

						if (!finishedText) {
							return false;
						}
						detailsRect.Y += bottom;
						detailsRect.Height -= bottom;
					}
				}
			}
			return (currentData == dataList.Count);
		}

		/// <summary>
		/// Prints each job record with the resumable pattern of printBenefitDetails: position and
		/// pay details on the left, and reason, manager, department, location and cost on the
		/// right.
		/// </summary>
		private bool printJobDetails(long calrinixID, Rectangle printRect, Graphics g, ref int printed) {
			printed = 0;
			if (currentData == 0) {
				printed += calrinixPrinting.printLabel ("Job Details", detailsLabel.Font,
					new Size(printRect.Width, detailsLabel.Height), new Point(printRect.X, printRect.Y), 
					detailsLabel.Appearance.ForeColor, detailsLabel.Appearance.BackColor, g);
				dataList = jobManager.getEmployeeJobList(calrinixID);
			}

			if (dataList != null) {
				printRect.Y += printed;
				printRect.Height -= printed;
				Rectangle detailsRect = new Rectangle(printRect.X, printRect.Y, printRect.Width / 2, printRect.Height);
				Rectangle followRect = detailsRect;
				followRect.X = printRect.X + printRect.Width / 2;

				EmployeeJobData data;
				CultureInfo culture = CultureInfo.CurrentCulture;

				Calrinix.Data.EmployeeData reportsTo;
				string reportsToName;

				int bottom;
				int minimumHeight = (detailsFont.Height + 5) * 5;
				for (int i = currentData; i < dataList.Count; i++) {
					data = dataList[i] as EmployeeJobData;
					if (data != null) {
						if (minimumHeight >= detailsRect.Height) {
							return false;
						}

						if (currentData > 0 && detailsRect.Height >= 2) {
							bottom = calrinixPrinting.printLabel (string.Empty, detailsLabel.Font,
								new Size(printRect.Width, 2), new Point(detailsRect.X, detailsRect.Y), 
								detailsLabel.Appearance.ForeColor, detailsLabel.Appearance.BackColor, g);
							detailsRect.Y += bottom;
							detailsRect.Height -= bottom;
							followRect.Y = detailsRect.Y;
							followRect.Height = detailsRect.Height;
							printed += bottom;
						}

						printed += printDetails("Position:\t\t", optionManager.getOptionName(data.getJobID(), options), ref detailsRect, g);
						printed += printDetails("Start Date:\t", data.getStartDate().ToShortDateString(), ref detailsRect, g);
						if (data.getEndDate() == DateTime.MinValue) {
							printed += printDetails("End Date:\t", string.Empty, ref detailsRect, g);
						} else {
							printed += printDetails("End Date:\t", data.getEndDate().ToShortDateString(), ref detailsRect, g);
						}

						printed += printDetails("Normal Hours:\t", data.getNormalHours().ToString(), ref detailsRect, g);
						printed += printDetails("Basic Pay:\t", data.getBasicPay().ToString("c", culture), ref detailsRect, g);
						printed += printDetails("Pay Period:\t", optionManager.getOptionName(data.getPayPeriodID(), options), ref detailsRect, g);

						printDetails("Reason:\t\t", optionManager.getOptionName(data.getReasonID(), options), ref followRect, g);
						// The reports-to ID is resolved to a name, forename first; an unknown ID
						// prints an empty value.
						reportsTo = employeeManager.getEmployee(data.getReportsTo());
						if (reportsTo != null) {
							reportsToName = employeeManager.formatName(reportsTo, NameFormat.ForenameFirst);
						} else {
							reportsToName = string.Empty;
						}
						printDetails("Reports To:\t", reportsToName, ref followRect, g);
						printDetails("Department:\t", optionManager.getOptionName(data.getDepartmentID(), options), ref followRect, g);
						printDetails("Location:\t", optionManager.getOptionName(data.getLocationID(), options), ref followRect, g);
						printDetails("Absence Cost:\t", data.getAbsenceCostPerDay().ToString("c", culture), ref followRect, g);

						currentData++;
						printStream = data.getNotes();
						finishedText = (printStream.Length == 0);
						printRect.Y = detailsRect.Y;
						printRect.Height = detailsRect.Height;
						bottom = outputStream(printRect, g);
						printed += bottom;

						if (!finishedText) {
							return false;
						}
						detailsRect.Y += bottom;
						detailsRect.Height -= bottom;
					}
				}
			}
			return (currentData == dataList.Count);
		}

		/// <summary>
		/// Prints notes and reminders with the resumable pattern of printBenefitDetails; each
		/// record's body text follows as a stream.
		/// </summary>
		private bool printNotesReminders(long calrinixID, Rectangle printRect, Graphics g, ref int printed) {
			printed = 0;
			if (currentData == 0) {
				printed += calrinixPrinting.printLabel ("Notes / Reminders", detailsLabel.Font,
					new Size(printRect.Width, detailsLabel.Height), new Point(printRect.X, printRect.Y), 
					detailsLabel.Appearance.ForeColor, detailsLabel.Appearance.BackColor, g);
				dataList = noteManager.getEmployeeNoteList(calrinixID);
			}

			if (dataList != null) {
				printRect.Y += printed;
				printRect.Height -= printed;
				Rectangle detailsRect = new Rectangle(printRect.X, printRect.Y, printRect.Width / 2, printRect.Height);
				Rectangle followRect = detailsRect;
				followRect.X = printRect.X + printRect.Width / 2;

				EmployeeNoteData data;

				int bottom;
				// Three left-hand lines make up a record: category, date and creator.
				int minimumHeight = (detailsFont.Height + 5) * 3;
				for (int i = currentData; i < dataList.Count; i++) {
					data = dataList[i] as EmployeeNoteData;
					if (data != null) {
						if (minimumHeight >= detailsRect.Height) {
							return false;
						}

						if (currentData > 0 && detailsRect.Height >= 2) {
							bottom = calrinixPrinting.printLabel (string.Empty, detailsLabel.Font,
								new Size(printRect.Width, 2), new Point(detailsRect.X, detailsRect.Y), 
								detailsLabel.Appearance.ForeColor, detailsLabel.Appearance.BackColor, g);
							detailsRect.Y += bottom;
							detailsRect.Height -= bottom;
							followRect.Y = detailsRect.Y;
							followRect.Height = detailsRect.Height;
							printed += bottom;
						}

						printed += printDetails("Category:\t", optionManager.getOptionName(data.getNoteTypeID(), options), ref detailsRect, g);
						printed += printDetails("Note Date:\t", data.getNoteDateTime().ToShortDateString(), ref detailsRect, g);

						printDetails("Follow Up:\t", data.getFollowUp() ? "Yes" : "No", ref followRect, g);

						if (data.getFollowUpDate() == DateTime.MinValue) {
							printDetails("Follow Up Date:\t", string.Empty, ref followRect, g);
						} else {
							printDetails("Follow Up Date:\t", data.getFollowUpDate().ToShortDateString(), ref followRect, g);
						}
						// Created By follows the two follow-up lines on the right, but goes back
						// to the left column below the date.
						printed += printDetails("Created By:\t", data.getCreatedBy(), ref detailsRect, g);

						currentData++;
						if (data.getFollowUpNotes().Length > 0) {
							printStream = "Notes:\n" + data.getNotes() + "\n\nFollow Up Notes:\n" + data.getFollowUpNotes();
						} else {
							printStream = data.getNotes();
						}
						finishedText = (printStream.Length == 0);
						printRect.Y = detailsRect.Y;
						printRect.Height = detailsRect.Height;
						bottom = outputStream(printRect, g);
						printed += bottom;

						if (!finishedText) {
							return false;
						}
						detailsRect.Y += bottom;
						detailsRect.Height -= bottom;
					}
				}
			}
			return (currentData == dataList.Count);
		}

		/// <summary>
		/// On its first call, prints the banner, the two contract answers and a rule, then lists
		/// each document record; none of these records carry notes, so only lack of space can break
		/// the section.
		/// </summary>
		private bool printDocuments(EmployeeData employeeData, Rectangle printRect, Graphics g, ref int printed) {
			printed = 0;
			long calrinixID = employeeData.getID();
			// The contract lines belong to the heading block and print once, never on a
			// continuation page.
			if (currentData == 0) {
				printed += calrinixPrinting.printLabel ("Documents", detailsLabel.Font,
					new Size(printRect.Width, detailsLabel.Height), new Point(printRect.X, printRect.Y), 
					detailsLabel.Appearance.ForeColor, detailsLabel.Appearance.BackColor, g);

				Rectangle detailsRect = new Rectangle(printRect.X, printRect.Y, printRect.Width, printRect.Height);
				detailsRect.Y += printed;
				detailsRect.Height -= printed;
				printed += printDetails("Employee has a valid and up to date current contract:\t", 
					employeeData.getValidContract() ? "Yes" : "No", ref detailsRect, g);
				printed += printDetails("The contract has been agreed with CALRINIX:\t", 
					employeeData.getCalrinixAgreedContract() ? "Yes" : "No", ref detailsRect, g);

				// The rule is drawn only when at least 2 units remain below the contract lines.
				if (detailsRect.Height >= 2) {
					int bottom = calrinixPrinting.printLabel (string.Empty, detailsLabel.Font,
						new Size(detailsRect.Width, 2), new Point(detailsRect.X, detailsRect.Y), 
						detailsLabel.Appearance.ForeColor, detailsLabel.Appearance.BackColor, g);
					detailsRect.Y += bottom;
					detailsRect.Height -= bottom;
					printed += bottom;
				}

				dataList = documentManager.getEmployeeDocumentList(calrinixID);
			}

			if (dataList != null) {
				printRect.Y += printed;
				printRect.Height -= printed;
				Rectangle detailsRect = new Rectangle(printRect.X, printRect.Y, printRect.Width / 2, printRect.Height);
				Rectangle followRect = detailsRect;
				followRect.X = printRect.X + printRect.Width / 2;

				EmployeeDocumentData data;

				int bottom;
				// Four left-hand lines per document record set the space required.
				int minimumHeight = (detailsFont.Height + 5) * 4;
				for (int i = currentData; i < dataList.Count; i++) {
					data = dataList[i] as EmployeeDocumentData;
					if (data != null) {
						if (minimumHeight >= detailsRect.Height) {
							return false;
						}

						if (currentData > 0 && detailsRect.Height >= 2) {
							bottom = calrinixPrinting.printLabel (string.Empty, detailsLabel.Font,
								new Size(printRect.Width, 2), new Point(detailsRect.X, detailsRect.Y), 
								detailsLabel.Appearance.ForeColor, detailsLabel.Appearance.BackColor, g);
							detailsRect.Y += bottom;
							detailsRect.Height -= bottom;
							printed += bottom;
						}

						// Name and description use the full width, because file names and
						// descriptions can be long; the width goes back to half for the remaining
						// lines.
						detailsRect.Width = printRect.Width;
						printed += printDetails("Name:\t\t", Path.GetFileName(data.getFilename()), ref detailsRect, g);
						printed += printDetails("Description:\t", data.getDescription(), ref detailsRect, g);
						detailsRect.Width = followRect.Width;
						printed += printDetails("Type:\t\t", data.getDocumentType(), ref detailsRect, g);

						// Stationery is aligned with the Type line by copying the left column's
						// current position, since the right column is not moved by the separator.
						followRect.Y = detailsRect.Y;
						followRect.Height = detailsRect.Height;
						printDetails("Stationery:\t", Path.GetFileNameWithoutExtension(data.getDocumentTemplate()), ref followRect, g);

						printed += printDetails("Date Created:\t", data.getDateCreated().ToString(), ref detailsRect, g);
						currentData++;
					}
				}
			}
			return (currentData == dataList.Count);
		}

		/// <summary>
		/// Prints disciplinary records with the resumable pattern of printBenefitDetails: dates and
		/// outcomes in two columns, and the allegation as the stream text.
		/// </summary>
		private bool printDisciplinary(long calrinixID, Rectangle printRect, Graphics g, ref int printed) {
			printed = 0;
			if (currentData == 0) {
				printed += calrinixPrinting.printLabel ("Disciplinary", detailsLabel.Font,
					new Size(printRect.Width, detailsLabel.Height), new Point(printRect.X, printRect.Y), 
					detailsLabel.Appearance.ForeColor, detailsLabel.Appearance.BackColor, g);
				dataList = disciplinaryManager.getEmployeeDisciplinaryList(calrinixID);
			}

			if (dataList != null) {
				printRect.Y += printed;
				printRect.Height -= printed;
				Rectangle detailsRect = new Rectangle(printRect.X, printRect.Y, printRect.Width / 2, printRect.Height);
				Rectangle followRect = detailsRect;
				followRect.X = printRect.X + printRect.Width / 2;

				EmployeeDisciplinaryData data;

				int bottom;
				int minimumHeight = (detailsFont.Height + 5) * 3;
				for (int i = currentData; i < dataList.Count; i++) {
					data = dataList[i] as EmployeeDisciplinaryData;
					if (data != null) {
						if (minimumHeight >= detailsRect.Height) {
							return false;
						}

						if (currentData > 0 && detailsRect.Height >= 2) {
							bottom = calrinixPrinting.printLabel (string.Empty, detailsLabel.Font,
								new Size(printRect.Width, 2), new Point(detailsRect.X, detailsRect.Y), 
								detailsLabel.Appearance.ForeColor, detailsLabel.Appearance.BackColor, g);
							detailsRect.Y += bottom;
							detailsRect.Height -= bottom;
							followRect.Y = detailsRect.Y;
							followRect.Height = detailsRect.Height;
							printed += bottom;
						}

						printed += printDetails("Start Date:\t", data.getStartDate().ToShortDateString(), ref detailsRect, g);
						// The expiry date goes in the right column, beside the start date, and is
						// not counted in printed.
						if (data.getExpiryDate() == DateTime.MinValue) {
							printDetails("Expiry Date:\t", string.Empty, ref followRect, g);
						} else {
							printDetails("Expiry Date:\t", data.getExpiryDate().ToShortDateString(), ref followRect, g);
						}

						printed += printDetails("Outcome:\t", optionManager.getOptionName(data.getOutcomeID(), options), ref detailsRect, g);
						printDetails("Max. Outcome:\t", optionManager.getOptionName(data.getMaximumOutcomeID(), options), ref followRect, g);
						printed += printDetails("Appeal Outcome:\t", optionManager.getOptionName(data.getAppealOutcomeID(), options), ref detailsRect, g);

						currentData++;
						printStream = data.getAllegation();
						finishedText = (printStream.Length == 0);
						printRect.Y = detailsRect.Y;
						printRect.Height = detailsRect.Height;
						bottom = outputStream(printRect, g);
						printed += bottom;

						if (!finishedText) {
							return false;
						}
						detailsRect.Y += bottom;
						detailsRect.Height -= bottom;
					}
				}
			}
			return (currentData == dataList.Count);
		}

		/// <summary>
		/// Prints grievance records in the left half only, with the resumable pattern; the
		/// grievance, decision and appeal text follow as one stream.
		/// </summary>
		private bool printGrievance(long calrinixID, Rectangle printRect, Graphics g, ref int printed) {
			printed = 0;
			if (currentData == 0) {
				printed += calrinixPrinting.printLabel ("Grievance", detailsLabel.Font,
					new Size(printRect.Width, detailsLabel.Height), new Point(printRect.X, printRect.Y), 
					detailsLabel.Appearance.ForeColor, detailsLabel.Appearance.BackColor, g);
				dataList = grievanceManager.getEmployeeGrievanceList(calrinixID);
			}

			if (dataList != null) {
				printRect.Y += printed;
				printRect.Height -= printed;
				Rectangle detailsRect = new Rectangle(printRect.X, printRect.Y, printRect.Width / 2, printRect.Height);

				EmployeeGrievanceData data;

				int bottom;
				// Only the start-date line is fixed, so one line of space is enough to begin a
				// record.
				int minimumHeight = detailsFont.Height + 5;
				for (int i = currentData; i < dataList.Count; i++) {
					data = dataList[i] as EmployeeGrievanceData;
					if (data != null) {
						if (minimumHeight >= detailsRect.Height) {
							return false;
						}

						if (currentData > 0 && detailsRect.Height >= 2) {
							bottom = calrinixPrinting.printLabel (string.Empty, detailsLabel.Font,
								new Size(printRect.Width, 2), new Point(detailsRect.X, detailsRect.Y), 
								detailsLabel.Appearance.ForeColor, detailsLabel.Appearance.BackColor, g);
							detailsRect.Y += bottom;
							detailsRect.Height -= bottom;
							printed += bottom;
						}

						printed += printDetails("Start Date:\t", data.getStartDate().ToShortDateString(), ref detailsRect, g);

						currentData++;
						// The Grievance and Decision headings appear only when a decision exists.
						// With an empty decision but an appeal decision, the stream is the bare
						// grievance text, then "Appeal Decision:" and its text.
						if (data.getDecision().Length > 0) {
							printStream = "Grievance:\n" + data.getGrievance() + "\n\nDecision:\n" + data.getDecision();
						} else {
							printStream = data.getGrievance();
						}
						if (data.getAppealDecision().Length > 0) {
							printStream += "\n\nAppeal Decision:\n" + data.getAppealDecision();
						}
						finishedText = (printStream.Length == 0);
						printRect.Y = detailsRect.Y;
						printRect.Height = detailsRect.Height;
						bottom = outputStream(printRect, g);
						printed += bottom;

						if (!finishedText) {
							return false;
						}
						detailsRect.Y += bottom;
						detailsRect.Height -= bottom;
					}
				}
			}
			return (currentData == dataList.Count);
		}

		/// <summary>
		/// Prints qualification records with the resumable pattern of printBenefitDetails: four
		/// result lines on the left and follow-up lines on the right.
		/// </summary>
		private bool printQualifications(long calrinixID, Rectangle printRect, Graphics g, ref int printed) {
			printed = 0;
			if (currentData == 0) {
				printed += calrinixPrinting.printLabel ("Qualifications", detailsLabel.Font,
					new Size(printRect.Width, detailsLabel.Height), new Point(printRect.X, printRect.Y), 
					detailsLabel.Appearance.ForeColor, detailsLabel.Appearance.BackColor, g);
				dataList = qualificationManager.getEmployeeQualificationList(calrinixID);
			}

			if (dataList != null) {
				printRect.Y += printed;
				printRect.Height -= printed;
				Rectangle detailsRect = new Rectangle(printRect.X, printRect.Y, printRect.Width / 2, printRect.Height);
				Rectangle followRect = detailsRect;
				followRect.X = printRect.X + printRect.Width / 2;

				EmployeeQualificationData data;

				int bottom;
				int minimumHeight = (detailsFont.Height + 5) * 4;
				for (int i = currentData; i < dataList.Count; i++) {
					data = dataList[i] as EmployeeQualificationData;
					if (data != null) {
						if (minimumHeight >= detailsRect.Height) {
							return false;
						}

						if (currentData > 0 && detailsRect.Height >= 2) {
							bottom = calrinixPrinting.printLabel (string.Empty, detailsLabel.Font,
								new Size(printRect.Width, 2), new Point(detailsRect.X, detailsRect.Y), 
								detailsLabel.Appearance.ForeColor, detailsLabel.Appearance.BackColor, g);
							detailsRect.Y += bottom;
							detailsRect.Height -= bottom;
							followRect.Y = detailsRect.Y;
							followRect.Height = detailsRect.Height;
							printed += bottom;
						}

						printed += printDetails("Qualification:\t", data.getQualification(), ref detailsRect, g);
						printed += printDetails("Subject:\t\t", data.getSubject(), ref detailsRect, g);
						printed += printDetails("Grade:\t\t", data.getGrade(), ref detailsRect, g);
						if (data.getDatePassed() == DateTime.MinValue) {
							printed += printDetails("Date Passed:\t", string.Empty, ref detailsRect, g);
						} else {
							printed += printDetails("Date Passed:\t", data.getDatePassed().ToShortDateString(), ref detailsRect, g);
						}

						printDetails("Follow Up:\t", data.getFollowUp() ? "Yes" : "No", ref followRect, g);

						if (data.getFollowUpDate() == DateTime.MinValue) {
							printDetails("Follow Up Date:\t", string.Empty, ref followRect, g);
						} else {
							printDetails("Follow Up Date:\t", data.getFollowUpDate().ToShortDateString(), ref followRect, g);
						}

						currentData++;
						if (data.getFollowUpNotes().Length > 0) {
							printStream = "Notes:\n" + data.getNotes() + "\n\nFollow Up Notes:\n" + data.getFollowUpNotes();
						} else {
							printStream = data.getNotes();
						}
						finishedText = (printStream.Length == 0);
						printRect.Y = detailsRect.Y;
						printRect.Height = detailsRect.Height;
						bottom = outputStream(printRect, g);
						printed += bottom;

						if (!finishedText) {
							return false;
						}
						detailsRect.Y += bottom;
						detailsRect.Height -= bottom;
					}
				}
			}
			return (currentData == dataList.Count);
		}

		/// <summary>
		/// Prints training course records with the resumable pattern of printBenefitDetails; the
		/// course name comes from the option list.
		/// </summary>
		private bool printTraining(long calrinixID, Rectangle printRect, Graphics g, ref int printed) {
			printed = 0;
			if (currentData == 0) {
				printed += calrinixPrinting.printLabel ("Training", detailsLabel.Font,
					new Size(printRect.Width, detailsLabel.Height), new Point(printRect.X, printRect.Y), 
					detailsLabel.Appearance.ForeColor, detailsLabel.Appearance.BackColor, g);
				dataList = trainingManager.getEmployeeTrainingList(calrinixID);
			}

			if (dataList != null) {
				printRect.Y += printed;
				printRect.Height -= printed;
				Rectangle detailsRect = new Rectangle(printRect.X, printRect.Y, printRect.Width / 2, printRect.Height);
				Rectangle followRect = detailsRect;
				followRect.X = printRect.X + printRect.Width / 2;

				EmployeeTrainingData data;

				int bottom;
				int minimumHeight = (detailsFont.Height + 5) * 4;
				for (int i = currentData; i < dataList.Count; i++) {
					data = dataList[i] as EmployeeTrainingData;
					if (data != null) {
						if (minimumHeight >= detailsRect.Height) {
							return false;
						}

						if (currentData > 0 && detailsRect.Height >= 2) {
							bottom = calrinixPrinting.printLabel (string.Empty, detailsLabel.Font,
								new Size(printRect.Width, 2), new Point(detailsRect.X, detailsRect.Y), 
								detailsLabel.Appearance.ForeColor, detailsLabel.Appearance.BackColor, g);
							detailsRect.Y += bottom;
							detailsRect.Height -= bottom;
							followRect.Y = detailsRect.Y;
							followRect.Height = detailsRect.Height;
							printed += bottom;
						}

						printed += printDetails("Course:\t\t", optionManager.getOptionName(data.getCourseID(), options), ref detailsRect, g);
						printed += printDetails("Start Date:\t", data.getStartDate().ToShortDateString(), ref detailsRect, g);
						if (data.getEndDate() == DateTime.MinValue) {
							printed += printDetails("End Date:\t", string.Empty, ref detailsRect, g);
						} else {
							printed += printDetails("End Date:\t", data.getEndDate().ToShortDateString(), ref detailsRect, g);
						}
						printed += printDetails("Duration:\t", data.getDuration().ToString(), ref detailsRect, g);

						printDetails("Follow Up:\t", data.getFollowUp() ? "Yes" : "No", ref followRect, g);

						if (data.getFollowUpDate() == DateTime.MinValue) {
							printDetails("Follow Up Date:\t", string.Empty, ref followRect, g);
						} else {
							printDetails("Follow Up Date:\t", data.getFollowUpDate().ToShortDateString(), ref followRect, g);
						}

						currentData++;
						if (data.getFollowUpNotes().Length > 0) {
							printStream = "Notes:\n" + data.getNotes() + "\n\nFollow Up Notes:\n" + data.getFollowUpNotes();
						} else {
							printStream = data.getNotes();
						}
						finishedText = (printStream.Length == 0);
						printRect.Y = detailsRect.Y;
						printRect.Height = detailsRect.Height;
						bottom = outputStream(printRect, g);
						printed += bottom;

						if (!finishedText) {
							return false;
						}
						detailsRect.Y += bottom;
						detailsRect.Height -= bottom;
					}
				}
			}
			return (currentData == dataList.Count);
		}

		/// <summary>
		/// Prints vehicle records with the resumable pattern: six lines on the left and five on the
		/// right, which is why the minimum here is six lines.
		/// </summary>
		private bool printVehicleDetails(long calrinixID, Rectangle printRect, Graphics g, ref int printed) {
			printed = 0;
			if (currentData == 0) {
				printed += calrinixPrinting.printLabel ("Vehicle Details", detailsLabel.Font,
					new Size(printRect.Width, detailsLabel.Height), new Point(printRect.X, printRect.Y), 
					detailsLabel.Appearance.ForeColor, detailsLabel.Appearance.BackColor, g);
				dataList = vehicleManager.getEmployeeVehicleDetailsList(calrinixID);
			}

			if (dataList != null) {
				printRect.Y += printed;
				printRect.Height -= printed;
				Rectangle detailsRect = new Rectangle(printRect.X, printRect.Y, printRect.Width / 2, printRect.Height);
				Rectangle followRect = detailsRect;
				followRect.X = printRect.X + printRect.Width / 2;

				EmployeeVehicleDetailsData data;

				int bottom;
				int minimumHeight = (detailsFont.Height + 5) * 6;
				for (int i = currentData; i < dataList.Count; i++) {
					data = dataList[i] as EmployeeVehicleDetailsData;
					if (data != null) {
						if (minimumHeight >= detailsRect.Height) {
							return false;
						}

						if (currentData > 0 && detailsRect.Height >= 2) {
							bottom = calrinixPrinting.printLabel (string.Empty, detailsLabel.Font,
								new Size(printRect.Width, 2), new Point(detailsRect.X, detailsRect.Y), 
								detailsLabel.Appearance.ForeColor, detailsLabel.Appearance.BackColor, g);
							detailsRect.Y += bottom;
							detailsRect.Height -= bottom;
							followRect.Y = detailsRect.Y;
							followRect.Height = detailsRect.Height;
							printed += bottom;
						}

						printed += printDetails("Start Date:\t", data.getStartDate().ToShortDateString(), ref detailsRect, g);
						if (data.getEndDate() == DateTime.MinValue) {
							printed += printDetails("End Date:\t", string.Empty, ref detailsRect, g);
						} else {
							printed += printDetails("End Date:\t", data.getEndDate().ToShortDateString(), ref detailsRect, g);
						}

						printed += printDetails("Make:\t\t", data.getMake(), ref detailsRect, g);
						printed += printDetails("Model:\t\t", data.getModel(), ref detailsRect, g);
						printed += printDetails("Engine Size:\t", data.getEngineSize(), ref detailsRect, g);
						printed += printDetails("Fuel Type:\t", data.getFuelType(), ref detailsRect, g);

						printDetails("Approved CO2:\t", data.getApprovedCO2(), ref followRect, g);
						printDetails("Registration:\t", data.getRegistration(), ref followRect, g);
						if (data.getFirstRegistered() == DateTime.MinValue) {
							printDetails("First Registered:\t", string.Empty, ref followRect, g);
						} else {
							printDetails("First Registered:\t", data.getFirstRegistered().ToShortDateString(), ref followRect, g);
						}

						printDetails("Follow Up:\t", data.getFollowUp() ? "Yes" : "No", ref followRect, g);

						if (data.getFollowUpDate() == DateTime.MinValue) {
							printDetails("Follow Up Date:\t", string.Empty, ref followRect, g);
						} else {
							printDetails("Follow Up Date:\t", data.getFollowUpDate().ToShortDateString(), ref followRect, g);
						}

						currentData++;
						if (data.getFollowUpNotes().Length > 0) {
							printStream = "Notes:\n" + data.getNotes() + "\n\nFollow Up Notes:\n" + data.getFollowUpNotes();
						} else {
							printStream = data.getNotes();
						}
						finishedText = (printStream.Length == 0);
						printRect.Y = detailsRect.Y;
						printRect.Height = detailsRect.Height;
						bottom = outputStream(printRect, g);
						printed += bottom;

						if (!finishedText) {
							return false;
						}
						detailsRect.Y += bottom;
						detailsRect.Height -= bottom;
					}
				}
			}
			return (currentData == dataList.Count);
		}

		/// <summary>
		/// Draws one page. Page 1 gets the title and criteria; then the current employee's pending
		/// text and each ticked section are drawn in flag order, as far as they fit. Each section's
		/// flag is cleared once the section is done, and a section is tried only once the one just
		/// before it has been cleared. A single employee may span several pages, and the next
		/// employee always starts on a new page.
		/// </summary>
		protected override void ultraPrintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e) {
			pageCount++;

			Rectangle marginBounds = e.MarginBounds;
			Graphics g = e.Graphics;

			int bottom = 0;
			// pageCount is counted across the whole job, so the title and criteria appear only on
			// the first page.
			if (pageCount == 1) {
				bottom = calrinixPrinting.printTitle(marginBounds, e.Graphics, Text);
				marginBounds.Y += bottom + 5;
				marginBounds.Height -= bottom + 5;

				bottom = printCriteria(marginBounds, e.Graphics) + 10;
				marginBounds.Y += bottom;
				marginBounds.Height -= bottom;
			}

			if (current < employeeList.Count) {
				EmployeeData data = employeeList[current] as EmployeeData;

				// First finishes any text left over from the previous page, such as notes cut off
				// mid-record, before anything new is drawn.
				bottom = base.outputStream(marginBounds, g);
				marginBounds.Y += bottom;
				marginBounds.Height -= bottom;
			
				int index = 0;
				long calrinixID = data.getID();

				// Estimate for the main block: banner, 10 units and ten detail lines. With a
				// banner of 16 and a font height of 16 this is 236, so the check below needs 245 +
				// 236 = 481 units free.
				int minimumHeight = detailsLabel.Height + 10 + (detailsFont.Height + 5) * 10;
				bottom = Math.Max(245, minimumHeight) + minimumHeight;
				// The fixed estimate, not the returned height, moves the margin down, which keeps
				// the next section clear of the photo band and of both columns.
				if (printSection[index] && bottom <= marginBounds.Height) {
					printMainDetails(data, marginBounds, g);
					bottom += 10;
					marginBounds.Y += bottom;
					marginBounds.Height -= bottom;
					printSection[index] = false;
				} else if (printSection[index]){
					current = employeeList.Count;
				}

				// Gives any remaining pending text a second chance, below the main block.
				bottom = base.outputStream(marginBounds, g);
				marginBounds.Y += bottom;
				marginBounds.Height -= bottom;
				index += 1;

				bottom = detailsLabel.Height + 10 + (detailsFont.Height + 5) * 5;
				// Multi-record sections use the && chain: the method runs only if its flag and
				// space checks pass, and it then overwrites bottom with the height it actually
				// used. A false result leaves the flag set and keeps currentData and dataList for
				// the next page.
				if (!printSection[index-1] && printSection[index] && finishedText && bottom <= marginBounds.Height &&
					printAttendance(calrinixID, marginBounds, g, ref bottom)) {
					bottom += 10;
					marginBounds.Y += bottom;
					marginBounds.Height -= bottom;
					printSection[index] = false;
					currentData = 0;
					// Clearing here hands dataList and currentData back empty to the next
					// multi-record section.
					dataList.Clear();
				}
				index += 1;

				// Single-block sections are drawn whole or not at all, so their estimate must
				// cover every line: eleven here for bank details.
				bottom = detailsLabel.Height + 10 + (detailsFont.Height + 5) * 11;
				if (!printSection[index-1] && printSection[index] && finishedText && bottom <= marginBounds.Height) {
					printBankDetails(calrinixID, marginBounds, g);
					bottom += 10;
					marginBounds.Y += bottom;
					marginBounds.Height -= bottom;
					printSection[index] = false;
				}
				index += 1;

				bottom = detailsLabel.Height + 10 + (detailsFont.Height + 5) * 11;
				if (!printSection[index-1] && printSection[index] && finishedText && bottom <= marginBounds.Height &&
					printBenefitDetails(calrinixID, marginBounds, g, ref bottom)) {
					bottom += 10;
					marginBounds.Y += bottom;
					marginBounds.Height -= bottom;
					printSection[index] = false;
					currentData = 0;
					dataList.Clear();
				}
				index += 1;

				bottom = detailsLabel.Height + 10 + (detailsFont.Height + 5) * 3;
				if (!printSection[index-1] && printSection[index] && finishedText && bottom <= marginBounds.Height &&
					printDisciplinary(calrinixID, marginBounds, g, ref bottom)) {
					bottom += 10;
					marginBounds.Y += bottom;
					marginBounds.Height -= bottom;
					printSection[index] = false;
					currentData = 0;
					dataList.Clear();
				}
				index += 1;

				bottom = detailsLabel.Height + 10 + (detailsFont.Height + 5) * 4;
				// The two contract lines only print on a section's first call, so the extra space
				// is needed only when currentData is 0.
				if (currentData == 0) {
					bottom += (detailsFont.Height + 5) * 2;
				}

				if (!printSection[index-1] && printSection[index] && finishedText && bottom <= marginBounds.Height &&
					printDocuments(data, marginBounds, g, ref bottom)) {
					bottom += 10;
					marginBounds.Y += bottom;
					marginBounds.Height -= bottom;
					printSection[index] = false;
					currentData = 0;
					dataList.Clear();
				}
				index += 1;

				// Emergency contacts need two labels and 18 lines: 11 contact lines and 7 medical
				// lines. They also wait for the disciplinary section and any pending text, because
				// the documents section before them may be unticked.
				bottom = detailsLabel.Height * 2 + 20 + (detailsFont.Height + 5) * 18;
				if (!printSection[index-2] && !printSection[index-1] && printSection[index] && finishedText && bottom <= marginBounds.Height) {
					printEmergencyContacts(calrinixID, marginBounds, g);
					bottom += 10;
					marginBounds.Y += bottom;
					marginBounds.Height -= bottom;
					printSection[index] = false;
				}
				index += 1;

				// One line is enough for the grievance estimate, matching the one-line minimum
				// inside printGrievance.
				bottom = detailsLabel.Height + 10 + (detailsFont.Height + 5);
				if (!printSection[index-1] && printSection[index] && finishedText && bottom <= marginBounds.Height &&
					printGrievance(calrinixID, marginBounds, g, ref bottom)) {
					bottom += 10;
					marginBounds.Y += bottom;
					marginBounds.Height -= bottom;
					printSection[index] = false;
					currentData = 0;
					dataList.Clear();
				}
				index += 1;

				bottom = detailsLabel.Height + 10 + (detailsFont.Height + 5) * 5;
				if (!printSection[index-1] && printSection[index] && finishedText && bottom <= marginBounds.Height &&
					printJobDetails(calrinixID, marginBounds, g, ref bottom)) {
					bottom += 10;
					marginBounds.Y += bottom;
					marginBounds.Height -= bottom;
					printSection[index] = false;
					currentData = 0;
					dataList.Clear();
				}
				index += 1;

				bottom = detailsLabel.Height + 10 + (detailsFont.Height + 5) * 5;
				// This check does not wait for finishedText, so the leaver fields can print while
				// other text is still pending.
				if (!printSection[index-1] && printSection[index] && bottom <= marginBounds.Height) {
					printLeaverDetails(calrinixID, marginBounds, g);
					bottom += 10;
					marginBounds.Y += bottom;
					marginBounds.Height -= bottom;
					printSection[index] = false;
				}
				index += 1;

				bottom = detailsLabel.Height + 10 + (detailsFont.Height + 5) * 3;
				if (!printSection[index-1] && printSection[index] && finishedText && bottom <= marginBounds.Height &&
					printNotesReminders(calrinixID, marginBounds, g, ref bottom)) {
					bottom += 10;
					marginBounds.Y += bottom;
					marginBounds.Height -= bottom;
					printSection[index] = false;
					currentData = 0;
					dataList.Clear();
				}
				index += 1;

				bottom = detailsLabel.Height + 10 + (detailsFont.Height + 5) * 2;
				if (!printSection[index-1] && printSection[index] && finishedText && bottom <= marginBounds.Height) {
					printOtherDetails(data, marginBounds, g);
					bottom += 10;
					marginBounds.Y += bottom;
					marginBounds.Height -= bottom;
					printSection[index] = false;
				}
				index += 1;

				bottom = detailsLabel.Height + 10 + (detailsFont.Height + 5) * 4;
				if (!printSection[index-1] && printSection[index] && finishedText && bottom <= marginBounds.Height &&
					printQualifications(calrinixID, marginBounds, g, ref bottom)) {
					bottom += 10;
					marginBounds.Y += bottom;
					marginBounds.Height -= bottom;
					printSection[index] = false;
					currentData = 0;
					dataList.Clear();
				}
				index += 1;

				bottom = detailsLabel.Height + 10 + (detailsFont.Height + 5) * 4;
				if (!printSection[index-1] && printSection[index] && finishedText && bottom <= marginBounds.Height &&
					printTraining(calrinixID, marginBounds, g, ref bottom)) {
					bottom += 10;
					marginBounds.Y += bottom;
					marginBounds.Height -= bottom;
					printSection[index] = false;
					currentData = 0;
					dataList.Clear();
				}
				index += 1;

				bottom = detailsLabel.Height + 10 + (detailsFont.Height + 5) * 6;
				if (!printSection[index-1] && printSection[index] && finishedText && bottom <= marginBounds.Height &&
					printVehicleDetails(calrinixID, marginBounds, g, ref bottom)) {
					bottom += 10;
					marginBounds.Y += bottom;
					marginBounds.Height -= bottom;
					printSection[index] = false;
					currentData = 0;
					dataList.Clear();
				}
				index += 1;

				bottom = detailsLabel.Height + 10 + (detailsFont.Height + 5) * 8;
				if (!printSection[index-1] && printSection[index] && finishedText && bottom <= marginBounds.Height) {
					printWorkPattern(calrinixID, marginBounds, g);
					bottom += 10;
					marginBounds.Y += bottom;
					marginBounds.Height -= bottom;
					printSection[index] = false;
				}

				// The employee is done only when no text is pending and every flag is cleared; a
				// cleared flag also covers an unticked section.
				if (finishedText) {
					bool finished = true;
					for (int i = 0; i < printSection.Length; i++) {
						if (printSection[i]) {
							finished = false;
							break;
						}
					}
					// Moving to the next employee re-reads the tick boxes to refill the flags;
					// that employee's sections start on the next page.
					if (finished) {
						current += 1;
						getSectionsToPrint();
					}
				}
			}

			// Another page is requested while employees remain or text is still pending, so a
			// final overflowing note still gets its own page.
			if (current < employeeList.Count || !finishedText) {
				e.HasMorePages = true;
			} else {
				e.HasMorePages = false;
			}
		}
		#endregion
	}
}
