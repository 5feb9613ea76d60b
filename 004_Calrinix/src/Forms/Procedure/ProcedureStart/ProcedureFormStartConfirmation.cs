using System;
using System.Windows.Forms;

namespace Calrinix.Forms.Procedure.ProcedureStart
{
	/// <summary>
	/// Asks the user to confirm the start of a disciplinary or grievance procedure, naming
	/// what starting one means; OK starts it.
	/// </summary>
	public class ProcedureFormStartConfirmation : System.Windows.Forms.Form
	{
		private Infragistics.Win.Misc.UltraLabel titleLabel;
		private System.Windows.Forms.RichTextBox messageLabel;
		private Infragistics.Win.Misc.UltraButton okButton;
		private Infragistics.Win.Misc.UltraButton cancelButton;
		private System.ComponentModel.Container components = null;

		public ProcedureFormStartConfirmation()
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
			this.titleLabel = new Infragistics.Win.Misc.UltraLabel();
			this.messageLabel = new System.Windows.Forms.RichTextBox();
			this.okButton = new Infragistics.Win.Misc.UltraButton();
			this.cancelButton = new Infragistics.Win.Misc.UltraButton();
			this.SuspendLayout();
			// 
			// titleLabel
			// 
			appearance1.FontData.SizeInPoints = 14F;
			appearance1.ForeColor = System.Drawing.Color.RoyalBlue;
			this.titleLabel.Appearance = appearance1;
			this.titleLabel.Location = new System.Drawing.Point(16, 16);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Size = new System.Drawing.Size(400, 28);
			this.titleLabel.TabIndex = 0;
			// 
			// messageLabel
			// 
			this.messageLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.messageLabel.Location = new System.Drawing.Point(16, 52);
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.ReadOnly = true;
			this.messageLabel.Size = new System.Drawing.Size(400, 120);
			this.messageLabel.TabIndex = 1;
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(260, 184);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 26);
			this.okButton.TabIndex = 2;
			this.okButton.Text = "OK";
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(341, 184);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 26);
			this.cancelButton.TabIndex = 3;
			this.cancelButton.Text = "Cancel";
			// 
			// ProcedureFormStartConfirmation
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(432, 224);
			this.Controls.Add(this.titleLabel);
			this.Controls.Add(this.messageLabel);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProcedureFormStartConfirmation";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Start Procedure";
			this.ResumeLayout(false);
		}
		#endregion

		public void setDisciplinary()
		{
			setProcedure("Disciplinary");
		}

		public void setGrievance()
		{
			setProcedure("Grievance");
		}

		private void setProcedure(string type)
		{
			this.Text = "Start " + type + " Procedure";
			titleLabel.Text = "Start a " + type.ToLower() + " procedure?";
			messageLabel.Text = "A new " + type.ToLower() + " procedure will be started for this employee. " +
				"You will be guided through each of its stages, and its tasks will appear in the list of current tasks.\n\n" +
				"Click OK to start the procedure, or Cancel to go back.";
		}
	}
}
