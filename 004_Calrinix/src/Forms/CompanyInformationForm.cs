/*
 * Shows a fixed dialog for editing one company's name, address and contact details, which it reads
 * and writes through a CompanyManagerData instance. On load it fills the boxes from the first
 * company in the list and keeps that record in Tag. On save it copies every box back into that
 * record, or into a new one when Tag is empty, and then calls update or save. A successful save
 * closes the dialog with OK, and a failure leaves it open after any message.
 */
using System;
using System.Collections;

using System.Drawing;

using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

using Calrinix.Forms.Controls;

using Calrinix.Data;

namespace Calrinix.Forms
{
	public class CompanyInformationForm : System.Windows.Forms.Form
	{
		private Calrinix.Forms.Controls.CalrinixGroupBox ultraGroupBox1;
		private Infragistics.Win.Misc.UltraLabel nameLabel;
		private Infragistics.Win.Misc.UltraLabel addressLabel;
		private Infragistics.Win.Misc.UltraLabel postcodeLabel;
		private Infragistics.Win.Misc.UltraLabel telephoneLabel;
		private Infragistics.Win.Misc.UltraLabel faxLabel;
		private Infragistics.Win.Misc.UltraLabel emailLabel;
		private Infragistics.Win.Misc.UltraLabel wwwLabel;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor address1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor address2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor www;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor email;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor postcode;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor fax;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor telephone;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor address4;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor address3;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor companyName;
		private Infragistics.Win.Misc.UltraButton saveButton;
		private Infragistics.Win.Misc.UltraButton cancelButton;
		/// <summary>
		///  Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// Shared by showDetails and saveDetails for every read and write.
		/// </summary>
		private Calrinix.Data.CompanyManagerData manager = new Calrinix.Data.CompanyManagerData();

