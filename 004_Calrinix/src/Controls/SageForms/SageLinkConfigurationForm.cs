using System;
using System.IO;
using System.Windows.Forms;

using Calrinix.Ado;
using Calrinix.Data;

namespace Calrinix.Controls.SageForms
{
	/// <summary>
	/// Sage→Configure Payroll Link: turns the payroll link on or off, names the Sage Payroll
	/// company data file (the path the payroll link connects to) and the Sage user the link logs in as, what a transfer sends
	/// (employees, absences), whether this computer may run it, and holds the advanced transfer options. OK stores the
	/// settings in the company details, the allowed machines and the program options.
	/// </summary>
	public class SageLinkConfigurationForm : System.Windows.Forms.Form
	{
		private AdoConnectionManager ado;
		private CompanyData companyDetails;
		private ApplicationData appData;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.CheckBox payrollLinkEnabled;
		private System.Windows.Forms.Label locationLabel;
		private System.Windows.Forms.TextBox payrollLocation;
		private System.Windows.Forms.Button browseButton;
		private System.Windows.Forms.Label usernameLabel;
		private System.Windows.Forms.TextBox sageUsername;
		private System.Windows.Forms.Label passwordLabel;
		private System.Windows.Forms.TextBox sagePassword;
		private System.Windows.Forms.CheckBox transferEmployees;
		private System.Windows.Forms.CheckBox transferAbsences;
		private System.Windows.Forms.CheckBox allowThisMachine;
		private AdvancedOptionsControl advancedOptions;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;

