/*
 * Shows an employee's documents in two grids, contract documents above and all others below, and
 * lets the user add, edit, open and delete them. It also edits two contract flags stored on the
 * employee record. showEmployee loads the records and fills both grids, using updateGridRow for
 * each row; activating or clicking a row marks that grid as selected through its Tag, and
 * getSelectedGrid reads that mark. addButton_Click collects the new document's type, stationery,
 * passwords and target file name. saveEmployee then either generates the file from stationery or
 * copies the imported file, and writes the record through the document manager. Two flags,
 * mainDetailsChanged for the checkboxes and dataChanged for the document record, decide what a
 * save writes.
 */
using System;
using System.IO;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.VisualBasic.Devices;
using System.Diagnostics;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Document;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Calrinix.Controls.Properties;

using Calrinix.Ado;

namespace Calrinix.Forms.Controls.Employee
{
    public class EmployeeDocumentsControl : EmployeeBaseGridControl
	{
        /// <summary>
        /// Employee record for the employee on show, loaded by showEmployee. addButton_Click takes
        /// the employee ID folder name from it, and the contract checkboxes are read from it.
        /// </summary>
        private EmployeeData empData = null;
        /// <summary>
        /// Reads, saves, updates and deletes the document records; setManagers gives it its data
        /// access.
        /// </summary>
        private EmployeeDocumentManagerData manager = new EmployeeDocumentManagerData(); 
        /// <summary>
        /// Document settings for key 0, reloaded by showDetails and addButton_Click. saveEmployee
        /// and deleteButton_Click take the saved-documents root from it.
        /// </summary>
        private DocumentSettingsData settings = null;
        private DocumentSettingsManagerData settingsManager = new DocumentSettingsManagerData();
        private OptionManagerData optionManager = new OptionManagerData();
        private EmployeeManagerData employeeManager = new EmployeeManagerData();
        private EmployeeJobManagerData jobManager = new EmployeeJobManagerData();
        private EmployeeEntitlementManagerData entitlementManager = new EmployeeEntitlementManagerData();
        /// <summary>
        /// Builds stationery documents from job and entitlement data, and opens document files.
        /// </summary>
        private CalrinixDocument calrinixDocument = new CalrinixDocument();

        /// <summary>
        /// Values chosen in the add dialog and kept until saveEmployee uses them for the new record
        /// and generated file.
        /// </summary>
        private string documentType = string.Empty;
        private string stationery = string.Empty;
        private string dateCreated = string.Empty;
        private string openPassword = string.Empty;
        private string modifyPassword = string.Empty;

        /// <summary>
        /// Set when a document is added; selectedFile ends as a new GUID plus the source file's
        /// extension.
        /// </summary>
        private string savedLocation = string.Empty;
        private string selectedFile = string.Empty;

        /// <summary>
        /// True after a contract checkbox changes while alteration detection is on. It is kept
        /// apart from dataChanged because it is saved to the employee record, not to a document
        /// record.
        /// </summary>
        private bool mainDetailsChanged = false;

        private System.ComponentModel.Container components = null;
        private Infragistics.Win.Misc.UltraLabel backLabel;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox backPicture;
        private Infragistics.Win.Misc.UltraLabel filenameLabel;
        private UltraTextEditor filename;
        private Infragistics.Win.Misc.UltraLabel descriptionLabel;
        private UltraTextEditor description;
        private UltraCheckEditor viewDocument;
        private Infragistics.Win.Misc.UltraLabel controlLabel;

        private CalrinixUltraGrid contractGrid;
        private Infragistics.Win.Misc.UltraLabel contractLabel;
        private Infragistics.Win.Misc.UltraLabel otherLabel;
        private UltraCheckEditor validContract;
        private UltraCheckEditor calrinixAgreedContract;

        /// <summary>
        /// Sets up the designer controls, hides this screen's own option in the screen selector,
        /// and builds both grids.
        /// </summary>
        public EmployeeDocumentsControl()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            selectScreenControl.hideOption(EmployeeMenuOption.Documents);

            // Tag 0 on both grids means no data-grid row has been activated, so getSelectedGrid
            // starts out returning contractGrid.
            dataGrid.Tag = 0;
            contractGrid.Tag = 0;

