/*
 * A WinForms user control that shows and edits one employee's main details, picture and main
 * contact details. setManagers must run first: it gives each data manager its ADO layer and fills
 * the drop-down lists. showEmployee loads the employee, media and contact records with change
 * detection off, fills the editors, and works out age and length of service. Edits then set one of
 * three change flags through the event handlers. saveEmployee writes the main record first, and
 * writes the picture and contact records only if the main details have no pending change. A
 * picture chosen in the file dialog is copied into a folder named after the employee ID under the
 * saved-photos location, and only its file name is kept for saving.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Collections;
using System.ComponentModel.Design;
using System.Resources;
using System.Windows.Forms;
using Calrinix.Utils;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Ado;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.Misc;
using System.Collections.Generic;

namespace Calrinix.Forms.Controls.Employee
{
    /// <summary>
    /// The control's Tag holds the current employee's key as a boxed long, set by showEmployee to
    /// the id or to 0L. getDateDifference needs it to be a long before it looks up leaver records,
    /// and saveEmployee reads it as the key for inserts and updates.
    /// </summary>
    public class EmployeeMainDetails : EmployeeBaseControl
    {
        /// <summary>
        /// Each of these data managers is unusable until setManagers gives it its ADO object.
        /// </summary>
        private EmployeeManagerData manager = new EmployeeManagerData();
        private EmployeeMediaManagerData mediaManager = new EmployeeMediaManagerData();
        private EmployeeContactDetailsManagerData contactManager = new EmployeeContactDetailsManagerData();
        private EmployeeLeaverManagerData employeeLeaverManager = new EmployeeLeaverManagerData();
        private DocumentSettingsManagerData documentSettingsManager = new DocumentSettingsManagerData();

        /// <summary>
        /// The three change flags are set only while alteration detection is on. Loading in
        /// showEmployee therefore never marks anything as changed, and saveEmployee clears a flag
        /// only after its own save succeeds.
        /// </summary>
        private bool mainDetailsChanged = false;
        private bool mediaChanged = false;
        private bool contactDetailsChanged = false;
        /// <summary>
        /// Loaded on every showEmployee call, and read by setEmployeePicture to build the photo
        /// folder path.
        /// </summary>
        private DocumentSettingsData docSettingsData;
 
        /// <summary>
        /// A static property, so every instance reads and writes the same value in the photoPath
        /// field.
        /// </summary>
        public static string PhotoPath
        {
            get 
            { 
                return photoPath; 
            }
            set
            { 
                photoPath = value; 
            }
        }

        /// <summary>
        /// The record loaded by the last showEmployee call. saveEmployee does not use it and
        /// fetches the employee again into its own local.
        /// </summary>
        private EmployeeData data;
        private Calrinix.Forms.Controls.DropDownLists.DataReligionComboBox religion;
        private Infragistics.Win.Misc.UltraLabel religionLabel;
        private Calrinix.Forms.Controls.DropDownLists.DataEthnicOriginComboBox ethnicOrigin;
        private Infragistics.Win.Misc.UltraLabel ethnicOriginLabel;
        private Calrinix.Forms.Controls.DropDownLists.DataNationalityComboBox nationality;
        private Infragistics.Win.Misc.UltraLabel nationalityLabel;
        private Calrinix.Forms.Controls.DropDownLists.DataMaritalStatusComboBox maritalStatus;
        private Infragistics.Win.Misc.UltraLabel maritalStatusLabel;
        private Infragistics.Win.Misc.UltraLabel age;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo dateOfBirth;
        private Infragistics.Win.Misc.UltraLabel dateOfBirthLabel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor NINumber;
        private Infragistics.Win.Misc.UltraLabel NINumberLabel;
        private Calrinix.Forms.Controls.DropDownLists.DataTitleComboBox title;
        private Infragistics.Win.Misc.UltraLabel titleLabel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor knownAs;
        private Infragistics.Win.Misc.UltraLabel knownAsLabel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor initials;
        private Infragistics.Win.Misc.UltraLabel initialsLabel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor otherNames;
        private Infragistics.Win.Misc.UltraLabel otherNamesLabel;
        private AutoCapitaliseEditControl forename;
        private Infragistics.Win.Misc.UltraLabel forenameLabel;
        private AutoCapitaliseEditControl surname;
        private Infragistics.Win.Misc.UltraLabel surnameLabel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor employeeID;
        private Infragistics.Win.Misc.UltraLabel employeeIDLabel;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet gender;
        private Calrinix.Forms.Controls.CalrinixGroupBox ultraGroupBox1;
        private Calrinix.Forms.Controls.CalrinixGroupBox ultraGroupBox2;
        private Calrinix.Forms.Controls.CalrinixGroupBox ultraGroupBox3;
        private Calrinix.Forms.Controls.CalrinixGroupBox ultraGroupBox4;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox employeePicture;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor email;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mobilePhone;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor telephone;
        private Infragistics.Win.Misc.UltraLabel addressLabel;
        private Infragistics.Win.Misc.UltraLabel mobileLabel;
        private Infragistics.Win.Misc.UltraLabel telephoneLabel;
        private Infragistics.Win.Misc.UltraLabel emailLabel;
        private Infragistics.Win.Misc.UltraButton setImageButton;
        private Infragistics.Win.Misc.UltraButton clearButton;
        private Infragistics.Win.Misc.UltraLabel startDateLabel;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo startDate;
        private Infragistics.Win.Misc.UltraLabel lengthOfService;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor postcode;
        private Infragistics.Win.Misc.UltraLabel postcodeLabel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor passportNumber;
        private Infragistics.Win.Misc.UltraLabel passportLabel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor visaNumber;
        private Infragistics.Win.Misc.UltraLabel visaLabel;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor disabled;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor address4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor address3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor address2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor address1;
        private Infragistics.Win.Misc.UltraLabel contactTypeLabel;
        private Calrinix.Forms.Controls.DropDownLists.DataContactTypeComboBox contactType;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor activeContact;
        private Infragistics.Win.Misc.UltraLabel backLabel;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox backPicture;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor excludeFromSageTransfer;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public EmployeeMainDetails()
        {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            this.InitializeComponent();

            // The Back handlers and the shared menu control are attached only at run time.
            // hideOption runs in both cases, so this screen's own entry is hidden from its menu.
            if (!this.DesignMode)
            {
                backLabel.Click += new EventHandler(this.back_Click);
                backPicture.Click += new EventHandler(this.back_Click);
                Controls.Add(selectScreenControl);         
            }
            selectScreenControl.hideOption(EmployeeMenuOption.MainDetails);
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose (disposing);
        }

        /// <summary>
        /// The base restrictions are applied first. If the whole employee is already read-only, the
        /// method stops there. Otherwise only the controls inside the four group boxes get the
        /// main-details restriction, so the Back label and picture stay usable.
        /// </summary>
        protected override void setProfileRestrictions(bool readOnly)
        {
            base.setProfileRestrictions(readOnly);
            if (appData.getReadOnlyEmployee()) return;

            List<Control> controls = new List<Control>();
            controls.AddRange(ultraGroupBox1.Controls.ToList());
            controls.AddRange(ultraGroupBox2.Controls.ToList());
            controls.AddRange(ultraGroupBox3.Controls.ToList());
            controls.AddRange(ultraGroupBox4.Controls.ToList());

            SetProfileRestrictionStateForControls(readOnly, controls);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton3 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmployeeMainDetails));
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton5 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            this.religion = new Calrinix.Forms.Controls.DropDownLists.DataReligionComboBox();
            this.religionLabel = new Infragistics.Win.Misc.UltraLabel();
            this.ethnicOrigin = new Calrinix.Forms.Controls.DropDownLists.DataEthnicOriginComboBox();
            this.ethnicOriginLabel = new Infragistics.Win.Misc.UltraLabel();
            this.nationality = new Calrinix.Forms.Controls.DropDownLists.DataNationalityComboBox();
            this.nationalityLabel = new Infragistics.Win.Misc.UltraLabel();
            this.maritalStatus = new Calrinix.Forms.Controls.DropDownLists.DataMaritalStatusComboBox();
            this.maritalStatusLabel = new Infragistics.Win.Misc.UltraLabel();
            this.age = new Infragistics.Win.Misc.UltraLabel();
            this.dateOfBirth = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.dateOfBirthLabel = new Infragistics.Win.Misc.UltraLabel();
            this.NINumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.NINumberLabel = new Infragistics.Win.Misc.UltraLabel();
            this.title = new Calrinix.Forms.Controls.DropDownLists.DataTitleComboBox();
            this.titleLabel = new Infragistics.Win.Misc.UltraLabel();
            this.knownAs = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.knownAsLabel = new Infragistics.Win.Misc.UltraLabel();
            this.initials = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.initialsLabel = new Infragistics.Win.Misc.UltraLabel();
            this.otherNames = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.otherNamesLabel = new Infragistics.Win.Misc.UltraLabel();
            this.forename = new AutoCapitaliseEditControl();
            this.forenameLabel = new Infragistics.Win.Misc.UltraLabel();
            this.surname = new AutoCapitaliseEditControl();
            this.surnameLabel = new Infragistics.Win.Misc.UltraLabel();
            this.employeeID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.employeeIDLabel = new Infragistics.Win.Misc.UltraLabel();
            this.gender = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraGroupBox1 = new Calrinix.Forms.Controls.CalrinixGroupBox();
            this.lengthOfService = new Infragistics.Win.Misc.UltraLabel();
            this.startDateLabel = new Infragistics.Win.Misc.UltraLabel();
            this.startDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.ultraGroupBox2 = new Calrinix.Forms.Controls.CalrinixGroupBox();
            this.excludeFromSageTransfer = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.disabled = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.visaNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.visaLabel = new Infragistics.Win.Misc.UltraLabel();
            this.passportNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.passportLabel = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox3 = new Calrinix.Forms.Controls.CalrinixGroupBox();
            this.clearButton = new Infragistics.Win.Misc.UltraButton();
            this.setImageButton = new Infragistics.Win.Misc.UltraButton();
            this.employeePicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraGroupBox4 = new Calrinix.Forms.Controls.CalrinixGroupBox();
            this.activeContact = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.contactTypeLabel = new Infragistics.Win.Misc.UltraLabel();
            this.contactType = new Calrinix.Forms.Controls.DropDownLists.DataContactTypeComboBox();
            this.postcode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.postcodeLabel = new Infragistics.Win.Misc.UltraLabel();
            this.address4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.address3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.address2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.address1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.mobileLabel = new Infragistics.Win.Misc.UltraLabel();
            this.telephoneLabel = new Infragistics.Win.Misc.UltraLabel();
            this.emailLabel = new Infragistics.Win.Misc.UltraLabel();
            this.addressLabel = new Infragistics.Win.Misc.UltraLabel();
            this.email = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.mobilePhone = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.telephone = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.backLabel = new Infragistics.Win.Misc.UltraLabel();
            this.backPicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.religion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ethnicOrigin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nationality)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maritalStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateOfBirth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NINumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.title)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.knownAs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.initials)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.otherNames)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.forename)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.surname)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.employeeID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gender)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.startDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.visaNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.passportNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contactType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.postcode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.address4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.address3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.address2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.address1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.email)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mobilePhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.telephone)).BeginInit();
            this.SuspendLayout();
            // 
            // religion
            // 
            this.religion.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.religion.Location = new System.Drawing.Point(112, 154);
            this.religion.MaxLength = 50;
            this.religion.Name = "religion";
            this.religion.Size = new System.Drawing.Size(128, 21);
            this.religion.TabIndex = 12;
            this.religion.ValueChanged += new System.EventHandler(this.field_ValueChanged);
            // 
            // religionLabel
            // 
            this.religionLabel.BackColor = System.Drawing.Color.Transparent;
            this.religionLabel.Location = new System.Drawing.Point(8, 156);
            this.religionLabel.Name = "religionLabel";
            this.religionLabel.Size = new System.Drawing.Size(100, 16);
            this.religionLabel.TabIndex = 11;
            this.religionLabel.Text = "Religion:";
            // 
            // ethnicOrigin
            // 
            this.ethnicOrigin.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ethnicOrigin.Location = new System.Drawing.Point(112, 128);
            this.ethnicOrigin.MaxLength = 50;
            this.ethnicOrigin.Name = "ethnicOrigin";
            this.ethnicOrigin.Size = new System.Drawing.Size(128, 21);
            this.ethnicOrigin.TabIndex = 10;
            this.ethnicOrigin.ValueChanged += new System.EventHandler(this.field_ValueChanged);
            // 
            // ethnicOriginLabel
            // 
            this.ethnicOriginLabel.BackColor = System.Drawing.Color.Transparent;
            this.ethnicOriginLabel.Location = new System.Drawing.Point(8, 130);
            this.ethnicOriginLabel.Name = "ethnicOriginLabel";
            this.ethnicOriginLabel.Size = new System.Drawing.Size(100, 16);
            this.ethnicOriginLabel.TabIndex = 9;
            this.ethnicOriginLabel.Text = "Ethnic Origin:";
            // 
            // nationality
            // 
            this.nationality.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.nationality.Location = new System.Drawing.Point(112, 102);
            this.nationality.MaxLength = 50;
            this.nationality.Name = "nationality";
            this.nationality.Size = new System.Drawing.Size(128, 21);
            this.nationality.TabIndex = 8;
            this.nationality.ValueChanged += new System.EventHandler(this.field_ValueChanged);
            // 
            // nationalityLabel
            // 
            this.nationalityLabel.BackColor = System.Drawing.Color.Transparent;
            this.nationalityLabel.Location = new System.Drawing.Point(8, 104);
            this.nationalityLabel.Name = "nationalityLabel";
            this.nationalityLabel.Size = new System.Drawing.Size(100, 16);
            this.nationalityLabel.TabIndex = 7;
            this.nationalityLabel.Text = "Nationality:";
            // 
            // maritalStatus
            // 
            this.maritalStatus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.maritalStatus.Location = new System.Drawing.Point(112, 76);
            this.maritalStatus.MaxLength = 50;
            this.maritalStatus.Name = "maritalStatus";
            this.maritalStatus.Size = new System.Drawing.Size(128, 21);
            this.maritalStatus.TabIndex = 6;
            this.maritalStatus.ValueChanged += new System.EventHandler(this.field_ValueChanged);
            // 
            // maritalStatusLabel
            // 
            this.maritalStatusLabel.BackColor = System.Drawing.Color.Transparent;
            this.maritalStatusLabel.Location = new System.Drawing.Point(8, 78);
            this.maritalStatusLabel.Name = "maritalStatusLabel";
            this.maritalStatusLabel.Size = new System.Drawing.Size(100, 16);
            this.maritalStatusLabel.TabIndex = 5;
            this.maritalStatusLabel.Text = "Marital Status:";
            // 
            // age
            // 
            appearance36.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance36.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.age.Appearance = appearance36;
            this.age.BackColor = System.Drawing.Color.Transparent;
            this.age.Location = new System.Drawing.Point(202, 52);
            this.age.Name = "age";
            this.age.Size = new System.Drawing.Size(158, 16);
            this.age.TabIndex = 4;
            // 
            // dateOfBirth
            // 
            this.dateOfBirth.BackColor = System.Drawing.SystemColors.Window;
            this.dateOfBirth.DateButtons.AddRange(new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton[] {
            dateButton3});
            this.dateOfBirth.Location = new System.Drawing.Point(112, 50);
            this.dateOfBirth.Name = "dateOfBirth";
            this.dateOfBirth.NonAutoSizeHeight = 20;
            this.dateOfBirth.Size = new System.Drawing.Size(88, 21);
            this.dateOfBirth.TabIndex = 3;
            this.dateOfBirth.Value = ((object)(resources.GetObject("dateOfBirth.Value")));
            this.dateOfBirth.ValueChanged += new System.EventHandler(this.dateOfBirth_ValueChanged);
            // 
            // dateOfBirthLabel
            // 
            this.dateOfBirthLabel.BackColor = System.Drawing.Color.Transparent;
            this.dateOfBirthLabel.Location = new System.Drawing.Point(8, 52);
            this.dateOfBirthLabel.Name = "dateOfBirthLabel";
            this.dateOfBirthLabel.Size = new System.Drawing.Size(100, 16);
            this.dateOfBirthLabel.TabIndex = 2;
            this.dateOfBirthLabel.Text = "Date Of Birth:";
            // 
            // NINumber
            // 
            this.NINumber.Location = new System.Drawing.Point(112, 24);
            this.NINumber.MaxLength = 15;
            this.NINumber.Name = "NINumber";
            this.NINumber.Size = new System.Drawing.Size(128, 21);
            this.NINumber.TabIndex = 1;
            this.NINumber.ValueChanged += new System.EventHandler(this.field_ValueChanged);
            // 
            // NINumberLabel
            // 
            this.NINumberLabel.BackColor = System.Drawing.Color.Transparent;
            this.NINumberLabel.Location = new System.Drawing.Point(8, 26);
            this.NINumberLabel.Name = "NINumberLabel";
            this.NINumberLabel.Size = new System.Drawing.Size(100, 16);
            this.NINumberLabel.TabIndex = 0;
            this.NINumberLabel.Text = "NI Number:";
            // 
            // title
            // 
            this.title.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.title.Location = new System.Drawing.Point(112, 180);
            this.title.MaxLength = 50;
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(112, 21);
            this.title.TabIndex = 13;
            this.title.ValueChanged += new System.EventHandler(this.title_ValueChanged);
            // 
            // titleLabel
            // 
            this.titleLabel.BackColor = System.Drawing.Color.Transparent;
            this.titleLabel.Location = new System.Drawing.Point(8, 182);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(100, 16);
            this.titleLabel.TabIndex = 12;
            this.titleLabel.Text = "Title:";
            // 
            // knownAs
            // 
            this.knownAs.Location = new System.Drawing.Point(112, 154);
            this.knownAs.MaxLength = 30;
            this.knownAs.Name = "knownAs";
            this.knownAs.Size = new System.Drawing.Size(224, 21);
            this.knownAs.TabIndex = 11;
            this.knownAs.ValueChanged += new System.EventHandler(this.field_ValueChanged);
            // 
            // knownAsLabel
            // 
            this.knownAsLabel.BackColor = System.Drawing.Color.Transparent;
            this.knownAsLabel.Location = new System.Drawing.Point(8, 156);
            this.knownAsLabel.Name = "knownAsLabel";
            this.knownAsLabel.Size = new System.Drawing.Size(100, 16);
            this.knownAsLabel.TabIndex = 10;
            this.knownAsLabel.Text = "Known As:";
            // 
            // initials
            // 
            this.initials.Location = new System.Drawing.Point(112, 128);
            this.initials.MaxLength = 10;
            this.initials.Name = "initials";
            this.initials.Size = new System.Drawing.Size(72, 21);
            this.initials.TabIndex = 9;
            this.initials.ValueChanged += new System.EventHandler(this.field_ValueChanged);
            this.initials.Enter += new System.EventHandler(this.initials_Enter);
            // 
            // initialsLabel
            // 
            this.initialsLabel.BackColor = System.Drawing.Color.Transparent;
            this.initialsLabel.Location = new System.Drawing.Point(8, 130);
            this.initialsLabel.Name = "initialsLabel";
            this.initialsLabel.Size = new System.Drawing.Size(100, 16);
            this.initialsLabel.TabIndex = 8;
            this.initialsLabel.Text = "Initials:";
            // 
            // otherNames
            // 
            this.otherNames.Location = new System.Drawing.Point(112, 102);
            this.otherNames.MaxLength = 50;
            this.otherNames.Name = "otherNames";
            this.otherNames.Size = new System.Drawing.Size(224, 21);
            this.otherNames.TabIndex = 7;
            this.otherNames.ValueChanged += new System.EventHandler(this.field_ValueChanged);
            // 
            // otherNamesLabel
            // 
            this.otherNamesLabel.BackColor = System.Drawing.Color.Transparent;
            this.otherNamesLabel.Location = new System.Drawing.Point(8, 104);
            this.otherNamesLabel.Name = "otherNamesLabel";
            this.otherNamesLabel.Size = new System.Drawing.Size(100, 16);
            this.otherNamesLabel.TabIndex = 6;
            this.otherNamesLabel.Text = "Other Names:";
            // 
            // forename
            // 
            this.forename.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.forename.Location = new System.Drawing.Point(112, 76);
            this.forename.MaxLength = 30;
            this.forename.Name = "forename";
            this.forename.Size = new System.Drawing.Size(224, 21);
            this.forename.TabIndex = 5;
            this.forename.ValueChanged += new System.EventHandler(this.forename_ValueChanged);
            // 
            // forenameLabel
            // 
            this.forenameLabel.BackColor = System.Drawing.Color.Transparent;
            this.forenameLabel.Location = new System.Drawing.Point(8, 78);
            this.forenameLabel.Name = "forenameLabel";
            this.forenameLabel.Size = new System.Drawing.Size(100, 16);
            this.forenameLabel.TabIndex = 4;
            this.forenameLabel.Text = "Forename:";
            // 
            // surname
            // 
            this.surname.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.surname.Location = new System.Drawing.Point(112, 50);
            this.surname.MaxLength = 30;
            this.surname.Name = "surname";
            this.surname.Size = new System.Drawing.Size(224, 21);
            this.surname.TabIndex = 3;
            this.surname.ValueChanged += new System.EventHandler(this.field_ValueChanged);
            // 
            // surnameLabel
            // 
            this.surnameLabel.BackColor = System.Drawing.Color.Transparent;
            this.surnameLabel.Location = new System.Drawing.Point(8, 52);
            this.surnameLabel.Name = "surnameLabel";
            this.surnameLabel.Size = new System.Drawing.Size(100, 16);
            this.surnameLabel.TabIndex = 2;
            this.surnameLabel.Text = "Surname:";
            // 
            // employeeID
            // 
            this.employeeID.Location = new System.Drawing.Point(112, 24);
            this.employeeID.MaxLength = 10;
            this.employeeID.Name = "employeeID";
            this.employeeID.Size = new System.Drawing.Size(112, 21);
            this.employeeID.TabIndex = 1;
            this.employeeID.ValueChanged += new System.EventHandler(this.field_ValueChanged);
            // 
            // employeeIDLabel
            // 
            this.employeeIDLabel.BackColor = System.Drawing.Color.Transparent;
            this.employeeIDLabel.Location = new System.Drawing.Point(8, 26);
            this.employeeIDLabel.Name = "employeeIDLabel";
            this.employeeIDLabel.Size = new System.Drawing.Size(100, 16);
            this.employeeIDLabel.TabIndex = 0;
            this.employeeIDLabel.Text = "Employee ID:";
            // 
            // gender
            // 
            this.gender.BackColor = System.Drawing.Color.Transparent;
            this.gender.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gender.CheckedIndex = 0;
            this.gender.ItemAppearance = appearance37;
            this.gender.ItemOrigin = new System.Drawing.Point(0, 3);
            valueListItem1.DataValue = true;
            valueListItem1.DisplayText = "Male";
            valueListItem2.DataValue = false;
            valueListItem2.DisplayText = "Female";
            this.gender.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.gender.ItemSpacingHorizontal = 20;
            this.gender.Location = new System.Drawing.Point(112, 208);
            this.gender.Name = "gender";
            this.gender.Size = new System.Drawing.Size(128, 21);
            this.gender.TabIndex = 14;
            this.gender.Text = "Male";
            this.gender.ValueChanged += new System.EventHandler(this.field_ValueChanged);
            // 
            // ultraGroupBox1
            // 
            appearance26.FontData.BoldAsString = "True";
            this.ultraGroupBox1.Appearance = appearance26;
            this.ultraGroupBox1.BackColor = System.Drawing.Color.Transparent;
            appearance24.BorderColor = System.Drawing.Color.SteelBlue;
            this.ultraGroupBox1.ContentAreaAppearance = appearance24;
            this.ultraGroupBox1.Controls.Add(this.titleLabel);
            this.ultraGroupBox1.Controls.Add(this.knownAs);
            this.ultraGroupBox1.Controls.Add(this.knownAsLabel);
            this.ultraGroupBox1.Controls.Add(this.initials);
            this.ultraGroupBox1.Controls.Add(this.gender);
            this.ultraGroupBox1.Controls.Add(this.initialsLabel);
            this.ultraGroupBox1.Controls.Add(this.surnameLabel);
            this.ultraGroupBox1.Controls.Add(this.otherNames);
            this.ultraGroupBox1.Controls.Add(this.employeeID);
            this.ultraGroupBox1.Controls.Add(this.otherNamesLabel);
            this.ultraGroupBox1.Controls.Add(this.employeeIDLabel);
            this.ultraGroupBox1.Controls.Add(this.forenameLabel);
            this.ultraGroupBox1.Controls.Add(this.surname);
            this.ultraGroupBox1.Controls.Add(this.forename);
            this.ultraGroupBox1.Controls.Add(this.title);
            this.ultraGroupBox1.Controls.Add(this.lengthOfService);
            this.ultraGroupBox1.Controls.Add(this.startDateLabel);
            this.ultraGroupBox1.Controls.Add(this.startDate);
            this.ultraGroupBox1.Location = new System.Drawing.Point(8, 8);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(393, 270);
            this.ultraGroupBox1.SupportThemes = false;
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.Text = "Main Details:";
            // 
            // lengthOfService
            // 
            appearance25.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance25.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.lengthOfService.Appearance = appearance25;
            this.lengthOfService.BackColor = System.Drawing.Color.Transparent;
            this.lengthOfService.Location = new System.Drawing.Point(202, 234);
            this.lengthOfService.Name = "lengthOfService";
            this.lengthOfService.Size = new System.Drawing.Size(158, 16);
            this.lengthOfService.TabIndex = 17;
            // 
            // startDateLabel
            // 
            this.startDateLabel.BackColor = System.Drawing.Color.Transparent;
            this.startDateLabel.Location = new System.Drawing.Point(8, 234);
            this.startDateLabel.Name = "startDateLabel";
            this.startDateLabel.Size = new System.Drawing.Size(100, 16);
            this.startDateLabel.TabIndex = 15;
            this.startDateLabel.Text = "Start Date:";
            // 
            // startDate
            // 
            this.startDate.AllowNull = false;
            this.startDate.BackColor = System.Drawing.SystemColors.Window;
            this.startDate.DateButtons.AddRange(new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton[] {
            dateButton5});
            this.startDate.Location = new System.Drawing.Point(112, 232);
            this.startDate.Name = "startDate";
            this.startDate.NonAutoSizeHeight = 20;
            this.startDate.Size = new System.Drawing.Size(88, 21);
            this.startDate.TabIndex = 16;
            this.startDate.ValueChanged += new System.EventHandler(this.startDate_ValueChanged);
            // 
            // ultraGroupBox2
            // 
            appearance20.FontData.BoldAsString = "True";
            this.ultraGroupBox2.Appearance = appearance20;
            this.ultraGroupBox2.BackColor = System.Drawing.Color.Transparent;
            appearance22.BorderColor = System.Drawing.Color.SteelBlue;
            this.ultraGroupBox2.ContentAreaAppearance = appearance22;
            this.ultraGroupBox2.Controls.Add(this.excludeFromSageTransfer);
            this.ultraGroupBox2.Controls.Add(this.disabled);
            this.ultraGroupBox2.Controls.Add(this.visaNumber);
            this.ultraGroupBox2.Controls.Add(this.visaLabel);
            this.ultraGroupBox2.Controls.Add(this.passportNumber);
            this.ultraGroupBox2.Controls.Add(this.passportLabel);
            this.ultraGroupBox2.Controls.Add(this.ethnicOrigin);
            this.ultraGroupBox2.Controls.Add(this.ethnicOriginLabel);
            this.ultraGroupBox2.Controls.Add(this.religionLabel);
            this.ultraGroupBox2.Controls.Add(this.nationality);
            this.ultraGroupBox2.Controls.Add(this.nationalityLabel);
            this.ultraGroupBox2.Controls.Add(this.maritalStatus);
            this.ultraGroupBox2.Controls.Add(this.maritalStatusLabel);
            this.ultraGroupBox2.Controls.Add(this.age);
            this.ultraGroupBox2.Controls.Add(this.dateOfBirth);
            this.ultraGroupBox2.Controls.Add(this.dateOfBirthLabel);
            this.ultraGroupBox2.Controls.Add(this.NINumber);
            this.ultraGroupBox2.Controls.Add(this.NINumberLabel);
            this.ultraGroupBox2.Controls.Add(this.religion);
            this.ultraGroupBox2.Location = new System.Drawing.Point(409, 8);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(393, 270);
            this.ultraGroupBox2.SupportThemes = false;
            this.ultraGroupBox2.TabIndex = 1;
            this.ultraGroupBox2.Text = "Main Details:";
            // 
            // excludeFromSageTransfer
            // 
            this.excludeFromSageTransfer.Location = new System.Drawing.Point(185, 180);
            this.excludeFromSageTransfer.Name = "excludeFromSageTransfer";
            this.excludeFromSageTransfer.Size = new System.Drawing.Size(175, 20);
            this.excludeFromSageTransfer.TabIndex = 18;
            this.excludeFromSageTransfer.Text = "Exclude From Sage Transfer";
            this.excludeFromSageTransfer.CheckedChanged += new System.EventHandler(this.field_ValueChanged);
            // 
            // disabled
            // 
            this.disabled.Location = new System.Drawing.Point(112, 180);
            this.disabled.Name = "disabled";
            this.disabled.Size = new System.Drawing.Size(67, 20);
            this.disabled.TabIndex = 13;
            this.disabled.Text = "Disabled";
            this.disabled.CheckedChanged += new System.EventHandler(this.field_ValueChanged);
            // 
            // visaNumber
            // 
            this.visaNumber.Location = new System.Drawing.Point(112, 232);
            this.visaNumber.MaxLength = 30;
            this.visaNumber.Name = "visaNumber";
            this.visaNumber.Size = new System.Drawing.Size(128, 21);
            this.visaNumber.TabIndex = 17;
            this.visaNumber.ValueChanged += new System.EventHandler(this.field_ValueChanged);
            // 
            // visaLabel
            // 
            this.visaLabel.BackColor = System.Drawing.Color.Transparent;
            this.visaLabel.Location = new System.Drawing.Point(8, 234);
            this.visaLabel.Name = "visaLabel";
            this.visaLabel.Size = new System.Drawing.Size(100, 16);
            this.visaLabel.TabIndex = 16;
            this.visaLabel.Text = "VISA Number:";
            // 
            // passportNumber
            // 
            this.passportNumber.Location = new System.Drawing.Point(112, 206);
            this.passportNumber.MaxLength = 30;
            this.passportNumber.Name = "passportNumber";
            this.passportNumber.Size = new System.Drawing.Size(128, 21);
            this.passportNumber.TabIndex = 15;
            this.passportNumber.ValueChanged += new System.EventHandler(this.field_ValueChanged);
            // 
            // passportLabel
            // 
            this.passportLabel.BackColor = System.Drawing.Color.Transparent;
            this.passportLabel.Location = new System.Drawing.Point(8, 208);
            this.passportLabel.Name = "passportLabel";
            this.passportLabel.Size = new System.Drawing.Size(100, 16);
            this.passportLabel.TabIndex = 14;
            this.passportLabel.Text = "Passport Number:";
            // 
            // ultraGroupBox3
            // 
            appearance28.FontData.BoldAsString = "True";
            this.ultraGroupBox3.Appearance = appearance28;
            this.ultraGroupBox3.BackColor = System.Drawing.Color.Transparent;
            appearance33.BorderColor = System.Drawing.Color.SteelBlue;
            this.ultraGroupBox3.ContentAreaAppearance = appearance33;
            this.ultraGroupBox3.Controls.Add(this.clearButton);
            this.ultraGroupBox3.Controls.Add(this.setImageButton);
            this.ultraGroupBox3.Controls.Add(this.employeePicture);
            this.ultraGroupBox3.Location = new System.Drawing.Point(8, 286);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(393, 270);
            this.ultraGroupBox3.SupportThemes = false;
            this.ultraGroupBox3.TabIndex = 2;
            this.ultraGroupBox3.Text = "Employee Picture:";
            // 
            // clearButton
            // 
            this.clearButton.Location = new System.Drawing.Point(283, 52);
            this.clearButton.Name = "clearButton";
            this.clearButton.Size = new System.Drawing.Size(75, 23);
            this.clearButton.TabIndex = 2;
            this.clearButton.Text = "Clear";
            this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // setImageButton
            // 
            this.setImageButton.Location = new System.Drawing.Point(283, 24);
            this.setImageButton.Name = "setImageButton";
            this.setImageButton.Size = new System.Drawing.Size(75, 23);
            this.setImageButton.TabIndex = 1;
            this.setImageButton.Text = "Set Image";
            this.setImageButton.Click += new System.EventHandler(this.setImageButton_Click);
            // 
            // employeePicture
            // 
            this.employeePicture.BorderShadowColor = System.Drawing.Color.Empty;
            this.employeePicture.Location = new System.Drawing.Point(8, 24);
            this.employeePicture.Name = "employeePicture";
            this.employeePicture.Size = new System.Drawing.Size(268, 240);
            this.employeePicture.TabIndex = 0;
            // 
            // ultraGroupBox4
            // 
            appearance21.FontData.BoldAsString = "True";
            this.ultraGroupBox4.Appearance = appearance21;
            this.ultraGroupBox4.BackColor = System.Drawing.Color.Transparent;
            appearance34.BorderColor = System.Drawing.Color.SteelBlue;
            this.ultraGroupBox4.ContentAreaAppearance = appearance34;
            this.ultraGroupBox4.Controls.Add(this.activeContact);
            this.ultraGroupBox4.Controls.Add(this.contactTypeLabel);
            this.ultraGroupBox4.Controls.Add(this.contactType);
            this.ultraGroupBox4.Controls.Add(this.postcode);
            this.ultraGroupBox4.Controls.Add(this.postcodeLabel);
            this.ultraGroupBox4.Controls.Add(this.address4);
            this.ultraGroupBox4.Controls.Add(this.address3);
            this.ultraGroupBox4.Controls.Add(this.address2);
            this.ultraGroupBox4.Controls.Add(this.address1);
            this.ultraGroupBox4.Controls.Add(this.mobileLabel);
            this.ultraGroupBox4.Controls.Add(this.telephoneLabel);
            this.ultraGroupBox4.Controls.Add(this.emailLabel);
            this.ultraGroupBox4.Controls.Add(this.addressLabel);
            this.ultraGroupBox4.Controls.Add(this.email);
            this.ultraGroupBox4.Controls.Add(this.mobilePhone);
            this.ultraGroupBox4.Controls.Add(this.telephone);
            this.ultraGroupBox4.Location = new System.Drawing.Point(409, 286);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            this.ultraGroupBox4.Size = new System.Drawing.Size(393, 270);
            this.ultraGroupBox4.SupportThemes = false;
            this.ultraGroupBox4.TabIndex = 3;
            this.ultraGroupBox4.Text = "Contact Details:";
            // 
            // activeContact
            // 
            this.activeContact.Checked = true;
            this.activeContact.CheckState = System.Windows.Forms.CheckState.Checked;
            this.activeContact.Location = new System.Drawing.Point(257, 24);
            this.activeContact.Name = "activeContact";
            this.activeContact.Size = new System.Drawing.Size(120, 20);
            this.activeContact.TabIndex = 2;
            this.activeContact.Text = "Active";
            this.activeContact.CheckedChanged += new System.EventHandler(this.contactDetails_Changed);
            // 
            // contactTypeLabel
            // 
            this.contactTypeLabel.BackColor = System.Drawing.Color.Transparent;
            this.contactTypeLabel.Location = new System.Drawing.Point(8, 26);
            this.contactTypeLabel.Name = "contactTypeLabel";
            this.contactTypeLabel.Size = new System.Drawing.Size(100, 16);
            this.contactTypeLabel.TabIndex = 0;
            this.contactTypeLabel.Text = "Contact Type:";
            // 
            // contactType
            // 
            this.contactType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.contactType.Location = new System.Drawing.Point(112, 24);
            this.contactType.MaxLength = 50;
            this.contactType.Name = "contactType";
            this.contactType.Size = new System.Drawing.Size(128, 21);
            this.contactType.TabIndex = 1;
            this.contactType.ValueChanged += new System.EventHandler(this.contactDetails_Changed);
            // 
            // postcode
            // 
            this.postcode.Location = new System.Drawing.Point(112, 154);
            this.postcode.MaxLength = 10;
            this.postcode.Name = "postcode";
            this.postcode.Size = new System.Drawing.Size(64, 21);
            this.postcode.TabIndex = 9;
            this.postcode.ValueChanged += new System.EventHandler(this.contactDetails_Changed);
            // 
            // postcodeLabel
            // 
            this.postcodeLabel.BackColor = System.Drawing.Color.Transparent;
            this.postcodeLabel.Location = new System.Drawing.Point(10, 156);
            this.postcodeLabel.Name = "postcodeLabel";
            this.postcodeLabel.Size = new System.Drawing.Size(100, 16);
            this.postcodeLabel.TabIndex = 8;
            this.postcodeLabel.Text = "Postcode:";
            // 
            // address4
            // 
            this.address4.Location = new System.Drawing.Point(112, 128);
            this.address4.MaxLength = 50;
            this.address4.Name = "address4";
            this.address4.Size = new System.Drawing.Size(224, 21);
            this.address4.TabIndex = 7;
            this.address4.ValueChanged += new System.EventHandler(this.contactDetails_Changed);
            // 
            // address3
            // 
            this.address3.Location = new System.Drawing.Point(112, 102);
            this.address3.MaxLength = 50;
            this.address3.Name = "address3";
            this.address3.Size = new System.Drawing.Size(224, 21);
            this.address3.TabIndex = 6;
            this.address3.ValueChanged += new System.EventHandler(this.contactDetails_Changed);
            // 
            // address2
            // 
            this.address2.Location = new System.Drawing.Point(112, 76);
            this.address2.MaxLength = 50;
            this.address2.Name = "address2";
            this.address2.Size = new System.Drawing.Size(224, 21);
            this.address2.TabIndex = 5;
            this.address2.ValueChanged += new System.EventHandler(this.contactDetails_Changed);
            // 
            // address1
            // 
            this.address1.Location = new System.Drawing.Point(112, 50);
            this.address1.MaxLength = 50;
            this.address1.Name = "address1";
            this.address1.Size = new System.Drawing.Size(224, 21);
            this.address1.TabIndex = 4;
            this.address1.ValueChanged += new System.EventHandler(this.contactDetails_Changed);
            // 
            // mobileLabel
            // 
            this.mobileLabel.BackColor = System.Drawing.Color.Transparent;
            this.mobileLabel.Location = new System.Drawing.Point(8, 208);
            this.mobileLabel.Name = "mobileLabel";
            this.mobileLabel.Size = new System.Drawing.Size(100, 16);
            this.mobileLabel.TabIndex = 12;
            this.mobileLabel.Text = "Mobile Phone:";
            // 
            // telephoneLabel
            // 
            this.telephoneLabel.BackColor = System.Drawing.Color.Transparent;
            this.telephoneLabel.Location = new System.Drawing.Point(8, 182);
            this.telephoneLabel.Name = "telephoneLabel";
            this.telephoneLabel.Size = new System.Drawing.Size(100, 16);
            this.telephoneLabel.TabIndex = 10;
            this.telephoneLabel.Text = "Telephone:";
            // 
            // emailLabel
            // 
            this.emailLabel.BackColor = System.Drawing.Color.Transparent;
            this.emailLabel.Location = new System.Drawing.Point(8, 234);
            this.emailLabel.Name = "emailLabel";
            this.emailLabel.Size = new System.Drawing.Size(100, 16);
            this.emailLabel.TabIndex = 14;
            this.emailLabel.Text = "Email:";
            // 
            // addressLabel
            // 
            this.addressLabel.BackColor = System.Drawing.Color.Transparent;
            this.addressLabel.Location = new System.Drawing.Point(8, 52);
            this.addressLabel.Name = "addressLabel";
            this.addressLabel.Size = new System.Drawing.Size(100, 16);
            this.addressLabel.TabIndex = 3;
            this.addressLabel.Text = "Address:";
            // 
            // email
            // 
            this.email.Location = new System.Drawing.Point(112, 232);
            this.email.MaxLength = 50;
            this.email.Name = "email";
            this.email.Size = new System.Drawing.Size(224, 21);
            this.email.TabIndex = 15;
            this.email.ValueChanged += new System.EventHandler(this.contactDetails_Changed);
            // 
            // mobilePhone
            // 
            this.mobilePhone.Location = new System.Drawing.Point(112, 206);
            this.mobilePhone.MaxLength = 20;
            this.mobilePhone.Name = "mobilePhone";
            this.mobilePhone.Size = new System.Drawing.Size(128, 21);
            this.mobilePhone.TabIndex = 13;
            this.mobilePhone.ValueChanged += new System.EventHandler(this.contactDetails_Changed);
            // 
            // telephone
            // 
            this.telephone.Location = new System.Drawing.Point(112, 180);
            this.telephone.MaxLength = 20;
            this.telephone.Name = "telephone";
            this.telephone.Size = new System.Drawing.Size(128, 21);
            this.telephone.TabIndex = 11;
            this.telephone.ValueChanged += new System.EventHandler(this.contactDetails_Changed);
            // 
            // backLabel
            // 
            this.backLabel.BackColor = System.Drawing.Color.Transparent;
            this.backLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.backLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.backLabel.Location = new System.Drawing.Point(872, 524);
            this.backLabel.Name = "backLabel";
            this.backLabel.Size = new System.Drawing.Size(96, 16);
            this.backLabel.TabIndex = 28;
            this.backLabel.Text = "Back";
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
            this.backPicture.TabIndex = 27;
            // 
            // EmployeeMainDetails
            // 
            this.Controls.Add(this.backPicture);
            this.Controls.Add(this.backLabel);
            this.Controls.Add(this.ultraGroupBox3);
            this.Controls.Add(this.ultraGroupBox2);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.ultraGroupBox4);
            this.Name = "EmployeeMainDetails";
            ((System.ComponentModel.ISupportInitialize)(this.religion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ethnicOrigin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nationality)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maritalStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateOfBirth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NINumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.title)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.knownAs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.initials)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.otherNames)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.forename)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.surname)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.employeeID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gender)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.startDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.visaNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.passportNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            this.ultraGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contactType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.postcode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.address4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.address3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.address2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.address1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.email)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mobilePhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.telephone)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The fixed key that ties this control to its menu item.
        /// </summary>
        public override string getMenuItemName()
        {
            return "employeeMainDetailsItem";
        }

        /// <summary>
        /// Must be called before showEmployee or saveEmployee. A single OptionManagerData is shared
        /// by all six drop-down lists, and each list loads its options here. The managers therefore
        /// have to be wired before the lists are filled.
        /// </summary>
        public void setManagers( AdoConnectionManager ado, ApplicationData appData )
        {
            this.ado = ado;
            this.appData = appData;

            manager.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());
            mediaManager.setEmployeeMediaManagerAdo(ado.getEmployeeMediaManagerAdo());
            contactManager.setEmployeeContactDetailsManagerAdo(ado.getEmployeeContactDetailsManagerAdo());
            OptionManagerData optionManager = new OptionManagerData();
            optionManager.setOptionManagerAdo(ado.getOptionManagerAdo());
            employeeLeaverManager.setEmployeeLeaverManagerAdo(ado.getEmployeeLeaverManagerAdo());
            documentSettingsManager.setDocumentSettingsManagerAdo(ado.getDocumentSettingsManagerAdo());
            
            title.setOptionManager(optionManager);
            title.getOptions(false, true);
            maritalStatus.setOptionManager(optionManager);
            maritalStatus.getOptions(false, true);
            nationality.setOptionManager(optionManager);
            nationality.getOptions(false, true);
            ethnicOrigin.setOptionManager(optionManager);
            ethnicOrigin.getOptions(false, true);
            religion.setOptionManager(optionManager);
            religion.getOptions(false, true);
            contactType.setOptionManager(optionManager);
            contactType.getOptions(false, true);
        }

        /// <summary>
        /// Marks the main details as changed when detection is on, then refreshes the age label
        /// straight away.
        /// </summary>
        private void dateOfBirth_ValueChanged( object sender, EventArgs e )
        {
            field_ValueChanged(sender, e);                
            getDateDifference(dateOfBirth, age);
        }

        /// <summary>
        /// Same as the date-of-birth handler, but refreshes the length-of-service label.
        /// </summary>
        private void startDate_ValueChanged( object sender, EventArgs e )
        {
            field_ValueChanged(sender, e);                
            getDateDifference(startDate, lengthOfService);
        }

        /// <summary>
        /// Breaks the span from date1 to date2 into years, months and days through
        /// DateTimeUtils.DateDifference.
        /// </summary>
        private void getDateDifference(DateTime date1, DateTime date2, out int year, out int month, out int day)
        {
            DateTimeUtils.DateDifference diff = new DateTimeUtils.DateDifference(date1, date2);

            year = diff.Years;
            month = diff.Months;
            day = diff.Days;
        }

        /// <summary>
        /// Writes the span from the control's date to today, or to the first leaving date if leaver
        /// records exist, into the label. With no date, or no long Tag, all three parts stay 0 and
        /// the label reads "0 years, 0 months, 0 days".
        /// </summary>
        private void getDateDifference( UltraCalendarCombo control, UltraLabel label )
        {
            int year=0;
            int month=0;
            int day=0;
            if ( control.Value != null && control.Value != DBNull.Value && Tag != null && Tag is long )
            {
                ArrayList employeeLeaver = employeeLeaverManager.getEmployeeLeaverList((long)Tag);
                if ( employeeLeaver == null || employeeLeaver.Count == 0 )
                {
                    // The employee has not left
                    getDateDifference((DateTime)control.Value, DateTime.Today, out year, out month, out day);
                }
                else
                {
                    // The employee has left, work out the time between here and the leaving date.
                    EmployeeLeaverData leaverData = (EmployeeLeaverData)employeeLeaver[0];
                    DateTime leavingDate = leaverData.getLeavingDate();
                    getDateDifference((DateTime)control.Value, leavingDate, out year, out month, out day);
                }
            }

            // Each unit is made plural unless its count is exactly 1. For example, 1 year, 0
            // months and 5 days gives "1 year, 0 months, 5 days".
            string[] parts = {"year","month","day"};
            if ( year != 1 ) parts[0] += "s";
            if ( month != 1 ) parts[1] += "s";
            if ( day != 1 ) parts[2] += "s";

            label.Text = string.Format("{0} {1}, {2} {3}, {4} {5}", 
                year, parts[0], 
                month, parts[1], 
                day, parts[2] );

            // The colours apply only to the age label. Red needs fewer than 16 years and non-zero
            // years, months and days, so 15 years, 0 months and 3 days keeps the default colour.
            // Green means a whole number of years, for example 30 years, 0 months and 0 days. Any
            // other span takes the colour of the date-of-birth caption.
            if (control.Equals(dateOfBirth))
            {
                if (year < 16 && year != 0 && month != 0 && day != 0)
                {
                    label.Appearance.ForeColor = System.Drawing.Color.Red;
                }
                else if (year != 0 && month == 0 && day == 0)
                {
                    label.Appearance.ForeColor = System.Drawing.Color.Green;
                }
                else
                {
                    label.Appearance.ForeColor = dateOfBirthLabel.Appearance.ForeColor;
                }
            }
        }


        /// <summary>
        /// The dialog is not read after ShowDialog. All the work happens in the FileOk handler, so
        /// cancelling leaves the picture and the change flags untouched.
        /// </summary>
        private void setImageButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Images|*.bmp;*.gif;*.jpg;*.png|All Files|*.*";
            dialog.Title = "Set Image";
            dialog.FileOk += new CancelEventHandler(openFileDialog_FileOk);
            dialog.ShowDialog();
        }

        /// <summary>
        /// Goes through setEmployeePicture, so clearing also marks the media as changed.
        /// </summary>
        private void clearButton_Click(object sender, EventArgs e)
        {
            setEmployeePicture(null);
        }

        private void openFileDialog_FileOk( object sender, CancelEventArgs e )
        {
            OpenFileDialog dialog = sender as OpenFileDialog;
            setEmployeePicture(dialog.FileName);
        }

        /// <summary>
        /// A null or empty file clears the image and Tag. Otherwise the image is loaded and copied,
        /// and Tag keeps only the file name. For example, C:\pics\a.jpg with employee ID E01 is
        /// copied to &lt;saved-photos&gt;\E01\a.jpg with Tag "a.jpg". saveEmployee then stores
        /// "E01\a.jpg". When showEmployee reloads that path, the target already exists, so nothing
        /// is copied again.
        /// </summary>
        private void setEmployeePicture(string file)
        {
            if (file == null || file.Length == 0)
            {
                employeePicture.Image = null;
                employeePicture.Tag = null;
            }
            else
            {
                try
                {
                    employeePicture.Image = System.Drawing.Image.FromFile(file);
                    // The photo is copied into a folder named after the employee ID under the
                    // saved-photos location. This needs docSettingsData to be loaded,
                    // which showEmployee does before calling this method.
                    string filePath = Path.Combine(docSettingsData.getSavedPhotosLocation(), employeeID.Text);
                    string copyTarget = Path.Combine( filePath, Path.GetFileName(file));
                    // An existing file at the target is never overwritten here. The overwrite flag
                    // on File.Copy only matters if the file appears between this check and the
                    // copy.
                    if (!File.Exists(copyTarget))
                    {
                        try
                        {
                            if (!Directory.Exists(filePath))
                            {
                                Directory.CreateDirectory(filePath);
                            }
                            File.Copy(file, copyTarget, true);
                        }
                        catch (Exception e)
                        {
                            // A failed copy shows a message, but the image stays shown and Tag is
                            // still set below. The stored file name then points at a file the
                            // folder may not hold.
                            MessageBox.Show(string.Format(Calrinix.Controls.Properties.Resources.UI_CopyingEmployeePhoto, e.Message), Application.ProductName, MessageBoxButtons.OK);
                        }
                    }
                    employeePicture.Tag = Path.GetFileName(file);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error loading image:\n\n" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    employeePicture.Image = null;
                    // After a load failure Tag is null, so a later save stores String.Empty.
                    employeePicture.Tag = null;
                }
            }

            // During showEmployee detection is off, so displaying a stored picture does not count
            // as a media change.
            if (getAlterationDetection())
            {
                mediaChanged = true;
            }
        }

        /// <summary>
        /// The shared handler for main-detail editors. It is also called directly by the other
        /// handlers, so a single change flag covers the whole main record.
        /// </summary>
        private void field_ValueChanged( object sender, System.EventArgs e )
        {
            if (getAlterationDetection())
            {
                mainDetailsChanged = true;
            }
        }

        /// <summary>
        /// Gender follows the title only when the user changes it, not while showEmployee sets a
        /// stored title.
        /// </summary>
        private void title_ValueChanged( object sender, System.EventArgs e )
        {
            if (getAlterationDetection())
            {
                field_ValueChanged(sender, e);                
                string selectedTitle = this.title.Text.ToLower();
                // The match is on the lower-cased text. "mrs" is tested before "mr" because "mrs"
                // also starts with "mr". A title that matches none of these leaves gender as it
                // was.
                if (selectedTitle.StartsWith("mrs") || selectedTitle.StartsWith("miss") || selectedTitle.StartsWith("ms"))
                {
                    gender.Value = false;
                }
                else if (selectedTitle.StartsWith("mr"))
                {
                    gender.Value = true;
                }
            }
        }

        /// <summary>
        /// Known As follows the forename while it equals the forename minus its last character. For
        /// example, typing "JOH" after "JO", with Known As "JO", makes Known As "JOH". A first
        /// letter fills an empty Known As because both sides are "".
        /// </summary>
        private void forename_ValueChanged( object sender, System.EventArgs e )
        {
            if (getAlterationDetection())
            {
                field_ValueChanged(sender, e);
                int i = Math.Max(0, forename.Text.Length - 1);
                // Only growth by one character is followed. Going from "JOH" to "JO" compares
                // Known As with "J", so a Known As of "JOH" stays.
                if (knownAs.Text == forename.Text.Substring(0, i))
                {
                    knownAs.Text = forename.Text;
                }
                // Deleting the only forename letter clears a one-letter Known As, which the
                // equality check above cannot do.
                if (forename.Text.Length == 0 && knownAs.Text.Length == 1)
                {
                    knownAs.Clear();
                }
            }
        }

        /// <summary>
        /// Fills initials only when the box is empty on entry. It takes the forename's first letter
        /// plus the first letter of each word in Other Names, so JOHN with PAUL DAVID gives "JPD".
        /// </summary>
        private void initials_Enter(object sender, System.EventArgs e)
        {
            if (initials.Text.Length == 0)
            {
                string otherInitials = "";
                string otherNamesOnly = otherNames.Text;
                if (otherNamesOnly.Length > 0)
                {
                    otherInitials = otherNamesOnly.Substring(0, 1);
                    int index = otherNamesOnly.IndexOf(' ');
                    while (index != -1)
                    {
                        otherNamesOnly = otherNamesOnly.Substring(index + 1);
                        // Two spaces together, or a trailing space, leave no letter to take here.
                        if (otherNamesOnly.Length > 0 && otherNamesOnly[0] != ' ')
                            otherInitials += otherNamesOnly.Substring(0, 1);
                        index = otherNamesOnly.IndexOf(' ');
                    }
                }

                // With no forename, nothing is written, even when Other Names would give initials.
                if (forename.Text.Length > 0)
                {
                    initials.Text = forename.Text.Substring(0, 1) + otherInitials;
                }
            }
        }

        /// <summary>
        /// Moves focus to the field named by an ArgumentException's ParamName, compared without
        /// case. Names other than "employee id" and "surname" leave focus where it is.
        /// </summary>
        private void validateControls(string control)
        {
            if (control.ToLower().CompareTo("employee id") == 0)
            {
                employeeID.Focus();
                       
            }
            else if (control.ToLower().CompareTo("surname") == 0)
            {
                surname.Focus();
            }
        }

        /// <summary>
        /// Detection is switched off for the whole load, so filling the editors raises no change
        /// flags. It is switched on again before permissions are applied.
        /// </summary>
        public override void showEmployee( long id )
        {
            setAlterationDetection(false);

            data = manager.getEmployee(id);
            EmployeeMediaData mediaData = mediaManager.getEmployeeMedia(id);
            EmployeeContactDetailsData details = contactManager.getMainContactDetails(id);

            // Document settings are always fetched with key 0, before the picture code that reads
            // them.
            docSettingsData = documentSettingsManager.getDocumentSettings(0);

            if (data != null)
            {
                // Tag has to be set before the getDateDifference calls below, because they only
                // compute a span when Tag is a long.
                this.Tag = id;

                employeeID.Text = data.getEmployeeID();
                surname.setText(data.getSurname());
                forename.setText(data.getForename());
                otherNames.Text = data.getOtherNames();
                initials.Text = data.getInitials();
                knownAs.Text = data.getKnownAs();

                title.setSelectedItem(data.getTitleID());
                gender.Value = data.getGender();
                // A stored DateTime.MinValue means no start date. The editor shows today instead,
                // because startDate does not allow null.
                if (data.getStartDate() == DateTime.MinValue)
                {
                    startDate.Value = DateTime.Today;
                }
                else
                {
                    startDate.Value = data.getStartDate();
                }

                NINumber.Text = data.getNationalInsuranceNumber();
                // MinValue is also the stored "no date of birth". It is shown as an empty value,
                // and saveEmployee turns an empty value back into MinValue.
                if (data.getDateOfBirth() == DateTime.MinValue)
                {
                    dateOfBirth.Value = "";
                }
                else
                {
                    dateOfBirth.Value = data.getDateOfBirth();
                }
                maritalStatus.setSelectedItem(data.getMaritalStatusID());
                nationality.setSelectedItem(data.getNationalityID());
                ethnicOrigin.setSelectedItem(data.getEthnicOriginID());
                religion.setSelectedItem(data.getReligionID());
                disabled.Checked = data.getDisabled();
                excludeFromSageTransfer.Checked = data.getExcludeFromSageTransfer();

                passportNumber.Text = data.getPassportNumber();
                visaNumber.Text = data.getVisaNumber();

                getDateDifference(dateOfBirth, age);
                getDateDifference(startDate, lengthOfService);

                if (mediaData != null)
                {
                    // When a media row has an empty filename, the picture control is cleared.
                    if (docSettingsData != null && mediaData.getPictureFilename() != "")
                    {
                        string filePath = Path.Combine(docSettingsData.getSavedPhotosLocation(), mediaData.getPictureFilename());
                        setEmployeePicture(filePath);
                        
                    }
                    else
                    {
                        setEmployeePicture(null);
                    }
                }
                else
                {
                    setEmployeePicture(null);
                }
            }
            else
            {
                // With no employee, Tag becomes 0L and the editors are reset to their defaults, so
                // a later save inserts a new record.
                this.Tag = 0L;

                employeeID.Clear();
                surname.Clear();
                forename.Clear();
                otherNames.Clear();
                initials.Clear();
                knownAs.Clear();

                title.setSelectedItem( 0 );
                gender.Value = true;
                startDate.Value = DateTime.Today;

                NINumber.Clear();
                dateOfBirth.Value = null;
                maritalStatus.setSelectedItem( 0 );
                nationality.setSelectedItem( 0 );
                ethnicOrigin.setSelectedItem( 0 );
                religion.setSelectedItem( 0 );
                disabled.Checked = false;

                passportNumber.Clear();
                visaNumber.Clear();

                employeePicture.Image = null;
            }

            // Contact details are loaded whether or not the employee exists, from the main contact
            // record for this id.
            if (details != null)
            {
                contactType.setSelectedItem( details.getContactTypeID() );
                activeContact.Checked = details.getActive();
                address1.Text = details.getAddress1();
                address2.Text = details.getAddress2();
                address3.Text = details.getAddress3();
                address4.Text = details.getAddress4();
                postcode.Text = details.getPostcode();
                telephone.Text = details.getTelephone();
                mobilePhone.Text = details.getMobilePhone();
                email.Text = details.getEmail();
            }
            else
            {
                contactType.setSelectedItem( 0 );
                activeContact.Checked = true;
                address1.Clear();
                address2.Clear();
                address3.Clear();
                address4.Clear();
                postcode.Clear();
                telephone.Clear();
                mobilePhone.Clear();
                email.Clear();
            }

            setAlterationDetection(true);

            // The permission "Employee.MainDetails" sets read-only mode only when appData is set,
            // which setManagers does.
            if (appData != null)
                setProfileRestrictions(RestrictionType.ReadOnly == appData.GetPermission("Employee.MainDetails"));
        }

        /// <summary>
        /// Returns true when there is nothing to save. Otherwise it returns the result of the last
        /// save attempted, and stays false if the main save throws. For example, if only the
        /// contact changed, changed starts false, the main and media steps are skipped, and a
        /// successful contact update returns true.
        /// </summary>
        public override bool saveEmployee()
        {
            long employeeKey;
            bool isUpdate = true;
            bool changed = !haveDetailsChanged();

            // A null Tag means no employee was shown, so key 0 is used.
            if (Tag == null) employeeKey = 0;
            else employeeKey = (long)Tag;

            if (mainDetailsChanged && manager != null)
            {
                // The record is fetched again. If none exists, a new one is inserted, so the same
                // call handles both new and existing employees.
                EmployeeData data = manager.getEmployee(employeeKey);
                
                if (data == null)
                {
                    isUpdate = false;
                    data = new EmployeeData();
                }
                else
                    isUpdate = true;

                data.setEmployeeID(employeeID.Text);
                data.setSurname(surname.Text);
                data.setForename(forename.Text);
                data.setOtherNames(otherNames.Text);
                data.setInitials(initials.Text);
                data.setKnownAs(knownAs.Text);
                data.setTitleID(title.getSelectedItem());
                data.setGender((bool)gender.Value);
                data.setStartDate((DateTime)startDate.Value);
                data.setNationalInsuranceNumber(NINumber.Text);
                // An empty date of birth is saved as DateTime.MinValue, matching how showEmployee
                // reads it.
                if (dateOfBirth.Value.ToString().Length == 0)
                    data.setDateOfBirth(DateTime.MinValue);
                else
                    data.setDateOfBirth( (DateTime)dateOfBirth.Value );
                data.setMaritalStatusID(maritalStatus.getSelectedItem());
                data.setNationalityID(nationality.getSelectedItem());
                data.setEthnicOriginID(ethnicOrigin.getSelectedItem());
                data.setReligionID(religion.getSelectedItem());
                data.setDisabled(disabled.Checked);
                data.setExcludeFromSageTransfer(excludeFromSageTransfer.Checked);

                data.setPassportNumber(passportNumber.Text);
                data.setVisaNumber(visaNumber.Text);

                try
                {
                    if (isUpdate)
                    {
                        changed = manager.update(data);
                    }
                    else
                    {
                        changed = manager.save(ref data);
                        // The new record's key is kept, so the media and contact details below and
                        // later saves belong to it.
                        Tag = employeeKey = data.getID();
                    }

                    // The flag is cleared only on success. A thrown error leaves it set, which
                    // also blocks the media and contact saves below.
                    mainDetailsChanged = !changed;
                }
                catch (ArgumentException ae)
                {
                    MessageBox.Show(ae.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // The exception's ParamName names the offending field, which gets the focus.
                    validateControls(ae.ParamName);
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            // Gated on the main details having no pending change, so a new employee's picture is
            // never saved before its main record has a key.
            if (mediaChanged && mediaManager != null && !mainDetailsChanged)
            {
                EmployeeMediaData data = mediaManager.getEmployeeMedia(employeeKey);

                if (data == null)
                {
                    isUpdate = false;
                    data = new EmployeeMediaData();
                    // For a new employee, employeeKey is the key the main details were just saved under.
                    data.setCalrinixID(employeeKey);
                }
                else
                    isUpdate = true;

                // A null Tag, after Clear or a failed load, stores an empty file name. Otherwise
                // the employee-ID folder and the file name are joined, matching the copy made by
                // setEmployeePicture.
                if (employeePicture.Tag == null)
                {
                    data.setPictureFilename(String.Empty);
                }
                else
                {
                    data.setPictureFilename(Path.Combine(employeeID.Text, employeePicture.Tag.ToString()));
                }

                try
                {
                    if (isUpdate)
                    {
                        changed = mediaManager.update(data);
                    }
                    else
                    {
                        changed = mediaManager.save(ref data);
                    }

                    mediaChanged = !changed;
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            // Follows the same gate and insert-or-update pattern as the media save, using the main
            // contact record for this key.
            if (contactDetailsChanged && contactManager != null && !mainDetailsChanged)
            {
                EmployeeContactDetailsData data = contactManager.getMainContactDetails(employeeKey);

                if (data == null)
                {
                    isUpdate = false;
                    data = new EmployeeContactDetailsData();
                    data.setCalrinixID(employeeKey);
                }
                else
                    isUpdate = true;

                data.setContactTypeID(contactType.getSelectedItem());
                data.setAddress1(address1.Text);
                data.setAddress2(address2.Text);
                data.setAddress3(address3.Text);
                data.setAddress4(address4.Text);
                data.setPostcode(postcode.Text);
                data.setTelephone(telephone.Text);
                data.setMobilePhone(mobilePhone.Text);
                data.setEmail(email.Text);
                data.setActive(activeContact.Checked);

                try
                {
                    if (isUpdate)
                    {
                        changed = contactManager.update(data);
                    }
                    else
                    {
                        changed = contactManager.save(ref data);
                    }

                    contactDetailsChanged = !changed;
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            return changed;
        }

        /// <summary>
        /// True if any of the three areas has an unsaved edit.
        /// </summary>
        public override bool haveDetailsChanged()
        {
            return mainDetailsChanged || mediaChanged || contactDetailsChanged;
        }

        /// <summary>
        /// Sets all three flags together, either to force a full save or to discard pending
        /// changes.
        /// </summary>
        public override void setChangedFlags(bool changed)
        {
            mainDetailsChanged = mediaChanged = contactDetailsChanged = changed;
        }

        /// <summary>
        /// Contact editors use this handler instead of field_ValueChanged, so a contact-only edit
        /// does not rewrite the main employee record.
        /// </summary>
        private void contactDetails_Changed ( object sender, System.EventArgs e )
        {
            if (getAlterationDetection())
            {
                contactDetailsChanged = true;
            }
        }

        /// <summary>
        /// The backing field of PhotoPath, shared by all instances and starting as an empty string.
        /// </summary>
        private static string photoPath = "";
    }
}
