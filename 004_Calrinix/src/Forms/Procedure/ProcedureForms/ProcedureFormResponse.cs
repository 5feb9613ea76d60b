using System;

namespace Calrinix.Forms.Procedure.ProcedureForms
{
	/// <summary>
	/// Procedure task form recording the employee's response; the response is kept as the
	/// task's notes.
	/// </summary>
	public class ProcedureFormResponse : ProcedureFormNotes
	{
		public ProcedureFormResponse()
		{
			this.notesLabel.Text = "Please enter the employee's response";
			this.Name = "ProcedureFormResponse";
		}

		protected override void continueButton_Click(object sender, EventArgs e)
		{
			// A response must be given before the procedure moves on.
			if (details.Text.Length == 0)
			{
				System.Windows.Forms.MessageBox.Show("Please enter the response.", System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK);
				details.Focus();
				return;
			}
			base.continueButton_Click(sender, e);
		}
	}
}
