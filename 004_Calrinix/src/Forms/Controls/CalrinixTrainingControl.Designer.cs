using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using Calrinix.Utils;
using Calrinix.Forms.Controls;
using Infragistics.Win.UltraWinTree;
using DeployLX.Licensing.v3;

namespace Calrinix.Forms.Controls
{
    partial class CalrinixTrainingControl
    {
        #region " Component Designer generated code "

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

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

        void ultraPictureBox3_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process proc = new System.Diagnostics.Process();
                proc.StartInfo.FileName = "http://www.vendor-training.example/training.php";
                proc.Start();
            }
            catch (Exception ex)
            {
                // handle exectption.
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion

        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox2;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox3;
    }
}
