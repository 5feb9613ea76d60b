/*
 * A Windows Forms dialog for browsing, adding, editing and deleting login users, and for keeping
 * each user's list of accessible department and location pairs. The caller passes the connection
 * manager to setManagers before the form loads, and may call setPersonnelMode or
 * setHealthAndSafetyMode to hide parts of the layout. Activating a row in the user grid fills the
 * detail fields through showDetails. New and Change put the form into an edit mode tracked by
 * editMode, and setReadOnly and enableButtons switch which controls work. Save runs saveUser,
 * which writes the login first and then the department-location records held in deptLocList, a
 * list kept in step with the rows of deptLocGrid.
 */
namespace Calrinix.Forms
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using Calrinix.Ado;
	using Calrinix.Data;
	using Calrinix.Data.Enums;
	using Calrinix.Forms.Controls;
	using Calrinix.Forms.Controls.DropDownLists;
	using Calrinix.Controls;
	using Infragistics.Win;
	using Infragistics.Win.Misc;
	using Infragistics.Win.UltraWinEditors;
	using Infragistics.Win.UltraWinGrid;

	public class UserMaintenanceForm : System.Windows.Forms.Form
	{
		#region Private Variables
		
		/// <summary>
		/// NO_EDIT while browsing, ADD after New, EDIT after Change; saveUser, setReadOnly and
		/// addDeptButton_Click all branch on it.
		/// </summary>
		protected EditMode	editMode;
		
		/// <summary>
		/// Kept only so addDeptButton_Click can hand it to the department-location picker form.
		/// </summary>
		private AdoConnectionManager adoManager;
		private	LoginManagerData loginManager	= new LoginManagerData( );
		private	LoginDepartmentLocationManagerData deptManager	= new LoginDepartmentLocationManagerData( );
		private OptionManagerData	optionManager	= new OptionManagerData( );
		/// <summary>
		/// LoginDepartmentLocationData records in the same order as the rows of deptLocGrid;
		/// deptManager.save receives this list, and deptLocInGrid and removeButton_Click search it
		/// by department and location IDs.
		/// </summary>
		private ArrayList deptLocList = new ArrayList( );
		
		/// <summary>
		/// Location record of the current user in health and safety mode, set by
		/// dataGrid_AfterRowActivate and saveUser and updated by saveUser on edits.
		/// </summary>
		private LoginDepartmentLocationData loginDepartmentData;
		
		/// <summary>
		/// Set by password_ValueChanged; tells saveUser whether to use the typed password or keep
		/// the stored one.
		/// </summary>
		private bool passwordChanged;
		
		/// <summary>
		/// Held false while showDetails writes the fields, so its own writes never mark the
		/// password as changed.
		/// </summary>
		private bool detectAlteration			= false;
		private bool usingHealthAndSafety		= false;

		#endregion
		
		private Infragistics.Win.Misc.UltraButton closeButton;
		private Calrinix.Forms.Controls.CalrinixGroupBox ultraGroupBox1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor username;
		private Infragistics.Win.Misc.UltraLabel usernameLabel;
		private Infragistics.Win.Misc.UltraLabel confirmPasswordLabel;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor confirmPassword;
		private Infragistics.Win.Misc.UltraLabel passwordLabel;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor password;
		private Calrinix.Forms.Controls.CalrinixUltraGrid dataGrid;
		private Infragistics.Win.Misc.UltraButton updateButton;
		private Infragistics.Win.Misc.UltraButton cancelButton;
		private Infragistics.Win.Misc.UltraButton saveButton;
		private Infragistics.Win.Misc.UltraButton addButton;
		private Infragistics.Win.Misc.UltraButton deleteButton;
		private Infragistics.Win.Misc.UltraLabel loginProfileLabel;
		private Calrinix.Forms.Controls.DropDownLists.LoginProfileComboBox loginProfile;
		private Infragistics.Win.Misc.UltraButton addDeptButton;
		private Infragistics.Win.Misc.UltraButton removeButton;
		private Calrinix.Forms.Controls.CalrinixUltraGrid deptLocGrid;
		private Infragistics.Win.Misc.UltraLabel deptLocLabel;
		private Infragistics.Win.Misc.UltraLabel securityLevelLabel;
		private Calrinix.Controls.CalrinixNumericEditor securityLevel;
		private Infragistics.Win.Misc.UltraLabel employeeLabel;
		private Calrinix.Forms.Controls.DropDownLists.ReportsToComboBox employee;
		private System.Windows.Forms.Label locationLabel;
		private Calrinix.Forms.Controls.DropDownLists.DataLocationComboBox location;
		
		private System.ComponentModel.Container components = null;

		public UserMaintenanceForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Must follow InitializeComponent because it adds columns to grids created there.
			initialiseGrids( );
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				deptLocList.Clear( );
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region InitializeComponent
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserMaintenanceForm));
      Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
      this.closeButton = new Infragistics.Win.Misc.UltraButton( );
      this.updateButton = new Infragistics.Win.Misc.UltraButton( );
      this.addButton = new Infragistics.Win.Misc.UltraButton( );
      this.deleteButton = new Infragistics.Win.Misc.UltraButton( );
      this.dataGrid = new Calrinix.Forms.Controls.CalrinixUltraGrid( );
      this.ultraGroupBox1 = new Calrinix.Forms.Controls.CalrinixGroupBox( );
      this.location = new Calrinix.Forms.Controls.DropDownLists.DataLocationComboBox( );
      this.locationLabel = new System.Windows.Forms.Label( );
      this.employee = new Calrinix.Forms.Controls.DropDownLists.ReportsToComboBox( );
      this.employeeLabel = new Infragistics.Win.Misc.UltraLabel( );
      this.securityLevel = new Calrinix.Controls.CalrinixNumericEditor( );
      this.securityLevelLabel = new Infragistics.Win.Misc.UltraLabel( );
      this.removeButton = new Infragistics.Win.Misc.UltraButton( );
      this.addDeptButton = new Infragistics.Win.Misc.UltraButton( );
      this.deptLocGrid = new Calrinix.Forms.Controls.CalrinixUltraGrid( );
      this.deptLocLabel = new Infragistics.Win.Misc.UltraLabel( );
      this.loginProfile = new Calrinix.Forms.Controls.DropDownLists.LoginProfileComboBox( );
      this.loginProfileLabel = new Infragistics.Win.Misc.UltraLabel( );
      this.username = new Infragistics.Win.UltraWinEditors.UltraTextEditor( );
      this.usernameLabel = new Infragistics.Win.Misc.UltraLabel( );
      this.confirmPasswordLabel = new Infragistics.Win.Misc.UltraLabel( );
      this.confirmPassword = new Infragistics.Win.UltraWinEditors.UltraTextEditor( );
      this.passwordLabel = new Infragistics.Win.Misc.UltraLabel( );
      this.password = new Infragistics.Win.UltraWinEditors.UltraTextEditor( );
      this.cancelButton = new Infragistics.Win.Misc.UltraButton( );
      this.saveButton = new Infragistics.Win.Misc.UltraButton( );
      ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit( );
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit( );
      this.ultraGroupBox1.SuspendLayout( );
      ((System.ComponentModel.ISupportInitialize)(this.location)).BeginInit( );
      ((System.ComponentModel.ISupportInitialize)(this.employee)).BeginInit( );
      ((System.ComponentModel.ISupportInitialize)(this.securityLevel)).BeginInit( );
      ((System.ComponentModel.ISupportInitialize)(this.deptLocGrid)).BeginInit( );
      ((System.ComponentModel.ISupportInitialize)(this.loginProfile)).BeginInit( );
      ((System.ComponentModel.ISupportInitialize)(this.username)).BeginInit( );
      ((System.ComponentModel.ISupportInitialize)(this.confirmPassword)).BeginInit( );
      ((System.ComponentModel.ISupportInitialize)(this.password)).BeginInit( );
      this.SuspendLayout( );
      // 
      // closeButton
      // 
      this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.closeButton.Location = new System.Drawing.Point(146, 518);
      this.closeButton.Name = "closeButton";
      this.closeButton.Size = new System.Drawing.Size(75, 23);
      this.closeButton.TabIndex = 5;
      this.closeButton.Text = "Close";
      // 
      // updateButton
      // 
      this.updateButton.Enabled = false;
      this.updateButton.Location = new System.Drawing.Point(277, 34);
      this.updateButton.Name = "updateButton";
      this.updateButton.Size = new System.Drawing.Size(75, 23);
      this.updateButton.TabIndex = 2;
      this.updateButton.Text = "Change";
      this.updateButton.Click += new System.EventHandler(this.updateButton_Click);
      // 
      // addButton
      // 
      this.addButton.Location = new System.Drawing.Point(277, 8);
      this.addButton.Name = "addButton";
      this.addButton.Size = new System.Drawing.Size(75, 23);
      this.addButton.TabIndex = 1;
      this.addButton.Text = "New";
      this.addButton.Click += new System.EventHandler(this.addButton_Click);
      // 
      // deleteButton
      // 
      this.deleteButton.Location = new System.Drawing.Point(277, 60);
      this.deleteButton.Name = "deleteButton";
      this.deleteButton.Size = new System.Drawing.Size(75, 23);
      this.deleteButton.TabIndex = 3;
      this.deleteButton.Text = "Delete";
      this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
      // 
      // dataGrid
      // 
      this.dataGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
      appearance46.BackColor = System.Drawing.Color.LightGoldenrodYellow;
      appearance46.BackColor2 = System.Drawing.Color.Yellow;
      appearance46.ForeColor = System.Drawing.Color.Black;
      this.dataGrid.DisplayLayout.Override.ActiveRowAppearance = appearance46;
      this.dataGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
      this.dataGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
      this.dataGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
      this.dataGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
      appearance47.BackColor = System.Drawing.Color.Transparent;
      this.dataGrid.DisplayLayout.Override.CardAreaAppearance = appearance47;
      this.dataGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
      this.dataGrid.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
      appearance31.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
      appearance31.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(59)))), ((int)(((byte)(150)))));
      appearance31.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      appearance31.FontData.BoldAsString = "True";
      appearance31.FontData.Name = "Arial";
      appearance31.FontData.SizeInPoints = 10F;
      appearance31.ForeColor = System.Drawing.Color.White;
      appearance31.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
      this.dataGrid.DisplayLayout.Override.HeaderAppearance = appearance31;
      this.dataGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
      appearance27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
      appearance27.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(59)))), ((int)(((byte)(150)))));
      appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      this.dataGrid.DisplayLayout.Override.RowSelectorAppearance = appearance27;
      this.dataGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
      appearance29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(148)))));
      appearance29.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(149)))), ((int)(((byte)(21)))));
      appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      this.dataGrid.DisplayLayout.Override.SelectedRowAppearance = appearance29;
      this.dataGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
      this.dataGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
      this.dataGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
      this.dataGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
      this.dataGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
      this.dataGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
      this.dataGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
      this.dataGrid.Location = new System.Drawing.Point(8, 8);
      this.dataGrid.Name = "dataGrid";
      this.dataGrid.Size = new System.Drawing.Size(261, 110);
      this.dataGrid.TabIndex = 0;
      this.dataGrid.AfterRowActivate += new System.EventHandler(this.dataGrid_AfterRowActivate);
      // 
      // ultraGroupBox1
      // 
      appearance48.FontData.BoldAsString = "True";
      this.ultraGroupBox1.Appearance = appearance48;
      this.ultraGroupBox1.BackColor = System.Drawing.Color.Transparent;
      appearance79.BorderColor = System.Drawing.Color.SteelBlue;
      this.ultraGroupBox1.ContentAreaAppearance = appearance79;
      this.ultraGroupBox1.Controls.Add(this.location);
      this.ultraGroupBox1.Controls.Add(this.locationLabel);
      this.ultraGroupBox1.Controls.Add(this.employee);
      this.ultraGroupBox1.Controls.Add(this.employeeLabel);
      this.ultraGroupBox1.Controls.Add(this.securityLevel);
      this.ultraGroupBox1.Controls.Add(this.securityLevelLabel);
      this.ultraGroupBox1.Controls.Add(this.removeButton);
      this.ultraGroupBox1.Controls.Add(this.addDeptButton);
      this.ultraGroupBox1.Controls.Add(this.deptLocGrid);
      this.ultraGroupBox1.Controls.Add(this.deptLocLabel);
      this.ultraGroupBox1.Controls.Add(this.loginProfile);
      this.ultraGroupBox1.Controls.Add(this.loginProfileLabel);
      this.ultraGroupBox1.Controls.Add(this.username);
      this.ultraGroupBox1.Controls.Add(this.usernameLabel);
      this.ultraGroupBox1.Controls.Add(this.confirmPasswordLabel);
      this.ultraGroupBox1.Controls.Add(this.confirmPassword);
      this.ultraGroupBox1.Controls.Add(this.passwordLabel);
      this.ultraGroupBox1.Controls.Add(this.password);
      this.ultraGroupBox1.Controls.Add(this.cancelButton);
      this.ultraGroupBox1.Controls.Add(this.saveButton);
      this.ultraGroupBox1.Location = new System.Drawing.Point(8, 126);
      this.ultraGroupBox1.Name = "ultraGroupBox1";
      this.ultraGroupBox1.Size = new System.Drawing.Size(344, 386);
      this.ultraGroupBox1.SupportThemes = false;
      this.ultraGroupBox1.TabIndex = 4;
      this.ultraGroupBox1.Text = "User Details:";
      // 
      // location
      // 
      this.location.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.location.Location = new System.Drawing.Point(112, 155);
      this.location.Name = "location";
      this.location.ReadOnly = true;
      this.location.Size = new System.Drawing.Size(224, 21);
      this.location.TabIndex = 10;
      // 
      // locationLabel
      // 
      this.locationLabel.AutoSize = true;
      this.locationLabel.Location = new System.Drawing.Point(7, 158);
      this.locationLabel.Name = "locationLabel";
      this.locationLabel.Size = new System.Drawing.Size(51, 13);
      this.locationLabel.TabIndex = 18;
      this.locationLabel.Text = "Location:";
      // 
      // employee
      // 
      this.employee.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.employee.Location = new System.Drawing.Point(112, 128);
      this.employee.Name = "employee";
      this.employee.ReadOnly = true;
      this.employee.Size = new System.Drawing.Size(224, 21);
      this.employee.TabIndex = 9;
      // 
      // employeeLabel
      // 
      this.employeeLabel.BackColor = System.Drawing.Color.Transparent;
      this.employeeLabel.Location = new System.Drawing.Point(8, 130);
      this.employeeLabel.Name = "employeeLabel";
      this.employeeLabel.Size = new System.Drawing.Size(100, 16);
      this.employeeLabel.TabIndex = 8;
      this.employeeLabel.Text = "Employee:";
      // 
      // securityLevel
      // 
      this.securityLevel.Location = new System.Drawing.Point(113, 183);
      this.securityLevel.MaskInput = "{LOC}-nnnnnnnnnn";
      this.securityLevel.MaxValue = 1000;
      this.securityLevel.MinValue = 0;
      this.securityLevel.Name = "securityLevel";
      this.securityLevel.PromptChar = ' ';
      this.securityLevel.ReadOnly = true;
      this.securityLevel.Size = new System.Drawing.Size(100, 21);
      this.securityLevel.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
      this.securityLevel.TabIndex = 11;
      // 
      // securityLevelLabel
      // 
      this.securityLevelLabel.BackColor = System.Drawing.Color.Transparent;
      this.securityLevelLabel.Location = new System.Drawing.Point(5, 187);
      this.securityLevelLabel.Name = "securityLevelLabel";
      this.securityLevelLabel.Size = new System.Drawing.Size(100, 16);
      this.securityLevelLabel.TabIndex = 10;
      this.securityLevelLabel.Text = "Security Level:";
      // 
      // removeButton
      // 
      this.removeButton.Enabled = false;
      this.removeButton.Location = new System.Drawing.Point(278, 263);
      this.removeButton.Name = "removeButton";
      this.removeButton.Size = new System.Drawing.Size(56, 23);
      this.removeButton.TabIndex = 15;
      this.removeButton.Text = "Remove";
      this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
      // 
      // addDeptButton
      // 
      this.addDeptButton.Enabled = false;
      this.addDeptButton.Location = new System.Drawing.Point(278, 235);
      this.addDeptButton.Name = "addDeptButton";
      this.addDeptButton.Size = new System.Drawing.Size(56, 23);
      this.addDeptButton.TabIndex = 14;
      this.addDeptButton.Text = "Add";
      this.addDeptButton.Click += new System.EventHandler(this.addDeptButton_Click);
      // 
      // deptLocGrid
      // 
      this.deptLocGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
      appearance30.BackColor = System.Drawing.Color.LightGoldenrodYellow;
      appearance30.BackColor2 = System.Drawing.Color.Yellow;
      appearance30.ForeColor = System.Drawing.Color.Black;
      this.deptLocGrid.DisplayLayout.Override.ActiveRowAppearance = appearance30;
      this.deptLocGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
      this.deptLocGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
      this.deptLocGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
      this.deptLocGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
      appearance80.BackColor = System.Drawing.Color.Transparent;
      this.deptLocGrid.DisplayLayout.Override.CardAreaAppearance = appearance80;
      this.deptLocGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
      this.deptLocGrid.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
      appearance81.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
      appearance81.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(59)))), ((int)(((byte)(150)))));
      appearance81.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      appearance81.FontData.BoldAsString = "True";
      appearance81.FontData.Name = "Arial";
      appearance81.FontData.SizeInPoints = 10F;
      appearance81.ForeColor = System.Drawing.Color.White;
      appearance81.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
      this.deptLocGrid.DisplayLayout.Override.HeaderAppearance = appearance81;
      this.deptLocGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
      appearance82.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
      appearance82.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(59)))), ((int)(((byte)(150)))));
      appearance82.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      this.deptLocGrid.DisplayLayout.Override.RowSelectorAppearance = appearance82;
      this.deptLocGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
      appearance83.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(148)))));
      appearance83.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(149)))), ((int)(((byte)(21)))));
      appearance83.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      this.deptLocGrid.DisplayLayout.Override.SelectedRowAppearance = appearance83;
      this.deptLocGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
      this.deptLocGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
      this.deptLocGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
      this.deptLocGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
      this.deptLocGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
      this.deptLocGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
      this.deptLocGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
      this.deptLocGrid.Enabled = false;
      this.deptLocGrid.Location = new System.Drawing.Point(7, 235);
      this.deptLocGrid.Name = "deptLocGrid";
      this.deptLocGrid.Size = new System.Drawing.Size(265, 110);
      this.deptLocGrid.TabIndex = 13;
      // 
      // deptLocLabel
      // 
      this.deptLocLabel.BackColor = System.Drawing.Color.Transparent;
      this.deptLocLabel.Location = new System.Drawing.Point(8, 213);
      this.deptLocLabel.Name = "deptLocLabel";
      this.deptLocLabel.Size = new System.Drawing.Size(205, 16);
      this.deptLocLabel.TabIndex = 12;
      this.deptLocLabel.Text = "Accessible Departments and Locations:";
      // 
      // loginProfile
      // 
      this.loginProfile.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.loginProfile.Location = new System.Drawing.Point(112, 102);
      this.loginProfile.Name = "loginProfile";
      this.loginProfile.ReadOnly = true;
      this.loginProfile.Size = new System.Drawing.Size(224, 21);
      this.loginProfile.TabIndex = 7;
      // 
      // loginProfileLabel
      // 
      this.loginProfileLabel.BackColor = System.Drawing.Color.Transparent;
      this.loginProfileLabel.Location = new System.Drawing.Point(8, 104);
      this.loginProfileLabel.Name = "loginProfileLabel";
      this.loginProfileLabel.Size = new System.Drawing.Size(100, 16);
      this.loginProfileLabel.TabIndex = 6;
      this.loginProfileLabel.Text = "User Profile:";
      // 
      // username
      // 
      this.username.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.username.Location = new System.Drawing.Point(112, 24);
      this.username.MaxLength = 50;
      this.username.Name = "username";
      this.username.ReadOnly = true;
      this.username.Size = new System.Drawing.Size(224, 21);
      this.username.TabIndex = 1;
      // 
      // usernameLabel
      // 
      this.usernameLabel.BackColor = System.Drawing.Color.Transparent;
      this.usernameLabel.Location = new System.Drawing.Point(8, 26);
      this.usernameLabel.Name = "usernameLabel";
      this.usernameLabel.Size = new System.Drawing.Size(100, 16);
      this.usernameLabel.TabIndex = 0;
      this.usernameLabel.Text = "Username:";
      // 
      // confirmPasswordLabel
      // 
      this.confirmPasswordLabel.BackColor = System.Drawing.Color.Transparent;
      this.confirmPasswordLabel.Location = new System.Drawing.Point(8, 78);
      this.confirmPasswordLabel.Name = "confirmPasswordLabel";
      this.confirmPasswordLabel.Size = new System.Drawing.Size(100, 16);
      this.confirmPasswordLabel.TabIndex = 4;
      this.confirmPasswordLabel.Text = "Confirm Password:";
      // 
      // confirmPassword
      // 
      this.confirmPassword.Location = new System.Drawing.Point(112, 76);
      this.confirmPassword.MaxLength = 50;
      this.confirmPassword.Name = "confirmPassword";
      this.confirmPassword.PasswordChar = '*';
      this.confirmPassword.ReadOnly = true;
      this.confirmPassword.Size = new System.Drawing.Size(224, 21);
      this.confirmPassword.TabIndex = 5;
      this.confirmPassword.ValueChanged += new System.EventHandler(this.password_ValueChanged);
      // 
      // passwordLabel
      // 
      this.passwordLabel.BackColor = System.Drawing.Color.Transparent;
      this.passwordLabel.Location = new System.Drawing.Point(8, 52);
      this.passwordLabel.Name = "passwordLabel";
      this.passwordLabel.Size = new System.Drawing.Size(100, 16);
      this.passwordLabel.TabIndex = 2;
      this.passwordLabel.Text = "Password:";
      // 
      // password
      // 
      this.password.Location = new System.Drawing.Point(112, 50);
      this.password.MaxLength = 50;
      this.password.Name = "password";
      this.password.PasswordChar = '*';
      this.password.ReadOnly = true;
      this.password.Size = new System.Drawing.Size(224, 21);
      this.password.TabIndex = 3;
      this.password.ValueChanged += new System.EventHandler(this.password_ValueChanged);
      // 
      // cancelButton
      // 
      this.cancelButton.Enabled = false;
      this.cancelButton.Location = new System.Drawing.Point(264, 354);
      this.cancelButton.Name = "cancelButton";
      this.cancelButton.Size = new System.Drawing.Size(75, 23);
      this.cancelButton.TabIndex = 17;
      this.cancelButton.Text = "Cancel";
      this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
      // 
      // saveButton
      // 
      this.saveButton.Enabled = false;
      this.saveButton.Location = new System.Drawing.Point(185, 354);
      this.saveButton.Name = "saveButton";
      this.saveButton.Size = new System.Drawing.Size(75, 23);
      this.saveButton.TabIndex = 16;
      this.saveButton.Text = "Save";
      this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
      // 
      // UserMaintenanceForm
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
      this.CancelButton = this.closeButton;
      this.ClientSize = new System.Drawing.Size(360, 547);
      this.ControlBox = false;
      this.Controls.Add(this.deleteButton);
      this.Controls.Add(this.addButton);
      this.Controls.Add(this.updateButton);
      this.Controls.Add(this.dataGrid);
      this.Controls.Add(this.ultraGroupBox1);
      this.Controls.Add(this.closeButton);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.Name = "UserMaintenanceForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "User Maintenance";
      this.Load += new System.EventHandler(this.UserMaintenanceForm_Load);
      ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit( );
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit( );
      this.ultraGroupBox1.ResumeLayout(false);
      this.ultraGroupBox1.PerformLayout( );
      ((System.ComponentModel.ISupportInitialize)(this.location)).EndInit( );
      ((System.ComponentModel.ISupportInitialize)(this.employee)).EndInit( );
      ((System.ComponentModel.ISupportInitialize)(this.securityLevel)).EndInit( );
      ((System.ComponentModel.ISupportInitialize)(this.deptLocGrid)).EndInit( );
      ((System.ComponentModel.ISupportInitialize)(this.loginProfile)).EndInit( );
      ((System.ComponentModel.ISupportInitialize)(this.username)).EndInit( );
      ((System.ComponentModel.ISupportInitialize)(this.confirmPassword)).EndInit( );
      ((System.ComponentModel.ISupportInitialize)(this.password)).EndInit( );
      this.ResumeLayout(false);
    }
		#endregion
		
		#region Public Methods
		
		/// <summary>
		/// Must be called before the form loads, since the Load handler fills the combo boxes and
		/// the user list through the managers wired here.
		/// </summary>
		public void setManagers( AdoConnectionManager ado )
		{
			adoManager = ado;
			
			loginManager.setLoginManagerAdo( ado.getLoginManagerAdo() );
			deptManager.setLoginDepartmentLocationManagerAdo( ado.getLoginDepartmentLocationManagerAdo( ) );
			optionManager.setOptionManagerAdo( ado.getOptionManagerAdo( ) );
			loginProfile.setLoginProfileManagerAdo( ado.getLoginProfileManagerAdo() );
			employee.setEmployeeManagerAdo( ado.getEmployeeManagerAdo() );
		}
		#endregion
		
		#region Private Methods

		/// <summary>
		/// The profile and employee lists are filled before the user list so they already hold
		/// entries when a user's details select items in them.
		/// </summary>
		private void UserMaintenanceForm_Load(object sender, System.EventArgs e)
		{
			loginProfile.fillList( );
			employee.fillList( 0 );
			fillList( );
		}

		/// <summary>
		/// Does nothing when already browsing; otherwise locks the fields, re-enables the list
		/// buttons and records the browse state.
		/// </summary>
		public void exitEditMode( )
		{
			if( editMode != EditMode.NO_EDIT )
			{
				setReadOnly( true );
				enableButtons( true );
				editMode = EditMode.NO_EDIT;
			}	
		}

		/// <summary>
		/// The row Tag holds the LoginData set by updateGridRow. In health and safety mode the last
		/// record with a non-zero location wins: for records with locations 0, 5 and 9, location 9
		/// is selected and kept in loginDepartmentData. With no records the combo is set to 0; if
		/// every record has location 0, the combo keeps what it showed before.
		/// </summary>
		private void dataGrid_AfterRowActivate(object sender, System.EventArgs e)
		{
			CalrinixUltraGrid grid = sender as CalrinixUltraGrid;
			if( grid != null )
			{
				UltraGridRow row = grid.ActiveRow;
				if( row != null )
				{
					showDetails( row.Tag as LoginData );
					if( usingHealthAndSafety ) 
					{
						LoginData data = (LoginData) row.Tag;
						ArrayList deptLocationList = deptManager.getLoginDepartmentLocationList( data.getUserID( ) );
						if( deptLocationList != null && deptLocationList.Count > 0 )
						{
							foreach(LoginDepartmentLocationData deptLoc in deptLocationList )
							{
								if( deptLoc.getLocationID()!=0) 
								{
									loginDepartmentData = deptLoc;
									location.setSelectedItem( loginDepartmentData.getLocationID( ) );
								}
							}
						} 
						else
						{
							location.setSelectedItem( 0 );
						}
					}
				}
			}
		}

		/// <summary>
		/// Column order here must match the object arrays built in updateGridRow and
		/// addDepartmentLocation.
		/// </summary>
		private void initialiseGrids( )
		{
			dataGrid.addColumn("User", "System.String");
			dataGrid.addColumn("Security Level", "System.Int32");
			UltraGridColumn securityColumn = dataGrid.DisplayLayout.Bands[0].Columns[ "Security Level" ];
			securityColumn.CellAppearance.TextHAlign = HAlign.Center;
            
			deptLocGrid.addColumn( "Department", "System.String" );
			deptLocGrid.addColumn( "Location", "System.String" );
			}
		
		/// <summary>
		/// Rebuilds the user grid from scratch; the first row is selected and the buttons enabled
		/// only when the manager returns a list. An empty grid clears the detail fields.
		/// </summary>
		private void fillList( )
		{
			dataGrid.removeAllRows( );
			ArrayList list = loginManager.getLoginList( );
			if( list != null)
			{
				foreach( LoginData data in list )
				{
						updateGridRow( data, null );
				}
				dataGrid.autoResizeColumns( PerformAutoSizeType.VisibleRows );
				dataGrid.setSelectedRowIndex( 0 );
				enableButtons( true );
			}
						if( dataGrid.getRowCount() == 0 )
			{
				showDetails( null );
			}	
				
		}

		/// <summary>
		/// With a row given, its values are replaced in place; with null a row is appended and
		/// taken back as the last row. Either way the Tag gets the LoginData so later selection and
		/// saving can recover it.
		/// </summary>
		private void updateGridRow( LoginData data, UltraGridRow gridRow )
		{
			object[] userRow = new object[]{data.getUserID(), data.getSecurityLevel() };
			UltraGridRow row = gridRow;
			if( row != null )
			{
				dataGrid.updateRow( row.ListIndex, userRow );
			}
			else
			{
				dataGrid.addRow( userRow );
				row = dataGrid.getRow( dataGrid.getRowCount()-1 );
			}
			row.Tag = data;
		}

		/// <summary>
		/// The password boxes get a fixed mask, not the stored password; because detectAlteration
		/// is false during this, saving without retyping keeps the stored password. A null user
		/// clears every field and the department-location list.
		/// </summary>
		protected void showDetails( LoginData data )
		{
			detectAlteration = false;
			passwordChanged = false;
			if( data != null )
			{
				username.Text = data.getUserID();
				password.Text = confirmPassword.Text = "********************";
				loginProfile.setSelectedProfile( data.getLoginProfileID() );
				securityLevel.Value = data.getSecurityLevel();
				employee.setSelectedEmployee( data.getCalrinixID() );
				fillDeptLocGrid( data.getID() );
			}
			else
			{
				username.Clear();
				password.Clear();
				confirmPassword.Clear();
				loginProfile.setSelectedProfile( 0 );
				securityLevel.Value = 0;
				employee.setSelectedEmployee( 0 );
				deptLocGrid.removeAllRows( );
				deptLocList.Clear( );
				deptLocGrid.Tag = 0 ;
			}
			detectAlteration = true;
		}

		/// <summary>
		/// Shared by both password boxes, so typing in either one counts as a change.
		/// </summary>
		private void password_ValueChanged(object sender, System.EventArgs e)
		{
			if( detectAlteration )
			{
				passwordChanged = true;
			}
		}

		/// <summary>
		/// The username is upper-cased before comparison, so an existing ADMIN user keeps its
		/// username, profile, security level, department list and location locked; only the
		/// employee, the passwords and Save/Cancel follow the flag. The user grid is disabled while
		/// editing so the selection cannot move. Once cleared, the location combo's ReadOnly stays
		/// false and its Enabled flag locks it.
		/// </summary>
		private void setReadOnly( bool readOnly )
		{
			// cannot edit existing 'ADMIN' user or change what security level it has
			string username = this.username.Text.ToUpper();
			if( username.CompareTo( "ADMIN" ) !=0 || editMode == EditMode.ADD )
			{
				this.username.ReadOnly = readOnly;
				loginProfile.ReadOnly = readOnly;
				securityLevel.ReadOnly = readOnly;
				deptLocGrid.Enabled = !readOnly;
				addDeptButton.Enabled = !readOnly;
				removeButton.Enabled = !readOnly;
				location.Enabled = !readOnly;
				if( location.ReadOnly ) 
				{
					location.ReadOnly = false;
				}
			}
			employee.ReadOnly = readOnly;
			password.ReadOnly = readOnly;
			confirmPassword.ReadOnly = readOnly;
			saveButton.Enabled = !readOnly;
			cancelButton.Enabled = !readOnly;
			dataGrid.Enabled = readOnly;
		}
	
		/// <summary>
		/// Enabling turns on Change and Delete only when a row is active; disabling always turns
		/// them off.
		/// </summary>
		private void enableButtons( bool enable )
		{
			addButton.Enabled = enable;
			if( enable )
			{
				if( dataGrid.ActiveRow != null )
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
		/// Maps an ArgumentException parameter name, compared in lower case, to the control to
		/// focus; for example "Confirm Password" from saveUser focuses the confirm box. Unknown
		/// names are ignored.
		/// </summary>
		private void validateControls( string control )
		{
			string parameter = control.ToLower();
			if( parameter.CompareTo( "username" ) == 0 )
			{
				username.Focus();
			}
			else if( parameter.CompareTo( "password" ) == 0 )
			{
				password.Focus();
			}
			else if( parameter.CompareTo( "confirm password" ) == 0 )
			{
				confirmPassword.Focus();	
			}
			else if( parameter.CompareTo( "loginprofile" ) == 0 )
			{
				loginProfile.Focus();
			}
		}

		/// <summary>
		/// Returns true straight away when not editing. Otherwise it fills a LoginData from the
		/// fields, updates or saves it, then saves the department-location records and refreshes
		/// the grid.
		/// </summary>
		private bool saveUser( ) 
		{
			if( editMode == EditMode.NO_EDIT )
			{
				return true;
			}
			bool success = false;
			// Starts true in EDIT mode but is turned false below when no selected row carries a
			// LoginData, so the record is saved as new.
			bool updatedRecord = editMode == EditMode.EDIT;
			if( loginManager != null ) 
			{
				LoginData existingLogin		= null;
				LoginData revertLogin		= new LoginData( );
				UltraGridRow gridRow	= null;
				
				if( updatedRecord ) 
				{
					gridRow	= dataGrid.getSelectedRow();
					if( gridRow != null ) 
					{
						existingLogin = gridRow.Tag as LoginData;
					}
				}
				
				string pwd = String.Empty;
				
				try 
				{
					// The typed password is used only when changed and both boxes match; otherwise
					// an existing login keeps its stored password, and a new login with untouched
					// boxes gets an empty string.
					if( passwordChanged )
					{
						if( password.Text.CompareTo( confirmPassword.Text ) != 0 )
						{
							throw new ArgumentException( "The passwords do not match", "Confirm Password" );
						}
						else
						{
							pwd = password.Text;
						}
					} 
					else if( existingLogin != null )
					{
						pwd = existingLogin.getPassword();
					}
					
					if( existingLogin == null )
					{
						updatedRecord = false;
						existingLogin = new LoginData( );
						existingLogin.setLastLogin( DateTime.Today );
					}
					// Snapshot taken before the fields are copied in, so a failed update can be
					// rolled back into the LoginData still tagged on the grid row.
					existingLogin.CopyTo(revertLogin);
					
					existingLogin.setUserID( username.Text );
					existingLogin.setPassword( pwd );
					existingLogin.setLoginProfileID( loginProfile.getSelectedProfile() );
					existingLogin.setCalrinixID( employee.getSelectedEmployee() );
					existingLogin.setSecurityLevel( (int) securityLevel.Value );
					
					if( updatedRecord ) 
					{
						success = loginManager.update( existingLogin );
					}
					else
					{
						// Passed by ref, so the manager can replace the object whose ID is then
						// used for the department-location records.
						success = loginManager.save( ref existingLogin );
					}
					
					if( success ) 
					{
						passwordChanged = false;
						//check for exist department list for the login id
					   ArrayList alist = deptManager.getLoginDepartmentLocationList( existingLogin.getUserID( ) );
					   loginDepartmentData = null;
					   if( alist != null && alist.Count > 0 )
					   {
						   loginDepartmentData = (LoginDepartmentLocationData ) alist[0];
					   }
					   // With no existing records, a record with department 0 and the selected
					   // location is added only in health and safety mode; both branches then save
					   // deptLocList under the login ID.
					   if( loginDepartmentData == null )
					   {
						   LoginDepartmentLocationData deptLoc = new LoginDepartmentLocationData( );
						   deptLoc.setLoginID( existingLogin.getID( ) );
						   if (usingHealthAndSafety)
						   {								
							   deptLoc.setDepartmentID( 0 );
							   deptLoc.setLocationID( location.getSelectedItem( ) );							   
							   deptLocList.Add( deptLoc ); 
						   }
					       deptManager.save( existingLogin.getID( ), deptLocList );						
					   }
					   else
					   {
						   deptManager.save( existingLogin.getID( ), deptLocList );
					   }	
						if (updatedRecord && (loginDepartmentData != null) && usingHealthAndSafety)
						{
							loginDepartmentData.setLocationID( location.getSelectedItem( ) );
							deptManager.update( loginDepartmentData );
						}
					   // An edited user is refreshed in its own row; a new user needs a full
					   // reload to appear.
					   if( updatedRecord ) 
					   {
						   updateGridRow( existingLogin, gridRow );
					   }
					   else
					   {
						   fillList ( );
					   }
					}
				} 
				catch( ArgumentException e )
				{
					MessageBox.Show( e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
					validateControls( e.ParamName );
				} 
				catch( Exception e ) 
				{
					MessageBox.Show( e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
				}
				
				// Only updates are rolled back; a new LoginData is simply dropped.
				if( !success ) 
				{
					if( updatedRecord )
					{
						revertLogin.CopyTo(existingLogin);
					}
				}
			}
			return success;
		}
		
		/// <summary>
		/// Leaves edit mode and reloads the fields from the active row by calling the activation
		/// handler directly, discarding unsaved edits.
		/// </summary>
		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			exitEditMode( );
			dataGrid_AfterRowActivate( dataGrid, null );
		}

		/// <summary>
		/// The form leaves edit mode only when saving succeeds; on failure it stays editable so the
		/// user can correct the fields.
		/// </summary>
		private void saveButton_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			if( saveUser() )
			{
				setReadOnly( true );
				enableButtons( true );
				editMode = EditMode.NO_EDIT;
			}
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// ADD mode is set before setReadOnly so the ADMIN lock is skipped; the fields are then
		/// cleared and the location defaults to "All".
		/// </summary>
		private void addButton_Click(object sender, System.EventArgs e)
		{
			editMode = EditMode.ADD;
			setReadOnly( false );
			enableButtons( false );
			showDetails( null );
			username.Focus();
		SetDefaultLocationToAll();
	}
		/// <summary>
		/// Selects the "All" item when the combo holds one; otherwise the selection is left
		/// unchanged.
		/// </summary>
		private void SetDefaultLocationToAll()
		{
			if(location.IsItemInList("All"))
			{
				int i=location.FindString("All");
				if (i>-1) 
				{
					ValueListItem item = location.Items[i];
			location.SelectedItem=item;
				}
			}
			
		}
		/// <summary>
		/// If the current user is ADMIN, setReadOnly leaves its username and related fields locked.
		/// </summary>
		private void updateButton_Click(object sender, System.EventArgs e)
		{
			editMode = EditMode.EDIT;
			setReadOnly( false );
			enableButtons( false );
			username.Focus();
		}
		
		/// <summary>
		/// Loads the location options through optionManager, which must already have its ado from
		/// setManagers, and leaves nothing selected.
		/// </summary>
		private void getListData( )
		{
			location.setOptionManager( optionManager );
			location.getOptions( true, false );
			location.SelectedIndex= - 1;
		}

		/// <summary>
		/// Asks for confirmation, deletes by the ID of the row's data and reloads the list when
		/// deleteData returns true.
		/// </summary>
		private void deleteButton_Click(object sender, System.EventArgs e)
		{
			UltraGridRow gridRow = dataGrid.getSelectedRow();
			if( gridRow != null ) 
			{
				if( MessageBox.Show( "Are you sure you wish to delete this record?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes )
				{
					BaseData data	= gridRow.Tag as BaseData;
					if( data != null && deleteData( data.getID() ) )
					{
						fillList( );
					}
				}
			}
		}
		
		/// <summary>
		/// deleted starts true, so true is returned unchanged when loginManager is null or when
		/// delete throws after its message is shown.
		/// </summary>
		protected bool deleteData( long id ) 
		{
			bool deleted = true;
			if( loginManager != null ) 
			{
				try 
				{
					deleted = loginManager.delete( id );
				} 
				catch( Exception e )
				{
					MessageBox.Show( e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
				}
			}
			return deleted;
		}
		
		/// <summary>
		/// The login ID is kept in deptLocGrid.Tag for addDeptButton_Click. Each record is resolved
		/// into department and location options, shown as a row and added to deptLocList in the
		/// same order.
		/// </summary>
		private void fillDeptLocGrid( long loginID )
		{
			this.Cursor = Cursors.WaitCursor;
			deptLocList.Clear();
			deptLocGrid.removeAllRows( );
			deptLocGrid.Tag = loginID;
			ArrayList list = deptManager.getLoginDepartmentLocationList( loginID );
			if( list != null )
			{
				OptionData department = null;
				OptionData location = null;
				foreach( LoginDepartmentLocationData deptLocation in list )
				{
					department = optionManager.getOption( deptLocation.getDepartmentID() );
					location = optionManager.getOption( deptLocation.getLocationID() );
					addDepartmentLocation( department, location );
					deptLocList.Add( deptLocation );
				}
				deptLocGrid.setSelectedRowIndex( 0 );
			}
			this.Cursor = Cursors.Default;
		}
		
		/// <summary>
		/// A null department or one with ID 0 shows "(All)"; a location shows "(All)" only when
		/// null. The cell Tags keep the OptionData so removeButton_Click can recover the IDs.
		/// </summary>
		private void addDepartmentLocation( OptionData dept, OptionData loc ) 
		{
			string all = "(All)";
			object[] row = new object[2];
			if( dept == null || dept.getID( ) == 0 )
			{
				row[0] = all;
			}
			else
			{
				row[0] = dept.getName();
			}
			if( loc == null )
			{
				row[1] = all;
			}
			else
			{
				row[1] = loc.getName();
			}
			
			deptLocGrid.addRow( row );
			
			int index = deptLocGrid.getRowCount()-1;
			if( index >= 0 )
			{
				deptLocGrid.Rows[index].Cells[0].Tag = dept;
				deptLocGrid.Rows[index].Cells[1].Tag = loc;
			}
		}
		
		/// <summary>
		/// Checks deptLocList, not the grid cells, for a record with both IDs equal.
		/// </summary>
		private bool deptLocInGrid( long deptID, long locID )
		{
			foreach(LoginDepartmentLocationData deptLocData in deptLocList )
			{
				if( deptLocData != null && deptLocData.getDepartmentID() == deptID && deptLocData.getLocationID() == locID )
				{
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// A pair already in the list is ignored. The login ID is filled in only in EDIT mode, from
		/// the ID fillDeptLocGrid stored in the grid Tag; for a new user, deptManager.save receives
		/// the ID after the login is saved.
		/// </summary>
		private void addDeptButton_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			LoginDepartmentLocationForm deptLocFrm = new LoginDepartmentLocationForm( );
			deptLocFrm.setManagers( adoManager );
			if( deptLocFrm.ShowDialog( ) == DialogResult.OK )
			{
				OptionData department = deptLocFrm.getDepartment();
				OptionData location = deptLocFrm.getLocation();
				
				if( !deptLocInGrid( department.getID(), location.getID() ) )
				{
					addDepartmentLocation( department, location );
					LoginDepartmentLocationData deptLocData = new LoginDepartmentLocationData();
					if( editMode == EditMode.EDIT )
					{
						deptLocData.setLoginID( (long) deptLocGrid.Tag );
					}	
					deptLocData.setDepartmentID( department.getID() );
					deptLocData.setLocationID( location.getID() );
					deptLocList.Add( deptLocData );
					deptLocGrid.setSelectedRowIndex( deptLocGrid.getRowCount() - 1 );
				}
			}
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// IDs come from the cell Tags, with null read as 0 to match records for "(All)". Only the
		/// first matching record is removed, and the break is needed because removing from an
		/// ArrayList inside foreach makes the next iteration throw.
		/// </summary>
		private void removeButton_Click(object sender, System.EventArgs e)
		{
			int index = deptLocGrid.getSelectedRowIndex();
			if( index >= 0 )
			{
				OptionData department = deptLocGrid.Rows[index].Cells[0].Tag as OptionData;
				OptionData location = deptLocGrid.Rows[index].Cells[1].Tag as OptionData;
				
				long deptID = (department == null) ? 0 : department.getID();
				long locID = (location == null) ? 0 : location.getID();
				
				deptLocGrid.DeleteSelectedRows( false );
				
				foreach(LoginDepartmentLocationData deptLocData in deptLocList )
				{
					if( deptLocData != null && deptLocData.getDepartmentID() == deptID && deptLocData.getLocationID() == locID )
					{
						deptLocList.Remove( deptLocData );
						break;
					}
				}
				deptLocGrid.setSelectedRowIndex( 0 );
			}
		}
		
		#endregion

		/// <summary>
		/// Hides the location row and moves every control below it up by the combo height plus 7;
		/// with a height of 21 that is 28 pixels, taken off the group box and the form as well.
		/// </summary>
		public void setPersonnelMode( )
		{
			location.Visible = false;
			location.Enabled = false;
			locationLabel.Visible = false;
			locationLabel.Enabled = false;
			int height = location.Height + 7;
			securityLevelLabel.Top = securityLevelLabel.Top - height;
			securityLevel.Top = securityLevel.Top - height;
			deptLocLabel.Top = deptLocLabel.Top - height;
			deptLocGrid.Top = deptLocGrid.Top - height;
			addDeptButton.Top = addDeptButton.Top - height;
			removeButton.Top = removeButton.Top - height;
			saveButton.Top = saveButton.Top - height;
			cancelButton.Top = cancelButton.Top - height;
			closeButton.Top = closeButton.Top - height;

			ultraGroupBox1.Size = new Size( ultraGroupBox1.Width, ultraGroupBox1.Height - height );
			this.ClientSize = new Size( this.ClientSize.Width, this.ClientSize.Height - height);

		}

		/// <summary>
		/// Hides the department grid and security level, moves Save and Cancel up to the security
		/// level's row, sizes the group box to end 8 pixels below Cancel and puts Close 8 pixels
		/// below that.
		/// </summary>
		public void setHealthAndSafetyMode()
		{
			addDeptButton.Visible = false;
			addDeptButton.Enabled = false;
			removeButton.Visible = false;
			removeButton.Enabled = false;
			deptLocGrid.Visible = false;
			deptLocGrid.Enabled = false;

			deptLocLabel.Visible = false;
			deptLocLabel.Enabled = false;
			securityLevelLabel.Visible = false;
			securityLevelLabel.Enabled = false;
			securityLevel.Visible = false;
			securityLevel.Enabled = false;

			cancelButton.Top = securityLevel.Top + 3;
			saveButton.Top = cancelButton.Top;

			int heightChange= closeButton.Top;
			ultraGroupBox1.Height = cancelButton.Bottom + 8;
			closeButton.Top = ultraGroupBox1.Bottom + 8;
			// Shrinks the form by how far Close moved: if Close was at 518 and is now at 300, the
			// height drops by 218.
			this.ClientSize = new Size( this.ClientSize.Width, this.ClientSize.Height - (heightChange-closeButton.Top));

			usingHealthAndSafety = true;
			getListData();
		}
	}
}
