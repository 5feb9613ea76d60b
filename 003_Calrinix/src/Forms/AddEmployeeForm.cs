/*
 * Extends the inherited new-employee form with job, contact, security-level and contract-template
 * fields, and saves all of them as one new starter. On load, while the inherited adoManager is
 * set, it fills each drop-down from a shared option manager and loads a default ID and a default
 * contract template. The add button calls saveEmployee, which validates the fields and then writes
 * the employee, contact details, job, holiday year, holiday entitlement and payroll mapping in
 * that order. After a save it reloads the employee by ID, starts the "New Starter" workflow
 * procedure and stores the chosen contract template on the new task. It then either raises
 * SearchSelectEmployee so the caller can open the employee, or reports success, and closes the
 * form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ADODB;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;

using Calrinix.Data;
using Calrinix.Utils;
using Calrinix.Workflow;

namespace Calrinix.Forms
{
	/// <summary>
	/// The employeeID, forename, surname, startDate, gender, addButton, closeButton and
	/// enterAdditionalDetails controls used here come from NewEmployeeForm, as do adoManager and
	/// securityLevel.
	/// </summary>
	public class AddEmployeeForm : Calrinix.Forms.NewEmployeeForm
	{
		private Infragistics.Win.Misc.UltraLabel titleLabel;
		private Calrinix.Forms.Controls.DropDownLists.DataTitleComboBox title;
		private Infragistics.Win.Misc.UltraLabel positionLabel;
		private Calrinix.Forms.Controls.DropDownLists.DataPositionComboBox position;
		private Infragistics.Win.Misc.UltraLabel basicPayLabel;
		private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor basicPay;
		private Infragistics.Win.Misc.UltraLabel departmentLabel;
		private Calrinix.Forms.Controls.DropDownLists.DataDepartmentComboBox department;
		private Infragistics.Win.Misc.UltraLabel locationLabel;
		private Calrinix.Forms.Controls.DropDownLists.DataLocationComboBox location;
		private Calrinix.Forms.Controls.CalrinixGroupBox ultraGroupBox2;
		private Infragistics.Win.Misc.UltraLabel contactTypeLabel;
		private Calrinix.Forms.Controls.DropDownLists.DataContactTypeComboBox contactType;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor email;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor mobilePhone;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor telephone;
		private Infragistics.Win.Misc.UltraLabel addressLabel;
		private Infragistics.Win.Misc.UltraLabel mobileLabel;
		private Infragistics.Win.Misc.UltraLabel telephoneLabel;
		private Infragistics.Win.Misc.UltraLabel emailLabel;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor postcode;
		private Infragistics.Win.Misc.UltraLabel postcodeLabel;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor address4;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor address3;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor address2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor address1;
		private Calrinix.Forms.Controls.DropDownLists.DataNoticePeriodComboBox noticePeriod;
		private Infragistics.Win.Misc.UltraLabel noticePeriodLabel;
		private Calrinix.Forms.Controls.CalrinixGroupBox securityGroupBox;
		private Infragistics.Win.Misc.UltraLabel securityLevelLabel;
		private Calrinix.Controls.CalrinixNumericEditor securityLevelControl;
		private Calrinix.Forms.Controls.CalrinixGroupBox documentGroupBox;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor contractTemplate;
		private Infragistics.Win.Misc.UltraLabel contractLabel;
		private Infragistics.Win.Misc.UltraButton contractButton;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Raised only when "enter additional details" is checked after a save. It is invoked
		/// without a null check, so a handler must be attached before that path runs.
		/// </summary>
		public event SearchSelectEventHandler SearchSelectEmployee;

		public AddEmployeeForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddEmployeeForm));
			this.locationLabel = new Infragistics.Win.Misc.UltraLabel();
			this.location = new Calrinix.Forms.Controls.DropDownLists.DataLocationComboBox();
			this.departmentLabel = new Infragistics.Win.Misc.UltraLabel();
			this.department = new Calrinix.Forms.Controls.DropDownLists.DataDepartmentComboBox();
			this.basicPay = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
			this.basicPayLabel = new Infragistics.Win.Misc.UltraLabel();
			this.positionLabel = new Infragistics.Win.Misc.UltraLabel();
			this.position = new Calrinix.Forms.Controls.DropDownLists.DataPositionComboBox();
			this.titleLabel = new Infragistics.Win.Misc.UltraLabel();
			this.title = new Calrinix.Forms.Controls.DropDownLists.DataTitleComboBox();
			this.noticePeriodLabel = new Infragistics.Win.Misc.UltraLabel();
			this.noticePeriod = new Calrinix.Forms.Controls.DropDownLists.DataNoticePeriodComboBox();
			this.ultraGroupBox2 = new Calrinix.Forms.Controls.CalrinixGroupBox();
			this.contactTypeLabel = new Infragistics.Win.Misc.UltraLabel();
			this.contactType = new Calrinix.Forms.Controls.DropDownLists.DataContactTypeComboBox();
			this.postcodeLabel = new Infragistics.Win.Misc.UltraLabel();
			this.postcode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.address1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.address2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.address3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.address4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.mobileLabel = new Infragistics.Win.Misc.UltraLabel();
			this.mobilePhone = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.telephoneLabel = new Infragistics.Win.Misc.UltraLabel();
			this.telephone = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.email = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.emailLabel = new Infragistics.Win.Misc.UltraLabel();
			this.addressLabel = new Infragistics.Win.Misc.UltraLabel();
			this.securityGroupBox = new Calrinix.Forms.Controls.CalrinixGroupBox();
			this.securityLevelControl = new Calrinix.Controls.CalrinixNumericEditor();
			this.securityLevelLabel = new Infragistics.Win.Misc.UltraLabel();
			this.documentGroupBox = new Calrinix.Forms.Controls.CalrinixGroupBox();
			this.contractButton = new Infragistics.Win.Misc.UltraButton();
			this.contractTemplate = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.contractLabel = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this.employeeID)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.forename)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.surname)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.startDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gender)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.location)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.department)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.basicPay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.position)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.title)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.noticePeriod)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
			this.ultraGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.contactType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.postcode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.address1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.address2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.address3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.address4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mobilePhone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.telephone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.email)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.securityGroupBox)).BeginInit();
			this.securityGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.securityLevelControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.documentGroupBox)).BeginInit();
			this.documentGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.contractTemplate)).BeginInit();
			this.SuspendLayout();
			// 
			// closeButton
			// 
			this.closeButton.Location = new System.Drawing.Point(633, 399);
			this.closeButton.TabIndex = 8;
			// 
			// addButton
			// 
			this.addButton.Location = new System.Drawing.Point(554, 399);
			this.addButton.TabIndex = 7;
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// required2Label
			// 
			this.required2Label.Location = new System.Drawing.Point(8, 406);
			this.required2Label.TabIndex = 4;
			// 
			// requiredLabel
			// 
			this.requiredLabel.Location = new System.Drawing.Point(46, 406);
			this.requiredLabel.TabIndex = 5;
			// 
			// ultraGroupBox1
			// 
			appearance1.FontData.BoldAsString = "True";
			this.ultraGroupBox1.Appearance = appearance1;
			appearance5.BorderColor = System.Drawing.Color.SteelBlue;
			this.ultraGroupBox1.ContentAreaAppearance = appearance5;
			this.ultraGroupBox1.Controls.Add(this.locationLabel);
			this.ultraGroupBox1.Controls.Add(this.location);
			this.ultraGroupBox1.Controls.Add(this.departmentLabel);
			this.ultraGroupBox1.Controls.Add(this.department);
			this.ultraGroupBox1.Controls.Add(this.basicPay);
			this.ultraGroupBox1.Controls.Add(this.basicPayLabel);
			this.ultraGroupBox1.Controls.Add(this.positionLabel);
			this.ultraGroupBox1.Controls.Add(this.position);
			this.ultraGroupBox1.Controls.Add(this.titleLabel);
			this.ultraGroupBox1.Controls.Add(this.title);
			this.ultraGroupBox1.Controls.Add(this.noticePeriodLabel);
			this.ultraGroupBox1.Controls.Add(this.noticePeriod);
			this.ultraGroupBox1.Size = new System.Drawing.Size(346, 322);
			this.ultraGroupBox1.Controls.SetChildIndex(this.gender, 0);
			this.ultraGroupBox1.Controls.SetChildIndex(this.noticePeriod, 0);
			this.ultraGroupBox1.Controls.SetChildIndex(this.noticePeriodLabel, 0);
			this.ultraGroupBox1.Controls.SetChildIndex(this.title, 0);
			this.ultraGroupBox1.Controls.SetChildIndex(this.titleLabel, 0);
			this.ultraGroupBox1.Controls.SetChildIndex(this.position, 0);
			this.ultraGroupBox1.Controls.SetChildIndex(this.positionLabel, 0);
			this.ultraGroupBox1.Controls.SetChildIndex(this.basicPayLabel, 0);
			this.ultraGroupBox1.Controls.SetChildIndex(this.basicPay, 0);
			this.ultraGroupBox1.Controls.SetChildIndex(this.department, 0);
			this.ultraGroupBox1.Controls.SetChildIndex(this.departmentLabel, 0);
			this.ultraGroupBox1.Controls.SetChildIndex(this.location, 0);
			this.ultraGroupBox1.Controls.SetChildIndex(this.locationLabel, 0);
			this.ultraGroupBox1.Controls.SetChildIndex(this.startDate, 0);
			this.ultraGroupBox1.Controls.SetChildIndex(this.startDateLabel, 0);
			this.ultraGroupBox1.Controls.SetChildIndex(this.surname, 0);
			this.ultraGroupBox1.Controls.SetChildIndex(this.surnameLabel, 0);
			this.ultraGroupBox1.Controls.SetChildIndex(this.forename, 0);
			this.ultraGroupBox1.Controls.SetChildIndex(this.forenameLabel, 0);
			this.ultraGroupBox1.Controls.SetChildIndex(this.employeeIDLabel, 0);
			this.ultraGroupBox1.Controls.SetChildIndex(this.employeeID, 0);
			// 
			// enterAdditionalDetails
			// 
			this.enterAdditionalDetails.Location = new System.Drawing.Point(288, 402);
			this.enterAdditionalDetails.TabIndex = 6;
			// 
			// gender
			// 
			this.gender.Location = new System.Drawing.Point(112, 154);
			this.gender.TabIndex = 10;
			// 
			// locationLabel
			// 
			this.locationLabel.Location = new System.Drawing.Point(8, 286);
			this.locationLabel.Name = "locationLabel";
			this.locationLabel.Size = new System.Drawing.Size(100, 16);
			this.locationLabel.TabIndex = 19;
			this.locationLabel.Text = "Location:";
			// 
			// location
			// 
			this.location.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.location.Location = new System.Drawing.Point(112, 284);
			this.location.MaxLength = 50;
			this.location.Name = "location";
			this.location.Size = new System.Drawing.Size(224, 21);
			this.location.TabIndex = 20;
			// 
			// departmentLabel
			// 
			this.departmentLabel.Location = new System.Drawing.Point(8, 260);
			this.departmentLabel.Name = "departmentLabel";
			this.departmentLabel.Size = new System.Drawing.Size(100, 16);
			this.departmentLabel.TabIndex = 17;
			this.departmentLabel.Text = "Department:";
			// 
			// department
			// 
			this.department.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.department.Location = new System.Drawing.Point(112, 258);
			this.department.MaxLength = 50;
			this.department.Name = "department";
			this.department.Size = new System.Drawing.Size(224, 21);
			this.department.TabIndex = 18;
			// 
			// basicPay
			// 
			this.basicPay.Location = new System.Drawing.Point(112, 232);
			this.basicPay.MinValue = new decimal(new int[] {
																0,
																0,
																0,
																0});
			this.basicPay.Name = "basicPay";
			this.basicPay.PromptChar = ' ';
			this.basicPay.Size = new System.Drawing.Size(110, 21);
			this.basicPay.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.basicPay.TabIndex = 16;
			// 
			// basicPayLabel
			// 
			this.basicPayLabel.Location = new System.Drawing.Point(8, 234);
			this.basicPayLabel.Name = "basicPayLabel";
			this.basicPayLabel.Size = new System.Drawing.Size(100, 16);
			this.basicPayLabel.TabIndex = 15;
			this.basicPayLabel.Text = "Basic Pay:";
			// 
			// positionLabel
			// 
			this.positionLabel.Location = new System.Drawing.Point(8, 208);
			this.positionLabel.Name = "positionLabel";
			this.positionLabel.Size = new System.Drawing.Size(100, 16);
			this.positionLabel.TabIndex = 13;
			this.positionLabel.Text = "Position:";
			// 
			// position
			// 
			this.position.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.position.Location = new System.Drawing.Point(112, 206);
			this.position.MaxLength = 50;
			this.position.Name = "position";
			this.position.Size = new System.Drawing.Size(224, 21);
			this.position.TabIndex = 14;
			// 
			// titleLabel
			// 
			this.titleLabel.Location = new System.Drawing.Point(8, 130);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Size = new System.Drawing.Size(100, 16);
			this.titleLabel.TabIndex = 8;
			this.titleLabel.Text = "Title:";
			// 
			// title
			// 
			this.title.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.title.Location = new System.Drawing.Point(112, 128);
			this.title.MaxLength = 50;
			this.title.Name = "title";
			this.title.Size = new System.Drawing.Size(112, 21);
			this.title.TabIndex = 9;
			this.title.ValueChanged += new EventHandler(title_ValueChanged);
			// 
			// noticePeriodLabel
			// 
			this.noticePeriodLabel.Location = new System.Drawing.Point(8, 182);
			this.noticePeriodLabel.Name = "noticePeriodLabel";
			this.noticePeriodLabel.Size = new System.Drawing.Size(100, 16);
			this.noticePeriodLabel.TabIndex = 11;
			this.noticePeriodLabel.Text = "Notice Period:";
			// 
			// noticePeriod
			// 
			appearance7.BackColor = System.Drawing.Color.MistyRose;
			this.noticePeriod.Appearance = appearance7;
			this.noticePeriod.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.noticePeriod.Location = new System.Drawing.Point(112, 180);
			this.noticePeriod.MaxLength = 50;
			this.noticePeriod.Name = "noticePeriod";
			this.noticePeriod.Size = new System.Drawing.Size(128, 21);
			this.noticePeriod.TabIndex = 12;
			// 
			// ultraGroupBox2
			// 
			appearance9.FontData.BoldAsString = "True";
			this.ultraGroupBox2.Appearance = appearance9;
			this.ultraGroupBox2.BackColor = System.Drawing.Color.Transparent;
			appearance10.BorderColor = System.Drawing.Color.SteelBlue;
			this.ultraGroupBox2.ContentAreaAppearance = appearance10;
			this.ultraGroupBox2.Controls.Add(this.contactTypeLabel);
			this.ultraGroupBox2.Controls.Add(this.contactType);
			this.ultraGroupBox2.Controls.Add(this.postcodeLabel);
			this.ultraGroupBox2.Controls.Add(this.postcode);
			this.ultraGroupBox2.Controls.Add(this.address1);
			this.ultraGroupBox2.Controls.Add(this.address2);
			this.ultraGroupBox2.Controls.Add(this.address3);
			this.ultraGroupBox2.Controls.Add(this.address4);
			this.ultraGroupBox2.Controls.Add(this.mobileLabel);
			this.ultraGroupBox2.Controls.Add(this.mobilePhone);
			this.ultraGroupBox2.Controls.Add(this.telephoneLabel);
			this.ultraGroupBox2.Controls.Add(this.telephone);
			this.ultraGroupBox2.Controls.Add(this.email);
			this.ultraGroupBox2.Controls.Add(this.emailLabel);
			this.ultraGroupBox2.Controls.Add(this.addressLabel);
			this.ultraGroupBox2.Location = new System.Drawing.Point(362, 8);
			this.ultraGroupBox2.Name = "ultraGroupBox2";
			this.ultraGroupBox2.Size = new System.Drawing.Size(346, 261);
			this.ultraGroupBox2.SupportThemes = false;
			this.ultraGroupBox2.TabIndex = 1;
			this.ultraGroupBox2.Text = "Contact Details:";
			// 
			// contactTypeLabel
			// 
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
			// 
			// postcodeLabel
			// 
			this.postcodeLabel.Location = new System.Drawing.Point(8, 156);
			this.postcodeLabel.Name = "postcodeLabel";
			this.postcodeLabel.Size = new System.Drawing.Size(100, 16);
			this.postcodeLabel.TabIndex = 7;
			this.postcodeLabel.Text = "Postcode:";
			// 
			// postcode
			// 
			this.postcode.Location = new System.Drawing.Point(112, 154);
			this.postcode.MaxLength = 10;
			this.postcode.Name = "postcode";
			this.postcode.Size = new System.Drawing.Size(64, 21);
			this.postcode.TabIndex = 8;
			// 
			// address1
			// 
			appearance14.BackColor = System.Drawing.Color.MistyRose;
			this.address1.Appearance = appearance14;
			this.address1.Location = new System.Drawing.Point(112, 50);
			this.address1.MaxLength = 50;
			this.address1.Name = "address1";
			this.address1.Size = new System.Drawing.Size(224, 21);
			this.address1.TabIndex = 3;
			// 
			// address2
			// 
			appearance16.BackColor = System.Drawing.Color.MistyRose;
			this.address2.Appearance = appearance16;
			this.address2.Location = new System.Drawing.Point(112, 76);
			this.address2.MaxLength = 50;
			this.address2.Name = "address2";
			this.address2.Size = new System.Drawing.Size(224, 21);
			this.address2.TabIndex = 4;
			// 
			// address3
			// 
			this.address3.Location = new System.Drawing.Point(112, 102);
			this.address3.MaxLength = 50;
			this.address3.Name = "address3";
			this.address3.Size = new System.Drawing.Size(224, 21);
			this.address3.TabIndex = 5;
			// 
			// address4
			// 
			this.address4.Location = new System.Drawing.Point(112, 128);
			this.address4.MaxLength = 50;
			this.address4.Name = "address4";
			this.address4.Size = new System.Drawing.Size(224, 21);
			this.address4.TabIndex = 6;
			// 
			// mobileLabel
			// 
			this.mobileLabel.Location = new System.Drawing.Point(8, 208);
			this.mobileLabel.Name = "mobileLabel";
			this.mobileLabel.Size = new System.Drawing.Size(100, 16);
			this.mobileLabel.TabIndex = 11;
			this.mobileLabel.Text = "Mobile Phone:";
			// 
			// mobilePhone
			// 
			this.mobilePhone.Location = new System.Drawing.Point(112, 206);
			this.mobilePhone.MaxLength = 20;
			this.mobilePhone.Name = "mobilePhone";
			this.mobilePhone.Size = new System.Drawing.Size(128, 21);
			this.mobilePhone.TabIndex = 12;
			// 
			// telephoneLabel
			// 
			this.telephoneLabel.Location = new System.Drawing.Point(8, 182);
			this.telephoneLabel.Name = "telephoneLabel";
			this.telephoneLabel.Size = new System.Drawing.Size(100, 16);
			this.telephoneLabel.TabIndex = 9;
			this.telephoneLabel.Text = "Telephone:";
			// 
			// telephone
			// 
			this.telephone.Location = new System.Drawing.Point(112, 180);
			this.telephone.MaxLength = 20;
			this.telephone.Name = "telephone";
			this.telephone.Size = new System.Drawing.Size(128, 21);
			this.telephone.TabIndex = 10;
			// 
			// email
			// 
			this.email.Location = new System.Drawing.Point(112, 232);
			this.email.MaxLength = 50;
			this.email.Name = "email";
			this.email.Size = new System.Drawing.Size(224, 21);
			this.email.TabIndex = 14;
			// 
			// emailLabel
			// 
			this.emailLabel.Location = new System.Drawing.Point(8, 234);
			this.emailLabel.Name = "emailLabel";
			this.emailLabel.Size = new System.Drawing.Size(100, 16);
			this.emailLabel.TabIndex = 13;
			this.emailLabel.Text = "Email:";
			// 
			// addressLabel
			// 
			this.addressLabel.Location = new System.Drawing.Point(8, 52);
			this.addressLabel.Name = "addressLabel";
			this.addressLabel.Size = new System.Drawing.Size(100, 16);
			this.addressLabel.TabIndex = 2;
			this.addressLabel.Text = "Address:";
			// 
			// securityGroupBox
			// 
			appearance18.FontData.BoldAsString = "True";
			this.securityGroupBox.Appearance = appearance18;
			this.securityGroupBox.BackColor = System.Drawing.Color.Transparent;
			appearance19.BorderColor = System.Drawing.Color.SteelBlue;
			this.securityGroupBox.ContentAreaAppearance = appearance19;
			this.securityGroupBox.Controls.Add(this.securityLevelControl);
			this.securityGroupBox.Controls.Add(this.securityLevelLabel);
			this.securityGroupBox.Location = new System.Drawing.Point(362, 277);
			this.securityGroupBox.Name = "securityGroupBox";
			this.securityGroupBox.Size = new System.Drawing.Size(346, 53);
			this.securityGroupBox.SupportThemes = false;
			this.securityGroupBox.TabIndex = 2;
			this.securityGroupBox.Text = "Security Details:";
			// 
			// securityLevelControl
			// 
			this.securityLevelControl.Location = new System.Drawing.Point(112, 24);
			this.securityLevelControl.MaskInput = "{LOC}-nnnnnnnnnn";
			this.securityLevelControl.MaxValue = 1000;
			this.securityLevelControl.MinValue = 0;
			this.securityLevelControl.Name = "securityLevelControl";
			this.securityLevelControl.PromptChar = ' ';
			this.securityLevelControl.Size = new System.Drawing.Size(100, 21);
			this.securityLevelControl.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.securityLevelControl.TabIndex = 1;
			// 
			// securityLevelLabel
			// 
			this.securityLevelLabel.Location = new System.Drawing.Point(8, 26);
			this.securityLevelLabel.Name = "securityLevelLabel";
			this.securityLevelLabel.Size = new System.Drawing.Size(100, 16);
			this.securityLevelLabel.TabIndex = 0;
			this.securityLevelLabel.Text = "Security Level:";
			// 
			// documentGroupBox
			// 
			appearance17.FontData.BoldAsString = "True";
			this.documentGroupBox.Appearance = appearance17;
			this.documentGroupBox.BackColor = System.Drawing.Color.Transparent;
			appearance27.BorderColor = System.Drawing.Color.SteelBlue;
			this.documentGroupBox.ContentAreaAppearance = appearance27;
			this.documentGroupBox.Controls.Add(this.contractButton);
			this.documentGroupBox.Controls.Add(this.contractTemplate);
			this.documentGroupBox.Controls.Add(this.contractLabel);
			this.documentGroupBox.Location = new System.Drawing.Point(8, 338);
			this.documentGroupBox.Name = "documentGroupBox";
			this.documentGroupBox.Size = new System.Drawing.Size(700, 53);
			this.documentGroupBox.SupportThemes = false;
			this.documentGroupBox.TabIndex = 3;
			this.documentGroupBox.Text = "Contract Details:";
			// 
			// contractButton
			// 
			appearance12.Image = resources.GetObject("appearance12.Image");
			this.contractButton.Appearance = appearance12;
			this.contractButton.Location = new System.Drawing.Point(506, 22);
			this.contractButton.Name = "contractButton";
			this.contractButton.Size = new System.Drawing.Size(24, 24);
			this.contractButton.TabIndex = 2;
			this.contractButton.Click += new System.EventHandler(this.contractButton_Click);
			// 
			// contractTemplate
			// 
			this.contractTemplate.Location = new System.Drawing.Point(132, 24);
			this.contractTemplate.Name = "contractTemplate";
			this.contractTemplate.ReadOnly = true;
			this.contractTemplate.Size = new System.Drawing.Size(372, 21);
			this.contractTemplate.TabIndex = 1;
			// 
			// contractLabel
			// 
			this.contractLabel.Location = new System.Drawing.Point(8, 26);
			this.contractLabel.Name = "contractLabel";
			this.contractLabel.Size = new System.Drawing.Size(118, 16);
			this.contractLabel.TabIndex = 0;
			this.contractLabel.Text = "Create Contract From:";
			// 
			// AddEmployeeForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(247)), ((System.Byte)(253)));
			this.ClientSize = new System.Drawing.Size(716, 429);
			this.Controls.Add(this.documentGroupBox);
			this.Controls.Add(this.ultraGroupBox2);
			this.Controls.Add(this.securityGroupBox);
			this.Name = "AddEmployeeForm";
			this.Load += new System.EventHandler(this.AddEmployeeForm_Load);
			this.Controls.SetChildIndex(this.securityGroupBox, 0);
			this.Controls.SetChildIndex(this.ultraGroupBox2, 0);
			this.Controls.SetChildIndex(this.documentGroupBox, 0);
			this.Controls.SetChildIndex(this.enterAdditionalDetails, 0);
			this.Controls.SetChildIndex(this.addButton, 0);
			this.Controls.SetChildIndex(this.closeButton, 0);
			this.Controls.SetChildIndex(this.ultraGroupBox1, 0);
			this.Controls.SetChildIndex(this.requiredLabel, 0);
			this.Controls.SetChildIndex(this.required2Label, 0);
			((System.ComponentModel.ISupportInitialize)(this.employeeID)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			this.ultraGroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.forename)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.surname)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.startDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gender)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.location)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.department)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.basicPay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.position)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.title)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.noticePeriod)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
			this.ultraGroupBox2.ResumeLayout(false);
			this.ultraGroupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.contactType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.postcode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.address1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.address2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.address3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.address4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mobilePhone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.telephone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.email)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.securityGroupBox)).EndInit();
			this.securityGroupBox.ResumeLayout(false);
			this.securityGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.securityLevelControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.documentGroupBox)).EndInit();
			this.documentGroupBox.ResumeLayout(false);
			this.documentGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.contractTemplate)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The "mrs" test must come before the "mr" test, because "mrs" also starts with "mr". For
		/// example, "Mrs" lowercases to "mrs" and sets gender to false, "Mr." sets it to true, and
		/// a title such as "Dr" leaves gender unchanged.
		/// </summary>
		private void title_ValueChanged(object sender, EventArgs e)
		{
			string choice = title.Text.ToLower();

			if (choice.StartsWith("mrs") || choice.StartsWith("miss") || choice.StartsWith("ms"))
			{
				this.gender.Value = false;
			}
			else if (choice.StartsWith("mr"))
			{
				this.gender.Value = true;
			}
		}

		private void AddEmployeeForm_Load(object sender, System.EventArgs e)
		{
			// Without an adoManager the drop-downs stay empty and no default ID or contract is
			// loaded, but the security level below is still applied.
			if (adoManager != null) 
			{
				this.Cursor = Cursors.WaitCursor;

				OptionManagerData opManager = new OptionManagerData();
				opManager.setOptionManagerAdo(adoManager.getOptionManagerAdo());
					
				// title
				title.setOptionManager(opManager);
				title.getOptions(false, true);

				// notice period
				noticePeriod.setOptionManager(opManager);
				noticePeriod.getOptions(false, false);
				// Preselects the first entry. validateControls later rejects the save while
				// getSelectedItem() returns 0, so this selection only passes if it maps to a
				// non-zero ID.
				noticePeriod.SelectedIndex = 0;

				// position
				position.setOptionManager(opManager);
				position.getOptions(false, true);
				position.SelectedIndex = 0;

				// department
				department.setOptionManager(opManager);
				department.getOptions(false, true);
				
				// location
				location.setOptionManager(opManager);
				location.getOptions(false, true);
				
				// contact type
				contactType.setOptionManager(opManager);
				contactType.getOptions(false, true);

				base.getDefaultID();
				// Runs after the option lists are filled. It always overwrites
				// contractTemplate.Text, with an empty string if no template is found.
				getDefaultContract();
				
				this.Cursor = Cursors.Default;
			}

			// Copies the inherited securityLevel into the editor. The designer limits that editor
			// to 0–1000.
			securityLevelControl.Value = securityLevel;
		}

		/// <summary>
		/// The cursor is reset both inside the success branch and again at the end, so a failed
		/// save also restores it.
		/// </summary>
		private void addButton_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;

			if (saveEmployee()) 
			{
				EmployeeManagerData employeeManager = new EmployeeManagerData();
				employeeManager.setEmployeeManagerAdo(adoManager.getEmployeeManagerAdo());
	
				// saveEmployee builds its EmployeeData locally, so the record is fetched again by
				// the ID typed in. It is null if that lookup fails.
				EmployeeData employee = employeeManager.getEmployee(employeeID.Text);
			
				// start new starter procedure
				Calrinix.Workflow.Workflow workflow = new Calrinix.Workflow.Workflow();
				workflow.setManagers(adoManager);

				// An empty task ID, used when the employee was not found, skips the task-field
				// write below. The employee's ID is passed as both of the procedure's identifying
				// arguments.
				string taskID = employee != null ? workflow.startProcedure("New Starter", employee.getID(), employee.getID()) : string.Empty;
				if (taskID.Length > 0) 
				{
					// Writes the contract template path into the task's "DocumentName" field.
					// getDefaultContract reads a field of the same name from a task also keyed by
					// 30.
					workflow.setTaskField(taskID, 30, 10, "DocumentName", contractTemplate.Text);
				}
				
				this.Cursor = Cursors.Default;

				if (enterAdditionalDetails.Checked) 
				{
					if (employee != null) 
					{
						SearchSelectEventArgs e1 = new SearchSelectEventArgs(employee, "employeeMainDetailsItem");
						// Passes the reloaded employee and the view key "employeeMainDetailsItem"
						// to the subscriber before this form closes with OK.
						SearchSelectEmployee(this, e1);

						this.DialogResult = DialogResult.OK;
						this.Close();
					} 
					else 
					{
						// The form stays open here, although the employee was already saved.
						MessageBox.Show("Failed to locate the employee in the database.", Application.ProductName);
					}
				} 
				else 
				{
					MessageBox.Show("Employee created successfully.", Application.ProductName);

					this.DialogResult = DialogResult.OK;
					this.Close();
				}
			}

			this.Cursor = Cursors.Default;
		}


		// check that the required controls are filled in
		private Boolean validateControls() 
		{
			// The checks run in a fixed order, and the first failure shows a warning, focuses that
			// control and returns false, so only one problem is reported per click. The required
			// fields are employee ID, surname, forename, notice period and the first two address
			// lines. The designer tints noticePeriod, address1 and address2 MistyRose to mark
			// them.
			if (employeeID.TextLength == 0) 
			{
				MessageBox.Show("The employee ID cannot be blank.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				employeeID.Focus();
				return false;
			}
			
			if (surname.TextLength == 0) 
			{
				MessageBox.Show("The surname cannot be blank.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				surname.Focus();
				return false;
			}
			
			if (forename.TextLength == 0) 
			{
				MessageBox.Show("The forename cannot be blank.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				forename.Focus();
				return false;
			}
			
			if (noticePeriod.getSelectedItem() == 0) 
			{
				MessageBox.Show("The notice period must be selected.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				noticePeriod.Focus();
				return false;
			}
			
			if (address1.TextLength == 0) 
			{
				MessageBox.Show("The first line of the address cannot be blank.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				address1.Focus();
				return false;
			}
			
			if (address2.TextLength == 0) 
			{
				MessageBox.Show("The second line of the address cannot be blank.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				address2.Focus();
				return false;
			}

			return true;
		}

		/// <summary>
		/// The result reflects only the main employee save. If a later step throws, the message is
		/// shown but true is still returned, because saveOK was already set. Each dependent save's
		/// own return value is not checked.
		/// </summary>
		public Boolean saveEmployee() 
		{
			if (validateControls() == false) 
			{
				return false;
			}

			// main details
			EmployeeData employee = new EmployeeData();
			employee.setEmployeeID(employeeID.Text);
			employee.setSurname(surname.Text);
			employee.setForename(forename.Text);
			employee.setTitleID(title.getSelectedItem());
			// These unboxing casts run outside the try block. gender.Value must hold a Boolean and
			// startDate.Value a DateTime, or the exception leaves this method unhandled here.
			employee.setGender((Boolean)gender.Value);
			employee.setStartDate((DateTime)startDate.Value);
			employee.setNoticePeriodID(noticePeriod.getSelectedItem());
			employee.setSecurityLevel((int)securityLevelControl.Value);
			employee.setRequestGroupID(1);

			EmployeeManagerData employeeManager = new EmployeeManagerData();
			employeeManager.setEmployeeManagerAdo(adoManager.getEmployeeManagerAdo());

			EmployeeJobManagerData employeeJobManager = new EmployeeJobManagerData();
			employeeJobManager.setEmployeeJobManagerAdo(adoManager.getEmployeeJobManagerAdo());

			EmployeeEntitlementManagerData employeeHolidayEntitlementManager = new EmployeeEntitlementManagerData();
			employeeHolidayEntitlementManager.setEmployeeEntitlementManagerAdo(adoManager.getEmployeeEntitlementManagerAdo());

			EmployeeHolidayYearManagerData employeeHolidayYearManager = new EmployeeHolidayYearManagerData();
			employeeHolidayYearManager.setEmployeeHolidayYearManagerAdo(adoManager.getEmployeeHolidayYearManagerAdo());

			EmployeeContactDetailsManagerData employeeContactDetailsManager = new EmployeeContactDetailsManagerData();
			employeeContactDetailsManager.setEmployeeContactDetailsManagerAdo(adoManager.getEmployeeContactDetailsManagerAdo());
					
			SageEmployeeMappingManagerData sageEmployeeMappingManger = new SageEmployeeMappingManagerData();
			sageEmployeeMappingManger.setMappingManagerAdo(adoManager.getSageEmployeeMappingManagerAdo());

			Boolean saveOK = false;
			try 
			{
				// The employee is passed by ref, and its getID() is read afterwards as the key for
				// every dependent record.
				saveOK = employeeManager.save(ref employee);
				if (saveOK == true) 
				{
					long employeeNumber = employee.getID();

					// The start date is read back from the saved employee so that the job, holiday
					// year and entitlement all use the same date.
					DateTime startDate = employee.getStartDate();

					// address details
					EmployeeContactDetailsData addressData = new EmployeeContactDetailsData();
					addressData.setCalrinixID(employeeNumber);
					addressData.setContactTypeID(contactType.getSelectedItem());
					addressData.setAddress1(address1.Text);
					addressData.setAddress2(address2.Text);
					addressData.setAddress3(address3.Text);
					addressData.setAddress4(address4.Text);
					addressData.setPostcode(postcode.Text);
					addressData.setTelephone(telephone.Text);
					addressData.setMobilePhone(mobilePhone.Text);
					addressData.setEmail(email.Text);

					employeeContactDetailsManager.save(ref addressData);

					// job details
					EmployeeJobData employeeJobData = new EmployeeJobData();
					employeeJobData.setCalrinixID(employeeNumber);
					employeeJobData.setStartDate(startDate);
					employeeJobData.setJobID(position.getSelectedItem());
					employeeJobData.setBasicPay(basicPay.Value);
					employeeJobData.setDepartmentID(department.getSelectedItem());
					employeeJobData.setLocationID(location.getSelectedItem());

					employeeJobManager.save(ref employeeJobData);

					// holiday year
					employeeHolidayYearManager.createHolidayYear(employeeNumber, startDate);
							
					// holiday entitlement
					employeeHolidayEntitlementManager.createHolidayEntitlement(employeeNumber, startDate);

					// map to sage
					SageEmployeeMappingData sageMappingData = new SageEmployeeMappingData();
					sageMappingData.setCalrinixId(employeeNumber);
					sageMappingData.setTransferOption(new Calrinix.SageLink.Payroll.NotMappedCreateInSage());
					sageEmployeeMappingManger.save(ref sageMappingData);
				}
			} 
			catch (System.ArgumentException error) 
			{
				MessageBox.Show(error.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				
				// Passes the failing parameter name to the base class's validateControls overload,
				// not to this class's parameterless private one.
				base.validateControls(error.ParamName);
			} 
			catch (Exception error) 
			{
				MessageBox.Show(error.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

			return saveOK;
		}

		
		/// <summary>
		/// Fills contractTemplate from the first record returned by the workflow's getValidTask(2,
		/// 30). The text is left empty when there is no adoManager, when the recordset is null or
		/// at EOF, or when the call throws (its message is shown).
		/// </summary>
		private void getDefaultContract() 
		{
			string contractFile = string.Empty;
		
			if (adoManager != null) 
			{
				Calrinix.Workflow.Workflow workflow = new Calrinix.Workflow.Workflow();
				workflow.setManagers(adoManager);
				
				try 
				{
					Recordset records = workflow.getValidTask(2, 30);

					if (records != null && !records.EOF) 
					{
						// A database null in "DocumentName" becomes an empty string through
						// DBNull's ToString.
						contractFile = records.Fields["DocumentName"].Value.ToString();
					}
				} 
				catch (Exception e)
				{
					MessageBox.Show(e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}

			contractTemplate.Text = contractFile;
		}

		/// <summary>
		/// Lets the user pick a template through AddEmployeeDocumentForm, using the document
		/// settings for ID 0 as the documents location. On OK the path is stationery name,
		/// backslash, file name; for example "Letters" and "Contract.doc" give
		/// "Letters\Contract.doc". Cancelling leaves the current text unchanged.
		/// </summary>
		private void setContractDocument() 
		{
			// open dialog
			if (adoManager != null) 
			{
				DocumentSettingsManagerData documentSettingsManager = new DocumentSettingsManagerData();
				documentSettingsManager.setDocumentSettingsManagerAdo(adoManager.getDocumentSettingsManagerAdo());

				DocumentSettingsData documentSettings = documentSettingsManager.getDocumentSettings(0);

				OptionManagerData opManager = new OptionManagerData();
				opManager.setOptionManagerAdo(adoManager.getOptionManagerAdo());
				
				AddEmployeeDocumentForm form = new AddEmployeeDocumentForm();
				form.setOptionManager(opManager);
				form.setDocumentsLocation(documentSettings);
				form.setStationeryOnly(false);

				if (form.ShowDialog() == DialogResult.OK) 
				{
					contractTemplate.Text = form.getStationeryName() + "\\" + form.getFilename();
				}
			}
		}


		/// <summary>
		/// contractTemplate is read-only, so this button is the only way the user can change the
		/// template that addButton_Click stores on the workflow task.
		/// </summary>
		private void contractButton_Click(object sender, System.EventArgs e)
		{
			setContractDocument();
		}
	}
}
