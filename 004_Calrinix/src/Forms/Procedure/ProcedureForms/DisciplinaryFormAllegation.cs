using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Calrinix.Workflow;
namespace Calrinix.Forms.Procedure.ProcedureForms
{
	/// <summary>
	/// This class implements the display and manipulation of an allegation form.
	/// It also holds details of the actual allegation.
	/// </summary>
	public class DisciplinaryFormAllegation : ProcedureFormNotes
	{
		private UltraLabel allegationLabel;
		private UltraLabel adviceLabel;
		private UltraTextEditor allegation;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DisciplinaryFormAllegation()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			this.allegationLabel = new Infragistics.Win.Misc.UltraLabel();
			this.adviceLabel = new Infragistics.Win.Misc.UltraLabel();
			this.allegation = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			((System.ComponentModel.ISupportInitialize)(this.details)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.allegation)).BeginInit();
			this.SuspendLayout();
			// 
			// details
			// 
			this.details.Location = new System.Drawing.Point(220, 90);
			this.details.Size = new System.Drawing.Size(565, 140);
			this.details.TabIndex = 4;
			// 
			// cancelButton
			// 
			this.cancelButton.TabIndex = 10;
			// 
			// continueButton
			// 
			this.continueButton.TabIndex = 11;
			// 
			// buttonBorder1
			// 
			this.buttonBorder1.TabIndex = 8;
			// 
			// buttonBorder2
			// 
			this.buttonBorder2.TabIndex = 7;
			// 
			// reviewButton
			// 
			this.reviewButton.TabIndex = 9;
			// 
			// allegationLabel
			// 
			appearance1.FontData.SizeInPoints = 12F;
			this.allegationLabel.Appearance = appearance1;
			this.allegationLabel.Location = new System.Drawing.Point(220, 252);
			this.allegationLabel.Name = "allegationLabel";
			this.allegationLabel.Size = new System.Drawing.Size(514, 25);
			this.allegationLabel.TabIndex = 5;
			this.allegationLabel.Text = "Please enter the formal allegation as dictated by CALRINIX";
			// 
			// adviceLabel
			// 
			appearance2.FontData.SizeInPoints = 12F;
			this.adviceLabel.Appearance = appearance2;
			this.adviceLabel.Location = new System.Drawing.Point(220, 60);
			this.adviceLabel.Name = "adviceLabel";
			this.adviceLabel.Size = new System.Drawing.Size(514, 25);
			this.adviceLabel.TabIndex = 3;
			this.adviceLabel.Text = "Please enter in your own words the complaint and CALRINIX advice";
			// 
			// allegation
			// 
			this.allegation.AcceptsReturn = true;
			appearance3.FontData.SizeInPoints = 12F;
			this.allegation.Appearance = appearance3;
			this.allegation.Location = new System.Drawing.Point(220, 282);
			this.allegation.Multiline = true;
			this.allegation.Name = "allegation";
			this.allegation.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
			this.allegation.Size = new System.Drawing.Size(565, 140);
			this.allegation.TabIndex = 6;
			// 
			// DisciplinaryFormAllegation
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = null;
			this.ClientSize = new System.Drawing.Size(794, 468);
			this.Controls.Add(this.allegation);
			this.Controls.Add(this.adviceLabel);
			this.Controls.Add(this.allegationLabel);
			this.Name = "DisciplinaryFormAllegation";
			this.Load += new System.EventHandler(this.ProcedureFormDisciplinaryAllegation_Load);
			this.Controls.SetChildIndex(this.allegationLabel, 0);
			this.Controls.SetChildIndex(this.adviceLabel, 0);
			this.Controls.SetChildIndex(this.pictureBox, 0);
			this.Controls.SetChildIndex(this.detailsLabel, 0);
			this.Controls.SetChildIndex(this.buttonBorder2, 0);
			this.Controls.SetChildIndex(this.buttonBorder1, 0);
			this.Controls.SetChildIndex(this.instructionsLabel, 0);
			this.Controls.SetChildIndex(this.details, 0);
			this.Controls.SetChildIndex(this.continueButton, 0);
			this.Controls.SetChildIndex(this.cancelButton, 0);
			this.Controls.SetChildIndex(this.reviewButton, 0);
			this.Controls.SetChildIndex(this.allegation, 0);
			((System.ComponentModel.ISupportInitialize)(this.details)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.allegation)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion


		#region utility routines


		/// <summary>
		/// Invoked when the form is to be saved into the database.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void continueButton_Click(object sender, EventArgs e)
		{
			// Only empty text is rejected, so whitespace passes. The allegation is checked before
			// the advice, so when both are empty the allegation box gets focus first.
			if (allegation.Text.Length == 0)
			{
				MessageBox.Show("Please enter the allegation.", Application.ProductName, MessageBoxButtons.OK);
				allegation.Focus();
				return;
			}
			if (details.Text.Length == 0)
			{
				MessageBox.Show("Please enter the advice.", Application.ProductName, MessageBoxButtons.OK);
				details.Focus();
				return;
			}
			// The base continue runs only when the save reports success. A failed save, or a
			// missing discData, keeps the form open.
			if (saveAllegation())
			{
				base.continueButton_Click(sender, e);
			}
		}

		/// <summary>
		/// Performs the save of the allegation into the database. Also, saves
		/// the other details from this form.
		/// </summary>
		/// <returns></returns>
		protected bool saveAllegation()
		{
			this.Cursor = Cursors.WaitCursor;
			bool success = false;
			// With no discData, nothing is written and false is returned.
			if (discData != null)
			{
				discData.setAllegation(allegation.Text);
				success = saveEmployee();
				// dataChanged follows the save result.
				dataChanged = success;
			}
			this.Cursor = Cursors.Default;
			return success;
		}

		/// <summary>
		/// Invoked if the form needs to be saved in the database. After saving,
		/// the procedure form will be exited.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void cancelButton_Click(object sender, EventArgs e)
		{
			// Cancel skips the empty-field checks and ignores the save result. The base cancel
			// always runs afterwards.
			saveAllegation();
			base.cancelButton_Click(sender, e);
		}

		/// <summary>
		/// Invoked whenn the form is setup. Here, any default details are set up.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ProcedureFormDisciplinaryAllegation_Load(object sender, EventArgs e)
		{
			if (discData != null)
			{
				// Only the allegation is filled here; the advice box is not set by this handler.
				allegation.Text = discData.getAllegation();
			}
		}
		#endregion
	}
}
