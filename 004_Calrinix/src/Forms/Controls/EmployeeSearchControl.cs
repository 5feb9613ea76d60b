/*
 * Lets a user find employees by surname, forename or known-as name, employee ID, department,
 * location, position and whether leavers are included, lists the matches in a three-column grid,
 * and raises SearchSelectEmployee with the chosen employee and the name of the screen to open. The
 * host calls setConnectionManager and setApplicationData before the control loads, because Load,
 * search and ShowAllEmployees read the managers and application data those calls store. On load,
 * unless Tag is set, the user's first department-location entry decides whether the full employee
 * list is shown or a search runs with the location combo fixed and disabled. Print sends the grid
 * through a print dialog and a preview, with the company name in the page header.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Infragistics.Shared;
using Calrinix.Printing;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Calrinix.Forms.Controls
{
	public class EmployeeSearchControl : System.Windows.Forms.UserControl
	{
		private Infragistics.Win.Misc.UltraLabel labelSurname;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor surname;
		private Infragistics.Win.Misc.UltraLabel labelForename;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor forename;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor employeeID;
		private Infragistics.Win.Misc.UltraLabel labelEmployeeID;
		private Infragistics.Win.Misc.UltraButton searchButton;
		private CalrinixUltraGrid resultsGrid;
		private Infragistics.Win.Misc.UltraButton selectButton;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox arrowPicture2;
		private Infragistics.Win.Misc.UltraLabel selectLabel;
		private Infragistics.Win.Misc.UltraLabel criteriaLabel;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox arrowPicture1;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor includeLeavers;
		private Infragistics.Win.Misc.UltraLabel departmentLabel;
		private Infragistics.Win.Misc.UltraLabel locationLabel;
		private Calrinix.Forms.Controls.DropDownLists.DataDepartmentComboBox department;
		private Calrinix.Forms.Controls.DropDownLists.DataLocationComboBox location;
		private Infragistics.Win.Misc.UltraLabel searchCountLabel;
		private Infragistics.Win.Misc.UltraLabel titleLabel;

		private Calrinix.Ado.AdoConnectionManager connectionManager;
		private Calrinix.Data.LoginDepartmentLocationManagerData loginDepartmentManager;
		private Calrinix.Data.OptionManagerData optionManager;
		private Calrinix.Printing.CalrinixPrinting calrinixPrinting = new CalrinixPrinting();
		private Infragistics.Win.Misc.UltraButton printButton;
		private Infragistics.Win.Printing.UltraPrintPreviewDialog ultraPrintPreviewDialog;
		private Infragistics.Win.UltraWinGrid.UltraGridPrintDocument ultraPrintDocument;
		private Infragistics.Win.Misc.UltraLabel positionLabel;
		private Calrinix.Forms.Controls.DropDownLists.DataPositionComboBox position;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// When null, selectEmployee builds new arguments from defaultScreen; otherwise this same
		/// object is reused, and only its Employee is replaced on each selection.
		/// </summary>
		private Calrinix.Data.SearchSelectEventArgs employeeScreen;
		private Calrinix.Data.ApplicationData appData;
		/// <summary>
		/// Filled from the first company in setConnectionManager and used in the printed page
		/// header; it stays empty if there are no companies.
		/// </summary>
		private string companyName = string.Empty;
		/// <summary>
		/// Assigned only by CheckIfAllLocationUser, which only ever sets it to true; search reads
		/// it to choose which query branch runs.
		/// </summary>
		private bool allLocationUser = false;
		/// <summary>
		/// Screen name sent with a selection when no employeeScreen is set; setHealthAndSafetyMode
		/// switches it to the training screen.
		/// </summary>
		private string defaultScreen = "employeeMainDetailsItem";

		public EmployeeSearchControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            // Runs after InitializeComponent because the grid must exist before its columns and
            // key can be added.
            this.initialiseGrid();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed disposal releases the designer container, which owns the print preview
			// dialog and the print document.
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EmployeeSearchControl));
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.employeeID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.labelEmployeeID = new Infragistics.Win.Misc.UltraLabel();
            this.forename = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.labelForename = new Infragistics.Win.Misc.UltraLabel();
            this.surname = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.labelSurname = new Infragistics.Win.Misc.UltraLabel();
            this.searchButton = new Infragistics.Win.Misc.UltraButton();
            this.resultsGrid = new CalrinixUltraGrid();
            this.selectButton = new Infragistics.Win.Misc.UltraButton();
            this.arrowPicture2 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.selectLabel = new Infragistics.Win.Misc.UltraLabel();
            this.criteriaLabel = new Infragistics.Win.Misc.UltraLabel();
            this.arrowPicture1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.titleLabel = new Infragistics.Win.Misc.UltraLabel();
            this.includeLeavers = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.departmentLabel = new Infragistics.Win.Misc.UltraLabel();
            this.locationLabel = new Infragistics.Win.Misc.UltraLabel();
            this.department = new Calrinix.Forms.Controls.DropDownLists.DataDepartmentComboBox();
            this.location = new Calrinix.Forms.Controls.DropDownLists.DataLocationComboBox();
            this.searchCountLabel = new Infragistics.Win.Misc.UltraLabel();
            this.printButton = new Infragistics.Win.Misc.UltraButton();
            this.ultraPrintPreviewDialog = new Infragistics.Win.Printing.UltraPrintPreviewDialog(this.components);
            this.ultraPrintDocument = new Infragistics.Win.UltraWinGrid.UltraGridPrintDocument(this.components);
            this.position = new Calrinix.Forms.Controls.DropDownLists.DataPositionComboBox();
            this.positionLabel = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.employeeID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.forename)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.surname)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.department)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.location)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.position)).BeginInit();
            this.SuspendLayout();
            // 
            // employeeID
            // 
            this.employeeID.Location = new System.Drawing.Point(184, 128);
            this.employeeID.MaxLength = 15;
            this.employeeID.Name = "employeeID";
            this.employeeID.Size = new System.Drawing.Size(176, 21);
            this.employeeID.TabIndex = 8;
            this.employeeID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.search_KeyDown);
            // 
            // labelEmployeeID
            // 
            this.labelEmployeeID.BackColor = System.Drawing.Color.Transparent;
            this.labelEmployeeID.Location = new System.Drawing.Point(64, 130);
            this.labelEmployeeID.Name = "labelEmployeeID";
            this.labelEmployeeID.Size = new System.Drawing.Size(72, 16);
            this.labelEmployeeID.TabIndex = 7;
            this.labelEmployeeID.Text = "Employee ID:";
            // 
            // forename
            // 
            this.forename.Location = new System.Drawing.Point(184, 104);
            this.forename.MaxLength = 30;
            this.forename.Name = "forename";
            this.forename.Size = new System.Drawing.Size(176, 21);
            this.forename.TabIndex = 6;
            this.forename.KeyDown += new System.Windows.Forms.KeyEventHandler(this.search_KeyDown);
            // 
            // labelForename
            // 
            this.labelForename.BackColor = System.Drawing.Color.Transparent;
            this.labelForename.Location = new System.Drawing.Point(64, 106);
            this.labelForename.Name = "labelForename";
            this.labelForename.Size = new System.Drawing.Size(120, 16);
            this.labelForename.TabIndex = 5;
            this.labelForename.Text = "Forename / Known As:";
            // 
            // surname
            // 
            this.surname.Location = new System.Drawing.Point(184, 80);
            this.surname.MaxLength = 30;
            this.surname.Name = "surname";
            this.surname.Size = new System.Drawing.Size(176, 21);
            this.surname.TabIndex = 4;
            this.surname.KeyDown += new System.Windows.Forms.KeyEventHandler(this.search_KeyDown);
            // 
            // labelSurname
            // 
            this.labelSurname.BackColor = System.Drawing.Color.Transparent;
            this.labelSurname.Location = new System.Drawing.Point(64, 82);
            this.labelSurname.Name = "labelSurname";
            this.labelSurname.Size = new System.Drawing.Size(72, 16);
            this.labelSurname.TabIndex = 3;
            this.labelSurname.Text = "Surname:";
            // 
            // searchButton
            // 
            this.searchButton.BackColor = System.Drawing.Color.Transparent;
            this.searchButton.Location = new System.Drawing.Point(280, 578);
            this.searchButton.Name = "searchButton";
            this.searchButton.TabIndex = 21;
            this.searchButton.Text = "&Search";
            this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
            // 
            // resultsGrid
            // 
            this.resultsGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            appearance1.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            appearance1.BackColor2 = System.Drawing.Color.Yellow;
            appearance1.ForeColor = System.Drawing.Color.Black;
            this.resultsGrid.DisplayLayout.Override.ActiveRowAppearance = appearance1;
            this.resultsGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.resultsGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.resultsGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.resultsGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.resultsGrid.DisplayLayout.Override.CardAreaAppearance = appearance2;
            this.resultsGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.resultsGrid.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
            appearance3.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(59)))), ((int)(((byte)(150)))));
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.FontData.BoldAsString = "True";
            appearance3.FontData.Name = "Arial";
            appearance3.FontData.SizeInPoints = 10F;
            appearance3.ForeColor = System.Drawing.Color.White;
            appearance3.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            this.resultsGrid.DisplayLayout.Override.HeaderAppearance = appearance3;
            this.resultsGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
            appearance4.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(59)))), ((int)(((byte)(150)))));
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.resultsGrid.DisplayLayout.Override.RowSelectorAppearance = appearance4;
            this.resultsGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(148)))));
            appearance5.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(149)))), ((int)(((byte)(21)))));
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.resultsGrid.DisplayLayout.Override.SelectedRowAppearance = appearance5;
            this.resultsGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.resultsGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.resultsGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.resultsGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.resultsGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.resultsGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.resultsGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.resultsGrid.Location = new System.Drawing.Point(8, 272);
            this.resultsGrid.Name = "resultsGrid";
            this.resultsGrid.Size = new System.Drawing.Size(424, 298);
            this.resultsGrid.TabIndex = 18;
            this.resultsGrid.DoubleClick += new System.EventHandler(this.resultsGrid_DoubleClick);
            this.resultsGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.search_KeyDown);
            // 
            // selectButton
            // 
            this.selectButton.BackColor = System.Drawing.Color.Transparent;
            this.selectButton.Location = new System.Drawing.Point(360, 578);
            this.selectButton.Name = "selectButton";
            this.selectButton.TabIndex = 22;
            this.selectButton.Text = "S&elect";
            this.selectButton.Click += new System.EventHandler(this.selectButton_Click);
            // 
            // arrowPicture2
            // 
            this.arrowPicture2.BorderShadowColor = System.Drawing.Color.Empty;
            this.arrowPicture2.Image = ((object)(resources.GetObject("arrowPicture2.Image")));
            this.arrowPicture2.Location = new System.Drawing.Point(8, 248);
            this.arrowPicture2.Name = "arrowPicture2";
            this.arrowPicture2.Size = new System.Drawing.Size(16, 16);
            this.arrowPicture2.TabIndex = 16;
            // 
            // selectLabel
            // 
            this.selectLabel.BackColor = System.Drawing.Color.Transparent;
            this.selectLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.selectLabel.Location = new System.Drawing.Point(32, 248);
            this.selectLabel.Name = "selectLabel";
            this.selectLabel.Size = new System.Drawing.Size(344, 16);
            this.selectLabel.TabIndex = 17;
            this.selectLabel.Text = "Highlight and select.";
            // 
            // criteriaLabel
            // 
            this.criteriaLabel.BackColor = System.Drawing.Color.Transparent;
            this.criteriaLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.criteriaLabel.Location = new System.Drawing.Point(32, 48);
            this.criteriaLabel.Name = "criteriaLabel";
            this.criteriaLabel.Size = new System.Drawing.Size(344, 16);
            this.criteriaLabel.TabIndex = 2;
            this.criteriaLabel.Text = "Enter any of the following criteria to refine the search results.";
            // 
            // arrowPicture1
            // 
            this.arrowPicture1.BorderShadowColor = System.Drawing.Color.Empty;
            this.arrowPicture1.Image = ((object)(resources.GetObject("arrowPicture1.Image")));
            this.arrowPicture1.Location = new System.Drawing.Point(8, 48);
            this.arrowPicture1.Name = "arrowPicture1";
            this.arrowPicture1.Size = new System.Drawing.Size(16, 16);
            this.arrowPicture1.TabIndex = 1;
            // 
            // titleLabel
            // 
            appearance6.ForeColor = System.Drawing.Color.RoyalBlue;
            this.titleLabel.Appearance = appearance6;
            this.titleLabel.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleLabel.Location = new System.Drawing.Point(8, 8);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(362, 33);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = "Employee Search";
            // 
            // includeLeavers
            // 
            this.includeLeavers.Location = new System.Drawing.Point(184, 224);
            this.includeLeavers.Name = "includeLeavers";
            this.includeLeavers.Size = new System.Drawing.Size(192, 20);
            this.includeLeavers.TabIndex = 15;
            this.includeLeavers.Text = "Include employees who have left";
            this.includeLeavers.KeyDown += new System.Windows.Forms.KeyEventHandler(this.search_KeyDown);
            // 
            // departmentLabel
            // 
            this.departmentLabel.BackColor = System.Drawing.Color.Transparent;
            this.departmentLabel.Location = new System.Drawing.Point(64, 154);
            this.departmentLabel.Name = "departmentLabel";
            this.departmentLabel.Size = new System.Drawing.Size(72, 16);
            this.departmentLabel.TabIndex = 9;
            this.departmentLabel.Text = "Department:";
            // 
            // locationLabel
            // 
            this.locationLabel.BackColor = System.Drawing.Color.Transparent;
            this.locationLabel.Location = new System.Drawing.Point(64, 178);
            this.locationLabel.Name = "locationLabel";
            this.locationLabel.Size = new System.Drawing.Size(72, 16);
            this.locationLabel.TabIndex = 11;
            this.locationLabel.Text = "Location:";
            // 
            // department
            // 
            this.department.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.department.Location = new System.Drawing.Point(184, 152);
            this.department.Name = "department";
            this.department.Size = new System.Drawing.Size(176, 21);
            this.department.TabIndex = 10;
            // 
            // location
            // 
            this.location.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.location.Location = new System.Drawing.Point(184, 176);
            this.location.Name = "location";
            this.location.Size = new System.Drawing.Size(176, 21);
            this.location.TabIndex = 12;
            // 
            // searchCountLabel
            // 
            this.searchCountLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.searchCountLabel.Location = new System.Drawing.Point(8, 581);
            this.searchCountLabel.Name = "searchCountLabel";
            this.searchCountLabel.Size = new System.Drawing.Size(144, 16);
            this.searchCountLabel.TabIndex = 19;
            this.searchCountLabel.Text = "Employees Found: 0";
            // 
            // printButton
            // 
            this.printButton.BackColor = System.Drawing.Color.Transparent;
            this.printButton.Location = new System.Drawing.Point(200, 578);
            this.printButton.Name = "printButton";
            this.printButton.TabIndex = 20;
            this.printButton.Text = "&Print";
            this.printButton.Click += new System.EventHandler(this.printButton_Click);
            // 
            // ultraPrintPreviewDialog
            // 
            this.ultraPrintPreviewDialog.Document = this.ultraPrintDocument;
            this.ultraPrintPreviewDialog.Name = "ultraPrintPreviewDialog";
            this.ultraPrintPreviewDialog.PreviewSettings.PageNumberDisplayStyle = Infragistics.Win.Printing.PageNumberDisplayStyle.RangeOfTotal;
            this.ultraPrintPreviewDialog.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Default;
            // 
            // ultraPrintDocument
            // 
            this.ultraPrintDocument.Footer.TextCenter = "";
            this.ultraPrintDocument.Footer.TextLeft = "";
            this.ultraPrintDocument.Footer.TextRight = "";
            this.ultraPrintDocument.Grid = this.resultsGrid;
            this.ultraPrintDocument.PageHeaderPrinting += new Infragistics.Win.Printing.HeaderFooterPrintingEventHandler(this.ultraPrintDocument_PageHeaderPrinting);
            // 
            // position
            // 
            this.position.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.position.Location = new System.Drawing.Point(184, 200);
            this.position.Name = "position";
            this.position.Size = new System.Drawing.Size(176, 21);
            this.position.TabIndex = 14;
            // 
            // positionLabel
            // 
            this.positionLabel.BackColor = System.Drawing.Color.Transparent;
            this.positionLabel.Location = new System.Drawing.Point(64, 202);
            this.positionLabel.Name = "positionLabel";
            this.positionLabel.Size = new System.Drawing.Size(72, 16);
            this.positionLabel.TabIndex = 13;
            this.positionLabel.Text = "Position:";
            // 
            // EmployeeSearchControl
            // 
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.Controls.Add(this.position);
            this.Controls.Add(this.positionLabel);
            this.Controls.Add(this.printButton);
            this.Controls.Add(this.searchCountLabel);
            this.Controls.Add(this.location);
            this.Controls.Add(this.department);
            this.Controls.Add(this.locationLabel);
            this.Controls.Add(this.departmentLabel);
            this.Controls.Add(this.includeLeavers);
            this.Controls.Add(this.arrowPicture2);
            this.Controls.Add(this.selectLabel);
            this.Controls.Add(this.criteriaLabel);
            this.Controls.Add(this.arrowPicture1);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.selectButton);
            this.Controls.Add(this.resultsGrid);
            this.Controls.Add(this.searchButton);
            this.Controls.Add(this.employeeID);
            this.Controls.Add(this.labelEmployeeID);
            this.Controls.Add(this.forename);
            this.Controls.Add(this.labelForename);
            this.Controls.Add(this.surname);
            this.Controls.Add(this.labelSurname);
            this.Name = "EmployeeSearchControl";
            this.Size = new System.Drawing.Size(440, 610);
            this.Load += new System.EventHandler(this.EmployeeSearchControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.employeeID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.forename)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.surname)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.department)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.location)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.position)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        #region OnLoad

        private void EmployeeSearchControl_Load(object sender, EventArgs e)
        {
            // Returns early in the designer, where appData and the managers are never set.
            if (this.DesignMode)
            {
                return;
            }

            // Sets up the grid print document with its title before any printing can happen.
            calrinixPrinting.initialisePrintDocument(ultraPrintDocument, "Employee List");

            // If the Tag property is not null, the search is loaded from Leave Entitlement, don't want this
            if (this.Tag == null)
            {
                // Throws if setApplicationData was not called first, since appData is used here
                // without a null check.
                String user = appData.getUser();
                // The comparison ignores case, so "admin" and "Admin" also skip the
                // department-location lookup.
                if (user.Equals("ADMIN", StringComparison.InvariantCultureIgnoreCase)) // Don't need department location checks for the ADMIN user
                {
                    // A null entry counts as all-location access in CheckIfAllLocationUser.
                    CheckIfAllLocationUser(null);
                    if (allLocationUser)
                    {
                        ShowAllEmployees();
                    }
                    else
                    {
                        search();
                    }
                }
                else
                {
                    // Needs setConnectionManager to have run, since that is where
                    // loginDepartmentManager is created.
                    System.Collections.ArrayList loginDepartmentLocations = loginDepartmentManager.getLoginDepartmentLocationList(user);

                    // if there is at least one location
                    if (loginDepartmentLocations != null && loginDepartmentLocations.Count > 0)
                    {
                        // Only the first entry is consulted; any further department-location rows
                        // for the user have no effect on this choice.
                        LoginDepartmentLocationData firstEntry = (LoginDepartmentLocationData)loginDepartmentLocations[0];

                        // Check if usr uhas access to all locations
                        CheckIfAllLocationUser(firstEntry);
                        if (allLocationUser)
                        {
                            // Show all Employees, because we want to avoid refreshing location when refreshing department
                            ShowAllEmployees();
                        }
                        else
                        {
                            // Set selectedItem to the first location
                            this.location.setSelectedItem(firstEntry.getLocationID());
                            // Stops the user from choosing another location; search then always
                            // sends this location.
                            this.location.Enabled = false;

                            search();
                        }
                    }
                    else
                    {
                        // Also reached when the user has no department-location entries; the
                        // search uses the combo defaults set in setConnectionManager.
                        search();	// if not, just run the search STANDARD       
                    }
                }
            }
        }

        /// <summary>
        /// This fills the grid with every current employee, with no location, department or position
        /// filtering, limited by the user's security level and department-location list.
        /// </summary>
        private void ShowAllEmployees()
        {
            // Clears the grid first, so if the connection manager or appData is missing the grid
            // ends empty and the count shows 0.
            this.Cursor = Cursors.WaitCursor;
            this.resultsGrid.removeAllRows();
            if (this.connectionManager != null && this.appData != null)
            {
                Calrinix.Data.EmployeeManagerData employeeManager = new Calrinix.Data.EmployeeManagerData();
                employeeManager.setEmployeeManagerAdo(this.connectionManager.getEmployeeManagerAdo());

                // Every criteria filter is empty or 0 and leavers are excluded, so the combo box selections
                // have no effect on this first list; the department-location list still applies unless
                // the user may see every department and location.
                System.Collections.ArrayList resultsList = employeeManager.getEmployeeSearchList(string.Empty, string.Empty, string.Empty, false, 0, 0, 0, appData.getSecurityLevel(), appData.isAccessGranted(0, 0) ? null : appData.getDepartmentLocationList());
                // One array is refilled for each employee and handed to addRow.
                Object[] row = new Object[3];
                if (resultsList != null)
                {
                    foreach (EmployeeData result in resultsList)
                    {
                        row[0] = result.getSurname();
                        // Known-as name wins over forename: forename "Robert" with known-as "Bob"
                        // shows "Bob"; an empty known-as shows "Robert".
                        if (result.getKnownAs().Length > 0)
                        {
                            row[1] = result.getKnownAs();
                        }
                        else
                        {
                            row[1] = result.getForename();
                        }

                        row[2] = result.getEmployeeID();
                        this.resultsGrid.addRow(row);
                        // Tags the row just added with its EmployeeData, which is how
                        // selectEmployee gets the employee back.
                        this.resultsGrid.Rows[this.resultsGrid.Rows.Count - 1].Tag = result;
                    }

                    this.resultsGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);
                    // Selects the first row so that Select or Return works at once without
                    // clicking the grid.
                    this.resultsGrid.setSelectedRowIndex(0);
                    this.resultsGrid.Select();
                }
            }

            // Counts the grid rows rather than the result list, so it also reports 0 when the
            // query was skipped or returned null.
            this.searchCountLabel.Text = string.Format("Employees Found: {0}", this.resultsGrid.getRowCount());
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Sets allLocationUser when the entry is null, its location is 0, the all-locations option
        /// ID cannot be found (0), or the entry's location equals that option's ID. For example,
        /// with an all-locations ID of 7, an entry for location 7 sets the flag and an entry for
        /// location 3 leaves it unchanged.
        /// </summary>
        private void CheckIfAllLocationUser(LoginDepartmentLocationData loginData)
        {
            if (loginData == null || loginData.getLocationID() == 0)       // Set all Location and Department to true if user has no Locations.
            {
                allLocationUser = true;
                return;
            }

            // Looks up the option ID that stands for every location, using the connection's DSN.
            long allLocationID = Calrinix.Data.OptionManagerData.GetAllLocationDataOptionID(this.connectionManager.getDSN());
            if (allLocationID == 0)     // shouldn't really get this
            {
                allLocationUser = true;
                return;
            }

            if (allLocationID == loginData.getLocationID())
            {
                allLocationUser = true;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Stores the data that search, ShowAllEmployees, Load and selectEmployee read for the
        /// user, security level, department-location list and permissions.
        /// </summary>
        public void setApplicationData(ApplicationData data)
		{
			this.appData = data;
		}

        // Needed for Sysdocs addition
        public void setHealthAndSafetyMode()
        {
            //Department and position are not used in Sysdocs
            departmentLabel.Visible = false;
            // Disabled as well as hidden, so the labels and combos cannot take focus.
            departmentLabel.Enabled = false;
            department.Visible = false;
            department.Enabled = false;

            positionLabel.Visible = false;
            positionLabel.Enabled = false;
            position.Visible = false;
            position.Enabled = false;

            //Move lower controls up
            int shiftBy = locationLabel.Top - labelEmployeeID.Bottom + 2;
            // The leavers box takes the hidden department row (152), just above the location row,
            // which stays at 176.
            includeLeavers.Top = department.Top;
            arrowPicture2.Top -= shiftBy;
            selectLabel.Top -= shiftBy;
            resultsGrid.Top -= shiftBy;
            resultsGrid.Height += shiftBy;

            // Selections made from now on open the training screen instead of main details.
            defaultScreen = "employeeTrainingItem";
        }

		public void setConnectionManager(Calrinix.Ado.AdoConnectionManager ado)
		{
			this.connectionManager = ado;
			// One option manager is shared by the department, location and position combos.
			optionManager = new OptionManagerData();
			optionManager.setOptionManagerAdo(ado.getOptionManagerAdo());
			department.setOptionManager(optionManager);
			department.getOptions(false, true);
			if (department.Items.Count>0)
			{
				// The first item is selected in each combo that has items, so search has a value
				// to send from the start.
				department.SelectedIndex = 0;
			}

			location.setOptionManager(optionManager);
			location.getOptions(false, true);
			if (location.Items.Count>0)
			{
				location.SelectedIndex = 0;
			}

			position.setOptionManager(optionManager);
			position.getOptions(false, true);
			if (position.Items.Count>0)
			{
				position.SelectedIndex = 0;
			}

			// Company Name for Printing
			Calrinix.Data.CompanyManagerData companyManager = new Calrinix.Data.CompanyManagerData();
			companyManager.setCompanyManagerAdo(ado.getCompanyManagerAdo());
			System.Collections.ArrayList companies = companyManager.getCompanyList();
			// Only the first company is used for the print header.
			if (companies.Count > 0)
			{
				Calrinix.Data.CompanyData company = companies[0] as Calrinix.Data.CompanyData;
				if (company != null)
				{
					companyName = company.getName();
				}
			}

			// Created here because Load needs it for every user other than ADMIN.
			loginDepartmentManager = new Calrinix.Data.LoginDepartmentLocationManagerData();
			loginDepartmentManager.setLoginDepartmentLocationManagerAdo(ado.getLoginDepartmentLocationManagerAdo());
		}

		public void setEmployeeScreen(Calrinix.Data.SearchSelectEventArgs screen)
		{
			this.employeeScreen = screen;
		}

		public void setSearchMode(short searchMode)
		{
			// Modes 1 and 2 change only the title and keep any screen set through
			// setEmployeeScreen; any other value restores the plain search and clears that screen.
			if (searchMode == 1)
			{
				this.titleLabel.Text = "Start a Disciplinary or Grievance";
			}
			else if(searchMode == 2)
			{
				this.titleLabel.Text = "Start New Procedure";
			}
			else
			{
				this.titleLabel.Text = "Employee Search";
				this.setEmployeeScreen(null);
			}
		}
		#endregion

		#region Search/Output
		private void searchButton_Click(object sender, System.EventArgs e)
		{
			search();
		}

		private void initialiseGrid()
		{
			this.resultsGrid.addColumn("Surname", "System.String");
			this.resultsGrid.addColumn("Forename / Known As", "System.String");
			this.resultsGrid.addColumn("Employee ID", "System.String");
			// Column index 2 (zero-based) is Employee ID, so the employee ID is the grid's key.
			int[] primaryKey = {2};
			this.resultsGrid.setPrimaryKey(primaryKey);
		}

		public void search()
		{
			// Same flow as ShowAllEmployees, but the typed criteria and combo selections are
			// passed to the query.
			this.Cursor = Cursors.WaitCursor;
			this.resultsGrid.removeAllRows();
			if (this.connectionManager != null && this.appData != null)
			{
				Calrinix.Data.EmployeeManagerData employeeManager = new Calrinix.Data.EmployeeManagerData();
				employeeManager.setEmployeeManagerAdo(this.connectionManager.getEmployeeManagerAdo());

				System.Collections.ArrayList resultsList = null;
                // Choosing the all-locations option sends 0 as the location, so this branch wins
                // over the two below. The department-location list is sent unless the user may see
                // every department and location (a user of one department at any location counts
                // as an all-location user, but not as unrestricted).
                if (this.location.getSelectedItem() == OptionManagerData.GetAllLocationDataOptionID(this.connectionManager.getDSN()))
                {
                    // Location is sent as 0 here, which asks for every location.
                    resultsList = employeeManager.getEmployeeSearchList(this.surname.Text, this.forename.Text, this.employeeID.Text, this.includeLeavers.Checked, this.department.getSelectedItem(), 0, this.position.getSelectedItem(), appData.getSecurityLevel(), appData.isAccessGranted(0, 0) ? null : appData.getDepartmentLocationList());
                }
                else if (allLocationUser)
                {
                    // An all-location user gets the chosen location, and is sent no
                    // department-location list when granted access everywhere.
                    resultsList = employeeManager.getEmployeeSearchList(this.surname.Text, this.forename.Text, this.employeeID.Text, this.includeLeavers.Checked, this.department.getSelectedItem(), this.location.getSelectedItem(), this.position.getSelectedItem(), appData.getSecurityLevel(), appData.isAccessGranted(0, 0) ? null : appData.getDepartmentLocationList());
                }
                else
                {
                    // A restricted user always sends the department-location list, whatever
                    // isAccessGranted would return.
                    resultsList = employeeManager.getEmployeeSearchList(this.surname.Text, this.forename.Text, this.employeeID.Text, this.includeLeavers.Checked, this.department.getSelectedItem(), this.location.getSelectedItem(), this.position.getSelectedItem(), appData.getSecurityLevel(), appData.getDepartmentLocationList());
                }
				Object[] row = new Object[3];
				if (resultsList!=null)
				{
					foreach (EmployeeData result in resultsList)
					{
						row[0] = result.getSurname();
						if (result.getKnownAs().Length>0)
						{
							row[1] = result.getKnownAs();
						}
						else
						{
							row[1] = result.getForename();
						}
						row[2] = result.getEmployeeID();
						this.resultsGrid.addRow(row);
						this.resultsGrid.Rows[this.resultsGrid.Rows.Count-1].Tag = result;
					}
                    // Resized, first row selected and focus moved to the grid only when the query
                    // returned a list.
                    this.resultsGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);
                    this.resultsGrid.setSelectedRowIndex(0);
                    this.resultsGrid.Select();
				}
			}
			this.searchCountLabel.Text = String.Format("Employees Found: {0}", this.resultsGrid.getRowCount()); 
			this.Cursor = Cursors.Default;
		}

		private void resultsGrid_DoubleClick(object sender, System.EventArgs e)
		{
			CalrinixUltraGrid grid = sender as CalrinixUltraGrid;
			// selectEmployee does nothing with a null row.
			selectEmployee(grid.getRowClicked());
		}

		private void selectButton_Click(object sender, System.EventArgs e)
		{
			selectEmployee(this.resultsGrid.getSelectedRow());
		}

		private void selectEmployee(UltraGridRow row)
		{
			if (row != null)
			{
				SearchSelectEventArgs screenArgs;

				if (this.employeeScreen == null)
				{
					// Revised for Leaver screen in Staff Turnover
                    string defaultName = this.defaultScreen;
                    // When the main-details permission is disabled, a blank employee screen opens
                    // instead of the default screen.
                    if (this.appData != null && RestrictionType.Disabled == this.appData.GetPermission("Employee.MainDetails"))
                    {
                        defaultName = "employeeBlankItem";
                    }
                    screenArgs = new SearchSelectEventArgs(row.Tag as EmployeeData, defaultName);
				}
				else
				{
					screenArgs = this.employeeScreen;
					// Mutates the stored arguments, so each earlier reference to them now holds
					// the newest employee.
					screenArgs.Employee = row.Tag as EmployeeData;
				}
				// Raises SearchSelectEmployee synchronously, with this control as the sender.
				searchSelectEmployeeHandler(this, screenArgs);
			}
		}
		#endregion

        /// <summary>
        /// The explicit add and remove accessors keep subscribers in the private delegate field
        /// below, which selectEmployee invokes.
        /// </summary>
        public event SearchSelectEventHandler SearchSelectEmployee
        {
            add
            {
                searchSelectEmployeeHandler += value;
            }

            remove
            {
                searchSelectEmployeeHandler -= value;
            }
        }

        private SearchSelectEventHandler searchSelectEmployeeHandler;

        private void search_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Return in the text boxes, the leavers check box or the grid runs a search; the three
            // combos are not hooked to this handler.
            if (e.KeyCode == Keys.Return)
            {
                search();
            }
        }

        private void printButton_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.PrintDialog printDialog = new PrintDialog();
            printDialog.AllowPrintToFile = false;
            printDialog.Document = this.ultraPrintDocument;
            printDialog.PrinterSettings.Collate = true;

            System.Windows.Forms.DialogResult result = printDialog.ShowDialog();

            // Printing goes through the preview: the chosen printer settings are copied to the
            // document first, then the preview opens maximized over this control.
            if (result == DialogResult.OK)
            {
                this.ultraPrintDocument.PrinterSettings = printDialog.PrinterSettings;
                this.ultraPrintPreviewDialog.WindowState = FormWindowState.Maximized;
                ultraPrintPreviewDialog.ShowDialog(this);
            }
        }

        private void ultraPrintDocument_PageHeaderPrinting(object sender, Infragistics.Win.Printing.HeaderFooterPrintingEventArgs e)
        {
            // Two header lines: the company name (empty if none was found) and the report title.
            string headerText = this.companyName + "\nEmployee List\n";
            int maximumWidth = e.RectInsideMargins.Width;
            // Asks the printing helper for a font that fits the header within the page width,
            // starting from Tahoma 20.
            Font largestFont = calrinixPrinting.getFont(
                headerText,
                new Font("Tahoma", 20),
                maximumWidth,
                this.CreateGraphics());

            e.Section.Appearance.ForeColor = Color.RoyalBlue;
            e.Section.Appearance.FontData.Name = "Tahoma";
            // Falls back to 10 points when the helper returns no font.
            e.Section.Appearance.FontData.SizeInPoints = (largestFont == null ? 10 : largestFont.SizeInPoints);
            e.Section.TextLeft = headerText;
        }
    }
}
