using System;
using System.Windows.Forms;

using Calrinix.Ado;
using Calrinix.Data;

namespace Calrinix.Forms
{
	/// <summary>
	/// Asks for the client id CALRINIX gave the customer, which the data transfers identify the
	/// customer by, and stores it in the FTP settings. Cancel leaves the stored id as it was; the
	/// prompt then comes back at the next start.
	/// </summary>
	public class ClientIdForm : System.Windows.Forms.Form
	{
		private AdoConnectionManager ado;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label messageLabel;
		private System.Windows.Forms.Label clientIdLabel;
		private System.Windows.Forms.TextBox clientId;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;

		public ClientIdForm()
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
			this.clientIdLabel = new System.Windows.Forms.Label();
			this.clientId = new System.Windows.Forms.TextBox();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// messageLabel
			// 
			this.messageLabel.Location = new System.Drawing.Point(12, 12);
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.Size = new System.Drawing.Size(336, 44);
			this.messageLabel.TabIndex = 0;
			this.messageLabel.Text = "Please enter the client id given to you by CALRINIX. You can find it on your licence documents or get it from the helpdesk.";
			// 
			// clientIdLabel
			// 
			this.clientIdLabel.Location = new System.Drawing.Point(12, 66);
			this.clientIdLabel.Name = "clientIdLabel";
			this.clientIdLabel.Size = new System.Drawing.Size(80, 20);
			this.clientIdLabel.TabIndex = 1;
			this.clientIdLabel.Text = "Client id";
			// 
			// clientId
			// 
			this.clientId.Location = new System.Drawing.Point(98, 64);
			this.clientId.MaxLength = 10;
			this.clientId.Name = "clientId";
			this.clientId.Size = new System.Drawing.Size(120, 20);
			this.clientId.TabIndex = 2;
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(192, 100);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 26);
			this.okButton.TabIndex = 3;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(273, 100);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 26);
			this.cancelButton.TabIndex = 4;
			this.cancelButton.Text = "Cancel";
			// 
			// ClientIdForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(360, 140);
			this.Controls.Add(this.messageLabel);
			this.Controls.Add(this.clientIdLabel);
			this.Controls.Add(this.clientId);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ClientIdForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Client Id";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		public void SetManagers(AdoConnectionManager ado)
		{
			this.ado = ado;
		}

		/// <summary>
		/// The id is stored first and then checked with the same rule the start-up uses, so an
		/// id that would be rejected at the next start is refused here (and the old one put back).
		/// </summary>
		private void okButton_Click(object sender, EventArgs e)
		{
			FtpSettingsData settings = FtpSettingsManagerData.FtpSetup(ado);
			FtpSettingsManagerData manager = new FtpSettingsManagerData();
			manager.setFtpSettingsManagerAdo(ado.getFtpSettingsManagerAdo());

			string oldId = settings.getClientID();
			settings.setClientID(clientId.Text.Trim());
			manager.update(settings);

			if (FtpSettingsManagerData.ClientIdValid(ado))
			{
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				settings.setClientID(oldId);
				manager.update(settings);
				MessageBox.Show("The client id is not valid. Please check it and try again.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				clientId.Focus();
			}
		}
	}
}
