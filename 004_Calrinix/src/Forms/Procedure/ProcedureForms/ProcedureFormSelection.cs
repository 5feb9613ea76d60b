/*
 * Lets the user choose one of up to nine options and passes that choice to the workflow. On load,
 * the task is marked as run and its subtasks are read. Each subtask with status START either
 * describes a due date in the details label (WAITTASK) or fills the next free option button with
 * its description and TASKID. Buttons left unfilled are hidden. A click on a button sends its task
 * ID to workflow.Action and closes the form, while Cancel asks the workflow to undo the task.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.Misc;
using ADODB;

using Calrinix.Workflow;

namespace Calrinix.Forms.Procedure.ProcedureForms
{
	/// <summary>
	/// This form lets the user choose from a list of options
	/// </summary>
	public class ProcedureFormSelection : ProcedureForm
	{
		private UltraButton optionButton1;
		private UltraButton optionButton2;
		private UltraButton optionButton3;
		private UltraButton optionButton4;
		private UltraButton optionButton5;
		private UltraButton optionButton6;
		private UltraButton optionButton7;
		private UltraButton optionButton8;
		private UltraButton optionButton9;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Holds optionButton1 to optionButton9 in that order, so index 0 is filled first by
		/// getOptions and disableButtons hides from the end.
		/// </summary>
		private System.Collections.ArrayList buttons = new System.Collections.ArrayList();

		/// <summary>
		/// Constructor
		/// </summary>
		public ProcedureFormSelection()
		{
			InitializeComponent();

			// The order of these adds fixes which button receives which subtask.
			buttons.Add(this.optionButton1);
			buttons.Add(this.optionButton2);
			buttons.Add(this.optionButton3);
			buttons.Add(this.optionButton4);
			buttons.Add(this.optionButton5);
			buttons.Add(this.optionButton6);
			buttons.Add(this.optionButton7);
			buttons.Add(this.optionButton8);
			buttons.Add(this.optionButton9);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ProcedureFormSelection));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
        	this.optionButton1 = new Infragistics.Win.Misc.UltraButton();
			this.optionButton2 = new Infragistics.Win.Misc.UltraButton();
			this.optionButton3 = new Infragistics.Win.Misc.UltraButton();
			this.optionButton4 = new Infragistics.Win.Misc.UltraButton();
			this.optionButton5 = new Infragistics.Win.Misc.UltraButton();
			this.optionButton6 = new Infragistics.Win.Misc.UltraButton();
			this.optionButton7 = new Infragistics.Win.Misc.UltraButton();
			this.optionButton8 = new Infragistics.Win.Misc.UltraButton();
			this.optionButton9 = new Infragistics.Win.Misc.UltraButton();
			this.SuspendLayout();
			// 
			// reviewButton
			// 
			this.reviewButton.TabIndex = 6;
			// 
			// cancelButton
			// 
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.TabIndex = 7;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// continueButton
			// 
			this.continueButton.Name = "continueButton";
			this.continueButton.TabIndex = 8;
			// 
			// buttonBorder1
			// 
			this.buttonBorder1.Name = "buttonBorder1";
			this.buttonBorder1.TabIndex = 5;
			// 
			// buttonBorder2
			// 
			this.buttonBorder2.Name = "buttonBorder2";
			this.buttonBorder2.TabIndex = 4;
			// 
			// detailsLabel
			// 
			this.detailsLabel.Name = "detailsLabel";
			// 
			// pictureBox
			// 
			this.pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox.Image")));
			this.pictureBox.Name = "pictureBox";
			// 
			// instructionsLabel
			// 
			this.instructionsLabel.Name = "instructionsLabel";
			// 
			// optionButton1
			// 
			appearance1.FontData.BoldAsString = "True";
			appearance1.FontData.SizeInPoints = 10F;
			appearance1.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
			this.optionButton1.Appearance = appearance1;
			this.optionButton1.BackColor = System.Drawing.Color.MistyRose;
			this.optionButton1.Location = new System.Drawing.Point(246, 80);
			this.optionButton1.Name = "optionButton1";
			this.optionButton1.Size = new System.Drawing.Size(118, 60);
			this.optionButton1.TabIndex = 12;
			this.optionButton1.Click += new System.EventHandler(this.optionButton_Click);
			// 
			// optionButton2
			// 
			appearance2.FontData.BoldAsString = "True";
			appearance2.FontData.SizeInPoints = 10F;
			appearance2.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
			this.optionButton2.Appearance = appearance2;
			this.optionButton2.BackColor = System.Drawing.Color.MistyRose;
			this.optionButton2.Location = new System.Drawing.Point(448, 80);
			this.optionButton2.Name = "optionButton2";
			this.optionButton2.Size = new System.Drawing.Size(118, 60);
			this.optionButton2.TabIndex = 13;
			this.optionButton2.Click += new System.EventHandler(this.optionButton_Click);
			// 
			// optionButton3
			// 
			appearance3.FontData.BoldAsString = "True";
			appearance3.FontData.SizeInPoints = 10F;
			appearance3.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
			this.optionButton3.Appearance = appearance3;
			this.optionButton3.BackColor = System.Drawing.Color.MistyRose;
			this.optionButton3.Location = new System.Drawing.Point(650, 80);
			this.optionButton3.Name = "optionButton3";
			this.optionButton3.Size = new System.Drawing.Size(118, 60);
			this.optionButton3.TabIndex = 14;
			this.optionButton3.Click += new System.EventHandler(this.optionButton_Click);
			// 
			// optionButton4
			// 
			appearance4.FontData.BoldAsString = "True";
			appearance4.FontData.SizeInPoints = 10F;
			appearance4.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
			this.optionButton4.Appearance = appearance4;
			this.optionButton4.BackColor = System.Drawing.Color.MistyRose;
			this.optionButton4.Location = new System.Drawing.Point(246, 201);
			this.optionButton4.Name = "optionButton4";
			this.optionButton4.Size = new System.Drawing.Size(118, 60);
			this.optionButton4.TabIndex = 15;
			this.optionButton4.Click += new System.EventHandler(this.optionButton_Click);
			// 
			// optionButton5
			// 
			appearance5.FontData.BoldAsString = "True";
			appearance5.FontData.SizeInPoints = 10F;
			appearance5.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
			this.optionButton5.Appearance = appearance5;
			this.optionButton5.BackColor = System.Drawing.Color.MistyRose;
			this.optionButton5.Location = new System.Drawing.Point(448, 201);
			this.optionButton5.Name = "optionButton5";
			this.optionButton5.Size = new System.Drawing.Size(118, 60);
			this.optionButton5.TabIndex = 16;
			this.optionButton5.Click += new System.EventHandler(this.optionButton_Click);
			// 
			// optionButton6
			// 
			appearance6.FontData.BoldAsString = "True";
			appearance6.FontData.SizeInPoints = 10F;
			appearance6.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
			this.optionButton6.Appearance = appearance6;
			this.optionButton6.BackColor = System.Drawing.Color.MistyRose;
			this.optionButton6.Location = new System.Drawing.Point(650, 201);
			this.optionButton6.Name = "optionButton6";
			this.optionButton6.Size = new System.Drawing.Size(118, 60);
			this.optionButton6.TabIndex = 17;
			this.optionButton6.Click += new System.EventHandler(this.optionButton_Click);
			// 
			// optionButton7
			// 
			appearance7.FontData.BoldAsString = "True";
			appearance7.FontData.SizeInPoints = 10F;
			appearance7.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
			this.optionButton7.Appearance = appearance7;
			this.optionButton7.BackColor = System.Drawing.Color.MistyRose;
			this.optionButton7.Location = new System.Drawing.Point(246, 322);
			this.optionButton7.Name = "optionButton7";
			this.optionButton7.Size = new System.Drawing.Size(118, 60);
			this.optionButton7.TabIndex = 18;
			this.optionButton7.Click += new System.EventHandler(this.optionButton_Click);
			// 
			// optionButton8
			// 
			appearance8.FontData.BoldAsString = "True";
			appearance8.FontData.SizeInPoints = 10F;
			appearance8.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
			this.optionButton8.Appearance = appearance8;
			this.optionButton8.BackColor = System.Drawing.Color.MistyRose;
			this.optionButton8.Location = new System.Drawing.Point(448, 322);
			this.optionButton8.Name = "optionButton8";
			this.optionButton8.Size = new System.Drawing.Size(118, 60);
			this.optionButton8.TabIndex = 19;
			this.optionButton8.Click += new System.EventHandler(this.optionButton_Click);
			// 
			// optionButton9
			// 
			appearance9.FontData.BoldAsString = "True";
			appearance9.FontData.SizeInPoints = 10F;
			appearance9.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
			this.optionButton9.Appearance = appearance9;
			this.optionButton9.BackColor = System.Drawing.Color.MistyRose;
			this.optionButton9.Location = new System.Drawing.Point(650, 322);
			this.optionButton9.Name = "optionButton9";
			this.optionButton9.Size = new System.Drawing.Size(118, 60);
			this.optionButton9.TabIndex = 20;
			this.optionButton9.Click += new System.EventHandler(this.optionButton_Click);
			// 
			// ProcedureFormSelection
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(247)), ((System.Byte)(253)));
			this.ClientSize = new System.Drawing.Size(794, 468);
			this.Controls.Add(this.optionButton9);
			this.Controls.Add(this.optionButton8);
			this.Controls.Add(this.optionButton7);
			this.Controls.Add(this.optionButton6);
			this.Controls.Add(this.optionButton5);
			this.Controls.Add(this.optionButton4);
			this.Controls.Add(this.optionButton3);
			this.Controls.Add(this.optionButton2);
			this.Controls.Add(this.optionButton1);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.Location = new System.Drawing.Point(16, 180);
			this.Name = "ProcedureFormSelection";
			this.Text = "Select Option";
			this.Load += new System.EventHandler(this.ProcedureFormSelection_Load);
			this.Controls.SetChildIndex(this.pictureBox, 0);
			this.Controls.SetChildIndex(this.buttonBorder2, 0);
			this.Controls.SetChildIndex(this.buttonBorder1, 0);
			this.Controls.SetChildIndex(this.detailsLabel, 0);
			this.Controls.SetChildIndex(this.instructionsLabel, 0);
			this.Controls.SetChildIndex(this.continueButton, 0);
			this.Controls.SetChildIndex(this.cancelButton, 0);
			this.Controls.SetChildIndex(this.reviewButton, 0);
			this.Controls.SetChildIndex(this.optionButton1, 0);
			this.Controls.SetChildIndex(this.optionButton2, 0);
			this.Controls.SetChildIndex(this.optionButton3, 0);
			this.Controls.SetChildIndex(this.optionButton4, 0);
			this.Controls.SetChildIndex(this.optionButton5, 0);
			this.Controls.SetChildIndex(this.optionButton6, 0);
			this.Controls.SetChildIndex(this.optionButton7, 0);
			this.Controls.SetChildIndex(this.optionButton8, 0);
			this.Controls.SetChildIndex(this.optionButton9, 0);
			this.ResumeLayout(false);

		}
		#endregion

		private void ProcedureFormSelection_Load(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;

			// The task is marked as run before its options are read; Continue stays disabled
			// because a choice is made by clicking an option button.
			workflow.setRan(instanceID, stageID, taskID);
			this.continueButton.Enabled = false;
			getOptions();

			this.Cursor = Cursors.Default;
		}

		private void getOptions()
		{
			this.Cursor = Cursors.WaitCursor;
			// x counts the selectable subtasks found so far and is the index of the next button to
			// fill.
			int x=0;
			try
			{
				ADODB.Recordset recSubtasks = workflow.getSubtasks(instanceID, stageID, taskID);
				if (recSubtasks != null)
				{
					string status, program;
					while (recSubtasks.EOF != true)
					{
						status = recSubtasks.Fields["STATUS"].Value.ToString();
						program =  recSubtasks.Fields["PROGRAM"].Value.ToString();
						if (status == "START")
						{
							string description  = recSubtasks.Fields["Description"].Value.ToString();
							if (program == "WAITTASK")
							{
								// An empty due value leaves the label unchanged and guards the
								// DateTime cast below.
								if (recSubtasks.Fields["DueForCompletion"].Value.ToString().Length > 0)
								{
									DateTime dueDate =  (DateTime)recSubtasks.Fields["DueForCompletion"].Value;
									TimeSpan diff = dueDate.Subtract(DateTime.Today);

									// Due 2 days before today gives diff.Days -2, so the text is
									// "2 days overdue"; due tomorrow gives "1 day remaining"; due
									// today gives "0 days remaining".
									int days = Math.Abs(diff.Days);

									string timeRemaining = days.ToString() + " day";
									if (days != 1) timeRemaining += "s";
									if (diff.Days < 0)
										timeRemaining += " overdue";
									else
										timeRemaining += " remaining";

									this.detailsLabel.Text = description + " - "+dueDate.ToShortDateString()+" ("+timeRemaining+")";
								}
							}
							else
							{
								string id  = recSubtasks.Fields["TASKID"].Value.ToString();
								
								// Subtasks past the ninth are still counted but have no button to
								// show them.
								if (x < buttons.Count)
								{
									UltraButton button  = buttons[x] as UltraButton;
									button.Tag = id;
									button.Text = description;
								}
								x++;
							}
						}
						recSubtasks.MoveNext();
					}
				}
			}
			catch(System.Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			// This also runs after an exception, so buttons filled before the error stay and the
			// rest are hidden.
			this.disableButtons(x);
			this.Cursor = Cursors.Default;
		}

		protected void disableButtons(int startIndex)
		{
			UltraButton button;
			// A startIndex of nine or more hides nothing.
			for (int x=startIndex; x<this.buttons.Count; x++)
			{
				button = buttons[x] as UltraButton;
				button.Visible = false;
				button.Enabled = false;
			}
		}

		protected void optionButton_Click(object sender, EventArgs e)
		{
			UltraButton button = sender as UltraButton;
			if (button != null)
			{
				this.Cursor = Cursors.WaitCursor;

				if (button.Tag != null)
				{
					// Tag holds the TASKID text stored by getOptions.
					int newTaskID = int.Parse(button.Tag.ToString());
					if (workflow.Action(instanceID, stageID, newTaskID))
					{
						// procedureTaskDone is set to the opposite of isLifeCycleComplete.
						if (workflow.isLifeCycleComplete(instanceID))
							this.procedureTaskDone = false;
						else
							this.procedureTaskDone = true;
					
						this.updateWarningLight = true;
						this.dataChanged = true;
					}
				}

				this.Cursor = Cursors.Default;
				// The form closes with OK even when Tag is null or Action returns false.
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;

			// Asks the workflow to undo this task and flags the change for the caller.
			workflow.setUndo(instanceID, stageID, taskID);

			this.updateWarningLight = true;
			this.dataChanged = true;
			this.Cursor = Cursors.Default;
		}
	}
}
