/*
 * Shows and saves an employee's leaver record, main bank details, AM/PM work pattern, holiday
 * entitlement, notice period, security level, payroll fields and CRB details, reading and writing
 * each section through its own data manager. setManagers must run first to give those managers
 * their ADO objects. showEmployee then fills every section with alteration detection switched off,
 * and keeps each loaded record's ID in the Tag of a control in that section, or 0 when there is no
 * record. After that, the value-changed handlers and the CRB control's event raise one flag per
 * section. saveEmployee writes the flagged sections in a fixed order, skipping a later section
 * while the flags it checks from earlier sections are still set; each save clears its own flag
 * only on success.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using Calrinix.Ado;
using Calrinix.Controls;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Utils;
using Infragistics.Win;

namespace Calrinix.Forms.Controls.Employee
{
	/// <summary>
	/// Displays and edits an employee's leaver, bank, work pattern, entitlement and other details.
	/// </summary>
	public class EmployeeOtherDetailsControl : EmployeeBaseControl
	{
		/// <summary>
		/// Change flags, one per section. Each is set by its handler only while alteration
		/// detection is on, and cleared by a successful save or by setChangedFlags.
		/// </summary>
		private bool leaverDetailsChanged = false;
		private bool bankDetailsChanged = false;
		private bool workPatternChanged = false;
		private bool entitlementsChanged = false;
		private bool employeeDetailsChanged = false;
		/// <summary>
		/// Unlike the others, this flag is copied straight from the CRB control's
		/// DetailsChangedEvent, so that control can clear it as well as set it.
		/// </summary>
		private bool crbCheckChanged = false;

		private Infragistics.Win.Misc.UltraLabel reasonLabel;
		private Calrinix.Forms.Controls.DropDownLists.DataLeavingReasonComboBox reason;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor leaver;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo leavingDate;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo lastDay;
		private Infragistics.Win.Misc.UltraLabel leavingDateLabel;
		private Infragistics.Win.Misc.UltraLabel lastDayLabel;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor reemploy;
		private Infragistics.Win.Misc.UltraLabel leaveNotesLabel;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor notes;
		private Infragistics.Win.Misc.UltraLabel bankNameLabel;
		private Infragistics.Win.Misc.UltraLabel bankAddressLabel;
		private Infragistics.Win.Misc.UltraLabel bankPostcodeLabel;
		private Infragistics.Win.Misc.UltraLabel bankRollNumberLabel;
		private Infragistics.Win.Misc.UltraLabel bankAccountNumberLabel;
		private Infragistics.Win.Misc.UltraLabel bankAccountNameLabel;
		private Infragistics.Win.Misc.UltraLabel bankSortCodeLabel;
		private Infragistics.Win.Misc.UltraLabel bankTelephoneLabel;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor bankName;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor bankAddress1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor bankAddress2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor bankAddress3;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor bankAddress4;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor bankPostcode;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor bankTelephone;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor bankAccountName;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor bankAccountNumber;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor bankRollNumber;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit bankSortCode;
		private Infragistics.Win.Misc.UltraLabel backLabel;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox backPicture;
		private Infragistics.Win.Misc.UltraLabel mondayLabel;
		private Infragistics.Win.Misc.UltraLabel tuesdayLabel;
		private Infragistics.Win.Misc.UltraLabel wednesdayLabel;
		private Infragistics.Win.Misc.UltraLabel thursdayLabel;
		private Infragistics.Win.Misc.UltraLabel fridayLabel;
		private Infragistics.Win.Misc.UltraLabel saturdayLabel;
		private Infragistics.Win.Misc.UltraLabel sundayLabel;
		private Infragistics.Win.Misc.UltraLabel amLabel;
		private Infragistics.Win.Misc.UltraLabel pmLabel;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor mondayAM;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor mondayPM;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor tuesdayPM;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor tuesdayAM;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor thursdayPM;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor thursdayAM;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor wednesdayPM;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor wednesdayAM;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor saturdayPM;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor saturdayAM;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor fridayPM;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor fridayAM;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor sundayAM;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor sundayPM;
		private Infragistics.Win.Misc.UltraLabel entHolidayLabel;
        private CalrinixNumericEditor entHoliday;
		private Infragistics.Win.Misc.UltraButton holidayYearButton;
		private Calrinix.Forms.Controls.DropDownLists.DataNoticePeriodComboBox noticePeriod;
		private Infragistics.Win.Misc.UltraLabel noticePeriodLabel;
        private Infragistics.Win.Misc.UltraLabel securityLevelLabel;
        private CalrinixNumericEditor securityLevel;
        private Infragistics.Win.Misc.UltraLabel payrollReferenceLabel;
        private Infragistics.Win.Misc.UltraLabel payrollCompanyLabel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor payrollReference;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor payrollCompany;
        private CRBControl crbControl;
        /// <summary>
        /// Designer component container; it is disposed only when Dispose is called with disposing
        /// true.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private CalrinixGroupBox ultraGroupBox1;
        private CalrinixGroupBox ultraGroupBox2;
        private CalrinixGroupBox ultraGroupBox3;
        private CalrinixGroupBox ultraGroupBox4;
        private CalrinixGroupBox ultraGroupBox5;

		/// <summary>Manages the access to the database for employees </summary>
		private EmployeeManagerData employeeManager = new EmployeeManagerData();

		/// <summary>Manages the access to the database for employee's leaver details </summary>
		private EmployeeLeaverManagerData leaverManager = new EmployeeLeaverManagerData();

		/// <summary>Manages the access to the database for employee's bank details </summary>
		private EmployeeBankManagerData bankManager = new EmployeeBankManagerData();

		/// <summary>Manages the access to the database for employee's work pattern </summary>
		private EmployeeWorkPatternManagerData workManager = new EmployeeWorkPatternManagerData();

		/// <summary>Manages the access to the database for employee's entitlements</summary>
		private EmployeeEntitlementManagerData entitlementManager = new EmployeeEntitlementManagerData();

		/// <summary>
		/// Creates a new instance of the control.
		/// </summary>
		public EmployeeOtherDetailsControl()
		{
			InitializeComponent();

            // Removes the OtherDetails entry from the inherited screen selector that this control
            // places on itself.
            selectScreenControl.hideOption(EmployeeMenuOption.OtherDetails);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit dispose; a finalizer call skips
			// straight to the base class.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Builds five group boxes (leaver, bank, work pattern, entitlements, other details),
		/// places the CRB control and the back link, and wires each editor to the handler for its
		/// section's flag. The Monday to Friday boxes start ticked. The leaver fields start
		/// disabled until the Leaver box is ticked. The sort code uses the mask ##-##-##, the
		/// holiday entitlement is a double limited to -366..366, and the security level is limited
		/// to 0..1000.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            this.ultraGroupBox5 = new Calrinix.Forms.Controls.CalrinixGroupBox();
            this.ultraGroupBox4 = new Calrinix.Forms.Controls.CalrinixGroupBox();
            this.ultraGroupBox3 = new Calrinix.Forms.Controls.CalrinixGroupBox();
            this.sundayPM = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.sundayAM = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.saturdayPM = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.saturdayAM = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.fridayPM = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.fridayAM = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.thursdayPM = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.thursdayAM = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.wednesdayPM = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.wednesdayAM = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tuesdayPM = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tuesdayAM = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.mondayPM = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.mondayAM = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.pmLabel = new Infragistics.Win.Misc.UltraLabel();
            this.amLabel = new Infragistics.Win.Misc.UltraLabel();
            this.sundayLabel = new Infragistics.Win.Misc.UltraLabel();
            this.saturdayLabel = new Infragistics.Win.Misc.UltraLabel();
            this.fridayLabel = new Infragistics.Win.Misc.UltraLabel();
            this.thursdayLabel = new Infragistics.Win.Misc.UltraLabel();
            this.wednesdayLabel = new Infragistics.Win.Misc.UltraLabel();
            this.tuesdayLabel = new Infragistics.Win.Misc.UltraLabel();
            this.mondayLabel = new Infragistics.Win.Misc.UltraLabel();
            this.backLabel = new Infragistics.Win.Misc.UltraLabel();
            this.backPicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EmployeeOtherDetailsControl));
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            this.ultraGroupBox1 = new Calrinix.Forms.Controls.CalrinixGroupBox();
            this.notes = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.leaveNotesLabel = new Infragistics.Win.Misc.UltraLabel();
            this.reemploy = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lastDayLabel = new Infragistics.Win.Misc.UltraLabel();
            this.leavingDateLabel = new Infragistics.Win.Misc.UltraLabel();
            this.lastDay = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.leavingDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.leaver = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.reason = new Calrinix.Forms.Controls.DropDownLists.DataLeavingReasonComboBox();
            this.reasonLabel = new Infragistics.Win.Misc.UltraLabel();
            this.crbControl = new Calrinix.Controls.CRBControl();
            this.crbControl.Location = new System.Drawing.Point(5, 203);
            this.ultraGroupBox2 = new Calrinix.Forms.Controls.CalrinixGroupBox();
            this.bankRollNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.bankAccountNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.bankAccountName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.bankTelephone = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.bankPostcode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.bankAddress4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.bankAddress3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.bankAddress2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.bankAddress1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.bankName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.bankRollNumberLabel = new Infragistics.Win.Misc.UltraLabel();
            this.bankAccountNumberLabel = new Infragistics.Win.Misc.UltraLabel();
            this.bankAccountNameLabel = new Infragistics.Win.Misc.UltraLabel();
            this.bankSortCodeLabel = new Infragistics.Win.Misc.UltraLabel();
            this.bankTelephoneLabel = new Infragistics.Win.Misc.UltraLabel();
            this.bankPostcodeLabel = new Infragistics.Win.Misc.UltraLabel();
            this.bankAddressLabel = new Infragistics.Win.Misc.UltraLabel();
            this.bankNameLabel = new Infragistics.Win.Misc.UltraLabel();
            this.bankSortCode = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.entHoliday = new Calrinix.Controls.CalrinixNumericEditor();
            this.entHolidayLabel = new Infragistics.Win.Misc.UltraLabel();
            this.holidayYearButton = new Infragistics.Win.Misc.UltraButton();
            this.noticePeriodLabel = new Infragistics.Win.Misc.UltraLabel();
            this.noticePeriod = new Calrinix.Forms.Controls.DropDownLists.DataNoticePeriodComboBox();
            this.securityLevel = new Calrinix.Controls.CalrinixNumericEditor();
            this.securityLevelLabel = new Infragistics.Win.Misc.UltraLabel();
            this.payrollReferenceLabel = new Infragistics.Win.Misc.UltraLabel();
            this.payrollCompanyLabel = new Infragistics.Win.Misc.UltraLabel();
            this.payrollReference = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.payrollCompany = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.notes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lastDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leavingDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reason)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bankRollNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bankAccountNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bankAccountName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bankTelephone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bankPostcode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bankAddress4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bankAddress3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bankAddress2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bankAddress1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bankName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.entHoliday)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox5)).BeginInit();
            this.ultraGroupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.noticePeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.securityLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.payrollReference)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.payrollCompany)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.notes);
            this.ultraGroupBox1.Controls.Add(this.leaveNotesLabel);
            this.ultraGroupBox1.Controls.Add(this.reemploy);
            this.ultraGroupBox1.Controls.Add(this.lastDayLabel);
            this.ultraGroupBox1.Controls.Add(this.leavingDateLabel);
            this.ultraGroupBox1.Controls.Add(this.lastDay);
            this.ultraGroupBox1.Controls.Add(this.leavingDate);
            this.ultraGroupBox1.Controls.Add(this.leaver);
            this.ultraGroupBox1.Controls.Add(this.reason);
            this.ultraGroupBox1.Controls.Add(this.reasonLabel);
            this.ultraGroupBox1.Location = new System.Drawing.Point(8, 8);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(393, 191);
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.Text = "Leaver Details:";
            // 
            // notes
            // 
            this.notes.AcceptsReturn = true;
            this.notes.AcceptsTab = true;
            this.notes.Enabled = false;
            this.notes.Location = new System.Drawing.Point(112, 132);
            this.notes.Multiline = true;
            this.notes.Name = "notes";
            this.notes.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.notes.Size = new System.Drawing.Size(273, 50);
            this.notes.TabIndex = 9;
            this.notes.ValueChanged += new System.EventHandler(this.leaverDetails_ValueChanged);
            // 
            // leaveNotesLabel
            // 
            this.leaveNotesLabel.Location = new System.Drawing.Point(8, 132);
            this.leaveNotesLabel.Name = "leaveNotesLabel";
            this.leaveNotesLabel.Size = new System.Drawing.Size(100, 16);
            this.leaveNotesLabel.TabIndex = 8;
            this.leaveNotesLabel.Text = "Notes:";
            // 
            // reemploy
            // 
            this.reemploy.Enabled = false;
            this.reemploy.Location = new System.Drawing.Point(180, 24);
            this.reemploy.Name = "reemploy";
            this.reemploy.TabIndex = 7;
            this.reemploy.Text = "Reemploy";
            this.reemploy.CheckedChanged += new System.EventHandler(this.leaverDetails_ValueChanged);
            // 
            // lastDayLabel
            // 
            this.lastDayLabel.Location = new System.Drawing.Point(8, 104);
            this.lastDayLabel.Name = "lastDayLabel";
            this.lastDayLabel.Size = new System.Drawing.Size(100, 16);
            this.lastDayLabel.TabIndex = 5;
            this.lastDayLabel.Text = "Last Day:";
            // 
            // leavingDateLabel
            // 
            this.leavingDateLabel.Location = new System.Drawing.Point(8, 78);
            this.leavingDateLabel.Name = "leavingDateLabel";
            this.leavingDateLabel.Size = new System.Drawing.Size(100, 16);
            this.leavingDateLabel.TabIndex = 3;
            this.leavingDateLabel.Text = "Leaving Date:";
            // 
            // lastDay
            // 
            dateButton1.Caption = "Today";
            this.lastDay.DateButtons.Add(dateButton1);
            this.lastDay.BackColor = System.Drawing.SystemColors.Window;
            this.lastDay.Enabled = false;
            this.lastDay.Location = new System.Drawing.Point(112, 102);
            this.lastDay.Name = "lastDay";
            this.lastDay.NonAutoSizeHeight = 20;
            this.lastDay.Size = new System.Drawing.Size(88, 21);
            this.lastDay.TabIndex = 6;
            this.lastDay.Value = resources.GetObject("lastDay.Value");
            this.lastDay.ValueChanged += new System.EventHandler(this.leaverDetails_ValueChanged);
            // 
            // leavingDate
            // 
            dateButton2.Caption = "Today";
            this.leavingDate.DateButtons.Add(dateButton2);
            this.leavingDate.BackColor = System.Drawing.SystemColors.Window;
            this.leavingDate.Enabled = false;
            this.leavingDate.Location = new System.Drawing.Point(112, 76);
            this.leavingDate.Name = "leavingDate";
            this.leavingDate.NonAutoSizeHeight = 20;
            this.leavingDate.Size = new System.Drawing.Size(88, 21);
            this.leavingDate.TabIndex = 4;
            this.leavingDate.Value = resources.GetObject("leavingDate.Value");
            this.leavingDate.ValueChanged += new System.EventHandler(this.leaverDetails_ValueChanged);
            // 
            // leaver
            // 
            this.leaver.Location = new System.Drawing.Point(112, 24);
            this.leaver.Name = "leaver";
            this.leaver.TabIndex = 0;
            this.leaver.Text = "Leaver";
            this.leaver.CheckedChanged += new System.EventHandler(this.leaver_CheckedChanged);
            // 
            // reason
            // 
            this.reason.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.reason.Enabled = false;
            this.reason.Location = new System.Drawing.Point(112, 50);
            this.reason.Name = "reason";
            this.reason.Size = new System.Drawing.Size(196, 21);
            this.reason.TabIndex = 2;
            this.reason.ValueChanged += new System.EventHandler(this.leaverDetails_ValueChanged);
            // 
            // reasonLabel
            // 
            this.reasonLabel.Location = new System.Drawing.Point(8, 52);
            this.reasonLabel.Name = "reasonLabel";
            this.reasonLabel.Size = new System.Drawing.Size(100, 16);
            this.reasonLabel.TabIndex = 1;
            this.reasonLabel.Text = "Reason:";
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.bankSortCode);
            this.ultraGroupBox2.Controls.Add(this.bankRollNumber);
            this.ultraGroupBox2.Controls.Add(this.bankAccountNumber);
            this.ultraGroupBox2.Controls.Add(this.bankAccountName);
            this.ultraGroupBox2.Controls.Add(this.bankTelephone);
            this.ultraGroupBox2.Controls.Add(this.bankPostcode);
            this.ultraGroupBox2.Controls.Add(this.bankAddress4);
            this.ultraGroupBox2.Controls.Add(this.bankAddress3);
            this.ultraGroupBox2.Controls.Add(this.bankAddress2);
            this.ultraGroupBox2.Controls.Add(this.bankAddress1);
            this.ultraGroupBox2.Controls.Add(this.bankName);
            this.ultraGroupBox2.Controls.Add(this.bankRollNumberLabel);
            this.ultraGroupBox2.Controls.Add(this.bankAccountNumberLabel);
            this.ultraGroupBox2.Controls.Add(this.bankAccountNameLabel);
            this.ultraGroupBox2.Controls.Add(this.bankSortCodeLabel);
            this.ultraGroupBox2.Controls.Add(this.bankTelephoneLabel);
            this.ultraGroupBox2.Controls.Add(this.bankPostcodeLabel);
            this.ultraGroupBox2.Controls.Add(this.bankAddressLabel);
            this.ultraGroupBox2.Controls.Add(this.bankNameLabel);
            this.ultraGroupBox2.Location = new System.Drawing.Point(409, 8);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(393, 313);
            this.ultraGroupBox2.TabIndex = 1;
            this.ultraGroupBox2.Text = "Bank Details:";
            // 
            // bankRollNumber
            // 
            this.bankRollNumber.Location = new System.Drawing.Point(112, 284);
            this.bankRollNumber.MaxLength = 15;
            this.bankRollNumber.Name = "bankRollNumber";
            this.bankRollNumber.Size = new System.Drawing.Size(128, 21);
            this.bankRollNumber.TabIndex = 18;
            this.bankRollNumber.ValueChanged += new System.EventHandler(this.bankDetails_ValueChanged);
            // 
            // bankAccountNumber
            // 
            this.bankAccountNumber.Location = new System.Drawing.Point(112, 258);
            this.bankAccountNumber.MaxLength = 15;
            this.bankAccountNumber.Name = "bankAccountNumber";
            this.bankAccountNumber.Size = new System.Drawing.Size(128, 21);
            this.bankAccountNumber.TabIndex = 16;
            this.bankAccountNumber.ValueChanged += new System.EventHandler(this.bankDetails_ValueChanged);
            // 
            // bankAccountName
            // 
            this.bankAccountName.Location = new System.Drawing.Point(112, 232);
            this.bankAccountName.MaxLength = 50;
            this.bankAccountName.Name = "bankAccountName";
            this.bankAccountName.Size = new System.Drawing.Size(224, 21);
            this.bankAccountName.TabIndex = 14;
            this.bankAccountName.ValueChanged += new System.EventHandler(this.bankDetails_ValueChanged);
            // 
            // bankTelephone
            // 
            this.bankTelephone.Location = new System.Drawing.Point(112, 180);
            this.bankTelephone.MaxLength = 20;
            this.bankTelephone.Name = "bankTelephone";
            this.bankTelephone.Size = new System.Drawing.Size(128, 21);
            this.bankTelephone.TabIndex = 10;
            this.bankTelephone.ValueChanged += new System.EventHandler(this.bankDetails_ValueChanged);
            // 
            // bankPostcode
            // 
            this.bankPostcode.Location = new System.Drawing.Point(112, 154);
            this.bankPostcode.MaxLength = 10;
            this.bankPostcode.Name = "bankPostcode";
            this.bankPostcode.Size = new System.Drawing.Size(64, 21);
            this.bankPostcode.TabIndex = 8;
            this.bankPostcode.ValueChanged += new System.EventHandler(this.bankDetails_ValueChanged);
            // 
            // bankAddress4
            // 
            this.bankAddress4.Location = new System.Drawing.Point(112, 128);
            this.bankAddress4.MaxLength = 50;
            this.bankAddress4.Name = "bankAddress4";
            this.bankAddress4.Size = new System.Drawing.Size(224, 21);
            this.bankAddress4.TabIndex = 6;
            this.bankAddress4.ValueChanged += new System.EventHandler(this.bankDetails_ValueChanged);
            // 
            // bankAddress3
            // 
            this.bankAddress3.Location = new System.Drawing.Point(112, 102);
            this.bankAddress3.MaxLength = 50;
            this.bankAddress3.Name = "bankAddress3";
            this.bankAddress3.Size = new System.Drawing.Size(224, 21);
            this.bankAddress3.TabIndex = 5;
            this.bankAddress3.ValueChanged += new System.EventHandler(this.bankDetails_ValueChanged);
            // 
            // bankAddress2
            // 
            this.bankAddress2.Location = new System.Drawing.Point(112, 76);
            this.bankAddress2.MaxLength = 50;
            this.bankAddress2.Name = "bankAddress2";
            this.bankAddress2.Size = new System.Drawing.Size(224, 21);
            this.bankAddress2.TabIndex = 4;
            this.bankAddress2.ValueChanged += new System.EventHandler(this.bankDetails_ValueChanged);
            // 
            // bankAddress1
            // 
            this.bankAddress1.Location = new System.Drawing.Point(112, 50);
            this.bankAddress1.MaxLength = 50;
            this.bankAddress1.Name = "bankAddress1";
            this.bankAddress1.Size = new System.Drawing.Size(224, 21);
            this.bankAddress1.TabIndex = 3;
            this.bankAddress1.ValueChanged += new System.EventHandler(this.bankDetails_ValueChanged);
            // 
            // bankName
            // 
            this.bankName.Location = new System.Drawing.Point(112, 24);
            this.bankName.MaxLength = 50;
            this.bankName.Name = "bankName";
            this.bankName.Size = new System.Drawing.Size(224, 21);
            this.bankName.TabIndex = 1;
            this.bankName.ValueChanged += new System.EventHandler(this.bankDetails_ValueChanged);
            // 
            // bankRollNumberLabel
            // 
            this.bankRollNumberLabel.Location = new System.Drawing.Point(8, 286);
            this.bankRollNumberLabel.Name = "bankRollNumberLabel";
            this.bankRollNumberLabel.Size = new System.Drawing.Size(100, 16);
            this.bankRollNumberLabel.TabIndex = 17;
            this.bankRollNumberLabel.Text = "Roll Number:";
            // 
            // bankAccountNumberLabel
            // 
            this.bankAccountNumberLabel.Location = new System.Drawing.Point(8, 260);
            this.bankAccountNumberLabel.Name = "bankAccountNumberLabel";
            this.bankAccountNumberLabel.Size = new System.Drawing.Size(100, 16);
            this.bankAccountNumberLabel.TabIndex = 15;
            this.bankAccountNumberLabel.Text = "Account Number:";
            // 
            // bankAccountNameLabel
            // 
            this.bankAccountNameLabel.Location = new System.Drawing.Point(8, 234);
            this.bankAccountNameLabel.Name = "bankAccountNameLabel";
            this.bankAccountNameLabel.Size = new System.Drawing.Size(100, 16);
            this.bankAccountNameLabel.TabIndex = 13;
            this.bankAccountNameLabel.Text = "Account Name:";
            // 
            // bankSortCodeLabel
            // 
            this.bankSortCodeLabel.Location = new System.Drawing.Point(8, 208);
            this.bankSortCodeLabel.Name = "bankSortCodeLabel";
            this.bankSortCodeLabel.Size = new System.Drawing.Size(100, 16);
            this.bankSortCodeLabel.TabIndex = 11;
            this.bankSortCodeLabel.Text = "Sort Code:";
            // 
            // bankTelephoneLabel
            // 
            this.bankTelephoneLabel.Location = new System.Drawing.Point(8, 182);
            this.bankTelephoneLabel.Name = "bankTelephoneLabel";
            this.bankTelephoneLabel.Size = new System.Drawing.Size(100, 16);
            this.bankTelephoneLabel.TabIndex = 9;
            this.bankTelephoneLabel.Text = "Telephone:";
            // 
            // bankPostcodeLabel
            // 
            this.bankPostcodeLabel.Location = new System.Drawing.Point(8, 156);
            this.bankPostcodeLabel.Name = "bankPostcodeLabel";
            this.bankPostcodeLabel.Size = new System.Drawing.Size(100, 16);
            this.bankPostcodeLabel.TabIndex = 7;
            this.bankPostcodeLabel.Text = "Postcode:";
            // 
            // bankAddressLabel
            // 
            this.bankAddressLabel.Location = new System.Drawing.Point(8, 52);
            this.bankAddressLabel.Name = "bankAddressLabel";
            this.bankAddressLabel.Size = new System.Drawing.Size(100, 16);
            this.bankAddressLabel.TabIndex = 2;
            this.bankAddressLabel.Text = "Address:";
            // 
            // bankNameLabel
            // 
            this.bankNameLabel.Location = new System.Drawing.Point(8, 26);
            this.bankNameLabel.Name = "bankNameLabel";
            this.bankNameLabel.Size = new System.Drawing.Size(100, 16);
            this.bankNameLabel.TabIndex = 0;
            this.bankNameLabel.Text = "Bank Name:";
            // 
            // bankSortCode
            // 
            this.bankSortCode.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
            this.bankSortCode.InputMask = "##-##-##";
            this.bankSortCode.Location = new System.Drawing.Point(112, 206);
            this.bankSortCode.Name = "bankSortCode";
            this.bankSortCode.PromptChar = ' ';
            this.bankSortCode.Size = new System.Drawing.Size(64, 20);
            this.bankSortCode.TabIndex = 12;
            this.bankSortCode.Text = "--";
            this.bankSortCode.ValueChanged += new System.EventHandler(this.bankDetails_ValueChanged);
            // 
            // backLabel
            // 
            this.backLabel.BackColor = System.Drawing.Color.Transparent;
            this.backLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.backLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.backLabel.Location = new System.Drawing.Point(872, 524);
            this.backLabel.Name = "backLabel";
            this.backLabel.Size = new System.Drawing.Size(96, 16);
            this.backLabel.TabIndex = 24;
            this.backLabel.Text = "Back";
            this.backLabel.Click += new System.EventHandler(this.back_Click);
            // 
            // backPicture
            // 
            this.backPicture.BackColor = System.Drawing.Color.Transparent;
            this.backPicture.BorderShadowColor = System.Drawing.Color.Empty;
            this.backPicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.backPicture.Image = ((object)(resources.GetObject("backPicture.Image")));
            this.backPicture.Location = new System.Drawing.Point(816, 508);
            this.backPicture.Name = "backPicture";
            this.backPicture.Size = new System.Drawing.Size(48, 48);
            this.backPicture.TabIndex = 23;
            this.backPicture.Click += new System.EventHandler(this.back_Click);
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.Controls.Add(this.sundayPM);
            this.ultraGroupBox3.Controls.Add(this.sundayAM);
            this.ultraGroupBox3.Controls.Add(this.saturdayPM);
            this.ultraGroupBox3.Controls.Add(this.saturdayAM);
            this.ultraGroupBox3.Controls.Add(this.fridayPM);
            this.ultraGroupBox3.Controls.Add(this.fridayAM);
            this.ultraGroupBox3.Controls.Add(this.thursdayPM);
            this.ultraGroupBox3.Controls.Add(this.thursdayAM);
            this.ultraGroupBox3.Controls.Add(this.wednesdayPM);
            this.ultraGroupBox3.Controls.Add(this.wednesdayAM);
            this.ultraGroupBox3.Controls.Add(this.tuesdayPM);
            this.ultraGroupBox3.Controls.Add(this.tuesdayAM);
            this.ultraGroupBox3.Controls.Add(this.mondayPM);
            this.ultraGroupBox3.Controls.Add(this.mondayAM);
            this.ultraGroupBox3.Controls.Add(this.pmLabel);
            this.ultraGroupBox3.Controls.Add(this.amLabel);
            this.ultraGroupBox3.Controls.Add(this.sundayLabel);
            this.ultraGroupBox3.Controls.Add(this.saturdayLabel);
            this.ultraGroupBox3.Controls.Add(this.fridayLabel);
            this.ultraGroupBox3.Controls.Add(this.thursdayLabel);
            this.ultraGroupBox3.Controls.Add(this.wednesdayLabel);
            this.ultraGroupBox3.Controls.Add(this.tuesdayLabel);
            this.ultraGroupBox3.Controls.Add(this.mondayLabel);
            this.ultraGroupBox3.Location = new System.Drawing.Point(8, 329);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(393, 227);
            this.ultraGroupBox3.TabIndex = 2;
            this.ultraGroupBox3.Text = "Work Pattern:";
            // 
            // sundayPM
            // 
            this.sundayPM.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.sundayPM.Location = new System.Drawing.Point(271, 200);
            this.sundayPM.Name = "sundayPM";
            this.sundayPM.Size = new System.Drawing.Size(22, 20);
            this.sundayPM.TabIndex = 22;
            this.sundayPM.CheckedChanged += new System.EventHandler(this.workPattern_CheckedChanged);
            // 
            // sundayAM
            // 
            this.sundayAM.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.sundayAM.Location = new System.Drawing.Point(159, 200);
            this.sundayAM.Name = "sundayAM";
            this.sundayAM.Size = new System.Drawing.Size(22, 20);
            this.sundayAM.TabIndex = 21;
            this.sundayAM.CheckedChanged += new System.EventHandler(this.workPattern_CheckedChanged);
            // 
            // saturdayPM
            // 
            this.saturdayPM.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.saturdayPM.Location = new System.Drawing.Point(271, 174);
            this.saturdayPM.Name = "saturdayPM";
            this.saturdayPM.Size = new System.Drawing.Size(22, 20);
            this.saturdayPM.TabIndex = 19;
            this.saturdayPM.CheckedChanged += new System.EventHandler(this.workPattern_CheckedChanged);
            // 
            // saturdayAM
            // 
            this.saturdayAM.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.saturdayAM.Location = new System.Drawing.Point(159, 174);
            this.saturdayAM.Name = "saturdayAM";
            this.saturdayAM.Size = new System.Drawing.Size(22, 20);
            this.saturdayAM.TabIndex = 18;
            this.saturdayAM.CheckedChanged += new System.EventHandler(this.workPattern_CheckedChanged);
            // 
            // fridayPM
            // 
            this.fridayPM.Checked = true;
            this.fridayPM.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.fridayPM.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fridayPM.Location = new System.Drawing.Point(271, 148);
            this.fridayPM.Name = "fridayPM";
            this.fridayPM.Size = new System.Drawing.Size(22, 20);
            this.fridayPM.TabIndex = 16;
            this.fridayPM.CheckedChanged += new System.EventHandler(this.workPattern_CheckedChanged);
            // 
            // fridayAM
            // 
            this.fridayAM.Checked = true;
            this.fridayAM.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.fridayAM.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fridayAM.Location = new System.Drawing.Point(159, 148);
            this.fridayAM.Name = "fridayAM";
            this.fridayAM.Size = new System.Drawing.Size(22, 20);
            this.fridayAM.TabIndex = 15;
            this.fridayAM.CheckedChanged += new System.EventHandler(this.workPattern_CheckedChanged);
            // 
            // thursdayPM
            // 
            this.thursdayPM.Checked = true;
            this.thursdayPM.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.thursdayPM.CheckState = System.Windows.Forms.CheckState.Checked;
            this.thursdayPM.Location = new System.Drawing.Point(271, 122);
            this.thursdayPM.Name = "thursdayPM";
            this.thursdayPM.Size = new System.Drawing.Size(22, 20);
            this.thursdayPM.TabIndex = 13;
            this.thursdayPM.CheckedChanged += new System.EventHandler(this.workPattern_CheckedChanged);
            // 
            // thursdayAM
            // 
            this.thursdayAM.Checked = true;
            this.thursdayAM.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.thursdayAM.CheckState = System.Windows.Forms.CheckState.Checked;
            this.thursdayAM.Location = new System.Drawing.Point(159, 122);
            this.thursdayAM.Name = "thursdayAM";
            this.thursdayAM.Size = new System.Drawing.Size(22, 20);
            this.thursdayAM.TabIndex = 12;
            this.thursdayAM.CheckedChanged += new System.EventHandler(this.workPattern_CheckedChanged);
            // 
            // wednesdayPM
            // 
            this.wednesdayPM.Checked = true;
            this.wednesdayPM.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.wednesdayPM.CheckState = System.Windows.Forms.CheckState.Checked;
            this.wednesdayPM.Location = new System.Drawing.Point(271, 96);
            this.wednesdayPM.Name = "wednesdayPM";
            this.wednesdayPM.Size = new System.Drawing.Size(22, 20);
            this.wednesdayPM.TabIndex = 10;
            this.wednesdayPM.CheckedChanged += new System.EventHandler(this.workPattern_CheckedChanged);
            // 
            // wednesdayAM
            // 
            this.wednesdayAM.Checked = true;
            this.wednesdayAM.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.wednesdayAM.CheckState = System.Windows.Forms.CheckState.Checked;
            this.wednesdayAM.Location = new System.Drawing.Point(159, 96);
            this.wednesdayAM.Name = "wednesdayAM";
            this.wednesdayAM.Size = new System.Drawing.Size(22, 20);
            this.wednesdayAM.TabIndex = 9;
            this.wednesdayAM.CheckedChanged += new System.EventHandler(this.workPattern_CheckedChanged);
            // 
            // tuesdayPM
            // 
            this.tuesdayPM.Checked = true;
            this.tuesdayPM.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tuesdayPM.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tuesdayPM.Location = new System.Drawing.Point(271, 68);
            this.tuesdayPM.Name = "tuesdayPM";
            this.tuesdayPM.Size = new System.Drawing.Size(22, 20);
            this.tuesdayPM.TabIndex = 7;
            this.tuesdayPM.CheckedChanged += new System.EventHandler(this.workPattern_CheckedChanged);
            // 
            // tuesdayAM
            // 
            this.tuesdayAM.Checked = true;
            this.tuesdayAM.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tuesdayAM.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tuesdayAM.Location = new System.Drawing.Point(159, 68);
            this.tuesdayAM.Name = "tuesdayAM";
            this.tuesdayAM.Size = new System.Drawing.Size(22, 20);
            this.tuesdayAM.TabIndex = 6;
            this.tuesdayAM.CheckedChanged += new System.EventHandler(this.workPattern_CheckedChanged);
            // 
            // mondayPM
            // 
            this.mondayPM.Checked = true;
            this.mondayPM.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.mondayPM.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mondayPM.Location = new System.Drawing.Point(271, 42);
            this.mondayPM.Name = "mondayPM";
            this.mondayPM.Size = new System.Drawing.Size(22, 20);
            this.mondayPM.TabIndex = 4;
            this.mondayPM.CheckedChanged += new System.EventHandler(this.workPattern_CheckedChanged);
            // 
            // mondayAM
            // 
            this.mondayAM.Checked = true;
            this.mondayAM.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.mondayAM.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mondayAM.Location = new System.Drawing.Point(159, 42);
            this.mondayAM.Name = "mondayAM";
            this.mondayAM.Size = new System.Drawing.Size(22, 20);
            this.mondayAM.TabIndex = 3;
            this.mondayAM.CheckedChanged += new System.EventHandler(this.workPattern_CheckedChanged);
            // 
            // pmLabel
            // 
            appearance75.TextHAlign = Infragistics.Win.HAlign.Center;
            this.pmLabel.Appearance = appearance75;
            this.pmLabel.Location = new System.Drawing.Point(262, 18);
            this.pmLabel.Name = "pmLabel";
            this.pmLabel.Size = new System.Drawing.Size(40, 16);
            this.pmLabel.TabIndex = 1;
            this.pmLabel.Text = "PM";
            // 
            // amLabel
            // 
            appearance50.TextHAlign = Infragistics.Win.HAlign.Center;
            this.amLabel.Appearance = appearance50;
            this.amLabel.Location = new System.Drawing.Point(150, 18);
            this.amLabel.Name = "amLabel";
            this.amLabel.Size = new System.Drawing.Size(40, 16);
            this.amLabel.TabIndex = 0;
            this.amLabel.Text = "AM";
            // 
            // sundayLabel
            // 
            this.sundayLabel.Location = new System.Drawing.Point(8, 202);
            this.sundayLabel.Name = "sundayLabel";
            this.sundayLabel.Size = new System.Drawing.Size(70, 16);
            this.sundayLabel.TabIndex = 20;
            this.sundayLabel.Text = "Sunday:";
            // 
            // saturdayLabel
            // 
            this.saturdayLabel.Location = new System.Drawing.Point(8, 176);
            this.saturdayLabel.Name = "saturdayLabel";
            this.saturdayLabel.Size = new System.Drawing.Size(70, 16);
            this.saturdayLabel.TabIndex = 17;
            this.saturdayLabel.Text = "Saturday:";
            // 
            // fridayLabel
            // 
            this.fridayLabel.Location = new System.Drawing.Point(8, 150);
            this.fridayLabel.Name = "fridayLabel";
            this.fridayLabel.Size = new System.Drawing.Size(70, 16);
            this.fridayLabel.TabIndex = 14;
            this.fridayLabel.Text = "Friday:";
            // 
            // thursdayLabel
            // 
            this.thursdayLabel.Location = new System.Drawing.Point(8, 124);
            this.thursdayLabel.Name = "thursdayLabel";
            this.thursdayLabel.Size = new System.Drawing.Size(70, 16);
            this.thursdayLabel.TabIndex = 11;
            this.thursdayLabel.Text = "Thursday:";
            // 
            // wednesdayLabel
            // 
            this.wednesdayLabel.Location = new System.Drawing.Point(8, 98);
            this.wednesdayLabel.Name = "wednesdayLabel";
            this.wednesdayLabel.Size = new System.Drawing.Size(70, 16);
            this.wednesdayLabel.TabIndex = 8;
            this.wednesdayLabel.Text = "Wednesday:";
            // 
            // tuesdayLabel
            // 
            this.tuesdayLabel.Location = new System.Drawing.Point(8, 72);
            this.tuesdayLabel.Name = "tuesdayLabel";
            this.tuesdayLabel.Size = new System.Drawing.Size(70, 16);
            this.tuesdayLabel.TabIndex = 5;
            this.tuesdayLabel.Text = "Tuesday:";
            // 
            // mondayLabel
            // 
            this.mondayLabel.Location = new System.Drawing.Point(8, 46);
            this.mondayLabel.Name = "mondayLabel";
            this.mondayLabel.Size = new System.Drawing.Size(70, 16);
            this.mondayLabel.TabIndex = 2;
            this.mondayLabel.Text = "Monday:";
            // 
            // entHoliday
            // 
            this.entHoliday.Location = new System.Drawing.Point(112, 24);
            this.entHoliday.MaskInput = "{LOC}-nnnnnnnnnn.nn";
            this.entHoliday.MaxValue = 366;
            this.entHoliday.MinValue = -366;
            this.entHoliday.Name = "entHoliday";
            this.entHoliday.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.entHoliday.PromptChar = ' ';
            this.entHoliday.Size = new System.Drawing.Size(110, 21);
            this.entHoliday.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.entHoliday.TabIndex = 1;
            this.entHoliday.ValueChanged += new System.EventHandler(this.entitlements_ValueChanged);
            // 
            // entHolidayLabel
            // 
            this.entHolidayLabel.Location = new System.Drawing.Point(8, 26);
            this.entHolidayLabel.Name = "entHolidayLabel";
            this.entHolidayLabel.Size = new System.Drawing.Size(100, 16);
            this.entHolidayLabel.TabIndex = 0;
            this.entHolidayLabel.Text = "Holiday:";
            // 
            // holidayYearButton
            // 
            this.holidayYearButton.Location = new System.Drawing.Point(112, 50);
            this.holidayYearButton.Size = new System.Drawing.Size(85, 23);
            this.holidayYearButton.Name = "holidayYearButton";
            this.holidayYearButton.TabIndex = 2;
            this.holidayYearButton.Text = "Holiday Years";
            this.holidayYearButton.Click += new System.EventHandler(this.holidayYearButton_Click);
            // 
            // ultraGroupBox4
            // 
            this.ultraGroupBox4.Controls.Add(this.entHoliday);
            this.ultraGroupBox4.Controls.Add(this.entHolidayLabel);
            this.ultraGroupBox4.Controls.Add(this.holidayYearButton);
            this.ultraGroupBox4.Location = new System.Drawing.Point(409, 329);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            this.ultraGroupBox4.Size = new System.Drawing.Size(393, 91);
            this.ultraGroupBox4.TabIndex = 3;
            this.ultraGroupBox4.Text = "Entitlements:";
            // 
            // noticePeriodLabel
            // 
            this.noticePeriodLabel.Location = new System.Drawing.Point(8, 26);
            this.noticePeriodLabel.Name = "noticePeriodLabel";
            this.noticePeriodLabel.Size = new System.Drawing.Size(100, 16);
            this.noticePeriodLabel.TabIndex = 0;
            this.noticePeriodLabel.Text = "Notice Period:";
            // 
            // noticePeriod
            // 
            this.noticePeriod.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.noticePeriod.Location = new System.Drawing.Point(112, 24);
            this.noticePeriod.MaxLength = 50;
            this.noticePeriod.Name = "noticePeriod";
            this.noticePeriod.Size = new System.Drawing.Size(128, 21);
            this.noticePeriod.TabIndex = 1;
            this.noticePeriod.ValueChanged += new System.EventHandler(this.employeeDetails_ValueChanged);
            // 
            // securityLevel
            // 
            this.securityLevel.Location = new System.Drawing.Point(112, 50);
            this.securityLevel.MaskInput = "{LOC}-nnnnnnnnnn";
            this.securityLevel.MaxValue = 1000;
            this.securityLevel.MinValue = 0;
            this.securityLevel.Name = "securityLevel";
            this.securityLevel.PromptChar = ' ';
            this.securityLevel.Size = new System.Drawing.Size(110, 21);
            this.securityLevel.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.securityLevel.TabIndex = 3;
            this.securityLevel.ValueChanged += new System.EventHandler(this.employeeDetails_ValueChanged);
            // 
            // securityLevelLabel
            // 
            this.securityLevelLabel.Location = new System.Drawing.Point(8, 52);
            this.securityLevelLabel.Name = "securityLevelLabel";
            this.securityLevelLabel.Size = new System.Drawing.Size(100, 16);
            this.securityLevelLabel.TabIndex = 2;
            this.securityLevelLabel.Text = "Security Level:";
            // 
            // payrollReferenceLabel
            // 
            this.payrollReferenceLabel.Location = new System.Drawing.Point(8, 78);
            this.payrollReferenceLabel.Name = "payrollReferenceLabel";
            this.payrollReferenceLabel.Size = new System.Drawing.Size(100, 16);
            this.payrollReferenceLabel.TabIndex = 4;
            this.payrollReferenceLabel.Text = "Payroll Reference:";
            // 
            // payrollCompanyLabel
            // 
            this.payrollCompanyLabel.Location = new System.Drawing.Point(8, 104);
            this.payrollCompanyLabel.Name = "payrollCompanyLabel";
            this.payrollCompanyLabel.Size = new System.Drawing.Size(100, 16);
            this.payrollCompanyLabel.TabIndex = 6;
            this.payrollCompanyLabel.Text = "Payroll Company:";
            // 
            // payrollReference
            // 
            this.payrollReference.Location = new System.Drawing.Point(112, 76);
            this.payrollReference.MaxLength = 30;
            this.payrollReference.Name = "payrollReference";
            this.payrollReference.Size = new System.Drawing.Size(224, 21);
            this.payrollReference.TabIndex = 5;
            this.payrollReference.ValueChanged += new System.EventHandler(this.employeeDetails_ValueChanged);
            // 
            // payrollCompany
            // 
            this.payrollCompany.Location = new System.Drawing.Point(112, 102);
            this.payrollCompany.MaxLength = 30;
            this.payrollCompany.Name = "payrollCompany";
            this.payrollCompany.Size = new System.Drawing.Size(224, 21);
            this.payrollCompany.TabIndex = 7;
            this.payrollCompany.ValueChanged += new System.EventHandler(this.employeeDetails_ValueChanged);
            // 
            // ultraGroupBox5
            // 
            this.ultraGroupBox5.Controls.Add(this.payrollCompany);
            this.ultraGroupBox5.Controls.Add(this.payrollCompanyLabel);
            this.ultraGroupBox5.Controls.Add(this.payrollReference);
            this.ultraGroupBox5.Controls.Add(this.payrollReferenceLabel);
            this.ultraGroupBox5.Controls.Add(this.securityLevel);
            this.ultraGroupBox5.Controls.Add(this.securityLevelLabel);
            this.ultraGroupBox5.Controls.Add(this.noticePeriod);
            this.ultraGroupBox5.Controls.Add(this.noticePeriodLabel);
            this.ultraGroupBox5.Location = new System.Drawing.Point(409, 425);
            this.ultraGroupBox5.Name = "ultraGroupBox5";
            this.ultraGroupBox5.Size = new System.Drawing.Size(393, 131);
            this.ultraGroupBox5.TabIndex = 4;
            this.ultraGroupBox5.Text = "Other Details:";
            // 
            // EmployeeOtherDetailsControl
            // 
            this.Controls.Add(this.crbControl);
            this.Controls.Add(this.backPicture);
            this.Controls.Add(this.backLabel);
            this.Controls.Add(this.selectScreenControl);
            this.Controls.Add(this.ultraGroupBox5);
            this.Controls.Add(this.ultraGroupBox4);
            this.Controls.Add(this.ultraGroupBox3);
            this.Controls.Add(this.ultraGroupBox2);
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "EmployeeOtherDetailsControl";
            this.Load += new System.EventHandler(this.EmployeeOtherDetailsControl_Load);
            this.Size = new System.Drawing.Size(982, 564);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.notes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lastDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leavingDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reason)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bankRollNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bankAccountNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bankAccountName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bankTelephone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bankPostcode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bankAddress4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bankAddress3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bankAddress2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bankAddress1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bankName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.entHoliday)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.payrollCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.payrollReference)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.securityLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.noticePeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox5)).EndInit();
            this.ultraGroupBox5.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion

		/// <summary>
		/// This method returns the name of this control's node in the control's config file.
		/// </summary>
		/// <returns>The name of this control's node.</returns>
		public override string getMenuItemName()
		{
			// The returned name is this control's node in the config file, as stated above.
			return "employeeOtherDetailsItem";
		}

		#region Event Handlers
		/// <summary>
		/// This method is fired when the user control first starts.  It is used to obtain options data from the
		/// database which will be used throughout this control.
		/// </summary>
		/// <param name="sender">The origin of this event.</param>
		/// <param name="e">Any arguments that accompany this event.</param>
		private void EmployeeOtherDetailsControl_Load(object sender, System.EventArgs e)
		{
			// The wait cursor covers the drop-down list loading in getOptions and is restored
			// afterwards.
			Cursor = Cursors.WaitCursor;

			getOptions();

			Cursor = Cursors.Default;
		}

		/// <summary>
		/// This event is fired when one of the other employee details is altered, and flags those details as changed.
		/// </summary>
		/// <param name="sender">The origin of this event.</param>
		/// <param name="e">Any arguments that accompany this event.</param>
		private void employeeDetails_ValueChanged(object sender, System.EventArgs e)
		{
			// Alteration detection is off while showEmployee fills the fields, so loading a record
			// does not mark it as edited.
			if (getAlterationDetection())
			{
				employeeDetailsChanged = true;
			}
		}

		/// <summary>
		/// This event is fired when the leaver tick box is altered.  It flags the leaver details as changed and
		/// enables or disables the remaining leaver controls.
		/// </summary>
		/// <param name="sender">The origin of this event.</param>
		/// <param name="e">Any arguments that accompany this event.</param>
		private void leaver_CheckedChanged(object sender, System.EventArgs e)
		{
			// The flag is raised first through the shared leaver handler; then the other leaver
			// fields follow the tick box.
			leaverDetails_ValueChanged(sender, e);

			enableLeaverControls(leaver.Checked);
		}

		/// <summary>
		/// This event is fired when one of the leaver details is altered, and flags those details as changed.
		/// </summary>
		/// <param name="sender">The origin of this event.</param>
		/// <param name="e">Any arguments that accompany this event.</param>
		private void leaverDetails_ValueChanged(object sender, System.EventArgs e)
		{
			if (getAlterationDetection())
			{
				leaverDetailsChanged = true;
			}
		}

		/// <summary>
		/// Enables or disables the leaver detail controls.
		/// </summary>
		/// <param name="enable">Whether the controls are enabled.</param>
		private void enableLeaverControls(bool enable)
		{
			// The Leaver tick box itself is never disabled here, so the user can always switch the
			// other fields back on.
			reason.Enabled = enable;
			leavingDate.Enabled = enable;
			lastDay.Enabled = enable;
			reemploy.Enabled = enable;
			notes.Enabled = enable;
		}

		/// <summary>
		/// This event is fired when one of the bank details is altered, and flags those details as changed.
		/// </summary>
		/// <param name="sender">The origin of this event.</param>
		/// <param name="e">Any arguments that accompany this event.</param>
		private void bankDetails_ValueChanged(object sender, System.EventArgs e)
		{
			if (getAlterationDetection())
			{
				bankDetailsChanged = true;
			}
		}

		/// <summary>
		/// This event is fired when the work pattern is altered, and flags it as changed.
		/// </summary>
		/// <param name="sender">The origin of this event.</param>
		/// <param name="e">Any arguments that accompany this event.</param>
		private void workPattern_CheckedChanged(object sender, System.EventArgs e)
		{
			// All fourteen AM/PM boxes share this handler, so changing any half day marks the
			// whole pattern for saving.
			if (getAlterationDetection())
			{
				workPatternChanged = true;
			}
		}

		/// <summary>
		/// This event is fired when the entitlements are altered, and flags them as changed.
		/// </summary>
		/// <param name="sender">The origin of this event.</param>
		/// <param name="e">Any arguments that accompany this event.</param>
		private void entitlements_ValueChanged(object sender, System.EventArgs e)
		{
			if (getAlterationDetection())
			{
				entitlementsChanged = true;
			}
		}
		#endregion

		/// <summary>
		/// This method is used to obtain any data that this control needs from the database.  In theory it should
		/// be called immediately prior to the control being displayed (as is the case with all its ancestors in
		/// this namespace.
		/// </summary>
		private void getOptions()
		{
			// The two boolean arguments differ per list and are passed through unchanged to each
			// drop-down's own loader.
			reason.getOptions(false, true);
			noticePeriod.getOptions(false, false);
		}

		/// <summary>
		/// This method sets up the control's data managers before any data retrieval or alterations occur.
		/// </summary>
		/// <param name="ado">An ado store containing all ado managers used within the application.</param> 
		public void setManagers(AdoConnectionManager ado, ApplicationData ad)
		{
			// ado and appData are inherited fields. ado is used again when the holiday year form
			// is opened, and appData is used for the permission and read-only checks.
			this.ado = ado;
			appData = ad;

			// One option manager is shared by both drop-downs; it gets its ADO object below before
			// either list is loaded.
			OptionManagerData optionManager = new OptionManagerData();

			// The data managers are created empty when the fields are initialised, so every read
			// or save through them depends on these calls having run.
			employeeManager.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());
			leaverManager.setEmployeeLeaverManagerAdo(ado.getEmployeeLeaverManagerAdo());
			bankManager.setEmployeeBankManagerAdo(ado.getEmployeeBankManagerAdo());
			workManager.setEmployeeWorkPatternManagerAdo(ado.getEmployeeWorkPatternManagerAdo());
			entitlementManager.setEmployeeEntitlementManagerAdo(ado.getEmployeeEntitlementManagerAdo());

            optionManager.setOptionManagerAdo(ado.getOptionManagerAdo());

			reason.setOptionManager(optionManager);
			noticePeriod.setOptionManager(optionManager);
		}

        /// <summary>
		/// Moves the focus to the control named by the parameter of an error raised while saving.
		/// </summary>
		private void validateControls(string control)
		{
			// Matches the ParamName of an ArgumentException from a save, ignoring case, and
			// focuses the matching editor. For example, "Sort Code" focuses bankSortCode. Any
			// other name leaves the focus where it is.
			if (control.ToLower().CompareTo("reason") == 0)
			{
				reason.Focus();
			}
			else if (control.ToLower().CompareTo("leaving date") == 0)
			{
				leavingDate.Focus();
			}
			else if (control.ToLower().CompareTo("last day") == 0)
			{
				lastDay.Focus();
			}
			else if (control.ToLower().CompareTo("sort code") == 0)
			{
				bankSortCode.Focus();
			}
		}

		/// <summary>
		/// This method acquires the information from the Employee database and displays it in this user control.
		/// </summary>
		/// <param name="id">The record ID of the employee to be displayed.</param>
		public override void showEmployee(long id)
		{
			// Tag keeps the employee ID as a long; saveEmployee and the holiday year button cast
			// it back from here.
			Tag = id;

			// Detection is switched off so that the assignments below fire the change handlers
			// without setting any flag. It is switched back on near the end of this method.
			setAlterationDetection(false);

			// A null employee resets the security level and payroll fields to empty values; the
			// notice period keeps whatever it last showed.
			EmployeeData employee = employeeManager.getEmployee(id);

			if (employee != null)
			{
                noticePeriod.setSelectedItem(employee.getNoticePeriodID());
                securityLevel.Value = employee.getSecurityLevel();
                payrollReference.Text = employee.getPayrollReference();
                payrollCompany.Text = employee.getPayrollCompany();
			}
            else
            {
                securityLevel.Value = 0;
                payrollReference.Clear();
                payrollCompany.Clear();
            }

			// Only the first leaver record in the list is shown and later edited.
			ArrayList leavers = leaverManager.getEmployeeLeaverList(id);
			EmployeeLeaverData leaverDetails = null;

			if (leavers.Count >= 1)
			{
				leaverDetails = leavers[0] as EmployeeLeaverData;
			}

			if (leaverDetails != null)
			{
				leaver.Tag = leaverDetails.getID();
				leaver.Checked = leaverDetails.getLeaver();
				reason.setSelectedItem(leaverDetails.getReasonID());

				// A stored DateTime.MinValue means no leaving date. It is shown as today's date,
				// whereas an empty last day is shown blank.
				if (leaverDetails.getLeavingDate() == DateTime.MinValue)
				{
					leavingDate.Value = DateTime.Today;
				}
				else
				{
					leavingDate.Value = leaverDetails.getLeavingDate();
				}

				if (leaverDetails.getLastDay() == DateTime.MinValue)
				{
					lastDay.Value ="";
				}
				else
				{
					lastDay.Value = leaverDetails.getLastDay();
				}

				reemploy.Checked = leaverDetails.getReemploy();
				notes.Text = leaverDetails.getNotes();
			}

			// The leaverDetails null test covers both an empty list and a first entry that is not
			// an EmployeeLeaverData, and resets the section to a blank, unticked state with ID 0.
			if ((leavers.Count == 0) || (leaverDetails == null))
			{
				leaver.Tag = 0;
				leaver.Checked = false;
				reason.setSelectedItem(0L);
				leavingDate.Value = null;
				lastDay.Value = null;
				reemploy.Checked = false;
				notes.Clear();
			}

			// Called directly because setting Checked to its current value raises no
			// CheckedChanged event, so the handler alone could leave the fields enabled or
			// disabled from the previous employee.
			enableLeaverControls(leaver.Checked);

            // The CRB control receives the employee record, which may be null here, and reports
            // later edits back through crbControl_DetailsChangedEvent.
            crbControl.DetailsChangedEvent += new CRBControl.DetailsChanged(crbControl_DetailsChangedEvent);
            crbControl.LoadData(employee);

			// As with leavers, only the first bank record is shown, and its ID is kept in
			// bankName.Tag.
			ArrayList bankList = bankManager.getEmployeeBankDetailsList(id);
			EmployeeBankData bankData = null;

			if (bankList.Count >= 1)
			{
				bankData = bankList[0] as EmployeeBankData;
			}

			if (bankData != null)
			{
				bankName.Tag = bankData.getID();
				bankName.Text = bankData.getBankName();
				bankAddress1.Text = bankData.getAddress1();
				bankAddress2.Text = bankData.getAddress2();
				bankAddress3.Text = bankData.getAddress3();
				bankAddress4.Text = bankData.getAddress4();
				bankPostcode.Text = bankData.getPostcode();
				bankTelephone.Text = bankData.getTelephone();
				bankSortCode.Text = bankData.getSortCode();
				bankAccountName.Text = bankData.getAccountName();
				bankAccountNumber.Text = bankData.getAccountNumber();
				bankRollNumber.Text = bankData.getRollNumber();
			}

			if ((bankList.Count == 0) || (bankData == null))
			{
				bankName.Tag = 0;
				bankName.Clear();
				bankAddress1.Clear();
				bankAddress2.Clear();
				bankAddress3.Clear();
				bankAddress4.Clear();
				bankPostcode.Clear();
				bankTelephone.Clear();
				// The masked sort code editor is reset with ResetText because it is a masked
				// editor, not a text editor with Clear.
				bankSortCode.ResetText();
				bankAccountName.Clear();
				bankAccountNumber.Clear();
				bankRollNumber.Clear();
			}

			// The work pattern record ID is kept in the group box's Tag, because no single editor
			// represents the whole pattern.
			EmployeeWorkPatternData pattern = workManager.getEmployeeWorkPattern(id);

			if (pattern != null)
			{
				ultraGroupBox3.Tag = pattern.getID();
				mondayAM.Checked = pattern.getMondayAM();
				mondayPM.Checked = pattern.getMondayPM();
				tuesdayAM.Checked = pattern.getTuesdayAM();
				tuesdayPM.Checked = pattern.getTuesdayPM();
				wednesdayAM.Checked = pattern.getWednesdayAM();
				wednesdayPM.Checked = pattern.getWednesdayPM();
				thursdayAM.Checked = pattern.getThursdayAM();
				thursdayPM.Checked = pattern.getThursdayPM();
				fridayAM.Checked = pattern.getFridayAM();
				fridayPM.Checked = pattern.getFridayPM();
				saturdayAM.Checked = pattern.getSaturdayAM();
				saturdayPM.Checked = pattern.getSaturdayPM();
				sundayAM.Checked = pattern.getSundayAM();
				sundayPM.Checked = pattern.getSundayPM();
			}
			else
			{
				// With no stored pattern, the defaults match the designer: Monday to Friday all
				// day, with the weekend clear.
				ultraGroupBox3.Tag = 0;
				mondayAM.Checked = true;
				mondayPM.Checked = true;
				tuesdayAM.Checked = true;
				tuesdayPM.Checked = true;
				wednesdayAM.Checked = true;
				wednesdayPM.Checked = true;
				thursdayAM.Checked = true;
				thursdayPM.Checked = true;
				fridayAM.Checked = true;
				fridayPM.Checked = true;
				saturdayAM.Checked = false;
				saturdayPM.Checked = false;
				sundayAM.Checked = false;
				sundayPM.Checked = false;
			}

			ArrayList entitlements = entitlementManager.getEmployeeEntitlementList(id);

			// Resetting first means an employee with no holiday entry shows 0 with ID 0, so a save
			// creates a new record.
			entHoliday.Tag = 0;
            entHoliday.Value = 0;

			// Entries are matched on the type text "holiday" ignoring case. If several match, the
			// last one in the list is the one shown and later updated.
			foreach (EmployeeEntitlementData ee in entitlements)
			{
				if ((ee != null) && (ee.getEntitlementType().ToLower().CompareTo("holiday") == 0))
				{
					entHoliday.Tag = ee.getID();
					entHoliday.Value = ee.getEntitlement();
				}
			}

			// From here on, user edits set the section flags.
			setAlterationDetection(true);

			// The section becomes read-only when the user's permission for "Employee.OtherDetails"
			// is ReadOnly.
			if (appData != null)
			{
				setProfileRestrictions(RestrictionType.ReadOnly == appData.GetPermission("Employee.OtherDetails"));
			}
		}

		protected override void setProfileRestrictions(bool readOnly)
		{
			// The base class is called first. The per-control pass below is skipped entirely when
			// the application marks the employee as read-only.
			base.setProfileRestrictions(readOnly);

			if (appData.getReadOnlyEmployee())
			{
				return;
			}

            // The list gathers the children of every group box and of the CRB control's first
            // child control, so one call applies the same read-only state to all of them.
            System.Collections.Generic.List<Control> controlsList = new System.Collections.Generic.List<Control>();

            controlsList.AddRange(ultraGroupBox1.Controls.ToList());
            controlsList.AddRange(this.crbControl.Controls[0].Controls.ToList());
            controlsList.AddRange(ultraGroupBox3.Controls.ToList());
            controlsList.AddRange(ultraGroupBox2.Controls.ToList());
            controlsList.AddRange(ultraGroupBox4.Controls.ToList());
            controlsList.AddRange(ultraGroupBox5.Controls.ToList());

            SetProfileRestrictionStateForControls(readOnly, controlsList);
		}

        /// <summary>
		/// Occurs when the crbControl indicates the crb tick control is changed
		/// </summary>
        /// <param name="detailsChanged">Contains whether there are changes to be saved</param>
        private void crbControl_DetailsChangedEvent(object sender, bool detailsChanged)
        {
            // Not gated by alteration detection, so the value reported by the CRB control always
            // replaces the flag.
            crbCheckChanged = detailsChanged;
        }

		/// <summary>
		/// This method carries out any saving operations that this control is required to perform.
		/// </summary>
		/// <returns>Whether the save operation succeeded or failed.</returns>
		public override bool saveEmployee()
		{
			// Tag is null before any employee has been shown; in that case 0 is passed to the
			// section savers.
			long calrinixID;

			if (Tag == null)
			{
				calrinixID = 0;
			}
			else
			{
				calrinixID = (long) Tag;
			}

			// Starts as true when nothing is flagged, so a save with no changes succeeds. Each
			// save below overwrites valid, so the result is that of the last save attempted.
			// Example: if only the bank and entitlement flags are set and the bank save fails,
			// bankDetailsChanged stays set, the entitlement save is skipped and false is returned.
			bool valid = !haveDetailsChanged();

			// Notice period, security level, payroll fields and CRB details all live on the
			// employee record, so a change to any of them goes through saveEmployeeDetails.
			if ((employeeDetailsChanged) || (crbCheckChanged))
			{
				if (employeeManager != null)
				{
					valid = saveEmployeeDetails(calrinixID);
				}
			}

			// Runs only while employeeDetailsChanged is clear, either because it was never set or
			// because saveEmployeeDetails succeeded and cleared it.
			if (leaverDetailsChanged)
			{
				if ((leaverManager != null) && (!employeeDetailsChanged))
				{
					valid = saveLeaverDetails(calrinixID);
				}
			}

			// Skipped while any of the employee, CRB or leaver flags is still set, which after the
			// saves above means one of them failed.
			if (bankDetailsChanged)
			{
				if ((bankManager != null) && (!employeeDetailsChanged) && (!crbCheckChanged) && (!leaverDetailsChanged))
				{
					valid = saveBankDetails(calrinixID);
				}
			}

			// Also requires the bank flag to be clear, so a failed bank save stops the work
			// pattern save.
			if (workPatternChanged)
			{
				if ((workManager != null) && (!employeeDetailsChanged) && (!crbCheckChanged) && (!bankDetailsChanged) && (!leaverDetailsChanged))
				{
					valid = saveWorkPattern(calrinixID);
				}
			}

			// Entitlements are saved last, and only when every other section's flag is clear.
			if (entitlementsChanged)
			{
				if ((entitlementManager != null) && (!employeeDetailsChanged) && (!crbCheckChanged) && (!workPatternChanged) && (!bankDetailsChanged) &&
					(!leaverDetailsChanged))
				{
					valid = saveEntitlements(calrinixID);
				}
			}

			// The flags of the sections that failed or were skipped stay set, so a later call to
			// saveEmployee retries them.
			return valid;
		}

		/// <summary>
		/// This method notifies the calling object whether any other control on this user control has had changes
		/// made to it or not.
		/// </summary>
		/// <returns>Whether any other control has had changes made to it or not.</returns>
		public override bool haveDetailsChanged()
		{
			// True if any of the six section flags is set.
			return bankDetailsChanged || leaverDetailsChanged || workPatternChanged || entitlementsChanged ||
				employeeDetailsChanged || crbCheckChanged;
		}

		/// <summary>
		/// This method resets any details changed flags to false without effecting the database contents.
		/// </summary>
		/// <param name="changed">These flag values (should be supplied with a false value).</param>
		public override void setChangedFlags(bool changed)
		{
			// Sets all six flags to the same value.
			bankDetailsChanged = leaverDetailsChanged = workPatternChanged = entitlementsChanged =
				employeeDetailsChanged = crbCheckChanged = changed;
		}

        /// <summary>
		/// This method saves the details of the aspects of this control's controls to the database.
		/// </summary>
		/// <param name="calrinixID">The record ID of an employee's details on the database.</param>
		/// <returns>Whether the save operation succeeded or failed.</returns>
		private bool saveEmployeeDetails(long calrinixID)
		{
			// Starts as false when the employee fields were edited, and true when only the CRB
			// flag led here. If the update throws, that starting value is returned and both flags
			// stay set.
			bool valid = !employeeDetailsChanged;

			// The employee is re-read and only the fields shown on this screen are overwritten, so
			// other columns of the record keep their stored values.
			EmployeeData employee = employeeManager.getEmployee(calrinixID);
			if (employee == null)
			{
				return false;
			}
			employee.setNoticePeriodID(noticePeriod.getSelectedItem());
			employee.setSecurityLevel((int)securityLevel.Value);
			employee.setPayrollReference(payrollReference.Text);
			employee.setPayrollCompany(payrollCompany.Text);
            // The CRB control writes its fields into the same employee object, passed by
            // reference, so a single update saves both.
            crbControl.SaveData(ref employee);

			try
			{
				// Both flags follow the update result, so a failed update leaves them set for the
				// next attempt.
				valid = employeeManager.update(employee);
				employeeDetailsChanged = !valid;
                crbCheckChanged = !valid;
			}
			catch (ArgumentException argumentEx)
			{
				// An ArgumentException's message is shown and focus moves to the editor named in
				// ParamName. Any other exception is only shown.
				MessageBox.Show(argumentEx.Message, Application.ProductName, MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation);
				validateControls(argumentEx.ParamName);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation);
			}

			return valid;
		}

		/// <summary>
		/// This method saves the details of the aspects of this control's controls to the database.
		/// </summary>
		/// <param name="calrinixID">The record ID of an employee's details on the database.</param>
		/// <returns>Whether the save operation succeeded or failed.</returns>
		private bool saveLeaverDetails(long calrinixID)
		{
			// Starts as false when reached from saveEmployee, because that call is made only while
			// the leaver flag is set.
			bool valid = !leaverDetailsChanged;
			bool update;
			// Tag holds either the int 0 written by showEmployee or a stored record ID, so it is
			// read through its text; a direct (long) cast would throw on a boxed int.
			long id = long.Parse(leaver.Tag.ToString());

			// With no stored record and the box unticked there is nothing to record, so nothing is
			// written.
			if ((id == 0) && (!leaver.Checked))
			{
				return valid;
			}

			// When the lookup returns null, a new record linked to the employee is built and
			// inserted, not updated.
			EmployeeLeaverData leaverDetails = leaverManager.getLeaver(id);

			if (leaverDetails == null)
			{
				update = false;
				leaverDetails = new EmployeeLeaverData();
				leaverDetails.setCalrinixID(calrinixID);
			}
			else
			{
				update = true;
			}

			// Unticking Leaver on an existing record only clears its leaver flag. The stored
			// reason, dates, reemploy setting and notes are kept.
			if (leaver.Checked)
			{
				leaverDetails.setLeaver(leaver.Checked);
				leaverDetails.setReasonID(reason.getSelectedItem());

				// An empty date editor is stored as DateTime.MinValue, the same value showEmployee
				// treats as no date.
				if ((leavingDate.Value == null) || (leavingDate.Value.ToString().Length == 0))
				{
					leaverDetails.setLeavingDate(DateTime.MinValue);
				}
				else
				{
					leaverDetails.setLeavingDate((DateTime)leavingDate.Value);
				}

				if ((lastDay.Value == null) || (lastDay.Value.ToString().Length == 0))
				{
					leaverDetails.setLastDay(DateTime.MinValue);
				}
				else
				{
					leaverDetails.setLastDay((DateTime)lastDay.Value);
				}

				leaverDetails.setReemploy(reemploy.Checked);
				leaverDetails.setNotes(notes.Text);
			}
			else
			{
				leaverDetails.setLeaver(false);
			}

			try
			{
				if (update)
				{
					valid = leaverManager.update(leaverDetails);
				}
				else
				{
					// save fills in the new record's ID; storing it in the Tag makes the next save
					// an update instead of a second insert.
					valid = leaverManager.save(ref leaverDetails);
					if (valid)
					{
						leaver.Tag = leaverDetails.getID();
					}
				}

				// Cleared only on success. If save or update throws, the flag stays set and valid
				// keeps its starting value.
				leaverDetailsChanged = !valid;
			}
			catch (ArgumentException argumentEx)
			{
				MessageBox.Show(argumentEx.Message, Application.ProductName, MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation);
				validateControls(argumentEx.ParamName);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation);
			}

			return valid;
		}

		/// <summary>
		/// This method saves the details of the aspects of this control's controls to the database.
		/// </summary>
		/// <param name="calrinixID">The record ID of an employee's details on the database.</param>
		/// <returns>Whether the save operation succeeded or failed.</returns>
		private bool saveBankDetails(long calrinixID)
		{
			// Follows the same pattern as the leaver save, but there is no early return: even a
			// blank bank section is inserted when its flag is set.
			bool valid = !bankDetailsChanged;
			bool update;
			// Read through text for the same reason as the leaver ID: the Tag may hold the int 0
			// from showEmployee.
			long id = long.Parse(bankName.Tag.ToString());

			EmployeeBankData bankDetails = bankManager.getBankDetails(id);

			if (bankDetails == null)
			{
				update = false;
				bankDetails = new EmployeeBankData();
				bankDetails.setCalrinixID(calrinixID);
			}
			else
			{
				update = true;
			}

			// The record written from this screen is always marked as the main details.
			bankDetails.setMainDetails(true);
			bankDetails.setBankName(bankName.Text);
			bankDetails.setAddress1(bankAddress1.Text);
			bankDetails.setAddress2(bankAddress2.Text);
			bankDetails.setAddress3(bankAddress3.Text);
			bankDetails.setAddress4(bankAddress4.Text);
			bankDetails.setPostcode(bankPostcode.Text);
			bankDetails.setTelephone(bankTelephone.Text);

			// Raw mode leaves out the mask's dashes and prompt spaces, so an untouched editor
			// gives length 0 and is stored as an empty string. Typing 123456 gives the raw text
			// "123456", and the editor's Text is stored instead.
			if (bankSortCode.GetText(Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw).Length == 0)
			{
				bankDetails.setSortCode("");
			}
			else
			{
				bankDetails.setSortCode(bankSortCode.Text);
			}

			bankDetails.setAccountName(bankAccountName.Text);
			bankDetails.setAccountNumber(bankAccountNumber.Text);
			bankDetails.setRollNumber(bankRollNumber.Text);

			try
			{
				if (update)
				{
					valid = bankManager.update(bankDetails);
				}
				else
				{
					// The new ID goes into bankName.Tag, which showEmployee uses as the bank
					// record's ID holder.
					valid = bankManager.save(ref bankDetails);
					if (valid)
					{
						bankName.Tag = bankDetails.getID();
					}
				}

				// A failed insert or update leaves the flag set, so the work pattern and
				// entitlement saves are skipped in saveEmployee.
				bankDetailsChanged = !valid;
			}
			catch (ArgumentException argumentEx)
			{
				MessageBox.Show(argumentEx.Message, Application.ProductName, MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation);
				validateControls(argumentEx.ParamName);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation);
			}

			return valid;
		}

		/// <summary>
		/// This method saves the details of the aspects of this control's controls to the database.
		/// </summary>
		/// <param name="calrinixID">The record ID of an employee's details on the database.</param>
		/// <returns>Whether the save operation succeeded or failed.</returns>
		private bool saveWorkPattern(long calrinixID)
		{
			bool valid = !workPatternChanged;
			bool update;
			// The group box Tag holds the pattern's record ID, or 0 (as an int) when none was
			// loaded.
			long id = long.Parse(ultraGroupBox3.Tag.ToString());

			EmployeeWorkPatternData workPattern = workManager.getWorkPattern(id);

			if (workPattern == null)
			{
				update = false;
				workPattern = new EmployeeWorkPatternData();
				workPattern.setCalrinixID(calrinixID);
			}
			else
			{
				update = true;
			}

			// All fourteen half days are written every time, whichever box actually changed.
			workPattern.setMondayAM(mondayAM.Checked);
			workPattern.setMondayPM(mondayPM.Checked);
			workPattern.setTuesdayAM(tuesdayAM.Checked);
			workPattern.setTuesdayPM(tuesdayPM.Checked);
			workPattern.setWednesdayAM(wednesdayAM.Checked);
			workPattern.setWednesdayPM(wednesdayPM.Checked);
			workPattern.setThursdayAM(thursdayAM.Checked);
			workPattern.setThursdayPM(thursdayPM.Checked);
			workPattern.setFridayAM(fridayAM.Checked);
			workPattern.setFridayPM(fridayPM.Checked);
			workPattern.setSaturdayAM(saturdayAM.Checked);
			workPattern.setSaturdayPM(saturdayPM.Checked);
			workPattern.setSundayAM(sundayAM.Checked);
			workPattern.setSundayPM(sundayPM.Checked);

			try
			{
				if (update)
				{
					valid = workManager.update(workPattern);
				}
				else
				{
					// After a successful insert, the group box Tag takes the new ID so that later
					// saves update the same row.
					valid = workManager.save(ref workPattern);
					if (valid)
					{
						ultraGroupBox3.Tag = workPattern.getID();
					}
				}

				workPatternChanged = !valid;
			}
			catch (ArgumentException argumentEx)
			{
				MessageBox.Show(argumentEx.Message, Application.ProductName, MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation);
				validateControls(argumentEx.ParamName);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation);
			}

			return valid;
		}

		/// <summary>
		/// This method saves the details of the aspects of this control's controls to the database.
		/// </summary>
		/// <param name="calrinixID">The record ID of an employee's details on the database.</param>
		/// <returns>Whether the save operation succeeded or failed.</returns>
		private bool saveEntitlements(long calrinixID)
		{
			// Starts as false when called from saveEmployee, since that call happens only while
			// the entitlement flag is set.
			bool valid = !entitlementsChanged;
			bool update;
			// entHoliday.Tag holds the ID of the last matching holiday entry found in
			// showEmployee, or 0 when there was none.
			long id = long.Parse(entHoliday.Tag.ToString());

			EmployeeEntitlementData entitlement = entitlementManager.getEntitlement(id);

			if (entitlement == null)
			{
				update = false;
				entitlement = new EmployeeEntitlementData();
				entitlement.setCalrinixID(calrinixID);
				// A new entry is typed "Holiday", which showEmployee's case-insensitive match will
				// find on the next load.
				entitlement.setEntitlementType("Holiday");
			}
			else
			{
				update = true;
			}

			// The editor's numeric type is Double, which is why its value is unboxed as double
			// here.
			entitlement.setEntitlement((double)entHoliday.Value);

			try
			{
				if (update)
				{
					valid = entitlementManager.update(entitlement);
				}
				else
				{
					valid = entitlementManager.save(ref entitlement);
					if (valid)
					{
						// Storing the new ID means the next save updates this entry instead of
						// adding another holiday entitlement.
						entHoliday.Tag = entitlement.getID();
					}
				}

				entitlementsChanged = !valid;
			}
			catch (ArgumentException argumentEx)
			{
				MessageBox.Show(argumentEx.Message, Application.ProductName, MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation);
				validateControls(argumentEx.ParamName);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation);
			}

			return valid;
		}

		/// <summary>
		/// This event is fired when a user selects the holiday year button, and calls the holiday year form to allow
		/// the user to view and update holiday years.
		/// </summary>
		/// <param name="sender">The origin of this event.</param>
		/// <param name="e">Any arguments that accompany this event.</param>
		private void holidayYearButton_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;

			// The form receives the employee ID from Tag, the current holiday figure as its
			// default, and the shared ADO store, and is shown modally. The cursor is reset only
			// after the form closes.
			EmployeeHolidayYearForm holidayForm = new EmployeeHolidayYearForm();

			// Tag is the long set by showEmployee, so this expects an employee to have been shown
			// first.
			holidayForm.setEmployeeID((long) Tag);
			holidayForm.setDefaultEntitlement((double)entHoliday.Value);
			holidayForm.setManagers(ado);
			holidayForm.ShowDialog();

			Cursor = Cursors.Default;
		}
	}
}
