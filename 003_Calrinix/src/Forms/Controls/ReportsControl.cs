/*
 * Shows a page of report buttons and underlined labels, with each pair wired to the same click
 * handler, and opens the matching report form as a modal dialog. The host must first call
 * setConnectionManager, which stores the connection manager and pulls application data through the
 * GetApplicationData event. showReport then hands both to each newly created report form. The
 * custom query entry instead starts a separate executable next to this program, passing the DSN,
 * the user ID and a hash of that user's password on its command line. The Back To Home button and
 * label raise ShowHome so the host can switch pages.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Calrinix;
using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Utils;
using Calrinix.Utils.EventArguments;
using Calrinix.Forms.Reports;

namespace Calrinix.Forms.Controls
{
	public class ReportsControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Raised once from setConnectionManager, and its return value becomes appData, so a
		/// handler must be attached before that call.
		/// </summary>
		public event GetApplicationDataEventHandler GetApplicationData;
		/// <summary>
		/// Raised by both the home button and the Back To Home label, passing along the click's
		/// event arguments.
		/// </summary>
		public event ShowHomeEventHandler ShowHome;
		/// <summary>
		/// Set only in setConnectionManager and read by showReport and showQueryReport; it stays
		/// null until then.
		/// </summary>
		private ApplicationData appData;
		/// <summary>
		/// Shared connection manager, passed to every report form and used to read the login and
		/// the DSN for the query tool.
		/// </summary>
		private AdoConnectionManager adoManager;
		private Infragistics.Win.Misc.UltraLabel titleLabel;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox titlePicture;
		private Infragistics.Win.Misc.UltraButton equalOppsButton;
		private Infragistics.Win.Misc.UltraButton absenceSummaryButton;
		private Infragistics.Win.Misc.UltraLabel equalOppsLabel;
		private Infragistics.Win.Misc.UltraLabel absenceSummaryLabel;
		private Infragistics.Win.Misc.UltraButton employeeAbsenceButton;
		private Infragistics.Win.Misc.UltraLabel employeeAbsenceLabel;
		private Infragistics.Win.Misc.UltraLabel homeLabel;
		private Calrinix.Forms.Controls.CalrinixGroupBox homeBox;
		private Infragistics.Win.Misc.UltraButton homeButton;
		private Infragistics.Win.Misc.UltraButton dataProtectionButton;
		private Infragistics.Win.Misc.UltraLabel dataProtectionLabel;
		private Infragistics.Win.Misc.UltraLabel backHomeLabel;
		private Infragistics.Win.Misc.UltraButton leaverButton;
		private Infragistics.Win.Misc.UltraLabel leaverLabel;
		private Infragistics.Win.Misc.UltraButton newStarterButton;
		private Infragistics.Win.Misc.UltraLabel newStarterLabel;
		private Infragistics.Win.Misc.UltraButton notesButton;
		private Infragistics.Win.Misc.UltraLabel notesLabel;
		private Infragistics.Win.Misc.UltraButton departmentButton;
		private Infragistics.Win.Misc.UltraLabel departmentLabel;
		private Infragistics.Win.Misc.UltraButton managementButton;
		private Infragistics.Win.Misc.UltraLabel managementLabel;
		private Infragistics.Win.Misc.UltraButton qualificationButton;
		private Infragistics.Win.Misc.UltraLabel qualificationLabel;
		private Infragistics.Win.Misc.UltraButton queryButton;
		private Infragistics.Win.Misc.UltraLabel queryLabel;
		private System.ComponentModel.Container components;

		public ReportsControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		// Clean up any resources being used.
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		// Required method for Designer support - do not modify
		// the contents of this method with the code editor.
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportsControl));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            this.titleLabel = new Infragistics.Win.Misc.UltraLabel();
            this.titlePicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.equalOppsButton = new Infragistics.Win.Misc.UltraButton();
            this.absenceSummaryButton = new Infragistics.Win.Misc.UltraButton();
            this.equalOppsLabel = new Infragistics.Win.Misc.UltraLabel();
            this.absenceSummaryLabel = new Infragistics.Win.Misc.UltraLabel();
            this.employeeAbsenceButton = new Infragistics.Win.Misc.UltraButton();
            this.employeeAbsenceLabel = new Infragistics.Win.Misc.UltraLabel();
            this.homeLabel = new Infragistics.Win.Misc.UltraLabel();
            this.homeBox = new Calrinix.Forms.Controls.CalrinixGroupBox();
            this.homeButton = new Infragistics.Win.Misc.UltraButton();
            this.backHomeLabel = new Infragistics.Win.Misc.UltraLabel();
            this.dataProtectionButton = new Infragistics.Win.Misc.UltraButton();
            this.dataProtectionLabel = new Infragistics.Win.Misc.UltraLabel();
            this.leaverButton = new Infragistics.Win.Misc.UltraButton();
            this.leaverLabel = new Infragistics.Win.Misc.UltraLabel();
            this.newStarterButton = new Infragistics.Win.Misc.UltraButton();
            this.newStarterLabel = new Infragistics.Win.Misc.UltraLabel();
            this.notesButton = new Infragistics.Win.Misc.UltraButton();
            this.notesLabel = new Infragistics.Win.Misc.UltraLabel();
            this.departmentButton = new Infragistics.Win.Misc.UltraButton();
            this.departmentLabel = new Infragistics.Win.Misc.UltraLabel();
            this.managementButton = new Infragistics.Win.Misc.UltraButton();
            this.managementLabel = new Infragistics.Win.Misc.UltraLabel();
            this.qualificationButton = new Infragistics.Win.Misc.UltraButton();
            this.queryButton = new Infragistics.Win.Misc.UltraButton();
            this.queryLabel = new Infragistics.Win.Misc.UltraLabel();
            this.qualificationLabel = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.homeBox)).BeginInit();
            this.homeBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            appearance1.ForeColor = System.Drawing.Color.RoyalBlue;
            this.titleLabel.Appearance = appearance1;
            this.titleLabel.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleLabel.Location = new System.Drawing.Point(64, 10);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(362, 33);
            this.titleLabel.TabIndex = 1;
            this.titleLabel.Text = "Reports and Charts";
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
            // equalOppsButton
            // 
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            this.equalOppsButton.Appearance = appearance2;
            this.equalOppsButton.BackColor = System.Drawing.Color.Transparent;
            this.equalOppsButton.ImageSize = new System.Drawing.Size(48, 48);
            this.equalOppsButton.Location = new System.Drawing.Point(104, 252);
            this.equalOppsButton.Name = "equalOppsButton";
            this.equalOppsButton.Size = new System.Drawing.Size(57, 57);
            this.equalOppsButton.TabIndex = 10;
            this.equalOppsButton.Click += new System.EventHandler(this.equalOpps_Click);
            // 
            // absenceSummaryButton
            // 
            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            this.absenceSummaryButton.Appearance = appearance3;
            this.absenceSummaryButton.BackColor = System.Drawing.Color.Transparent;
            this.absenceSummaryButton.ImageSize = new System.Drawing.Size(48, 48);
            this.absenceSummaryButton.Location = new System.Drawing.Point(104, 92);
            this.absenceSummaryButton.Name = "absenceSummaryButton";
            this.absenceSummaryButton.Size = new System.Drawing.Size(57, 57);
            this.absenceSummaryButton.TabIndex = 2;
            this.absenceSummaryButton.Click += new System.EventHandler(this.absenceSummary_Click);
            // 
            // equalOppsLabel
            // 
            this.equalOppsLabel.BackColor = System.Drawing.Color.Transparent;
            this.equalOppsLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.equalOppsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            appearance4.FontData.UnderlineAsString = "True";
            this.equalOppsLabel.HotTrackAppearance = appearance4;
            this.equalOppsLabel.HotTracking = true;
            this.equalOppsLabel.Location = new System.Drawing.Point(176, 266);
            this.equalOppsLabel.Name = "equalOppsLabel";
            this.equalOppsLabel.Size = new System.Drawing.Size(275, 28);
            this.equalOppsLabel.TabIndex = 11;
            this.equalOppsLabel.Text = "Equal Opportunities";
            this.equalOppsLabel.Click += new System.EventHandler(this.equalOpps_Click);
            // 
            // absenceSummaryLabel
            // 
            this.absenceSummaryLabel.BackColor = System.Drawing.Color.Transparent;
            this.absenceSummaryLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.absenceSummaryLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            appearance5.FontData.UnderlineAsString = "True";
            this.absenceSummaryLabel.HotTrackAppearance = appearance5;
            this.absenceSummaryLabel.HotTracking = true;
            this.absenceSummaryLabel.Location = new System.Drawing.Point(176, 106);
            this.absenceSummaryLabel.Name = "absenceSummaryLabel";
            this.absenceSummaryLabel.Size = new System.Drawing.Size(275, 28);
            this.absenceSummaryLabel.TabIndex = 3;
            this.absenceSummaryLabel.Text = "Absence by Reason";
            this.absenceSummaryLabel.Click += new System.EventHandler(this.absenceSummary_Click);
            // 
            // employeeAbsenceButton
            // 
            appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
            this.employeeAbsenceButton.Appearance = appearance6;
            this.employeeAbsenceButton.BackColor = System.Drawing.Color.Transparent;
            this.employeeAbsenceButton.ImageSize = new System.Drawing.Size(48, 48);
            this.employeeAbsenceButton.Location = new System.Drawing.Point(104, 172);
            this.employeeAbsenceButton.Name = "employeeAbsenceButton";
            this.employeeAbsenceButton.Size = new System.Drawing.Size(57, 57);
            this.employeeAbsenceButton.TabIndex = 6;
            this.employeeAbsenceButton.Click += new System.EventHandler(this.employeeAbsence_Click);
            // 
            // employeeAbsenceLabel
            // 
            this.employeeAbsenceLabel.BackColor = System.Drawing.Color.Transparent;
            this.employeeAbsenceLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.employeeAbsenceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            appearance7.FontData.UnderlineAsString = "True";
            this.employeeAbsenceLabel.HotTrackAppearance = appearance7;
            this.employeeAbsenceLabel.HotTracking = true;
            this.employeeAbsenceLabel.Location = new System.Drawing.Point(176, 186);
            this.employeeAbsenceLabel.Name = "employeeAbsenceLabel";
            this.employeeAbsenceLabel.Size = new System.Drawing.Size(275, 28);
            this.employeeAbsenceLabel.TabIndex = 7;
            this.employeeAbsenceLabel.Text = "Employee Attendance";
            this.employeeAbsenceLabel.Click += new System.EventHandler(this.employeeAbsence_Click);
            // 
            // homeLabel
            // 
            this.homeLabel.Location = new System.Drawing.Point(0, 0);
            this.homeLabel.Name = "homeLabel";
            this.homeLabel.Size = new System.Drawing.Size(100, 23);
            this.homeLabel.TabIndex = 0;
            // 
            // homeBox
            // 
            appearance8.FontData.BoldAsString = "True";
            this.homeBox.Appearance = appearance8;
            this.homeBox.BackColor = System.Drawing.Color.Transparent;
            appearance9.BorderColor = System.Drawing.Color.SteelBlue;
            this.homeBox.ContentAreaAppearance = appearance9;
            this.homeBox.Controls.Add(this.homeButton);
            this.homeBox.Controls.Add(this.backHomeLabel);
            this.homeBox.Location = new System.Drawing.Point(790, 576);
            this.homeBox.Name = "homeBox";
            this.homeBox.Size = new System.Drawing.Size(203, 50);
            this.homeBox.SupportThemes = false;
            this.homeBox.TabIndex = 22;
            // 
            // homeButton
            // 
            appearance10.Image = ((object)(resources.GetObject("appearance10.Image")));
            appearance10.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance10.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.homeButton.Appearance = appearance10;
            this.homeButton.ImageSize = new System.Drawing.Size(24, 24);
            this.homeButton.Location = new System.Drawing.Point(8, 8);
            this.homeButton.Name = "homeButton";
            this.homeButton.Size = new System.Drawing.Size(34, 34);
            this.homeButton.TabIndex = 0;
            this.homeButton.Click += new System.EventHandler(this.backHome_Click);
            // 
            // backHomeLabel
            // 
            this.backHomeLabel.BackColor = System.Drawing.Color.Transparent;
            this.backHomeLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.backHomeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            appearance11.FontData.UnderlineAsString = "True";
            this.backHomeLabel.HotTrackAppearance = appearance11;
            this.backHomeLabel.HotTracking = true;
            this.backHomeLabel.Location = new System.Drawing.Point(48, 11);
            this.backHomeLabel.Name = "backHomeLabel";
            this.backHomeLabel.Size = new System.Drawing.Size(146, 24);
            this.backHomeLabel.TabIndex = 1;
            this.backHomeLabel.Text = "Back To Home";
            this.backHomeLabel.Click += new System.EventHandler(this.backHome_Click);
            // 
            // dataProtectionButton
            // 
            appearance12.Image = ((object)(resources.GetObject("appearance12.Image")));
            this.dataProtectionButton.Appearance = appearance12;
            this.dataProtectionButton.BackColor = System.Drawing.Color.Transparent;
            this.dataProtectionButton.ImageSize = new System.Drawing.Size(48, 48);
            this.dataProtectionButton.Location = new System.Drawing.Point(572, 92);
            this.dataProtectionButton.Name = "dataProtectionButton";
            this.dataProtectionButton.Size = new System.Drawing.Size(57, 57);
            this.dataProtectionButton.TabIndex = 4;
            this.dataProtectionButton.Click += new System.EventHandler(this.dataProtection_Click);
            // 
            // dataProtectionLabel
            // 
            this.dataProtectionLabel.BackColor = System.Drawing.Color.Transparent;
            this.dataProtectionLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dataProtectionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            appearance13.FontData.UnderlineAsString = "True";
            this.dataProtectionLabel.HotTrackAppearance = appearance13;
            this.dataProtectionLabel.HotTracking = true;
            this.dataProtectionLabel.Location = new System.Drawing.Point(644, 106);
            this.dataProtectionLabel.Name = "dataProtectionLabel";
            this.dataProtectionLabel.Size = new System.Drawing.Size(275, 28);
            this.dataProtectionLabel.TabIndex = 5;
            this.dataProtectionLabel.Text = "Data Protection";
            this.dataProtectionLabel.Click += new System.EventHandler(this.dataProtection_Click);
            // 
            // leaverButton
            // 
            appearance14.Image = ((object)(resources.GetObject("appearance14.Image")));
            this.leaverButton.Appearance = appearance14;
            this.leaverButton.BackColor = System.Drawing.Color.Transparent;
            this.leaverButton.ImageSize = new System.Drawing.Size(48, 48);
            this.leaverButton.Location = new System.Drawing.Point(572, 192);
            this.leaverButton.Name = "leaverButton";
            this.leaverButton.Size = new System.Drawing.Size(57, 57);
            this.leaverButton.TabIndex = 8;
            this.leaverButton.Click += new System.EventHandler(this.leaver_Click);
            // 
            // leaverLabel
            // 
            this.leaverLabel.BackColor = System.Drawing.Color.Transparent;
            this.leaverLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.leaverLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            appearance15.FontData.UnderlineAsString = "True";
            this.leaverLabel.HotTrackAppearance = appearance15;
            this.leaverLabel.HotTracking = true;
            this.leaverLabel.Location = new System.Drawing.Point(644, 206);
            this.leaverLabel.Name = "leaverLabel";
            this.leaverLabel.Size = new System.Drawing.Size(275, 28);
            this.leaverLabel.TabIndex = 9;
            this.leaverLabel.Text = "Leaver";
            this.leaverLabel.Click += new System.EventHandler(this.leaver_Click);
            // 
            // newStarterButton
            // 
            appearance16.Image = ((object)(resources.GetObject("appearance16.Image")));
            this.newStarterButton.Appearance = appearance16;
            this.newStarterButton.BackColor = System.Drawing.Color.Transparent;
            this.newStarterButton.ImageSize = new System.Drawing.Size(48, 48);
            this.newStarterButton.Location = new System.Drawing.Point(572, 292);
            this.newStarterButton.Name = "newStarterButton";
            this.newStarterButton.Size = new System.Drawing.Size(57, 57);
            this.newStarterButton.TabIndex = 12;
            this.newStarterButton.Click += new System.EventHandler(this.newStarter_Click);
            // 
            // newStarterLabel
            // 
            this.newStarterLabel.BackColor = System.Drawing.Color.Transparent;
            this.newStarterLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.newStarterLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            appearance17.FontData.UnderlineAsString = "True";
            this.newStarterLabel.HotTrackAppearance = appearance17;
            this.newStarterLabel.HotTracking = true;
            this.newStarterLabel.Location = new System.Drawing.Point(644, 306);
            this.newStarterLabel.Name = "newStarterLabel";
            this.newStarterLabel.Size = new System.Drawing.Size(275, 28);
            this.newStarterLabel.TabIndex = 13;
            this.newStarterLabel.Text = "New Starter";
            this.newStarterLabel.Click += new System.EventHandler(this.newStarter_Click);
            // 
            // notesButton
            // 
            appearance18.Image = ((object)(resources.GetObject("appearance18.Image")));
            this.notesButton.Appearance = appearance18;
            this.notesButton.BackColor = System.Drawing.Color.Transparent;
            this.notesButton.ImageSize = new System.Drawing.Size(48, 48);
            this.notesButton.Location = new System.Drawing.Point(104, 332);
            this.notesButton.Name = "notesButton";
            this.notesButton.Size = new System.Drawing.Size(57, 57);
            this.notesButton.TabIndex = 14;
            this.notesButton.Click += new System.EventHandler(this.notes_Click);
            // 
            // notesLabel
            // 
            this.notesLabel.BackColor = System.Drawing.Color.Transparent;
            this.notesLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.notesLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            appearance19.FontData.UnderlineAsString = "True";
            this.notesLabel.HotTrackAppearance = appearance19;
            this.notesLabel.HotTracking = true;
            this.notesLabel.Location = new System.Drawing.Point(176, 346);
            this.notesLabel.Name = "notesLabel";
            this.notesLabel.Size = new System.Drawing.Size(275, 28);
            this.notesLabel.TabIndex = 15;
            this.notesLabel.Text = "Notes and Reminders";
            this.notesLabel.Click += new System.EventHandler(this.notes_Click);
            // 
            // departmentButton
            // 
            appearance20.Image = ((object)(resources.GetObject("appearance20.Image")));
            this.departmentButton.Appearance = appearance20;
            this.departmentButton.BackColor = System.Drawing.Color.Transparent;
            this.departmentButton.ImageSize = new System.Drawing.Size(48, 48);
            this.departmentButton.Location = new System.Drawing.Point(572, 392);
            this.departmentButton.Name = "departmentButton";
            this.departmentButton.Size = new System.Drawing.Size(57, 57);
            this.departmentButton.TabIndex = 16;
            this.departmentButton.Click += new System.EventHandler(this.department_Click);
            // 
            // departmentLabel
            // 
            this.departmentLabel.BackColor = System.Drawing.Color.Transparent;
            this.departmentLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.departmentLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            appearance21.FontData.UnderlineAsString = "True";
            this.departmentLabel.HotTrackAppearance = appearance21;
            this.departmentLabel.HotTracking = true;
            this.departmentLabel.Location = new System.Drawing.Point(644, 406);
            this.departmentLabel.Name = "departmentLabel";
            this.departmentLabel.Size = new System.Drawing.Size(275, 28);
            this.departmentLabel.TabIndex = 17;
            this.departmentLabel.Text = "Department / Location";
            this.departmentLabel.Click += new System.EventHandler(this.department_Click);
            // 
            // managementButton
            // 
            appearance22.Image = ((object)(resources.GetObject("appearance22.Image")));
            this.managementButton.Appearance = appearance22;
            this.managementButton.BackColor = System.Drawing.Color.Transparent;
            this.managementButton.ImageSize = new System.Drawing.Size(48, 48);
            this.managementButton.Location = new System.Drawing.Point(104, 412);
            this.managementButton.Name = "managementButton";
            this.managementButton.Size = new System.Drawing.Size(57, 57);
            this.managementButton.TabIndex = 18;
            this.managementButton.Click += new System.EventHandler(this.management_Click);
            // 
            // managementLabel
            // 
            this.managementLabel.BackColor = System.Drawing.Color.Transparent;
            this.managementLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.managementLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            appearance23.FontData.UnderlineAsString = "True";
            this.managementLabel.HotTrackAppearance = appearance23;
            this.managementLabel.HotTracking = true;
            this.managementLabel.Location = new System.Drawing.Point(176, 426);
            this.managementLabel.Name = "managementLabel";
            this.managementLabel.Size = new System.Drawing.Size(275, 28);
            this.managementLabel.TabIndex = 19;
            this.managementLabel.Text = "Management Report";
            this.managementLabel.Click += new System.EventHandler(this.management_Click);
            // 
            // qualificationButton
            // 
            appearance24.Image = ((object)(resources.GetObject("appearance24.Image")));
            this.qualificationButton.Appearance = appearance24;
            this.qualificationButton.BackColor = System.Drawing.Color.Transparent;
            this.qualificationButton.ImageSize = new System.Drawing.Size(48, 48);
            this.qualificationButton.Location = new System.Drawing.Point(572, 492);
            this.qualificationButton.Name = "qualificationButton";
            this.qualificationButton.Size = new System.Drawing.Size(57, 57);
            this.qualificationButton.TabIndex = 20;
            this.qualificationButton.Click += new System.EventHandler(this.qualification_Click);
            // 
            // queryButton
            // 
            appearance25.Image = Calrinix.Properties.Resources.CalrinixQuery;
            this.queryButton.Appearance = appearance25;
            this.queryButton.BackColor = System.Drawing.Color.Transparent;
            this.queryButton.ImageSize = new System.Drawing.Size(48, 48);
            this.queryButton.Location = new System.Drawing.Point(104, 492);
            this.queryButton.Name = "queryButton";
            this.queryButton.Size = new System.Drawing.Size(57, 57);
            this.queryButton.TabIndex = 30;
            this.queryButton.Click += new System.EventHandler(this.query_Click);
            // 
            // queryLabel
            // 
            this.queryLabel.BackColor = System.Drawing.Color.Transparent;
            this.queryLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.queryLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.queryLabel.HotTrackAppearance = appearance23;
            this.queryLabel.HotTracking = true;
            this.queryLabel.Location = new System.Drawing.Point(176, 506);
            this.queryLabel.Name = "queryLabel";
            this.queryLabel.Size = new System.Drawing.Size(275, 28);
            this.queryLabel.TabIndex = 31;
            this.queryLabel.Text = "Custom Query Tool";
            this.queryLabel.Click += new System.EventHandler(this.query_Click);
            // 
            // qualificationLabel
            // 
            this.qualificationLabel.BackColor = System.Drawing.Color.Transparent;
            this.qualificationLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.qualificationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            appearance26.FontData.UnderlineAsString = "True";
            this.qualificationLabel.HotTrackAppearance = appearance26;
            this.qualificationLabel.HotTracking = true;
            this.qualificationLabel.Location = new System.Drawing.Point(644, 506);
            this.qualificationLabel.Name = "qualificationLabel";
            this.qualificationLabel.Size = new System.Drawing.Size(275, 28);
            this.qualificationLabel.TabIndex = 21;
            this.qualificationLabel.Text = "Qualifications";
            this.qualificationLabel.Click += new System.EventHandler(this.qualification_Click);
            // 
            // ReportsControl
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.qualificationButton);
            this.Controls.Add(this.qualificationLabel);
            this.Controls.Add(this.managementButton);
            this.Controls.Add(this.managementLabel);
            this.Controls.Add(this.queryButton);
            this.Controls.Add(this.queryLabel);
            this.Controls.Add(this.departmentButton);
            this.Controls.Add(this.departmentLabel);
            this.Controls.Add(this.notesButton);
            this.Controls.Add(this.notesLabel);
            this.Controls.Add(this.newStarterButton);
            this.Controls.Add(this.newStarterLabel);
            this.Controls.Add(this.leaverButton);
            this.Controls.Add(this.leaverLabel);
            this.Controls.Add(this.dataProtectionButton);
            this.Controls.Add(this.dataProtectionLabel);
            this.Controls.Add(this.homeBox);
            this.Controls.Add(this.employeeAbsenceButton);
            this.Controls.Add(this.employeeAbsenceLabel);
            this.Controls.Add(this.equalOppsButton);
            this.Controls.Add(this.absenceSummaryButton);
            this.Controls.Add(this.equalOppsLabel);
            this.Controls.Add(this.absenceSummaryLabel);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.titlePicture);
            this.Name = "ReportsControl";
            this.Size = new System.Drawing.Size(1000, 630);
            ((System.ComponentModel.ISupportInitialize)(this.homeBox)).EndInit();
            this.homeBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion

		/// <summary>
		/// Must run before any report is shown: the connection manager is stored first, then
		/// application data is fetched from the host, and both are reused for every report opened
		/// later.
		/// </summary>
		public void setConnectionManager(AdoConnectionManager ado)
		{
			adoManager = ado;
			// Collect application data for reports
			appData = this.GetApplicationData(this, new EventArgs());
		}

		private void absenceSummary_Click(object sender, System.EventArgs e)
		{
			showAbsenceSummaryReport();
		}

		private void equalOpps_Click(object sender, System.EventArgs e)
		{
			showEqualOpportunitiesReport();
		}

		private void employeeAbsence_Click(object sender, System.EventArgs e)
		{
			showEmployeeAbsenceReport();
		}

		private void query_Click(object sender, System.EventArgs e)
		{
			showQueryReport();
		}

		#region Report showings
		/// <summary>
		/// Each public show method creates a fresh form per call and leaves setup and display to
		/// showReport, so the host can open a report directly as well as through the buttons.
		/// </summary>
		public void showAbsenceSummaryReport()
		{
			ReportsAbsenceSummaryForm report = new ReportsAbsenceSummaryForm();
			showReport(report);
		}

		public void showEqualOpportunitiesReport()
		{
			ReportsEqualOpportunitiesForm report = new ReportsEqualOpportunitiesForm();
			showReport(report);
		}

		public void showEmployeeAbsenceReport()
		{
			ReportsEmployeeAbsenceForm report = new ReportsEmployeeAbsenceForm();
			showReport(report);
		}

		private void dataProtection_Click(object sender, System.EventArgs e)
		{
			showDataProtectionReport();
		}

		public void showDataProtectionReport()
		{
			ReportsDataProtectionForm report = new ReportsDataProtectionForm();
			showReport(report);
		}

		public void showLeaverReport()
		{
			ReportsLeaverForm report = new ReportsLeaverForm();
			showReport(report);
		}

		private void leaver_Click(object sender, System.EventArgs e)
		{
			showLeaverReport();
		}

		/// <summary>
		/// Accepts any ReportsForm, so each report type needs only its own constructor call in its
		/// show method.
		/// </summary>
		private void showReport(ReportsForm report)
		{
			// The wait cursor covers the setup calls and the whole time the dialog is open.
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			report.setConnectionManager(adoManager);
			report.setApplicationData(appData);
			// ShowDialog is modal and blocks until the report form closes, so the cursor reset
			// below runs only after that.
			report.ShowDialog();
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}

		#endregion

		private void backHome_Click(object sender, System.EventArgs e)
		{
			// Requires a ShowHome handler to be attached.
			this.ShowHome(this, e);
		}

		public void showNewStarterReport()
		{
			ReportsNewStarterForm report = new ReportsNewStarterForm();
			showReport(report);
		}

		private void newStarter_Click(object sender, System.EventArgs e)
		{
			showNewStarterReport();
		}

		private void notes_Click(object sender, System.EventArgs e)
		{
			showNotesReport();
		}

		public void showNotesReport()
		{
			ReportsNotesForm report = new ReportsNotesForm();
			showReport(report);
		}

		private void department_Click(object sender, System.EventArgs e)
		{
			showDepartmentReport();
		}

		public void showDepartmentReport()
		{
			ReportsDepartmentForm report = new ReportsDepartmentForm();
			showReport(report);
		}

		private void management_Click(object sender, System.EventArgs e)
		{
			showManagementReport();
		}

		public void showManagementReport()
		{
			ReportsManagementForm report = new ReportsManagementForm();
			showReport(report);
		}

		private void qualification_Click(object sender, System.EventArgs e)
		{
			showQualificationReport();
		}

		public void showQualificationReport()
		{
			ReportsQualificationForm report = new ReportsQualificationForm();
			showReport(report);
		}

		/// <summary>
		/// Unlike the other reports this opens no form: it checks that application data and the
		/// user's login exist, then starts an external query tool with the credentials on its
		/// command line.
		/// </summary>
		public void showQueryReport()
		{
			// appData is null when setConnectionManager has not run, and the user ID used below
			// depends on it.
			if (appData == null)
			{
				MessageBox.Show("Internal error: ApplicationData not set." + Environment.NewLine + Environment.NewLine + "Please contact the Brightdesk helpdesk on 01632 960000 for assistance.", Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
				return;
			}
			// A separate login data object is built on the login connection from the shared
			// manager, to look up the current user's stored password.
			Data.LoginManagerData loginManagerData = new LoginManagerData();
			loginManagerData.setLoginManagerAdo(adoManager.getLoginManagerAdo());
			LoginData loginData = loginManagerData.getLogin(appData.getUser());
			if (loginData == null)
			{
				MessageBox.Show("Internal error: Login not found for user ID '" + appData.getUser() + "'" + Environment.NewLine + Environment.NewLine + "Please contact the Brightdesk helpdesk on 01632 960000 for assistance.", Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
				return;
			}
			// Keeps everything up to and including the last backslash of this program's path, so
			// the tool is looked for in the same folder; for example C:\App\Calrinix.exe gives
			// C:\App\ and then C:\App\Calrinix.QueryTool.exe.
			string filePath = Application.ExecutablePath.Substring(0, Application.ExecutablePath.LastIndexOf('\\')+1);
			filePath += "Calrinix.QueryTool.exe";
			// A missing file gets its own message below rather than an exception from
			// Process.Start.
			if (System.IO.File.Exists(filePath))
			{
				try
				{
					System.Diagnostics.Process p = new System.Diagnostics.Process();
					p.StartInfo.FileName = filePath;
					// Arguments are space-separated, so spaces are stripped from the user ID to
					// keep it a single argument, and the DSN this program uses is quoted. A null
					// user or password becomes an empty string before use, and the password is
					// lower-cased before hashing, so its case does not change the hash.
					p.StartInfo.Arguments = String.Format("\"{0}\" {1} {2}",
						adoManager.getDSN(),
						(appData.getUser()??"").Replace(" ",""),
						StringUtils.ToMD5((loginData.getPassword()??"").ToLower())
					);
					// Start does not wait for the tool to exit, so this method returns at once;
					// any exception while starting is shown to the user instead of propagating.
					p.Start();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			else
			{
				MessageBox.Show("Failed to open " + filePath + ".\n\nPlease make sure the file exists and you have permission to access it.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

	}

}
