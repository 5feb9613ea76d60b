/*
 * Shows an employee's workflow procedures in two grids: rows whose status is INSTAGE go to the
 * active grid, and all other rows go to the archived grid. A mode flag filters the rows to either
 * disciplinary and grievance procedures or every other type. showEmployee reloads both grids from
 * the shared Workflow object and restores the selection. The start, continue, review and delete
 * actions open dialogs and then call showEmployee again. setManagers must run before any load,
 * because the workflow and every data manager here use the connection manager it stores. Possible
 * alert changes are announced through UpdateWarningLight.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Collections;
using System.Windows.Forms;
using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Utils;
using Calrinix.Utils.ProductUpdate;
using Calrinix.Utils.DefectHandling;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Shared;
using ADODB;
using Calrinix.Forms.Procedure.ProcedureStart;
using Calrinix.Forms.Procedure.ProcedureForms;

namespace Calrinix.Forms.Controls.Employee
{
	public class EmployeeProcedureControl : EmployeeBaseGridControl
	{
		/// <summary>
		/// Raised after a procedure is started or deleted, after an update form reports a warning
		/// change, and after a task form asks for it, so listeners can refresh their alert display.
		/// </summary>
		public event UpdateWarningLightEventHandler UpdateWarningLight
		{
			add { updateWarningLightHandler += value; }
			remove { updateWarningLightHandler -= value; }
		}
		UpdateWarningLightEventHandler updateWarningLightHandler;
		
		/// <summary>
		/// One Workflow instance serves every query in this control; it gets its connection only
		/// through setManagers.
		/// </summary>
		protected Calrinix.Workflow.Workflow workflow = new Calrinix.Workflow.Workflow();
		/// <summary>
		/// Instance ID of a procedure just started from the start dialog. The next showEmployee
		/// uses it to select that row, then clears it back to empty.
		/// </summary>
		string instanceAdded = string.Empty;
		/// <summary>
		/// One-shot flag set by setDisciplinaryMode. showEmployee clears it before opening the
		/// start dialog, so only the first load after it is set starts a procedure.
		/// </summary>
		bool startProcedure;

		//indicates whether control is in disciplinary mode (true) or other procedure mode (false)
		bool disciplinaryMode = true;
	
		private Infragistics.Win.Misc.UltraLabel backLabel;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox backPicture;
		private Infragistics.Win.Misc.UltraLabel controlLabel;
		private Infragistics.Win.Misc.UltraLabel activeLabel;
		private Infragistics.Win.Misc.UltraLabel archivedLabel;
		private CalrinixUltraGrid archivedGrid;
		private Infragistics.Win.Misc.UltraButton deleteActiveButton;
		private Infragistics.Win.Misc.UltraButton reviewActiveButton;
		private Infragistics.Win.Misc.UltraButton deleteArchivedButton;
		private Infragistics.Win.Misc.UltraButton reviewArchivedButton;
		private Infragistics.Win.Misc.UltraLabel startLabel;
		private Infragistics.Win.Misc.UltraLabel startDescLabel;
		private Infragistics.Win.Misc.UltraButton startButton;
		private CalrinixGroupBox startGroupBox;
		
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public EmployeeProcedureControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// The grids are set up after InitializeComponent because the column widths are
			// fractions of the designer-assigned grid widths.
			initialiseActiveGrid(dataGrid);
			initialiseArchivedGrid(archivedGrid);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EmployeeProcedureControl));
            Infragistics.Win.Appearance controlLabelAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance startButtonAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance startDescLabelAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance startLabelHotTrackAppearance = new Infragistics.Win.Appearance();
            this.backLabel = new Infragistics.Win.Misc.UltraLabel();
            this.backPicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.controlLabel = new Infragistics.Win.Misc.UltraLabel();
            this.activeLabel = new Infragistics.Win.Misc.UltraLabel();
            this.archivedLabel = new Infragistics.Win.Misc.UltraLabel();
            this.archivedGrid = new Calrinix.Forms.Controls.CalrinixUltraGrid();
            this.deleteActiveButton = new Infragistics.Win.Misc.UltraButton();
            this.reviewActiveButton = new Infragistics.Win.Misc.UltraButton();
            this.deleteArchivedButton = new Infragistics.Win.Misc.UltraButton();
            this.reviewArchivedButton = new Infragistics.Win.Misc.UltraButton();
            this.startButton = new Infragistics.Win.Misc.UltraButton();
            this.startLabel = new Infragistics.Win.Misc.UltraLabel();
            this.startDescLabel = new Infragistics.Win.Misc.UltraLabel();
            this.startGroupBox = new Calrinix.Forms.Controls.CalrinixGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.archivedGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startGroupBox)).BeginInit();
            this.startGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // detailsGroupBox
            // 
            this.detailsGroupBox.Enabled = false;
            this.detailsGroupBox.Visible = false;
            // 
            // cancelButton
            // 
            this.cancelButton.Visible = false;
            // 
            // saveButton
            // 
            this.saveButton.Visible = false;
            // 
            // deleteButton
            // 
            this.deleteButton.Visible = false;
            // 
            // updateButton
            // 
            this.updateButton.Visible = false;
            // 
            // addButton
            // 
            this.addButton.Visible = false;
            // 
            // backLabel
            // 
            this.backLabel.BackColor = System.Drawing.Color.Transparent;
            this.backLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.backLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.backLabel.Location = new System.Drawing.Point(872, 524);
            this.backLabel.Name = "backLabel";
            this.backLabel.Size = new System.Drawing.Size(96, 16);
            this.backLabel.TabIndex = 54;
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
            this.backPicture.TabIndex = 53;
            this.backPicture.Click += new System.EventHandler(this.back_Click);
            // 
            // controlLabel
            // 
            controlLabelAppearance.FontData.SizeInPoints = 14F;
            controlLabelAppearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.controlLabel.Appearance = controlLabelAppearance;
            this.controlLabel.BackColor = System.Drawing.Color.Transparent;
            this.controlLabel.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold);
            this.controlLabel.Location = new System.Drawing.Point(8, 8);
            this.controlLabel.Name = "controlLabel";
            this.controlLabel.Size = new System.Drawing.Size(385, 24);
            this.controlLabel.TabIndex = 0;
            this.controlLabel.Text = "";
            // 
            // activeLabel
            // 
            this.activeLabel.Appearance = controlLabelAppearance;
            this.activeLabel.BackColor = System.Drawing.Color.Transparent;
            this.activeLabel.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold);
            this.activeLabel.Location = new System.Drawing.Point(8, 100);
            this.activeLabel.Name = "activeLabel";
            this.activeLabel.Size = new System.Drawing.Size(200, 24);
            this.activeLabel.TabIndex = 4;
            this.activeLabel.Text = "Active";
            // 
            // archivedLabel
            // 
            this.archivedLabel.Appearance = controlLabelAppearance;
            this.archivedLabel.BackColor = System.Drawing.Color.Transparent;
            this.archivedLabel.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold);
            this.archivedLabel.Location = new System.Drawing.Point(8, 335);
            this.archivedLabel.Name = "archivedLabel";
            this.archivedLabel.Size = new System.Drawing.Size(200, 24);
            this.archivedLabel.TabIndex = 9;
            this.archivedLabel.Text = "Archived";
            // 
            // archivedGrid
            // 
            this.archivedGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.archivedGrid.Location = new System.Drawing.Point(8, 363);
            this.archivedGrid.Name = "archivedGrid";
            this.archivedGrid.Size = new System.Drawing.Size(711, 178);
            this.archivedGrid.TabIndex = 10;
            this.archivedGrid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_InitializeLayout);
            // 
            // dataGrid
            // 
            this.dataGrid.Location = new System.Drawing.Point(8, 128);
            this.dataGrid.Size = new System.Drawing.Size(711, 178);
            this.dataGrid.TabIndex = 5;
            this.dataGrid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_InitializeLayout);
            this.dataGrid.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dataGrid_ClickCellButton);
            // 
            // deleteActiveButton
            // 
            this.deleteActiveButton.Location = new System.Drawing.Point(727, 159);
            this.deleteActiveButton.Name = "deleteActiveButton";
            this.deleteActiveButton.TabIndex = 8;
            this.deleteActiveButton.Text = "Delete";
            this.deleteActiveButton.Click += new System.EventHandler(this.deleteActiveButton_Click);
            // 
            // reviewActiveButton
            // 
            this.reviewActiveButton.Location = new System.Drawing.Point(727, 128);
            this.reviewActiveButton.Name = "reviewActiveButton";
            this.reviewActiveButton.TabIndex = 11;
            this.reviewActiveButton.Text = "Review";
            this.reviewActiveButton.Click += new System.EventHandler(this.reviewActiveButton_Click);
            // 
            // deleteArchivedButton
            // 
            this.deleteArchivedButton.Location = new System.Drawing.Point(727, 394);
            this.deleteArchivedButton.Name = "deleteArchivedButton";
            this.deleteArchivedButton.TabIndex = 12;
            this.deleteArchivedButton.Text = "Delete";
            this.deleteArchivedButton.Click += new System.EventHandler(this.deleteArchivedButton_Click);
            // 
            // reviewArchivedButton
            // 
            this.reviewArchivedButton.Location = new System.Drawing.Point(727, 363);
            this.reviewArchivedButton.Name = "reviewArchivedButton";
            this.reviewArchivedButton.TabIndex = 17;
            this.reviewArchivedButton.Text = "Review";
            this.reviewArchivedButton.Click += new System.EventHandler(this.reviewArchivedButton_Click);
            // 
            // startButton
            // 
            startButtonAppearance.FontData.SizeInPoints = 10F;
            startButtonAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            startButtonAppearance.ForeColor = System.Drawing.Color.White;
            startButtonAppearance.Image = resources.GetObject("startButton.Image");
            startButtonAppearance.ImageHAlign = Infragistics.Win.HAlign.Center;
            this.startButton.Appearance = startButtonAppearance;
            this.startButton.ImageSize = new System.Drawing.Size(48, 48);
            this.startButton.Location = new System.Drawing.Point(5, 5);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(56, 56);
            this.startButton.TabIndex = 2;
            this.startButton.Text = "Start";
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // startLabel
            // 
            this.startLabel.BackColor = System.Drawing.Color.Transparent;
            this.startLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.startLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            startLabelHotTrackAppearance.FontData.UnderlineAsString = "True";
            this.startLabel.HotTrackAppearance = startLabelHotTrackAppearance;
            this.startLabel.HotTracking = true;
            this.startLabel.Location = new System.Drawing.Point(62, 5);
            this.startLabel.Name = "startLabel";
            this.startLabel.Size = new System.Drawing.Size(220, 28);
            this.startLabel.TabIndex = 1;
            this.startLabel.Text = "Start New Procedure";
            this.startLabel.Click += new System.EventHandler(this.startButton_Click);
            // 
            // startDescLabel
            // 
            startDescLabelAppearance.ForeColor = System.Drawing.Color.DimGray;
            this.startDescLabel.Appearance = startDescLabelAppearance;
            this.startDescLabel.Location = new System.Drawing.Point(62, 33);
            this.startDescLabel.Name = "startDescLabel";
            this.startDescLabel.Size = new System.Drawing.Size(220, 28);
            this.startDescLabel.TabIndex = 3;
            this.startDescLabel.Text = "Use this button to start a new procedure for this employee.";
            // 
            // startGroupBox
            // 
            this.startGroupBox.Location = new System.Drawing.Point(322, 37);
            this.startGroupBox.Name = "startGroupBox";
            this.startGroupBox.Size = new System.Drawing.Size(287, 66);
            this.startGroupBox.TabIndex = 2;
            this.startGroupBox.Text = "";
            this.startGroupBox.Controls.Add(this.startButton);
            this.startGroupBox.Controls.Add(this.startLabel);
            this.startGroupBox.Controls.Add(this.startDescLabel);
            // 
            // EmployeeProcedureControl
            // 
            this.Controls.Add(this.backPicture);
            this.Controls.Add(this.backLabel);
            this.Controls.Add(this.selectScreenControl);
            this.Controls.Add(this.controlLabel);
            this.Controls.Add(this.activeLabel);
            this.Controls.Add(this.archivedLabel);
            this.Controls.Add(this.archivedGrid);
            this.Controls.Add(this.dataGrid);
            this.Controls.Add(this.deleteActiveButton);
            this.Controls.Add(this.reviewActiveButton);
            this.Controls.Add(this.deleteArchivedButton);
            this.Controls.Add(this.reviewArchivedButton);
            this.Controls.Add(this.startGroupBox);
            this.Name = "EmployeeProcedureControl";
            ((System.ComponentModel.ISupportInitialize)(this.startGroupBox)).EndInit();
            this.startGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.archivedGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		#region Initialisation
		public override string getMenuItemName()
		{ return "employeeProceduresItem";}

		//sets control to operate in disciplinary mode (true) or other procedure mode (false)
		public void setDisciplinaryMode(bool mode, bool start)
		{
			this.disciplinaryMode = mode;
			this.startProcedure = start;

			if (disciplinaryMode)
			{
				this.controlLabel.Text = "Disciplinary and Grievance Procedures";
				selectScreenControl.hideOption(EmployeeMenuOption.DisciplinaryGrievance);
			}
			else
			{
				this.controlLabel.Text = "Other Procedures";
				selectScreenControl.hideOption(EmployeeMenuOption.OtherProcedures);
			}
		}

		/// <summary>
		/// Builds the six active-grid columns: an alert-light column named with a space, Type,
		/// Start Date, Notes, Next Step and a Continue button column. Widths come from the grid
		/// width rounded to the nearest pixel by adding 0.5 before truncating. With the designer
		/// width of 711, Type gets at least 107, Start Date is fixed at 85, Notes gets at least 284
		/// and the alert column is fixed at 43.
		/// </summary>
		void initialiseActiveGrid(CalrinixUltraGrid grid)
		{
			grid.addColumn(" ", "System.String");
			grid.addColumn("Type", "System.String");
			grid.addColumn("Start Date", "System.DateTime");
			grid.addColumn("Notes", "System.String");
			grid.addColumn("Next Step", "System.String");
			grid.addColumn("Continue", "System.String");
			grid.DataBind();

			UltraGridBand band = grid.DisplayLayout.Bands[0];
			double gridWidth = grid.Width;
			band.Columns["Type"].MinWidth = (int)(gridWidth * 0.15 + 0.5);
			band.Columns["Start Date"].MaxWidth = (int)(gridWidth * 0.12 + 0.5);
			band.Columns["Start Date"].MinWidth = band.Columns["Start Date"].MaxWidth;
			band.Columns["Notes"].MinWidth = (int)(gridWidth * 0.40 + 0.5);
			band.Columns[0].MaxWidth = (int)(gridWidth * 0.06 + 0.5);
			band.Columns[0].MinWidth = band.Columns[0].MaxWidth;
			band.Columns[0].CellAppearance.ImageHAlign = HAlign.Center;
			// The alert column sorts through this comparer, which gets the per-cell Tag set in
			// updateGridRow; showEmployee turns on a descending sort on this column.
			band.Columns[0].SortComparer = new Comparer.AlertSortComparer();

			UltraGridColumn continueColumn = band.Columns["Continue"];
			continueColumn.MaxWidth = (int)(gridWidth * 0.12 + 0.5);
			continueColumn.MinWidth = continueColumn .MaxWidth;
			// Button style makes Continue cells raise ClickCellButton, which is wired to
			// dataGrid_ClickCellButton.
			continueColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;

			try
			{
				// The image path is the executable's folder including its trailing backslash. If
				// the image cannot be loaded, the exception is only traced and the column stays
				// without an image.
				string path = Application.ExecutablePath.Substring(0,
					Application.ExecutablePath.LastIndexOf('\\') + 1);
				path += @"images\continue16.gif";
				grid.DisplayLayout.Override.CellButtonAppearance.ImageHAlign = HAlign.Center;
				grid.DisplayLayout.Override.CellButtonAppearance.ImageVAlign = VAlign.Middle;
				continueColumn.CellAppearance.ImageHAlign = HAlign.Center;
				continueColumn.CellButtonAppearance.Image = Image.FromFile(path);
				continueColumn.CellAppearance.Image = Image.FromFile(path);
			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex.Message);
			}
			grid.autoResizeColumns(PerformAutoSizeType.VisibleRows);
		}

		/// <summary>
		/// The archived grid has only Type, Date and Notes, sized with the same fractions and
		/// rounding as the matching active-grid columns.
		/// </summary>
		void initialiseArchivedGrid(CalrinixUltraGrid grid)
		{
			grid.addColumn("Type", "System.String");
			grid.addColumn("Date", "System.DateTime");
			grid.addColumn("Notes", "System.String");
			grid.DataBind();

			UltraGridBand band = grid.DisplayLayout.Bands[0];
			double gridWidth = grid.Width;
			band.Columns["Type"].MinWidth = (int)(gridWidth * 0.15 + 0.5);
			band.Columns["Date"].MaxWidth = (int)(gridWidth * 0.12 + 0.5);
			band.Columns["Date"].MinWidth = band.Columns["Date"].MaxWidth;
			band.Columns["Notes"].MinWidth = (int)(gridWidth * 0.40 + 0.5);

			grid.autoResizeColumns(PerformAutoSizeType.VisibleRows);
		}
		#endregion
		
		#region Event handling
		/// <summary>
		/// A read-only profile stops the click here with a warning. Otherwise the grid's active row
		/// is selected, so that showWorkflow, which reads the selected row, opens the task for the
		/// row that was clicked.
		/// </summary>
		private void dataGrid_ClickCellButton(object sender, CellEventArgs e)
		{
			Data.Enums.RestrictionType permission = GetRestrictionType();
			if(permission == Data.Enums.RestrictionType.READ_ONLY)
			{
				MessageBox.Show("Your user profile restricts you from accessing this feature.", Application.ProductName,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			CalrinixUltraGrid grid = sender as CalrinixUltraGrid;
			grid.ActiveRow.Selected = true;
			showWorkflow();
		}

		/// <summary>
		/// Both grids share this handler. Only the active grid has a Next Step column, so that
		/// column is touched only when the sender is dataGrid. AutoFree row sizing lets multi-line
		/// Notes rows grow in height.
		/// </summary>
		private void grid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			CalrinixUltraGrid grid = sender as CalrinixUltraGrid;
			grid.DisplayLayout.Bands[0].Columns["Notes"].CellMultiLine = DefaultableBoolean.True;
			if(grid is CalrinixUltraGrid && grid == dataGrid)
			{
				grid.DisplayLayout.Bands[0].Columns["Next Step"].CellMultiLine = DefaultableBoolean.True;
			}
			grid.DisplayLayout.Override.RowSizing = RowSizing.AutoFree;
		}
		#endregion

		#region Abstract method overrides
		/// <summary>
		/// Must be called before showEmployee or any action, since the workflow and every data
		/// manager in this control take their ADO objects from this connection manager.
		/// </summary>
		public void setManagers(AdoConnectionManager ado, ApplicationData ad)
		{
			base.ado = ado;
			appData = ad;
			workflow.setManagers(ado);
		}
		
		/// <summary>
		/// Acts only when the employee record is read-only; in that case it also disables the start
		/// label and hides the Continue column, so no task can be continued.
		/// </summary>
		protected override void setChildControlsReadOnly(Control parentControl, bool readOnly)
		{
			//if employee record is read only, then also set procedure elements to readonly
			if(readOnlyEmployee)
			{
				base.setChildControlsReadOnly(parentControl, readOnly);
				this.startLabel.Enabled = !readOnly;
				this.dataGrid.DisplayLayout.Bands[0].Columns["Continue"].Hidden = readOnlyEmployee;
			}
		}

        /// <summary>
        /// Enables or disables the Delete and Review buttons for both Active and Archived grids
        /// depending upon the current state of the grids' data.
        /// </summary>
        protected void enableGridButtons()
		{
			// The buttons for each grid are enabled only when that grid has at least one row and
			// the employee is not read-only.
			bool enable = (dataGrid.getRowCount() > 0) && !readOnlyEmployee;
			deleteActiveButton.Enabled = enable;
			reviewActiveButton.Enabled = enable;

			enable = (archivedGrid.getRowCount() > 0) && !readOnlyEmployee;
			deleteArchivedButton.Enabled = enable;
			reviewArchivedButton.Enabled = enable;
		}

		//checks procedure type is disciplinary
		bool isDisciplinary(string description)
		{
			// The comparison ignores case, so "Disciplinary" and "DISCIPLINARY" both match; the
			// other three checks below work the same way.
			return (description.ToLower().CompareTo("disciplinary") == 0);
		}

		//checks procedure type is grievance
		bool isGrievance(string description)
		{
			return (description.ToLower().CompareTo("grievance") == 0);
		}

		//checks procedure type is new starter
		bool isNewStarter(string description)
		{
			return (description.ToLower().CompareTo("new starter") == 0);
		}

		//checks procedure type is maternity
		bool isMaternity(string description)
		{
			return (description.ToLower().CompareTo("maternity") == 0);
		}

		//get description of procedure notes (notably type of disciplinary or grievance)
		string getProcedureNotes(string type, string instanceID)
		{
			// Fills the Notes column. Disciplinary rows show the allegation and grievance rows
			// show the grievance text. New starter and maternity rows show the employee's start
			// date, and only once Tag holds an employee ID. Any other type, or a missing record,
			// gives an empty string.
			string notes = string.Empty;
			
			//get description of disciplinary
			if (isDisciplinary(type))
			{
				EmployeeDisciplinaryManagerData edm = new EmployeeDisciplinaryManagerData();
				edm.setEmployeeDisciplinaryManagerAdo(ado.getEmployeeDisciplinaryManagerAdo());
				EmployeeDisciplinaryData ed = edm.getDisciplinary(instanceID);

				if (ed != null)
				{
					notes = ed.getAllegation();
				}
			}
				//get description of grievance
			else if (isGrievance(type))
			{
				EmployeeGrievanceManagerData egm = new EmployeeGrievanceManagerData();
				egm.setEmployeeGrievanceManagerAdo(ado.getEmployeeGrievanceManagerAdo());
				EmployeeGrievanceData eg = egm.getGrievance(instanceID);

				if (eg != null)
				{
					notes = eg.getGrievance();
				}
			}
				//get employee start date
			else if ((isNewStarter(type) || isMaternity(type)) && this.Tag != null)
			{
				EmployeeManagerData empManager = new EmployeeManagerData();
				empManager.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());
				EmployeeData empData = empManager.getEmployee((long)this.Tag);

				if (empData != null)
				{
					notes = string.Format("Employee Start Date - {0}",empData.getStartDate().ToShortDateString());
				}
			}
			return notes;
		}

		//updates grid
		void updateGridRow(CalrinixUltraGrid grid, string instanceID, DateTime startDate, string notes, string type)
		{
			// Fills values in grid column order. For the active grid, slot 0 (alert) and slot 5
			// (Continue) stay empty strings and colIndex starts at 1, so Type, Start Date, Notes
			// and Next Step land in slots 1 to 4. The archived grid fills slots 0 to 2.
			int colIndex = 0;
			object[] values;
			if (grid == dataGrid)
			{
				values = new object[6];
				values[0] = string.Empty;
				values[5] = string.Empty;
				++colIndex;
			}
			else
			{
				values = new object[3];
			}
			values[colIndex++] = type;
			// DateTime.MinValue is written as DBNull so the date cell shows blank rather than the
			// minimum date.
			if (startDate == DateTime.MinValue)
			{
				values[colIndex++] = System.DBNull.Value;
			}
			else
			{
				values[colIndex++] = startDate;
			}
			values[colIndex++] = notes;
			if (grid == dataGrid)
			{
				values[colIndex++] = (workflow.getCurrentTaskDescription(instanceID));
			}

			grid.addRow(values);
			// The new row is taken to be the last one. Its Tag holds the instance ID, which
			// select, review, delete and workflow actions all read back.
			int row = grid.getRowCount() -1;
			grid.Rows[row].Tag = instanceID;

			//for the alert column, display alert light, and store alert status in the cell tag field
			if (grid == dataGrid && row >= 0)
			{
				try
				{
					//display alert light
					string alertStatus = getAlertStatus(instanceID).ToLower();
					// Builds a file name from the status: "red" gives images\lights\red16.gif. A
					// missing file is traced and the row keeps no light image.
					string path = Application.ExecutablePath.Substring(0,
						Application.ExecutablePath.LastIndexOf('\\') + 1);
					path += @"images\lights\" + alertStatus + "16.gif";

					grid.Rows[row].Cells[0].ButtonAppearance.Image = Image.FromFile(path);
					grid.Rows[row].Cells[0].Appearance.Image = Image.FromFile(path);

					//store alert status in cell tag, for sorting purposes
					grid.Rows[row].Cells[0].Tag = alertStatus;

				}
				catch(Exception ex)
				{
					Trace.WriteLine(ex.Message);
				}
			}
		}

		//get alert status for the current workflow task (red, yellow, green)
		string getAlertStatus(string instanceID)
		{
			// A completion date up to three days ahead, or already past, is red; up to seven days
			// ahead is yellow; later is green. For example, a date five days from today misses the
			// three-day test and passes the seven-day one, giving "yellow".
			DateTime completionDate = workflow.getWaitTaskCompletionDate(instanceID);
			string status = "green";
			if (completionDate <= DateTime.Today || 
				completionDate  <=  DateTime.Today + new TimeSpan(3,0,0,0,0))
			{
				status = "red";
			}
			else if (completionDate <= DateTime.Today + new TimeSpan(7,0,0,0,0))
			{
				status = "yellow";
			}
			return status;
		}

		//shows details
		public override void showEmployee(long id)
		{
			// Tag keeps the employee ID as a boxed long; the other methods cast it back with
			// (long)this.Tag.
			SuspendLayout();
			this.Tag = id;

			//get row position of current row, to restore on completion
			int activeRowIndex = dataGrid.getSelectedRowIndex();
			int archivedRowIndex = archivedGrid.getSelectedRowIndex();
			string activeTag = string.Empty;
			string archivedTag = string.Empty;
			if (instanceAdded.Length > 0)
			{
				activeTag = instanceAdded;
			}
			else if (activeRowIndex > -1)
			{
				activeTag = dataGrid.Rows[activeRowIndex].Tag.ToString();
			}
			if (archivedRowIndex > -1)
			{
				archivedTag = archivedGrid.Rows[archivedRowIndex].Tag.ToString();
			}

			dataGrid.removeAllRows();
			archivedGrid.removeAllRows();

			Recordset rs ;
			try
			{
				//get all procedures for employee
				rs  = workflow.getProcedures(id, string.Empty, string.Empty);
				if (rs != null)
				{
					string instanceID;
					string type;
					DateTime created;
					CalrinixUltraGrid grid = null;
					bool disciplinaryGrievanceMode = true;
			
					//copy to grid
					while (!rs.EOF)
					{
						//determine if procedure is disciplinary or grievance,
						//or some other procedure
						type = rs.Fields["Description"].Value.ToString();
						disciplinaryGrievanceMode = (isDisciplinary(type) || isGrievance(type));

						//add rows if control is in the correct mode
						if ((disciplinaryMode && disciplinaryGrievanceMode) ||
							(!disciplinaryMode && !disciplinaryGrievanceMode))
						{
							instanceID = rs.Fields["InstanceID"].Value.ToString();
							created = (DateTime)rs.Fields["Created"].Value;

							if (rs.Fields["STATUS"].Value.ToString().CompareTo("INSTAGE") == 0)
							{
								grid = dataGrid;

								//if adding tasks in the above stage, then show the active task
								//(the last task in the stage)
								if (instanceAdded == instanceID)
								{
									activeTag = instanceID;
								}
							}
							else
							{
								grid = archivedGrid;
							}

							updateGridRow(grid, instanceID, created, 
							              getProcedureNotes(type,instanceID), type);
						}

						rs.MoveNext();
					}
				}
			}
			catch(Exception ex)
			{
				// On an exception the grids keep whatever rows were added before it, and the rest
				// of the refresh still runs.
				MessageBox.Show(ex.Message, Application.ProductName, 
				                MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			dataGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);
			archivedGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);

			//enable/disable gridbuttons
			enableGridButtons();
			//Sort Active Grid by the alert column, descending.
			dataGrid.DisplayLayout.Bands[0].Columns[0].SortIndicator = SortIndicator.Descending;

			//if procedure is not found, get 1st or last row index
			activeRowIndex = Math.Max(0, dataGrid.getRowIndexFromTag(activeTag));
			archivedRowIndex = Math.Max(0, archivedGrid.getRowIndexFromTag(activeTag));
			dataGrid.setSelectedRowIndex(activeRowIndex);
			archivedGrid.setSelectedRowIndex(archivedRowIndex);

			instanceAdded = string.Empty;

			//if auto start set, then start procedure
			bool start = startProcedure;
			startProcedure = false;
			if (start)
			{
				//call start procedure event handler
				startButton_Click(this, new EventArgs());
			}

			ResumeLayout();

			// Runs last so the profile's read-only state overrides the button states set by
			// enableGridButtons above.
			setProfileRestrictions(GetRestrictionType() == RestrictionType.READ_ONLY);
		}

		private RestrictionType GetRestrictionType()
		{
			// With no ApplicationData, no restriction applies. Otherwise the permission key
			// follows the mode, so each mode can be restricted separately.
			if(appData == null)
				return RestrictionType.NONE;

			return appData.GetPermission(disciplinaryMode ? "Employee.DisciplinaryGrievance" : "Employee.OtherProcedures");
		}

		protected override void setProfileRestrictions(bool readOnly)
		{
			base.setProfileRestrictions(readOnly);
			// For a read-only employee, only the base call applies, and these controls keep the
			// state set by enableGridButtons and setChildControlsReadOnly. Otherwise each control
			// is enabled exactly when readOnly is false.
			if (appData.getReadOnlyEmployee()) return;
			//disable controls if user profile is read only
			startButton.Enabled = !readOnly;
			reviewActiveButton.Enabled = !readOnly;
			reviewArchivedButton.Enabled = !readOnly;
			deleteActiveButton.Enabled = !readOnly;
			deleteArchivedButton.Enabled = !readOnly;
			startLabel.Enabled = !readOnly;
		}

		//user clicks on start button, so start a new workflow
		private void startButton_Click(object sender, EventArgs e)
		{
			// Nothing happens until showEmployee has stored an employee ID in Tag. The dialog type
			// depends on the mode.
			if (this.Tag != null)
			{
				ProcedureFormStart frmStart = null;

				if (disciplinaryMode)
				{
					frmStart = new ProcedureFormStartDisciplinaryGrievance();
				}
				else
				{
					//other procedure defaults to new starter or maternity at this point
					frmStart = new ProcedureFormStartOther();
				}
				frmStart.setManager(ado);
				long id = (long) Tag;
				frmStart.setEmployeeID(id);
				if(frmStart.ShowDialog() == DialogResult.OK)
				{
					Cursor = Cursors.WaitCursor;
					// The new instance ID makes showEmployee select the new row; showWorkflow then
					// opens that row's first outstanding task.
					instanceAdded = frmStart.getInstanceAdded();
					updateWarningLightHandler(this, new EventArgs()); //update alert column
					showEmployee(id);
					showWorkflow();
					Cursor = Cursors.Default;
				}
			}
		}

		private void deleteActiveButton_Click(object sender, EventArgs e)
		{
			deleteRecord(dataGrid);
		}

		private void reviewActiveButton_Click(object sender, EventArgs e)
		{
			updateRecord(dataGrid);
		}

		private void deleteArchivedButton_Click(object sender, EventArgs e)
		{
			deleteRecord(archivedGrid);
		}

		private void reviewArchivedButton_Click(object sender, EventArgs e)
		{
			updateRecord(archivedGrid);
		}

		//deletes an entry in the procedure for the employee
		void deleteRecord(CalrinixUltraGrid grid)
		{
			// Only the selected row is deleted, after a Yes answer. The delete call goes to the
			// data manager for the lifecycle type that the workflow reports for the row's
			// instance.
			UltraGridRow row = grid.getSelectedRow();
			if (row != null && ado != null)
			{
				DialogResult result = MessageBox.Show("Are you sure you wish to delete this record?",
				                                      Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (result == DialogResult.Yes)
				{
					Cursor = Cursors.WaitCursor;
					string instanceID = row.Tag.ToString();
					string type = workflow.getLifeCycleDescription(instanceID);

					// The grid row is removed only when the delete call returns true. An
					// exception, or a type matching none of the four checks, leaves inuse false
					// and the row stays.
					bool inuse = false;
					try
					{
						if (isDisciplinary(type))
						{
							EmployeeDisciplinaryManagerData edm = new EmployeeDisciplinaryManagerData();
							edm.setEmployeeDisciplinaryManagerAdo(ado.getEmployeeDisciplinaryManagerAdo());
							inuse = edm.delete(instanceID);
						}
						else if (isGrievance(type))
						{
							EmployeeGrievanceManagerData egm = new EmployeeGrievanceManagerData();
							egm.setEmployeeGrievanceManagerAdo(ado.getEmployeeGrievanceManagerAdo());
							inuse = egm.delete(instanceID);
						}
						else if (isNewStarter(type) || isMaternity(type))
						{
							EmployeeManagerData empManager = new EmployeeManagerData();
							empManager.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());
							inuse = empManager.deleteProcedure(instanceID);
						}
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message, 
						                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					
					if (inuse)
					{
						updateWarningLightHandler(this, new EventArgs()); //update alert column
						grid.DeleteSelectedRows(false);
						// After removing the row, the first row is selected and the buttons are
						// re-evaluated, since the grid may now be empty.
						grid.setSelectedRowIndex(0);
						enableGridButtons();
					}
					Cursor = Cursors.Default;
				}
			}
		}
		
		//opens selected procedure in update mode
		void updateRecord(CalrinixUltraGrid grid)
		{
			// Needs a selected row with an instance ID and an employee ID in Tag. The update form
			// is picked by lifecycle type, and the employee record is loaded for every type.
			UltraGridRow row = grid.getSelectedRow();
			if (row != null && row.Tag != null && this.Tag != null)
			{
				Cursor = Cursors.WaitCursor;
				string instanceID = row.Tag.ToString();
				string type = workflow.getLifeCycleDescription(instanceID);
				bool alertStatusChanged = false;
				bool dataChanged = false;
				Forms.Procedure.EmployeeProcedureUpdateForm frmUpdate = null;

				if (isDisciplinary(type))
				{
					EmployeeDisciplinaryManagerData edm = new EmployeeDisciplinaryManagerData();
					edm.setEmployeeDisciplinaryManagerAdo(ado.getEmployeeDisciplinaryManagerAdo());
					frmUpdate = new Forms.Procedure.Disciplinary.EmployeeDisciplinaryUpdateForm();
					frmUpdate.setData(edm.getDisciplinary(instanceID));
				}
				else if (isGrievance(type))
				{
					EmployeeGrievanceManagerData egm = new EmployeeGrievanceManagerData();
					egm.setEmployeeGrievanceManagerAdo(ado.getEmployeeGrievanceManagerAdo());
					frmUpdate = new Forms.Procedure.Grievance.EmployeeGrievanceUpdateForm();
					frmUpdate.setData(egm.getGrievance(instanceID));
				}
				else 
				{
					bool newStarter = isNewStarter(type);
					bool maternity = isMaternity(type);
					if (newStarter || maternity)
					{
						frmUpdate = new Forms.Procedure.EmployeeProcedureUpdateForm();
						frmUpdate.Text = (newStarter ? "New Starter" : "Maternity");
						frmUpdate.Text += " Procedure";
					}
				}

				EmployeeManagerData empManager = new EmployeeManagerData();
				empManager.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());
				EmployeeData ed = empManager.getEmployee((long)this.Tag);

				frmUpdate.setProcedureID(instanceID);
				frmUpdate.setManager(ado);
				frmUpdate.setEmployeeData(ed);
				frmUpdate.ShowDialog();

				// The form's flags decide the follow-up: a warning change raises
				// UpdateWarningLight, and a data change reloads both grids.
				alertStatusChanged = frmUpdate.updateWarningLight;
				dataChanged = frmUpdate.dataChanged;

				if (alertStatusChanged)
				{
					updateWarningLightHandler(this, new EventArgs()); //update alert column
				}
				if (dataChanged)
				{
					//by refreshing employee and switching to the active grid,
					//the user can see that a new task has been added
					showEmployee((long)this.Tag);
				}
				Cursor = Cursors.Default;
			}
		}

		//this method is not used,
		public override bool saveEmployee()
		{
			return false;
		}

		//show employee details
		protected override void showDetails(BaseData baseData)
		{
		}

		//this method is not used
		protected override bool deleteData(long id)
		{
			return false;
		}

		//shows or hides the shortcut controls
		void showShortcuts(bool show)
		{
			// The back link, back picture and screen selector are hidden while a task form is open
			// and shown again when the task is left unfinished.
			backLabel.Visible = show;
			backPicture.Visible = show;
			selectScreenControl.Visible = show;
		}
		
		//selects a procedure form, based upon the configured form ID from the DB
		ProcedureForm getProcedureForm(int formID)
		{
			// Maps the FormPage value from the task record to a form class. Any value not listed,
			// 1 for example, falls back to ProcedureFormNotes.
			if (formID == 2) return new ProcedureFormSelection();
			else if (formID == 3) return new ProcedureFormPrint();
			else if (formID == 4) return new ProcedureFormResponse();
			else if (formID == 5) return new ProcedureFormInstruction();
			else if (formID == 6) return new DisciplinaryFormAllegation();
			return new ProcedureFormNotes();
		}

		//show the current task outstanding on the selected procedure
		void showWorkflow()
		{
			// Reads the selected active-grid row, so callers must select a row first, as
			// dataGrid_ClickCellButton does.
			UltraGridRow row = dataGrid.getSelectedRow();

			if (row != null && row.Tag != null)
			{
				Cursor = Cursors.WaitCursor;
				string instanceID = row.Tag.ToString();

				Recordset rs = workflow.getCurrentTask(instanceID);
				string status;
				int formPage = 0;
				string formName = string.Empty;
				string stageID = string.Empty;
				string taskID = string.Empty;
				
				if (rs != null && !rs.EOF)
				{
					//if the current tasks's status is START, then the workflow as stopped waiting
					//for confirmation from the user that the employee or manager has been seen
					status = rs.Fields["Status"].Value.ToString();
					// Form details are read only for a task whose status is START, ignoring case.
					// Any other status, or a parse failure in the catch below, leaves formPage at
					// 0, so no form opens.
					if (status.ToUpper().CompareTo("START") == 0)
					{
						try
						{
							formPage = int.Parse(rs.Fields["FormPage"].Value.ToString());
							formName = rs.Fields["FormName"].Value.ToString();
							stageID = rs.Fields["StageID"].Value.ToString();
							taskID = rs.Fields["TaskID"].Value.ToString();
						}
						catch(Exception ex)
						{
							//form is not valid, so remove error and move on
							formPage = 0;
							Trace.WriteLine(ex.Message);
						}
					}
				}
				Cursor = Cursors.Default;

				//show form associated with task
				if (formPage > 0)
				{
					//hide shortcut controls
					showShortcuts(false);

					//show form associated with task
					ProcedureForm frm = getProcedureForm(formPage);
					frm.setFormName(formName);
					frm.setManager(ado);
					frm.setProcedureData((long)this.Tag, instanceID, stageID, taskID);
					// Disciplinary and grievance tasks also get the matching record, so the task
					// form can edit its text.
					string type = workflow.getLifeCycleDescription(instanceID).ToLower();
					if (isDisciplinary(type))
					{
						EmployeeDisciplinaryManagerData edm = new EmployeeDisciplinaryManagerData();
						edm.setEmployeeDisciplinaryManagerAdo(ado.getEmployeeDisciplinaryManagerAdo());
						
						//provide a reference to the disciplinary,
						//so task can update the allegation text if required
						frm.setDisciplinaryData(edm.getDisciplinary(instanceID));
					}
					else if (isGrievance(type))
					{
						EmployeeGrievanceManagerData egm = new EmployeeGrievanceManagerData();
						egm.setEmployeeGrievanceManagerAdo(ado.getEmployeeGrievanceManagerAdo());

						//provide a reference to the grievance,
						//so task can update the grievance text if required
						frm.setGrievanceData(egm.getGrievance(instanceID));
					}
					frm.ShowDialog();

					Cursor = Cursors.WaitCursor;

					//if task form has changed data, then refresh the screen
					//and show row of procedure
					if (frm.hasDataChanged())
					{
						if (this.Tag != null)
						{
							showEmployee((long)this.Tag);
						}
					}

					//if task is completed, then show continue button,
					//otherwise show shortcut icons
					if (frm.isProcedureTaskDone())
					{
						// A finished task re-enters the Continue handler, which checks permission
						// again, selects the grid's active row and calls showWorkflow. This chains
						// completed tasks until one is left unfinished or has no START form.
						dataGrid_ClickCellButton(dataGrid,
							new CellEventArgs(row.Cells["Continue"]));
					}
					else
					{
						showShortcuts(true);
					}

					//raise alert event
					if (frm.updateWarning())
					{
						updateWarningLightHandler(this, new EventArgs()); //update alert column
					}
					Cursor = Cursors.Default;
				}
			}
		}
		#endregion
	}
}
