using System;
using System.Windows.Forms;

using Calrinix.Ado;
using Calrinix.Workflow;

namespace Calrinix.Forms.Procedure.ProcedureStart
{
	/// <summary>
	/// Base of the forms that start a new procedure for an employee: a title with a picture and
	/// a Close button; the derived forms add one link per procedure type. A started procedure's
	/// instance id is kept for the caller, and the form closes with OK.
	/// </summary>
	public class ProcedureFormStart : System.Windows.Forms.Form
	{
		#region Member variables

		protected Calrinix.Workflow.Workflow workflow = new Calrinix.Workflow.Workflow();
		protected AdoConnectionManager adoManager;
		protected long employeeID;
		protected string instanceAdded = string.Empty;
		protected Infragistics.Win.Misc.UltraLabel titleLabel;
		protected Infragistics.Win.UltraWinEditors.UltraPictureBox titlePicture;
		protected Infragistics.Win.Misc.UltraButton closeButton;
		private System.ComponentModel.Container components = null;

		#endregion Member variables

		public ProcedureFormStart()
		{
			InitializeComponent();
		}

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

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ProcedureFormStart));
			this.titleLabel = new Infragistics.Win.Misc.UltraLabel();
			this.titlePicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.closeButton = new Infragistics.Win.Misc.UltraButton();
			this.SuspendLayout();
			// 
			// titleLabel
			// 
			appearance1.FontData.SizeInPoints = 14F;
			appearance1.ForeColor = System.Drawing.Color.RoyalBlue;
			appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.titleLabel.Appearance = appearance1;
			this.titleLabel.BackColor = System.Drawing.Color.Transparent;
			this.titleLabel.Location = new System.Drawing.Point(72, 16);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Size = new System.Drawing.Size(390, 48);
			this.titleLabel.TabIndex = 0;
			this.titleLabel.Text = "Select the procedure to start";
			// 
			// titlePicture
			// 
			this.titlePicture.BorderShadowColor = System.Drawing.Color.Empty;
			this.titlePicture.Image = ((object)(resources.GetObject("titlePicture.Image")));
			this.titlePicture.Location = new System.Drawing.Point(16, 16);
			this.titlePicture.Name = "titlePicture";
			this.titlePicture.Size = new System.Drawing.Size(48, 48);
			this.titlePicture.TabIndex = 1;
			// 
			// closeButton
			// 
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeButton.Location = new System.Drawing.Point(392, 336);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(75, 26);
			this.closeButton.TabIndex = 2;
			this.closeButton.Text = "Close";
			// 
			// ProcedureFormStart
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.closeButton;
			this.ClientSize = new System.Drawing.Size(482, 376);
			this.Controls.Add(this.titleLabel);
			this.Controls.Add(this.titlePicture);
			this.Controls.Add(this.closeButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProcedureFormStart";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Start Procedure";
			this.ResumeLayout(false);
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// ado is dereferenced at once, so a null manager throws NullReferenceException.
		/// </summary>
		public void setManager(AdoConnectionManager ado)
		{
			adoManager = ado;
			workflow.setManagers(ado);
		}

		public void setEmployeeID(long id)
		{
			employeeID = id;
		}

		/// <summary>
		/// The instance id of the procedure started, empty when none was.
		/// </summary>
		public string getInstanceAdded()
		{
			return instanceAdded;
		}

		#endregion Public Methods

		#region Protected Methods

		/// <summary>
		/// An employee can have only one active procedure of each type. Returns false, after
		/// telling the user, when one of the given type is already under way.
		/// </summary>
		protected bool checkActiveProcedures(string type)
		{
			if (workflow.getInstageCount(employeeID, type) > 0)
			{
				MessageBox.Show("This employee already has an active " + type + " procedure.\n\nPlease complete or delete it before starting another.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Closes the form after a procedure has been started.
		/// </summary>
		protected void closeForm()
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		#endregion Protected Methods
	}
}
