/*
 * Lets the user start either a disciplinary or a grievance procedure for the employee in the
 * inherited employeeID field; each choice has an icon button and a bold hot-tracked label that
 * share one click handler. A handler asks the inherited checkActiveProcedures whether to go on,
 * shows a confirmation dialog, and on OK saves a new record, starts a workflow instance using the
 * id that save produced, and writes the instance id back with update. The form closes only when
 * the record save succeeded. A hidden play button opens a video from a help folder beside the
 * executable.
 */
namespace Calrinix.Forms.Procedure.ProcedureStart
{
    #region Directives

    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using Calrinix.Data;
    using Calrinix.Data.Enums;
    using Infragistics.Win.Misc;

    #endregion

    /// <summary>
    /// Form for starting a disciplinary or grievance procedure.
    /// </summary>
    public class ProcedureFormStartDisciplinaryGrievance : ProcedureFormStart
    {
        /// <summary>
        /// Commponents of the form
        /// </summary>
        private UltraLabel grievanceDescLabel;
        private UltraLabel disciplinaryDescLabel;
        /// <summary>
        /// Created disabled and invisible in InitializeComponent, so its handler runs only if other
        /// code enables and shows it.
        /// </summary>
        private UltraButton playButton;
        private UltraButton grievanceButton;
        private UltraLabel grievanceLabel;
        private UltraButton disciplinaryButton;
        private UltraLabel disciplinaryLabel;
        /// <summary>
        /// Never assigned in InitializeComponent, so it stays null unless set elsewhere; Dispose
        /// checks for that.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public ProcedureFormStartDisciplinaryGrievance()
        {
            // Required for Win Form Designer support
            // This call is required by the Win.Form Designer.
            InitializeComponent();
        }

