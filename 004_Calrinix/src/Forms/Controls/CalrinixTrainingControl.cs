/*
 * Stacks three picture boxes in a 642-by-609 control; clicking the bottom one opens a web page,
 * and any failure is shown in a message box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

namespace Calrinix.Forms.Controls
{
    #region CalrinixTrainingControl
    public partial class CalrinixTrainingControl : UserControl
    {
        #region Constructor
        public CalrinixTrainingControl()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CalrinixTrainingControl));
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraPictureBox2 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraPictureBox3 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.SuspendLayout();
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
            this.ultraPictureBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.Size = new System.Drawing.Size(642, 103);
            this.ultraPictureBox1.TabIndex = 0;
            // 
            // ultraPictureBox2
            // 
            this.ultraPictureBox2.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox2.Image = ((object)(resources.GetObject("ultraPictureBox2.Image")));
            this.ultraPictureBox2.Location = new System.Drawing.Point(0, 103);
            this.ultraPictureBox2.Name = "ultraPictureBox2";
            this.ultraPictureBox2.Size = new System.Drawing.Size(642, 422);
            this.ultraPictureBox2.TabIndex = 1;
            // 
            // ultraPictureBox3
            // 
            this.ultraPictureBox3.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ultraPictureBox3.Image = Calrinix.Controls.Properties.Resources.training_phone_numbers;
            this.ultraPictureBox3.Location = new System.Drawing.Point(0, 525);
            this.ultraPictureBox3.Name = "ultraPictureBox3";
            this.ultraPictureBox3.Size = new System.Drawing.Size(642, 84);
            this.ultraPictureBox3.TabIndex = 2;
            this.ultraPictureBox3.Click += new EventHandler(ultraPictureBox3_Click);
            // 
            // CalrinixTrainingControl
            // 
            this.Controls.Add(this.ultraPictureBox3);
            this.Controls.Add(this.ultraPictureBox2);
            this.Controls.Add(this.ultraPictureBox1);
            this.Name = "CalrinixTrainingControl";
            this.Size = new System.Drawing.Size(642, 609);
            this.ResumeLayout(false);

        }
        #endregion
    }
    #endregion
}
