/*
 * Lets a user list, create, rename and delete login profiles, and set for each restriction of the
 * current product whether a profile gets full, read-only or no access. The upper grid has one row
 * per profile, with the profile object kept in the row Tag. Activating a row shows the profile's
 * name and rebuilds a shared DataTable of restriction rows bound to the second grid, whose hidden
 * obj column carries each restriction record. New and Change set editMode and unlock the editors;
 * Save writes the profile and then every row of that table; Cancel or a successful save returns to
 * read-only mode. setManagers should run before Load, because Load reads the profile list through
 * the managers it sets.
 */
#region namespaces

using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;

using Calrinix.Data.Enums;
using Calrinix.Ado;

#endregion

namespace Calrinix.Forms 
{
	/// <summary>
	/// User Profile Maintenance Form.
	/// </summary>
	public class UserProfileMaintenanceForm : Form
	{
        #region values

        /// <summary>
        /// Column keys into the restriction grid's band, used by showRestrictions.
        /// </summary>
        private const string ReadOnlyKey = "readonly";
        private const string NoAccessKey = "noaccess";
        /// <summary>
        /// Current mode of the form. setReadOnly, saveProfile and exitEditMode read it; the New,
        /// Change and Save handlers set it.
        /// </summary>
        protected EditMode editMode;
        /// <summary>
        /// User profile manager.
        /// </summary>
        Calrinix.Data.LoginProfileManagerData manager = new Calrinix.Data.LoginProfileManagerData();
        /// <summary>
        /// Reads restriction definitions for the current product, and single definitions for the
        /// explanation box.
        /// </summary>
        Calrinix.Data.RestrictionsManagerData restrictionManager = new Calrinix.Data.RestrictionsManagerData();
        /// <summary>
        /// Reads, saves, updates and deletes the per-profile restriction records that link a
        /// profile to a restriction and its access level.
        /// </summary>
        Calrinix.Data.ProfileRestrictionsManagerData profileRestrictionManager = new Calrinix.Data.ProfileRestrictionsManagerData();
        private Infragistics.Win.Misc.UltraButton deleteButton;
        private Infragistics.Win.Misc.UltraButton addButton;
        private Infragistics.Win.Misc.UltraButton updateButton;
        private Calrinix.Forms.Controls.CalrinixUltraGrid dataGrid;
        private Calrinix.Forms.Controls.CalrinixGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraButton cancelButton;
        private Infragistics.Win.Misc.UltraButton saveButton;
        private Infragistics.Win.Misc.UltraButton closeButton;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor profileName;
        private Infragistics.Win.Misc.UltraLabel profileNameLabel;
        private Infragistics.Win.Misc.UltraLabel restrictionsLabel;
        private Calrinix.Controls.CalrinixUltraGrid2 profileGrid;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtExplanation;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.ComponentModel.Container components;
        /// <summary>
        /// Restriction rows for the profile last shown. showRestrictions creates it on first use
        /// and refills it; saveProfile reads it back. It is not cleared when New is pressed.
        /// </summary>
        private DataTable dt;

        #endregion

        #region constructors and destructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public UserProfileMaintenanceForm()
		{
            // The designer controls must exist first, because initialiseGrids adds a column to
            // dataGrid.
            InitializeComponent();

            initialiseGrids();
		}
						
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only components owned through the designer container are released here, and only on
			// an explicit dispose.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #endregion

        #region windows form designer generated code