        #region Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ProcedureFormStartDisciplinaryGrievance));
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this.grievanceDescLabel = new Infragistics.Win.Misc.UltraLabel();
            this.disciplinaryDescLabel = new Infragistics.Win.Misc.UltraLabel();
            this.playButton = new Infragistics.Win.Misc.UltraButton();
            this.grievanceButton = new Infragistics.Win.Misc.UltraButton();
            this.grievanceLabel = new Infragistics.Win.Misc.UltraLabel();
            this.disciplinaryButton = new Infragistics.Win.Misc.UltraButton();
            this.disciplinaryLabel = new Infragistics.Win.Misc.UltraLabel();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.Name = "titleLabel";
            // 
            // titlePicture
            // 
            this.titlePicture.Name = "titlePicture";
            // 
            // closeButton
            // 
            this.closeButton.Name = "closeButton";
            this.closeButton.TabIndex = 9;
            // 
            // grievanceDescLabel
            // 
            appearance1.ForeColor = System.Drawing.Color.DimGray;
            this.grievanceDescLabel.Appearance = appearance1;
            this.grievanceDescLabel.BackColor = System.Drawing.Color.Transparent;
            this.grievanceDescLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.grievanceDescLabel.Location = new System.Drawing.Point(127, 211);
            this.grievanceDescLabel.Name = "grievanceDescLabel";
            this.grievanceDescLabel.Size = new System.Drawing.Size(290, 30);
            this.grievanceDescLabel.TabIndex = 8;
            this.grievanceDescLabel.Text = "Start a new grievance procedure for an employee.";
            // 
            // disciplinaryDescLabel
            // 
            appearance2.ForeColor = System.Drawing.Color.DimGray;
            this.disciplinaryDescLabel.Appearance = appearance2;
            this.disciplinaryDescLabel.BackColor = System.Drawing.Color.Transparent;
            this.disciplinaryDescLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.disciplinaryDescLabel.Location = new System.Drawing.Point(123, 126);
            this.disciplinaryDescLabel.Name = "disciplinaryDescLabel";
            this.disciplinaryDescLabel.Size = new System.Drawing.Size(290, 30);
            this.disciplinaryDescLabel.TabIndex = 4;
            this.disciplinaryDescLabel.Text = "Start a new disciplinary procedure for an employee.";
            // 
            // playButton
            // 
            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            this.playButton.Appearance = appearance3;
            this.playButton.Enabled = false;
            this.playButton.Location = new System.Drawing.Point(415, 130);
            this.playButton.Name = "playButton";
            this.playButton.Size = new System.Drawing.Size(26, 26);
            this.playButton.TabIndex = 5;
            this.playButton.Visible = false;
            this.playButton.Click += new System.EventHandler(this.playButton_Click);
            // 
            // grievanceButton
            // 
            appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
            this.grievanceButton.Appearance = appearance4;
            this.grievanceButton.BackColor = System.Drawing.Color.Transparent;
            this.grievanceButton.ImageSize = new System.Drawing.Size(48, 48);
            this.grievanceButton.Location = new System.Drawing.Point(51, 181);
            this.grievanceButton.Name = "grievanceButton";
            this.grievanceButton.Size = new System.Drawing.Size(56, 56);
            this.grievanceButton.TabIndex = 6;
            this.grievanceButton.Click += new System.EventHandler(this.grievance_Click);
            // 
            // grievanceLabel
            // 
            this.grievanceLabel.BackColor = System.Drawing.Color.Transparent;
            this.grievanceLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.grievanceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            appearance5.FontData.UnderlineAsString = "True";
            this.grievanceLabel.HotTrackAppearance = appearance5;
            this.grievanceLabel.HotTracking = true;
            this.grievanceLabel.Location = new System.Drawing.Point(123, 181);
            this.grievanceLabel.Name = "grievanceLabel";
            this.grievanceLabel.Size = new System.Drawing.Size(290, 28);
            this.grievanceLabel.TabIndex = 7;
            this.grievanceLabel.Text = "Grievance";
            this.grievanceLabel.Click += new System.EventHandler(this.grievance_Click);
            // 
            // disciplinaryButton
            // 
            appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
            this.disciplinaryButton.Appearance = appearance6;
            this.disciplinaryButton.BackColor = System.Drawing.Color.Transparent;
            this.disciplinaryButton.ImageSize = new System.Drawing.Size(48, 48);
            this.disciplinaryButton.Location = new System.Drawing.Point(51, 96);
            this.disciplinaryButton.Name = "disciplinaryButton";
            this.disciplinaryButton.Size = new System.Drawing.Size(56, 56);
            this.disciplinaryButton.TabIndex = 2;
            this.disciplinaryButton.Click += new System.EventHandler(this.disciplinary_Click);
            // 
            // disciplinaryLabel
            // 
            this.disciplinaryLabel.BackColor = System.Drawing.Color.Transparent;
            this.disciplinaryLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.disciplinaryLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            appearance7.FontData.UnderlineAsString = "True";
            this.disciplinaryLabel.HotTrackAppearance = appearance7;
            this.disciplinaryLabel.HotTracking = true;
            this.disciplinaryLabel.Location = new System.Drawing.Point(123, 96);
            this.disciplinaryLabel.Name = "disciplinaryLabel";
            this.disciplinaryLabel.Size = new System.Drawing.Size(290, 28);
            this.disciplinaryLabel.TabIndex = 3;
            this.disciplinaryLabel.Text = "Disciplinary";
            this.disciplinaryLabel.Click += new System.EventHandler(this.disciplinary_Click);
            // 
            // ProcedureFormStartDisciplinaryGrievance
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(482, 376);
            this.Controls.Add(this.grievanceDescLabel);
            this.Controls.Add(this.disciplinaryDescLabel);
            this.Controls.Add(this.playButton);
            this.Controls.Add(this.grievanceButton);
            this.Controls.Add(this.grievanceLabel);
            this.Controls.Add(this.disciplinaryButton);
            this.Controls.Add(this.disciplinaryLabel);
            this.Name = "ProcedureFormStartDisciplinaryGrievance";
            this.Text = "Start Disciplinary or Grievance Procedure";
            this.Controls.SetChildIndex(this.disciplinaryLabel, 0);
            this.Controls.SetChildIndex(this.disciplinaryButton, 0);
            this.Controls.SetChildIndex(this.grievanceLabel, 0);
            this.Controls.SetChildIndex(this.grievanceButton, 0);
            this.Controls.SetChildIndex(this.playButton, 0);
            this.Controls.SetChildIndex(this.disciplinaryDescLabel, 0);
            this.Controls.SetChildIndex(this.grievanceDescLabel, 0);
            this.Controls.SetChildIndex(this.titlePicture, 0);
            this.Controls.SetChildIndex(this.titleLabel, 0);
            this.Controls.SetChildIndex(this.closeButton, 0);
            this.ResumeLayout(false);

        }
        #endregion

