using System;
using System.Windows.Forms;

using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Forms.Controls.DropDownLists;

namespace Calrinix.Forms
{
	/// <summary>
	/// Picks a department and location pair a login may see. Either may be left blank, meaning
	/// any; at least one must be chosen.
	/// </summary>
	public class LoginDepartmentLocationForm : System.Windows.Forms.Form
	{
		private OptionManagerData optionManager = new OptionManagerData();

		private System.ComponentModel.IContainer components = null;
		private Infragistics.Win.Misc.UltraLabel departmentLabel;
		private DataDepartmentComboBox department;
		private Infragistics.Win.Misc.UltraLabel locationLabel;
		private DataLocationComboBox location;
		private Infragistics.Win.Misc.UltraButton okButton;
		private Infragistics.Win.Misc.UltraButton cancelButton;

		public LoginDepartmentLocationForm()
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
			this.departmentLabel = new Infragistics.Win.Misc.UltraLabel();
			this.department = new Calrinix.Forms.Controls.DropDownLists.DataDepartmentComboBox();
			this.locationLabel = new Infragistics.Win.Misc.UltraLabel();
			this.location = new Calrinix.Forms.Controls.DropDownLists.DataLocationComboBox();
			this.okButton = new Infragistics.Win.Misc.UltraButton();
			this.cancelButton = new Infragistics.Win.Misc.UltraButton();
			this.SuspendLayout();
			// 
			// departmentLabel
			// 
			this.departmentLabel.Location = new System.Drawing.Point(12, 16);
			this.departmentLabel.Name = "departmentLabel";
			this.departmentLabel.Size = new System.Drawing.Size(80, 20);
			this.departmentLabel.TabIndex = 0;
			this.departmentLabel.Text = "Department";
			// 
			// department
			// 
			this.department.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.department.Location = new System.Drawing.Point(98, 14);
			this.department.Name = "department";
			this.department.Size = new System.Drawing.Size(210, 21);
			this.department.TabIndex = 1;
			// 
			// locationLabel
			// 
			this.locationLabel.Location = new System.Drawing.Point(12, 46);
			this.locationLabel.Name = "locationLabel";
			this.locationLabel.Size = new System.Drawing.Size(80, 20);
			this.locationLabel.TabIndex = 2;
			this.locationLabel.Text = "Location";
			// 
			// location
			// 
			this.location.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.location.Location = new System.Drawing.Point(98, 44);
			this.location.Name = "location";
			this.location.Size = new System.Drawing.Size(210, 21);
			this.location.TabIndex = 3;
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(152, 82);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 26);
			this.okButton.TabIndex = 4;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(233, 82);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 26);
			this.cancelButton.TabIndex = 5;
			this.cancelButton.Text = "Cancel";
			// 
			// LoginDepartmentLocationForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(322, 122);
			this.Controls.Add(this.departmentLabel);
			this.Controls.Add(this.department);
			this.Controls.Add(this.locationLabel);
			this.Controls.Add(this.location);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LoginDepartmentLocationForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Department and Location";
			this.Load += new System.EventHandler(this.LoginDepartmentLocationForm_Load);
			this.ResumeLayout(false);
		}
		#endregion

		public void setManagers(AdoConnectionManager ado)
		{
			optionManager.setOptionManagerAdo(ado.getOptionManagerAdo());
			department.setOptionManager(optionManager);
			location.setOptionManager(optionManager);
		}

		/// <summary>
		/// The department chosen; its id is 0 when left blank.
		/// </summary>
		public OptionData getDepartment()
		{
			OptionData data = department.getSelectedItemData();
			return data != null ? data : new OptionData();
		}

		/// <summary>
		/// The location chosen; its id is 0 when left blank.
		/// </summary>
		public OptionData getLocation()
		{
			OptionData data = location.getSelectedItemData();
			return data != null ? data : new OptionData();
		}

		private void LoginDepartmentLocationForm_Load(object sender, EventArgs e)
		{
			department.getOptions(false, true);
			location.getOptions(false, true);
			department.SelectedIndex = 0;
			location.SelectedIndex = 0;
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			if (getDepartment().getID() == 0 && getLocation().getID() == 0)
			{
				MessageBox.Show("Please select a department or a location.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			this.DialogResult = DialogResult.OK;
		}
	}
}
