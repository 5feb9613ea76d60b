/*
 * Shows and saves the settings that make each payroll transfer push chosen kinds of employee
 * details. It has a master check box and four category boxes (personal, job, contact, bank), and
 * each one maps to a boolean program option with the same key. Those options are read and written
 * through ProgramOptions against the DSN of the assigned connection manager. The host must set
 * AdoConnectionManager before calling SetupCheckboxes, which loads the stored values. After that
 * it can call DetectChanges to compare the boxes with storage, ValidateUserInput, which may prompt
 * the user, and SaveOptions to write all five values back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Calrinix.Ado;

namespace Calrinix.Controls.SageForms
{
    public class AdvancedOptionsControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox alwaysTransferEmployeeDetails;
        private System.Windows.Forms.CheckBox SageXferEmpPersonal;
        private System.Windows.Forms.CheckBox SageXferEmpJob;
        private System.Windows.Forms.CheckBox SageXferEmpContact;
        private System.Windows.Forms.CheckBox SageXferEmpBank;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// Supplies the DSN for every option read and write and is set through the
        /// AdoConnectionManager property. SetupCheckboxes throws ApplicationException while it is
        /// null, and the other methods also need it set before they are called.
        /// </summary>
        private AdoConnectionManager _adoConnectionManager;
        public AdvancedOptionsControl()
        {
            InitializeComponent();
        }
        public void SetupCheckboxes()
        {
            if (_adoConnectionManager == null)
                throw new ApplicationException("_adoConnectionManager was null when SetupCheckboxes() was called");

            
            // Setting Checked raises the CheckedChanged handler whenever the value changes. So a
            // stored true first enables and clears the four boxes, and then the else branch below
            // loads their stored values. Reversing these two steps would wipe the loaded values.
            alwaysTransferEmployeeDetails.Checked = Calrinix.Data.Abstractors.ProgramOptions.GetBooleanOptionValue("SageXferEmpOnEveryRun", _adoConnectionManager.getDSN());
            
            // If the stored value is false and the box was already unchecked, no event fires. That
            // is why the four boxes are disabled and cleared explicitly here.
            if (!alwaysTransferEmployeeDetails.Checked)
            {
                SageXferEmpBank.Enabled = false;
                SageXferEmpContact.Enabled = false;
                SageXferEmpJob.Enabled = false;
                SageXferEmpPersonal.Enabled = false;

                SageXferEmpBank.Checked = false;
                SageXferEmpContact.Checked = false;
                SageXferEmpJob.Checked = false;
                SageXferEmpPersonal.Checked = false;
            }
            else
            {
                SageXferEmpBank.Checked = Calrinix.Data.Abstractors.ProgramOptions.GetBooleanOptionValue("SageXferEmpBank", _adoConnectionManager.getDSN());
                SageXferEmpContact.Checked = Calrinix.Data.Abstractors.ProgramOptions.GetBooleanOptionValue("SageXferEmpContact", _adoConnectionManager.getDSN());
                SageXferEmpJob.Checked = Calrinix.Data.Abstractors.ProgramOptions.GetBooleanOptionValue("SageXferEmpJob", _adoConnectionManager.getDSN());
                SageXferEmpPersonal.Checked = Calrinix.Data.Abstractors.ProgramOptions.GetBooleanOptionValue("SageXferEmpPersonal", _adoConnectionManager.getDSN());
            }
        }

        public Calrinix.Ado.AdoConnectionManager AdoConnectionManager
        {
            get { return _adoConnectionManager; }
            set { _adoConnectionManager = value; }
        }

        public Calrinix.Data.ApplicationData AppData { get; set; }

        /// <summary>
        /// Keeps the four category boxes enabled only while the master box is checked. Checking it
        /// also clears all four, so the user picks categories afresh. Unchecking leaves their
        /// Checked values as they are, and SaveOptions then stores them unchanged.
        /// </summary>
        private void alwaysTransferEmployeeDetails_CheckedChanged(object sender, EventArgs e)
        {
            SageXferEmpBank.Enabled = alwaysTransferEmployeeDetails.Checked;
            SageXferEmpContact.Enabled = alwaysTransferEmployeeDetails.Checked;
            SageXferEmpJob.Enabled = alwaysTransferEmployeeDetails.Checked;
            SageXferEmpPersonal.Enabled = alwaysTransferEmployeeDetails.Checked;

            if (alwaysTransferEmployeeDetails.Checked)
            {
                SageXferEmpBank.Checked = false;
                SageXferEmpContact.Checked = false;
                SageXferEmpJob.Checked = false;
                SageXferEmpPersonal.Checked = false;
            }
        }


        /// <summary>
        /// Writes all five options in turn to the store at the connection's DSN. The four
        /// categories are saved exactly as shown, whatever the state of the master box.
        /// </summary>
        internal void SaveOptions()
        {
            Calrinix.Data.Abstractors.ProgramOptions.SetBooleanOptionValue("SageXferEmpOnEveryRun", this.alwaysTransferEmployeeDetails.Checked, this._adoConnectionManager.getDSN());
            Calrinix.Data.Abstractors.ProgramOptions.SetBooleanOptionValue("SageXferEmpBank", this.SageXferEmpBank.Checked, this._adoConnectionManager.getDSN());
            Calrinix.Data.Abstractors.ProgramOptions.SetBooleanOptionValue("SageXferEmpContact", this.SageXferEmpContact.Checked, this._adoConnectionManager.getDSN());
            Calrinix.Data.Abstractors.ProgramOptions.SetBooleanOptionValue("SageXferEmpJob", this.SageXferEmpJob.Checked, this._adoConnectionManager.getDSN());
            Calrinix.Data.Abstractors.ProgramOptions.SetBooleanOptionValue("SageXferEmpPersonal", this.SageXferEmpPersonal.Checked, this._adoConnectionManager.getDSN());
        }



        /// <summary>
        /// Reads each stored option again and returns true at the first box that differs. For
        /// example, if the master box is unchanged but the bank box is newly ticked, it returns
        /// true at the second test. It returns false only when all five match.
        /// </summary>
        internal bool DetectChanges()
        {
            if (this.alwaysTransferEmployeeDetails.Checked != Calrinix.Data.Abstractors.ProgramOptions.GetBooleanOptionValue("SageXferEmpOnEveryRun", this._adoConnectionManager.getDSN()))
                return true;
            if (this.SageXferEmpBank.Checked != Calrinix.Data.Abstractors.ProgramOptions.GetBooleanOptionValue("SageXferEmpBank", this._adoConnectionManager.getDSN()))
                return true;
            if (this.SageXferEmpContact.Checked != Calrinix.Data.Abstractors.ProgramOptions.GetBooleanOptionValue("SageXferEmpContact", this._adoConnectionManager.getDSN()))
                return true;
            if (this.SageXferEmpPersonal.Checked != Calrinix.Data.Abstractors.ProgramOptions.GetBooleanOptionValue("SageXferEmpPersonal", this._adoConnectionManager.getDSN()))
                return true;
            if (this.SageXferEmpJob.Checked != Calrinix.Data.Abstractors.ProgramOptions.GetBooleanOptionValue("SageXferEmpJob", this._adoConnectionManager.getDSN()))
                return true;
            return false;

        }

        /// <summary>
        /// Returns false to block the save in two cases: the master box is on with no category
        /// ticked, which shows a message, or the feature is being switched on (stored value false)
        /// and the user answers No to the overwrite warning. Answering Yes writes an audit entry,
        /// using an empty user name when AppData is null. If the feature was already on in storage,
        /// or the master box is off, it returns true without asking.
        /// </summary>
        internal bool ValidateUserInput()
        {
            if (this.alwaysTransferEmployeeDetails.Checked == true)
            {
                if (this.SageXferEmpBank.Checked == false && 
                    this.SageXferEmpContact.Checked == false && 
                    this.SageXferEmpJob.Checked == false && 
                    this.SageXferEmpPersonal.Checked == false)
                {
                    MessageBox.Show("You have not selected any categories of employee data to be transferred.\n\nPlease select at least one class of data.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }

                if (!Calrinix.Data.Abstractors.ProgramOptions.GetBooleanOptionValue("SageXferEmpOnEveryRun", this._adoConnectionManager.getDSN()))
                {
                    if (MessageBox.Show("Please carefully READ and CONFIRM the following message." +
                        "\n\nIf you choose to enable this feature, all of the selected data fields in Sage Payroll for these employees will be overwritten every time a Sage Payroll transfer runs, i.e. if you select any of these options then you must not enter any of that data in Sage Payroll in future, otherwise they will be permanently lost." +
                        "\n\nIf you accept this message and wish to continue, click Yes. Otherwise click No." +
                        "\n\nIf you are not sure, you should click No and call the Employersafe Helpdesk on 01632 960 000.", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                        Calrinix.Data.Abstractors.AuditTrail.AddEntry(this._adoConnectionManager, this.AppData == null ? "" : AppData.getUser(), "User enabled \"Transfer employee details\" feature in Sage Link");
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout that places the master box above the four indented category boxes. Only
        /// the master box has a CheckedChanged handler wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedOptionsControl));
            this.alwaysTransferEmployeeDetails = new System.Windows.Forms.CheckBox();
            this.SageXferEmpPersonal = new System.Windows.Forms.CheckBox();
            this.SageXferEmpJob = new System.Windows.Forms.CheckBox();
            this.SageXferEmpContact = new System.Windows.Forms.CheckBox();
            this.SageXferEmpBank = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // alwaysTransferEmployeeDetails
            // 
            this.alwaysTransferEmployeeDetails.AutoSize = true;
            this.alwaysTransferEmployeeDetails.Location = new System.Drawing.Point(1, 154);
            this.alwaysTransferEmployeeDetails.Name = "alwaysTransferEmployeeDetails";
            this.alwaysTransferEmployeeDetails.Size = new System.Drawing.Size(421, 17);
            this.alwaysTransferEmployeeDetails.TabIndex = 0;
            this.alwaysTransferEmployeeDetails.Text = "Always transfer the following employee details from Employersafe to Sage Payroll:";
            this.alwaysTransferEmployeeDetails.UseVisualStyleBackColor = true;
            this.alwaysTransferEmployeeDetails.CheckedChanged += new System.EventHandler(this.alwaysTransferEmployeeDetails_CheckedChanged);
            // 
            // SageXferEmpPersonal
            // 
            this.SageXferEmpPersonal.AutoSize = true;
            this.SageXferEmpPersonal.Location = new System.Drawing.Point(24, 177);
            this.SageXferEmpPersonal.Name = "SageXferEmpPersonal";
            this.SageXferEmpPersonal.Size = new System.Drawing.Size(101, 17);
            this.SageXferEmpPersonal.TabIndex = 1;
            this.SageXferEmpPersonal.Tag = "SageXferEmpPersonal";
            this.SageXferEmpPersonal.Text = "Personal details";
            this.SageXferEmpPersonal.UseVisualStyleBackColor = true;
            // 
            // SageXferEmpJob
            // 
            this.SageXferEmpJob.AutoSize = true;
            this.SageXferEmpJob.Location = new System.Drawing.Point(24, 200);
            this.SageXferEmpJob.Name = "SageXferEmpJob";
            this.SageXferEmpJob.Size = new System.Drawing.Size(77, 17);
            this.SageXferEmpJob.TabIndex = 2;
            this.SageXferEmpJob.Tag = "SageXferEmpJob";
            this.SageXferEmpJob.Text = "Job details";
            this.SageXferEmpJob.UseVisualStyleBackColor = true;
            // 
            // SageXferEmpContact
            // 
            this.SageXferEmpContact.AutoSize = true;
            this.SageXferEmpContact.Location = new System.Drawing.Point(24, 223);
            this.SageXferEmpContact.Name = "SageXferEmpContact";
            this.SageXferEmpContact.Size = new System.Drawing.Size(98, 17);
            this.SageXferEmpContact.TabIndex = 3;
            this.SageXferEmpContact.Tag = "SageXferEmpContact";
            this.SageXferEmpContact.Text = "Contact details";
            this.SageXferEmpContact.UseVisualStyleBackColor = true;
            // 
            // SageXferEmpBank
            // 
            this.SageXferEmpBank.AutoSize = true;
            this.SageXferEmpBank.Location = new System.Drawing.Point(24, 246);
            this.SageXferEmpBank.Name = "SageXferEmpBank";
            this.SageXferEmpBank.Size = new System.Drawing.Size(83, 17);
            this.SageXferEmpBank.TabIndex = 4;
            this.SageXferEmpBank.Tag = "SageXferEmpBank";
            this.SageXferEmpBank.Text = "Bank details";
            this.SageXferEmpBank.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(410, 104);
            this.label1.TabIndex = 5;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(-1, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(250, 16);
            this.label2.TabIndex = 6;
            this.label2.Text = "Continuous Employee Details Updates";
            // 
            // AdvancedOptionsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.SageXferEmpBank);
            this.Controls.Add(this.SageXferEmpContact);
            this.Controls.Add(this.SageXferEmpJob);
            this.Controls.Add(this.SageXferEmpPersonal);
            this.Controls.Add(this.alwaysTransferEmployeeDetails);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "AdvancedOptionsControl";
            this.Size = new System.Drawing.Size(419, 275);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
