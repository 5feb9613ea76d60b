/*
 * Serves as the base dialog for one task in a disciplinary or grievance procedure, driven by a
 * Workflow instance. The caller sets up managers with setManager and identifies the task with
 * setProcedureData before showing the form. This order matters because the Load handler asks the
 * workflow for the task's help text and description using instanceID, stageID and taskID. Continue
 * marks the task passed and closes with OK, and Review opens an update form for the record.
 * Afterwards the caller reads procedureTaskDone, dataChanged and updateWarningLight through the
 * public getters. Whichever of discData or grievData is set decides which record the save and
 * review paths use.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Forms.Procedure.Disciplinary;
using Calrinix.Forms.Procedure.Grievance;
using Calrinix.Utils;
using Calrinix.Workflow;

namespace Calrinix.Forms.Procedure.ProcedureForms
{
	/// <summary>
	/// Base procedure form
	/// </summary>
	public class ProcedureForm : System.Windows.Forms.Form
	{
		#region Member variables
		
		protected Calrinix.Workflow.Workflow 	workflow = new Calrinix.Workflow.Workflow();
		protected EmployeeDisciplinaryData 	discData;
		protected EmployeeDisciplinaryManagerData discManager = new EmployeeDisciplinaryManagerData();
		protected EmployeeGrievanceData 	grievData;
		protected EmployeeGrievanceManagerData grievManager = new EmployeeGrievanceManagerData();
		protected AdoConnectionManager 		adoManager;
		protected string 					formName = string.Empty;
		/// <summary>
		/// Set by continueButton_Click from the workflow's life-cycle check and read through
		/// isProcedureTaskDone.
		/// </summary>
		protected bool 						procedureTaskDone;
		/// <summary>
		/// Set true by Continue, or copied from the update form after Review; read through
		/// updateWarning.
		/// </summary>
		protected bool 						updateWarningLight;
		protected bool 						dataChanged;
		protected long 						employeeID;
		protected string 					instanceID;
		protected int 						stageID;
		protected int 						taskID;
		private System.ComponentModel.Container components = null;
		protected Infragistics.Win.Misc.UltraButton cancelButton;
        protected Infragistics.Win.Misc.UltraButton continueButton;
        protected Infragistics.Win.Misc.UltraLabel buttonBorder1;
        protected Infragistics.Win.Misc.UltraLabel buttonBorder2;
        protected Infragistics.Win.Misc.UltraLabel detailsLabel;
        protected Infragistics.Win.UltraWinEditors.UltraPictureBox pictureBox;
        protected System.Windows.Forms.RichTextBox instructionsLabel;
        protected Infragistics.Win.Misc.UltraButton reviewButton;

		
		#endregion Member variables

		#region Constructor/Destructor

		public ProcedureForm()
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

		#endregion Constructor/Destructor

		#region Form controls

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ProcedureForm));
            this.reviewButton = new Infragistics.Win.Misc.UltraButton();
            this.cancelButton = new Infragistics.Win.Misc.UltraButton();
            this.continueButton = new Infragistics.Win.Misc.UltraButton();
            this.buttonBorder1 = new Infragistics.Win.Misc.UltraLabel();
            this.buttonBorder2 = new Infragistics.Win.Misc.UltraLabel();
            this.detailsLabel = new Infragistics.Win.Misc.UltraLabel();
            this.pictureBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.instructionsLabel = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // reviewButton
            // 
            this.reviewButton.Location = new System.Drawing.Point(8, 439);
            this.reviewButton.Name = "reviewButton";
            this.reviewButton.Size = new System.Drawing.Size(100, 23);
            this.reviewButton.TabIndex = 5;
            this.reviewButton.Text = "Review";
            this.reviewButton.Click += new System.EventHandler(this.reviewButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(580, 439);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 23);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "Finish For Now";
            // 
            // continueButton
            // 
            this.continueButton.Location = new System.Drawing.Point(685, 439);
            this.continueButton.Name = "continueButton";
            this.continueButton.Size = new System.Drawing.Size(100, 23);
            this.continueButton.TabIndex = 7;
            this.continueButton.Text = "Continue";
            this.continueButton.Click += new System.EventHandler(this.continueButton_Click);
            // 
            // buttonBorder1
            // 
            this.buttonBorder1.BackColor = System.Drawing.Color.DarkBlue;
            this.buttonBorder1.Location = new System.Drawing.Point(0, 432);
            this.buttonBorder1.Name = "buttonBorder1";
            this.buttonBorder1.Size = new System.Drawing.Size(794, 36);
            this.buttonBorder1.TabIndex = 4;
            // 
            // buttonBorder2
            // 
            this.buttonBorder2.BackColor = System.Drawing.Color.Silver;
            this.buttonBorder2.Location = new System.Drawing.Point(0, 426);
            this.buttonBorder2.Name = "buttonBorder2";
            this.buttonBorder2.Size = new System.Drawing.Size(794, 6);
            this.buttonBorder2.TabIndex = 3;
            // 
            // detailsLabel
            // 
            appearance1.FontData.SizeInPoints = 14F;
            appearance1.ForeColor = System.Drawing.Color.RoyalBlue;
            appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.detailsLabel.Appearance = appearance1;
            this.detailsLabel.Location = new System.Drawing.Point(57, 15);
            this.detailsLabel.Name = "detailsLabel";
            this.detailsLabel.Size = new System.Drawing.Size(724, 28);
            this.detailsLabel.TabIndex = 1;
            // 
            // pictureBox
            // 
            this.pictureBox.BorderShadowColor = System.Drawing.Color.Empty;
            this.pictureBox.Image = ((object)(resources.GetObject("pictureBox.Image")));
            this.pictureBox.Location = new System.Drawing.Point(8, 8);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(48, 48);
            this.pictureBox.TabIndex = 0;
            // 
            // instructionsLabel
            // 
            this.instructionsLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(247)), ((System.Byte)(253)));
            this.instructionsLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.instructionsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.instructionsLabel.Location = new System.Drawing.Point(8, 60);
            this.instructionsLabel.Name = "instructionsLabel";
            this.instructionsLabel.ReadOnly = true;
            this.instructionsLabel.Size = new System.Drawing.Size(202, 362);
            this.instructionsLabel.TabIndex = 2;
            this.instructionsLabel.Text = "";
            // 
            // ProcedureForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(247)), ((System.Byte)(253)));
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(794, 468);
            this.ControlBox = false;
            this.Controls.Add(this.instructionsLabel);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.detailsLabel);
            this.Controls.Add(this.reviewButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.continueButton);
            this.Controls.Add(this.buttonBorder1);
            this.Controls.Add(this.buttonBorder2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ProcedureForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Procedure Form";
            this.Load += new System.EventHandler(this.ProcedureForm_Load);
            this.ResumeLayout(false);

        }
		#endregion Windows Form Designer generated code

		#region Public Methods

		public void setFormName(string txt)
		{
			formName = txt;
		}

		/// <summary>
		/// Has the Procedure Task been completed
		/// </summary>
		/// <returns>condition</returns>
		public bool isProcedureTaskDone()
		{
			return procedureTaskDone;
		}

		/// <summary>
		/// Has any change been made to the data through the form
		/// </summary>
		/// <returns>condition</returns>
		public bool hasDataChanged()
		{
			return dataChanged;
		}

		public bool updateWarning()
		{
			return updateWarningLight;
		}

        public void setManager(AdoConnectionManager ado)
        {
            // Needs a non-null manager. Each data manager gets its own ado object, and the
            // workflow is given the same manager so Load and Continue can use it.
            this.discManager.setEmployeeDisciplinaryManagerAdo(ado.getEmployeeDisciplinaryManagerAdo());
            this.grievManager.setEmployeeGrievanceManagerAdo(ado.getEmployeeGrievanceManagerAdo());
            adoManager = ado;
            this.workflow.setManagers(ado);
        }
		
		public void setGrievanceData(EmployeeGrievanceData d)
		{
			grievData = d;
		}
		public void setDisciplinaryData(EmployeeDisciplinaryData d)
		{
			discData = d;
		}
		
		
		/// <summary>
		/// Sets the data FKs that were passed into this form.
		/// </summary>
		public void setProcedureData(long employee, string instance, string stage, string task)
		{
			this.employeeID = employee;
			this.instanceID = instance;
			
			// If either string fails to parse, both IDs fall back to 0: with stage "3" and task
			// "x", stageID is first set to 3 and then reset in the catch.
			try
			{
				this.stageID = int.Parse(stage);
				this.taskID = int.Parse(task);
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex.Message);
				this.stageID = 0;
				this.taskID = 0;
			}
		}

		#endregion Public Methods

		#region Protected Member Methods

		/// <summary>
		/// Disciplinary data wins when both records are set; with neither set nothing is saved and
		/// false is returned.
		/// </summary>
		protected bool saveEmployee()
		{
			if (discData != null)
			{
				return saveDisciplinary();
			}
			else if (grievData != null)
			{
				return saveGrievance();
			}
			
			return false;
		}
		
		protected bool saveDisciplinary()
		{
			if (discData == null)
            {
                return false;
            }

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            bool retVal = false;

            if (this.discManager != null)
            {
                // A snapshot taken before the update lets a failed or throwing update put discData
                // back as it was before the attempt.
                EmployeeDisciplinaryData oldNote = new EmployeeDisciplinaryData();

                discData.CopyTo(oldNote);

                try
                {
                    retVal = this.discManager.update(discData);

                    if (retVal)
                    {
                        this.discManager.update(discData);
                    }
                }
                catch (ArgumentException e)
                {
                    // Errors are shown to the user and swallowed; retVal stays false, so the
                    // snapshot is restored below.
                    MessageBox.Show(e.Message,
                        Application.ProductName,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Warning);
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message,
                        Application.ProductName,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Warning);
                }

                if (!retVal)
                {
                    oldNote.CopyTo(discData);
                }
            }

            // The wait cursor is reset on every path past the null check, since exceptions are
            // caught above.
            this.Cursor = System.Windows.Forms.Cursors.Default;

            return retVal;
		}
		
		protected bool saveGrievance()
		{
			if (grievData == null)
            {
                return false;
            }

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            bool retVal = false;

            if (this.grievManager != null)
            {
                // Same snapshot-and-restore scheme as saveDisciplinary, applied to grievData.
                EmployeeGrievanceData oldNote = new EmployeeGrievanceData();

                grievData.CopyTo(oldNote);

                try
                {
                    retVal = this.grievManager.update(grievData);

                    if (retVal)
                    {
                        this.grievManager.update(grievData);
                    }
                }
                catch (ArgumentException e)
                {
                    MessageBox.Show(e.Message,
                        Application.ProductName,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Warning);
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message,
                        Application.ProductName,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Warning);
                }

                if (!retVal)
                {
                    oldNote.CopyTo(grievData);
                }
            }

            this.Cursor = System.Windows.Forms.Cursors.Default;

            return retVal;
        }
		
		#endregion Protected Member Methods

		#endregion Form controls
		
		/// <summary>
		/// Marks the task passed in the workflow, then records the outcome for the caller before
		/// closing with OK. An override replaces this whole sequence.
		/// </summary>
		protected virtual void continueButton_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			this.workflow.setPassed(this.instanceID,this.stageID,this.taskID);
			
			updateWarningLight = true;

			// test procedure for completeness
			if(this.workflow.isLifeCycleComplete(this.instanceID))
			{
				this.procedureTaskDone = false;
			}
			else
			{
				this.procedureTaskDone = true;
			}
			
			dataChanged = true;

			this.Cursor = Cursors.Default;
			this.DialogResult = DialogResult.OK;
			
			this.Close();
		}

		private void ProcedureForm_Load(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
            // Help text is tried as RTF first. RichTextBox rejects text that is not valid RTF with
            // an exception, and the same text is then shown as plain text.
            string helpText = workflow.getTaskHelpText(instanceID, stageID, taskID);
            try
            {
                instructionsLabel.Rtf = helpText;
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
                instructionsLabel.Text = helpText;
            }

            detailsLabel.Text = this.workflow.getTaskDescription(this.instanceID, this.stageID, this.taskID);

			
			this.Cursor = Cursors.Default;
		}
		
		private void reviewButton_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;

			// The update form type follows whichever record was supplied. Each branch fetches the
			// record again by instanceID rather than passing the one held here.
			EmployeeProcedureUpdateForm frm = null;
			if (discData != null)
			{
				frm = new Calrinix.Forms.Procedure.Disciplinary.EmployeeDisciplinaryUpdateForm();
				EmployeeDisciplinaryData dis = discManager.getDisciplinary(instanceID);
				frm.setData(dis);
			}
			else if (grievData != null)
			{
				frm = new Calrinix.Forms.Procedure.Grievance.EmployeeGrievanceUpdateForm();
				EmployeeGrievanceData dis = grievManager.getGrievance(instanceID);
				frm.setData(dis);
			}
			else
			{
				frm = new EmployeeProcedureUpdateForm();
			}

			// Without a manager the update form is created but never shown, and the flags keep
			// their values.
			if(adoManager != null)
			{
				EmployeeManagerData empManager = new EmployeeManagerData();
				empManager.setEmployeeManagerAdo(adoManager.getEmployeeManagerAdo());

				EmployeeData emp = empManager.getEmployee(employeeID);

				frm.setProcedureID(instanceID);
				frm.setManager(adoManager);
				frm.setEmployeeData(emp);
				
				frm.ShowDialog();
				
				// The flags are copied back after the modal dialog closes, replacing whatever
				// Continue or an earlier Review set.
				updateWarningLight = frm.updateWarningLight;
				dataChanged = frm.dataChanged;
			}
			
			this.Cursor = Cursors.Default;
		}
	}
}