		/// <summary>
        /// Initialise the component.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserProfileMaintenanceForm));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn restriction = new Infragistics.Win.UltraWinGrid.UltraGridColumn("restriction");
            Infragistics.Win.UltraWinGrid.UltraGridColumn readOnly1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("readOnly");
            Infragistics.Win.UltraWinGrid.UltraGridColumn noAccess = new Infragistics.Win.UltraWinGrid.UltraGridColumn("noAccess");
            Infragistics.Win.UltraWinGrid.UltraGridColumn obj = new Infragistics.Win.UltraWinGrid.UltraGridColumn("obj", 0);
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.deleteButton = new Infragistics.Win.Misc.UltraButton();
            this.addButton = new Infragistics.Win.Misc.UltraButton();
            this.updateButton = new Infragistics.Win.Misc.UltraButton();
            this.dataGrid = new Calrinix.Forms.Controls.CalrinixUltraGrid();
            this.ultraGroupBox1 = new Calrinix.Forms.Controls.CalrinixGroupBox();
            this.profileGrid = new Calrinix.Controls.CalrinixUltraGrid2();
            this.restrictionsLabel = new Infragistics.Win.Misc.UltraLabel();
            this.profileName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.profileNameLabel = new Infragistics.Win.Misc.UltraLabel();
            this.cancelButton = new Infragistics.Win.Misc.UltraButton();
            this.saveButton = new Infragistics.Win.Misc.UltraButton();
            this.closeButton = new Infragistics.Win.Misc.UltraButton();
            this.txtExplanation = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.profileGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.profileName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExplanation)).BeginInit();
            this.SuspendLayout();
            // 
            // deleteButton
            // 
            this.deleteButton.Location = new System.Drawing.Point(553, 60);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(75, 23);
            this.deleteButton.TabIndex = 3;
            this.deleteButton.Text = "Delete";
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // addButton
            // 
            this.addButton.Location = new System.Drawing.Point(553, 8);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(75, 23);
            this.addButton.TabIndex = 1;
            this.addButton.Text = "New";
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // updateButton
            // 
            this.updateButton.Enabled = false;
            this.updateButton.Location = new System.Drawing.Point(553, 34);
            this.updateButton.Name = "updateButton";
            this.updateButton.Size = new System.Drawing.Size(75, 23);
            this.updateButton.TabIndex = 2;
            this.updateButton.Text = "Change";
            this.updateButton.Click += new System.EventHandler(this.updateButton_Click);
            // 
            // dataGrid
            // 
            this.dataGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            appearance1.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            appearance1.BackColor2 = System.Drawing.Color.Yellow;
            appearance1.ForeColor = System.Drawing.Color.Black;
            this.dataGrid.DisplayLayout.Override.ActiveRowAppearance = appearance1;
            this.dataGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.dataGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dataGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.dataGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.dataGrid.DisplayLayout.Override.CardAreaAppearance = appearance2;
            this.dataGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.dataGrid.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
            appearance3.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(59)))), ((int)(((byte)(150)))));
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.FontData.BoldAsString = "True";
            appearance3.FontData.Name = "Arial";
            appearance3.FontData.SizeInPoints = 10F;
            appearance3.ForeColor = System.Drawing.Color.White;
            appearance3.ThemedElementAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.dataGrid.DisplayLayout.Override.HeaderAppearance = appearance3;
            this.dataGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
            appearance4.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(59)))), ((int)(((byte)(150)))));
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.dataGrid.DisplayLayout.Override.RowSelectorAppearance = appearance4;
            this.dataGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(148)))));
            appearance5.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(149)))), ((int)(((byte)(21)))));
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.dataGrid.DisplayLayout.Override.SelectedRowAppearance = appearance5;
            this.dataGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dataGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dataGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.dataGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.dataGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dataGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.dataGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dataGrid.Location = new System.Drawing.Point(8, 8);
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.Size = new System.Drawing.Size(539, 110);
            this.dataGrid.TabIndex = 0;
            this.dataGrid.AfterRowActivate += new System.EventHandler(this.dataGrid_AfterRowActivate);
            // 
            // ultraGroupBox1
            // 
            appearance6.FontData.BoldAsString = "True";
            this.ultraGroupBox1.Appearance = appearance6;
            this.ultraGroupBox1.BackColor = System.Drawing.Color.Transparent;
            appearance7.BorderColor = System.Drawing.Color.SteelBlue;
            this.ultraGroupBox1.ContentAreaAppearance = appearance7;
            this.ultraGroupBox1.Controls.Add(this.profileGrid);
            this.ultraGroupBox1.Controls.Add(this.restrictionsLabel);
            this.ultraGroupBox1.Controls.Add(this.profileName);
            this.ultraGroupBox1.Controls.Add(this.profileNameLabel);
            this.ultraGroupBox1.Controls.Add(this.cancelButton);
            this.ultraGroupBox1.Controls.Add(this.saveButton);
            this.ultraGroupBox1.Location = new System.Drawing.Point(8, 126);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(444, 353);
            this.ultraGroupBox1.SupportThemes = false;
            this.ultraGroupBox1.TabIndex = 4;
            this.ultraGroupBox1.Text = "Profile Details:";
            // 
            // profileGrid
            // 
            this.profileGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            restriction.AutoEdit = false;
            restriction.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            restriction.Header.Caption = "Restriction";
            restriction.Header.VisiblePosition = 0;
            restriction.Width = 148;
            readOnly1.Header.Caption = "Read only";
            readOnly1.Header.VisiblePosition = 1;
            readOnly1.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            readOnly1.Width = 136;
            noAccess.Header.Caption = "Deny access";
            noAccess.Header.VisiblePosition = 2;
            noAccess.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            noAccess.Width = 144;
            obj.Header.VisiblePosition = 3;
            obj.Hidden = true;
            obj.Width = 111;
            ultraGridBand1.Columns.AddRange(new object[] {
            restriction,
            readOnly1,
            noAccess,
            obj});
            this.profileGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            appearance8.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            appearance8.BackColor2 = System.Drawing.Color.Yellow;
            appearance8.ForeColor = System.Drawing.Color.Black;
            this.profileGrid.DisplayLayout.Override.ActiveRowAppearance = appearance8;
            this.profileGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.profileGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.profileGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.profileGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.profileGrid.DisplayLayout.Override.CardAreaAppearance = appearance9;
            this.profileGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            this.profileGrid.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            appearance10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
            appearance10.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(59)))), ((int)(((byte)(150)))));
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance10.FontData.BoldAsString = "True";
            appearance10.FontData.Name = "Arial";
            appearance10.FontData.SizeInPoints = 10F;
            appearance10.ForeColor = System.Drawing.Color.White;
            appearance10.ThemedElementAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.profileGrid.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.profileGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
            appearance11.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(59)))), ((int)(((byte)(150)))));
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.profileGrid.DisplayLayout.Override.RowSelectorAppearance = appearance11;
            this.profileGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.profileGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
            appearance12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(148)))));
            appearance12.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(149)))), ((int)(((byte)(21)))));
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.profileGrid.DisplayLayout.Override.SelectedRowAppearance = appearance12;
            this.profileGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.profileGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.profileGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.profileGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.profileGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.profileGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.profileGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.profileGrid.Location = new System.Drawing.Point(6, 74);
            this.profileGrid.Name = "profileGrid";
            this.profileGrid.Size = new System.Drawing.Size(430, 242);
            this.profileGrid.TabIndex = 6;
            this.profileGrid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.profileGrid_InitializeLayout);
            this.profileGrid.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.profileGrid_AfterCellUpdate);
            this.profileGrid.AfterRowActivate += new System.EventHandler(this.profileGrid_AfterRowActivate);
            // 
            // restrictionsLabel
            // 
            this.restrictionsLabel.BackColor = System.Drawing.Color.Transparent;
            this.restrictionsLabel.Location = new System.Drawing.Point(8, 52);
            this.restrictionsLabel.Name = "restrictionsLabel";
            this.restrictionsLabel.Size = new System.Drawing.Size(100, 16);
            this.restrictionsLabel.TabIndex = 2;
            this.restrictionsLabel.Text = "Restrictions:";
            // 
            // profileName
            // 
            this.profileName.Location = new System.Drawing.Point(112, 24);
            this.profileName.MaxLength = 50;
            this.profileName.Name = "profileName";
            this.profileName.ReadOnly = true;
            this.profileName.Size = new System.Drawing.Size(324, 21);
            this.profileName.TabIndex = 1;
            // 
            // profileNameLabel
            // 
            this.profileNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.profileNameLabel.Location = new System.Drawing.Point(8, 26);
            this.profileNameLabel.Name = "profileNameLabel";
            this.profileNameLabel.Size = new System.Drawing.Size(100, 16);
            this.profileNameLabel.TabIndex = 0;
            this.profileNameLabel.Text = "Profile Name:";
            // 
            // cancelButton
            // 
            this.cancelButton.Enabled = false;
            this.cancelButton.Location = new System.Drawing.Point(361, 322);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Enabled = false;
            this.saveButton.Location = new System.Drawing.Point(282, 322);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 4;
            this.saveButton.Text = "Save";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(283, 484);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 5;
            this.closeButton.Text = "Close";
            // 
            // txtExplanation
            // 
            this.txtExplanation.Location = new System.Drawing.Point(470, 160);
            this.txtExplanation.MaxLength = 50;
            this.txtExplanation.Multiline = true;
            this.txtExplanation.Name = "txtExplanation";
            this.txtExplanation.ReadOnly = true;
            this.txtExplanation.Size = new System.Drawing.Size(142, 311);
            this.txtExplanation.TabIndex = 7;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(470, 138);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(100, 16);
            this.ultraLabel1.TabIndex = 7;
            this.ultraLabel1.Text = "What\'s this?";
            // 
            // UserProfileMaintenanceForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(640, 513);
            this.ControlBox = false;
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.txtExplanation);
            this.Controls.Add(this.deleteButton);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.updateButton);
            this.Controls.Add(this.dataGrid);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "UserProfileMaintenanceForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "User Profile Maintenance";
            this.Load += new System.EventHandler(this.UserProfileMaintenanceForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.profileGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.profileName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExplanation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        #endregion

        #region public methods

        /// <summary>
        /// Set the ADO objects.
        /// </summary>
        /// <param name="ado">ADO object.</param>
        public void setManagers(AdoConnectionManager ado)
        {
            // Each data object takes the matching ADO object from the connection manager. Until
            // this runs, the managers used by fillList and showRestrictions have no data access
            // set.
            manager.setLoginProfileManagerAdo(ado.getLoginProfileManagerAdo());
            restrictionManager.setRestrictionsManagerAdo(ado.getRestrictionsManagerAdo());
            profileRestrictionManager.setProfileRestrictionsManagerAdo(ado.getProfileRestrictionsManagerAdo());
        }

        #endregion

		#region private methods

		/// <summary>
		/// Called when we load this form.
		/// </summary>
		private void UserProfileMaintenanceForm_Load(object sender, System.EventArgs e)
		{
            // fill the list.
            fillList();

            // Whatever the list load did, the form starts with the editors locked, Save and Cancel
            // disabled, and the profile grid usable.
            setReadOnly(true);
		}
				
        /// <summary>
        /// Exit any edit mode and revert to read only mode.
        /// </summary>
        private void exitEditMode()
        {
            // The call does nothing when already read-only, so Cancel can call it safely in any
            // mode.
            if (editMode != EditMode.ReadOnly)
            {
                // set read only mode.
                setReadOnly(true);

                // enable the buttons.
                enableButtons(true);

                // exit.
                editMode = EditMode.ReadOnly;
            }
        }

        /// <summary>
        /// Called when a grid row is activated.
        /// </summary>
        private void dataGrid_AfterRowActivate(object sender, System.EventArgs e)
        {
            // The sender is cast rather than using the dataGrid field, so cancelButton_Click can
            // call this handler directly with dataGrid as sender and null event arguments.
            Calrinix.Forms.Controls.CalrinixUltraGrid grid = sender as Calrinix.Forms.Controls.CalrinixUltraGrid;

            if (grid != null)
            {
                UltraGridRow row = grid.ActiveRow;

                if (row != null)
                {
                    // The row Tag was set by updateGridRow. A Tag that is not a profile becomes
                    // null, and showDetails then just clears the name box.
                    showDetails(row.Tag as Calrinix.Data.LoginProfileData);
                }
            }
        }

        /// <summary>
        /// Initialise the grids.
        /// </summary>
        private void initialiseGrids()
        {
            // add columns

            // profiles
            dataGrid.addColumn("Profile", "System.String");
        }

        /// <summary>
        /// Add a new row to the profile grid that represents a restriction.
        /// </summary>
        private void addProfileRow(Calrinix.Data.RestrictionsData restriction)
        {
        }

        /// <summary>
        /// Called when the grid layout has been initialised.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void profileGrid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
        }

        /// <summary>
        /// Fill the list with login profiles.
        /// </summary>
        private void fillList()
        {
            // clear the list.
            dataGrid.removeAllRows();

            // get the login profiles.
            ArrayList logins = manager.getLoginProfileList();

            // A null list skips adding rows and enabling buttons; the row-count check below still
            // clears the details.
            if (logins != null)
            {
                // add details.
                foreach (Calrinix.Data.LoginProfileData login in logins)
                {
                    // add details.
                    updateGridRow(login, null);
                }

                // resize.
                dataGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);

                // select the first item in the list.
                dataGrid.setSelectedRowIndex(0);

                // enable the buttons.
                enableButtons(true);
            }

            // With no profiles, the name box is emptied so no stale profile stays on screen.
            if (dataGrid.getRowCount() == 0)
            {
                showDetails(null);                
            }
        }

        /// <summary>
        /// Update a grid row.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="gridRow"></param>
        private void updateGridRow(Calrinix.Data.LoginProfileData data, UltraGridRow gridRow)
        {
            // The profile grid has the single Profile column added in initialiseGrids, so each row
            // holds one value.
            object[] values = new object[1] { data.getProfileName()};

            UltraGridRow gRow = gridRow;
            // Passing an existing row rewrites it in place at its ListIndex (used after an edit).
            // Passing null appends a new row (used by fillList).
            if (gRow != null)
            {
                dataGrid.updateRow(gRow.ListIndex, values);
            }
            else
            {
                dataGrid.addRow(values);

                // A new row is added at the end, so it is fetched at index count minus one; for
                // example, with 3 rows it is row 2.
                gRow = dataGrid.getRow(dataGrid.getRowCount() - 1);
            }

            // The Tag links the visible row back to its data object, which the activation, save
            // and delete paths read.
            gRow.Tag = data;
        }
        
        /// <summary>
        /// Show user profile details.
        /// </summary>
        private void showDetails(Calrinix.Data.LoginProfileData data)
        {
            // A null profile clears only the name box; the restriction grid keeps whatever table
            // it last showed.
            if (data != null)
            {
                profileName.Text = data.getProfileName();
                showRestrictions(data);
               
            }
            else
                profileName.Clear();
        }

        /// <summary>
        /// Set read only mode.
        /// </summary>
        private void setReadOnly(bool readOnly)
        {
            // Upper-casing makes the check below match "admin", "Admin" or "ADMIN" alike.
            string profileNameUC = profileName.Text.ToUpper();
            
            // Unless a new profile is being added, a profile whose name is ADMIN in any case keeps
            // its current name box state. For example, pressing Change on "Admin" leaves the name
            // read-only, while pressing New unlocks the box.
            if (String.Compare(profileNameUC, "ADMIN")!= 0 || editMode == EditMode.Add)
            {
                profileName.ReadOnly = readOnly;
                profileGrid.Enabled = !readOnly;
            }
            
            // the save and cancel buttons.
            saveButton.Enabled = !readOnly;
            cancelButton.Enabled = !readOnly;

            // the grids.
            dataGrid.Enabled = readOnly;
            profileGrid.Enabled = !readOnly;
        }

        /// <summary>
        /// Enable the buttons.
        /// </summary>
        /// <param name="enable">True to enable buttons.</param>
        private void enableButtons(bool enable)
        {
            // New simply follows the flag, but Change and Delete also need an active row.
            addButton.Enabled = enable;

            // only enable if there is data in the grid.
            if (enable == true)
            {
                // When enabling with no active row, Change and Delete are left in whatever state
                // they already had, not switched off.
                if (dataGrid.ActiveRow != null)
                {
                    updateButton.Enabled = true;
                    deleteButton.Enabled = true;
                }
            }
            else
            {
                updateButton.Enabled = false;
                deleteButton.Enabled = false;
            }
        }

        /// <summary>
        /// Validate the fields on the form.
        /// </summary>
        /// <param name="control">The control to focus on when invalid.</param>
        private void validateControls(string control)
        {
            // An ArgumentException whose ParamName is "profileName", in any case, moves focus to
            // the name box. Any other name leaves focus where it is.
            if (control.ToLower().CompareTo("profilename") == 0)
            {
                // user profile name.
                profileName.Focus();
            }
        }

        /// <summary>
        /// Save the user profile.
        /// </summary>
        /// <returns>True if success, otherwise false.</returns>
        private bool saveProfile()
        {
            // Nothing is pending in read-only mode, so this counts as success and saves nothing.
            if (editMode == EditMode.ReadOnly)
                return true;

            bool saved = false;
            bool isEdit = editMode == EditMode.Edit;

            // save the user profiles.
            if (manager != null)
            {
                // get the selected user profile.
                Calrinix.Data.LoginProfileData user = null;
                // This snapshot lets a failed edit restore the row's object, which is changed in
                // place below.
                Calrinix.Data.LoginProfileData oldUser = new Calrinix.Data.LoginProfileData();
                UltraGridRow row = null;
                
                // Only an edit targets the selected row. With no selection, or in Add mode, user
                // stays null and a new profile is created.
                if (isEdit)
                {
                    row = dataGrid.getSelectedRow();
                    if (row != null)
                        user = row.Tag as Calrinix.Data.LoginProfileData;
                }

                try
                {
                    if (user == null)
                    {
                        // An edit with no usable row falls back to an insert, so the restriction
                        // records below are also written as new ones.
                        isEdit = false;
                        user = new Calrinix.Data.LoginProfileData();
                    }

                    // set the user details.
                    user.CopyTo(oldUser);

                    // The name is written onto the object before saving, so a failed edit must be
                    // undone from oldUser.
                    user.setProfileName(profileName.Text);
                    

                    // update changes the existing profile; save inserts it and may replace user
                    // through ref, and user.ID is read afterwards.
                    if (isEdit)
                        saved = manager.update(user);
                    else
                        saved = manager.save(ref user);

                    // Update profile restriction
                    Calrinix.Data.ProfileRestrictionsData prd;
                    
                    // The table rows are those last shown by showRestrictions; their obj values
                    // are the record objects themselves, so changes below apply to them directly.
                    if (dt != null)
                    foreach (DataRow dr in dt.Rows)
                    {
                        prd = (Calrinix.Data.ProfileRestrictionsData)dr["obj"];

                        // On insert, each record's ID is cleared and pointed at the new profile,
                        // so the restrictions last displayed are copied to the new profile.
                        if (!isEdit)
                        {
                            prd.ID = 0;
                            prd.ProfileID = user.ID;
                        }

                        bool readonly1 = (bool)dr["readOnly"];
                        bool noAccess = (bool)dr["noAccess"];
                         
                        // The check boxes map to a single type, and Deny access takes priority.
                        // For example: noAccess true gives Disabled whatever readOnly is; noAccess
                        // false with readOnly true gives Hidden; both false gives Enabled.
                        prd.RestrictionTypeID = noAccess ?
                        (int)Calrinix.Data.Enums.RestrictionType.Disabled :
                        readonly1 ? (int)Calrinix.Data.Enums.RestrictionType.Hidden : (int)Calrinix.Data.Enums.RestrictionType.Enabled;
                                                
                        if (isEdit)
                            profileRestrictionManager.update(prd);
                        else
                            profileRestrictionManager.save(ref prd);   
                    }

                    // On success an edit only refreshes its own row's text, while an insert
                    // reloads the whole list so the new profile appears.
                    if (saved)
                    {
                        if (isEdit)
                            updateGridRow(user, row);
                        else
                            fillList();
                    }
                }
                catch (ArgumentException ae)
                {
                    // Argument errors are shown as warnings, and the named parameter decides which
                    // control gets focus.
                    System.Windows.Forms.MessageBox.Show(ae.Message, Application.ProductName,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    validateControls(ae.ParamName);
                }
                catch (Exception e)
                {
                    // Any other failure is shown as a message and not rethrown, so saved keeps
                    // whatever value it had reached.
                    System.Windows.Forms.MessageBox.Show(e.Message, Application.ProductName,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // When saving did not report success, an edited profile gets its pre-save values
                // back; a new profile object is just discarded.
                if (!saved)
                {
                    // restore the user details.
                    if (isEdit)
                        oldUser.CopyTo(user);
                }
            }

            return saved;
        }

        #endregion

        #region event handling methods

        /// <summary>
        /// Called when the cancel button is pressed.
        /// </summary>
        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            // Leaves edit mode before the details are redrawn, so the controls are locked again
            // first.
            exitEditMode();

            // Reshowing the active row rebuilds the restriction table from the database, which
            // throws away unsaved name and check box changes.
            dataGrid_AfterRowActivate(dataGrid, null);
        }

        /// <summary>
        /// Called when the save button is pressed.
        /// </summary>
        private void saveButton_Click(object sender, System.EventArgs e)
        {
            // The wait cursor covers the database writes; saveProfile catches its own exceptions,
            // so the reset below normally runs.
            Cursor = Cursors.WaitCursor;

            // save the user profile.
            if (saveProfile())
            {
                // set read only.
                setReadOnly(true);
                // setReadOnly runs while editMode still holds Add or Edit, so its ADMIN check sees
                // the mode that was just saved. On failure, nothing changes and the user can
                // correct the data and save again.
                enableButtons(true);

                editMode = EditMode.ReadOnly;
            }

            Cursor = Cursors.Default;
            
        }

        /// <summary>
        /// Called when the add button is pressed.
        /// </summary>
        private void addButton_Click(object sender, System.EventArgs e)
        {
            // Add mode must be set before setReadOnly, so the name box unlocks even when the
            // current name is ADMIN.
            editMode = EditMode.Add;

            setReadOnly(false);
            enableButtons(false);
            // Only the name is cleared; the restriction table still holds the previous profile's
            // rows, and saveProfile copies them to the new profile.
            showDetails(null);

            profileName.Focus();
        }

        /// <summary>
        /// Called when the update button is pressed.
        /// </summary>
        private void updateButton_Click(object sender, System.EventArgs e)
        {
            // Edit mode makes saveProfile update the selected row's profile instead of inserting.
            editMode = EditMode.Edit;

            setReadOnly(false);
            enableButtons(false);

            profileName.Focus();
        }

        /// <summary>
        /// Called when the delete button is pressed.
        /// </summary>
        private void deleteButton_Click(object sender, System.EventArgs e)
        {
            // Delete acts on the selected row; if there is none, nothing happens.
            UltraGridRow row = dataGrid.getSelectedRow();
            if (row != null)
            {
                if (MessageBox.Show("Are you sure you wish to delete this record?", System.Windows.Forms.Application.ProductName,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // deleting a row.
                    Calrinix.Data.BaseData manager = row.Tag as Calrinix.Data.BaseData;
                    // The row Tag is read through its base type only to get the ID; the list is
                    // reloaded only when deleteData returns true.
                    if (manager != null)
                        if (deleteData(manager.getID()))

                        // re-fill the list.
                        fillList();
                }
            }
        }
		
        /// <summary>
        /// The profile is deleted first, then each of its restriction rows by ID. A
        /// CalrinixBaseException is only shown to the user; other exceptions propagate. The method
        /// returns true in every case where it returns, so the list is always refilled.
        /// </summary>
        private bool deleteData(long p)
        {
 
            try
            {
                this.manager.delete(p);
                
                // The restriction records are looked up by the deleted profile's ID and removed
                // one at a time.
                List<Calrinix.Data.ProfileRestrictionsData> lstProfRests = profileRestrictionManager.getLoginProfileProfileRestrictionsList(p);
                
                foreach (Calrinix.Data.ProfileRestrictionsData prd in lstProfRests)
                {
                    profileRestrictionManager.delete(prd.ID);
                }
            }
            catch (Calrinix.Data.Exceptions.CalrinixBaseException ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            
            return true;
        }

        #endregion

        /// <summary>
        /// Builds the restriction table for one profile by pairing each restriction of the current
        /// product with that profile's record. Any missing record is created and saved as Enabled,
        /// so just viewing a profile can write to the database. A null profile leaves the grid
        /// unchanged.
        /// </summary>
        private void showRestrictions(Calrinix.Data.LoginProfileData data)
        {
            if (data != null)
            {   // Create or set the datatable and columns
                // The table and its columns are created once and then reused by clearing rows, so
                // the grid always binds to the same column set.
                if (dt == null)
                {
                    dt = new DataTable();
                    dt.Columns.Add("restriction", typeof(string));
                    dt.Columns.Add("readOnly", typeof(bool));
                    dt.Columns.Add("noAccess", typeof(bool));
                    dt.Columns.Add("obj", typeof(Calrinix.Data.ProfileRestrictionsData));
                }
                else
                    dt.Rows.Clear();
                
                // Every restriction defined for the product reported by WhatProductAmI gets a row,
                // whether or not the profile has a record for it.
                List<Calrinix.Data.RestrictionsData> lrd = restrictionManager.getRestrictionsList(Calrinix.Data.ApplicationData.WhatProductAmI());   
                // The profile's records are fetched once, and each restriction searches this
                // in-memory list.
                List<Calrinix.Data.ProfileRestrictionsData> lprd = profileRestrictionManager.getLoginProfileProfileRestrictionsList(data.ID);
                
                // For each restriction defined in the the database
                foreach (Calrinix.Data.RestrictionsData restriction in lrd)
                {
                    // Search the user profile restrictions for this one
                    Calrinix.Data.ProfileRestrictionsData prd = lprd.Find(d => d.ProfileID == data.ID && d.RestrictionID == restriction.ID);
                    
                    bool readOnly = false;
                    bool noAccess = false;
                    
                    // The user profile restriction does not exist
                    if (prd == null)
                    {
                        prd = new Calrinix.Data.ProfileRestrictionsData();
                        prd.ProfileID = data.ID;
                        prd.RestrictionID = restriction.ID;
                        prd.RestrictionTypeID = (int)Calrinix.Data.Enums.RestrictionType.Enabled;
                        // The new record is saved at once, so the table row holds a stored record
                        // that saveProfile can later update.
                        profileRestrictionManager.save(ref prd);
                    }
                    
                    // The stored integer is read back as the same enum that saveProfile writes.
                    Calrinix.Data.Enums.RestrictionType type =
                        (Calrinix.Data.Enums.RestrictionType)prd.RestrictionTypeID;

                    // This reverses the mapping used when saving: Disabled ticks Deny access,
                    // Hidden ticks Read only, and Enabled leaves both clear. Any other stored
                    // value throws NotImplementedException.
                    switch (type)
                    {
                        case Calrinix.Data.Enums.RestrictionType.Disabled:
                            noAccess = true;
                            readOnly = false;
                            break;
                        case Calrinix.Data.Enums.RestrictionType.Hidden:
                            noAccess = false;
                            readOnly = true;
                            break;
                        case Calrinix.Data.Enums.RestrictionType.Enabled:
                            noAccess = false;
                            readOnly = false;
                            break;
                        default:
                            throw new NotImplementedException();
                    }

                    // Insert the restriction into the datatable
                    DataRow row = dt.NewRow();
                    row["restriction"] = restriction.DisplayName;
                    row["readOnly"] = readOnly;
                    row["noAccess"] = noAccess;
                    // The record object goes into the hidden obj column, which saveProfile and
                    // profileGrid_AfterRowActivate read back.
                    row["obj"] = prd;

                    dt.Rows.Add(row);
                }

                // Assign the datatable to the infragistics grid
                profileGrid.DataSource = dt;
                
                int readOnlyIndex = profileGrid.DisplayLayout.Bands[0].Columns[ReadOnlyKey].Index;
                int noAccessIndex = profileGrid.DisplayLayout.Bands[0].Columns[NoAccessKey].Index;

                profileRestrictionManager.getLoginProfileProfileRestrictionsList(data.ID);
                restrictionManager.getRestrictionsList();
            }
        }

        /// <summary>
        /// Shows the description of the restriction on the active row in the explanation box,
        /// looked up by the record's RestrictionID.
        /// </summary>
        private void profileGrid_AfterRowActivate(object sender, System.EventArgs e)
        {
            Calrinix.Controls.CalrinixUltraGrid2 grid = sender as Calrinix.Controls.CalrinixUltraGrid2;

            if (grid != null)
            {
                UltraGridRow row = grid.ActiveRow;

                if (row != null)
                {
                    // get the row
                    UltraGridCell cell = row.Cells["obj"];
                    // The handler returns quietly when the row has no record object, or when its
                    // restriction cannot be found.
                    if (cell == null || cell.Value == null || (cell.Value as Calrinix.Data.ProfileRestrictionsData) == null)
                        return;

                    // fill the controls.
                    Calrinix.Data.ProfileRestrictionsData data = (Calrinix.Data.ProfileRestrictionsData)cell.Value;
                    if (data == null)
                        return;

                    // Restriction to be viewed
                    Calrinix.Data.RestrictionsData vrd = restrictionManager.getRestrictionsDetails(data.RestrictionID);
                    if (vrd == null)
                        return;

                    // Set the textbox to the description
                    txtExplanation.Text = vrd.Description;
                }
            }
        }

        /// <summary>
        /// Check box edits are not handled here; saveProfile reads them from the bound table
        /// instead.
        /// </summary>
        private void profileGrid_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {

        }
    }
}
