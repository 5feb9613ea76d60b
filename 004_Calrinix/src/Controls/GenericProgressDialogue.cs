using System;
using System.Windows.Forms;

namespace Calrinix.Controls
{
	/// <summary>
	/// A small window with a message and a moving progress bar, shown while something of
	/// unknown length runs; the code that shows it closes it.
	/// </summary>
	public class GenericProgressDialogue : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label messageLabel;
		private System.Windows.Forms.ProgressBar progressBar;

		public GenericProgressDialogue()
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
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// messageLabel
			// 
			this.messageLabel.Location = new System.Drawing.Point(12, 12);
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.Size = new System.Drawing.Size(296, 20);
			this.messageLabel.TabIndex = 0;
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(12, 40);
			this.progressBar.MarqueeAnimationSpeed = 50;
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(296, 18);
			this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			this.progressBar.TabIndex = 1;
			// 
			// GenericProgressDialogue
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(320, 72);
			this.ControlBox = false;
			this.Controls.Add(this.messageLabel);
			this.Controls.Add(this.progressBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "GenericProgressDialogue";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = Application.ProductName;
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Shows the given message above the progress bar.
		/// </summary>
		public void UpdateText(string text)
		{
			messageLabel.Text = text;
		}
	}
}
