using System;
using System.Windows.Forms;

using Calrinix.Data;

namespace Calrinix.Controls
{
	/// <summary>
	/// The Criminal Records Bureau check details of an employee: whether a check is required,
	/// received and acceptable (1 for yes, 0 for no) and its reference. Its fields sit in one
	/// group box, the control's first child. DetailsChangedEvent tells the owner whether the
	/// values differ from those loaded.
	/// </summary>
	public class CRBControl : UserControl
	{
		public delegate void DetailsChanged(object sender, bool detailsChanged);
		public event DetailsChanged DetailsChangedEvent;

		private long loadedRequired;
		private long loadedReceived;
		private long loadedAccepted;
		private string loadedReference = string.Empty;
		private bool loading = false;

		private System.ComponentModel.IContainer components = null;
		private Infragistics.Win.Misc.UltraGroupBox crbGroupBox;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor crbRequired;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor crbReceived;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor crbAccepted;
		private Infragistics.Win.Misc.UltraLabel crbReferenceLabel;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor crbReference;

		public CRBControl()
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

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.crbGroupBox = new Infragistics.Win.Misc.UltraGroupBox();
			this.crbRequired = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.crbReceived = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.crbAccepted = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.crbReferenceLabel = new Infragistics.Win.Misc.UltraLabel();
			this.crbReference = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			((System.ComponentModel.ISupportInitialize)(this.crbGroupBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.crbReference)).BeginInit();
			this.crbGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// crbGroupBox
			// 
			this.crbGroupBox.Controls.Add(this.crbRequired);
			this.crbGroupBox.Controls.Add(this.crbReceived);
			this.crbGroupBox.Controls.Add(this.crbAccepted);
			this.crbGroupBox.Controls.Add(this.crbReferenceLabel);
			this.crbGroupBox.Controls.Add(this.crbReference);
			this.crbGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.crbGroupBox.Location = new System.Drawing.Point(0, 0);
			this.crbGroupBox.Name = "crbGroupBox";
			this.crbGroupBox.Size = new System.Drawing.Size(300, 120);
			this.crbGroupBox.TabIndex = 0;
			this.crbGroupBox.Text = "CRB Check";
			// 
			// crbRequired
			// 
			this.crbRequired.BackColor = System.Drawing.Color.Transparent;
			this.crbRequired.Location = new System.Drawing.Point(10, 20);
			this.crbRequired.Name = "crbRequired";
			this.crbRequired.Size = new System.Drawing.Size(140, 20);
			this.crbRequired.TabIndex = 0;
			this.crbRequired.Text = "Check required";
			this.crbRequired.CheckedChanged += new System.EventHandler(this.detail_Changed);
			// 
			// crbReceived
			// 
			this.crbReceived.BackColor = System.Drawing.Color.Transparent;
			this.crbReceived.Location = new System.Drawing.Point(10, 44);
			this.crbReceived.Name = "crbReceived";
			this.crbReceived.Size = new System.Drawing.Size(140, 20);
			this.crbReceived.TabIndex = 1;
			this.crbReceived.Text = "Check received";
			this.crbReceived.CheckedChanged += new System.EventHandler(this.detail_Changed);
			// 
			// crbAccepted
			// 
			this.crbAccepted.BackColor = System.Drawing.Color.Transparent;
			this.crbAccepted.Location = new System.Drawing.Point(150, 44);
			this.crbAccepted.Name = "crbAccepted";
			this.crbAccepted.Size = new System.Drawing.Size(140, 20);
			this.crbAccepted.TabIndex = 2;
			this.crbAccepted.Text = "Check acceptable";
			this.crbAccepted.CheckedChanged += new System.EventHandler(this.detail_Changed);
			// 
			// crbReferenceLabel
			// 
			this.crbReferenceLabel.BackColor = System.Drawing.Color.Transparent;
			this.crbReferenceLabel.Location = new System.Drawing.Point(10, 74);
			this.crbReferenceLabel.Name = "crbReferenceLabel";
			this.crbReferenceLabel.Size = new System.Drawing.Size(70, 20);
			this.crbReferenceLabel.TabIndex = 3;
			this.crbReferenceLabel.Text = "Reference";
			// 
			// crbReference
			// 
			this.crbReference.Location = new System.Drawing.Point(84, 72);
			this.crbReference.MaxLength = 255;
			this.crbReference.Name = "crbReference";
			this.crbReference.Size = new System.Drawing.Size(206, 21);
			this.crbReference.TabIndex = 4;
			this.crbReference.ValueChanged += new System.EventHandler(this.detail_Changed);
			// 
			// CRBControl
			// 
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.crbGroupBox);
			this.Name = "CRBControl";
			this.Size = new System.Drawing.Size(300, 120);
			((System.ComponentModel.ISupportInitialize)(this.crbGroupBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.crbReference)).EndInit();
			this.crbGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Shows the employee's CRB details; a null employee clears them.
		/// </summary>
		public void LoadData(EmployeeData employee)
		{
			loading = true;
			loadedRequired = employee != null ? employee.getCRBRequired() : 0;
			loadedReceived = employee != null ? employee.getCRBReceived() : 0;
			loadedAccepted = employee != null ? employee.getCRBAccepted() : 0;
			loadedReference = employee != null ? employee.getCRBReference() : string.Empty;

			crbRequired.Checked = loadedRequired != 0;
			crbReceived.Checked = loadedReceived != 0;
			crbAccepted.Checked = loadedAccepted != 0;
			crbReference.Text = loadedReference;
			loading = false;
		}

		/// <summary>
		/// Writes the shown CRB details into the employee, which the caller then saves.
		/// </summary>
		public void SaveData(ref EmployeeData employee)
		{
			if (employee != null)
			{
				employee.setCRBRequired(crbRequired.Checked ? 1 : 0);
				employee.setCRBReceived(crbReceived.Checked ? 1 : 0);
				employee.setCRBAccepted(crbAccepted.Checked ? 1 : 0);
				employee.setCRBReference(crbReference.Text);
			}
		}

		private void detail_Changed(object sender, EventArgs e)
		{
			if (loading || DetailsChangedEvent == null)
			{
				return;
			}

			bool changed = (crbRequired.Checked ? 1 : 0) != loadedRequired ||
				(crbReceived.Checked ? 1 : 0) != loadedReceived ||
				(crbAccepted.Checked ? 1 : 0) != loadedAccepted ||
				crbReference.Text != loadedReference;
			DetailsChangedEvent(this, changed);
		}
	}
}
