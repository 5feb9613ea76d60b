namespace Calrinix.Forms.Controls
{
    partial class TaskWarningEmployeeControl
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TaskWarningEmployeeControl));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.attentionLabel = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.ultraGroupBox1.Controls.Add(this.attentionLabel);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Size = new System.Drawing.Size(200, 48);
            this.ultraGroupBox1.TabIndex = 2;
            // 
            // lightsPicture
            // 
            this.lightsPicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lightsPicture.DefaultImage = ((System.Drawing.Image)(resources.GetObject("lightsPicture.DefaultImage")));
            this.lightsPicture.Location = new System.Drawing.Point(8, 8);
            this.lightsPicture.Name = "lightsPicture";
            this.lightsPicture.Size = new System.Drawing.Size(32, 32);
            this.lightsPicture.TabIndex = 1;
            this.lightsPicture.Click += new System.EventHandler(this.lightsPicture_Click);
            // 
            // attentionLabel
            // 
            appearance1.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.attentionLabel.Appearance = appearance1;
            this.attentionLabel.BackColor = System.Drawing.Color.Transparent;
            this.attentionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.attentionLabel.Location = new System.Drawing.Point(42, 8);
            this.attentionLabel.Name = "attentionLabel";
            this.attentionLabel.Size = new System.Drawing.Size(150, 32);
            this.attentionLabel.TabIndex = 2;
            this.attentionLabel.Click += new System.EventHandler(this.attentionLabel_Click);
            // 
            // TaskWarningEmployeeControl
            // 
            this.Name = "TaskWarningEmployeeControl";
            this.Size = new System.Drawing.Size(200, 48);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel attentionLabel;
    }
}
