/*
 * Hosts the main window of the absence and holiday management module: a menu bar, a status bar and
 * a manager control that fills the form. The parameterised constructor records the data source and
 * connection type, builds one shared ADO connection manager, and stores an ApplicationData holding
 * the user in the form's Tag. On Load the form reads and updates the user's login record and fills
 * that ApplicationData with profile, security level and department list. It then wires the control
 * to that data and reveals it. Menu clicks are routed by owning menu key to the file, report and
 * help handlers.
 */
using ESafeManager.Forms;
using ESafeManager.Properties;
using Calrinix.Ado;
using System;
using System.Drawing;
using System.ComponentModel;
using Calrinix.Forms;
using Calrinix.Forms.Controls;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;
using Calrinix.Utils;
using Calrinix.Data;

namespace ESafeManager
{
	public class ManagerForm : System.Windows.Forms.Form
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinStatusBar.UltraStatusBar ultraStatusBar;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager;
        private System.Windows.Forms.Panel ManagerForm_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ManagerForm_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ManagerForm_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ManagerForm_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ManagerForm_Toolbars_Dock_Area_Bottom;
		
        private Calrinix.Forms.Controls.ManagerControl managerControl;
		
		/// <summary>
		/// Both connectionType and datasource are passed unchanged to the AdoConnectionManager that
		/// getAdoConnectionManager creates.
		/// </summary>
		private short connectionType; 
		
		private string datasource = string.Empty;
		
		/// <summary>
		/// Created on the first call to getAdoConnectionManager and reused afterwards.
		/// </summary>
		private Calrinix.Ado.AdoConnectionManager ado;

		/// <summary>
		/// Builds only the designer controls, so Tag stays null and ado stays null. On Load,
		/// getLoginProfile then does nothing, and the control gets a manager built from an empty
		/// datasource and connection type 0.
		/// </summary>
		public ManagerForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		
		public ManagerForm(string datasource, short connectionType, string user)
		{
			InitializeComponent();
			this.connectionType = connectionType;
			this.datasource = datasource;
			
        	// Retrieve ApplicationData
        	Calrinix.Data.ApplicationData applicationData = new Calrinix.Data.ApplicationData();
        	applicationData.setUser(user);
        	// This call creates ado here, so getLoginProfile and Load later reuse the same
        	// instance.
        	applicationData.setAdoConnectionManager(getAdoConnectionManager());
        	this.Tag = applicationData;

        	// CheckScreen gets the current state by ref together with a 1024x768 size and may
        	// change it. The form's state is reassigned only when it differs.
        	System.Windows.Forms.FormWindowState formWindow = this.WindowState;
        	StartupChecks.CheckScreen(new Size(1024, 768), ref formWindow);
        	if (this.WindowState != formWindow)
           		this.WindowState = formWindow;
		}
		
		/// <summary>
		/// Has the GetApplicationDataEventHandler shape so managerControl can ask the form for
		/// shared data. Both arguments are ignored, and it returns null when Tag is null or holds
		/// another type.
		/// </summary>
		private Calrinix.Data.ApplicationData getApplicationData(object sender, EventArgs e)
		{
			if (this.Tag != null)
				return this.Tag as Calrinix.Data.ApplicationData;
			else
				return null;
		}

