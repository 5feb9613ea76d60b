using System;
using System.Windows.Forms;

namespace Calrinix.Workflow.Forms
{
	/// <summary>
	/// Asks the decision of a decision task. The first button takes the LINKTRUE path and closes
	/// with OK; the second takes the other path and closes with Cancel, as does closing the form.
	/// </summary>
	public class TaskDecisionForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label decision;
		private System.Windows.Forms.Button trueButton;
		private System.Windows.Forms.Button falseButton;

		public TaskDecisionForm()
		{
			InitializeComponent();
		}

		public void setDecisionText(string text)
		{
			this.decision.Text = text;
		}

		public void setButtonText(string trueText, string falseText)
		{
			this.trueButton.Text = trueText;
			this.falseButton.Text = falseText;
		}

		private void InitializeComponent()
		{
			this.decision = new System.Windows.Forms.Label();
			this.trueButton = new System.Windows.Forms.Button();
			this.falseButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			// decision
			//
			this.decision.Location = new System.Drawing.Point(8, 8);
			this.decision.Name = "decision";
			this.decision.Size = new System.Drawing.Size(376, 64);
			this.decision.TabIndex = 0;
			//
			// trueButton
			//
			this.trueButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.trueButton.Location = new System.Drawing.Point(8, 80);
			this.trueButton.Name = "trueButton";
			this.trueButton.Size = new System.Drawing.Size(184, 23);
			this.trueButton.TabIndex = 1;
			//
			// falseButton
			//
			this.falseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.falseButton.Location = new System.Drawing.Point(200, 80);
			this.falseButton.Name = "falseButton";
			this.falseButton.Size = new System.Drawing.Size(184, 23);
			this.falseButton.TabIndex = 2;
			//
			// TaskDecisionForm
			//
			this.AcceptButton = this.trueButton;
			this.CancelButton = this.falseButton;
			this.ClientSize = new System.Drawing.Size(392, 111);
			this.Controls.Add(this.decision);
			this.Controls.Add(this.trueButton);
			this.Controls.Add(this.falseButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TaskDecisionForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Decision";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
