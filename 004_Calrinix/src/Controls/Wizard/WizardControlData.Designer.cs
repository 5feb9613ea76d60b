namespace Calrinix.Controls.Wizard
{
    partial class WizardControlData
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WizardControlData));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.titleImage = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.titleLabel = new Infragistics.Win.Misc.UltraLabel();
            this.topLine = new LineControl();
            this.instructionsLabel = new System.Windows.Forms.RichTextBox();
            this.panelTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = System.Drawing.Color.White;
            this.panelTitle.Controls.Add(this.titleImage);
            this.panelTitle.Controls.Add(this.titleLabel);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(986, 64);
            this.panelTitle.TabIndex = 0;
            // 
            // titleImage
            // 
            this.titleImage.BorderShadowColor = System.Drawing.Color.Empty;
            this.titleImage.Image = ((object)(resources.GetObject("titleImage.Image")));
            this.titleImage.Location = new System.Drawing.Point(8, 8);
            this.titleImage.Name = "titleImage";
            this.titleImage.Size = new System.Drawing.Size(48, 48);
            this.titleImage.TabIndex = 2;
            // 
            // titleLabel
            // 
            appearance2.FontData.SizeInPoints = 14F;
            appearance2.ForeColor = System.Drawing.Color.RoyalBlue;
            appearance2.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.titleLabel.Appearance = appearance2;
            this.titleLabel.Location = new System.Drawing.Point(57, 15);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(918, 28);
            this.titleLabel.TabIndex = 3;
            // 
            // topLine
            // 
            this.topLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.topLine.Location = new System.Drawing.Point(0, 64);
            this.topLine.Name = "topLine";
            this.topLine.Size = new System.Drawing.Size(986, 2);
            this.topLine.TabIndex = 4;
            // 
            // instructionsLabel
            // 
            this.instructionsLabel.BackColor = System.Drawing.Color.FromArgb(239, 247, 253);
            this.instructionsLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.instructionsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.instructionsLabel.Location = new System.Drawing.Point(8, 72);
            this.instructionsLabel.Name = "instructionsLabel";
            this.instructionsLabel.ReadOnly = true;
            this.instructionsLabel.Size = new System.Drawing.Size(202, 492);
            this.instructionsLabel.TabIndex = 5;
            this.instructionsLabel.Text = "";
            // 
            // WizardControlData
            // 
            this.BackColor = System.Drawing.Color.FromArgb(239, 247, 253);
            this.Controls.Add(this.instructionsLabel);
            this.Controls.Add(this.topLine);
            this.Controls.Add(this.panelTitle);
            this.Name = "WizardControlData";
            this.Tag = "Data";
            this.panelTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTitle;
        private LineControl topLine;
        protected Infragistics.Win.UltraWinEditors.UltraPictureBox titleImage;
        protected Infragistics.Win.Misc.UltraLabel titleLabel;
        protected System.Windows.Forms.RichTextBox instructionsLabel;
    }
}
