/*
 * A wizard page that shows a summary, in a read-only multiline text box, of where employee
 * documents and photos will be copied and notes that their database paths will be updated. The
 * summary is built from MigrationHelper's new locations and is rebuilt on Load and again on every
 * Paint, so it reflects the locations current at the time of drawing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Calrinix.Controls.Wizard;
using Calrinix.Data;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace Calrinix.Controls
{
	public class MigrationConfirmationControl : WizardControlData
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor changesPending;

		public MigrationConfirmationControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

		}

		#region LOAD AND PAINT

		private void MigrationConfirmationControl_Load(object sender, System.EventArgs e)
		{
			RefreshConfirmation();
		}

		private void RefreshConfirmation()
		{
			// Stays empty when no new photo location is set. With document location D, the text is
			// then "Employee Documents will be copied to: \nD", four newlines, then the database
			// note, because both separators are still added.
			string photoWording = string.Empty;
			string dataWording = "Employee Documents will be copied to: \n" + MigrationHelper.NewDocumentLocation;
			if (!string.IsNullOrEmpty(MigrationHelper.NewPhotoLocation))
			{
				photoWording = "Employee Photos will be copied to: \n" + MigrationHelper.NewPhotoLocation;
			}
			string databaseText = "The paths to these documents and photos will also be updated in the database.";
			changesPending.Text = dataWording + "\n\n" + photoWording + "\n\n" + databaseText;
		}

		private void MigrationConfirmationControl_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Rebuilding here picks up any change to MigrationHelper's locations made after Load.
			RefreshConfirmation();
		}

		#endregion

		#region Dispose

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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

		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.changesPending = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			((System.ComponentModel.ISupportInitialize)(this.changesPending)).BeginInit();
			this.SuspendLayout();
			// 
			// titleLabel
			// 
			this.titleLabel.Text = "Confirmation of changes";
			// 
			// instructionsLabel
			// 
			this.instructionsLabel.Text = "The wizard will now perform the following tasks. Click Finish to proceed.";
			// 
			// changesPending
			// 
			this.changesPending.Enabled = false;
			this.changesPending.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.changesPending.Location = new System.Drawing.Point(256, 106);
			this.changesPending.Multiline = true;
			this.changesPending.Name = "changesPending";
			this.changesPending.ReadOnly = true;
			this.changesPending.Size = new System.Drawing.Size(561, 348);
			this.changesPending.TabIndex = 6;
			// 
			// MigrationConfirmationControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.changesPending);
			this.Name = "MigrationConfirmationControl";
			this.Load += new System.EventHandler(this.MigrationConfirmationControl_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.MigrationConfirmationControl_Paint);
			this.Controls.SetChildIndex(this.instructionsLabel, 0);
			this.Controls.SetChildIndex(this.changesPending, 0);
			((System.ComponentModel.ISupportInitialize)(this.changesPending)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
