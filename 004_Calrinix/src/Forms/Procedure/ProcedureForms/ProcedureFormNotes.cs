using System;
using System.Windows.Forms;

namespace Calrinix.Forms.Procedure.ProcedureForms
{
	/// <summary>
	/// Procedure task form with a notes box. The notes are stored against the workflow task
	/// when the user continues or finishes for now.
	/// </summary>
	public class ProcedureFormNotes : ProcedureForm
	{
		protected Infragistics.Win.UltraWinEditors.UltraTextEditor details;
		protected Infragistics.Win.Misc.UltraLabel notesLabel;
		private System.ComponentModel.Container components = null;

		public ProcedureFormNotes()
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
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			this.notesLabel = new Infragistics.Win.Misc.UltraLabel();
			this.details = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			((System.ComponentModel.ISupportInitialize)(this.details)).BeginInit();
			this.SuspendLayout();
			// 
			// notesLabel
			// 
			this.notesLabel.Location = new System.Drawing.Point(220, 250);
			this.notesLabel.Name = "notesLabel";
			this.notesLabel.Size = new System.Drawing.Size(514, 25);
			this.notesLabel.TabIndex = 3;
			this.notesLabel.Text = "Notes";
			// 
			// details
			// 
			this.details.AcceptsReturn = true;
			appearance1.FontData.SizeInPoints = 12F;
			this.details.Appearance = appearance1;
			this.details.Location = new System.Drawing.Point(220, 280);
			this.details.Multiline = true;
			this.details.Name = "details";
			this.details.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
			this.details.Size = new System.Drawing.Size(565, 140);
			this.details.TabIndex = 4;
			// 
			// ProcedureFormNotes
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(794, 468);
			this.Controls.Add(this.notesLabel);
			this.Controls.Add(this.details);
			this.Name = "ProcedureFormNotes";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			this.Load += new System.EventHandler(this.ProcedureFormNotes_Load);
			((System.ComponentModel.ISupportInitialize)(this.details)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private void ProcedureFormNotes_Load(object sender, EventArgs e)
		{
			details.Text = workflow.getTaskNotes(instanceID, stageID, taskID);
		}

		/// <summary>
		/// The notes are stored before the task is passed.
		/// </summary>
		protected override void continueButton_Click(object sender, EventArgs e)
		{
			workflow.setTaskNotes(instanceID, stageID, taskID, details.Text);
			base.continueButton_Click(sender, e);
		}

		/// <summary>
		/// "Finish For Now" keeps the notes typed so far; the task stays open.
		/// </summary>
		protected virtual void cancelButton_Click(object sender, EventArgs e)
		{
			workflow.setTaskNotes(instanceID, stageID, taskID, details.Text);
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
	}
}
