using System;
using System.Drawing;
using System.Windows.Forms;

using Calrinix.Data;
using Calrinix.Data.Interfaces;

namespace Calrinix.Forms
{
	/// <summary>
	/// Asks for a user name and password and checks them against the logins in the database.
	/// The form closes with OK for a valid login (getUsername then gives the user), Cancel when
	/// the user gives up, and Abort when the login could not be checked or was wrong, which the
	/// caller answers with the matching message.
	/// </summary>
	public class LoginForm : System.Windows.Forms.Form
	{
		private LoginManagerData manager = new LoginManagerData();
		private string username = string.Empty;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label titleLabel;
		private System.Windows.Forms.Label usernameLabel;
		private System.Windows.Forms.TextBox usernameText;
		private System.Windows.Forms.Label passwordLabel;
		private System.Windows.Forms.TextBox passwordText;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;

		public LoginForm()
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
			this.titleLabel = new System.Windows.Forms.Label();
			this.usernameLabel = new System.Windows.Forms.Label();
			this.usernameText = new System.Windows.Forms.TextBox();
			this.passwordLabel = new System.Windows.Forms.Label();
			this.passwordText = new System.Windows.Forms.TextBox();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// titleLabel
			// 
			this.titleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.titleLabel.ForeColor = System.Drawing.Color.RoyalBlue;
			this.titleLabel.Location = new System.Drawing.Point(12, 12);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Size = new System.Drawing.Size(296, 24);
			this.titleLabel.TabIndex = 0;
			this.titleLabel.Text = "Please log in";
			// 
			// usernameLabel
			// 
			this.usernameLabel.Location = new System.Drawing.Point(12, 50);
			this.usernameLabel.Name = "usernameLabel";
			this.usernameLabel.Size = new System.Drawing.Size(80, 20);
			this.usernameLabel.TabIndex = 1;
			this.usernameLabel.Text = "User name";
			// 
			// usernameText
			// 
			this.usernameText.Location = new System.Drawing.Point(98, 48);
			this.usernameText.MaxLength = 50;
			this.usernameText.Name = "usernameText";
			this.usernameText.Size = new System.Drawing.Size(210, 20);
			this.usernameText.TabIndex = 2;
			// 
			// passwordLabel
			// 
			this.passwordLabel.Location = new System.Drawing.Point(12, 80);
			this.passwordLabel.Name = "passwordLabel";
			this.passwordLabel.Size = new System.Drawing.Size(80, 20);
			this.passwordLabel.TabIndex = 3;
			this.passwordLabel.Text = "Password";
			// 
			// passwordText
			// 
			this.passwordText.Location = new System.Drawing.Point(98, 78);
			this.passwordText.MaxLength = 50;
			this.passwordText.Name = "passwordText";
			this.passwordText.PasswordChar = '*';
			this.passwordText.Size = new System.Drawing.Size(210, 20);
			this.passwordText.TabIndex = 4;
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(152, 116);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 26);
			this.okButton.TabIndex = 5;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(233, 116);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 26);
			this.cancelButton.TabIndex = 6;
			this.cancelButton.Text = "Cancel";
			// 
			// LoginForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(247)), ((System.Byte)(253)));
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(322, 156);
			this.Controls.Add(this.titleLabel);
			this.Controls.Add(this.usernameLabel);
			this.Controls.Add(this.usernameText);
			this.Controls.Add(this.passwordLabel);
			this.Controls.Add(this.passwordText);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LoginForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Login";
			this.Load += new System.EventHandler(this.LoginForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		public void setLoginManagerAdo(ILoginManagerAdo ado)
		{
			manager.setLoginManagerAdo(ado);
		}

		/// <summary>
		/// The user who logged in; empty until a login succeeds.
		/// </summary>
		public string getUsername()
		{
			return username;
		}

		private void LoginForm_Load(object sender, EventArgs e)
		{
			this.Text = Application.ProductName + " Login";
			usernameText.Focus();
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			this.DialogResult = checkLogin(usernameText.Text.Trim(), passwordText.Text);
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Passwords are kept as typed and compared without regard to case. A login that cannot be
		/// read (no data source, no database) gives Abort with no user, as does a wrong one.
		/// </summary>
		private DialogResult checkLogin(string user, string password)
		{
			LoginData login = null;
			try
			{
				login = manager.getLogin(user);
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex.Message);
				return DialogResult.Abort;
			}

			if (login != null && string.Compare(login.getPassword(), password, true) == 0)
			{
				username = login.getUserID();
				return DialogResult.OK;
			}
			return DialogResult.Abort;
		}
	}
}
