/*
 * Shows the current licence details in a fixed, read-only dialog and lets the user reset the
 * serial number. On load, the form reads the licence and company manager from its owner, which
 * must be an ICalrinixForm. It fills the installation type, expiry date, days remaining and
 * employee limit from them. The reset button clears the stored serial and activation data after a
 * Yes/No confirmation, then restarts the application.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Controls;
using Calrinix.Controls.Grids;
using Calrinix.Controls.Types;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win;
using Calrinix.Workflow;
using Calrinix.Utils;

namespace Calrinix.Forms.Licence
{
	/// <summary>
	/// Summary description for LicenceForm.
	/// </summary>
	public class LicenceForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Stays null until LicenceForm_Load reads it from the owner, so modifyButton_Click checks
        /// for null before using it.
        /// </summary>
        DeployLX.Licensing.v3.SecureLicense _licence = null;

        UltraLabel expiryDateLabel;
        UltraButton closeButton;
        UltraTextEditor expiryDate;
        UltraTextEditor daysRemaining;
        UltraLabel daysRemainingLabel;
        UltraButton modifyButton;
        UltraLabel ultraLabel1;
        UltraTextEditor installationType;
        Calrinix.Forms.Controls.CalrinixGroupBox calrinixGroupBox1;
        private UltraLabel ultraLabel2;
        private UltraTextEditor maxEmployees;
        /// <summary>
        /// Taken from the owner on load and passed to LicenceLimitChecker to work out the employee
        /// limit.
        /// </summary>
        private CompanyManagerData companyManager;


		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public LicenceForm()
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
				if(components != null)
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
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.closeButton = new Infragistics.Win.Misc.UltraButton();
            this.modifyButton = new Infragistics.Win.Misc.UltraButton();
            this.calrinixGroupBox1 = new Calrinix.Forms.Controls.CalrinixGroupBox();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.maxEmployees = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.installationType = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.expiryDateLabel = new Infragistics.Win.Misc.UltraLabel();
            this.expiryDate = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.daysRemainingLabel = new Infragistics.Win.Misc.UltraLabel();
            this.daysRemaining = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.calrinixGroupBox1)).BeginInit();
            this.calrinixGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxEmployees)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.installationType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.expiryDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.daysRemaining)).BeginInit();
            this.SuspendLayout();
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(254, 178);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 13;
            this.closeButton.Text = "Close";
            // 
            // modifyButton
            // 
            this.modifyButton.Location = new System.Drawing.Point(99, 178);
            this.modifyButton.Name = "modifyButton";
            this.modifyButton.Size = new System.Drawing.Size(149, 23);
            this.modifyButton.TabIndex = 12;
            this.modifyButton.Text = "Enter new serial number";
            this.modifyButton.Click += new System.EventHandler(this.modifyButton_Click);
            // 
            // calrinixGroupBox1
            // 
            appearance1.FontData.BoldAsString = "True";
            this.calrinixGroupBox1.Appearance = appearance1;
            this.calrinixGroupBox1.BackColor = System.Drawing.Color.Transparent;
            appearance2.BorderColor = System.Drawing.Color.SteelBlue;
            this.calrinixGroupBox1.ContentAreaAppearance = appearance2;
            this.calrinixGroupBox1.Controls.Add(this.ultraLabel2);
            this.calrinixGroupBox1.Controls.Add(this.maxEmployees);
            this.calrinixGroupBox1.Controls.Add(this.ultraLabel1);
            this.calrinixGroupBox1.Controls.Add(this.installationType);
            this.calrinixGroupBox1.Controls.Add(this.expiryDateLabel);
            this.calrinixGroupBox1.Controls.Add(this.expiryDate);
            this.calrinixGroupBox1.Controls.Add(this.daysRemainingLabel);
            this.calrinixGroupBox1.Controls.Add(this.daysRemaining);
            this.calrinixGroupBox1.Location = new System.Drawing.Point(12, 12);
            this.calrinixGroupBox1.Name = "calrinixGroupBox1";
            this.calrinixGroupBox1.Size = new System.Drawing.Size(405, 151);
            this.calrinixGroupBox1.SupportThemes = false;
            this.calrinixGroupBox1.TabIndex = 15;
            this.calrinixGroupBox1.Text = "Licence Details";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(22, 110);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(109, 16);
            this.ultraLabel2.TabIndex = 15;
            this.ultraLabel2.Text = "Max Employees:";
            // 
            // maxEmployees
            // 
            this.maxEmployees.Location = new System.Drawing.Point(137, 107);
            this.maxEmployees.Name = "maxEmployees";
            this.maxEmployees.ReadOnly = true;
            this.maxEmployees.Size = new System.Drawing.Size(88, 21);
            this.maxEmployees.TabIndex = 16;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(22, 29);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(109, 16);
            this.ultraLabel1.TabIndex = 14;
            this.ultraLabel1.Text = "Installation Type:";
            // 
            // installationType
            // 
            this.installationType.Location = new System.Drawing.Point(137, 26);
            this.installationType.Name = "installationType";
            this.installationType.ReadOnly = true;
            this.installationType.Size = new System.Drawing.Size(219, 21);
            this.installationType.TabIndex = 2;
            // 
            // expiryDateLabel
            // 
            this.expiryDateLabel.Location = new System.Drawing.Point(22, 56);
            this.expiryDateLabel.Name = "expiryDateLabel";
            this.expiryDateLabel.Size = new System.Drawing.Size(109, 16);
            this.expiryDateLabel.TabIndex = 3;
            this.expiryDateLabel.Text = "Expiry Date:";
            // 
            // expiryDate
            // 
            this.expiryDate.Location = new System.Drawing.Point(137, 53);
            this.expiryDate.Name = "expiryDate";
            this.expiryDate.ReadOnly = true;
            this.expiryDate.Size = new System.Drawing.Size(88, 21);
            this.expiryDate.TabIndex = 4;
            // 
            // daysRemainingLabel
            // 
            this.daysRemainingLabel.Location = new System.Drawing.Point(22, 83);
            this.daysRemainingLabel.Name = "daysRemainingLabel";
            this.daysRemainingLabel.Size = new System.Drawing.Size(109, 16);
            this.daysRemainingLabel.TabIndex = 5;
            this.daysRemainingLabel.Text = "Days Remaining:";
            // 
            // daysRemaining
            // 
            this.daysRemaining.Location = new System.Drawing.Point(137, 80);
            this.daysRemaining.Name = "daysRemaining";
            this.daysRemaining.ReadOnly = true;
            this.daysRemaining.Size = new System.Drawing.Size(44, 21);
            this.daysRemaining.TabIndex = 6;
            // 
            // LicenceForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.ClientSize = new System.Drawing.Size(429, 223);
            this.ControlBox = false;
            this.Controls.Add(this.calrinixGroupBox1);
            this.Controls.Add(this.modifyButton);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "LicenceForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Licence Details";
            this.Load += new System.EventHandler(this.LicenceForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.calrinixGroupBox1)).EndInit();
            this.calrinixGroupBox1.ResumeLayout(false);
            this.calrinixGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxEmployees)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.installationType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.expiryDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.daysRemaining)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        private void LicenceForm_Load(object sender, EventArgs e)
        {
            try
            {
                // A missing owner or one that is not an ICalrinixForm throws here or on the next
                // line; the catch below reports it and cancels the dialog.
                ICalrinixForm owner = (ICalrinixForm)Owner;
                _licence = owner.DeployLXLicence;
                companyManager = owner.CompanyManager;
                if (_licence == null)
                {
                    new MessageDialogue { Message = Calrinix.Controls.Properties.Resources.UI_MissingLicence }.ShowDialog();

                    // Execution still falls through to the owner-type check below after this, so
                    // the field visibility is set even when no licence exists.
                    DialogResult = DialogResult.Cancel;
                }
                else
                {
                    DeployLX.Licensing.v3.TimeMonitor tm = _licence.GetTimeMonitor();
                    // The days are rounded down, so 12.7 days remaining shows as "12".
                    daysRemaining.Text = Math.Floor(tm.TimeRemaining.TotalDays).ToString();
                    // The fractional days are added to midnight today and then cut back to a date,
                    // so 12.7 days from today gives the date 12 days ahead, which matches the
                    // floored count above.
                    expiryDate.Text = DateTime.Today.AddDays(tm.TimeRemaining.TotalDays).Date.ToShortDateString();
                    if (_licence.IsTrial)
                    {
                        installationType.Text = "Trial";
                        // Trial installations cannot enter a new serial here, and no employee
                        // limit is looked up for them.
                        modifyButton.Enabled = false;
                        maxEmployees.Text = "Unlimited";
                    }
                    else
                    {
                        installationType.Text = "Licensed";
                        int maxEmp = LicenceLimitChecker.GetMaxEmployees(companyManager, _licence);
                        // This code treats Int32.MaxValue from the checker as no limit.
                        if (maxEmp == Int32.MaxValue)
                        {
                            maxEmployees.Text = "Unlimited";
                        }
                        else
                        {
                            maxEmployees.Text = maxEmp.ToString();
                        }
                    }
                }

                Type ownerType = owner.GetType();
                // Only the exact type name is compared, so a subclass of CalrinixForm also hides
                // the employee limit row.
                if (ownerType.Name != "CalrinixForm")
                {
                    maxEmployees.Visible = false;
                    ultraLabel2.Visible = false;                    
                }
            }
            catch(Exception ex)
            {
                new MessageDialogue { Message = string.Format(Calrinix.Controls.Properties.Resources.UI_ErrorLicence, ex.Message) }.ShowDialog();

                // Any failure while reading the owner or the licence cancels the dialog after the
                // message is shown.
                DialogResult = DialogResult.Cancel;
                return;
            }
        }

        private void modifyButton_Click(object sender, EventArgs e)
        {
            if(new MessageDialogue 
                {
                    ShowYesNoInsteadOfOkCancel = true,
                    ShowNegativeResponseButton = true,
                    Message = String.Format(Calrinix.Controls.Properties.Resources.UI_ResetSerialConfirmation, Application.ProductName),
                    MessageSubject = Calrinix.Controls.Properties.Resources.UI_ResetSerialSubject
                }.ShowDialog() == DialogResult.Yes)
            {
                if (_licence != null)
                {
                    // Passing true clears both the serial numbers and the activation data before
                    // the restart.
                    _licence.ClearSerialNumbersAndActivationData(true);
                }
                // The application restarts even when no licence was loaded.
                Application.Restart();
            }
        }
    }
}