		public SageLinkConfigurationForm(AdoConnectionManager ado, CompanyData companyDetails, ApplicationData appData)
		{
			InitializeComponent();
			this.ado = ado;
			this.companyDetails = companyDetails;
			this.appData = appData;
		}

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
		private void InitializeComponent()
		{
			this.payrollLinkEnabled = new System.Windows.Forms.CheckBox();
			this.locationLabel = new System.Windows.Forms.Label();
			this.payrollLocation = new System.Windows.Forms.TextBox();
			this.browseButton = new System.Windows.Forms.Button();
			this.usernameLabel = new System.Windows.Forms.Label();
			this.sageUsername = new System.Windows.Forms.TextBox();
			this.passwordLabel = new System.Windows.Forms.Label();
			this.sagePassword = new System.Windows.Forms.TextBox();
			this.transferEmployees = new System.Windows.Forms.CheckBox();
			this.transferAbsences = new System.Windows.Forms.CheckBox();
			this.allowThisMachine = new System.Windows.Forms.CheckBox();
			this.advancedOptions = new Calrinix.Controls.SageForms.AdvancedOptionsControl();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// payrollLinkEnabled
			// 
			this.payrollLinkEnabled.Location = new System.Drawing.Point(12, 12);
			this.payrollLinkEnabled.Name = "payrollLinkEnabled";
			this.payrollLinkEnabled.Size = new System.Drawing.Size(300, 20);
			this.payrollLinkEnabled.TabIndex = 0;
			this.payrollLinkEnabled.Text = "Enable the Sage Payroll link";
			// 
			// locationLabel
			// 
			this.locationLabel.Location = new System.Drawing.Point(12, 44);
			this.locationLabel.Name = "locationLabel";
			this.locationLabel.Size = new System.Drawing.Size(120, 20);
			this.locationLabel.TabIndex = 1;
			this.locationLabel.Text = "Payroll data file";
			// 
			// payrollLocation
			// 
			this.payrollLocation.Location = new System.Drawing.Point(138, 42);
			this.payrollLocation.Name = "payrollLocation";
			this.payrollLocation.Size = new System.Drawing.Size(260, 20);
			this.payrollLocation.TabIndex = 2;
			// 
			// browseButton
			// 
			this.browseButton.Location = new System.Drawing.Point(404, 40);
			this.browseButton.Name = "browseButton";
			this.browseButton.Size = new System.Drawing.Size(75, 24);
			this.browseButton.TabIndex = 3;
			this.browseButton.Text = "Browse...";
			this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
			// 
			// usernameLabel
			// 
			this.usernameLabel.Location = new System.Drawing.Point(12, 74);
			this.usernameLabel.Name = "usernameLabel";
			this.usernameLabel.Size = new System.Drawing.Size(120, 20);
			this.usernameLabel.TabIndex = 4;
			this.usernameLabel.Text = "Sage user name";
			// 
			// sageUsername
			// 
			this.sageUsername.Location = new System.Drawing.Point(138, 72);
			this.sageUsername.Name = "sageUsername";
			this.sageUsername.Size = new System.Drawing.Size(160, 20);
			this.sageUsername.TabIndex = 5;
			// 
			// passwordLabel
			// 
			this.passwordLabel.Location = new System.Drawing.Point(12, 104);
			this.passwordLabel.Name = "passwordLabel";
			this.passwordLabel.Size = new System.Drawing.Size(120, 20);
			this.passwordLabel.TabIndex = 6;
			this.passwordLabel.Text = "Sage password";
			// 
			// sagePassword
			// 
			this.sagePassword.Location = new System.Drawing.Point(138, 102);
			this.sagePassword.Name = "sagePassword";
			this.sagePassword.PasswordChar = '*';
			this.sagePassword.Size = new System.Drawing.Size(160, 20);
			this.sagePassword.TabIndex = 7;
			// 
			// transferEmployees
			// 
			this.transferEmployees.Location = new System.Drawing.Point(12, 132);
			this.transferEmployees.Name = "transferEmployees";
			this.transferEmployees.Size = new System.Drawing.Size(460, 20);
			this.transferEmployees.TabIndex = 8;
			this.transferEmployees.Text = "Transfer employees to Sage Payroll";
			// 
			// transferAbsences
			// 
			this.transferAbsences.Location = new System.Drawing.Point(12, 156);
			this.transferAbsences.Name = "transferAbsences";
			this.transferAbsences.Size = new System.Drawing.Size(460, 20);
			this.transferAbsences.TabIndex = 9;
			this.transferAbsences.Text = "Transfer their absences and holidays with them";
			// 
			// allowThisMachine
			// 
			this.allowThisMachine.Location = new System.Drawing.Point(12, 180);
			this.allowThisMachine.Name = "allowThisMachine";
			this.allowThisMachine.Size = new System.Drawing.Size(460, 20);
			this.allowThisMachine.TabIndex = 10;
			this.allowThisMachine.Text = "Run the payroll link from this computer (" + Environment.MachineName + ")";
			// 
			// advancedOptions
			// 
			this.advancedOptions.Location = new System.Drawing.Point(12, 210);
			this.advancedOptions.Name = "advancedOptions";
			this.advancedOptions.TabIndex = 11;
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.Location = new System.Drawing.Point(323, 504);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 26);
			this.okButton.TabIndex = 12;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(404, 504);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 26);
			this.cancelButton.TabIndex = 13;
			this.cancelButton.Text = "Cancel";
			// 
			// SageLinkConfigurationForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(492, 542);
			this.Controls.Add(this.payrollLinkEnabled);
			this.Controls.Add(this.locationLabel);
			this.Controls.Add(this.payrollLocation);
			this.Controls.Add(this.browseButton);
			this.Controls.Add(this.usernameLabel);
			this.Controls.Add(this.sageUsername);
			this.Controls.Add(this.passwordLabel);
			this.Controls.Add(this.sagePassword);
			this.Controls.Add(this.transferEmployees);
			this.Controls.Add(this.transferAbsences);
			this.Controls.Add(this.allowThisMachine);
			this.Controls.Add(this.advancedOptions);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SageLinkConfigurationForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Configure Sage Payroll Link";
			this.Load += new System.EventHandler(this.SageLinkConfigurationForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void SageLinkConfigurationForm_Load(object sender, EventArgs e)
		{
			if (companyDetails != null)
			{
				payrollLinkEnabled.Checked = companyDetails.getPayrollLinkEnabled();
				payrollLocation.Text = companyDetails.getSagePayrollDatabaseLocation();
				sageUsername.Text = companyDetails.getSageUsername();
				sagePassword.Text = companyDetails.getSagePassword();
				transferEmployees.Checked = companyDetails.getTransferEmployees();
				transferAbsences.Checked = companyDetails.getTransferAbsences();
			}
			allowThisMachine.Checked = machines().isSageLinkAllowedForMachine(Environment.MachineName);
			advancedOptions.AdoConnectionManager = ado;
			advancedOptions.AppData = appData;
			advancedOptions.SetupCheckboxes();
		}

		private void browseButton_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.FileName = payrollLocation.Text;
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					payrollLocation.Text = dialog.FileName;
				}
			}
		}

		/// <summary>
		/// With the link on, the payroll data file must exist (the payroll link opens it by its path); the settings are stored only when
		/// every check passes.
		/// </summary>
		private void okButton_Click(object sender, EventArgs e)
		{
			if (payrollLinkEnabled.Checked && !File.Exists(payrollLocation.Text.Trim()))
			{
				MessageBox.Show("Please choose the Sage Payroll company data file.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				payrollLocation.Focus();
				return;
			}
			if (!advancedOptions.ValidateUserInput())
			{
				return;
			}

			if (companyDetails != null)
			{
				companyDetails.setPayrollLinkEnabled(payrollLinkEnabled.Checked);
				companyDetails.setSagePayrollDatabaseLocation(payrollLocation.Text.Trim());
				companyDetails.setSageUsername(sageUsername.Text);
				companyDetails.setSagePassword(sagePassword.Text);
				companyDetails.setTransferEmployees(transferEmployees.Checked);
				companyDetails.setTransferAbsences(transferAbsences.Checked);

				CompanyManagerData companyManager = new CompanyManagerData();
				companyManager.setCompanyManagerAdo(ado.getCompanyManagerAdo());
				companyManager.update(companyDetails);
			}
			SageAllowedMachinesManagerData allowed = machines();
			if (allowThisMachine.Checked && !allowed.isSageLinkAllowedForMachine(Environment.MachineName))
			{
				SageAllowedMachinesData machine = new SageAllowedMachinesData();
				machine.setMachineName(Environment.MachineName);
				allowed.save(ref machine);
			}
			else if (!allowThisMachine.Checked)
			{
				foreach (SageAllowedMachinesData machine in allowed.getSageAllowedMachinesList())
				{
					if (machine.getMachineName() == Environment.MachineName)
						allowed.delete(machine.getID());
				}
			}
			advancedOptions.SaveOptions();
			this.DialogResult = DialogResult.OK;
		}

		private SageAllowedMachinesManagerData machines()
		{
			SageAllowedMachinesManagerData allowed = new SageAllowedMachinesManagerData();
			allowed.setSageAllowedMachinesManagerAdo(ado.getSageAllowedMachinesManagerAdo());
			return allowed;
		}
	}
}
