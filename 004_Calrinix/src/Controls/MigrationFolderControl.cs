using System;
using System.IO;
using System.Windows.Forms;

using Calrinix.Controls.Wizard;

namespace Calrinix.Controls
{
	/// <summary>
	/// Migration wizard page choosing the folder the employee files of one kind (documents, photos) are
	/// copied to; the page of each kind names it and keeps the folder once the page validates.
	/// </summary>
	public abstract class MigrationFolderControl : WizardControlData
	{
		private System.ComponentModel.IContainer components = null;
		private Infragistics.Win.Misc.UltraLabel locationLabel;
		protected Infragistics.Win.UltraWinEditors.UltraTextEditor location;
		private Infragistics.Win.Misc.UltraButton browseButton;
		private string kind;

		/// <param name="kind">what the folder holds: "documents", "photos"</param>
		protected MigrationFolderControl(string kind)
		{
			this.kind = kind;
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

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.locationLabel = new Infragistics.Win.Misc.UltraLabel();
			this.location = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.browseButton = new Infragistics.Win.Misc.UltraButton();
			((System.ComponentModel.ISupportInitialize)(this.location)).BeginInit();
			this.SuspendLayout();
			// 
			// titleLabel
			// 
			this.titleLabel.Text = "Location of employee " + kind;
			// 
			// instructionsLabel
			// 
			this.instructionsLabel.Text = "Choose the folder the employee " + kind + " will be copied to. Each employee's files go into a folder of their own inside it.";
			// 
			// locationLabel
			// 
			this.locationLabel.Location = new System.Drawing.Point(256, 130);
			this.locationLabel.Name = "locationLabel";
			this.locationLabel.Size = new System.Drawing.Size(561, 20);
			this.locationLabel.TabIndex = 4;
			this.locationLabel.Text = "Folder:";
			// 
			// location
			// 
			this.location.Location = new System.Drawing.Point(256, 154);
			this.location.Name = "location";
			this.location.Size = new System.Drawing.Size(480, 21);
			this.location.TabIndex = 5;
			// 
			// browseButton
			// 
			this.browseButton.Location = new System.Drawing.Point(742, 152);
			this.browseButton.Name = "browseButton";
			this.browseButton.Size = new System.Drawing.Size(75, 24);
			this.browseButton.TabIndex = 6;
			this.browseButton.Text = "Browse...";
			this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
			// 
			// MigrationFolderControl
			// 
			this.Controls.Add(this.locationLabel);
			this.Controls.Add(this.location);
			this.Controls.Add(this.browseButton);
			this.Name = "MigrationFolderControl";
			((System.ComponentModel.ISupportInitialize)(this.location)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private void browseButton_Click(object sender, EventArgs e)
		{
			using (FolderBrowserDialog dialog = new FolderBrowserDialog())
			{
				dialog.SelectedPath = location.Text;
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					location.Text = dialog.SelectedPath;
				}
			}
		}

		/// <summary>Keeps the chosen folder in MigrationHelper.</summary>
		protected abstract void keepFolder(string folder);

		/// <summary>
		/// A folder must be chosen and exist: the wizard stores it as the saved location of its kind.
		/// </summary>
		public override bool validateData()
		{
			string folder = location.Text.Trim();
			if (folder.Length == 0)
			{
				MessageBox.Show("Please choose a folder for the employee " + kind + ".", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}
			else if (!Directory.Exists(folder))
			{
				MessageBox.Show("The folder " + folder + " does not exist.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}
			keepFolder(folder);
			return true;
		}
	}
}
