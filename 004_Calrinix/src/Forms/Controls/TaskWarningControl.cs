/*
 * Status panel that shows a severity heading, an attention line and a description under the light
 * picture inherited from its base, and raises ShowTasks when that picture is clicked.
 * updateWarningLight asks the base for a colour, picks one of three text sets from it and returns
 * that same colour, so the caller sees the colour the labels were chosen from.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using Infragistics.Win.Misc;

namespace Calrinix.Forms.Controls
{
	public class TaskWarningControl : TaskWarningControlClass
	{
		/// <summary>
		/// Raised from the light picture's click, passing that click's own sender and arguments
		/// through unchanged.
		/// </summary>
		public event ShowTasksEventHandler ShowTasks;
		private UltraLabel attentionLabel;
		private UltraLabel severityDescLabel;
		private UltraLabel severityLabel;

		public TaskWarningControl()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.attentionLabel = new Infragistics.Win.Misc.UltraLabel();
			this.severityDescLabel = new Infragistics.Win.Misc.UltraLabel();
			this.severityLabel = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.Controls.Add(this.attentionLabel);
			this.ultraGroupBox1.Controls.Add(this.severityDescLabel);
			this.ultraGroupBox1.Controls.Add(this.severityLabel);
			this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBox1.Size = new System.Drawing.Size(300, 155);
			this.ultraGroupBox1.TabIndex = 2;
			// 
			// attentionLabel
			// 
			this.attentionLabel.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;
			this.attentionLabel.BackColor = System.Drawing.Color.Transparent;
			this.attentionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.attentionLabel.Location = new System.Drawing.Point(12, 89);
			this.attentionLabel.Name = "attentionLabel";
			this.attentionLabel.Size = new System.Drawing.Size(276, 24);
			this.attentionLabel.TabIndex = 2;
			//
			// lightsPicture
			//
			this.lightsPicture.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lightsPicture.Location = new System.Drawing.Point(125, 14);
			this.lightsPicture.Size = new System.Drawing.Size(48, 48);
			this.lightsPicture.TabIndex = 0;
			this.lightsPicture.Click += new System.EventHandler( this.lightsPicture_Click );
			this.lightsPicture.DefaultImage = ((System.Drawing.Image)(new System.Resources.ResourceManager(typeof(TaskWarningControl)).GetObject("lightsPicture.DefaultImage")));
			// 
			// severityDescLabel
			// 
			this.severityDescLabel.Appearance.ForeColor = System.Drawing.Color.DimGray;
			this.severityDescLabel.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;
			this.severityDescLabel.BackColor = System.Drawing.Color.Transparent;
			this.severityDescLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.severityDescLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.severityDescLabel.Location = new System.Drawing.Point(12, 113);
			this.severityDescLabel.Name = "severityDescLabel";
			this.severityDescLabel.Size = new System.Drawing.Size(276, 28);
			this.severityDescLabel.TabIndex = 3;
			// 
			// severityLabel
			// 
			this.severityLabel.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;
			this.severityLabel.BackColor = System.Drawing.Color.Transparent;
			this.severityLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.severityLabel.Location = new System.Drawing.Point(12, 65);
			this.severityLabel.Name = "severityLabel";
			this.severityLabel.Size = new System.Drawing.Size(276, 24);
			this.severityLabel.TabIndex = 1;
			// 
			// TaskWarningControl
			// 
			this.Name = "TaskWarningControl";
			this.Size = new System.Drawing.Size(300, 155);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	
		/// <summary>
		/// Updates the warning lights corresponding to the work status level.
		/// </summary>
		public System.Drawing.Color updateWarningLight(long locationID, long departmentID)
		{
			// The first argument to the base colour lookup is fixed at zero here; only the
			// location and department vary between calls.
			System.Drawing.Color lightColor = base.updateLightColour(0, locationID, departmentID); 

			// Any colour equal to neither of the two ARGB values below falls through to the
			// up-to-date texts.
			if (lightColor == Color.FromArgb(-65536))
			{
				severityLabel.Text = "URGENT";
				attentionLabel.Text = "Attention Required";
				severityDescLabel.Text = "Potential legislation breached.";
			}
			else if (lightColor == Color.FromArgb(-214764))
			{
				severityLabel.Text = "WARNING";
				attentionLabel.Text = "Upcoming Deadlines";
				severityDescLabel.Text = "There are tasks approaching their due dates.";
			}
			else
			{
				severityLabel.Text = "UP TO DATE";
				attentionLabel.Text = "Nothing Outstanding";
				severityDescLabel.Text = "All outstanding tasks completed.";
			}

			return lightColor;
		}

		private void lightsPicture_Click(object sender, System.EventArgs e)
		{
			this.ShowTasks(sender, e);	//Open tasklist
		}
	}
}