            initialiseGrid(dataGrid);
            initialiseGrid(contractGrid);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Releases the designer container only on an explicit dispose, then lets the base
			// class release its own resources.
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
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EmployeeDocumentsControl));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.backLabel = new Infragistics.Win.Misc.UltraLabel();
            this.backPicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.descriptionLabel = new Infragistics.Win.Misc.UltraLabel();
            this.description = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.filename = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.filenameLabel = new Infragistics.Win.Misc.UltraLabel();
            this.viewDocument = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.controlLabel = new Infragistics.Win.Misc.UltraLabel();
            this.contractGrid = new CalrinixUltraGrid();
            this.contractLabel = new Infragistics.Win.Misc.UltraLabel();
            this.otherLabel = new Infragistics.Win.Misc.UltraLabel();
            this.validContract = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.calrinixAgreedContract = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.contractGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filename)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.description)).BeginInit();
            this.SuspendLayout();
            // 
            // controlLabel
            // 
            appearance2.FontData.SizeInPoints = 14F;
            appearance2.ForeColor = System.Drawing.Color.RoyalBlue;
            this.controlLabel.Appearance = appearance2;
            this.controlLabel.BackColor = System.Drawing.Color.Transparent;
            this.controlLabel.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controlLabel.Location = new System.Drawing.Point(8, 8);
            this.controlLabel.Name = "controlLabel";
            this.controlLabel.Size = new System.Drawing.Size(535, 24);
            this.controlLabel.TabIndex = 0;
            this.controlLabel.Text = "Employee Documents";
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(711, 108);
            this.cancelButton.TabIndex = 9;
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(632, 108);
            this.saveButton.TabIndex = 8;
            // 
            // deleteButton
            // 
            this.deleteButton.Location = new System.Drawing.Point(166, 20);
            this.deleteButton.TabIndex = 2;
            // 
            // updateButton
            // 
            this.updateButton.Location = new System.Drawing.Point(87, 20);
            this.updateButton.TabIndex = 1;
            // 
            // addButton
            // 
            this.addButton.Location = new System.Drawing.Point(8, 20);
            this.addButton.TabIndex = 0;
            // 
            // backLabel
            // 
            this.backLabel.BackColor = System.Drawing.Color.Transparent;
            this.backLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.backLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.backLabel.Location = new System.Drawing.Point(872, 524);
            this.backLabel.Name = "backLabel";
            this.backLabel.Size = new System.Drawing.Size(96, 16);
            this.backLabel.TabIndex = 26;
            this.backLabel.Text = "Back";
            this.backLabel.Click += new System.EventHandler(this.back_Click);
            // 
            // backPicture
            // 
            this.backPicture.BackColor = System.Drawing.Color.Transparent;
            this.backPicture.BorderShadowColor = System.Drawing.Color.Empty;
            this.backPicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.backPicture.Image = ((object)(resources.GetObject("backPicture.Image")));
            this.backPicture.Location = new System.Drawing.Point(816, 508);
            this.backPicture.Name = "backPicture";
            this.backPicture.Size = new System.Drawing.Size(48, 48);
            this.backPicture.TabIndex = 25;
            this.backPicture.Click += new System.EventHandler(this.back_Click);
            // 
            // dataGrid
            // 
            this.dataGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.dataGrid.Location = new System.Drawing.Point(8, 260);
            this.dataGrid.Size = new System.Drawing.Size(794, 145);
            this.dataGrid.TabIndex = 6;
            this.dataGrid.Click += new System.EventHandler(this.grid_Click);
            this.dataGrid.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dataGrid_ClickCellButton);
            // 
            // contractGrid
            // 
            this.contractGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.contractGrid.Location = new System.Drawing.Point(8, 74);
            this.contractGrid.Name = "contractGrid";
            this.contractGrid.Size = new System.Drawing.Size(794, 145);
            this.contractGrid.TabIndex = 4;
            this.contractGrid.AfterRowActivate += new System.EventHandler(this.dataGrid_AfterRowActivate);
            this.contractGrid.Click += new System.EventHandler(this.grid_Click);
            this.contractGrid.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dataGrid_ClickCellButton);
            // 
            // detailsGroupBox
            // 
            this.detailsGroupBox.Controls.Add(this.description);
            this.detailsGroupBox.Controls.Add(this.descriptionLabel);
            this.detailsGroupBox.Controls.Add(this.filename);
            this.detailsGroupBox.Controls.Add(this.filenameLabel);
            this.detailsGroupBox.Controls.Add(this.viewDocument);
            this.detailsGroupBox.Location = new System.Drawing.Point(8, 417);
            this.detailsGroupBox.Size = new System.Drawing.Size(794, 139);
            this.detailsGroupBox.TabIndex = 7;
            // 
            // filenameLabel
            // 
            this.filenameLabel.BackColor = System.Drawing.Color.Transparent;
            this.filenameLabel.Location = new System.Drawing.Point(8, 84);
            this.filenameLabel.Name = "filenameLabel";
            this.filenameLabel.Size = new System.Drawing.Size(100, 16);
            this.filenameLabel.TabIndex = 5;
            this.filenameLabel.Text = "Filename:";
            // 
            // filename
            // 
            this.filename.Location = new System.Drawing.Point(112, 82);
            this.filename.MaxLength = 255;
            this.filename.Name = "filename";
            this.filename.ReadOnly = true;
            this.filename.Size = new System.Drawing.Size(500, 21);
            this.filename.TabIndex = 6;
            this.filename.ValueChanged += new System.EventHandler(this.details_ValueChanged);
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.BackColor = System.Drawing.Color.Transparent;
            this.descriptionLabel.Location = new System.Drawing.Point(8, 58);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(100, 16);
            this.descriptionLabel.TabIndex = 3;
            this.descriptionLabel.Text = "Description:";
            // 
            // description
            // 
            this.description.Location = new System.Drawing.Point(112, 56);
            this.description.MaxLength = 255;
            this.description.Name = "description";
            this.description.ReadOnly = true;
            this.description.Size = new System.Drawing.Size(500, 21);
            this.description.TabIndex = 4;
            this.description.ValueChanged += new System.EventHandler(this.details_ValueChanged);
            // 
            // viewDocument
            // 
            this.viewDocument.Location = new System.Drawing.Point(112, 108);
            this.viewDocument.Name = "viewDocument";
            this.viewDocument.TabIndex = 7;
            this.viewDocument.Text = "View Document";
            this.viewDocument.Enabled = false;
            // 
            // contractLabel
            // 
            appearance1.FontData.SizeInPoints = 14F;
            appearance1.ForeColor = System.Drawing.Color.RoyalBlue;
            this.contractLabel.Appearance = appearance1;
            this.contractLabel.BackColor = System.Drawing.Color.Transparent;
            this.contractLabel.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contractLabel.Location = new System.Drawing.Point(8, 46);
            this.contractLabel.Name = "contractLabel";
            this.contractLabel.Size = new System.Drawing.Size(230, 24);
            this.contractLabel.TabIndex = 1;
            this.contractLabel.Text = "Contract Documents";

            // 
            // otherLabel
            // 
            this.otherLabel.Appearance = appearance1;            
            this.otherLabel.BackColor = System.Drawing.Color.Transparent;
            this.otherLabel.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.otherLabel.Location = new System.Drawing.Point(8, 232);
            this.otherLabel.Name = "otherLabel";
            this.otherLabel.Size = new System.Drawing.Size(535, 24);
            this.otherLabel.TabIndex = 4;
            this.otherLabel.Text = "Other Documents";
            // 
            // validContract
            // 
            this.validContract.Location = new System.Drawing.Point(490, 38);
            this.validContract.Name = "validContract";
            this.validContract.Size = new System.Drawing.Size(250, 16);
            this.validContract.TabIndex = 2;
            this.validContract.Text = "The employee has a contract of employment.";
            this.validContract.CheckedChanged += new System.EventHandler(this.field_ValueChanged);
            // 
            // calrinixAgreedContract
            // 
            this.calrinixAgreedContract.Location = new System.Drawing.Point(490, 56);
            this.calrinixAgreedContract.Name = "calrinixAgreedContract";
            this.calrinixAgreedContract.Size = new System.Drawing.Size(310, 16);
            this.calrinixAgreedContract.TabIndex = 3;
            this.calrinixAgreedContract.Text = "The contract of employment has been agreed with CALRINIX.";
            this.calrinixAgreedContract.CheckedChanged += new System.EventHandler(this.field_ValueChanged);
            // 
            // EmployeeDocumentsControl
            // 
            this.Controls.Add(this.contractLabel);
            this.Controls.Add(this.otherLabel);
            this.Controls.Add(this.contractGrid);            
            this.Controls.Add(this.backPicture);
            this.Controls.Add(this.backLabel);
            this.Controls.Add(this.selectScreenControl);
            this.Controls.Add(this.controlLabel);
            this.Controls.Add(this.validContract);
            this.Controls.Add(this.calrinixAgreedContract);
            this.Name = "EmployeeDocumentsControl";
            ((System.ComponentModel.ISupportInitialize)(this.contractGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filename)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.description)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion

        /// <summary>
        /// Gives the name of the menu item that stands for this screen.
        /// </summary>
        public override string getMenuItemName()
        {
            return "employeeDocumentsItem";
        }

        /// <summary>
        /// Gives a grid its six columns and binds it. The column order here must match the item
        /// array built in updateGridRow, because index 5 is the "Open" button column.
        /// </summary>
        private void initialiseGrid(CalrinixUltraGrid grid)
        {
            grid.addColumn("Type", "System.String");
            grid.addColumn("Stationery", "System.String");
            grid.addColumn("Name", "System.String");
            grid.addColumn("Description", "System.String");
            grid.addColumn("Date Created", "System.DateTime");
            grid.addColumn("Open", "System.String");
            grid.DataBind();
            // The "g" format shows the general date with short time.
            grid.DisplayLayout.Bands[0].Columns["Date Created"].Format = "g";

            // Column 5 ("Open") is drawn as a button; clicking it raises ClickCellButton, which
            // opens the document.
            grid.DisplayLayout.Bands[0].Columns[5].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;

            try
            {
                // The icon path is the executable's folder plus images\document16.gif. For example
                // "C:\App\Calrinix.exe" gives "C:\App\images\document16.gif".
                string path = Application.ExecutablePath.Substring(0,Application.ExecutablePath.LastIndexOf('\\')+1);
                path += "images\\document16.gif";

                grid.DisplayLayout.Override.CellButtonAppearance.Image = Image.FromFile(path);
                grid.DisplayLayout.Override.CellButtonAppearance.ImageHAlign = Infragistics.Win.HAlign.Center;

                grid.DisplayLayout.Bands[0].Columns[5].CellAppearance.Image = Image.FromFile(path);
                grid.DisplayLayout.Bands[0].Columns[5].CellAppearance.ImageHAlign = Infragistics.Win.HAlign.Center;
            }
            catch (Exception e)
            {
                // When the icon cannot be loaded, the message is traced and the grid keeps working
                // with plain buttons.
                Trace.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Selects the clicked row, then opens the file whose full path is in the filename box,
        /// which showDetails fills from the active row.
        /// </summary>
        private void dataGrid_ClickCellButton(object sender, CellEventArgs e)
        {
            CalrinixUltraGrid grid = sender as CalrinixUltraGrid;
            grid.ActiveRow.Selected = true;

            calrinixDocument.openDocument(filename.Text);
        }

        /// <summary>
        /// Stores the connection and application data, and gives every manager and the document
        /// helper its data-access object. The loading, saving and deleting methods below all go
        /// through these managers.
        /// </summary>
        public void setManagers(AdoConnectionManager ado, ApplicationData ad)
        {
            this.ado = ado;
            this.appData = ad;

            manager.setEmployeeDocumentManagerAdo(ado.getEmployeeDocumentManagerAdo());
            settingsManager.setDocumentSettingsManagerAdo(ado.getDocumentSettingsManagerAdo());
            optionManager.setOptionManagerAdo(ado.getOptionManagerAdo());
            employeeManager.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());
            jobManager.setEmployeeJobManagerAdo(ado.getEmployeeJobManagerAdo());
            entitlementManager.setEmployeeEntitlementManagerAdo(ado.getEmployeeEntitlementManagerAdo());
            calrinixDocument.setManagers(ado);
        }

        /// <summary>
        /// A method to get the currently selected grid. 
        /// </summary>
        /// <returns>CalrinixUltraGrid (DataGrid or ContractGrid)</returns>
        private CalrinixUltraGrid getSelectedGrid()
        {
            // A Tag of 1 means the data grid was activated last; anything else falls back to the
            // contract grid.
            if (dataGrid.Tag.ToString().CompareTo("1") == 0)
            {
                return dataGrid;
            }
            else
            {
                return contractGrid;
            }
        }

        /// <summary>
        /// Deletes only the database record. The file itself is handled by deleteButton_Click. When
        /// there is no manager, nothing is deleted and true is still returned.
        /// </summary>
        protected override bool deleteData(long id)
        {
            bool success = true;

            if (manager != null)
            {
                success = manager.delete(id);
            }
            return success;
        }
        
        /// <summary>
        /// Fills the detail fields from a document record, or clears them when given null.
        /// Alteration detection is off while filling, so the loading does not count as a user edit,
        /// and dataChanged is reset.
        /// </summary>
        protected override void showDetails(BaseData baseData)
        {
            EmployeeDocumentData data = baseData as EmployeeDocumentData;

            setAlterationDetection(false);
            dataChanged = false;

            if (data != null)
            {
                if (settingsManager != null)
                {
                    // The stored file name is relative to the saved-documents root. For example
                    // root "D:\Docs" and stored "E12\a.docx" show as "D:\Docs\E12\a.docx".
                    settings = settingsManager.getDocumentSettings(0);

                    filename.Clear();
                    filename.Text = Path.Combine(settings.getSavedDocumentsLocation(), data.getFilename());
                    description.Text = data.getDescription();
                }
            }
            else
            {
                filename.Clear();
                description.Clear();
            }
            // View Document is unticked whenever details are shown, so an earlier add cannot carry
            // over into viewing.
            viewDocument.Checked = false;

            setAlterationDetection(true);
        }

        /// <summary>
        /// A method to update the grid.
        /// </summary>
        /// <param name="grid">The grid to update</param>
        /// <param name="data">The data to be entered as a row in the grid</param>
        /// <param name="gridRow">The row being editted. If this is null then update the grid with a new row.</param>
        private void updateGridRow(CalrinixUltraGrid grid, EmployeeDocumentData data, UltraGridRow gridRow)
        {
            // Builds the row values in column order. The Open column stays empty because it only
            // holds the button.
            object[] item = new object[6];

            item[0] = data.getDocumentType();
            item[1] = Path.GetFileNameWithoutExtension(data.getDocumentTemplate());
            item[2] = Path.GetFileName(data.getFilename());
            item[3] = data.getDescription();

            // DateTime.MinValue stands for no creation date and is stored as DBNull, so the cell
            // is left blank.
            if (data.getDateCreated() == DateTime.MinValue)
            {
                item[4] = DBNull.Value;
            }
            else
            {
                item[4] = data.getDateCreated();
            }

            item[5] = string.Empty;

            UltraGridRow editRow = gridRow;

            if (editRow != null)
            {
                grid.updateRow(editRow.ListIndex, item);
            }
            else
            {
                // This code is used on a save. This creates a new row in the grid and therefore it will have to set the editRow to this row.
                grid.addRow(item);
                // Takes the last row as the one just added, which relies on addRow appending at
                // the end.
                editRow = grid.getRow(grid.getRowCount() - 1);
            }

            // The row keeps its record in its Tag. Edit, delete and save read the record back from
            // there.
            editRow.Tag = data;
        }

        // show details of the selected employee
        public override void showEmployee(long id)
        {
            // Keeps the employee ID in Tag as a long; saveEmployee and the stationery call unbox
            // it from there.
            this.Tag = id;
            exitEditMode();
            contractGrid.Enabled = true;

            // Both grids are emptied first, so a reload after a save never shows the same rows
            // twice.
            dataGrid.removeAllRows();
            contractGrid.removeAllRows();

            ArrayList list = manager.getEmployeeDocumentList(id);
            if (list != null)
            {
                foreach (EmployeeDocumentData data in list)
                {
                    // Type "contract", in any letter case, goes to the contract grid; every other
                    // type goes to the data grid.
                    if (data.getDocumentType().ToLower().CompareTo("contract") == 0)
                    {
                        updateGridRow(contractGrid, data, null);
                    }
                    else
                    {
                        updateGridRow(dataGrid, data, null);
                    }
                }

                dataGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);
                contractGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);

                // The below logic puts the focus on the contract grid with the precondition that the there must be a rows on at stleast one of the grids

                if (contractGrid.getRowCount() == 0)
                {
                    // With no contract rows, the data grid is selected last and gets the enabled
                    // buttons. Otherwise the contract grid does.
                    contractGrid.setSelectedRowIndex(0);
                    dataGrid.setSelectedRowIndex(0);
                    enableButtons(dataGrid, true);
                }
                else
                {
                    dataGrid.setSelectedRowIndex(0);
                    contractGrid.setSelectedRowIndex(0);
                    enableButtons(contractGrid, true);
                }
            }

            // With no rows in either grid, the detail fields are cleared.
            if (dataGrid.getRowCount() == 0 && contractGrid.getRowCount() == 0)
            {
                showDetails(null);
            }


            // The checkboxes are set with detection off so field_ValueChanged does not raise
            // mainDetailsChanged while loading.
            setAlterationDetection(false);

            empData = employeeManager.getEmployee(id);
            if (empData != null)
            {
                validContract.Checked = empData.getValidContract();
                calrinixAgreedContract.Checked = empData.getCalrinixAgreedContract();
            }

            setAlterationDetection(true);

            // set the access profile
            if (appData != null)
                setProfileRestrictions(RestrictionType.ReadOnly == appData.GetPermission("Employee.Documents"));
        }

        /// <summary>
        /// Applies the base restrictions, then enables or disables the two contract checkboxes.
        /// When the application marks employees read-only, the checkboxes are left as they are.
        /// </summary>
        protected override void setProfileRestrictions(bool readOnly)
        {
            base.setProfileRestrictions(readOnly);

            if (appData.getReadOnlyEmployee())
                return;

            calrinixAgreedContract.Enabled = !readOnly;

            validContract.Enabled = !readOnly;
        }

        /// <summary>
        /// Enables or disables the buttons for whichever grid is currently selected.
        /// </summary>
        protected override void enableButtons(bool enable)
        {
            enableButtons(getSelectedGrid(), enable);
        }

        // The following methods provides the functionality of updating and saving new documents from the document controller prior to adding the documents to the database.
        #region SaveDocument and helper functions

        // save the document showing on the screen
        public override bool saveEmployee()
        {
            // Exits at once with success when there is no add or edit in progress and the
            // checkboxes have not changed.
            string documentDirectory = string.Empty;
            if (editMode == EditMode.None && !mainDetailsChanged)
            {
                return true;
            }

            long empid;
            bool edit = (editMode == EditMode.Edit);
            // Starts as the negation of haveDetailsChanged. Each update or save that runs
            // overwrites it, and it is what the method returns.
            bool anyDetailsChanged = !haveDetailsChanged();


            if (this.Tag == null)
            {
                empid = 0;
            }
            else
            {
                empid = (long)this.Tag;
            }


            if (mainDetailsChanged)
            {
                try
                {
                    // Reloads the employee record and writes only the two contract flags. A
                    // successful update clears mainDetailsChanged, and any exception stops the
                    // save before document work begins.
                    empData = employeeManager.getEmployee(empid);
                    empData.setValidContract(validContract.Checked);
                    empData.setCalrinixAgreedContract(calrinixAgreedContract.Checked);

                    anyDetailsChanged = employeeManager.update(empData);
                    mainDetailsChanged = !anyDetailsChanged;
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine(ex.Message);
                    MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }


            // Document work runs only for a pending record change. For an add, the file is
            // produced first, then the record is written.
            if (dataChanged && manager != null)
            {
                if (!edit)
                {
                    if (stationery.Length > 0)
                    {
                        // use the stationery
                        calrinixDocument.setJobData(jobManager.getLatestJob(empid));
                        calrinixDocument.setHolidayEntitlementData(entitlementManager.getEntitlement(empid, "Holiday"));
                        // The target folder is the saved-documents root plus the employee ID
                        // folder from filename.Text. For example "D:\Docs" and "E12\<guid>.docx"
                        // give "D:\Docs\E12".
                        documentDirectory = Path.Combine(settings.getSavedDocumentsLocation(), Path.GetDirectoryName(filename.Text));

                        // Test to confirm that the required directories exist. If not then createfolders
                        string whereToSave = settings.getSavedDocumentsLocation();

                        try
                        {
                            if (!Directory.Exists(documentDirectory))
                            {
                                Directory.CreateDirectory(documentDirectory);
                            }
                        }
                        catch (DirectoryNotFoundException)
                        {
                            MessageBox.Show("Could not find your employee documents folder:" + Environment.NewLine + Environment.NewLine + documentDirectory + Environment.NewLine + Environment.NewLine +
                                "If possible, the document will be placed on your desktop instead. Please move it to the correct location.");
                            // If the folder cannot be created, the document goes under the desktop
                            // folder instead, still with its employee ID subfolder.
                            whereToSave = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Error: " + ex.Message + Environment.NewLine + Environment.NewLine + documentDirectory + Environment.NewLine + Environment.NewLine +
                                "If possible, the document will be placed on your desktop instead. Please move it to the correct location.");
                            whereToSave = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                        }

                        string documentWhereToSave = Path.Combine(whereToSave, filename.Text);
                        // create the document
                        if (!calrinixDocument.createStationeryDocument((long)this.Tag, stationery, documentWhereToSave, viewDocument.Checked, openPassword, modifyPassword))
                        {
                            // A failed document creation ends the save before any record is
                            // written.
                            return false;
                        }
                    }
                    else
                    {
                        // new document has been imported from elsewhere. Copy it to the required location
                        bool alreadyTriedDesktop = false;

                        string fileName = Path.GetFileName(filename.Text);

                        // new document has been imported from elsewhere. Copy it to the required location
                        if (filename.Tag != null)
                        {
                            // filename.Tag holds the full source path chosen in the add dialog.
                            // The copy overwrites any existing file of the same name.
                            documentDirectory = Path.Combine(settings.getSavedDocumentsLocation(), Path.GetDirectoryName(filename.Text));

                            // Test to confirm that the required directories exist. If not then createfolders
                            try
                            {
                                if (!Directory.Exists(documentDirectory))
                                {
                                    Directory.CreateDirectory(documentDirectory);
                                }

                                File.Copy(filename.Tag.ToString(), Path.Combine(documentDirectory, fileName), true);
                            }
                            catch (DirectoryNotFoundException)
                            {
                                MessageBox.Show("Could not find your employee documents folder:" + Environment.NewLine + Environment.NewLine + documentDirectory + Environment.NewLine + Environment.NewLine +
                                    "If possible, the document will be placed on your desktop instead. Please move it to the correct location.");
                                try
                                {
                                    File.Copy(filename.Tag.ToString(), Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), fileName), true);
                                    // alreadyTriedDesktop stops the later open from looking in the
                                    // documents folder when the copy was sent to the desktop. A
                                    // failed desktop copy is ignored.
                                    alreadyTriedDesktop = true;
                                }
                                catch
                                {
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("Error: " + ex.Message + Environment.NewLine + Environment.NewLine + documentDirectory + Environment.NewLine + Environment.NewLine +
                                    "If possible, the document will be placed on your desktop instead. Please move it to the correct location.");
                                try
                                {
                                    File.Copy(filename.Tag.ToString(), Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), fileName), true);
                                    alreadyTriedDesktop = true;
                                }
                                catch
                                {
                                }
                            }
                        }

                        // The imported file is opened from its new place only when View Document
                        // is ticked and no desktop fallback was tried.
                        if (!alreadyTriedDesktop)
                        {
                            // show the imported file being copied to its new location
                            if (viewDocument.Checked)
                            {
                                calrinixDocument.openDocument(Path.Combine(documentDirectory, fileName));
                            }
                        }
                    }
                }

                EmployeeDocumentData editData = null;
                EmployeeDocumentData originalData = new EmployeeDocumentData();
                UltraGridRow editRow = null;
                CalrinixUltraGrid workingGrid = null;

                if (edit)
                {
                    // For an edit, the record is the Tag of the selected row in the selected grid.
                    // If there is none, the save falls back to adding a new record.
                    workingGrid = getSelectedGrid();
                    editRow = workingGrid.getSelectedRow();
                    if (editRow != null)
                    {
                        editData = editRow.Tag as EmployeeDocumentData;
                    }
                }

                if (editData == null)
                {
                    edit = false;
                    editData = new EmployeeDocumentData();
                }

                // A snapshot of the record before changes, so a failed edit can be rolled back in
                // the same object the grid row holds.
                editData.CopyTo(originalData);

                // Type and stationery are filled only when empty, so an edit keeps the values the
                // record already had.
                if (editData.getDocumentType() == string.Empty)
                {
                    editData.setDocumentType(documentType);
                }
                if (editData.getDocumentTemplate() == string.Empty)
                {
                    editData.setDocumentTemplate(stationery);
                }

                editData.setCalrinixID(empid);
                // The file name is set only for new records, because an edit never moves the file.
                if (!edit)
                {
                    editData.setFilename(filename.Text);
                }
                editData.setDescription(description.Text);
                // A record whose creation date equals today's date takes the timestamp captured by
                // addButton_Click, parsed back from its string.
                if (editData.getDateCreated() == DateTime.Today)
                {
                    editData.setDateCreated(DateTime.Parse(dateCreated));
                }

                try
                {
                    if (edit)
                    {
                        anyDetailsChanged = manager.update(editData);
                    }
                    else
                    {
                        // save takes the record by reference and may replace it with the stored
                        // version.
                        anyDetailsChanged = manager.save(ref editData);
                    }
                    // A successful write clears dataChanged. A failed one leaves it set, so the
                    // change is still pending.
                    dataChanged = !anyDetailsChanged;

                    if (edit)
                    {
                        if (workingGrid != null)
                        {
                            updateGridRow(workingGrid, editData, editRow);
                        }
                    }
                    else
                    {
                        // After an add, the whole screen is reloaded so the new row lands in the
                        // right grid. After an edit only the edited row is refreshed.
                        showEmployee(empid);
                    }
                }
                    catch (ArgumentException ex)
                    {
                        MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // When the update did not succeed, the snapshot is copied back into the row's
                // record object.
                if (!anyDetailsChanged && edit)
                {
                    // edit failed, move back to old detail
                    originalData.CopyTo(editData);
                }
                else if (anyDetailsChanged)
                {
                    // any editing has completed.
                    contractGrid.Enabled = true;
                }
            }
            return anyDetailsChanged;
        }

        /// <summary>
        /// Switches the detail area between viewing and editing. Both grids are disabled while
        /// editing, so the selected row and grid cannot change before saving or cancelling.
        /// </summary>
        protected void setReadOnly(bool readOnly)
        {
            description.ReadOnly = readOnly;
            saveButton.Enabled = !readOnly;
            cancelButton.Enabled = !readOnly;
            dataGrid.Enabled = readOnly;
            contractGrid.Enabled = readOnly;
        }

        /// <summary>
        /// After confirmation, runs a chain of guards: an active row with a record, loaded
        /// settings, a root folder and a stored file name. Any missing piece ends the click
        /// silently.
        /// </summary>
        protected override void deleteButton_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show("Are you sure you wish to delete this record? This will also send the document to the Recycle Bin", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                CalrinixUltraGrid selectedGrid = getSelectedGrid();
                if (selectedGrid.ActiveRow == null || selectedGrid.ActiveRow.Tag == null)
                {
                    return;
                }
                EmployeeDocumentData data = (EmployeeDocumentData)selectedGrid.ActiveRow.Tag;
                // settings is loaded only by showDetails and addButton_Click, so until one of them
                // runs a delete does nothing.
                if (settings == null)
                {
                    return;
                }
                string directoryName = settings.getSavedDocumentsLocation();
                if (String.IsNullOrEmpty(directoryName))
                {
                    return;
                }
                if (data == null)
                {
                    return;
                }
                string local = data.getFilename();
                if (String.IsNullOrEmpty(local))
                {
                    return;
                }
                string filePath = Path.Combine(directoryName, local);
                if (String.IsNullOrEmpty(filePath))
                {
                    return;
                }

                // When the file is gone from disk, the user may still remove the record from the
                // list.
                if (!File.Exists(filePath))
                {
                    // the file record exists in the database being referenced but it does not exist in the document folders. Offer to delete from the database.
                    if (MessageBox.Show("The selected document cannot be found on the system. Do you want to remove from the list of employee documents?", Application.ProductName, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        deleteFromGrid(getSelectedGrid());
                    }
                }
                else 
                    if (!String.IsNullOrEmpty(filePath))
                {
                    try
                    {
                        Computer myComputer = new Computer();
                        if (myComputer == null || myComputer.FileSystem == null)
                        {
                            return;
                        }
                        // This Operation shouldn't be allowed to cancel
                        myComputer.FileSystem.DeleteFile(filePath,
                            Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs,
                            Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin);

                        // delete the details
                        deleteFromGrid(getSelectedGrid());
                    }
                    catch (IOException)
                    {
                        MessageBox.Show(Resources.UI_DocumentEntry_DeleteFileError, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    catch (OperationCanceledException)
                    {
                        return;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(String.Format(Resources.UI_DocumentEntry_DeleteFileException, ex), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }
        }

        // cancel editing
        protected override void cancelButton_Click(object sender, System.EventArgs e)
        {
            // Leaves edit mode, re-enables the contract grid, and re-runs activation on the
            // selected grid so its row's saved details are shown again.
            exitEditMode();
            contractGrid.Enabled = true;
            dataGrid_AfterRowActivate(getSelectedGrid(), null);
        }

        // update details
        protected override void updateButton_Click(object sender, System.EventArgs e)
        {
            // Enters edit mode on the current record. Only the description can be edited, since
            // the filename box stays read-only.
            editMode = EditMode.Edit;

            setReadOnly(false);
            enableButtons(false);
        }

        // add new
        protected override void addButton_Click(object sender, System.EventArgs e)
        {
            // Opens the add dialog. On OK, stores its choices in fields for saveEmployee and
            // enters add mode; on cancel, nothing changes.
            if (settingsManager != null)
            {
                settings = settingsManager.getDocumentSettings(0);

                AddEmployeeDocumentForm form = new AddEmployeeDocumentForm();
                form.setOptionManager(optionManager);
                form.setDocumentsLocation(settings);

                if (form.ShowDialog() == DialogResult.OK)
                {
                    editMode = EditMode.Add;

                    setReadOnly(false);
                    enableButtons(false);
                    viewDocument.Enabled = true;

                    documentType = form.getDocumentType();
                    stationery = form.getDocumentStationery();
                    viewDocument.Checked = true;

                    // With stationery, the file is generated at save time. Without it, the chosen
                    // file's full path goes in filename.Tag to be copied at save.
                    if (stationery.Length > 0)
                    {
                        selectedFile = form.getFilename();
                    }
                    else
                    {
                        // select a document. This file is copied to its save location when saved
                        selectedFile = Path.GetFileName(form.getFilename());
                        filename.Tag = form.getFilename();
                    }

                    savedLocation = settings.getSavedDocumentsLocation();

                    // A relative root is resolved against the executable's folder. For example
                    // "Docs" with "C:\App\x.exe" becomes "C:\App\Docs".
                    if (!Path.IsPathRooted(savedLocation))
                    {
                        savedLocation = Application.ExecutablePath.Substring(0,Application.ExecutablePath.LastIndexOf('\\')+1) + savedLocation;
                    }

                    Guid newId = Guid.NewGuid();
                    // The new file is named by a fresh GUID plus the source extension, so
                    // documents in the employee's folder do not collide.
                    selectedFile = newId.ToString() + Path.GetExtension(form.getFilename());

                    string tempFilename = empData.getEmployeeID();
                    // filename.Text is relative: the employee ID folder plus the GUID name.
                    // saveEmployee combines it with the root.
                    filename.Text = Path.Combine(tempFilename, selectedFile);

                    description.Clear();
                    // Kept as a string so saveEmployee can parse it back into the record's
                    // creation date.
                    dateCreated = DateTime.Now.ToString();

                    openPassword = form.getOpenPassword();
                    modifyPassword = form.getModifyPassword();
                }
            }
        }
        #endregion

        /// <summary>
        /// Marks the activated grid with Tag 1 and the other with 0, so getSelectedGrid knows which
        /// grid edit, cancel and delete should use. It then lets the base class handle the
        /// activation.
        /// </summary>
        protected override void dataGrid_AfterRowActivate(object sender, EventArgs e)
        {
            CalrinixUltraGrid grid = sender as CalrinixUltraGrid;

            if (grid != null)
            {
                if (grid == dataGrid)
                {
                    dataGrid.Tag = 1;
                    contractGrid.Tag = 0;
                }
                else if (grid == contractGrid)
                {
                    dataGrid.Tag = 0;
                    contractGrid.Tag = 1;
                }
            }

            base.dataGrid_AfterRowActivate(sender, e);
        }

        /// <summary>
        /// Clicking a grid, even on the row already active, makes that grid the selected one.
        /// </summary>
        private void grid_Click(object sender, EventArgs e)
        {
            CalrinixUltraGrid grid = sender as CalrinixUltraGrid;

            if (grid != null)
            {
                dataGrid_AfterRowActivate(sender, e);
            }
        }

        /// <summary>
        /// Raised only by the two contract checkboxes. Changes made while detection is off, such as
        /// loading in showEmployee, are ignored.
        /// </summary>
        private void field_ValueChanged(object sender, EventArgs e)
        {
            if (getAlterationDetection())
            {
                mainDetailsChanged = true;
            }
        }

        /// <summary>
        /// A change is pending when either the contract flags or the document record have changed.
        /// </summary>
        public override bool haveDetailsChanged()
        {
            return (mainDetailsChanged || dataChanged);
        }

        /// <summary>
        /// Sets or clears both change flags together.
        /// </summary>
        public override void setChangedFlags(bool changed)
        {
            mainDetailsChanged = dataChanged = changed;
        }
    }
}
