using System;
using System.Windows.Forms;

namespace Calrinix
{
	/// <summary>
	/// Shows the full text of one payroll link error.
	/// </summary>
	public class SageErrorMoreInformationForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TextBox information;
		private System.Windows.Forms.Button closeButton;

		public SageErrorMoreInformationForm(string information)
		{
			InitializeComponent();
			this.information.Text = information;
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
			this.information = new System.Windows.Forms.TextBox();
			this.closeButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// information
			// 
			this.information.Location = new System.Drawing.Point(12, 12);
			this.information.Multiline = true;
			this.information.Name = "information";
			this.information.ReadOnly = true;
			this.information.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.information.Size = new System.Drawing.Size(456, 200);
			this.information.TabIndex = 0;
			// 
			// closeButton
			// 
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.closeButton.Location = new System.Drawing.Point(393, 222);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(75, 26);
			this.closeButton.TabIndex = 1;
			this.closeButton.Text = "Close";
			// 
			// SageErrorMoreInformationForm
			// 
			this.AcceptButton = this.closeButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.closeButton;
			this.ClientSize = new System.Drawing.Size(480, 260);
			this.Controls.Add(this.information);
			this.Controls.Add(this.closeButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SageErrorMoreInformationForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Sage Link Error";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
