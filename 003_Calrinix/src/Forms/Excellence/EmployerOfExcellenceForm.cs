/*
 * Shows the compliance status of the excellence scheme in a fixed dialog. On Load it fetches the
 * status data from the manager, writes the award date, then runs two checks: daily use of the
 * system, and new starters without processing since the accepted date. The checks set a warning
 * level, a status icon and the action text. Load relies on the manager, which is configured only
 * through the two setters, so they are called before the form loads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Forms.Controls;
using Calrinix.Structures;
using Calrinix.Utils.Logging;

namespace Calrinix.Forms.Excellence
{
    public class EmployerOfExcellenceForm : Form
    {
        /// <summary>
        /// Created with the form; the setters configure this instance rather than replacing it.
        /// </summary>
        private ExcellenceManagerData manager = new ExcellenceManagerData();
        private AdoConnectionManager adoManager;
        /// <summary>
        /// Filled on Load. If it stays null, the date label reads "Unknown" and the action label
        /// keeps its designer text.
        /// </summary>
        private ExcellenceData excellenceData;

        private IContainer components;
        private UltraButton closeButton;
        private UltraPictureBox excellencePictureBox;
        private ImageList imageList;
        private CalrinixGroupBox criteriaGroupBox;
        private UltraPictureBox statusPicture;
        private UltraLabel actionLabel;
        private UltraLabel awardedLabel;
        private UltraLabel dateAwardedLabel;
        private CalrinixGroupBox messageGroupBox;
        private CalrinixGroupBox calrinixGroupBox2;
        private UltraLabel ultraLabel3;
        private UltraTextEditor ultraTextEditor1;
        private UltraLabel ultraLabel4;
        private UltraLabel ultraLabel5;
        private UltraTextEditor ultraTextEditor2;
        private UltraTextEditor ultraTextEditor3;

        public EmployerOfExcellenceForm()
        {
            InitializeComponent();
        }

        public void setApplicationData(ApplicationData data)
        {
            this.manager.setApplicationData(data);
        }

        public void setConnectionManager(AdoConnectionManager ado)
        {
            this.manager.setManagerAdo(ado);
            this.adoManager = ado;
        }

        private void EmployerOfExcellenceForm_Load(object sender, EventArgs e)
        {
            //evaluate the current status for Employer of Excellence
            this.excellenceData = this.manager.getExcellenceStatus();

            // Both helpers read excellenceData, so it is fetched before either one runs.
            this.getDateAwarded();
            this.getExcellenceStatus();

            this.Activate();
        }

        /// <summary>
        /// DateTime.MinValue means no accepted date. In that case the label shows the manager's
        /// second status text instead of a formatted date.
        /// </summary>
        private void getDateAwarded()
        {
            string dateSt = "Unknown";

            if (this.excellenceData != null)
            {
                DateTime calculatedDate = this.excellenceData.getDateAccepted();

                if (calculatedDate != DateTime.MinValue)
                {
                    dateSt = calculatedDate.ToShortDateString();
                }
                else dateSt = this.manager.statusText[1]; 
            }

            this.dateAwardedLabel.Text = dateSt;
        }

        /// <summary>
        /// Each failed check raises the warning one step, Normal to Wanting to Critical. For
        /// example, no recent login plus 3 unprocessed starters gives Critical and icon 2, and the
        /// two requirement lines are joined by a blank line.
        /// </summary>
        private void getExcellenceStatus()
        {
            // Complying or Not complying
            if (this.excellenceData != null) 
            {
                string actionText = string.Empty;
                string statusText = string.Empty;
                TaskWarning taskWarn = TaskWarning.Normal;

                //Use of CALRINIX system 
                if (!this.manager.getLoginStatus())
                {
                    taskWarn = TaskWarning.Wanting;
                    statusText += "Use Employersafe on a daily basis.";
                }

                //new starters being processed
                int newStarterAlert = this.manager.getNewStarterWithoutProcessCount(this.excellenceData.getDateAccepted());

                if (newStarterAlert > 0)
                {
                    // Only the first two levels are handled here, because there are just two
                    // checks and Critical is the highest level.
                    if (taskWarn == TaskWarning.Normal) taskWarn = TaskWarning.Wanting;
                    else if (taskWarn == TaskWarning.Wanting) taskWarn = TaskWarning.Critical;
     
                    if (statusText.Length > 0) statusText += "\n\n";
                    statusText += "Use the New Starter process for all new employees.";
                }

                // Image indexes 0, 1 and 2 map to Normal, Wanting and Critical, in the order the
                // imageList stream holds them.
                this.statusPicture.Image = imageList.Images[(taskWarn == TaskWarning.Normal) ? 0 : (taskWarn == TaskWarning.Wanting) ? 1 : 2];

                // With nothing to action, the form, message box and label each shrink by 100 px
                // and the close button moves up by 100. The icon moves up only 50, which keeps it
                // centred in the shorter box. This runs once, from Load, and would shrink the form
                // again if called twice.
                if (taskWarn == TaskWarning.Normal)
                {
                    actionText = "You are complying with the terms and conditions of the Employer of Excellence scheme.";
                    //Hide the action group box
                    int margin = 100;
                    this.Size = new Size(this.Size.Width, this.Size.Height - margin);
                    this.closeButton.Location = new Point(this.closeButton.Location.X, this.closeButton.Location.Y - margin);
                    this.statusPicture.Location = new Point(this.statusPicture.Location.X, this.statusPicture.Location.Y - (margin / 2));
                    this.messageGroupBox.Size = new Size(this.messageGroupBox.Width, this.messageGroupBox.Height - margin);
                    this.actionLabel.Size = new Size(this.actionLabel.Width, this.actionLabel.Height - margin);
                }
                else
                {
                    actionText = "Currently you are not complying with the requirements of the CALRINIX Employer of Excellence scheme. "
                                       + "You must ensure that you:\n\n"
                                       + statusText
                                       + "\n\nOnce you have fulfilled these requirements you will comply with the "
                                       + "Employer of Excellence scheme - a symbol of achieving best practice within the "
                                       + "workplace.\n\nIf you need further assistance please contact CALRINIX on 0100 000 0000.";
                }

                //Set the text for the action label
                this.actionLabel.Text = actionText;
            }
        }

        /// <summary>
        /// The handler is empty. The button's DialogResult of Cancel ends a modal dialog on its
        /// own.
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The pixel sizes set here are the baseline that the compliant branch reduces. The
        /// imageList order must match the indexes used in getExcellenceStatus.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EmployerOfExcellenceForm));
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
            this.closeButton = new UltraButton();
            this.excellencePictureBox = new UltraPictureBox();
            this.imageList = new ImageList(this.components);
            this.criteriaGroupBox = new CalrinixGroupBox();
            this.messageGroupBox = new CalrinixGroupBox();
            this.calrinixGroupBox2 = new CalrinixGroupBox();
            this.ultraLabel3 = new UltraLabel();
            this.ultraTextEditor1 = new UltraTextEditor();
            this.ultraLabel4 = new UltraLabel();
            this.ultraLabel5 = new UltraLabel();
            this.ultraTextEditor2 = new UltraTextEditor();
            this.ultraTextEditor3 = new UltraTextEditor();
            this.statusPicture = new UltraPictureBox();
            this.actionLabel = new UltraLabel();
            this.dateAwardedLabel = new UltraLabel();
            this.awardedLabel = new UltraLabel();
            ((ISupportInitialize)(this.criteriaGroupBox)).BeginInit();
            this.criteriaGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.messageGroupBox)).BeginInit();
            this.messageGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.calrinixGroupBox2)).BeginInit();
            this.calrinixGroupBox2.SuspendLayout();
            ((ISupportInitialize)(this.ultraTextEditor1)).BeginInit();
            ((ISupportInitialize)(this.ultraTextEditor2)).BeginInit();
            ((ISupportInitialize)(this.ultraTextEditor3)).BeginInit();
            this.SuspendLayout();
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = DialogResult.Cancel;
            this.closeButton.Location = new Point(268, 488);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new Size(75, 23);
            this.closeButton.TabIndex = 0;
            this.closeButton.Text = "OK";
            this.closeButton.Click += new EventHandler(this.closeButton_Click);
            // 
            // excellencePictureBox
            // 
            this.excellencePictureBox.BorderShadowColor = Color.Empty;
            this.excellencePictureBox.Image = resources.GetObject("excellencePictureBox.Image");
            this.excellencePictureBox.Location = new Point(121, 30);
            this.excellencePictureBox.Name = "excellencePictureBox";
            this.excellencePictureBox.Size = new Size(344, 112);
            this.excellencePictureBox.TabIndex = 0;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = Color.Transparent;
            this.imageList.Images.SetKeyName(0, "");
            this.imageList.Images.SetKeyName(1, "");
            this.imageList.Images.SetKeyName(2, "");
            // 
            // criteriaGroupBox
            // 
            appearance1.FontData.BoldAsString = "True";
            appearance1.FontData.SizeInPoints = 12F;
            this.criteriaGroupBox.Appearance = appearance1;
            this.criteriaGroupBox.BackColor = Color.Transparent;
            appearance2.BackColor = Color.Transparent;
            appearance2.BorderColor = Color.SteelBlue;
            this.criteriaGroupBox.ContentAreaAppearance = appearance2;
            this.criteriaGroupBox.Controls.Add(this.messageGroupBox);
            this.criteriaGroupBox.Controls.Add(this.dateAwardedLabel);
            this.criteriaGroupBox.Controls.Add(this.awardedLabel);
            this.criteriaGroupBox.Controls.Add(this.excellencePictureBox);
            this.criteriaGroupBox.Location = new Point(12, 12);
            this.criteriaGroupBox.Name = "criteriaGroupBox";
            this.criteriaGroupBox.Size = new Size(586, 470);
            this.criteriaGroupBox.SupportThemes = false;
            this.criteriaGroupBox.TabIndex = 1;
            this.criteriaGroupBox.Text = "Employer of Excellence Status:";
            // 
            // messageGroupBox
            // 
            appearance3.FontData.BoldAsString = "True";
            this.messageGroupBox.Appearance = appearance3;
            this.messageGroupBox.BackColor = Color.Transparent;
            appearance4.BackColor = Color.FromArgb(239, 247, 253);
            appearance4.BorderColor = Color.SteelBlue;
            this.messageGroupBox.ContentAreaAppearance = appearance4;
            this.messageGroupBox.Controls.Add(this.calrinixGroupBox2);
            this.messageGroupBox.Controls.Add(this.statusPicture);
            this.messageGroupBox.Controls.Add(this.actionLabel);
            this.messageGroupBox.Location = new Point(16, 188);
            this.messageGroupBox.Name = "messageGroupBox";
            this.messageGroupBox.Size = new Size(554, 268);
            this.messageGroupBox.SupportThemes = false;
            this.messageGroupBox.TabIndex = 3;
            // 
            // calrinixGroupBox2
            // 
            appearance5.FontData.BoldAsString = "True";
            this.calrinixGroupBox2.Appearance = appearance5;
            this.calrinixGroupBox2.BackColor = Color.Transparent;
            appearance6.BackColor = Color.Transparent;
            appearance6.BorderColor = Color.SteelBlue;
            this.calrinixGroupBox2.ContentAreaAppearance = appearance6;
            this.calrinixGroupBox2.Controls.Add(this.ultraLabel3);
            this.calrinixGroupBox2.Controls.Add(this.ultraTextEditor1);
            this.calrinixGroupBox2.Controls.Add(this.ultraLabel4);
            this.calrinixGroupBox2.Controls.Add(this.ultraLabel5);
            this.calrinixGroupBox2.Controls.Add(this.ultraTextEditor2);
            this.calrinixGroupBox2.Controls.Add(this.ultraTextEditor3);
            this.calrinixGroupBox2.Location = new Point(592, 49);
            this.calrinixGroupBox2.Name = "calrinixGroupBox2";
            this.calrinixGroupBox2.Size = new Size(402, 112);
            this.calrinixGroupBox2.SupportThemes = false;
            this.calrinixGroupBox2.TabIndex = 3;
            this.calrinixGroupBox2.Text = "Employersafe Information:";
            this.calrinixGroupBox2.Visible = false;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new Point(26, 78);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new Size(150, 16);
            this.ultraLabel3.TabIndex = 4;
            this.ultraLabel3.Text = "Number of Users:";
            // 
            // ultraTextEditor1
            // 
            appearance7.BackColor = Color.MistyRose;
            appearance7.TextHAlign = Infragistics.Win.HAlign.Center;
            this.ultraTextEditor1.Appearance = appearance7;
            this.ultraTextEditor1.Location = new Point(320, 76);
            this.ultraTextEditor1.Name = "ultraTextEditor1";
            this.ultraTextEditor1.ReadOnly = true;
            this.ultraTextEditor1.Size = new Size(57, 21);
            this.ultraTextEditor1.TabIndex = 5;
            this.ultraTextEditor1.Text = "3";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new Point(26, 26);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new Size(150, 16);
            this.ultraLabel4.TabIndex = 0;
            this.ultraLabel4.Text = "Version:";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Location = new Point(26, 52);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new Size(150, 16);
            this.ultraLabel5.TabIndex = 2;
            this.ultraLabel5.Text = "Number of Employees:";
            // 
            // ultraTextEditor2
            // 
            appearance8.BackColor = Color.MistyRose;
            appearance8.TextHAlign = Infragistics.Win.HAlign.Center;
            this.ultraTextEditor2.Appearance = appearance8;
            this.ultraTextEditor2.Location = new Point(320, 24);
            this.ultraTextEditor2.Name = "ultraTextEditor2";
            this.ultraTextEditor2.ReadOnly = true;
            this.ultraTextEditor2.Size = new Size(57, 21);
            this.ultraTextEditor2.TabIndex = 1;
            this.ultraTextEditor2.Text = "5.0";
            // 
            // ultraTextEditor3
            // 
            appearance9.BackColor = Color.MistyRose;
            appearance9.TextHAlign = Infragistics.Win.HAlign.Center;
            this.ultraTextEditor3.Appearance = appearance9;
            this.ultraTextEditor3.Location = new Point(320, 50);
            this.ultraTextEditor3.Name = "ultraTextEditor3";
            this.ultraTextEditor3.ReadOnly = true;
            this.ultraTextEditor3.Size = new Size(57, 21);
            this.ultraTextEditor3.TabIndex = 3;
            // 
            // statusPicture
            // 
            this.statusPicture.BorderShadowColor = Color.Empty;
            this.statusPicture.Image = resources.GetObject("statusPicture.Image");
            this.statusPicture.Location = new Point(10, 110);
            this.statusPicture.Name = "statusPicture";
            this.statusPicture.Size = new Size(48, 48);
            this.statusPicture.TabIndex = 0;
            // 
            // actionLabel
            // 
            appearance10.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.actionLabel.Appearance = appearance10;
            this.actionLabel.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.actionLabel.Location = new Point(72, 10);
            this.actionLabel.Name = "actionLabel";
            this.actionLabel.Size = new Size(472, 248);
            this.actionLabel.TabIndex = 1;
            // 
            // dateAwardedLabel
            // 
            this.dateAwardedLabel.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.dateAwardedLabel.Location = new Point(278, 156);
            this.dateAwardedLabel.Name = "dateAwardedLabel";
            this.dateAwardedLabel.Size = new Size(120, 24);
            this.dateAwardedLabel.TabIndex = 2;
            // 
            // awardedLabel
            // 
            this.awardedLabel.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.awardedLabel.Location = new Point(188, 156);
            this.awardedLabel.Name = "awardedLabel";
            this.awardedLabel.Size = new Size(84, 24);
            this.awardedLabel.TabIndex = 1;
            this.awardedLabel.Text = "Awarded:";
            // 
            // EmployerOfExcellenceForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(610, 518);
            this.ControlBox = false;
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.criteriaGroupBox);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "EmployerOfExcellenceForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Employer of Excellence";
            this.Load += new EventHandler(this.EmployerOfExcellenceForm_Load);
            ((ISupportInitialize)(this.criteriaGroupBox)).EndInit();
            this.criteriaGroupBox.ResumeLayout(false);
            ((ISupportInitialize)(this.messageGroupBox)).EndInit();
            this.messageGroupBox.ResumeLayout(false);
            ((ISupportInitialize)(this.calrinixGroupBox2)).EndInit();
            this.calrinixGroupBox2.ResumeLayout(false);
            this.calrinixGroupBox2.PerformLayout();
            ((ISupportInitialize)(this.ultraTextEditor1)).EndInit();
            ((ISupportInitialize)(this.ultraTextEditor2)).EndInit();
            ((ISupportInitialize)(this.ultraTextEditor3)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
