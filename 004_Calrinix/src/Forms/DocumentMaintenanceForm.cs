/*
 * A dialog that edits three folder paths (stationery, saved documents and employee photos) stored
 * in one document settings record. The caller passes an ADO connection manager to setManagers. The
 * Load event then reads the record through the shared manager field, fills the three text editors
 * and keeps the record's ID in the form's Tag. Save reads the record again by that ID, copies the
 * editor texts into it and writes it back, closing the form only when the write reports success.
 * Each browse button goes through getDirectory to put a chosen folder into its editor.
 */
namespace Calrinix.Forms
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	
	/// <summary>
	/// This form is used to define the document settings const data.
	/// </summary>
	public class DocumentMaintenanceForm : Form
	{
		/// <summary>
		/// The document settings Manager.
		/// </summary>
		private Calrinix.Data.DocumentSettingsManagerData manager = new Calrinix.Data.DocumentSettingsManagerData();
		/// <summary>
		/// The Cancel button.
		/// </summary>
		private Infragistics.Win.Misc.UltraButton cancelButton;
		/// <summary>
		/// The Save button.
		/// </summary>
		private Infragistics.Win.Misc.UltraButton saveButton;
		/// <summary>
		/// The document locations group box.
		/// </summary>
		private Calrinix.Forms.Controls.CalrinixGroupBox ultraGroupBox;
		/// <summary>
		/// The Stationery path editor.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraTextEditor stationery;
		/// <summary>
		/// The stationery label.
		/// </summary>
		private Infragistics.Win.Misc.UltraLabel stationeryLabel;
		/// <summary>
		/// The saved documents label.
		/// </summary>
		private Infragistics.Win.Misc.UltraLabel savedLabel;
		/// <summary>
		/// The saved documents path editor.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraTextEditor savedDocuments;
		/// <summary>
		/// The stationery browse button.
		/// </summary>
		private Infragistics.Win.Misc.UltraButton stationeryButton;
		/// <summary>
		/// The saved documents browse button.
		/// </summary>
		private Infragistics.Win.Misc.UltraButton savedDocumentsButton;
		/// <summary>
		/// The Button to open a dialog to select a folder.
		/// </summary>
		private Infragistics.Win.Misc.UltraButton employeePhotosButton;
		/// <summary>
		/// The path to the folder which contains the employee photos.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraTextEditor employeePhotos;
		/// <summary>
		/// The label of the employee photos field.
		/// </summary>
		private System.Windows.Forms.Label photosLabel;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
	
		/// <summary>
		/// Default constructor. Sets the form in the center of the screen.
		/// </summary>
		public DocumentMaintenanceForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				// Disposes only the designer container; the Infragistics controls are children of
				// the form and are released through base.Dispose.
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Form Designer code.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.cancelButton = new Infragistics.Win.Misc.UltraButton();
            this.saveButton = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBox = new Calrinix.Forms.Controls.CalrinixGroupBox();
            this.savedDocumentsButton = new Infragistics.Win.Misc.UltraButton();
            this.stationery = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.stationeryLabel = new Infragistics.Win.Misc.UltraLabel();
            this.savedLabel = new Infragistics.Win.Misc.UltraLabel();
            this.savedDocuments = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.stationeryButton = new Infragistics.Win.Misc.UltraButton();
            this.photosLabel = new System.Windows.Forms.Label();
            this.employeePhotos = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.employeePhotosButton = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox)).BeginInit();
            this.ultraGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stationery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.savedDocuments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.employeePhotos)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(305, 116);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(226, 116);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 1;
            this.saveButton.Text = "Save";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // ultraGroupBox
            // 
            appearance3.FontData.BoldAsString = "True";
            this.ultraGroupBox.Appearance = appearance3;
            this.ultraGroupBox.BackColor = System.Drawing.Color.Transparent;
            appearance4.BorderColor = System.Drawing.Color.SteelBlue;
            this.ultraGroupBox.ContentAreaAppearance = appearance4;
            this.ultraGroupBox.Controls.Add(this.employeePhotosButton);
            this.ultraGroupBox.Controls.Add(this.employeePhotos);
            this.ultraGroupBox.Controls.Add(this.photosLabel);
            this.ultraGroupBox.Controls.Add(this.savedDocumentsButton);
            this.ultraGroupBox.Controls.Add(this.stationery);
            this.ultraGroupBox.Controls.Add(this.stationeryLabel);
            this.ultraGroupBox.Controls.Add(this.savedLabel);
            this.ultraGroupBox.Controls.Add(this.savedDocuments);
            this.ultraGroupBox.Controls.Add(this.stationeryButton);
            this.ultraGroupBox.Location = new System.Drawing.Point(8, 8);
            this.ultraGroupBox.Name = "ultraGroupBox";
            this.ultraGroupBox.Size = new System.Drawing.Size(372, 102);
            this.ultraGroupBox.SupportThemes = false;
            this.ultraGroupBox.TabIndex = 0;
            this.ultraGroupBox.Text = "Document Locations:";
            // 
            // savedDocumentsButton
            // 
            this.savedDocumentsButton.Location = new System.Drawing.Point(340, 50);
            this.savedDocumentsButton.Name = "savedDocumentsButton";
            this.savedDocumentsButton.Size = new System.Drawing.Size(24, 21);
            this.savedDocumentsButton.TabIndex = 5;
            this.savedDocumentsButton.Text = "...";
            this.savedDocumentsButton.Click += new System.EventHandler(this.savedDocumentsButton_Click);
            // 
            // stationery
            // 
            this.stationery.Location = new System.Drawing.Point(112, 24);
            this.stationery.MaxLength = 255;
            this.stationery.Name = "stationery";
            this.stationery.Size = new System.Drawing.Size(224, 21);
            this.stationery.TabIndex = 1;
            // 
            // stationeryLabel
            // 
            this.stationeryLabel.BackColor = System.Drawing.Color.Transparent;
            this.stationeryLabel.Location = new System.Drawing.Point(8, 26);
            this.stationeryLabel.Name = "stationeryLabel";
            this.stationeryLabel.Size = new System.Drawing.Size(100, 16);
            this.stationeryLabel.TabIndex = 0;
            this.stationeryLabel.Text = "Stationery:";
            // 
            // savedLabel
            // 
            this.savedLabel.BackColor = System.Drawing.Color.Transparent;
            this.savedLabel.Location = new System.Drawing.Point(8, 52);
            this.savedLabel.Name = "savedLabel";
            this.savedLabel.Size = new System.Drawing.Size(100, 16);
            this.savedLabel.TabIndex = 3;
            this.savedLabel.Text = "Saved Documents:";
            // 
            // savedDocuments
            // 
            this.savedDocuments.Location = new System.Drawing.Point(112, 50);
            this.savedDocuments.MaxLength = 255;
            this.savedDocuments.Name = "savedDocuments";
            this.savedDocuments.Size = new System.Drawing.Size(224, 21);
            this.savedDocuments.TabIndex = 4;
            // 
            // stationeryButton
            // 
            this.stationeryButton.Location = new System.Drawing.Point(340, 24);
            this.stationeryButton.Name = "stationeryButton";
            this.stationeryButton.Size = new System.Drawing.Size(24, 21);
            this.stationeryButton.TabIndex = 2;
            this.stationeryButton.Text = "...";
            this.stationeryButton.Click += new System.EventHandler(this.stationeryButton_Click);
            // 
            // photosLabel
            // 
            this.photosLabel.AutoSize = true;
            this.photosLabel.Location = new System.Drawing.Point(6, 79);
            this.photosLabel.Name = "photosLabel";
            this.photosLabel.Size = new System.Drawing.Size(92, 13);
            this.photosLabel.TabIndex = 6;
            this.photosLabel.Text = "Employee Photos:";
            // 
            // employeePhotos
            // 
            this.employeePhotos.Location = new System.Drawing.Point(112, 75);
            this.employeePhotos.MaxLength = 255;
            this.employeePhotos.Name = "employeePhotos";
            this.employeePhotos.Size = new System.Drawing.Size(224, 21);
            this.employeePhotos.TabIndex = 7;
            // 
            // employeePhotosButton
            // 
            this.employeePhotosButton.Location = new System.Drawing.Point(340, 74);
            this.employeePhotosButton.Name = "employeePhotosButton";
            this.employeePhotosButton.Size = new System.Drawing.Size(24, 21);
            this.employeePhotosButton.TabIndex = 8;
            this.employeePhotosButton.Text = "...";
            this.employeePhotosButton.Click += new System.EventHandler(this.employeePhotosButton_Click);
            // 
            // DocumentMaintenanceForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(247)), ((System.Byte)(253)));
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(388, 142);
            this.ControlBox = false;
            this.Controls.Add(this.ultraGroupBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.saveButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "DocumentMaintenanceForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Document Maintenance";
            this.Load += new System.EventHandler(this.DocumentMaintenanceForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox)).EndInit();
            this.ultraGroupBox.ResumeLayout(false);
            this.ultraGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stationery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.savedDocuments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.employeePhotos)).EndInit();
            this.ResumeLayout(false);

		}

        /// <summary>
        /// Connects the manager to the database.
        /// </summary>
        /// <param name="ado">The Ado connection manager</param>
        public void setManagers(Calrinix.Ado.AdoConnectionManager ado)
        {
            // Must run before the form is shown, because the Load handler already reads settings
            // through this manager.
            this.manager.setDocumentSettingsManagerAdo(ado.getDocumentSettingsManagerAdo());
        }

        /// <summary>
        /// Loads the document settings.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DocumentMaintenanceForm_Load(object sender, EventArgs e)
        {
            this.getDocumentSettings();
        }

        /// <summary>
        /// Get the const document data from the database and fill the fields.
        /// </summary>
        private void getDocumentSettings()
        {
            if(this.manager != null)
            {
                // The first read always asks for ID 0; the ID of the record actually returned is
                // what a later save looks up.
                Calrinix.Data.DocumentSettingsData data = this.manager.getDocumentSettings(0);
                if(data != null)
                {
                    this.stationery.Text = data.getStationeryLocation();
                    this.savedDocuments.Text = data.getSavedDocumentsLocation();
                    this.employeePhotos.Text = data.getSavedPhotosLocation();
                    // The ID is boxed into Tag; saveButton_Click unboxes it directly as long,
                    // which only succeeds if the boxed value is a long. If no record was found,
                    // Tag stays null.
                    this.Tag = data.getID();
                }
            }
        }

        /// <summary>
        /// Saves the changes to the database.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void saveButton_Click(object sender, EventArgs e)
        {
            if(this.manager != null)
            {
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    bool isNew = true;
                    long id = 0;
                    if(this.Tag != null)
                    {
                        // When Load found no record, Tag is null and ID 0 is looked up again.
                        id = (long)this.Tag;
                    }
                    // Fetches a fresh copy by ID instead of reusing the object read at load time.
                    Calrinix.Data.DocumentSettingsData data = this.manager.getDocumentSettings(id);
                    if(data == null)
                    {
                        data = new Calrinix.Data.DocumentSettingsData();
                        // A record created here is flagged false, so it is written with save below
                        // rather than update.
                        isNew = false;
                    }
                    data.setStationeryLocation(this.stationery.Text);
                    data.setSavedDocumentsLocation(this.savedDocuments.Text);
                    data.setSavedPhotosLocation(this.employeePhotos.Text);
                    bool isOk = false;
                    // True means a stored record was found and is written with update. A fresh
                    // record goes through save, which takes it by ref, so the call can replace the
                    // reference.
                    if(isNew == true)
                    {
                        isOk = manager.update(data);
                    }
                    else
                    {
                        isOk = manager.save(ref data);
                    }
                    // A false result leaves the dialog open with the entered values and shows no
                    // message.
                    if(isOk == true)
                    {
                        this.Close();
                    }
                }
                catch(Exception exc)
                {
                    // Any exception from the read or the write is shown as a warning, and the
                    // dialog stays open for another try.
                    MessageBox.Show(exc.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                // Reached after success, a false result or a caught exception, so the wait cursor
                // is reset in every case.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens a folder browser dialog to define the stationery path.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void stationeryButton_Click(object sender, EventArgs e)
        {
            // All three browse buttons share getDirectory and differ only in the editor they pass.
            this.getDirectory(this.stationery);
        }

        /// <summary>
        /// Opens a folder browser dialog to define the saved documents path.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void savedDocumentsButton_Click(object sender, EventArgs e)
        {
            this.getDirectory(this.savedDocuments);
        }
        /// <summary>
        /// Opens a folder browser dialog to define the path to the employee photos.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void employeePhotosButton_Click(object sender, EventArgs e)
        {
            this.getDirectory(this.employeePhotos);
        }

        /// <summary>
        /// Opens a folder browser dialog.
        /// </summary>
        /// <param name="textEditor">The text editor to fill the path in.</param>
        private void getDirectory(Infragistics.Win.UltraWinEditors.UltraTextEditor textEditor)
        {
            // A new dialog is created on each call. It starts without the editor's current path,
            // and on Cancel the editor keeps its text.
            FolderBrowserDialog browser = new FolderBrowserDialog();
            browser.Description = "Please select a location for the documents.";
            if(browser.ShowDialog() == DialogResult.OK)
            {
                textEditor.Text = browser.SelectedPath;
            }
        }
	}
}
