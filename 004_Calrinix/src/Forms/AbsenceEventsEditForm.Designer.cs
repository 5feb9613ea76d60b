using Calrinix.Forms.Controls.DropDownLists;

namespace Calrinix.Forms
{
    partial class AbsenceEventsEditForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            global::Infragistics.Win.Appearance appearance1 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance2 = new global::Infragistics.Win.Appearance();
            this.mainCancelButton = new Infragistics.Win.Misc.UltraButton();
            this.mainSaveButton = new Infragistics.Win.Misc.UltraButton();
            this.calrinixGroupBox1 = new Calrinix.Forms.Controls.CalrinixGroupBox();
            this.lblHelpText = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.tbAbsenceWarning = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.stationeryLabel = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.tbEventName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbEventDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cbAbsenceEventType = new DataAbsenceEventTypeComboBox();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.dtExpectedAbsenceDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dtEventDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.numWarningThreshold = new Calrinix.Controls.CalrinixNumericEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.chkInUse = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.calrinixGroupBox1)).BeginInit();
            this.calrinixGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbAbsenceWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEventName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEventDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAbsenceEventType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtExpectedAbsenceDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEventDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWarningThreshold)).BeginInit();
            this.SuspendLayout();
            // 
            // mainCancelButton
            // 
            this.mainCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mainCancelButton.Location = new System.Drawing.Point(282, 343);
            this.mainCancelButton.Name = "mainCancelButton";
            this.mainCancelButton.Size = new System.Drawing.Size(75, 23);
            this.mainCancelButton.TabIndex = 110;
            this.mainCancelButton.Text = "Cancel";
            this.mainCancelButton.Click += new System.EventHandler(this.mainCancelButton_Click);
            // 
            // mainSaveButton
            // 
            this.mainSaveButton.Location = new System.Drawing.Point(203, 343);
            this.mainSaveButton.Name = "mainSaveButton";
            this.mainSaveButton.Size = new System.Drawing.Size(75, 23);
            this.mainSaveButton.TabIndex = 100;
            this.mainSaveButton.Text = "Save";
            this.mainSaveButton.Click += new System.EventHandler(this.mainSaveButton_Click);
            // 
            // calrinixGroupBox1
            // 
            appearance1.FontData.BoldAsString = "True";
            this.calrinixGroupBox1.Appearance = appearance1;
            this.calrinixGroupBox1.BackColor = System.Drawing.Color.Transparent;
            appearance2.BorderColor = System.Drawing.Color.SteelBlue;
            this.calrinixGroupBox1.ContentAreaAppearance = appearance2;
            this.calrinixGroupBox1.Controls.Add(this.lblHelpText);
            this.calrinixGroupBox1.Controls.Add(this.ultraLabel7);
            this.calrinixGroupBox1.Controls.Add(this.tbAbsenceWarning);
            this.calrinixGroupBox1.Controls.Add(this.ultraLabel6);
            this.calrinixGroupBox1.Controls.Add(this.stationeryLabel);
            this.calrinixGroupBox1.Controls.Add(this.ultraLabel5);
            this.calrinixGroupBox1.Controls.Add(this.tbEventName);
            this.calrinixGroupBox1.Controls.Add(this.tbEventDescription);
            this.calrinixGroupBox1.Controls.Add(this.cbAbsenceEventType);
            this.calrinixGroupBox1.Controls.Add(this.ultraLabel4);
            this.calrinixGroupBox1.Controls.Add(this.ultraLabel1);
            this.calrinixGroupBox1.Controls.Add(this.dtExpectedAbsenceDate);
            this.calrinixGroupBox1.Controls.Add(this.dtEventDate);
            this.calrinixGroupBox1.Controls.Add(this.ultraLabel3);
            this.calrinixGroupBox1.Controls.Add(this.numWarningThreshold);
            this.calrinixGroupBox1.Controls.Add(this.ultraLabel2);
            this.calrinixGroupBox1.Controls.Add(this.chkInUse);
            this.calrinixGroupBox1.Location = new System.Drawing.Point(12, 12);
            this.calrinixGroupBox1.Name = "calrinixGroupBox1";
            this.calrinixGroupBox1.Size = new System.Drawing.Size(527, 321);
            this.calrinixGroupBox1.SupportThemes = false;
            this.calrinixGroupBox1.TabIndex = 22;
            this.calrinixGroupBox1.Text = "Absence Event Details";
            // 
            // lblHelpText
            // 
            this.lblHelpText.BackColor = System.Drawing.Color.Transparent;
            this.lblHelpText.Location = new System.Drawing.Point(16, 262);
            this.lblHelpText.Name = "lblHelpText";
            this.lblHelpText.Size = new System.Drawing.Size(490, 45);
            this.lblHelpText.TabIndex = 25;
            this.lblHelpText.Text = "[lblTipText]";
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel7.Location = new System.Drawing.Point(260, 187);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(31, 16);
            this.ultraLabel7.TabIndex = 24;
            this.ultraLabel7.Text = "%";
            // 
            // tbAbsenceWarning
            // 
            this.tbAbsenceWarning.Location = new System.Drawing.Point(177, 210);
            this.tbAbsenceWarning.MaxLength = 1000;
            this.tbAbsenceWarning.Multiline = true;
            this.tbAbsenceWarning.Name = "tbAbsenceWarning";
            this.tbAbsenceWarning.Size = new System.Drawing.Size(329, 42);
            this.tbAbsenceWarning.TabIndex = 45;
            this.tbAbsenceWarning.ValueChanged += new System.EventHandler(this.tbAbsenceWarning_ValueChanged);
            this.tbAbsenceWarning.MouseEnter += new System.EventHandler(this.tbAbsenceWarning_MouseEnter);
            this.tbAbsenceWarning.MouseLeave += new System.EventHandler(this.tbHelpText_MouseLeave);
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel6.Location = new System.Drawing.Point(16, 212);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(155, 42);
            this.ultraLabel6.TabIndex = 22;
            this.ultraLabel6.Text = "Warning to attach to matching absences:";
            // 
            // stationeryLabel
            // 
            this.stationeryLabel.BackColor = System.Drawing.Color.Transparent;
            this.stationeryLabel.Location = new System.Drawing.Point(16, 30);
            this.stationeryLabel.Name = "stationeryLabel";
            this.stationeryLabel.Size = new System.Drawing.Size(100, 16);
            this.stationeryLabel.TabIndex = 9;
            this.stationeryLabel.Text = "Event Name:";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel5.Location = new System.Drawing.Point(16, 56);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(122, 16);
            this.ultraLabel5.TabIndex = 21;
            this.ultraLabel5.Text = "Event Description:";
            // 
            // tbEventName
            // 
            this.tbEventName.Location = new System.Drawing.Point(177, 27);
            this.tbEventName.MaxLength = 255;
            this.tbEventName.Name = "tbEventName";
            this.tbEventName.Size = new System.Drawing.Size(261, 21);
            this.tbEventName.TabIndex = 10;
            this.tbEventName.ValueChanged += new System.EventHandler(this.tbEventName_ValueChanged);
            this.tbEventName.MouseEnter += new System.EventHandler(this.tbEventName_MouseEnter);
            this.tbEventName.MouseLeave += new System.EventHandler(this.tbHelpText_MouseLeave);
            // 
            // tbEventDescription
            // 
            this.tbEventDescription.Location = new System.Drawing.Point(177, 54);
            this.tbEventDescription.MaxLength = 1000;
            this.tbEventDescription.Multiline = true;
            this.tbEventDescription.Name = "tbEventDescription";
            this.tbEventDescription.Size = new System.Drawing.Size(329, 42);
            this.tbEventDescription.TabIndex = 20;
            this.tbEventDescription.MouseEnter += new System.EventHandler(this.tbEventDescription_MouseEnter);
            this.tbEventDescription.MouseLeave += new System.EventHandler(this.tbHelpText_MouseLeave);
            // 
            // cbAbsenceEventType
            // 
            this.cbAbsenceEventType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cbAbsenceEventType.Location = new System.Drawing.Point(177, 102);
            this.cbAbsenceEventType.Name = "cbAbsenceEventType";
            this.cbAbsenceEventType.Size = new System.Drawing.Size(144, 21);
            this.cbAbsenceEventType.TabIndex = 25;
            this.cbAbsenceEventType.MouseEnter += new System.EventHandler(this.cbAbsenceEventType_MouseEnter);
            this.cbAbsenceEventType.MouseLeave += new System.EventHandler(this.tbHelpText_MouseLeave);
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel4.Location = new System.Drawing.Point(16, 161);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(122, 16);
            this.ultraLabel4.TabIndex = 19;
            this.ultraLabel4.Text = "Absence Expected:";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.Location = new System.Drawing.Point(16, 106);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(100, 16);
            this.ultraLabel1.TabIndex = 12;
            this.ultraLabel1.Text = "Event Type:";
            // 
            // dtExpectedAbsenceDate
            // 
            this.dtExpectedAbsenceDate.Location = new System.Drawing.Point(177, 156);
            this.dtExpectedAbsenceDate.Name = "dtExpectedAbsenceDate";
            this.dtExpectedAbsenceDate.PromptChar = ' ';
            this.dtExpectedAbsenceDate.Size = new System.Drawing.Size(144, 21);
            this.dtExpectedAbsenceDate.TabIndex = 35;
            this.dtExpectedAbsenceDate.MouseEnter += new System.EventHandler(this.dtExpectedAbsenceDate_MouseEnter);
            this.dtExpectedAbsenceDate.MouseLeave += new System.EventHandler(this.tbHelpText_MouseLeave);
            // 
            // dtEventDate
            // 
            this.dtEventDate.Location = new System.Drawing.Point(177, 129);
            this.dtEventDate.Name = "dtEventDate";
            this.dtEventDate.PromptChar = ' ';
            this.dtEventDate.Size = new System.Drawing.Size(144, 21);
            this.dtEventDate.TabIndex = 30;
            this.dtEventDate.ValueChanged += new System.EventHandler(this.dtEventDate_ValueChanged);
            this.dtEventDate.MouseEnter += new System.EventHandler(this.dtEventDate_MouseEnter);
            this.dtEventDate.MouseLeave += new System.EventHandler(this.tbHelpText_MouseLeave);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel3.Location = new System.Drawing.Point(16, 187);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(155, 16);
            this.ultraLabel3.TabIndex = 17;
            this.ultraLabel3.Text = "Absence Warning Threshold:";
            // 
            // numWarningThreshold
            // 
            this.numWarningThreshold.Location = new System.Drawing.Point(177, 183);
            this.numWarningThreshold.MaxValue = 100;
            this.numWarningThreshold.MinValue = 0;
            this.numWarningThreshold.Name = "numWarningThreshold";
            this.numWarningThreshold.PromptChar = ' ';
            this.numWarningThreshold.Size = new System.Drawing.Size(82, 21);
            this.numWarningThreshold.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.numWarningThreshold.TabIndex = 40;
            this.numWarningThreshold.Value = 3;
            this.numWarningThreshold.MouseEnter += new System.EventHandler(this.numWarningThreshold_MouseEnter);
            this.numWarningThreshold.MouseLeave += new System.EventHandler(this.tbHelpText_MouseLeave);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel2.Location = new System.Drawing.Point(16, 134);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(100, 16);
            this.ultraLabel2.TabIndex = 16;
            this.ultraLabel2.Text = "Event Date:";
            // 
            // chkInUse
            // 
            this.chkInUse.Location = new System.Drawing.Point(444, 28);
            this.chkInUse.Name = "chkInUse";
            this.chkInUse.Size = new System.Drawing.Size(62, 20);
            this.chkInUse.TabIndex = 15;
            this.chkInUse.Text = "In use";
            this.chkInUse.MouseEnter += new System.EventHandler(this.chkInUse_MouseEnter);
            this.chkInUse.MouseLeave += new System.EventHandler(this.tbHelpText_MouseLeave);
            // 
            // AbsenceEventsEditForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.CancelButton = this.mainCancelButton;
            this.ClientSize = new System.Drawing.Size(555, 379);
            this.ControlBox = false;
            this.Controls.Add(this.calrinixGroupBox1);
            this.Controls.Add(this.mainCancelButton);
            this.Controls.Add(this.mainSaveButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "AbsenceEventsEditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Absence Event Details";
            this.Load += new System.EventHandler(this.AbsenceEventsEditForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.calrinixGroupBox1)).EndInit();
            this.calrinixGroupBox1.ResumeLayout(false);
            this.calrinixGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbAbsenceWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEventName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEventDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAbsenceEventType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtExpectedAbsenceDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEventDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWarningThreshold)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraButton mainCancelButton;
        private Infragistics.Win.Misc.UltraButton mainSaveButton;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbEventName;
        private Infragistics.Win.Misc.UltraLabel stationeryLabel;
        private DataAbsenceEventTypeComboBox cbAbsenceEventType;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtEventDate;
        private Calrinix.Controls.CalrinixNumericEditor numWarningThreshold;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkInUse;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtExpectedAbsenceDate;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbEventDescription;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Controls.CalrinixGroupBox calrinixGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbAbsenceWarning;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel lblHelpText;
    }
}