        /// <summary>
        /// Disposes the designer container, which also owns ultraToolbarsManager, before the base
        /// form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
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
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.UltraWinToolbars.UltraToolbar mainToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("mainToolbar");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool fileItem = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("fileItem");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool reportsItem = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("reportsItem");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool helpItem = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("helpItem");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool fileItem2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("fileItem");
			Infragistics.Win.UltraWinToolbars.ButtonTool fileExitItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("fileExitItem");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool helpItem2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("helpItem");
			Infragistics.Win.UltraWinToolbars.ButtonTool helpAboutItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("helpAboutItem");
			Infragistics.Win.UltraWinToolbars.ButtonTool fileExitItem2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("fileExitItem");
			Infragistics.Win.UltraWinToolbars.ButtonTool fileHomeItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("fileHomeItem");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.PopupMenuTool reportsItem2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("reportsItem");
			Infragistics.Win.UltraWinToolbars.ButtonTool reportsEmployeeAbsenceItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("reportsEmployeeAbsenceItem");
			Infragistics.Win.UltraWinToolbars.ButtonTool reportsBradfordFactorItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("reportsBradfordFactorItem");
			Infragistics.Win.UltraWinToolbars.ButtonTool reportsEmployeeHolidayItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("reportsEmployeeHolidayItem");
			Infragistics.Win.UltraWinToolbars.ButtonTool reportsDaysLostForecastItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("reportsDaysLostForecastItem");
			Infragistics.Win.UltraWinToolbars.ButtonTool reportsEmployeeAttendanceSummaryItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("reportsEmployeeAttendanceSummaryItem");
			Infragistics.Win.UltraWinToolbars.ButtonTool reportsEmployeeAbsenceItem2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("reportsEmployeeAbsenceItem");
			Infragistics.Win.UltraWinToolbars.ButtonTool reportsBradfordFactorItem2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("reportsBradfordFactorItem");
			Infragistics.Win.UltraWinToolbars.ButtonTool reportsEmployeeHolidayItem2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("reportsEmployeeHolidayItem");
			Infragistics.Win.UltraWinToolbars.ButtonTool reportsDaysLostForecastItem2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("reportsDaysLostForecastItem");
			Infragistics.Win.UltraWinToolbars.ButtonTool helpAboutItem2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("helpAboutItem");
			Infragistics.Win.UltraWinToolbars.ButtonTool reportsEmployeeAttendanceSummaryItem2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("reportsEmployeeAttendanceSummaryItem");
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManagerForm));
			this.ultraStatusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
			this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.ManagerForm_Fill_Panel = new System.Windows.Forms.Panel();
			this.managerControl = new Calrinix.Forms.Controls.ManagerControl();
			this._ManagerForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ManagerForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ManagerForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ManagerForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
			this.ManagerForm_Fill_Panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraStatusBar
			// 
			this.ultraStatusBar.Location = new System.Drawing.Point(0, 691);
			this.ultraStatusBar.Name = "ultraStatusBar";
			ultraStatusPanel1.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
			ultraStatusPanel1.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.AutoStatusText;
			this.ultraStatusBar.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            ultraStatusPanel1});
			this.ultraStatusBar.Size = new System.Drawing.Size(1016, 23);
			this.ultraStatusBar.TabIndex = 0;
			// 
			// ultraToolbarsManager
			// 
			this.ultraToolbarsManager.AlwaysShowFullMenus = true;
			this.ultraToolbarsManager.DesignerFlags = 1;
			this.ultraToolbarsManager.DockWithinContainer = this;
			this.ultraToolbarsManager.ShowFullMenusDelay = 0;
			this.ultraToolbarsManager.ShowQuickCustomizeButton = false;
			mainToolbar.DockedColumn = 0;
			mainToolbar.DockedRow = 0;
			mainToolbar.IsMainMenuBar = true;
			mainToolbar.Text = "Main Toolbar";
			mainToolbar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            fileItem,
            reportsItem,
            helpItem});
			this.ultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            mainToolbar});
			fileItem2.SharedProps.Caption = "&File";
			fileItem2.SharedProps.Category = "File";
			fileExitItem.InstanceProps.IsFirstInGroup = true;
			fileItem2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            fileExitItem});
			helpItem2.SharedProps.Caption = "&Help";
			helpItem2.SharedProps.Category = "Help";
			helpItem2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            helpAboutItem});
			fileExitItem2.SharedProps.Caption = "E&xit";
			fileExitItem2.SharedProps.Category = "File";
			appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
			fileHomeItem.SharedProps.AppearancesLarge.Appearance = appearance1;
			appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
			fileHomeItem.SharedProps.AppearancesSmall.Appearance = appearance2;
			fileHomeItem.SharedProps.Caption = "&Home";
			fileHomeItem.SharedProps.Category = "File";
			reportsItem2.SharedProps.Caption = "&Reports";
			reportsItem2.SharedProps.Category = "Reports";
			reportsItem2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            reportsEmployeeAbsenceItem,
            reportsBradfordFactorItem,
            reportsEmployeeHolidayItem,
            reportsDaysLostForecastItem,
            reportsEmployeeAttendanceSummaryItem});
			reportsEmployeeAbsenceItem2.SharedProps.Caption = "&Employee Absence";
			reportsEmployeeAbsenceItem2.SharedProps.Category = "Reports";
			reportsBradfordFactorItem2.SharedProps.Caption = "&Bradford Factor";
			reportsBradfordFactorItem2.SharedProps.Category = "Reports";
			reportsEmployeeHolidayItem2.SharedProps.Caption = "Employee &Holiday";
			reportsEmployeeHolidayItem2.SharedProps.Category = "Reports";
			reportsDaysLostForecastItem2.SharedProps.Caption = "Days Lost &Forecast";
			reportsDaysLostForecastItem2.SharedProps.Category = "Reports";
			helpAboutItem2.SharedProps.Caption = "&About...";
			helpAboutItem2.SharedProps.Category = "Help";
			reportsEmployeeAttendanceSummaryItem2.SharedProps.Caption = "Absence && Holiday &Summary";
			reportsEmployeeAttendanceSummaryItem2.SharedProps.Category = "Reports";
			this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            fileItem2,
            helpItem2,
            fileExitItem2,
            fileHomeItem,
            reportsItem2,
            reportsEmployeeAbsenceItem2,
            reportsBradfordFactorItem2,
            reportsEmployeeHolidayItem2,
            reportsDaysLostForecastItem2,
            helpAboutItem2,
            reportsEmployeeAttendanceSummaryItem2});
			this.ultraToolbarsManager.UseLargeImagesOnToolbar = true;
			this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
			// 
			// ManagerForm_Fill_Panel
			// 
			this.ManagerForm_Fill_Panel.Controls.Add(this.managerControl);
			this.ManagerForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ManagerForm_Fill_Panel.Location = new System.Drawing.Point(0, 22);
			this.ManagerForm_Fill_Panel.Name = "ManagerForm_Fill_Panel";
			this.ManagerForm_Fill_Panel.Size = new System.Drawing.Size(1016, 669);
			this.ManagerForm_Fill_Panel.TabIndex = 1;
			// 
			// managerControl
			// 
			this.managerControl.BackColor = System.Drawing.Color.White;
			this.managerControl.Cursor = System.Windows.Forms.Cursors.Default;
			this.managerControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.managerControl.Enabled = false;
			this.managerControl.Location = new System.Drawing.Point(0, 0);
			this.managerControl.Name = "managerControl";
			this.managerControl.Size = new System.Drawing.Size(1016, 669);
			this.managerControl.TabIndex = 0;
			this.managerControl.Visible = false;
			// 
			// _ManagerForm_Toolbars_Dock_Area_Left
			// 
			this._ManagerForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ManagerForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.White;
			this._ManagerForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._ManagerForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ManagerForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 22);
			this._ManagerForm_Toolbars_Dock_Area_Left.Name = "_ManagerForm_Toolbars_Dock_Area_Left";
			this._ManagerForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 669);
			this._ManagerForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
			// 
			// _ManagerForm_Toolbars_Dock_Area_Right
			// 
			this._ManagerForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ManagerForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.White;
			this._ManagerForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._ManagerForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ManagerForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1016, 22);
			this._ManagerForm_Toolbars_Dock_Area_Right.Name = "_ManagerForm_Toolbars_Dock_Area_Right";
			this._ManagerForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 669);
			this._ManagerForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
			// 
			// _ManagerForm_Toolbars_Dock_Area_Top
			// 
			this._ManagerForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ManagerForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.White;
			this._ManagerForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._ManagerForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ManagerForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._ManagerForm_Toolbars_Dock_Area_Top.Name = "_ManagerForm_Toolbars_Dock_Area_Top";
			this._ManagerForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1016, 22);
			this._ManagerForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
			// 
			// _ManagerForm_Toolbars_Dock_Area_Bottom
			// 
			this._ManagerForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ManagerForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
			this._ManagerForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._ManagerForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ManagerForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 691);
			this._ManagerForm_Toolbars_Dock_Area_Bottom.Name = "_ManagerForm_Toolbars_Dock_Area_Bottom";
			this._ManagerForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1016, 0);
			this._ManagerForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
			// 
			// ManagerForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(1016, 714);
			this.Controls.Add(this.ManagerForm_Fill_Panel);
			this.Controls.Add(this._ManagerForm_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._ManagerForm_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._ManagerForm_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._ManagerForm_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(this.ultraStatusBar);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(640, 480);
			this.Name = "ManagerForm";
			this.Text = "Employersafe Absence and Holiday Management Module";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.ManagerForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
			this.ManagerForm_Fill_Panel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The login profile is loaded first. The event is then hooked and the connection manager
		/// set, all before showManagerControl enables and shows the initially hidden, disabled
		/// control.
		/// </summary>
		private void ManagerForm_Load(object sender, System.EventArgs e)
		{
			this.Activate();
			this.Cursor = Cursors.WaitCursor;
			getLoginProfile();

			this.managerControl.GetApplicationData += new Calrinix.GetApplicationDataEventHandler(getApplicationData);
			
			AdoConnectionManager adoConnectionManager = getAdoConnectionManager();
            this.managerControl.setConnectionManager(adoConnectionManager);
			showManagerControl(true);
			this.Cursor = Cursors.Default;
		}
		
	    /// <summary>
	    /// Runs only when Tag and ado are both set, which the parameterised constructor ensures.
	    /// </summary>
	    private void getLoginProfile()
			{
				if (this.Tag != null && this.ado != null)
				{
					Calrinix.Data.ApplicationData applicationData = this.Tag as Calrinix.Data.ApplicationData;
					string user = applicationData.getUser();
					Calrinix.Data.LoginManagerData dataLogin = new Calrinix.Data.LoginManagerData();
					dataLogin.setLoginManagerAdo(ado.getLoginManagerAdo());
					Calrinix.Data.LoginData loginData = dataLogin.getLogin(user);
					
					DateTime lastLogin = loginData.getLastLogin();
					int daysSinceLogin = 0;
					
	               	// For example, if the last login was three days before midnight today, ts.Days
	               	// is 3. A login yesterday at 15:00 gives 9 hours and so 0 days. A last login
	               	// today or later leaves 0.
	               	if (lastLogin < DateTime.Today)
	               	{
	               		TimeSpan ts = DateTime.Today - lastLogin;
	               		daysSinceLogin = ts.Days;
	               	}
				
					string str = "Days since last login: "+daysSinceLogin;
					ultraStatusBar.Panels[0].Text = str;
					
					// This is written only after the count is shown, so the status bar reflects
					// the previous login rather than today's.
					dataLogin.setLastLogin(user, DateTime.Today);
	
			    	Calrinix.Data.LoginProfileManagerData loginProfileManagerData = new Calrinix.Data.LoginProfileManagerData();
			    	loginProfileManagerData.setLoginProfileManagerAdo(ado.getLoginProfileManagerAdo());
			    	
			    	Calrinix.Data.LoginDepartmentLocationManagerData loginDepartmentLocationData = new Calrinix.Data.LoginDepartmentLocationManagerData();
			    	loginDepartmentLocationData.setLoginDepartmentLocationManagerAdo(ado.getLoginDepartmentLocationManagerAdo());

					// If any lookup throws, a warning shows the message and the login profile is
					// reset to null. Values already set before the failure, such as the security
					// level, remain.
					try
					{
						applicationData.setLoginProfile(loginProfileManagerData.getLoginProfile(user));
						applicationData.setSecurityLevel(loginData.getSecurityLevel());
						applicationData.setDepartmentLocationList(loginDepartmentLocationData.getLoginDepartmentLocationList(user));
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);	
						applicationData.setLoginProfile(null);
					}
				}
			}

		protected Calrinix.Ado.AdoConnectionManager getAdoConnectionManager()
        {
        	if (ado == null)
        		ado = new Calrinix.Ado.AdoConnectionManager(this.datasource,this.connectionType);
			return ado;
        }

		#region Menu handling
		
		/// <summary>
		/// Tools inside the File, Reports or Help menus are dispatched by the key of their owning
		/// menu, and the handler returns straight away.
		/// </summary>
		private void ultraToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			if (e.Tool.OwningMenu != null)
			{
				if (e.Tool.OwningMenu.Key == "fileItem")
				{
					this.processFileMenu(e);
					return;
				}
				else if (e.Tool.OwningMenu.Key == "reportsItem")
				{
					this.processReportsMenu(e);
					return;
				}
				else if (e.Tool.OwningMenu.Key == "helpItem")
				{
					this.processHelpMenu(e);
					return;
				}
			}
			// Tools outside those menus fall through to this check. A key starting with file goes
			// to processFileMenu, which acts only on fileExitItem.
			if (e.Tool.Key.Substring(0,4) == "file") {
				this.processFileMenu(e);
			}
		}
		
		private void processFileMenu(Infragistics.Win.UltraWinToolbars.ToolEventArgs e)
		{
			if (e.Tool.Key == "fileExitItem")
			{
				this.Close();
			}
		}
		
		private void processHelpMenu(Infragistics.Win.UltraWinToolbars.ToolEventArgs e)
		{
			if (e.Tool.Key == "helpAboutItem")
			{
				AboutForm aboutForm = new AboutForm(this.Text);
				aboutForm.ShowDialog();
			}
		}
		
		private void processReportsMenu(Infragistics.Win.UltraWinToolbars.ToolEventArgs e)
		{
			switch(e.Tool.Key)
			{
				case "reportsEmployeeAbsenceItem":
                    // The absence and holiday items call the same report method, differing only in
                    // the first argument (-1 here, -2 below). Both dates are passed as
                    // DateTime.MinValue.
                    this.managerControl.showEmployeeAbsenceHolidayReport(-1, DateTime.MinValue, DateTime.MinValue);
					break;
				case "reportsBradfordFactorItem":
					this.managerControl.showBradfordFactorReport();
					break;
				case "reportsEmployeeHolidayItem":
                    this.managerControl.showEmployeeAbsenceHolidayReport(-2, DateTime.MinValue, DateTime.MinValue);
					break;
				case "reportsDaysLostForecastItem":
					this.managerControl.showDaysLostForecastReport();
					break;
				case "reportsEmployeeAttendanceSummaryItem":
					this.managerControl.showEmployeeAttendanceSummaryReport();
					break;
			}
		}
		#endregion Menu handling

		/// <summary>
		/// Toggles the manager control. Enabled is set before Show and cleared after Hide, and the
		/// wait cursor covers the switch.
		/// </summary>
		private void showManagerControl(bool show)
		{
			this.Cursor = Cursors.WaitCursor;
			if (show) {
				this.managerControl.Enabled = true;
				try
				{
					this.managerControl.Show();
				}
				catch( IndexOutOfRangeException ex )
				{
					// Only an index error whose stack trace passes through showAbsent is handled.
					// The user sees an error box and the process ends with exit code 0. Any other
					// index error is rethrown.
					if( ex.StackTrace.Contains( "at Calrinix.Forms.Controls.ManagerControl.showAbsent" ) )
					{
						MessageBox.Show( "We apologise but the Absence and Holiday Management module " +
						                 "currently contains a limitation where it is not compatible " +
						                 "with installations that use multiple attendance categories " +
						                 "other than simply \"Absence\" and \"Holiday\"." + Environment.NewLine + Environment.NewLine +
						                 "CALRINIX is aware of this issue and it will be fixed in a future " +
						                 "version of Employersafe. You will now be returned to Employersafe." + Environment.NewLine + Environment.NewLine +
						                 "Please contact the Employersafe Helpdesk on 01632 960000 for futher information.",
						                 System.Windows.Forms.Application.ProductName,
						                 MessageBoxButtons.OK,
						                 MessageBoxIcon.Error );
						Environment.Exit( 0 );
					}
					else
						throw;
				}
			} else {
				this.managerControl.Hide();
				this.managerControl.Enabled = false;
			}

			this.Cursor = Cursors.Default;
		}
	}
}
