/*
 * Defines a fixed dialog for entering a new employee: start date, employee ID, surname, forename
 * and gender, with required fields shaded MistyRose. Callers pass in the connection manager and
 * security level through the setters. getDefaultID then uses the manager to read the existing IDs
 * and fill the ID box with the next free number. validateControls moves focus to the ID or surname
 * box, chosen by a text name.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using System.Data;
using CommandType = System.Data.CommandType;

using Calrinix.Data;
using Calrinix.Ado;
using Calrinix.Forms.Controls;
using Calrinix.Utils.Connections;

namespace Calrinix.Forms {
	/// <summary>
	/// Creates a new employee.
	/// </summary>
	public class NewEmployeeForm : System.Windows.Forms.Form {
		/// <summary>
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The database manager.
		/// </summary>
		protected AdoConnectionManager adoManager = null;
		/// <summary>
		/// The user's security level.
		/// </summary>
        protected int securityLevel = 0;

        /// <summary>
        /// The Close button's Cancel result, together with the form's CancelButton setting, lets
        /// Escape close the dialog as a cancel.
        /// </summary>
        protected Infragistics.Win.Misc.UltraButton closeButton;
		protected Infragistics.Win.Misc.UltraButton addButton;
		protected Infragistics.Win.UltraWinEditors.UltraTextEditor employeeID;
		protected Infragistics.Win.Misc.UltraLabel required2Label;
		protected Infragistics.Win.Misc.UltraLabel requiredLabel;
		protected Calrinix.Forms.Controls.CalrinixGroupBox ultraGroupBox1;
		protected Infragistics.Win.Misc.UltraLabel employeeIDLabel;
		protected Infragistics.Win.Misc.UltraLabel forenameLabel;
		protected Calrinix.Forms.Controls.AutoCapitaliseEditControl forename;
		protected Infragistics.Win.Misc.UltraLabel surnameLabel;
		protected Calrinix.Forms.Controls.AutoCapitaliseEditControl surname;
		protected Infragistics.Win.Misc.UltraLabel startDateLabel;
		protected Infragistics.Win.UltraWinSchedule.UltraCalendarCombo startDate;
		protected Infragistics.Win.UltraWinEditors.UltraCheckEditor enterAdditionalDetails;
		/// <summary>
		/// Male carries the value true and Female the value false, and CheckedIndex 0 makes Male
		/// the default choice.
		/// </summary>
		protected Infragistics.Win.UltraWinEditors.UltraOptionSet gender;

		/// <summary>
		/// Initializes a new instance of the <see cref="NewEmployeeForm">NewEmployeeForm</see> class.
		/// </summary>
		public NewEmployeeForm() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            this.closeButton = new Infragistics.Win.Misc.UltraButton();
            this.addButton = new Infragistics.Win.Misc.UltraButton();
            this.employeeID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.required2Label = new Infragistics.Win.Misc.UltraLabel();
            this.requiredLabel = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox1 = new Calrinix.Forms.Controls.CalrinixGroupBox();
            this.gender = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.employeeIDLabel = new Infragistics.Win.Misc.UltraLabel();
            this.forenameLabel = new Infragistics.Win.Misc.UltraLabel();
            this.forename = new Calrinix.Forms.Controls.AutoCapitaliseEditControl();
            this.surnameLabel = new Infragistics.Win.Misc.UltraLabel();
            this.surname = new Calrinix.Forms.Controls.AutoCapitaliseEditControl();
            this.startDateLabel = new Infragistics.Win.Misc.UltraLabel();
            this.startDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.enterAdditionalDetails = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.employeeID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gender)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.forename)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.surname)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDate)).BeginInit();
            this.SuspendLayout();
            //
            // closeButton
            //
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(362, 42);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 5;
            this.closeButton.Text = "Close";
            //
            // addButton
            //
            this.addButton.Location = new System.Drawing.Point(362, 16);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(75, 23);
            this.addButton.TabIndex = 4;
            this.addButton.Text = "Add";
            //
            // employeeID
            //
            appearance3.BackColor = System.Drawing.Color.MistyRose;
            this.employeeID.Appearance = appearance3;
            this.employeeID.Location = new System.Drawing.Point(112, 50);
            this.employeeID.Name = "employeeID";
            this.employeeID.Size = new System.Drawing.Size(100, 21);
            this.employeeID.TabIndex = 3;
            //
            // required2Label
            //
            this.required2Label.BackColor = System.Drawing.Color.MistyRose;
            this.required2Label.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.required2Label.Location = new System.Drawing.Point(8, 174);
            this.required2Label.Name = "required2Label";
            this.required2Label.Size = new System.Drawing.Size(33, 16);
            this.required2Label.TabIndex = 1;
            //
            // requiredLabel
            //
            this.requiredLabel.Location = new System.Drawing.Point(49, 176);
            this.requiredLabel.Name = "requiredLabel";
            this.requiredLabel.Size = new System.Drawing.Size(158, 16);
            this.requiredLabel.TabIndex = 2;
            this.requiredLabel.Text = "Indicates Required Information";
            //
            // ultraGroupBox1
            //
            appearance4.FontData.BoldAsString = "True";
            this.ultraGroupBox1.Appearance = appearance4;
            this.ultraGroupBox1.BackColor = System.Drawing.Color.Transparent;
            appearance1.BorderColor = System.Drawing.Color.SteelBlue;
            this.ultraGroupBox1.ContentAreaAppearance = appearance1;
            this.ultraGroupBox1.Controls.Add(this.gender);
            this.ultraGroupBox1.Controls.Add(this.employeeID);
            this.ultraGroupBox1.Controls.Add(this.employeeIDLabel);
            this.ultraGroupBox1.Controls.Add(this.forenameLabel);
            this.ultraGroupBox1.Controls.Add(this.forename);
            this.ultraGroupBox1.Controls.Add(this.surnameLabel);
            this.ultraGroupBox1.Controls.Add(this.surname);
            this.ultraGroupBox1.Controls.Add(this.startDateLabel);
            this.ultraGroupBox1.Controls.Add(this.startDate);
            this.ultraGroupBox1.Location = new System.Drawing.Point(8, 8);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(346, 158);
            this.ultraGroupBox1.SupportThemes = false;
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.Text = "Employee Details:";
            //
            // gender
            //
            this.gender.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.gender.CheckedIndex = 0;
            this.gender.ItemAppearance = appearance2;
            valueListItem1.DataValue = true;
            valueListItem1.DisplayText = "Male";
            valueListItem2.DataValue = false;
            valueListItem2.DisplayText = "Female";
            this.gender.Items.Add(valueListItem1);
            this.gender.Items.Add(valueListItem2);
            this.gender.ItemSpacingHorizontal = 20;
            this.gender.Location = new System.Drawing.Point(112, 132);
            this.gender.Name = "gender";
            this.gender.Size = new System.Drawing.Size(128, 18);
            this.gender.TabIndex = 8;
            this.gender.Text = "Male";
            //
            // employeeIDLabel
            //
            this.employeeIDLabel.Location = new System.Drawing.Point(8, 52);
            this.employeeIDLabel.Name = "employeeIDLabel";
            this.employeeIDLabel.Size = new System.Drawing.Size(100, 16);
            this.employeeIDLabel.TabIndex = 2;
            this.employeeIDLabel.Text = "Employee ID:";
            //
            // forenameLabel
            //
            this.forenameLabel.Location = new System.Drawing.Point(8, 104);
            this.forenameLabel.Name = "forenameLabel";
            this.forenameLabel.Size = new System.Drawing.Size(100, 16);
            this.forenameLabel.TabIndex = 6;
            this.forenameLabel.Text = "Forename:";
            //
            // forename
            //
            appearance5.BackColor = System.Drawing.Color.MistyRose;
            this.forename.Appearance = appearance5;
            this.forename.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.forename.Location = new System.Drawing.Point(112, 102);
            this.forename.MaxLength = 30;
            this.forename.Name = "forename";
            this.forename.Size = new System.Drawing.Size(224, 21);
            this.forename.TabIndex = 7;
            //
            // surnameLabel
            //
            this.surnameLabel.Location = new System.Drawing.Point(8, 78);
            this.surnameLabel.Name = "surnameLabel";
            this.surnameLabel.Size = new System.Drawing.Size(100, 16);
            this.surnameLabel.TabIndex = 4;
            this.surnameLabel.Text = "Surname:";
            //
            // surname
            //
            appearance6.BackColor = System.Drawing.Color.MistyRose;
            this.surname.Appearance = appearance6;
            this.surname.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.surname.Location = new System.Drawing.Point(112, 76);
            this.surname.MaxLength = 30;
            this.surname.Name = "surname";
            this.surname.Size = new System.Drawing.Size(224, 21);
            this.surname.TabIndex = 5;
            //
            // startDateLabel
            //
            this.startDateLabel.Location = new System.Drawing.Point(8, 26);
            this.startDateLabel.Name = "startDateLabel";
            this.startDateLabel.Size = new System.Drawing.Size(100, 16);
            this.startDateLabel.TabIndex = 0;
            this.startDateLabel.Text = "Start Date:";
            //
            // startDate
            //
            this.startDate.AllowNull = false;
            appearance11.BackColor = System.Drawing.Color.MistyRose;
            this.startDate.Appearance = appearance11;
            this.startDate.BackColor = System.Drawing.SystemColors.Window;
            this.startDate.DateButtons.Add(dateButton2);
            this.startDate.Location = new System.Drawing.Point(112, 24);
            this.startDate.Name = "startDate";
            this.startDate.NonAutoSizeHeight = 20;
            this.startDate.Size = new System.Drawing.Size(88, 21);
            this.startDate.TabIndex = 1;
            //
            // enterAdditionalDetails
            //
            this.enterAdditionalDetails.Checked = true;
            this.enterAdditionalDetails.CheckState = System.Windows.Forms.CheckState.Checked;
            this.enterAdditionalDetails.Location = new System.Drawing.Point(216, 174);
            this.enterAdditionalDetails.Name = "enterAdditionalDetails";
            this.enterAdditionalDetails.Size = new System.Drawing.Size(140, 20);
            this.enterAdditionalDetails.TabIndex = 3;
            this.enterAdditionalDetails.Text = "Enter Additional Details";
            //
            // NewEmployeeForm
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(445, 198);
            this.ControlBox = false;
            this.Controls.Add(this.required2Label);
            this.Controls.Add(this.requiredLabel);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.enterAdditionalDetails);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.addButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "NewEmployeeForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "New Employee";
            ((System.ComponentModel.ISupportInitialize)(this.employeeID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gender)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.forename)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.surname)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDate)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Sets the level of database access permitted.
		/// </summary>
		/// <param name="level">The security level.</param>
		public void setSecurityLevel(int level) {
			securityLevel = level;
		}
		/// <summary>
		/// Sets the source of database connections.
		/// </summary>
		/// <param name="ado">The database manager.</param>
		public void setConnectionManager(AdoConnectionManager ado) {
			// getDefaultID does nothing until this has been given a non-null manager, so the ID
			// box stays as it is.
			adoManager = ado;
		}

		/// <summary>
		/// Calculates the initial employee ID.
		/// </summary>
		protected void getDefaultID() {
			if (adoManager != null) {
				Cursor = Cursors.WaitCursor;
				EmployeeManagerData employee = new EmployeeManagerData();
				employee.setEmployeeManagerAdo(adoManager.getEmployeeManagerAdo());
				ArrayList employees = employee.getEmployeeIDs();
				// Starting at 1 means an empty ID list gives 1. Each ID that parses adds its value
				// plus one as a candidate; for example, "3" and "7" give 8.
				long max = 1;
				for (int loop=0; loop<employees.Count; loop++) {
					try {
						// An ID that is not a whole number makes long.Parse throw; the exception
						// is traced and that entry is skipped.
						max = Math.Max(max, long.Parse(employees[loop].ToString())+1);
					}
					catch (Exception e) {
						Trace.WriteLine(e.Message);
					}
				}
				employeeID.Text = max.ToString();
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Ensures that the focus remains on required controls.
		/// </summary>
		/// <param name="control">The control requiring the focus.</param>
		protected void validateControls(string control) {
            if (control == null)
            {
                return;
            }
			// The name is lowercased before comparing, so "Employee ID" and "EMPLOYEE ID" both
			// match. Any other name leaves focus where it is.
			if (control.ToLower().CompareTo("employee id") == 0) {
				employeeID.Focus();
			}
			else if (control.ToLower().CompareTo("surname") == 0) {
				surname.Focus();
			}
		}
	}
}