        #region Event Handlers

        private void playButton_Click(object sender, System.EventArgs e)
        {
            // Keeps the executable's folder with its trailing backslash: for C:\Prog\app.exe,
            // LastIndexOf returns the index of the last backslash, plus one keeps C:\Prog\, and
            // the next line gives C:\Prog\help\dis.wmv.
            string filePath = Application.ExecutablePath.Substring(0, Application.ExecutablePath.LastIndexOf('\\') + 1);
            filePath += "help\\dis.wmv";

            // A missing file, or one File.Exists cannot see for lack of permission, goes to the
            // else branch rather than the catch.
            if (File.Exists(filePath))
            {
                try
                {
                    // The file itself is passed as FileName, so whatever program is registered for
                    // the extension opens it; start failures are reported, not rethrown.
                    Process exe = new Process();
                    exe.StartInfo.FileName = filePath;
                    exe.Start();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show("Failed to open " + filePath + ".\n\nPlease make sure the file exists and you have permission to access it.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Load the disciplinary procedure wizard
        /// </summary>
        private void disciplinary_Click(object sender, System.EventArgs e)
        {
            // A false result ends the click before any dialog or database work.
            if (!checkActiveProcedures("Disciplinary"))
            {
                return;
            }

            ProcedureFormStartConfirmation formConfirmation = new ProcedureFormStartConfirmation();
            formConfirmation.setDisciplinary();

            // Any result other than OK leaves the form open and saves nothing.
            if (formConfirmation.ShowDialog() == DialogResult.OK)
            {
                // createDisciplinary returns whether the first save succeeded, so the form also
                // closes when save worked but startProcedure or update then threw.
                if (this.createDisciplinary())
                {
                    this.closeForm();
                }
            }
        }

        /// <summary>
        /// Gets the database id of the organisation option record with the name Unknown.
        /// </summary>
        private long getUnknownID()
        {
            // Zero is the result when adoManager is null, the list is null or empty, or no usable
            // item is found.
            long id = 0;

            if (this.adoManager != null)
            {
                OptionManagerData manager = new OptionManagerData();

                manager.setOptionManagerAdo(adoManager.getOptionManagerAdo());

                // The DisciplinaryType option list is searched, and its id becomes the new
                // procedure's outcome.
                ArrayList items = manager.getOptionList(Data.Enums.DataOptionType.DisciplinaryType, true);

                if (items != null)
                {
                    for (int i = 0; i < items.Count; i++)
                    {
                        OptionData item = items[i] as OptionData;

                        if (item != null)
                        {
                            // Lowercasing makes the match case-insensitive, so Unknown and UNKNOWN
                            // both match.
                            string name = item.getName().ToLower();

                            if (name.CompareTo("unknown") == 0)
                            {
                                id = item.getID();
                                break;
                            }
                        }
                    }

                    // Falls back to the first item when no name matched: for a list of Warning
                    // with id 5 and Dismissal with id 7, 5 is returned. A matched item whose id is
                    // 0 also triggers this fallback.
                    if ((id == 0) && (items.Count > 0))
                    {
                        OptionData item = items[0] as OptionData;

                        id = item.getID();
                    }
                }
            }

            return id;

        }

        /// <summary>
        /// Save the disciplinary procedure to the database.
        /// </summary>
        private bool createDisciplinary()
        {
            // Restored after the try block, which catches every exception, so the cursor is reset
            // on both success and failure.
            this.Cursor = Cursors.WaitCursor;

            bool isSaved = false;

            EmployeeDisciplinaryManagerData employeeDisciplinaryManager = new EmployeeDisciplinaryManagerData();

            employeeDisciplinaryManager.setEmployeeDisciplinaryManagerAdo(this.adoManager.getEmployeeDisciplinaryManagerAdo());

            // this is the disciplinary procedure we will populate
            EmployeeDisciplinaryData disciplinaryData = new EmployeeDisciplinaryData();
            // The record is tied to the form's current employee and starts today.
            disciplinaryData.setCalrinixID(this.employeeID);
            disciplinaryData.setStartDate(DateTime.Today);

            // a value must be entered for the expiry date when the procedure is started (end date and outcome are not mandatory)
            disciplinaryData.setOutcomeID(this.getUnknownID());
            // Outcome gets the Unknown option id, or 0 from getUnknownID, and expiry gets
            // DateTime.MinValue.
            disciplinaryData.setExpiryDate(DateTime.MinValue);

            try
            {
                /* insert the procedure in the database
                 * this will make the procedure appear in the overview screen
                 * but remain in the setup stage until we have called startProcedure 
                 * on the workflow engine manager
                 */
               isSaved = employeeDisciplinaryManager.save(ref disciplinaryData);

               /* now we have called the save method we can get the id of the 
                * procedure so we can start it
                */
               if (isSaved)
               {
                   // getID only holds the new record's id after save has filled it in through the
                   // ref parameter, so this must follow a successful save.
                   instanceAdded = workflow.startProcedure("Disciplinary", disciplinaryData.getID(), disciplinaryData.getCalrinixID());
                   // The instance id is kept both in the inherited instanceAdded field and on the
                   // record.
                   disciplinaryData.setInstanceID(instanceAdded);

                   /* update the data with the new instance id */
                   employeeDisciplinaryManager.update(disciplinaryData);
               }
            }
            catch (Exception e)
            {
                // Failures from save, startProcedure or update are all shown here; isSaved keeps
                // whatever save returned.
                MessageBox.Show(e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            this.Cursor = Cursors.Default;

            return isSaved;
        }

        /// <summary>
        /// Load the Grievance procedure wizard.
        /// </summary>
        private void grievance_Click(object sender, System.EventArgs e)
        {
            // Same gate as the disciplinary path, checked under the Grievance name.
            if (!checkActiveProcedures("Grievance"))
            {
                return;
            }

            ProcedureFormStartConfirmation formConfirmation = new ProcedureFormStartConfirmation();
            formConfirmation.setGrievance();

            if (formConfirmation.ShowDialog() == DialogResult.OK)
            {
                // insert the new record and start the grievance procedure
                if (this.createGrievance())
                {
                    this.closeForm();
                }
            }
        }

        /// <summary>
        /// Save the grievance entry to the database.
        /// </summary>
        private bool createGrievance()
        {
            this.Cursor = Cursors.WaitCursor;

            bool isSaved = false;

            EmployeeGrievanceManagerData employeeGrievanceManager = new EmployeeGrievanceManagerData();

            employeeGrievanceManager.setEmployeeGrievanceManagerAdo(this.adoManager.getEmployeeGrievanceManagerAdo());

            // this is the grievance procedure we will populate
            EmployeeGrievanceData grievanceData = new EmployeeGrievanceData();
            // Unlike the disciplinary record, no outcome or expiry date is set before saving.
            grievanceData.setCalrinixID(this.employeeID);
            grievanceData.setStartDate(DateTime.Today);

            try
            {
                /* insert the procedure in the database
             * this will make the procedure appear in the overview screen
             * but remain in the setup stage until we have called startProcedure 
             * on the workflow engine manager
             */
                isSaved = employeeGrievanceManager.save(ref grievanceData);

                /* now we have called the save method we can get the id of the 
                 * procedure so we can start it
                 */
                if (isSaved)
                {
                    // Same order as createDisciplinary: the saved record's id starts a Grievance
                    // workflow, and its instance id is then stored by update.
                    instanceAdded = workflow.startProcedure("Grievance", grievanceData.getID(), grievanceData.getCalrinixID());
                    grievanceData.setInstanceID(instanceAdded);

                    /* update the data with the new instance id */
                    employeeGrievanceManager.update(grievanceData);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            this.Cursor = Cursors.Default;

            return isSaved;
        }
        #endregion
    }
}