		public CompanyInformationForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		///  Clean up any resources being used.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			this.ultraGroupBox1 = new Calrinix.Forms.Controls.CalrinixGroupBox();
			this.companyName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.address4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.address3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.www = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.email = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.postcode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.fax = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.telephone = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.address2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.address1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.wwwLabel = new Infragistics.Win.Misc.UltraLabel();
			this.emailLabel = new Infragistics.Win.Misc.UltraLabel();
			this.faxLabel = new Infragistics.Win.Misc.UltraLabel();
			this.telephoneLabel = new Infragistics.Win.Misc.UltraLabel();
			this.postcodeLabel = new Infragistics.Win.Misc.UltraLabel();
			this.addressLabel = new Infragistics.Win.Misc.UltraLabel();
			this.nameLabel = new Infragistics.Win.Misc.UltraLabel();
			this.saveButton = new Infragistics.Win.Misc.UltraButton();
			this.cancelButton = new Infragistics.Win.Misc.UltraButton();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.companyName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.address4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.address3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.www)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.email)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.postcode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.telephone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.address2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.address1)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraGroupBox1
			// 
			appearance1.FontData.BoldAsString = "True";
			this.ultraGroupBox1.Appearance = appearance1;
			this.ultraGroupBox1.BackColor = System.Drawing.Color.Transparent;
			appearance2.BorderColor = System.Drawing.Color.SteelBlue;
			this.ultraGroupBox1.ContentAreaAppearance = appearance2;
			this.ultraGroupBox1.Controls.Add(this.companyName);
			this.ultraGroupBox1.Controls.Add(this.address4);
			this.ultraGroupBox1.Controls.Add(this.address3);
			this.ultraGroupBox1.Controls.Add(this.www);
			this.ultraGroupBox1.Controls.Add(this.email);
			this.ultraGroupBox1.Controls.Add(this.postcode);
			this.ultraGroupBox1.Controls.Add(this.fax);
			this.ultraGroupBox1.Controls.Add(this.telephone);
			this.ultraGroupBox1.Controls.Add(this.address2);
			this.ultraGroupBox1.Controls.Add(this.address1);
			this.ultraGroupBox1.Controls.Add(this.wwwLabel);
			this.ultraGroupBox1.Controls.Add(this.emailLabel);
			this.ultraGroupBox1.Controls.Add(this.faxLabel);
			this.ultraGroupBox1.Controls.Add(this.telephoneLabel);
			this.ultraGroupBox1.Controls.Add(this.postcodeLabel);
			this.ultraGroupBox1.Controls.Add(this.addressLabel);
			this.ultraGroupBox1.Controls.Add(this.nameLabel);
			this.ultraGroupBox1.Location = new System.Drawing.Point(8, 8);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(312, 271);
			this.ultraGroupBox1.SupportThemes = false;
			this.ultraGroupBox1.TabIndex = 0;
			// 
			// companyName
			// 
			this.companyName.Location = new System.Drawing.Point(80, 8);
			this.companyName.MaxLength = 50;
			this.companyName.Name = "companyName";
			this.companyName.Size = new System.Drawing.Size(224, 21);
			this.companyName.TabIndex = 1;
			// 
			// address4
			// 
			this.address4.Location = new System.Drawing.Point(80, 112);
			this.address4.MaxLength = 50;
			this.address4.Name = "address4";
			this.address4.Size = new System.Drawing.Size(224, 21);
			this.address4.TabIndex = 6;
			// 
			// address3
			// 
			this.address3.Location = new System.Drawing.Point(80, 86);
			this.address3.MaxLength = 50;
			this.address3.Name = "address3";
			this.address3.Size = new System.Drawing.Size(224, 21);
			this.address3.TabIndex = 5;
			// 
			// www
			// 
			this.www.Location = new System.Drawing.Point(80, 242);
			this.www.MaxLength = 50;
			this.www.Name = "www";
			this.www.Size = new System.Drawing.Size(224, 21);
			this.www.TabIndex = 16;
			// 
			// email
			// 
			this.email.Location = new System.Drawing.Point(80, 216);
			this.email.MaxLength = 50;
			this.email.Name = "email";
			this.email.Size = new System.Drawing.Size(224, 21);
			this.email.TabIndex = 14;
			// 
			// postcode
			// 
			this.postcode.Location = new System.Drawing.Point(80, 138);
			this.postcode.MaxLength = 10;
			this.postcode.Name = "postcode";
			this.postcode.Size = new System.Drawing.Size(85, 21);
			this.postcode.TabIndex = 8;
			// 
			// fax
			// 
			this.fax.Location = new System.Drawing.Point(80, 190);
			this.fax.MaxLength = 20;
			this.fax.Name = "fax";
			this.fax.Size = new System.Drawing.Size(128, 21);
			this.fax.TabIndex = 12;
			// 
			// telephone
			// 
			this.telephone.Location = new System.Drawing.Point(80, 164);
			this.telephone.MaxLength = 20;
			this.telephone.Name = "telephone";
			this.telephone.Size = new System.Drawing.Size(128, 21);
			this.telephone.TabIndex = 10;
			// 
			// address2
			// 
			this.address2.Location = new System.Drawing.Point(80, 60);
			this.address2.MaxLength = 50;
			this.address2.Name = "address2";
			this.address2.Size = new System.Drawing.Size(224, 21);
			this.address2.TabIndex = 4;
			// 
			// address1
			// 
			this.address1.Location = new System.Drawing.Point(80, 34);
			this.address1.MaxLength = 50;
			this.address1.Name = "address1";
			this.address1.Size = new System.Drawing.Size(224, 21);
			this.address1.TabIndex = 3;
			// 
			// wwwLabel
			// 
			this.wwwLabel.Location = new System.Drawing.Point(8, 244);
			this.wwwLabel.Name = "wwwLabel";
			this.wwwLabel.Size = new System.Drawing.Size(68, 16);
			this.wwwLabel.TabIndex = 15;
			this.wwwLabel.Text = "WWW:";
			// 
			// emailLabel
			// 
			this.emailLabel.Location = new System.Drawing.Point(8, 218);
			this.emailLabel.Name = "emailLabel";
			this.emailLabel.Size = new System.Drawing.Size(68, 16);
			this.emailLabel.TabIndex = 13;
			this.emailLabel.Text = "Email:";
			// 
			// faxLabel
			// 
			this.faxLabel.Location = new System.Drawing.Point(8, 192);
			this.faxLabel.Name = "faxLabel";
			this.faxLabel.Size = new System.Drawing.Size(68, 16);
			this.faxLabel.TabIndex = 11;
			this.faxLabel.Text = "Fax:";
			// 
			// telephoneLabel
			// 
			this.telephoneLabel.Location = new System.Drawing.Point(8, 166);
			this.telephoneLabel.Name = "telephoneLabel";
			this.telephoneLabel.Size = new System.Drawing.Size(68, 16);
			this.telephoneLabel.TabIndex = 9;
			this.telephoneLabel.Text = "Telephone:";
			// 
			// postcodeLabel
			// 
			this.postcodeLabel.Location = new System.Drawing.Point(8, 140);
			this.postcodeLabel.Name = "postcodeLabel";
			this.postcodeLabel.Size = new System.Drawing.Size(68, 16);
			this.postcodeLabel.TabIndex = 7;
			this.postcodeLabel.Text = "Postcode:";
			// 
			// addressLabel
			// 
			this.addressLabel.Location = new System.Drawing.Point(8, 36);
			this.addressLabel.Name = "addressLabel";
			this.addressLabel.Size = new System.Drawing.Size(68, 16);
			this.addressLabel.TabIndex = 2;
			this.addressLabel.Text = "Address:";
			// 
			// nameLabel
			// 
			this.nameLabel.Location = new System.Drawing.Point(8, 10);
			this.nameLabel.Name = "nameLabel";
			this.nameLabel.Size = new System.Drawing.Size(68, 16);
			this.nameLabel.TabIndex = 0;
			this.nameLabel.Text = "Name:";
			// 
			// saveButton
			// 
			this.saveButton.Location = new System.Drawing.Point(166, 287);
			this.saveButton.Name = "saveButton";
			this.saveButton.TabIndex = 1;
			this.saveButton.Text = "Save";
			this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(245, 287);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Cancel";
			// 
			// CompanyInformationForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(247)), ((System.Byte)(253)));
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(328, 318);
			this.ControlBox = false;
			this.Controls.Add(this.saveButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.ultraGroupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "CompanyInformationForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Company Information";
			this.Load += new System.EventHandler(this.CompanyInformationForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.companyName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.address4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.address3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.www)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.email)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.postcode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.telephone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.address2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.address1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region ADO Manager

	/// <summary>
	/// Call this before showing the form, because Load reads the company list through this manager
	/// and Save writes through it.
	/// </summary>
	public void setManagers( Calrinix.Ado.AdoConnectionManager ado )
	{
			manager.setCompanyManagerAdo( ado.getCompanyManagerAdo() );
	}
		#endregion

	#region Window operations
		
		/// <summary>
		/// Called when form is loaded. Used to populate the controls
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CompanyInformationForm_Load(object sender, System.EventArgs e)
	{
		showDetails();
	}

		/// <summary>
		/// Called when the save button is clicked. Saves the company details
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void saveButton_Click(object sender, System.EventArgs e)
	{
		// The cursor is reset below whether or not the save worked; on success the form has
		// already closed by then.
		this.Cursor = Cursors.WaitCursor;
		// On false the dialog stays open so the user can correct the fields; saveDetails has
		// already shown any error.
		if(saveDetails())
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
		this.Cursor = Cursors.Default;
	}

	private void showDetails()
	{
		if(manager != null)
		{
			ArrayList companyList = manager.getCompanyList();
			// With an empty list the boxes stay blank and Tag stays null, so Save creates a new
			// company instead of updating one; any companies after the first are ignored.
			if(companyList.Count > 0)
			{
				CompanyData data = companyList[0] as CompanyData;
				if(data != null)
				{
					// Tag marks the record being edited, and saveDetails reads it to choose update
					// over save.
					this.Tag = data;
					companyName.Text = data.getName();
					address1.Text = data.getAddress1();
					address2.Text = data.getAddress2();
					address3.Text = data.getAddress3();
					address4.Text = data.getAddress4();
					postcode.Text = data.getPostcode();
					telephone.Text = data.getTelephone();
					fax.Text = data.getFax();
					email.Text = data.getEmail();
					www.Text = data.getWWW();
				}
			}
		}
	}

	/// <summary>
	/// Focuses the company name box when the rejected parameter is "name" in any letter case, such
	/// as "Name"; other names leave focus where it is.
	/// </summary>
	private void validateControls(string control)
	{
		if(control.ToLower().CompareTo("name") == 0)
		{
			companyName.Focus();
		}
	}

	private bool saveDetails()
	{
		bool ret = false;
		bool edit = (this.Tag == null) ? false : true;

		if(manager != null)
		{
			CompanyData data = null;
			if(edit) data = this.Tag as CompanyData;
			// Covers a first-time entry and also a Tag that is not a CompanyData.
			if(data == null) 
			{
			    data = new CompanyData();
			    // A new company starts with a custom maximum of 1000 employees, while an edited
			    // record keeps its existing value.
			    data.setCustomMaxEmployees(1000);
			}

			try
			{
				data.setName(companyName.Text);
				data.setAddress1(address1.Text);
				data.setAddress2(address2.Text);
				data.setAddress3(address3.Text);
				data.setAddress4(address4.Text);
				data.setPostcode(postcode.Text);
				data.setTelephone(telephone.Text);
				data.setFax(fax.Text);
				data.setEmail(email.Text);
				data.setWWW(www.Text);
			
				// Save takes data by ref, so the manager can hand back a different instance for a
				// new record.
				if(edit)
				{
					ret = manager.update(data);
				}
				else
				{
					ret = manager.save(ref data);
				}
			}
			catch(ArgumentException e)
			{
				MessageBox.Show(e.Message,Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				// ParamName says which setter rejected its value, so the matching box can take
				// focus.
				validateControls(e.ParamName);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message,Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}
		}
		// False when the manager is null, when save or update returned false, or when an exception
		// was caught.
		return ret;
	}
	#endregion
}

}
