/*
 * Start dialog that offers a single procedure, Maternity, on top of the shared layout of its base
 * form. The icon button and the title label both run the same click handler, which first runs the
 * active-procedure check, then asks the workflow to start the procedure, and closes the form only
 * when a non-empty instance id comes back.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Calrinix.Workflow;

namespace Calrinix.Forms.Procedure.ProcedureStart
{
	public class ProcedureFormStartOther : ProcedureFormStart
	{
		private UltraLabel maternityDescLabel;
		private UltraButton maternityButton;
		private UltraLabel maternityLabel;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ProcedureFormStartOther()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ProcedureFormStartOther));
			this.maternityDescLabel = new Infragistics.Win.Misc.UltraLabel();
			this.maternityButton = new Infragistics.Win.Misc.UltraButton();
			this.maternityLabel = new Infragistics.Win.Misc.UltraLabel();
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
			this.closeButton.TabIndex = 5;
			// 
			// maternityDescLabel
			// 
			this.maternityDescLabel.Appearance.ForeColor = System.Drawing.Color.DimGray;
			this.maternityDescLabel.BackColor = System.Drawing.Color.Transparent;
			this.maternityDescLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.maternityDescLabel.Location = new System.Drawing.Point(127, 126);
			this.maternityDescLabel.Name = "maternityDescLabel";
			this.maternityDescLabel.Size = new System.Drawing.Size(290, 30);
			this.maternityDescLabel.TabIndex = 4;
			this.maternityDescLabel.Text = "Start a new maternity procedure for an employee.";
			// 
			// maternityButton
			// 
			appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
			this.maternityButton.Appearance = appearance2;
			this.maternityButton.BackColor = System.Drawing.Color.Transparent;
			this.maternityButton.ImageSize = new System.Drawing.Size(48, 48);
			this.maternityButton.Location = new System.Drawing.Point(51, 96);
			this.maternityButton.Name = "maternityButton";
			this.maternityButton.Size = new System.Drawing.Size(56, 56);
			this.maternityButton.TabIndex = 2;
			this.maternityButton.Click += new System.EventHandler(this.maternity_Click);
			// 
			// maternityLabel
			// 
			this.maternityLabel.BackColor = System.Drawing.Color.Transparent;
			this.maternityLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.maternityLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
			this.maternityLabel.HotTrackAppearance.FontData.UnderlineAsString = "True";
			this.maternityLabel.HotTracking = true;
			this.maternityLabel.Location = new System.Drawing.Point(127, 96);
			this.maternityLabel.Name = "maternityLabel";
			this.maternityLabel.Size = new System.Drawing.Size(290, 28);
			this.maternityLabel.TabIndex = 3;
			this.maternityLabel.Text = "Maternity";
			this.maternityLabel.Click += new System.EventHandler(this.maternity_Click);
			// 
			// ProcedureFormStartOther
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(482, 376);
			this.Controls.Add(this.maternityDescLabel);
			this.Controls.Add(this.maternityButton);
			this.Controls.Add(this.maternityLabel);
			this.Name = "ProcedureFormStartOther";
			this.Text = "Start Other Procedure";
			this.Controls.SetChildIndex(this.maternityLabel, 0);
			this.Controls.SetChildIndex(this.maternityButton, 0);
			this.Controls.SetChildIndex(this.maternityDescLabel, 0);
			this.Controls.SetChildIndex(this.titlePicture, 0);
			this.Controls.SetChildIndex(this.titleLabel, 0);
			this.Controls.SetChildIndex(this.closeButton, 0);
			this.ResumeLayout(false);

		}
		#endregion

		private void maternity_Click(object sender, System.EventArgs e)
		{
			// When checkActiveProcedures rejects Maternity, nothing is started and the form stays
			// open.
			if (!checkActiveProcedures("Maternity"))
				return;

			if (createMaternity())
				closeForm();
		}

		private bool createMaternity()
		{
			this.Cursor = Cursors.WaitCursor;

			// The employee id is passed as both of the last two arguments, and the result is kept
			// in the inherited instanceAdded field.
			instanceAdded = workflow.startProcedure("Maternity", employeeID, employeeID);

			this.Cursor = Cursors.Default;

			return instanceAdded.Length > 0;
		}
	}
}
