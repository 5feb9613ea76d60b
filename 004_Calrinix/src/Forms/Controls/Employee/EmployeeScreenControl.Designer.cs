namespace Calrinix.Forms.Controls.Employee
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Calrinix.Data;

    public class EmployeeScreenControl : UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EmployeeScreenControl));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            this.mainDetailsPicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.mainDetailsLabel = new Infragistics.Win.Misc.UltraLabel();
            this.attendanceSummaryLabel = new Infragistics.Win.Misc.UltraLabel();
            this.attendanceSummaryPicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.emergencyLabel = new Infragistics.Win.Misc.UltraLabel();
            this.emergencyPicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.documentsLabel = new Infragistics.Win.Misc.UltraLabel();
            this.documentsPicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.jobLabel = new Infragistics.Win.Misc.UltraLabel();
            this.jobPicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.notesLabel = new Infragistics.Win.Misc.UltraLabel();
            this.notesPicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.otherDetailsLabel = new Infragistics.Win.Misc.UltraLabel();
            this.otherDetailsPicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.otherProcedureLabel = new Infragistics.Win.Misc.UltraLabel();
            this.otherProcedurePicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.procedureLabel = new Infragistics.Win.Misc.UltraLabel();
            this.procedurePicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.attendanceLabel = new Infragistics.Win.Misc.UltraLabel();
            this.attendancePicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.benefitsLabel = new Infragistics.Win.Misc.UltraLabel();
            this.benefitsPicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.qualificationsLabel = new Infragistics.Win.Misc.UltraLabel();
            this.qualificationsPicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.trainingLabel = new Infragistics.Win.Misc.UltraLabel();
            this.trainingPicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.vehicleDetailsLabel = new Infragistics.Win.Misc.UltraLabel();
            this.vehicleDetailsPicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.documentsTeaserLabel = new Infragistics.Win.Misc.UltraLabel();
            this.documentsTeaserPicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.employersafeOnlyLabel = new Infragistics.Win.Misc.UltraLabel();
            this.attendanceSummaryTeaserLabel = new Infragistics.Win.Misc.UltraLabel();
            this.attendanceSummaryTeaserPicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.procedureTeaserLabel = new Infragistics.Win.Misc.UltraLabel();
            this.procedureTeaserPicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.trainingTeaserLabel = new Infragistics.Win.Misc.UltraLabel();
            this.trainingTeaserPicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.bradfordFactorTeaserLabel = new Infragistics.Win.Misc.UltraLabel();
            this.bradfordFactorTeaserPicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.employersafeOnlyPicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.SuspendLayout();
            // 
            // mainDetailsPicture
            // 
            this.mainDetailsPicture.BorderShadowColor = System.Drawing.Color.Empty;
            this.mainDetailsPicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mainDetailsPicture.Image = ((object)(resources.GetObject("mainDetailsPicture.Image")));
            this.mainDetailsPicture.Location = new System.Drawing.Point(4, 0);
            this.mainDetailsPicture.Name = "mainDetailsPicture";
            this.mainDetailsPicture.Size = new System.Drawing.Size(48, 48);
            this.mainDetailsPicture.TabIndex = 0;
            this.mainDetailsPicture.Tag = "0";
            this.mainDetailsPicture.Click += new System.EventHandler(this.mainDetails_Click);
            // 
            // mainDetailsLabel
            // 
            appearance1.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.mainDetailsLabel.Appearance = appearance1;
            this.mainDetailsLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mainDetailsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance2.FontData.UnderlineAsString = "True";
            this.mainDetailsLabel.HotTrackAppearance = appearance2;
            this.mainDetailsLabel.HotTracking = true;
            this.mainDetailsLabel.Location = new System.Drawing.Point(60, 8);
            this.mainDetailsLabel.Name = "mainDetailsLabel";
            this.mainDetailsLabel.Size = new System.Drawing.Size(80, 32);
            this.mainDetailsLabel.TabIndex = 1;
            this.mainDetailsLabel.Text = "Main Details";
            this.mainDetailsLabel.Click += new System.EventHandler(this.mainDetails_Click);
            // 
            // attendanceSummaryLabel
            // 
            appearance3.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.attendanceSummaryLabel.Appearance = appearance3;
            this.attendanceSummaryLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.attendanceSummaryLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance4.FontData.UnderlineAsString = "True";
            this.attendanceSummaryLabel.HotTrackAppearance = appearance4;
            this.attendanceSummaryLabel.HotTracking = true;
            this.attendanceSummaryLabel.Location = new System.Drawing.Point(60, 62);
            this.attendanceSummaryLabel.Name = "attendanceSummaryLabel";
            this.attendanceSummaryLabel.Size = new System.Drawing.Size(80, 32);
            this.attendanceSummaryLabel.TabIndex = 3;
            this.attendanceSummaryLabel.Text = "Attendance Summary";
            this.attendanceSummaryLabel.Click += new System.EventHandler(this.attendanceSummary_Click);
            // 
            // attendanceSummaryPicture
            // 
            this.attendanceSummaryPicture.BorderShadowColor = System.Drawing.Color.Empty;
            this.attendanceSummaryPicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.attendanceSummaryPicture.Image = ((object)(resources.GetObject("attendanceSummaryPicture.Image")));
            this.attendanceSummaryPicture.Location = new System.Drawing.Point(4, 54);
            this.attendanceSummaryPicture.Name = "attendanceSummaryPicture";
            this.attendanceSummaryPicture.Size = new System.Drawing.Size(48, 48);
            this.attendanceSummaryPicture.TabIndex = 2;
            this.attendanceSummaryPicture.Tag = "1";
            this.attendanceSummaryPicture.Click += new System.EventHandler(this.attendanceSummary_Click);
            // 
            // emergencyLabel
            // 
            appearance5.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.emergencyLabel.Appearance = appearance5;
            this.emergencyLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.emergencyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance6.FontData.UnderlineAsString = "True";
            this.emergencyLabel.HotTrackAppearance = appearance6;
            this.emergencyLabel.HotTracking = true;
            this.emergencyLabel.Location = new System.Drawing.Point(60, 116);
            this.emergencyLabel.Name = "emergencyLabel";
            this.emergencyLabel.Size = new System.Drawing.Size(80, 32);
            this.emergencyLabel.TabIndex = 5;
            this.emergencyLabel.Text = "Emergency Contacts";
            this.emergencyLabel.Click += new System.EventHandler(this.emergencyContacts_Click);
            // 
            // emergencyPicture
            // 
            this.emergencyPicture.BorderShadowColor = System.Drawing.Color.Empty;
            this.emergencyPicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.emergencyPicture.Image = ((object)(resources.GetObject("emergencyPicture.Image")));
            this.emergencyPicture.Location = new System.Drawing.Point(4, 108);
            this.emergencyPicture.Name = "emergencyPicture";
            this.emergencyPicture.Size = new System.Drawing.Size(48, 48);
            this.emergencyPicture.TabIndex = 4;
            this.emergencyPicture.Tag = "2";
            this.emergencyPicture.Click += new System.EventHandler(this.emergencyContacts_Click);
            // 
            // documentsLabel
            // 
            appearance7.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.documentsLabel.Appearance = appearance7;
            this.documentsLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.documentsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance8.FontData.UnderlineAsString = "True";
            this.documentsLabel.HotTrackAppearance = appearance8;
            this.documentsLabel.HotTracking = true;
            this.documentsLabel.Location = new System.Drawing.Point(60, 170);
            this.documentsLabel.Name = "documentsLabel";
            this.documentsLabel.Size = new System.Drawing.Size(80, 32);
            this.documentsLabel.TabIndex = 7;
            this.documentsLabel.Text = "Documents";
            this.documentsLabel.Click += new System.EventHandler(this.documents_Click);
            // 
            // documentsPicture
            // 
            this.documentsPicture.BorderShadowColor = System.Drawing.Color.Empty;
            this.documentsPicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.documentsPicture.Image = ((object)(resources.GetObject("documentsPicture.Image")));
            this.documentsPicture.Location = new System.Drawing.Point(4, 162);
            this.documentsPicture.Name = "documentsPicture";
            this.documentsPicture.Size = new System.Drawing.Size(48, 48);
            this.documentsPicture.TabIndex = 6;
            this.documentsPicture.Tag = "3";
            this.documentsPicture.Click += new System.EventHandler(this.documents_Click);
            // 
            // jobLabel
            // 
            appearance9.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.jobLabel.Appearance = appearance9;
            this.jobLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.jobLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance10.FontData.UnderlineAsString = "True";
            this.jobLabel.HotTrackAppearance = appearance10;
            this.jobLabel.HotTracking = true;
            this.jobLabel.Location = new System.Drawing.Point(60, 224);
            this.jobLabel.Name = "jobLabel";
            this.jobLabel.Size = new System.Drawing.Size(80, 32);
            this.jobLabel.TabIndex = 9;
            this.jobLabel.Text = "Job / Salary";
            this.jobLabel.Click += new System.EventHandler(this.jobSalary_Click);
            // 
            // jobPicture
            // 
            this.jobPicture.BorderShadowColor = System.Drawing.Color.Empty;
            this.jobPicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.jobPicture.Image = ((object)(resources.GetObject("jobPicture.Image")));
            this.jobPicture.Location = new System.Drawing.Point(4, 216);
            this.jobPicture.Name = "jobPicture";
            this.jobPicture.Size = new System.Drawing.Size(48, 48);
            this.jobPicture.TabIndex = 8;
            this.jobPicture.Tag = "4";
            this.jobPicture.Click += new System.EventHandler(this.jobSalary_Click);
            // 
            // notesLabel
            // 
            appearance11.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.notesLabel.Appearance = appearance11;
            this.notesLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.notesLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance12.FontData.UnderlineAsString = "True";
            this.notesLabel.HotTrackAppearance = appearance12;
            this.notesLabel.HotTracking = true;
            this.notesLabel.Location = new System.Drawing.Point(60, 278);
            this.notesLabel.Name = "notesLabel";
            this.notesLabel.Size = new System.Drawing.Size(80, 32);
            this.notesLabel.TabIndex = 11;
            this.notesLabel.Text = "Notes / Reminders";
            this.notesLabel.Click += new System.EventHandler(this.notesReminders_Click);
            // 
            // notesPicture
            // 
            this.notesPicture.BorderShadowColor = System.Drawing.Color.Empty;
            this.notesPicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.notesPicture.Image = ((object)(resources.GetObject("notesPicture.Image")));
            this.notesPicture.Location = new System.Drawing.Point(4, 270);
            this.notesPicture.Name = "notesPicture";
            this.notesPicture.Size = new System.Drawing.Size(48, 48);
            this.notesPicture.TabIndex = 10;
            this.notesPicture.Tag = "5";
            this.notesPicture.Click += new System.EventHandler(this.notesReminders_Click);
            // 
            // otherDetailsLabel
            // 
            appearance13.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.otherDetailsLabel.Appearance = appearance13;
            this.otherDetailsLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.otherDetailsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance14.FontData.UnderlineAsString = "True";
            this.otherDetailsLabel.HotTrackAppearance = appearance14;
            this.otherDetailsLabel.HotTracking = true;
            this.otherDetailsLabel.Location = new System.Drawing.Point(60, 440);
            this.otherDetailsLabel.Name = "otherDetailsLabel";
            this.otherDetailsLabel.Size = new System.Drawing.Size(80, 32);
            this.otherDetailsLabel.TabIndex = 17;
            this.otherDetailsLabel.Text = "Other Details";
            this.otherDetailsLabel.Click += new System.EventHandler(this.otherDetails_Click);
            // 
            // otherDetailsPicture
            // 
            this.otherDetailsPicture.BorderShadowColor = System.Drawing.Color.Empty;
            this.otherDetailsPicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.otherDetailsPicture.Image = ((object)(resources.GetObject("otherDetailsPicture.Image")));
            this.otherDetailsPicture.Location = new System.Drawing.Point(4, 432);
            this.otherDetailsPicture.Name = "otherDetailsPicture";
            this.otherDetailsPicture.Size = new System.Drawing.Size(48, 48);
            this.otherDetailsPicture.TabIndex = 16;
            this.otherDetailsPicture.Tag = "8";
            this.otherDetailsPicture.Click += new System.EventHandler(this.otherDetails_Click);
            // 
            // otherProcedureLabel
            // 
            appearance15.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.otherProcedureLabel.Appearance = appearance15;
            this.otherProcedureLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.otherProcedureLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance16.FontData.UnderlineAsString = "True";
            this.otherProcedureLabel.HotTrackAppearance = appearance16;
            this.otherProcedureLabel.HotTracking = true;
            this.otherProcedureLabel.Location = new System.Drawing.Point(60, 386);
            this.otherProcedureLabel.Name = "otherProcedureLabel";
            this.otherProcedureLabel.Size = new System.Drawing.Size(80, 32);
            this.otherProcedureLabel.TabIndex = 15;
            this.otherProcedureLabel.Text = "Other Procedures";
            this.otherProcedureLabel.Click += new System.EventHandler(this.otherProcedures_Click);
            // 
            // otherProcedurePicture
            // 
            this.otherProcedurePicture.BorderShadowColor = System.Drawing.Color.Empty;
            this.otherProcedurePicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.otherProcedurePicture.Image = ((object)(resources.GetObject("otherProcedurePicture.Image")));
            this.otherProcedurePicture.Location = new System.Drawing.Point(4, 378);
            this.otherProcedurePicture.Name = "otherProcedurePicture";
            this.otherProcedurePicture.Size = new System.Drawing.Size(48, 48);
            this.otherProcedurePicture.TabIndex = 14;
            this.otherProcedurePicture.Tag = "7";
            this.otherProcedurePicture.Click += new System.EventHandler(this.otherProcedures_Click);
            // 
            // procedureLabel
            // 
            appearance17.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.procedureLabel.Appearance = appearance17;
            this.procedureLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.procedureLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance18.FontData.UnderlineAsString = "True";
            this.procedureLabel.HotTrackAppearance = appearance18;
            this.procedureLabel.HotTracking = true;
            this.procedureLabel.Location = new System.Drawing.Point(60, 332);
            this.procedureLabel.Name = "procedureLabel";
            this.procedureLabel.Size = new System.Drawing.Size(80, 32);
            this.procedureLabel.TabIndex = 13;
            this.procedureLabel.Text = "Disciplinary / Grievance";
            this.procedureLabel.Click += new System.EventHandler(this.disciplinaryGrievance_Click);
            // 
            // procedurePicture
            // 
            this.procedurePicture.BorderShadowColor = System.Drawing.Color.Empty;
            this.procedurePicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.procedurePicture.Image = ((object)(resources.GetObject("procedurePicture.Image")));
            this.procedurePicture.Location = new System.Drawing.Point(4, 324);
            this.procedurePicture.Name = "procedurePicture";
            this.procedurePicture.Size = new System.Drawing.Size(48, 48);
            this.procedurePicture.TabIndex = 12;
            this.procedurePicture.Tag = "6";
            this.procedurePicture.Click += new System.EventHandler(this.disciplinaryGrievance_Click);
            // 
            // attendanceLabel
            // 
            appearance19.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.attendanceLabel.Appearance = appearance19;
            this.attendanceLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.attendanceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance20.FontData.UnderlineAsString = "True";
            this.attendanceLabel.HotTrackAppearance = appearance20;
            this.attendanceLabel.HotTracking = true;
            this.attendanceLabel.Location = new System.Drawing.Point(60, 494);
            this.attendanceLabel.Name = "attendanceLabel";
            this.attendanceLabel.Size = new System.Drawing.Size(80, 32);
            this.attendanceLabel.TabIndex = 19;
            this.attendanceLabel.Text = "Attendance";
            this.attendanceLabel.Click += new System.EventHandler(this.attendance_Click);
            // 
            // attendancePicture
            // 
            this.attendancePicture.BorderShadowColor = System.Drawing.Color.Empty;
            this.attendancePicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.attendancePicture.Image = ((object)(resources.GetObject("attendancePicture.Image")));
            this.attendancePicture.Location = new System.Drawing.Point(4, 486);
            this.attendancePicture.Name = "attendancePicture";
            this.attendancePicture.Size = new System.Drawing.Size(48, 48);
            this.attendancePicture.TabIndex = 18;
            this.attendancePicture.Tag = "9";
            this.attendancePicture.Click += new System.EventHandler(this.attendance_Click);
            // 
            // benefitsLabel
            // 
            appearance21.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.benefitsLabel.Appearance = appearance21;
            this.benefitsLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.benefitsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance22.FontData.UnderlineAsString = "True";
            this.benefitsLabel.HotTrackAppearance = appearance22;
            this.benefitsLabel.HotTracking = true;
            this.benefitsLabel.Location = new System.Drawing.Point(60, 548);
            this.benefitsLabel.Name = "benefitsLabel";
            this.benefitsLabel.Size = new System.Drawing.Size(80, 32);
            this.benefitsLabel.TabIndex = 21;
            this.benefitsLabel.Text = "Benefits";
            this.benefitsLabel.Click += new System.EventHandler(this.benefits_Click);
            // 
            // benefitsPicture
            // 
            this.benefitsPicture.BorderShadowColor = System.Drawing.Color.Empty;
            this.benefitsPicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.benefitsPicture.Image = ((object)(resources.GetObject("benefitsPicture.Image")));
            this.benefitsPicture.Location = new System.Drawing.Point(4, 540);
            this.benefitsPicture.Name = "benefitsPicture";
            this.benefitsPicture.Size = new System.Drawing.Size(48, 48);
            this.benefitsPicture.TabIndex = 20;
            this.benefitsPicture.Tag = "10";
            this.benefitsPicture.Click += new System.EventHandler(this.benefits_Click);
            // 
            // qualificationsLabel
            // 
            appearance23.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.qualificationsLabel.Appearance = appearance23;
            this.qualificationsLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.qualificationsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance24.FontData.UnderlineAsString = "True";
            this.qualificationsLabel.HotTrackAppearance = appearance24;
            this.qualificationsLabel.HotTracking = true;
            this.qualificationsLabel.Location = new System.Drawing.Point(60, 602);
            this.qualificationsLabel.Name = "qualificationsLabel";
            this.qualificationsLabel.Size = new System.Drawing.Size(80, 32);
            this.qualificationsLabel.TabIndex = 23;
            this.qualificationsLabel.Text = "Qualifications";
            this.qualificationsLabel.Click += new System.EventHandler(this.qualifications_Click);
            // 
            // qualificationsPicture
            // 
            this.qualificationsPicture.BorderShadowColor = System.Drawing.Color.Empty;
            this.qualificationsPicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.qualificationsPicture.Image = ((object)(resources.GetObject("qualificationsPicture.Image")));
            this.qualificationsPicture.Location = new System.Drawing.Point(4, 594);
            this.qualificationsPicture.Name = "qualificationsPicture";
            this.qualificationsPicture.Size = new System.Drawing.Size(48, 48);
            this.qualificationsPicture.TabIndex = 22;
            this.qualificationsPicture.Tag = "11";
            this.qualificationsPicture.Click += new System.EventHandler(this.qualifications_Click);
            // 
            // trainingLabel
            // 
            appearance25.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.trainingLabel.Appearance = appearance25;
            this.trainingLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.trainingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance26.FontData.UnderlineAsString = "True";
            this.trainingLabel.HotTrackAppearance = appearance26;
            this.trainingLabel.HotTracking = true;
            this.trainingLabel.Location = new System.Drawing.Point(60, 656);
            this.trainingLabel.Name = "trainingLabel";
            this.trainingLabel.Size = new System.Drawing.Size(80, 32);
            this.trainingLabel.TabIndex = 25;
            this.trainingLabel.Text = "Training";
            this.trainingLabel.Click += new System.EventHandler(this.training_Click);
            // 
            // trainingPicture
            // 
            this.trainingPicture.BorderShadowColor = System.Drawing.Color.Empty;
            this.trainingPicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.trainingPicture.Image = ((object)(resources.GetObject("trainingPicture.Image")));
            this.trainingPicture.Location = new System.Drawing.Point(4, 648);
            this.trainingPicture.Name = "trainingPicture";
            this.trainingPicture.Size = new System.Drawing.Size(48, 48);
            this.trainingPicture.TabIndex = 24;
            this.trainingPicture.Tag = "12";
            this.trainingPicture.Click += new System.EventHandler(this.training_Click);
            // 
            // vehicleDetailsLabel
            // 
            appearance27.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.vehicleDetailsLabel.Appearance = appearance27;
            this.vehicleDetailsLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.vehicleDetailsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance28.FontData.UnderlineAsString = "True";
            this.vehicleDetailsLabel.HotTrackAppearance = appearance28;
            this.vehicleDetailsLabel.HotTracking = true;
            this.vehicleDetailsLabel.Location = new System.Drawing.Point(60, 710);
            this.vehicleDetailsLabel.Name = "vehicleDetailsLabel";
            this.vehicleDetailsLabel.Size = new System.Drawing.Size(80, 32);
            this.vehicleDetailsLabel.TabIndex = 27;
            this.vehicleDetailsLabel.Text = "Vehicle Details";
            this.vehicleDetailsLabel.Click += new System.EventHandler(this.vehicleDetails_Click);
            // 
            // vehicleDetailsPicture
            // 
            this.vehicleDetailsPicture.BorderShadowColor = System.Drawing.Color.Empty;
            this.vehicleDetailsPicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.vehicleDetailsPicture.Image = ((object)(resources.GetObject("vehicleDetailsPicture.Image")));
            this.vehicleDetailsPicture.Location = new System.Drawing.Point(4, 702);
            this.vehicleDetailsPicture.Name = "vehicleDetailsPicture";
            this.vehicleDetailsPicture.Size = new System.Drawing.Size(48, 48);
            this.vehicleDetailsPicture.TabIndex = 26;
            this.vehicleDetailsPicture.Tag = "13";
            this.vehicleDetailsPicture.Click += new System.EventHandler(this.vehicleDetails_Click);
            // 
            // documentsTeaserLabel
            // 
            appearance29.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.documentsTeaserLabel.Appearance = appearance29;
            this.documentsTeaserLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.documentsTeaserLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance30.FontData.UnderlineAsString = "True";
            this.documentsTeaserLabel.HotTrackAppearance = appearance30;
            this.documentsTeaserLabel.HotTracking = true;
            this.documentsTeaserLabel.Location = new System.Drawing.Point(60, 848);
            this.documentsTeaserLabel.Name = "documentsTeaserLabel";
            this.documentsTeaserLabel.Size = new System.Drawing.Size(80, 32);
            this.documentsTeaserLabel.TabIndex = 33;
            this.documentsTeaserLabel.Text = "Document Management";
            this.documentsTeaserLabel.Click += new System.EventHandler(this.documentsTeaserLabel_Click);
            // 
            // documentsTeaserPicture
            // 
            this.documentsTeaserPicture.BorderShadowColor = System.Drawing.Color.Empty;
            this.documentsTeaserPicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.documentsTeaserPicture.Image = ((object)(resources.GetObject("documentsTeaserPicture.Image")));
            this.documentsTeaserPicture.Location = new System.Drawing.Point(4, 840);
            this.documentsTeaserPicture.Name = "documentsTeaserPicture";
            this.documentsTeaserPicture.Size = new System.Drawing.Size(48, 48);
            this.documentsTeaserPicture.TabIndex = 32;
            this.documentsTeaserPicture.Tag = "14";
            this.documentsTeaserPicture.Click += new System.EventHandler(this.documentsTeaserPicture_Click);
            // 
            // employersafeOnlyLabel
            // 
            appearance31.FontData.UnderlineAsString = "True";
            appearance31.ForeColor = System.Drawing.Color.Blue;
            appearance31.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.employersafeOnlyLabel.Appearance = appearance31;
            this.employersafeOnlyLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.employersafeOnlyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance32.FontData.UnderlineAsString = "True";
            this.employersafeOnlyLabel.HotTrackAppearance = appearance32;
            this.employersafeOnlyLabel.HotTracking = true;
            this.employersafeOnlyLabel.Location = new System.Drawing.Point(3, 756);
            this.employersafeOnlyLabel.Name = "employersafeOnlyLabel";
            this.employersafeOnlyLabel.Size = new System.Drawing.Size(154, 24);
            this.employersafeOnlyLabel.TabIndex = 29;
            this.employersafeOnlyLabel.Tag = "";
            this.employersafeOnlyLabel.Text = "Employersafe-only features";
            this.employersafeOnlyLabel.MouseLeave += new System.EventHandler(this.employersafeOnlyLabel_MouseLeave);
            this.employersafeOnlyLabel.Click += new System.EventHandler(this.employersafeOnlyLabel_Click);
            this.employersafeOnlyLabel.MouseEnter += new System.EventHandler(this.employersafeOnlyLabel_MouseEnter);
            // 
            // attendanceSummaryTeaserLabel
            // 
            appearance33.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.attendanceSummaryTeaserLabel.Appearance = appearance33;
            this.attendanceSummaryTeaserLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.attendanceSummaryTeaserLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance34.FontData.UnderlineAsString = "True";
            this.attendanceSummaryTeaserLabel.HotTrackAppearance = appearance34;
            this.attendanceSummaryTeaserLabel.HotTracking = true;
            this.attendanceSummaryTeaserLabel.Location = new System.Drawing.Point(60, 897);
            this.attendanceSummaryTeaserLabel.Name = "attendanceSummaryTeaserLabel";
            this.attendanceSummaryTeaserLabel.Size = new System.Drawing.Size(97, 40);
            this.attendanceSummaryTeaserLabel.TabIndex = 35;
            this.attendanceSummaryTeaserLabel.Text = "Attendances - Calendar View";
            this.attendanceSummaryTeaserLabel.Click += new System.EventHandler(this.attendanceSummaryTeaserLabel_Click);
            // 
            // attendanceSummaryTeaserPicture
            // 
            this.attendanceSummaryTeaserPicture.BorderShadowColor = System.Drawing.Color.Empty;
            this.attendanceSummaryTeaserPicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.attendanceSummaryTeaserPicture.Image = ((object)(resources.GetObject("attendanceSummaryTeaserPicture.Image")));
            this.attendanceSummaryTeaserPicture.Location = new System.Drawing.Point(4, 894);
            this.attendanceSummaryTeaserPicture.Name = "attendanceSummaryTeaserPicture";
            this.attendanceSummaryTeaserPicture.Size = new System.Drawing.Size(48, 48);
            this.attendanceSummaryTeaserPicture.TabIndex = 34;
            this.attendanceSummaryTeaserPicture.Tag = "16";
            this.attendanceSummaryTeaserPicture.Click += new System.EventHandler(this.attendanceSummaryTeaserPicture_Click);
            // 
            // procedureTeaserLabel
            // 
            appearance35.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.procedureTeaserLabel.Appearance = appearance35;
            this.procedureTeaserLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.procedureTeaserLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance36.FontData.UnderlineAsString = "True";
            this.procedureTeaserLabel.HotTrackAppearance = appearance36;
            this.procedureTeaserLabel.HotTracking = true;
            this.procedureTeaserLabel.Location = new System.Drawing.Point(60, 952);
            this.procedureTeaserLabel.Name = "procedureTeaserLabel";
            this.procedureTeaserLabel.Size = new System.Drawing.Size(80, 40);
            this.procedureTeaserLabel.TabIndex = 37;
            this.procedureTeaserLabel.Text = "Disciplinary && Grievance Guidance";
            this.procedureTeaserLabel.Click += new System.EventHandler(this.procedureTeaserLabel_Click);
            // 
            // procedureTeaserPicture
            // 
            this.procedureTeaserPicture.BorderShadowColor = System.Drawing.Color.Empty;
            this.procedureTeaserPicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.procedureTeaserPicture.Image = ((object)(resources.GetObject("procedureTeaserPicture.Image")));
            this.procedureTeaserPicture.Location = new System.Drawing.Point(4, 948);
            this.procedureTeaserPicture.Name = "procedureTeaserPicture";
            this.procedureTeaserPicture.Size = new System.Drawing.Size(48, 48);
            this.procedureTeaserPicture.TabIndex = 36;
            this.procedureTeaserPicture.Tag = "17";
            this.procedureTeaserPicture.Click += new System.EventHandler(this.procedureTeaserPicture_Click);
            // 
            // trainingTeaserLabel
            // 
            appearance37.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.trainingTeaserLabel.Appearance = appearance37;
            this.trainingTeaserLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.trainingTeaserLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance38.FontData.UnderlineAsString = "True";
            this.trainingTeaserLabel.HotTrackAppearance = appearance38;
            this.trainingTeaserLabel.HotTracking = true;
            this.trainingTeaserLabel.Location = new System.Drawing.Point(60, 1010);
            this.trainingTeaserLabel.Name = "trainingTeaserLabel";
            this.trainingTeaserLabel.Size = new System.Drawing.Size(80, 32);
            this.trainingTeaserLabel.TabIndex = 39;
            this.trainingTeaserLabel.Text = "Employee Training";
            this.trainingTeaserLabel.Click += new System.EventHandler(this.trainingTeaserLabel_Click);
            // 
            // trainingTeaserPicture
            // 
            this.trainingTeaserPicture.BorderShadowColor = System.Drawing.Color.Empty;
            this.trainingTeaserPicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.trainingTeaserPicture.Image = ((object)(resources.GetObject("trainingTeaserPicture.Image")));
            this.trainingTeaserPicture.Location = new System.Drawing.Point(4, 1002);
            this.trainingTeaserPicture.Name = "trainingTeaserPicture";
            this.trainingTeaserPicture.Size = new System.Drawing.Size(48, 48);
            this.trainingTeaserPicture.TabIndex = 38;
            this.trainingTeaserPicture.Tag = "18";
            this.trainingTeaserPicture.Click += new System.EventHandler(this.trainingTeaserPicture_Click);
            // 
            // bradfordFactorTeaserLabel
            // 
            appearance39.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.bradfordFactorTeaserLabel.Appearance = appearance39;
            this.bradfordFactorTeaserLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bradfordFactorTeaserLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance40.FontData.UnderlineAsString = "True";
            this.bradfordFactorTeaserLabel.HotTrackAppearance = appearance40;
            this.bradfordFactorTeaserLabel.HotTracking = true;
            this.bradfordFactorTeaserLabel.Location = new System.Drawing.Point(60, 794);
            this.bradfordFactorTeaserLabel.Name = "bradfordFactorTeaserLabel";
            this.bradfordFactorTeaserLabel.Size = new System.Drawing.Size(97, 32);
            this.bradfordFactorTeaserLabel.TabIndex = 31;
            this.bradfordFactorTeaserLabel.Text = "Show Bradford Factor";
            this.bradfordFactorTeaserLabel.Click += new System.EventHandler(this.bradfordFactorTeaserLabel_Click);
            // 
            // bradfordFactorTeaserPicture
            // 
            this.bradfordFactorTeaserPicture.BorderShadowColor = System.Drawing.Color.Empty;
            this.bradfordFactorTeaserPicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bradfordFactorTeaserPicture.Image = ((object)(resources.GetObject("bradfordFactorTeaserPicture.Image")));
            this.bradfordFactorTeaserPicture.Location = new System.Drawing.Point(4, 786);
            this.bradfordFactorTeaserPicture.Name = "bradfordFactorTeaserPicture";
            this.bradfordFactorTeaserPicture.Size = new System.Drawing.Size(48, 48);
            this.bradfordFactorTeaserPicture.TabIndex = 30;
            this.bradfordFactorTeaserPicture.Tag = "19";
            this.bradfordFactorTeaserPicture.Click += new System.EventHandler(this.bradfordFactorTeaserPicture_Click);
            // 
            // employersafeOnlyPicture
            // 
            this.employersafeOnlyPicture.BackColor = System.Drawing.Color.Transparent;
            this.employersafeOnlyPicture.BorderShadowColor = System.Drawing.Color.Empty;
            this.employersafeOnlyPicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.employersafeOnlyPicture.Location = new System.Drawing.Point(3, 765);
            this.employersafeOnlyPicture.Name = "employersafeOnlyPicture";
            this.employersafeOnlyPicture.Size = new System.Drawing.Size(8, 8);
            this.employersafeOnlyPicture.TabIndex = 28;
            this.employersafeOnlyPicture.Tag = "15";
            this.employersafeOnlyPicture.Visible = false;
            // 
            // EmployeeScreenControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.employersafeOnlyPicture);
            this.Controls.Add(this.bradfordFactorTeaserLabel);
            this.Controls.Add(this.bradfordFactorTeaserPicture);
            this.Controls.Add(this.trainingTeaserLabel);
            this.Controls.Add(this.trainingTeaserPicture);
            this.Controls.Add(this.procedureTeaserLabel);
            this.Controls.Add(this.procedureTeaserPicture);
            this.Controls.Add(this.attendanceSummaryTeaserLabel);
            this.Controls.Add(this.attendanceSummaryTeaserPicture);
            this.Controls.Add(this.employersafeOnlyLabel);
            this.Controls.Add(this.documentsTeaserLabel);
            this.Controls.Add(this.documentsTeaserPicture);
            this.Controls.Add(this.vehicleDetailsLabel);
            this.Controls.Add(this.vehicleDetailsPicture);
            this.Controls.Add(this.trainingLabel);
            this.Controls.Add(this.trainingPicture);
            this.Controls.Add(this.qualificationsLabel);
            this.Controls.Add(this.qualificationsPicture);
            this.Controls.Add(this.benefitsLabel);
            this.Controls.Add(this.benefitsPicture);
            this.Controls.Add(this.attendanceLabel);
            this.Controls.Add(this.attendancePicture);
            this.Controls.Add(this.otherDetailsLabel);
            this.Controls.Add(this.otherDetailsPicture);
            this.Controls.Add(this.otherProcedureLabel);
            this.Controls.Add(this.otherProcedurePicture);
            this.Controls.Add(this.procedureLabel);
            this.Controls.Add(this.procedurePicture);
            this.Controls.Add(this.notesLabel);
            this.Controls.Add(this.notesPicture);
            this.Controls.Add(this.jobLabel);
            this.Controls.Add(this.jobPicture);
            this.Controls.Add(this.documentsLabel);
            this.Controls.Add(this.documentsPicture);
            this.Controls.Add(this.emergencyLabel);
            this.Controls.Add(this.emergencyPicture);
            this.Controls.Add(this.attendanceSummaryLabel);
            this.Controls.Add(this.attendanceSummaryPicture);
            this.Controls.Add(this.mainDetailsLabel);
            this.Controls.Add(this.mainDetailsPicture);
            this.Name = "EmployeeScreenControl";
            this.Size = new System.Drawing.Size(160, 1260);
            this.ResumeLayout(false);

        }

        #endregion

        #region Event Implementations

        public event ShowMainDetailsEventHandler ShowMainDetails;
        public event ShowAttendanceEventHandler ShowAttendance;
        public event ShowAttendanceSummaryEventHandler ShowAttendanceSummary;
        public event ShowBenefitEventHandler ShowBenefit;
        public event ShowDisciplinaryEventHandler ShowDisciplinary;
        public event ShowDocumentsEventHandler ShowDocuments;
        public event ShowEmergencyContactsEventHandler ShowEmergencyContacts;
        public event ShowJobEventHandler ShowJob;
        public event ShowNotesEventHandler ShowNotes;
        public event ShowOtherDetailsEventHandler ShowOtherDetails;
        public event ShowOtherProcedureEventHandler ShowOtherProcedure;
        public event ShowQualificationEventHandler ShowQualification;
        public event ShowTrainingEventHandler ShowTraining;
        public event ShowVehicleDetailsEventHandler ShowVehicleDetails;

        #endregion

        #region Controls

        private Infragistics.Win.UltraWinEditors.UltraPictureBox mainDetailsPicture;
        private Infragistics.Win.Misc.UltraLabel mainDetailsLabel;
        private Infragistics.Win.Misc.UltraLabel attendanceSummaryLabel;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox attendanceSummaryPicture;
        private Infragistics.Win.Misc.UltraLabel emergencyLabel;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox emergencyPicture;
        private Infragistics.Win.Misc.UltraLabel documentsLabel;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox documentsPicture;
        private Infragistics.Win.Misc.UltraLabel jobLabel;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox jobPicture;
        private Infragistics.Win.Misc.UltraLabel notesLabel;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox notesPicture;
        private Infragistics.Win.Misc.UltraLabel otherDetailsLabel;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox otherDetailsPicture;
        private Infragistics.Win.Misc.UltraLabel otherProcedureLabel;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox otherProcedurePicture;
        private Infragistics.Win.Misc.UltraLabel procedureLabel;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox procedurePicture;
        private Infragistics.Win.Misc.UltraLabel attendanceLabel;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox attendancePicture;
        private Infragistics.Win.Misc.UltraLabel benefitsLabel;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox benefitsPicture;
        private Infragistics.Win.Misc.UltraLabel qualificationsLabel;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox qualificationsPicture;
        private Infragistics.Win.Misc.UltraLabel trainingLabel;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox trainingPicture;
        private Infragistics.Win.Misc.UltraLabel vehicleDetailsLabel;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox vehicleDetailsPicture;
        private Infragistics.Win.Misc.UltraLabel documentsTeaserLabel;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox documentsTeaserPicture;
        private Infragistics.Win.Misc.UltraLabel employersafeOnlyLabel;
        private Infragistics.Win.Misc.UltraLabel attendanceSummaryTeaserLabel;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox attendanceSummaryTeaserPicture;
        private Infragistics.Win.Misc.UltraLabel procedureTeaserLabel;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox procedureTeaserPicture;
        private Infragistics.Win.Misc.UltraLabel trainingTeaserLabel;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox trainingTeaserPicture;
        private Infragistics.Win.Misc.UltraLabel bradfordFactorTeaserLabel;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox bradfordFactorTeaserPicture;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox employersafeOnlyPicture;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor for EmployeeScreenControl. 
        /// </summary>
        public EmployeeScreenControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Public methods

        public void hideOption(EmployeeMenuOption option)
        {
            UltraPictureBox element = getPictureBox(option);

            if (element != null)
            {
                element.Visible = false;
                element.Enabled = false;
                int tabIndex = element.TabIndex;
                int height = element.Height + 6;

                foreach (Control control in this.Controls)
                {
                    if (control.TabIndex > tabIndex)
                    {
                        if (control.TabIndex == (tabIndex + 1))
                        {
                            // If this is the associated label, then hide it
                            control.Visible = false;
                            control.Enabled = false;
                        }
                        else
                        {
                            control.Top = (control.Top - height);
                        }
                    }
                }
            }
        }

        private UltraPictureBox getPictureBox(EmployeeMenuOption option)
        {
            Type UltraPictureBoxType = typeof(UltraPictureBox);
            short optionValue = (short)option;

            try
            {
                foreach (Control thisControl in this.Controls)
                {
                    if (thisControl.GetType().Equals(UltraPictureBoxType))
                    {
                        if (short.Parse(thisControl.Tag.ToString()) == optionValue)
                        {
                            return (thisControl as UltraPictureBox);
                        }
                    }
                }
            }
            catch
            {
            }

            return null;
        }

        #endregion

        #region Event handlers

        private void mainDetails_Click(object sender, EventArgs e)
        {
            ShowMainDetails(this, e);
        }

        private void attendanceSummary_Click(object sender, EventArgs e)
        {
            ShowAttendanceSummary(this, e);
        }

        private void emergencyContacts_Click(object sender, EventArgs e)
        {
            ShowEmergencyContacts(this, e);
        }

        private void documents_Click(object sender, EventArgs e)
        {
            ShowDocuments(this, e);
        }

        private void jobSalary_Click(object sender, EventArgs e)
        {
            ShowJob(this, e);
        }

        private void notesReminders_Click(object sender, EventArgs e)
        {
            ShowNotes(this, e);
        }

        private void disciplinaryGrievance_Click(object sender, EventArgs e)
        {
            ProcedureEventArgs eventArgs = new ProcedureEventArgs();
            ShowDisciplinary(this, eventArgs);
        }

        private void otherProcedures_Click(object sender, EventArgs e)
        {
            ProcedureEventArgs eventArgs = new ProcedureEventArgs();
            eventArgs.DisciplinaryMode = false;
            ShowOtherProcedure(this, eventArgs);
        }

        private void otherDetails_Click(object sender, EventArgs e)
        {
            ShowOtherDetails(this, e);
        }

        private void attendance_Click(object sender, EventArgs e)
        {
            ShowAttendance(this, new EmployeeAttendanceEventArgs(null));
        }

        private void benefits_Click(object sender, EventArgs e)
        {
            ShowBenefit(this, e);
        }

        private void qualifications_Click(object sender, EventArgs e)
        {
            ShowQualification(this, e);
        }

        private void training_Click(object sender, EventArgs e)
        {
            ShowTraining(this, e);
        }

        private void vehicleDetails_Click(object sender, EventArgs e)
        {
            ShowVehicleDetails(this, e);
        }

        #endregion Event handlers
        #region Event Handler Methods

        private void employersafeOnlyLabel_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void employersafeOnlyLabel_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void ShowEmployersafeOnlyDialog()
        {
            ShowEmployersafeOnlyDialog(null);
        }

        private void ShowEmployersafeOnlyDialog(string MessageKey)
        {
        }

        private void employersafeOnlyLabel_Click(object sender, EventArgs e)
        {
            ShowEmployersafeOnlyDialog();
        }

        private void documentsTeaserLabel_Click(object sender, EventArgs e)
        {
            ShowEmployersafeOnlyDialog("OnlyInEmployersafeDocuments");
        }

        private void documentsTeaserPicture_Click(object sender, EventArgs e)
        {
            ShowEmployersafeOnlyDialog("OnlyInEmployersafeDocuments");
        }

        private void attendanceSummaryTeaserPicture_Click(object sender, EventArgs e)
        {
            ShowEmployersafeOnlyDialog("OnlyInEmployersafeAttSummary");
        }

        private void attendanceSummaryTeaserLabel_Click(object sender, EventArgs e)
        {
            ShowEmployersafeOnlyDialog("OnlyInEmployersafeAttSummary");
        }

        private void procedureTeaserPicture_Click(object sender, EventArgs e)
        {
            ShowEmployersafeOnlyDialog("OnlyInEmployersafeProcedures");
        }

        private void procedureTeaserLabel_Click(object sender, EventArgs e)
        {
            ShowEmployersafeOnlyDialog("OnlyInEmployersafeProcedures");
        }

        private void trainingTeaserPicture_Click(object sender, EventArgs e)
        {
            ShowEmployersafeOnlyDialog("OnlyInEmployersafeTraining");
        }

        private void trainingTeaserLabel_Click(object sender, EventArgs e)
        {
            ShowEmployersafeOnlyDialog("OnlyInEmployersafeTraining");
        }

        private void bradfordFactorTeaserPicture_Click(object sender, EventArgs e)
        {
            ShowEmployersafeOnlyDialog("OnlyInEmployersafeBradfordFactor");
        }

        private void bradfordFactorTeaserLabel_Click(object sender, EventArgs e)
        {
            ShowEmployersafeOnlyDialog("OnlyInEmployersafeBradfordFactor");
        }

        #endregion
    }
}
