using System;
using System.Windows.Forms;

using Calrinix.Data;
using Calrinix.Data.Interfaces;

namespace Calrinix.Forms
{
	/// <summary>
	/// Asks for the password of a given user before a protected action goes ahead; closes with
	/// OK only when the password matches.
	/// </summary>
	public class AuthorisationForm : System.Windows.Forms.Form
	{
		private LoginManagerData manager = new LoginManagerData();
		private string username = string.Empty;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label messageLabel;
		private System.Windows.Forms.Label passwordLabel;
		private System.Windows.Forms.TextBox passwordText;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;

		public AuthorisationForm()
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
			this.passwordLabel = new System.Windows.Forms.Label();
			this.passwordText = new System.Windows.Forms.TextBox();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// messageLabel
			// 
			this.messageLabel.Location = new System.Drawing.Point(12, 12);
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.Size = new System.Drawing.Size(296, 32);
			this.messageLabel.TabIndex = 0;
			// 
			// passwordLabel
			// 
			this.passwordLabel.Location = new System.Drawing.Point(12, 54);
			this.passwordLabel.Name = "passwordLabel";
			this.passwordLabel.Size = new System.Drawing.Size(80, 20);
			this.passwordLabel.TabIndex = 1;
			this.passwordLabel.Text = "Password";
			// 
			// passwordText
			// 
			this.passwordText.Location = new System.Drawing.Point(98, 52);
			this.passwordText.Name = "passwordText";
			this.passwordText.PasswordChar = '*';
			this.passwordText.Size = new System.Drawing.Size(210, 20);
			this.passwordText.TabIndex = 2;
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(152, 88);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 26);
			this.okButton.TabIndex = 3;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(233, 88);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 26);
			this.cancelButton.TabIndex = 4;
			this.cancelButton.Text = "Cancel";
			// 
			// AuthorisationForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(322, 128);
			this.Controls.Add(this.messageLabel);
			this.Controls.Add(this.passwordLabel);
			this.Controls.Add(this.passwordText);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AuthorisationForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Authorisation";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		public void setLoginManagerAdo(ILoginManagerAdo ado)
		{
			manager.setLoginManagerAdo(ado);
		}

		public void setUsername(string user)
		{
			username = user;
			messageLabel.Text = "Please enter the password of " + user + " to authorise this action.";
		}

		/// <summary>
		/// A wrong password keeps the form open for another try.
		/// </summary>
		private void okButton_Click(object sender, EventArgs e)
		{
			LoginData login = manager.getLogin(username);
			if (login != null && string.Compare(login.getPassword(), passwordText.Text, true) == 0)
			{
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				MessageBox.Show("The password is incorrect.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				passwordText.Focus();
				passwordText.SelectAll();
			}
		}
	}
}
