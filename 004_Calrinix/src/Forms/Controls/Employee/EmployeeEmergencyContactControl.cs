/*
 * Shows and edits up to two emergency contacts and one medical contact for the employee whose ID
 * is passed to showEmployee. Records come from two manager objects and are copied into editor
 * controls, and each record's ID is kept in the Tag of its name box, with 0 meaning no stored
 * record. ValueChanged handlers set one dirty flag per section. saveEmployee reads those flags,
 * looks each record up by its Tag ID, then updates it or inserts a new one and writes the new ID
 * back. setManagers supplies the data-access objects that the managers and relation lists use for
 * these calls.
 */
namespace Calrinix.Forms.Controls.Employee
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Windows.Forms;

	using Infragistics.Win;
	using Infragistics.Win.Misc;
	using Infragistics.Win.UltraWinEditors;

	using Calrinix.Ado;
	using Calrinix.Data;
	using Calrinix.Data.Enums;
	using Calrinix.Utils;
	using Calrinix.Utils.WinForms.Controls;

	/// <summary>
	/// selectScreenControl, ado, appData and the alteration-detection switch are not declared here,
	/// so they come from EmployeeBaseControl.
	/// </summary>
	public class EmployeeEmergencyContactControl : EmployeeBaseControl
	{
		private CalrinixGroupBox contactGroupBox1;
		private UltraLabel name1Label;
		private UltraTextEditor name1;
		private UltraLabel relation1Label;
		private Calrinix.Forms.Controls.DropDownLists.DataRelationComboBox relation1;
		private UltraTextEditor address1Line1;
		private UltraLabel address1Label;
		private UltraTextEditor address1Line2;
		private UltraTextEditor address1Line3;
		private UltraTextEditor address1Line4;
		private UltraTextEditor postcode1;
		private UltraLabel postcode1Label;
		private UltraTextEditor telephone1;
		private UltraLabel telephone1Label;
		private UltraTextEditor mobile1;
		private UltraLabel mobile1Label;
		private UltraTextEditor workPhone1;
		private UltraLabel workPhone1Label;
		private UltraCheckEditor mainContact1;
		private CalrinixGroupBox contactGroupBox2;
		private UltraLabel workPhone2Label;
		private UltraTextEditor mobile2;
		private UltraLabel mobile2Label;
		private UltraTextEditor telephone2;
		private UltraLabel telephone2Label;
		private UltraTextEditor postcode2;
		private UltraLabel postcode2Label;
		private UltraTextEditor address2Line4;
		private UltraTextEditor address2Line3;
		private UltraTextEditor address2Line2;
		private UltraTextEditor address2Line1;
		private UltraLabel address2Label;
		private Calrinix.Forms.Controls.DropDownLists.DataRelationComboBox relation2;
		private UltraLabel relation2Label;
		private UltraTextEditor name2;
		private UltraLabel name2Label;
		private UltraCheckEditor mainContact2;
		private UltraTextEditor workPhone2;
		private CalrinixGroupBox contactGroupBox3;
		private UltraTextEditor medicalTelephone;
		private UltraLabel medicalTelephoneLabel;
		private UltraTextEditor medicalPostcode;
		private UltraLabel medicalPostcodeLabel;
		private UltraTextEditor medicalAddress4;
		private UltraTextEditor medicalAddress3;
		private UltraTextEditor medicalAddress2;
		private UltraTextEditor medicalAddress1;
		private UltraLabel medicalAddressLabel;
		private UltraTextEditor medicalName;
		private UltraLabel medicalNameLabel;
		private UltraLabel backLabel;
		private UltraPictureBox backPicture;

		/// <summary>
		/// Both managers exist from construction, but they only receive their data-access objects
		/// in setManagers.
		/// </summary>
		private EmployeeMedicalContactsManagerData medicalManager = new EmployeeMedicalContactsManagerData();
		private EmployeeEmergencyContactManagerData contactManager = new EmployeeEmergencyContactManagerData();
		/// <summary>
		/// Dirty flags, one per section. They are set only while alteration detection is on, and
		/// cleared by a successful save or by setChangedFlags.
		/// </summary>
		private bool medicalDetailsChanged;
		private bool contactDetailsChanged;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public EmployeeEmergencyContactControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Removes the EmergencyContacts entry from the inherited screen selector shown on this
			// screen.
			selectScreenControl.hideOption(EmployeeMenuOption.EmergencyContacts);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is released only on an explicit dispose; the base call runs
			// in both cases.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EmployeeEmergencyContactControl));
            this.backLabel = new Infragistics.Win.Misc.UltraLabel();
            this.backPicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.contactGroupBox1 = new CalrinixGroupBox();
            this.mainContact1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.workPhone1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.workPhone1Label = new Infragistics.Win.Misc.UltraLabel();
            this.mobile1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.mobile1Label = new Infragistics.Win.Misc.UltraLabel();
            this.telephone1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.telephone1Label = new Infragistics.Win.Misc.UltraLabel();
            this.postcode1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.postcode1Label = new Infragistics.Win.Misc.UltraLabel();
            this.address1Line4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.address1Line3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.address1Line2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.address1Line1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.address1Label = new Infragistics.Win.Misc.UltraLabel();
            this.relation1 = new Calrinix.Forms.Controls.DropDownLists.DataRelationComboBox();
            this.relation1Label = new Infragistics.Win.Misc.UltraLabel();
            this.name1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.name1Label = new Infragistics.Win.Misc.UltraLabel();
            this.contactGroupBox2 = new CalrinixGroupBox();
            this.mainContact2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.workPhone2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.workPhone2Label = new Infragistics.Win.Misc.UltraLabel();
            this.mobile2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.mobile2Label = new Infragistics.Win.Misc.UltraLabel();
            this.telephone2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.telephone2Label = new Infragistics.Win.Misc.UltraLabel();
            this.postcode2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.postcode2Label = new Infragistics.Win.Misc.UltraLabel();
            this.address2Line4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.address2Line3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.address2Line2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.address2Line1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.address2Label = new Infragistics.Win.Misc.UltraLabel();
            this.relation2 = new Calrinix.Forms.Controls.DropDownLists.DataRelationComboBox();
            this.relation2Label = new Infragistics.Win.Misc.UltraLabel();
            this.name2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.name2Label = new Infragistics.Win.Misc.UltraLabel();
            this.contactGroupBox3 = new CalrinixGroupBox();
            this.medicalTelephone = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.medicalTelephoneLabel = new Infragistics.Win.Misc.UltraLabel();
            this.medicalPostcode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.medicalPostcodeLabel = new Infragistics.Win.Misc.UltraLabel();
            this.medicalAddress4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.medicalAddress3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.medicalAddress2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.medicalAddress1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.medicalAddressLabel = new Infragistics.Win.Misc.UltraLabel();
            this.medicalName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.medicalNameLabel = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.contactGroupBox1)).BeginInit();
            this.contactGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.workPhone1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mobile1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.telephone1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.postcode1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.address1Line4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.address1Line3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.address1Line2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.address1Line1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.relation1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.name1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactGroupBox2)).BeginInit();
            this.contactGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.workPhone2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mobile2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.telephone2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.postcode2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.address2Line4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.address2Line3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.address2Line2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.address2Line1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.relation2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.name2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactGroupBox3)).BeginInit();
            this.contactGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.medicalTelephone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.medicalPostcode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.medicalAddress4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.medicalAddress3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.medicalAddress2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.medicalAddress1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.medicalName)).BeginInit();
            this.SuspendLayout();
            // 
            // contactGroupBox1
            // 
            this.contactGroupBox1.Controls.Add(this.mainContact1);
            this.contactGroupBox1.Controls.Add(this.workPhone1);
            this.contactGroupBox1.Controls.Add(this.workPhone1Label);
            this.contactGroupBox1.Controls.Add(this.mobile1);
            this.contactGroupBox1.Controls.Add(this.mobile1Label);
            this.contactGroupBox1.Controls.Add(this.telephone1);
            this.contactGroupBox1.Controls.Add(this.telephone1Label);
            this.contactGroupBox1.Controls.Add(this.postcode1);
            this.contactGroupBox1.Controls.Add(this.postcode1Label);
            this.contactGroupBox1.Controls.Add(this.address1Line4);
            this.contactGroupBox1.Controls.Add(this.address1Line3);
            this.contactGroupBox1.Controls.Add(this.address1Line2);
            this.contactGroupBox1.Controls.Add(this.address1Line1);
            this.contactGroupBox1.Controls.Add(this.address1Label);
            this.contactGroupBox1.Controls.Add(this.relation1);
            this.contactGroupBox1.Controls.Add(this.relation1Label);
            this.contactGroupBox1.Controls.Add(this.name1);
            this.contactGroupBox1.Controls.Add(this.name1Label);
            this.contactGroupBox1.Location = new System.Drawing.Point(8, 8);
            this.contactGroupBox1.Name = "contactGroupBox1";
            this.contactGroupBox1.Size = new System.Drawing.Size(393, 312);
            this.contactGroupBox1.SupportThemes = false;
            this.contactGroupBox1.TabIndex = 0;
            this.contactGroupBox1.Text = "Emergency Contact:";
            // 
            // mainContact1
            // 
            this.mainContact1.Location = new System.Drawing.Point(112, 284);
            this.mainContact1.Name = "mainContact1";
            this.mainContact1.TabIndex = 17;
            this.mainContact1.Text = "Main Contact";
            this.mainContact1.CheckedChanged += new System.EventHandler(this.mainContact1_CheckedChanged);
            // 
            // workPhone1
            // 
            this.workPhone1.Location = new System.Drawing.Point(112, 258);
            this.workPhone1.MaxLength = 50;
            this.workPhone1.Name = "workPhone1";
            this.workPhone1.Size = new System.Drawing.Size(128, 21);
            this.workPhone1.TabIndex = 16;
            this.workPhone1.ValueChanged += new System.EventHandler(this.contactDetails_ValueChanged);
            // 
            // workPhone1Label
            // 
            this.workPhone1Label.Location = new System.Drawing.Point(8, 260);
            this.workPhone1Label.Name = "workPhone1Label";
            this.workPhone1Label.Size = new System.Drawing.Size(100, 16);
            this.workPhone1Label.TabIndex = 15;
            this.workPhone1Label.Text = "Work Phone:";
            // 
            // mobile1
            // 
            this.mobile1.Location = new System.Drawing.Point(112, 232);
            this.mobile1.MaxLength = 50;
            this.mobile1.Name = "mobile1";
            this.mobile1.Size = new System.Drawing.Size(128, 21);
            this.mobile1.TabIndex = 14;
            this.mobile1.ValueChanged += new System.EventHandler(this.contactDetails_ValueChanged);
            // 
            // mobile1Label
            // 
            this.mobile1Label.Location = new System.Drawing.Point(8, 234);
            this.mobile1Label.Name = "mobile1Label";
            this.mobile1Label.Size = new System.Drawing.Size(100, 16);
            this.mobile1Label.TabIndex = 13;
            this.mobile1Label.Text = "Mobile Phone:";
            // 
            // telephone1
            // 
            this.telephone1.Location = new System.Drawing.Point(112, 206);
            this.telephone1.MaxLength = 50;
            this.telephone1.Name = "telephone";
            this.telephone1.Size = new System.Drawing.Size(128, 21);
            this.telephone1.TabIndex = 12;
            this.telephone1.ValueChanged += new System.EventHandler(this.contactDetails_ValueChanged);
            // 
            // telephone1Label
            // 
            this.telephone1Label.Location = new System.Drawing.Point(8, 208);
            this.telephone1Label.Name = "telephone1Label";
            this.telephone1Label.Size = new System.Drawing.Size(100, 16);
            this.telephone1Label.TabIndex = 11;
            this.telephone1Label.Text = "Telephone:";
            // 
            // postcode1
            // 
            this.postcode1.Location = new System.Drawing.Point(112, 180);
            this.postcode1.MaxLength = 10;
            this.postcode1.Name = "postcode1";
            this.postcode1.Size = new System.Drawing.Size(64, 21);
            this.postcode1.TabIndex = 10;
            this.postcode1.ValueChanged += new System.EventHandler(this.contactDetails_ValueChanged);
            // 
            // postcode1Label
            // 
            this.postcode1Label.Location = new System.Drawing.Point(8, 182);
            this.postcode1Label.Name = "postcode1Label";
            this.postcode1Label.Size = new System.Drawing.Size(100, 16);
            this.postcode1Label.TabIndex = 9;
            this.postcode1Label.Text = "Postcode:";
            // 
            // address1Line4
            // 
            this.address1Line4.Location = new System.Drawing.Point(112, 154);
            this.address1Line4.MaxLength = 50;
            this.address1Line4.Name = "address1Line4";
            this.address1Line4.Size = new System.Drawing.Size(224, 21);
            this.address1Line4.TabIndex = 8;
            this.address1Line4.ValueChanged += new System.EventHandler(this.contactDetails_ValueChanged);
            // 
            // address1Line3
            // 
            this.address1Line3.Location = new System.Drawing.Point(112, 128);
            this.address1Line3.MaxLength = 50;
            this.address1Line3.Name = "address1Line3";
            this.address1Line3.Size = new System.Drawing.Size(224, 21);
            this.address1Line3.TabIndex = 7;
            this.address1Line3.ValueChanged += new System.EventHandler(this.contactDetails_ValueChanged);
            // 
            // address1Line2
            // 
            this.address1Line2.Location = new System.Drawing.Point(112, 102);
            this.address1Line2.MaxLength = 50;
            this.address1Line2.Name = "address1Line2";
            this.address1Line2.Size = new System.Drawing.Size(224, 21);
            this.address1Line2.TabIndex = 6;
            this.address1Line2.ValueChanged += new System.EventHandler(this.contactDetails_ValueChanged);
            // 
            // address1Line1
            // 
            this.address1Line1.Location = new System.Drawing.Point(112, 76);
            this.address1Line1.MaxLength = 50;
            this.address1Line1.Name = "address1Line1";
            this.address1Line1.Size = new System.Drawing.Size(224, 21);
            this.address1Line1.TabIndex = 5;
            this.address1Line1.ValueChanged += new System.EventHandler(this.contactDetails_ValueChanged);
            // 
            // address1Label
            // 
            this.address1Label.Location = new System.Drawing.Point(8, 78);
            this.address1Label.Name = "address1Label";
            this.address1Label.Size = new System.Drawing.Size(100, 16);
            this.address1Label.TabIndex = 4;
            this.address1Label.Text = "Address:";
            // 
            // relation1
            // 
            this.relation1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.relation1.Location = new System.Drawing.Point(112, 50);
            this.relation1.Name = "relation1";
            this.relation1.TabIndex = 3;
            this.relation1.ValueChanged += new System.EventHandler(this.contactDetails_ValueChanged);
            // 
            // relation1Label
            // 
            this.relation1Label.Location = new System.Drawing.Point(8, 52);
            this.relation1Label.Name = "relation1Label";
            this.relation1Label.Size = new System.Drawing.Size(100, 16);
            this.relation1Label.TabIndex = 2;
            this.relation1Label.Text = "Relation:";
            // 
            // name1
            // 
            this.name1.Location = new System.Drawing.Point(112, 24);
            this.name1.MaxLength = 50;
            this.name1.Name = "name1";
            this.name1.Size = new System.Drawing.Size(224, 21);
            this.name1.TabIndex = 1;
            this.name1.ValueChanged += new System.EventHandler(this.contactDetails_ValueChanged);
            // 
            // name1Label
            // 
            this.name1Label.Location = new System.Drawing.Point(8, 26);
            this.name1Label.Name = "name1Label";
            this.name1Label.Size = new System.Drawing.Size(100, 16);
            this.name1Label.TabIndex = 0;
            this.name1Label.Text = "Name:";
            // 
            // contactGroupBox2
            // 
            this.contactGroupBox2.Controls.Add(this.mainContact2);
            this.contactGroupBox2.Controls.Add(this.workPhone2);
            this.contactGroupBox2.Controls.Add(this.workPhone2Label);
            this.contactGroupBox2.Controls.Add(this.mobile2);
            this.contactGroupBox2.Controls.Add(this.mobile2Label);
            this.contactGroupBox2.Controls.Add(this.telephone2);
            this.contactGroupBox2.Controls.Add(this.telephone2Label);
            this.contactGroupBox2.Controls.Add(this.postcode2);
            this.contactGroupBox2.Controls.Add(this.postcode2Label);
            this.contactGroupBox2.Controls.Add(this.address2Line4);
            this.contactGroupBox2.Controls.Add(this.address2Line3);
            this.contactGroupBox2.Controls.Add(this.address2Line2);
            this.contactGroupBox2.Controls.Add(this.address2Line1);
            this.contactGroupBox2.Controls.Add(this.address2Label);
            this.contactGroupBox2.Controls.Add(this.relation2);
            this.contactGroupBox2.Controls.Add(this.relation2Label);
            this.contactGroupBox2.Controls.Add(this.name2);
            this.contactGroupBox2.Controls.Add(this.name2Label);
            this.contactGroupBox2.Location = new System.Drawing.Point(409, 8);
            this.contactGroupBox2.Name = "contactGroupBox2";
            this.contactGroupBox2.Size = new System.Drawing.Size(393, 312);
            this.contactGroupBox2.SupportThemes = false;
            this.contactGroupBox2.TabIndex = 1;
            this.contactGroupBox2.Text = "Emergency Contact:";
            // 
            // mainContact2
            // 
            this.mainContact2.Location = new System.Drawing.Point(112, 284);
            this.mainContact2.Name = "mainContact2";
            this.mainContact2.TabIndex = 17;
            this.mainContact2.Text = "Main Contact";
            this.mainContact2.CheckedChanged += new System.EventHandler(this.mainContact2_CheckedChanged);
            // 
            // workPhone2
            // 
            this.workPhone2.Location = new System.Drawing.Point(112, 258);
            this.workPhone2.MaxLength = 50;
            this.workPhone2.Name = "workPhone2";
            this.workPhone2.Size = new System.Drawing.Size(128, 21);
            this.workPhone2.TabIndex = 16;
            this.workPhone2.ValueChanged += new System.EventHandler(this.contactDetails_ValueChanged);
            // 
            // workPhone2Label
            // 
            this.workPhone2Label.Location = new System.Drawing.Point(8, 260);
            this.workPhone2Label.Name = "workPhone2Label";
            this.workPhone2Label.Size = new System.Drawing.Size(100, 16);
            this.workPhone2Label.TabIndex = 15;
            this.workPhone2Label.Text = "Work Phone:";
            // 
            // mobile2
            // 
            this.mobile2.Location = new System.Drawing.Point(112, 232);
            this.mobile2.MaxLength = 50;
            this.mobile2.Name = "mobile2";
            this.mobile2.Size = new System.Drawing.Size(128, 21);
            this.mobile2.TabIndex = 14;
            this.mobile2.ValueChanged += new System.EventHandler(this.contactDetails_ValueChanged);
            // 
            // mobile2Label
            // 
            this.mobile2Label.Location = new System.Drawing.Point(8, 234);
            this.mobile2Label.Name = "mobile2Label";
            this.mobile2Label.Size = new System.Drawing.Size(100, 16);
            this.mobile2Label.TabIndex = 13;
            this.mobile2Label.Text = "Mobile Phone:";
            // 
            // telephone2
            // 
            this.telephone2.Location = new System.Drawing.Point(112, 206);
            this.telephone2.MaxLength = 50;
            this.telephone2.Name = "telephone2";
            this.telephone2.Size = new System.Drawing.Size(128, 21);
            this.telephone2.TabIndex = 12;
            this.telephone2.ValueChanged += new System.EventHandler(this.contactDetails_ValueChanged);
            // 
            // telephone2Label
            // 
            this.telephone2Label.Location = new System.Drawing.Point(8, 208);
            this.telephone2Label.Name = "telephone2Label";
            this.telephone2Label.Size = new System.Drawing.Size(100, 16);
            this.telephone2Label.TabIndex = 11;
            this.telephone2Label.Text = "Telephone:";
            // 
            // postcode2
            // 
            this.postcode2.Location = new System.Drawing.Point(112, 180);
            this.postcode2.MaxLength = 10;
            this.postcode2.Name = "postcode2";
            this.postcode2.Size = new System.Drawing.Size(64, 21);
            this.postcode2.TabIndex = 10;
            this.postcode2.ValueChanged += new System.EventHandler(this.contactDetails_ValueChanged);
            // 
            // postcode2Label
            // 
            this.postcode2Label.Location = new System.Drawing.Point(8, 182);
            this.postcode2Label.Name = "postcode2Label";
            this.postcode2Label.Size = new System.Drawing.Size(100, 16);
            this.postcode2Label.TabIndex = 9;
            this.postcode2Label.Text = "Postcode:";
            // 
            // address2Line4
            // 
            this.address2Line4.Location = new System.Drawing.Point(112, 154);
            this.address2Line4.MaxLength = 50;
            this.address2Line4.Name = "address2Line4";
            this.address2Line4.Size = new System.Drawing.Size(224, 21);
            this.address2Line4.TabIndex = 8;
            this.address2Line4.ValueChanged += new System.EventHandler(this.contactDetails_ValueChanged);
            // 
            // address2Line3
            // 
            this.address2Line3.Location = new System.Drawing.Point(112, 128);
            this.address2Line3.MaxLength = 50;
            this.address2Line3.Name = "address2Line3";
            this.address2Line3.Size = new System.Drawing.Size(224, 21);
            this.address2Line3.TabIndex = 7;
            this.address2Line3.ValueChanged += new System.EventHandler(this.contactDetails_ValueChanged);
            // 
            // address2Line2
            // 
            this.address2Line2.Location = new System.Drawing.Point(112, 102);
            this.address2Line2.MaxLength = 50;
            this.address2Line2.Name = "address2Line2";
            this.address2Line2.Size = new System.Drawing.Size(224, 21);
            this.address2Line2.TabIndex = 6;
            this.address2Line2.ValueChanged += new System.EventHandler(this.contactDetails_ValueChanged);
            // 
            // address2Line1
            // 
            this.address2Line1.Location = new System.Drawing.Point(112, 76);
            this.address2Line1.MaxLength = 50;
            this.address2Line1.Name = "address2Line1";
            this.address2Line1.Size = new System.Drawing.Size(224, 21);
            this.address2Line1.TabIndex = 5;
            this.address2Line1.ValueChanged += new System.EventHandler(this.contactDetails_ValueChanged);
            // 
            // address2Label
            // 
            this.address2Label.Location = new System.Drawing.Point(8, 78);
            this.address2Label.Name = "address2Label";
            this.address2Label.Size = new System.Drawing.Size(100, 16);
            this.address2Label.TabIndex = 4;
            this.address2Label.Text = "Address:";
            // 
            // relation2
            // 
            this.relation2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.relation2.Location = new System.Drawing.Point(112, 50);
            this.relation2.Name = "relation2";
            this.relation2.TabIndex = 3;
            this.relation2.ValueChanged += new System.EventHandler(this.contactDetails_ValueChanged);
            // 
            // relation2Label
            // 
            this.relation2Label.Location = new System.Drawing.Point(8, 52);
            this.relation2Label.Name = "relation2Label";
            this.relation2Label.Size = new System.Drawing.Size(100, 16);
            this.relation2Label.TabIndex = 2;
            this.relation2Label.Text = "Relation:";
            // 
            // name2
            // 
            this.name2.Location = new System.Drawing.Point(112, 24);
            this.name2.MaxLength = 50;
            this.name2.Name = "name2";
            this.name2.Size = new System.Drawing.Size(224, 21);
            this.name2.TabIndex = 1;
            this.name2.ValueChanged += new System.EventHandler(this.contactDetails_ValueChanged);
            // 
            // name2Label
            // 
            this.name2Label.Location = new System.Drawing.Point(8, 26);
            this.name2Label.Name = "name2Label";
            this.name2Label.Size = new System.Drawing.Size(100, 16);
            this.name2Label.TabIndex = 0;
            this.name2Label.Text = "Name:";
            // 
            // contactGroupBox3
            // 
            this.contactGroupBox3.Controls.Add(this.medicalTelephone);
            this.contactGroupBox3.Controls.Add(this.medicalTelephoneLabel);
            this.contactGroupBox3.Controls.Add(this.medicalPostcode);
            this.contactGroupBox3.Controls.Add(this.medicalPostcodeLabel);
            this.contactGroupBox3.Controls.Add(this.medicalAddress4);
            this.contactGroupBox3.Controls.Add(this.medicalAddress3);
            this.contactGroupBox3.Controls.Add(this.medicalAddress2);
            this.contactGroupBox3.Controls.Add(this.medicalAddress1);
            this.contactGroupBox3.Controls.Add(this.medicalAddressLabel);
            this.contactGroupBox3.Controls.Add(this.medicalName);
            this.contactGroupBox3.Controls.Add(this.medicalNameLabel);
            this.contactGroupBox3.Location = new System.Drawing.Point(8, 328);
            this.contactGroupBox3.Name = "contactGroupBox3";
            this.contactGroupBox3.Size = new System.Drawing.Size(393, 228);
            this.contactGroupBox3.SupportThemes = false;
            this.contactGroupBox3.TabIndex = 2;
            this.contactGroupBox3.Text = "Medical Contact:";
            // 
            // medicalTelephone
            // 
            this.medicalTelephone.Location = new System.Drawing.Point(112, 180);
            this.medicalTelephone.MaxLength = 50;
            this.medicalTelephone.Name = "medicalTelephone";
            this.medicalTelephone.Size = new System.Drawing.Size(128, 21);
            this.medicalTelephone.TabIndex = 12;
            this.medicalTelephone.ValueChanged += new System.EventHandler(this.medicalDetails_ValueChanged);
            // 
            // medicalTelephoneLabel
            // 
            this.medicalTelephoneLabel.Location = new System.Drawing.Point(8, 182);
            this.medicalTelephoneLabel.Name = "medicalTelephoneLabel";
            this.medicalTelephoneLabel.Size = new System.Drawing.Size(100, 16);
            this.medicalTelephoneLabel.TabIndex = 11;
            this.medicalTelephoneLabel.Text = "Telephone:";
            // 
            // medicalPostcode
            // 
            this.medicalPostcode.Location = new System.Drawing.Point(112, 154);
            this.medicalPostcode.MaxLength = 10;
            this.medicalPostcode.Name = "medicalPostcode";
            this.medicalPostcode.Size = new System.Drawing.Size(64, 21);
            this.medicalPostcode.TabIndex = 10;
            this.medicalPostcode.ValueChanged += new System.EventHandler(this.medicalDetails_ValueChanged);
            // 
            // medicalPostcodeLabel
            // 
            this.medicalPostcodeLabel.Location = new System.Drawing.Point(8, 156);
            this.medicalPostcodeLabel.Name = "medicalPostcodeLabel";
            this.medicalPostcodeLabel.Size = new System.Drawing.Size(100, 16);
            this.medicalPostcodeLabel.TabIndex = 9;
            this.medicalPostcodeLabel.Text = "Postcode:";
            // 
            // medicalAddress4
            // 
            this.medicalAddress4.Location = new System.Drawing.Point(112, 128);
            this.medicalAddress4.MaxLength = 50;
            this.medicalAddress4.Name = "medicalAddress4";
            this.medicalAddress4.Size = new System.Drawing.Size(224, 21);
            this.medicalAddress4.TabIndex = 8;
            this.medicalAddress4.ValueChanged += new System.EventHandler(this.medicalDetails_ValueChanged);
            // 
            // medicalAddress3
            // 
            this.medicalAddress3.Location = new System.Drawing.Point(112, 102);
            this.medicalAddress3.MaxLength = 50;
            this.medicalAddress3.Name = "medicalAddress3";
            this.medicalAddress3.Size = new System.Drawing.Size(224, 21);
            this.medicalAddress3.TabIndex = 7;
            this.medicalAddress3.ValueChanged += new System.EventHandler(this.medicalDetails_ValueChanged);
            // 
            // medicalAddress2
            // 
            this.medicalAddress2.Location = new System.Drawing.Point(112, 76);
            this.medicalAddress2.MaxLength = 50;
            this.medicalAddress2.Name = "medicalAddress2";
            this.medicalAddress2.Size = new System.Drawing.Size(224, 21);
            this.medicalAddress2.TabIndex = 6;
            this.medicalAddress2.ValueChanged += new System.EventHandler(this.medicalDetails_ValueChanged);
            // 
            // medicalAddress1
            // 
            this.medicalAddress1.Location = new System.Drawing.Point(112, 50);
            this.medicalAddress1.MaxLength = 50;
            this.medicalAddress1.Name = "medicalAddress1";
            this.medicalAddress1.Size = new System.Drawing.Size(224, 21);
            this.medicalAddress1.TabIndex = 5;
            this.medicalAddress1.ValueChanged += new System.EventHandler(this.medicalDetails_ValueChanged);
            // 
            // medicalAddressLabel
            // 
            this.medicalAddressLabel.Location = new System.Drawing.Point(8, 52);
            this.medicalAddressLabel.Name = "medicalAddressLabel";
            this.medicalAddressLabel.Size = new System.Drawing.Size(100, 16);
            this.medicalAddressLabel.TabIndex = 4;
            this.medicalAddressLabel.Text = "Address:";
            // 
            // medicalName
            // 
            this.medicalName.Location = new System.Drawing.Point(112, 24);
            this.medicalName.MaxLength = 50;
            this.medicalName.Name = "medicalName";
            this.medicalName.Size = new System.Drawing.Size(224, 21);
            this.medicalName.TabIndex = 1;
            this.medicalName.ValueChanged += new System.EventHandler(this.medicalDetails_ValueChanged);
            // 
            // medicalNameLabel
            // 
            this.medicalNameLabel.Location = new System.Drawing.Point(8, 26);
            this.medicalNameLabel.Name = "medicalNameLabel";
            this.medicalNameLabel.Size = new System.Drawing.Size(100, 16);
            this.medicalNameLabel.TabIndex = 0;
            this.medicalNameLabel.Text = "Name:";
            // 
            // backLabel
            // 
            this.backLabel.BackColor = System.Drawing.Color.Transparent;
            this.backLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.backLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.backLabel.Location = new System.Drawing.Point(872, 524);
            this.backLabel.Name = "backLabel";
            this.backLabel.Size = new System.Drawing.Size(96, 16);
            this.backLabel.TabIndex = 26;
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
            this.backPicture.TabIndex = 25;
            this.backPicture.Click += new System.EventHandler(this.back_Click);
            // 
            // EmployeeEmergencyContactControl
            // 
            this.Controls.Add(this.backPicture);
            this.Controls.Add(this.backLabel);
            this.Controls.Add(this.selectScreenControl);
            this.Controls.Add(this.contactGroupBox3);
            this.Controls.Add(this.contactGroupBox1);
            this.Controls.Add(this.contactGroupBox2);
            this.Name = "EmployeeEmergencyContactControl";
            this.Load += new System.EventHandler(EmployeeEmergencyContactControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.contactGroupBox1)).EndInit();
            this.contactGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.workPhone1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mobile1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.telephone1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.postcode1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.address1Line4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.address1Line3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.address1Line2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.address1Line1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.relation1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.name1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactGroupBox2)).EndInit();
            this.contactGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.workPhone2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mobile2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.telephone2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.postcode2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.address2Line4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.address2Line3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.address2Line2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.address2Line1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.relation2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.name2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactGroupBox3)).EndInit();
            this.contactGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.medicalTelephone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.medicalPostcode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.medicalAddress4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.medicalAddress3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.medicalAddress2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.medicalAddress1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.medicalName)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Fixed key that names this screen's menu item to the base class and its callers.
		/// </summary>
		public override string getMenuItemName()
		{
			return "employeeEmergencyContactsItem";
		}
		private void EmployeeEmergencyContactControl_Load(object sender, System.EventArgs e)
		{
			// The wait cursor covers the filling of both relation lists.
			this.Cursor = Cursors.WaitCursor;
			getOptions();
			this.Cursor = Cursors.Default;
		}

		private void getOptions()
		{
            // Both relation lists are filled with the same arguments. setManagers gives them the
            // same OptionManagerData.
            relation1.getOptions(false, true);
            relation2.getOptions(false, true);
		}


		/// <summary>
		/// Stores ado and appData in the inherited fields. It then wires three managers to their
		/// data-access objects, and one OptionManagerData is shared by both relation combo boxes.
		/// </summary>
		public void setManagers(AdoConnectionManager ado, ApplicationData appData)
		{
			this.ado = ado;
			this.appData = appData;

			OptionManagerData optionManager = new OptionManagerData();

			medicalManager.setEmployeeMedicalContactsManagerAdo(ado.getEmployeeMedicalContactsManagerAdo());
			contactManager.setEmployeeEmergencyContactManagerAdo(ado.getEmployeeEmergencyContactManagerAdo());
			optionManager.setOptionManagerAdo(ado.getOptionManagerAdo());
            relation1.setOptionManager(optionManager);
            relation2.setOptionManager(optionManager);
		}

		/// <summary>
		/// One handler and one flag cover every field of both emergency contacts. An edit to either
		/// contact therefore makes saveEmployee write both.
		/// </summary>
		private void contactDetails_ValueChanged(object sender, System.EventArgs e)
		{
			if (getAlterationDetection())
			{
				contactDetailsChanged = true;
			}
		}

        /// <summary>
        /// Marks a change, then unchecks the other box so at most one contact is main. Setting
        /// mainContact2 to false raises mainContact2_CheckedChanged. That handler marks a change
        /// again, but because its box is now unchecked it leaves mainContact1 alone, so the two
        /// handlers do not loop.
        /// </summary>
        private void mainContact1_CheckedChanged(object sender, System.EventArgs e)
        {
            contactDetails_ValueChanged(sender, e);
            if (mainContact1.Checked)
            {
                mainContact2.Checked = false;
            }
        }

        private void mainContact2_CheckedChanged(object sender, System.EventArgs e)
        {
            contactDetails_ValueChanged(sender, e);
            if (mainContact2.Checked)
            {
                mainContact1.Checked = false;
            }
        }

		/// <summary>
		/// Same pattern as contactDetails_ValueChanged, but for the medical section's own flag.
		/// </summary>
		private void medicalDetails_ValueChanged(object sender, System.EventArgs e)
		{
			if (getAlterationDetection())
			{
				medicalDetailsChanged = true;
			}
		}

		/// <summary>
		/// Stores the ID boxed as a long in Tag, which saveEmployee later casts back. Detection is
		/// switched off while the fields are filled, so these programmatic edits do not set the
		/// dirty flags.
		/// </summary>
		public override void showEmployee(long id)
		{
			this.Tag = id;

			setAlterationDetection(false);

			EmployeeEmergencyContactData contactData = null;
			ArrayList contactList = contactManager.getEmployeeEmergencyContactList(id);

			// Only the first two list entries are shown, and extra entries are ignored. An entry
			// that is not EmployeeEmergencyContactData leaves its slot's controls as they were.
			for (int i = 0; i < Math.Min(contactList.Count, 2); i++)
			{
				contactData = contactList[i] as EmployeeEmergencyContactData;
				
				if (contactData != null)
				{
					if (i == 0)
					{
						name1.Tag = contactData.getID();

						name1.Text = contactData.getName();
						relation1.setSelectedItem(contactData.getRelationID());
						address1Line1.Text = contactData.getAddress1();
						address1Line2.Text = contactData.getAddress2();
						address1Line3.Text = contactData.getAddress3();
						address1Line4.Text = contactData.getAddress4();
						postcode1.Text = contactData.getPostcode();
						telephone1.Text = contactData.getTelephone();
						mobile1.Text = contactData.getMobilePhone();
						workPhone1.Text = contactData.getWorkPhone();
						// If both stored records are main contacts, setting mainContact2 below
						// clears this box through mainContact2_CheckedChanged.
						mainContact1.Checked = contactData.getMainContact();
					}
					else if (i == 1)
					{
						name2.Tag = contactData.getID();

						name2.Text = contactData.getName();
						relation2.setSelectedItem(contactData.getRelationID());
						address2Line1.Text = contactData.getAddress1();
						address2Line2.Text = contactData.getAddress2();
						address2Line3.Text = contactData.getAddress3();
						address2Line4.Text = contactData.getAddress4();
						postcode2.Text = contactData.getPostcode();
						telephone2.Text = contactData.getTelephone();
						mobile2.Text = contactData.getMobilePhone();
						workPhone2.Text = contactData.getWorkPhone();
						mainContact2.Checked = contactData.getMainContact();
					}
				}
			}

			// Blank slots get Tag 0 and empty fields. For example, a list with one contact fills
			// slot 1 and clears slot 2, and an empty list clears both.
			if (contactList.Count < 2)
			{
				name2.Tag = 0;
				name2.Clear();
				relation2.setSelectedItem(0);
				address2Line1.Clear();
				address2Line2.Clear();
				address2Line3.Clear();
				address2Line4.Clear();
				postcode2.Clear();
				telephone2.Clear();
				mobile2.Clear();
				workPhone2.Clear();
				mainContact2.Checked = false;

				if (contactList.Count < 1)
				{
					name1.Tag = 0;
					name1.Clear();
					relation1.setSelectedItem(0);
					address1Line1.Clear();
					address1Line2.Clear();
					address1Line3.Clear();
					address1Line4.Clear();
					postcode1.Clear();
					telephone1.Clear();
					mobile1.Clear();
					workPhone1.Clear();
					mainContact1.Checked = false;
				}
			}

			// Only the first medical record is shown.
			ArrayList medicalList = medicalManager.getEmployeeMedicalContactsList(id);

			EmployeeMedicalContactsData medicalData = null;

			if (medicalList.Count >= 1)
			{
				medicalData = medicalList[0] as EmployeeMedicalContactsData;

				if (medicalData != null)
				{
					medicalName.Tag = medicalData.getID();

					medicalName.Text = medicalData.getName();
					medicalAddress1.Text = medicalData.getAddress1();
					medicalAddress2.Text = medicalData.getAddress2();
					medicalAddress3.Text = medicalData.getAddress3();
					medicalAddress4.Text = medicalData.getAddress4();
					medicalPostcode.Text = medicalData.getPostcode();
					medicalTelephone.Text = medicalData.getTelephone();
				}
			}

			// Clears the section when the list is empty or its first entry is not
			// EmployeeMedicalContactsData.
			if (medicalList.Count == 0 || medicalData == null)
			{
				medicalName.Tag = 0;
				medicalName.Clear();
				medicalAddress1.Clear();
				medicalAddress2.Clear();
				medicalAddress3.Clear();
				medicalAddress4.Clear();
				medicalPostcode.Clear();
				medicalTelephone.Clear();
			}

			// Detection resumes only after every field is set. The dirty flags are not reset here;
			// setChangedFlags does that.
			setAlterationDetection(true);

			// The section becomes read-only when the stored permission equals READ_ONLY.
			// Restrictions are left alone when appData is null.
			if (appData != null)
			{
                this.setProfileRestrictions(RestrictionType.READ_ONLY == appData.GetPermission("Employee.EmergencyContacts"));
			}
		}

        /// <summary>
        /// The base restrictions are applied first. Every child of the three group boxes, labels
        /// included, is then switched only when appData does not mark the employee read-only.
        /// </summary>
        protected override void setProfileRestrictions(bool readOnly)
        {
            base.setProfileRestrictions(readOnly);

            if (!this.appData.getReadOnlyEmployee())
            {
                var controls = new List<Control>();

                controls.AddRange(this.contactGroupBox1.Controls.ToList());
                controls.AddRange(this.contactGroupBox2.Controls.ToList());
                controls.AddRange(this.contactGroupBox3.Controls.ToList());

                EmployeeBaseControl.SetProfileRestrictionStateForControls(readOnly, controls);
            }
        }

		/// <summary>
		/// Saves contact 1, then contact 2 only if contact 1 succeeded, then the medical contact
		/// only if the emergency section has no pending changes.
		/// </summary>
		public override bool saveEmployee()
		{
			long calrinixID;

			bool isUpdate = true;
			// Starts true when nothing is dirty, so a call with no edits returns true without
			// touching the managers.
			bool success = !haveDetailsChanged();

			// With no employee shown, new records are created with owner ID 0.
			if (this.Tag == null)
			{
				calrinixID = 0;
			}
			else
			{
				calrinixID = (long)this.Tag;
			}

            if (contactDetailsChanged && contactManager != null)
            {
                // The Tag holds either the int 0 set when the slot was cleared or an ID stored
                // from a record. It is parsed through its string form because casting a boxed int
                // straight to long would throw.
                long emergencyContactID = long.Parse(name1.Tag.ToString());
                EmployeeEmergencyContactData emergencyContactData = contactManager.getEmergencyContact(emergencyContactID);

                // A failed lookup, including for ID 0, turns the slot into a new record owned by
                // this employee. Otherwise the existing record is updated.
                if (emergencyContactData == null)
                {
                    isUpdate = false;
                    emergencyContactData = new EmployeeEmergencyContactData();
                    emergencyContactData.setCalrinixID(calrinixID);
                }
                else
                {
                    isUpdate = true;
                }
                emergencyContactData.setName(name1.Text);
                emergencyContactData.setRelationID(relation1.getSelectedItem());
                emergencyContactData.setAddress1(address1Line1.Text);
                emergencyContactData.setAddress2(address1Line2.Text);
                emergencyContactData.setAddress3(address1Line3.Text);
                emergencyContactData.setAddress4(address1Line4.Text);
                emergencyContactData.setPostcode(postcode1.Text);
                emergencyContactData.setTelephone(telephone1.Text);
                emergencyContactData.setMobilePhone(mobile1.Text);
                emergencyContactData.setWorkPhone(workPhone1.Text);
                emergencyContactData.setMainContact(mainContact1.Checked);
                try
                {
                    if (isUpdate)
                    {
                        success = contactManager.update(emergencyContactData);
                    }
                    else
                    {
                        // save fills in the new ID by reference. Writing it back to the Tag makes
                        // the next save update this record instead of inserting another.
                        success = contactManager.save(ref emergencyContactData);
                        if (success)
                        {
                            name1.Tag = emergencyContactData.getID();
                        }
                    }

                    // The flag clears only on success, so a failed write is retried on the next
                    // save.
                    contactDetailsChanged = !success;
                }
                catch (Exception ex)
                {
                    // This catch only reports the error. success keeps its earlier value, which is
                    // false here because a dirty flag was set, so contact 2 and the medical
                    // contact are skipped and the call returns false.
                    MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // Slot 2 is written whenever contact details changed, even if its fields are
                // empty. With Tag 0 it is inserted as a new record.
                if (success)
                {
                    emergencyContactID = long.Parse(name2.Tag.ToString());
                    emergencyContactData = contactManager.getEmergencyContact(emergencyContactID);

                    if (emergencyContactData == null)
                    {
                        isUpdate = false;
                        emergencyContactData = new EmployeeEmergencyContactData();
                        emergencyContactData.setCalrinixID(calrinixID);
                    }
                    else
                    {
                        isUpdate = true;
                    }
                    emergencyContactData.setName(name2.Text);
                    emergencyContactData.setRelationID(relation2.getSelectedItem());
                    emergencyContactData.setAddress1(address2Line1.Text);
                    emergencyContactData.setAddress2(address2Line2.Text);
                    emergencyContactData.setAddress3(address2Line3.Text);
                    emergencyContactData.setAddress4(address2Line4.Text);
                    emergencyContactData.setPostcode(postcode2.Text);
                    emergencyContactData.setTelephone(telephone2.Text);
                    emergencyContactData.setMobilePhone(mobile2.Text);
                    emergencyContactData.setWorkPhone(workPhone2.Text);
                    emergencyContactData.setMainContact(mainContact2.Checked);
                    try
                    {
                        if (isUpdate)
                        {
                            success = contactManager.update(emergencyContactData);
                        }
                        else
                        {
                            success = contactManager.save(ref emergencyContactData);
                            if (success)
                            {
                                name2.Tag = emergencyContactData.getID();
                            }
                        }

                        contactDetailsChanged = !success;
                    }
                    catch (Exception ex)
                    {
                        // Unlike the first catch, this one resets the flag and the result
                        // explicitly, which also blocks the medical save below.
                        contactDetailsChanged = true;
                        success = false;
                        MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }

			// Example: contact 1 fails, contactDetailsChanged stays true, this block is skipped
			// and false is returned. With unchanged contacts and edited medical details, only this
			// block runs.
			if (medicalDetailsChanged && medicalManager != null && !contactDetailsChanged)
			{
				long medicalContactID = long.Parse(medicalName.Tag.ToString());
				EmployeeMedicalContactsData medicalContactData = medicalManager.getMedicalContact(medicalContactID);

				if (medicalContactData == null)
				{
					isUpdate = false;
					medicalContactData = new EmployeeMedicalContactsData();
					medicalContactData.setCalrinixID(calrinixID);
				}
				else
				{
					isUpdate = true;
				}
				// Records written from this screen always get medical type 0.
				medicalContactData.setMedicalTypeID(0);
				medicalContactData.setName(medicalName.Text);
				medicalContactData.setAddress1(medicalAddress1.Text);
				medicalContactData.setAddress2(medicalAddress2.Text);
				medicalContactData.setAddress3(medicalAddress3.Text);
				medicalContactData.setAddress4(medicalAddress4.Text);
				medicalContactData.setPostcode(medicalPostcode.Text);
				medicalContactData.setTelephone(medicalTelephone.Text);
				try
				{
					if (isUpdate)
					{
						success = medicalManager.update(medicalContactData);
					}
					else
					{
						success = medicalManager.save(ref medicalContactData);
						if (success)
						{
							medicalName.Tag = medicalContactData.getID();
						}
					}

					medicalDetailsChanged = !success;
				}
				catch (Exception ex)
				{
					// Only reports the error. medicalDetailsChanged stays set, and success keeps
					// the value it had before this block.
					MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}

			return success;
		}

		/// <summary>
		/// True while either section holds unsaved edits.
		/// </summary>
		public override bool haveDetailsChanged()
		{
			return (medicalDetailsChanged || contactDetailsChanged);
		}

		/// <summary>
		/// Sets both section flags to the same value.
		/// </summary>
		public override void setChangedFlags(bool changed)
		{
			medicalDetailsChanged = contactDetailsChanged = changed;
		}
	}
}
