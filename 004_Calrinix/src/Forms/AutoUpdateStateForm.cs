using System;
using System.Collections;
using System.Windows.Forms;

using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Data.Enums;

namespace Calrinix.Forms
{
	/// <summary>
	/// Help→Software Update: whether the program checks for new versions when it starts (none,
	/// normal releases, or normal and prerelease ones). The choice is the company's
	/// AutoUpdateState.
	/// </summary>
	public class AutoUpdateStateForm : System.Windows.Forms.Form
	{
		private CompanyManagerData companyManager = new CompanyManagerData();

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label messageLabel;
		private System.Windows.Forms.RadioButton dontCheck;
		private System.Windows.Forms.RadioButton normalCheck;
		private System.Windows.Forms.RadioButton prereleaseCheck;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;

		public AutoUpdateStateForm()
		{
			InitializeComponent();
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
			this.messageLabel = new System.Windows.Forms.Label();
			this.dontCheck = new System.Windows.Forms.RadioButton();
			this.normalCheck = new System.Windows.Forms.RadioButton();
			this.prereleaseCheck = new System.Windows.Forms.RadioButton();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// messageLabel
			// 
			this.messageLabel.Location = new System.Drawing.Point(12, 12);
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.Size = new System.Drawing.Size(336, 20);
			this.messageLabel.TabIndex = 0;
			this.messageLabel.Text = "When the program starts, check for new versions:";
			// 
			// dontCheck
			// 
			this.dontCheck.Location = new System.Drawing.Point(24, 38);
			this.dontCheck.Name = "dontCheck";
			this.dontCheck.Size = new System.Drawing.Size(320, 20);
			this.dontCheck.TabIndex = 1;
			this.dontCheck.Text = "Never";
			// 
			// normalCheck
			// 
			this.normalCheck.Location = new System.Drawing.Point(24, 62);
			this.normalCheck.Name = "normalCheck";
			this.normalCheck.Size = new System.Drawing.Size(320, 20);
			this.normalCheck.TabIndex = 2;
			this.normalCheck.Text = "Released versions";
			// 
			// prereleaseCheck
			// 
			this.prereleaseCheck.Location = new System.Drawing.Point(24, 86);
			this.prereleaseCheck.Name = "prereleaseCheck";
			this.prereleaseCheck.Size = new System.Drawing.Size(320, 20);
			this.prereleaseCheck.TabIndex = 3;
			this.prereleaseCheck.Text = "Released and prerelease versions";
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(192, 118);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 26);
			this.okButton.TabIndex = 4;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(273, 118);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 26);
			this.cancelButton.TabIndex = 5;
			this.cancelButton.Text = "Cancel";
			// 
			// AutoUpdateStateForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(360, 156);
			this.Controls.Add(this.messageLabel);
			this.Controls.Add(this.dontCheck);
			this.Controls.Add(this.normalCheck);
			this.Controls.Add(this.prereleaseCheck);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AutoUpdateStateForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Software Update";
			this.Load += new System.EventHandler(this.AutoUpdateStateForm_Load);
			this.ResumeLayout(false);
		}
		#endregion

		public void SetManagers(AdoConnectionManager ado)
		{
			companyManager.setCompanyManagerAdo(ado.getCompanyManagerAdo());
		}

		private CompanyData getCompany()
		{
			ArrayList companyList = companyManager.getCompanyList();
			return (companyList != null && companyList.Count > 0) ? companyList[0] as CompanyData : null;
		}

		private void AutoUpdateStateForm_Load(object sender, EventArgs e)
		{
			CompanyData company = getCompany();
			int state = company != null ? company.getAutoUpdateState() : (int)AutoUpdateState.DontCheck;
			dontCheck.Checked = state == (int)AutoUpdateState.DontCheck;
			normalCheck.Checked = state == (int)AutoUpdateState.NormalCheck;
			prereleaseCheck.Checked = state == (int)AutoUpdateState.PrereleaseCheck;
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			CompanyData company = getCompany();
			if (company != null)
			{
				AutoUpdateState state = AutoUpdateState.DontCheck;
				if (normalCheck.Checked)
				{
					state = AutoUpdateState.NormalCheck;
				}
				else if (prereleaseCheck.Checked)
				{
					state = AutoUpdateState.PrereleaseCheck;
				}
				company.setAutoUpdateState((int)state);
				companyManager.update(company);
			}
			this.DialogResult = DialogResult.OK;
		}
	}
}
