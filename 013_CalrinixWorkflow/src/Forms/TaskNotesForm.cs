using System;
using System.Windows.Forms;

namespace Calrinix.Workflow.Forms
{
	/// <summary>
	/// Asks for the notes of a workflow task. The caller sets the prompt as the form's Text and the
	/// current notes with setNotes; after OK, getNotes returns what was entered.
	/// </summary>
	public class TaskNotesForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox notes;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;

		public TaskNotesForm()
		{
			InitializeComponent();
		}

		public void setNotes(string text)
		{
			this.notes.Text = text;
		}

		public string getNotes()
		{
			return this.notes.Text;
		}

		private void InitializeComponent()
		{
			this.notes = new System.Windows.Forms.TextBox();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			// notes
			//
			this.notes.Location = new System.Drawing.Point(8, 8);
			this.notes.Multiline = true;
			this.notes.Name = "notes";
			this.notes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.notes.Size = new System.Drawing.Size(376, 184);
			this.notes.TabIndex = 0;
			//
			// okButton
			//
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(228, 200);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "OK";
			//
			// cancelButton
			//
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(309, 200);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Cancel";
			//
			// TaskNotesForm
			//
			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(392, 231);
			this.Controls.Add(this.notes);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TaskNotesForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Notes";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
