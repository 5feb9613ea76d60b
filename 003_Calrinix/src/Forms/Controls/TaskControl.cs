/*
 * Builds a panel that lists each employee's outstanding items and gives every row a red, yellow or
 * green light. The items are workflow procedures plus six kinds of follow-up: notes, attendance,
 * benefits, qualifications, training and vehicle details. showOutstandingTasks clears the grid and
 * the light counters, fills the grid first from showProcedures and then from showOtherTasks, and
 * combines their warnings into one worst colour. That colour is applied to the panel background
 * and reported through UpdateWarningLight. setConnectionManager and setApplicationData have to be
 * called before showOutstandingTasks, or both sources return green without adding rows. Each row's
 * Tag holds the workflow instance id or the follow-up object, and getScreen reads that Tag when a
 * row is selected.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Forms.Controls.Comparer;
using Infragistics.Win;

namespace Calrinix.Forms.Controls
{
	/// <summary>
	/// Control to display outstanding administrative tasks
	/// </summary>
	public class TaskControl : System.Windows.Forms.UserControl
	{
		#region Events
		/// <summary>
		/// Raised by selectProcedure with the chosen row's employee, the screen to open and, for
		/// some procedures, extra procedure arguments.
		/// </summary>
		public event SearchSelectEventHandler SearchSelectEmployee;
		/// <summary>
		/// Raised after every refresh, once the panel background has been set to the worst warning
		/// colour.
		/// </summary>
		public event UpdateWarningLightEventHandler UpdateWarningLight;
		#endregion

		#region UI Controls
		private CalrinixUltraGrid procedureGrid;
		private Infragistics.Win.Misc.UltraLabel criteriaLabel;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox arrowPicture1;
		private Infragistics.Win.Misc.UltraLabel titleLabel;
		private Infragistics.Win.Misc.UltraButton selectButton;
		private Infragistics.Win.Misc.UltraLabel noActionsLabel;
		private Infragistics.Win.Misc.UltraLabel countLabel;
		private Infragistics.Win.Misc.UltraLabel redCountLabel;
		private Infragistics.Win.Misc.UltraLabel yellowCountLabel;
		private Infragistics.Win.Misc.UltraLabel greenCountLabel;
		private System.ComponentModel.Container components = null;
		#endregion

		#region Other members
		/// <summary>
		/// Supplies employee lookups and name formatting; it is usable only after
		/// setConnectionManager has passed in its ADO layer.
		/// </summary>
		private EmployeeManagerData employeeManager = new EmployeeManagerData();
		/// <summary>
		/// Turns option IDs into display names, using the list cached in options.
		/// </summary>
		private OptionManagerData optionManager = new OptionManagerData();
		/// <summary>
		/// Stays null until setConnectionManager receives a non-null manager, and every follow-up
		/// loader returns green without rows while it is null.
		/// </summary>
		private Calrinix.Ado.AdoConnectionManager connectionManager;
		/// <summary>
		/// Source of the procedure recordset, current task descriptions and wait-task completion
		/// dates.
		/// </summary>
		private Calrinix.Workflow.Workflow workflow = new Calrinix.Workflow.Workflow();

		/// <summary>
		/// Option list for the four option types loaded in setConnectionManager, passed to every
		/// getOptionName call.
		/// </summary>
		private ArrayList options = null;
		/// <summary>
		/// Lower-cased light colour chosen in the status column filter, or empty when no colour
		/// filter is active.
		/// </summary>
		private string filterCondition = string.Empty;
		/// <summary>
		/// Zero shows rows for every employee; any other value limits every loader to that one
		/// employee.
		/// </summary>
		private long displayedEmployeeID = 0;
		private string displayedScreen = string.Empty;
		private ApplicationData appData = null;

		/// <summary>
		/// Light counters: index 0 counts red rows, 1 counts yellow and 2 counts green.
		/// showAlertStatus increments them and showOutstandingTasks resets them.
		/// </summary>
		private int[] alertCount = new int[3];
		#endregion

		#region Constructors/Destructors
		public TaskControl()
		{
			// The designer controls must exist before initialiseGrid adds columns to the grid.
			InitializeComponent();

			initialiseGrid();
		}

        /// <summary>
        ///Clean up any resources being used.
        ///</summary>
        protected override void Dispose( bool disposing )
		{
			// Disposes the designer container only on explicit disposal, not when called from a
			// finaliser.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		    try {
		        System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof( TaskControl ) );
		        Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
		        Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
		        this.procedureGrid = new CalrinixUltraGrid();
		        this.criteriaLabel = new Infragistics.Win.Misc.UltraLabel();
		        this.arrowPicture1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
		        this.titleLabel = new Infragistics.Win.Misc.UltraLabel();
		        this.selectButton = new Infragistics.Win.Misc.UltraButton();
		        this.noActionsLabel = new Infragistics.Win.Misc.UltraLabel();
		        this.countLabel = new Infragistics.Win.Misc.UltraLabel();
		        this.redCountLabel = new Infragistics.Win.Misc.UltraLabel();
		        this.yellowCountLabel = new Infragistics.Win.Misc.UltraLabel();
		        this.greenCountLabel = new Infragistics.Win.Misc.UltraLabel();
		        ((System.ComponentModel.ISupportInitialize)(this.procedureGrid)).BeginInit();
		        this.SuspendLayout();
		        // 
		        // procedureGrid
		        // 
		        this.procedureGrid.Location = new System.Drawing.Point( 8, 72 );
		        this.procedureGrid.Name = "procedureGrid";
		        this.procedureGrid.Size = new System.Drawing.Size( 424, 463 );
		        this.procedureGrid.TabIndex = 3;
		        this.procedureGrid.BeforeRowFilterChanged += new Infragistics.Win.UltraWinGrid.BeforeRowFilterChangedEventHandler( this.procedureGrid_BeforeRowFilterChanged );
		        this.procedureGrid.BeforeRowFilterDropDownPopulate += new Infragistics.Win.UltraWinGrid.BeforeRowFilterDropDownPopulateEventHandler( this.procedureGrid_BeforeRowFilterDropDownPopulate );
		        this.procedureGrid.DoubleClick += new System.EventHandler( this.procedureGrid_DoubleClick );
		        this.procedureGrid.AfterRowFilterChanged += new Infragistics.Win.UltraWinGrid.AfterRowFilterChangedEventHandler( this.procedureGrid_AfterRowFilterChanged );
		        this.procedureGrid.FilterRow += new Infragistics.Win.UltraWinGrid.FilterRowEventHandler( this.procedureGrid_FilterRow );
		        // 
		        // criteriaLabel
		        // 
		        this.criteriaLabel.BackColor = System.Drawing.Color.Transparent;
		        this.criteriaLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
		        this.criteriaLabel.Location = new System.Drawing.Point( 32, 48 );
		        this.criteriaLabel.Name = "criteriaLabel";
		        this.criteriaLabel.Size = new System.Drawing.Size( 344, 16 );
		        this.criteriaLabel.TabIndex = 2;
		        this.criteriaLabel.Text = "Current Procedures";
		        // 
		        // arrowPicture1
		        // 
		        this.arrowPicture1.BorderShadowColor = System.Drawing.Color.Empty;
		        this.arrowPicture1.Image = ( (object)( resources.GetObject( "arrowPicture1.Image" ) ) );
		        this.arrowPicture1.Location = new System.Drawing.Point( 8, 48 );
		        this.arrowPicture1.Name = "arrowPicture1";
		        this.arrowPicture1.Size = new System.Drawing.Size( 16, 16 );
		        this.arrowPicture1.TabIndex = 1;
		        // 
		        // titleLabel
		        // 
		        appearance1.ForeColor = System.Drawing.Color.Black;
		        this.titleLabel.Appearance = appearance1;
		        this.titleLabel.Font = new System.Drawing.Font( "Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
		        this.titleLabel.Location = new System.Drawing.Point( 8, 8 );
		        this.titleLabel.Name = "titleLabel";
		        this.titleLabel.Size = new System.Drawing.Size( 362, 33 );
		        this.titleLabel.TabIndex = 0;
		        this.titleLabel.Text = "Procedures";
		        // 
		        // selectButton
		        // 
		        this.selectButton.Location = new System.Drawing.Point( 357, 541 );
		        this.selectButton.Name = "selectButton";
		        this.selectButton.TabIndex = 4;
		        this.selectButton.Text = "Select";
		        this.selectButton.Click += new System.EventHandler( this.selectButton_Click );
		        // 
		        // noActionsLabel
		        // 
		        appearance2.ForeColor = System.Drawing.Color.White;
		        appearance2.TextHAlign = Infragistics.Win.HAlign.Center;
		        appearance2.TextVAlign = Infragistics.Win.VAlign.Middle;
		        this.noActionsLabel.Appearance = appearance2;
		        this.noActionsLabel.Font = new System.Drawing.Font( "Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
		        this.noActionsLabel.Location = new System.Drawing.Point( 39, 265 );
		        this.noActionsLabel.Name = "noActionsLabel";
		        this.noActionsLabel.Size = new System.Drawing.Size( 362, 38 );
		        this.noActionsLabel.TabIndex = 5;
		        this.noActionsLabel.Text = "No Outstanding Actions";
		        // 
		        // countLabel
		        // 
		        this.countLabel.BackColor = System.Drawing.Color.Transparent;
		        this.countLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
		        this.countLabel.Location = new System.Drawing.Point( 8, 544 );
		        this.countLabel.Name = "countLabel";
		        this.countLabel.Size = new System.Drawing.Size( 55, 16 );
		        this.countLabel.TabIndex = 6;
		        this.countLabel.Text = "Totals:";
		        // 
		        // redCountLabel
		        // 
		        this.redCountLabel.BackColor = System.Drawing.Color.Transparent;
		        this.redCountLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
		        this.redCountLabel.Location = new System.Drawing.Point( 80, 544 );
		        this.redCountLabel.Name = "redCountLabel";
		        this.redCountLabel.Size = new System.Drawing.Size( 64, 16 );
		        this.redCountLabel.TabIndex = 7;
		        this.redCountLabel.Text = "Red: 0";
		        // 
		        // yellowCountLabel
		        // 
		        this.yellowCountLabel.BackColor = System.Drawing.Color.Transparent;
		        this.yellowCountLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
		        this.yellowCountLabel.Location = new System.Drawing.Point( 156, 544 );
		        this.yellowCountLabel.Name = "yellowCountLabel";
		        this.yellowCountLabel.Size = new System.Drawing.Size( 76, 16 );
		        this.yellowCountLabel.TabIndex = 8;
		        this.yellowCountLabel.Text = "Yellow: 0";
		        // 
		        // greenCountLabel
		        // 
		        this.greenCountLabel.BackColor = System.Drawing.Color.Transparent;
		        this.greenCountLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
		        this.greenCountLabel.Location = new System.Drawing.Point( 244, 544 );
		        this.greenCountLabel.Name = "greenCountLabel";
		        this.greenCountLabel.Size = new System.Drawing.Size( 76, 16 );
		        this.greenCountLabel.TabIndex = 9;
		        this.greenCountLabel.Text = "Green: 0";
		        // 
		        // TaskControl
		        // 
		        this.Controls.Add( this.greenCountLabel );
		        this.Controls.Add( this.yellowCountLabel );
		        this.Controls.Add( this.redCountLabel );
		        this.Controls.Add( this.countLabel );
		        this.Controls.Add( this.noActionsLabel );
		        this.Controls.Add( this.selectButton );
		        this.Controls.Add( this.criteriaLabel );
		        this.Controls.Add( this.arrowPicture1 );
		        this.Controls.Add( this.titleLabel );
		        this.Controls.Add( this.procedureGrid );
		        this.Name = "TaskControl";
		        this.Size = new System.Drawing.Size( 440, 610 );
		        this.Load += new System.EventHandler( this.TaskControl_Load );
		        ((System.ComponentModel.ISupportInitialize)(this.procedureGrid)).EndInit();
		        this.ResumeLayout( false );

		    }
		    catch ( Exception ex ) {
		        EventLog el = new EventLog();
                el.WriteEntry(
                    string.Format("Exception caught in TaskControl.InitializeComponent: {0}\n{1}", ex.Message, ex.StackTrace),
                    EventLogEntryType.Warning);
		        throw ex;
		    }
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Only stores the values; the filter takes effect on the next showOutstandingTasks call.
		/// displayedScreen is not read anywhere in this class.
		/// </summary>
		public void setDisplayedEmployeeScreen(long employeeID, string screen)
		{
			this.displayedEmployeeID = employeeID;
			this.displayedScreen = screen;
		}

		public void setConnectionManager(Calrinix.Ado.AdoConnectionManager ado)
		{
			// A null manager is ignored, so the previous manager and option list stay in place.
			if(ado != null)
			{
				this.connectionManager = ado;
				this.employeeManager.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());
				optionManager.setOptionManagerAdo(ado.getOptionManagerAdo());

				DataOptionType[] types = 
					{
						DataOptionType.CourseType,
						DataOptionType.NoteType,
						DataOptionType.ProcedureReasonType,
						DataOptionType.SicknessReasonType
					};
				// Cached once here rather than per row, because every follow-up row looks up its
				// description in this list.
				this.options = optionManager.getOptionList(types, true);
			}
		}

		public void setApplicationData(ApplicationData data)
		{
			this.appData = data;
		}
		#endregion

		#region Private methods
		/// <summary>
		/// Defines four columns: light, description, employee and days. Widths are fractions of the
		/// grid width. With the designed width of 424, the light column is fixed at 64
		/// (424*0.15+0.5, truncated), the description has a minimum of 153, the employee a maximum
		/// of 153 and days a maximum of 55.
		/// </summary>
		private void initialiseGrid()
		{
			this.procedureGrid.addColumn(" ",			"System.String");	
			this.procedureGrid.addColumn("Description", "System.String");
			this.procedureGrid.addColumn("Employee",	"System.String");
			this.procedureGrid.addColumn("Days",		"System.Decimal");
			
			// Binding has to come first, so that Bands[0] and its columns exist before they are
			// configured below.
			this.procedureGrid.DataBind();
            UltraGridBand band = this.procedureGrid.DisplayLayout.Bands[0];

			AlertSortComparer ac		= new AlertSortComparer();
			// The light column holds only a colour name in its Tag and an image, so it is sorted
			// with this comparer.
			band.Columns[0].SortComparer = ac;
			
			band.Columns[0].CellAppearance.ImageHAlign	= Infragistics.Win.HAlign.Center;
			band.Columns[3].CellAppearance.TextHAlign	= Infragistics.Win.HAlign.Center;

			band.Columns[1].CellMultiLine	= Infragistics.Win.DefaultableBoolean.True;
			this.procedureGrid.DisplayLayout.Override.RowSizing	= RowSizing.AutoFree;

			double newWidth				= this.procedureGrid.Width;
			band.Columns[0].MaxWidth	= (int)((newWidth * 0.15) + 0.5);
			// Setting the minimum equal to the maximum fixes the light column's width.
			band.Columns[0].MinWidth	= band.Columns[0].MaxWidth;
			band.Columns[1].MinWidth	= (int)((newWidth * 0.36) + 0.5);
			band.Columns[2].MaxWidth	= (int)((newWidth * 0.36) + 0.5);
			band.Columns[3].MaxWidth	= (int)((newWidth * 0.13) + 0.5);

			this.procedureGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);
		}

		/// <summary>
		/// Tag works as a run-once flag: only the first Load fills the grid, and later Loads leave
		/// the current rows alone.
		/// </summary>
		private void TaskControl_Load(object sender, EventArgs e)
		{
			if(this.Tag == null)
			{
				showOutstandingTasks();
				this.Tag = 1;
			}
		}

		/// <summary>
		/// Skipped in the designer, where no data sources exist. The counters are reset before any
		/// rows are added, because showAlertStatus increments them for every added row.
		/// </summary>
		public void showOutstandingTasks()
		{
			if(!this.DesignMode)
			{
				this.Cursor = Cursors.WaitCursor;
				this.procedureGrid.removeAllRows();
				for(int i = 0; i < this.alertCount.Length; i++)
					this.alertCount[i] = 0;

				TaskWarning procedures	= showProcedures();
				TaskWarning other		= showOtherTasks();

                this.procedureGrid.DisplayLayout.Bands[0].Columns[0].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
				// Called directly with null arguments so that the first visible row is selected
				// after a refresh.
				this.procedureGrid_AfterRowFilterChanged(this, null);

				TaskWarning warning;
				// Red beats yellow and yellow beats green. For example, procedures yellow and
				// other tasks green give yellow.
				if((procedures == TaskWarning.red) || (other == TaskWarning.red))
					warning = TaskWarning.red;
				else if((procedures == TaskWarning.yellow) || (other == TaskWarning.yellow))
					warning = TaskWarning.yellow;
				else
					warning = TaskWarning.green;
				
				updateWarningColours(warning);
				// Raised with no subscriber check, so a handler has to be attached before any
				// refresh.
				this.UpdateWarningLight(this, new EventArgs());

				// With no rows, the grid, button and totals are hidden and only the "No
				// Outstanding Actions" label shows.
				bool visible = this.procedureGrid.getRowCount() > 0;
				this.procedureGrid.Visible	= visible;
				this.procedureGrid.Enabled	= visible;
				this.selectButton.Visible	= visible;
				this.selectButton.Enabled	= visible;
				this.noActionsLabel.Visible	= !visible;
				this.redCountLabel.Visible		= visible;
				this.redCountLabel.Enabled		= visible;
				this.yellowCountLabel.Visible	= visible;
				this.yellowCountLabel.Enabled	= visible;
				this.greenCountLabel.Visible	= visible;
				this.greenCountLabel.Enabled	= visible;
				this.countLabel.Visible			= visible;
				this.countLabel.Enabled			= visible;

				this.redCountLabel.Text		= "Red: "+this.alertCount[0].ToString();
				this.yellowCountLabel.Text	= "Yellow: "+this.alertCount[1].ToString();
				this.greenCountLabel.Text	= "Green: "+this.alertCount[2].ToString();

				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// The enum's numeric value is used directly as an ARGB colour. When the control sits in a
		/// dockable window, the pane background is set to the same colour.
		/// </summary>
		private void updateWarningColours(TaskWarning warning)
		{
			Infragistics.Win.UltraWinDock.DockableWindow dock = this.Parent as Infragistics.Win.UltraWinDock.DockableWindow;

			this.BackColor	= Color.FromArgb((int)warning);
			if((dock != null) && (dock.Pane != null) && (dock.Pane.Settings != null) && (dock.Pane.Settings.Appearance != null))
				dock.Pane.Settings.Appearance.BackColor = this.BackColor;
		}

		/// <summary>
		/// The six loaders share one employee list and run in a fixed order, which sets the row
		/// order before sorting. The result is the worst of their six warnings, or green when the
		/// list is empty or null.
		/// </summary>
		private TaskWarning showOtherTasks()
		{
			TaskWarning warning = TaskWarning.green;
			if((this.connectionManager != null) && (this.appData != null))
			{
				// Both dates are MinValue; the results are limited by the user's security level
				// and department/location list.
				ArrayList list = this.employeeManager.getEmployeesForFollowUp(DateTime.MinValue, DateTime.MinValue, 
					this.appData.getSecurityLevel(), this.appData.getDepartmentLocationList());
				if(list != null && list.Count > 0)
				{
					TaskWarning notes			= showFollowUpNotes(list);
					TaskWarning attendance		= showFollowUpAttendance(list);
					TaskWarning benefits		= showFollowUpBenefits(list);
					TaskWarning qualifications	= showFollowUpQualifications(list);
					TaskWarning training		= showFollowUpTraining(list);
					TaskWarning vehicle			= showFollowUpVehicle(list);
					if( (notes == TaskWarning.red) || (attendance == TaskWarning.red) ||
						(benefits == TaskWarning.red) || (qualifications == TaskWarning.red) ||
						(training == TaskWarning.red) || (vehicle == TaskWarning.red) )
						warning = TaskWarning.red;
					else if( (notes == TaskWarning.yellow) || (attendance == TaskWarning.yellow) ||
						(benefits == TaskWarning.yellow) || (qualifications == TaskWarning.yellow) ||
						(training == TaskWarning.yellow) || (vehicle == TaskWarning.yellow) )
						warning = TaskWarning.yellow;
				}
			}
			return warning;
		}

		/// <summary>
		/// Adds one row per follow-up note whose employee is in the given list and passes the
		/// displayed-employee filter. Notes with no matching employee are skipped. Each row's Tag
		/// is the note, and getScreen uses that Tag to open the notes screen.
		/// </summary>
		private TaskWarning showFollowUpNotes(ArrayList employees)
		{
			TaskWarning warning = TaskWarning.green;
			if(this.connectionManager != null)
			{
				EmployeeNoteManagerData manager = new EmployeeNoteManagerData();
				manager.setNoteManagerAdo(this.connectionManager.getNoteManagerAdo());
				EmployeeData e;

				ArrayList list = manager.getFollowUpList();
				foreach(EmployeeNoteData note in list)
				{
					for(int j = 0; j < employees.Count; j++)
					{
						e = employees[j] as EmployeeData;
						if((e != null) && (e.getID() == note.getCalrinixID()))
						{
							// When an employee is matched, break stops the search, so each note
							// yields at most one row.
							if((this.displayedEmployeeID == 0) || (this.displayedEmployeeID == e.getID()))
							{
								// addRow returns only the colour of the row just added, so this
								// method keeps the worst colour across all matching notes.
								warning	= worseWarning(warning, this.addRow(this.optionManager.getOptionName(note.getNoteTypeID(), this.options), e, note.getFollowUpDate()));
								// addRow appends at the end of the grid, so the last index is the
								// row just added.
								int index	= this.procedureGrid.getRowCount()-1;
								this.procedureGrid.Rows[index].Tag = note;
								break;
							}
						}
					}
				}
			}
			return warning;
		}

		/// <summary>
		/// Same matching as showFollowUpNotes; the description comes from the attendance reason
		/// option, and the Tag is the attendance record.
		/// </summary>
		private TaskWarning showFollowUpAttendance(ArrayList employees)
		{
			TaskWarning warning = TaskWarning.green;
			if(this.connectionManager != null)
			{
				EmployeeAttendanceManagerData manager = new EmployeeAttendanceManagerData();
				manager.setEmployeeAttendanceManagerAdo(this.connectionManager.getEmployeeAttendanceManagerAdo());
				EmployeeData e;

				ArrayList list = manager.getFollowUpList();
				foreach(EmployeeAttendanceData follow in list)
				{
					for(int j = 0; j < employees.Count; j++)
					{
						e = employees[j] as EmployeeData;
						if((e != null) && (e.getID() == follow.getCalrinixID()))
						{
							if((this.displayedEmployeeID == 0) || (this.displayedEmployeeID == e.getID()))
							{
								warning	= worseWarning(warning, this.addRow(this.optionManager.getOptionName(follow.getReasonID(), this.options), e, follow.getFollowUpDate()));
								int index	= this.procedureGrid.getRowCount()-1;
								this.procedureGrid.Rows[index].Tag = follow;
								break;
							}
						}
					}
				}
			}
			return warning;
		}

		/// <summary>
		/// Same matching as showFollowUpNotes; the description is the option name for the benefit
		/// ID, and the Tag is the benefit record.
		/// </summary>
		private TaskWarning showFollowUpBenefits(ArrayList employees)
		{
			TaskWarning warning = TaskWarning.green;
			if(this.connectionManager != null)
			{
				EmployeeBenefitManagerData manager = new EmployeeBenefitManagerData();
				manager.setEmployeeBenefitManagerAdo(this.connectionManager.getEmployeeBenefitManagerAdo());
				EmployeeData e;

				ArrayList list = manager.getFollowUpList();
				foreach(EmployeeBenefitData follow in list)
				{
					for(int j = 0; j < employees.Count; j++)
					{
						e = employees[j] as EmployeeData;
						if((e != null) && (e.getID() == follow.getCalrinixID()))
						{
							if((this.displayedEmployeeID == 0) || (this.displayedEmployeeID == e.getID()))
							{
								warning	= worseWarning(warning, this.addRow(this.optionManager.getOptionName(follow.getBenefitID(), this.options), e, follow.getFollowUpDate()));
								int index	= this.procedureGrid.getRowCount()-1;
								this.procedureGrid.Rows[index].Tag = follow;
								break;
							}
						}
					}
				}
			}
			return warning;
		}

		/// <summary>
		/// Same matching as showFollowUpNotes, except the description is the qualification text
		/// itself rather than an option name.
		/// </summary>
		private TaskWarning showFollowUpQualifications(ArrayList employees)
		{
			TaskWarning warning = TaskWarning.green;
			if(this.connectionManager != null)
			{
				EmployeeQualificationManagerData manager = new EmployeeQualificationManagerData();
				manager.setEmployeeQualificationManagerAdo(this.connectionManager.getEmployeeQualificationManagerAdo());
				EmployeeData e;

				ArrayList list = manager.getFollowUpList();
				foreach(EmployeeQualificationData follow in list)
				{
					for(int j = 0; j < employees.Count; j++)
					{
						e = employees[j] as EmployeeData;
						if((e != null) && (e.getID() == follow.getCalrinixID()))
						{
							if((this.displayedEmployeeID == 0) || (this.displayedEmployeeID == e.getID()))
							{
								warning	= worseWarning(warning, this.addRow(follow.getQualification(), e, follow.getFollowUpDate()));
								int index	= this.procedureGrid.getRowCount()-1;
								this.procedureGrid.Rows[index].Tag = follow;
								break;
							}
						}
					}
				}
			}
			return warning;
		}

		/// <summary>
		/// Same matching as showFollowUpNotes; the description is the course option name, and the
		/// Tag is the training record.
		/// </summary>
		private TaskWarning showFollowUpTraining(ArrayList employees)
		{
			TaskWarning warning = TaskWarning.green;
			if(this.connectionManager != null)
			{
				EmployeeTrainingManagerData manager = new EmployeeTrainingManagerData();
				manager.setEmployeeTrainingManagerAdo(this.connectionManager.getEmployeeTrainingManagerAdo());
				EmployeeData e;

				ArrayList list = manager.getFollowUpList();
				foreach(EmployeeTrainingData follow in list)
				{
					for(int j = 0; j < employees.Count; j++)
					{
						e = employees[j] as EmployeeData;
						if((e != null) && (e.getID() == follow.getCalrinixID()))
						{
							if((this.displayedEmployeeID == 0) || (this.displayedEmployeeID == e.getID()))
							{
								warning	= worseWarning(warning, this.addRow(this.optionManager.getOptionName(follow.getCourseID(), this.options), e, follow.getFollowUpDate()));
								int index	= this.procedureGrid.getRowCount()-1;
								this.procedureGrid.Rows[index].Tag = follow;
								break;
							}
						}
					}
				}
			}
			return warning;
		}

		/// <summary>
		/// Same matching as showFollowUpNotes; the description joins make, model and registration.
		/// </summary>
		private TaskWarning showFollowUpVehicle(ArrayList employees)
		{
			TaskWarning warning = TaskWarning.green;
			if(this.connectionManager != null)
			{
				EmployeeVehicleDetailsManagerData manager = new EmployeeVehicleDetailsManagerData();
				manager.setEmployeeVehicleDetailsManagerAdo(this.connectionManager.getEmployeeVehicleDetailsManagerAdo());
				EmployeeData e;

				ArrayList list = manager.getFollowUpList();
				foreach(EmployeeVehicleDetailsData follow in list)
				{
					for(int j = 0; j < employees.Count; j++)
					{
						e = employees[j] as EmployeeData;
						if((e != null) && (e.getID() == follow.getCalrinixID()))
						{
							if((this.displayedEmployeeID == 0) || (this.displayedEmployeeID == e.getID()))
							{
								// Empty parts are skipped without extra spaces. For example, make
								// "Ford", no model and registration "AB12" give "Ford (AB12)".
								string details = string.Empty;
								if(follow.getMake().Length > 0)
									details += follow.getMake();
								if(follow.getModel().Length > 0)
								{
									if(details.Length > 0)
										details += " ";
									details += follow.getModel();
								}
								if(follow.getRegistration().Length > 0)
								{
									if(details.Length > 0)
										details += " ";
									details += "("+follow.getRegistration()+")";
								}

								warning	= worseWarning(warning, this.addRow(details, e, follow.getFollowUpDate()));
								int index	= this.procedureGrid.getRowCount()-1;
								this.procedureGrid.Rows[index].Tag = follow;
								break;
							}
						}
					}
				}
			}
			return warning;
		}

		/// <summary>
		/// Appends one follow-up row, gives it a light, and stores the employee on the Employee
		/// cell for selectProcedure. Only the new row's colour is returned.
		/// </summary>
		private TaskWarning addRow(string optionName, EmployeeData employee, DateTime followUpDate)
		{
			TimeSpan diff;
			object[] folUpRow = {	string.Empty,
									optionName,
									this.employeeManager.formatName(employee),
									0 //follow-up days
								};

			if(followUpDate != DateTime.MinValue)
			{
				diff				= (DateTime.Today - followUpDate);
				// Days past the follow-up date, rounded up. A date two days ago gives 2 and a date
				// five days ahead gives -5. A MinValue date keeps 0.
				folUpRow[3]			= (int)Math.Ceiling(diff.TotalDays);
			}			

			this.procedureGrid.addRow(folUpRow);
			string alert			= string.Empty;
			// Follow-up rows use the wider 14-day yellow window, not the procedure rules.
			TaskWarning warning		= this.getAlertStatus(followUpDate, ref alert, false);

			// update the status indicator
			int index	= this.procedureGrid.getRowCount()-1;
			this.showAlertStatus(index, alert);
			this.procedureGrid.Rows[index].Cells["Employee"].Tag	= employee;

			return warning;
		}

		/// <summary>
		/// Returns the more severe of the two warnings, used to fold each row's colour into a
		/// running result.
		/// </summary>
		private TaskWarning worseWarning(TaskWarning a, TaskWarning b)
		{
			if((a == TaskWarning.red) || (b == TaskWarning.red))
				return TaskWarning.red;
			if((a == TaskWarning.yellow) || (b == TaskWarning.yellow))
				return TaskWarning.yellow;
			return TaskWarning.green;
		}

		/// <summary>
		/// A MinValue date always means green. For procedures, red covers past dates and the next
		/// three days and yellow reaches 7 days; other items are red only when due today or earlier
		/// and yellow within 14 days. For example, a date four days away is yellow in both cases,
		/// and a date ten days away is green for a procedure but yellow otherwise.
		/// </summary>
		private TaskWarning getAlertStatus(DateTime date, ref string alert, bool procedure)
		{
			TaskWarning warning = TaskWarning.green;

			int yellow;
			if(procedure == true)
				yellow = 7;
			else
				yellow = 14;

			if(date == DateTime.MinValue)
			{
				alert = "green";
			}
			else if((date <= DateTime.Today) || 
				(procedure && (date <= (DateTime.Today + new TimeSpan(3,0,0,0,0)))))
			{
				alert		= "red"; //less than 3 days or passed
				warning		= TaskWarning.red;
			}
			else if(date <= (DateTime.Today + new TimeSpan(yellow,0,0,0,0)))
			{
				alert		= "yellow";
				warning		= TaskWarning.yellow;
			}
			else
				alert		= "green";

			return warning;
		}

		/// <summary>
		/// Adds one row for each in-stage workflow instance whose employee exists, is not
		/// restricted and passes the displayed-employee filter. Each row's Tag is the instance id
		/// string. Any exception is shown in a message box, and rows added before it remain.
		/// </summary>
		private TaskWarning showProcedures()
		{
			TaskWarning warning = TaskWarning.green;;
			if((this.employeeManager != null) && (this.appData != null))
			{
				try
				{
					ADODB.Recordset rs = this.workflow.getProcedures();
					int index;

					string alert = string.Empty;
					string instanceId;
					DateTime followUpDate;
					TaskWarning rowColour;
					EmployeeData e = null;
					TimeSpan diff	= new TimeSpan(0,0,0,0,0);

					while(rs.EOF == false)
					{
						if(rs.Fields["Status"].Value.ToString() == "INSTAGE") //i.e. not finishing
						{
							long employeeID;
							string idValue = rs.Fields["EmployeeID"].Value.ToString();
							// An ID that does not parse leaves employeeID at 0.
							Int64.TryParse(idValue, out employeeID);

							if((this.displayedEmployeeID == 0) || (employeeID == this.displayedEmployeeID))
							{
								e = this.employeeManager.getEmployee(employeeID);
								if((e != null) && (this.appData.isEmployeeRestricted(employeeID) == false))
								{
									instanceId	= rs.Fields["InstanceID"].Value.ToString();

									// The description is the procedure name, a newline, then the
									// current task. getScreen later reads only the part before the
									// newline.
									object[] folUpRow = {	string.Empty,
															rs.Fields["Description"].Value.ToString()+"\n"+this.workflow.getCurrentTaskDescription(instanceId),
															this.employeeManager.formatName(e),
															0 //follow-up days
														};

									followUpDate		= this.workflow.getWaitTaskCompletionDate(instanceId);
									// With no completion date the row is always red, and the days
									// column counts from the Created date when one is present.
									if(followUpDate == DateTime.MinValue)
									{
										// No start date? pick a past date to remind to choose one!
										if(rs.Fields["Created"].Value.ToString().Length > 0)
											followUpDate = (DateTime)rs.Fields["Created"].Value;

										alert		= "red";
										warning		= TaskWarning.red;
									}
									else
									{
										// If follow-up date has passed, highlight in colour
										rowColour	= getAlertStatus(followUpDate, ref alert, true);
										// The running warning only gets worse; once any procedure
										// is red it stays red.
										if(warning != TaskWarning.red)
										{
											if(rowColour == TaskWarning.red)
												warning = TaskWarning.red;
											else if(rowColour == TaskWarning.yellow)
												warning = TaskWarning.yellow;
										}
									}

									if(followUpDate == DateTime.MinValue)
										folUpRow[3]			= 0;
									else
									{
										diff				= (DateTime.Today - followUpDate);
										folUpRow[3]			= (int)Math.Ceiling(diff.TotalDays);
									}			

									this.procedureGrid.addRow(folUpRow);
									index			= this.procedureGrid.getRowCount()-1;
									this.procedureGrid.Rows[index].Tag						= instanceId;
									this.procedureGrid.Rows[index].Cells["Employee"].Tag	= e;
									this.showAlertStatus(index, alert);
								}
							}
						}
						// Runs for every record, including skipped ones, so the loop reaches EOF.
						rs.MoveNext();
					}
				}
				catch(Exception e)
				{
					MessageBox.Show(e.Message, Application.ProductName, 
						MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			return warning;
		}

		/// <summary>
		/// The lower-cased colour name is stored on the light cell for filtering. The counter is
		/// incremented before the image is loaded, so a missing image file leaves the totals
		/// correct. Images are read from images\lights beside the executable, for example
		/// red16.gif.
		/// </summary>
		private void showAlertStatus(int row, string lightColour)
		{
			try
			{
				string colour	= lightColour.ToLower();
				Infragistics.Win.UltraWinGrid.UltraGridCell cell = this.procedureGrid.Rows[row].Cells[0];
				cell.Tag		= colour;

				if(colour == "red")
					this.alertCount[0]++;
				else if(colour == "yellow")
					this.alertCount[1]++;
				else if(colour == "green")
					this.alertCount[2]++;

				string lightPath			= Application.ExecutablePath.Substring(0, Application.ExecutablePath.LastIndexOf('\\')+1);
				lightPath					= lightPath + "images\\lights\\"+colour+"16.gif";
				cell.Appearance.Image		= Image.FromFile(lightPath);
			}
			catch(Exception e)
			{
				System.Diagnostics.Trace.WriteLine(e.Message);
			}
		}

		/// <summary>
		/// For the light column, the loop keeps only the first entry of the drop-down and then adds
		/// the three colour names.
		/// </summary>
		private void procedureGrid_BeforeRowFilterDropDownPopulate(object sender, Infragistics.Win.UltraWinGrid.BeforeRowFilterDropDownPopulateEventArgs e)
		{
			if(e.Column.Index == 0)
			{
				for(int i = e.ValueList.ValueListItems.Count-1; i > 0; i--)
					e.ValueList.ValueListItems.RemoveAt(i);
				e.ValueList.ValueListItems.Add("green");
				e.ValueList.ValueListItems.Add("yellow");
				e.ValueList.ValueListItems.Add("red");
			}
		}

		/// <summary>
		/// When a colour filter is active, rows whose light matches it exactly are shown and rows
		/// with another colour are hidden. Rows with no stored colour are left as they are.
		/// </summary>
		private void procedureGrid_FilterRow(object sender, Infragistics.Win.UltraWinGrid.FilterRowEventArgs e)
		{
			if(this.filterCondition.Length > 0)
			{
				if(e.Row.Cells[0].Tag != null)
				{
					if(e.Row.Cells[0].Tag.ToString().CompareTo(this.filterCondition) == 0)
						e.RowFilteredOut = false;
					else
						e.RowFilteredOut = true;
				}
			}
		}

		/// <summary>
		/// After every filter change the first visible row becomes the selected row.
		/// </summary>
		private void procedureGrid_AfterRowFilterChanged(object sender, Infragistics.Win.UltraWinGrid.AfterRowFilterChangedEventArgs e)
		{
			this.procedureGrid.setSelectedVisibleRowIndex(0);
		}

		/// <summary>
		/// Runs before the grid applies the new filter. Any filter change resets the stored colour,
		/// and only a change on the light column sets it again, from the first condition's value.
		/// </summary>
		private void procedureGrid_BeforeRowFilterChanged(object sender, Infragistics.Win.UltraWinGrid.BeforeRowFilterChangedEventArgs e)
		{
			// clear any previous condition
			this.filterCondition = string.Empty;

			if(e.NewColumnFilter.Column.Index == 0)
			{
				// When filter for alert status is removed, filter collection is empty. So check.
				if(e.NewColumnFilter.FilterConditions.Count > 0)
					this.filterCondition = e.NewColumnFilter.FilterConditions[0].CompareValue.ToString().ToLower();
			}
		}
		#endregion

		/// <summary>
		/// An empty name clears the Employee filter. Otherwise each call adds another Equals
		/// condition and keeps any earlier ones.
		/// </summary>
		public void setEmployeeFilter(string employee)
		{
			if(employee.Length == 0)
				this.procedureGrid.DisplayLayout.Bands[0].ColumnFilters["Employee"].FilterConditions.Clear();
			else
				this.procedureGrid.DisplayLayout.Bands[0].ColumnFilters["Employee"].FilterConditions.Add(Infragistics.Win.UltraWinGrid.FilterComparisionOperator.Equals, employee);
		}

		#region Form controls event handling
		private void selectButton_Click(object sender, EventArgs e)
		{
			this.selectProcedure(this.procedureGrid.getSelectedRow());
		}

		private void procedureGrid_DoubleClick(object sender, EventArgs e)
		{
			CalrinixUltraGrid grid = sender as CalrinixUltraGrid;
			this.selectProcedure(grid.getRowClicked());
		}

		/// <summary>
		/// Follow-up rows map to a screen by the type of their Tag object. Procedure rows map by
		/// the first line of their description. For example, "Disciplinary\n…" gives the procedures
		/// screen with DisciplinaryMode true, and "Maternity" gives it with false. Unmatched
		/// descriptions return an empty screen, and pe stays null except for the procedures screen.
		/// </summary>
		private string getScreen(UltraGridRow row, ref ProcedureEventArgs pe)
		{
			pe = null;

			EmployeeNoteData note = row.Tag as EmployeeNoteData;
			if(note != null)
				return "employeeNotesItem";

			EmployeeAttendanceData att = row.Tag as EmployeeAttendanceData;
			if(att != null)
				return "employeeAttendanceItem";

			EmployeeTrainingData tra = row.Tag as EmployeeTrainingData;
			if(tra != null)
				return "employeeTrainingItem";

			EmployeeVehicleDetailsData veh = row.Tag as EmployeeVehicleDetailsData;
			if(veh != null)
				return "employeeVehicleItem";

			EmployeeBenefitData ben = row.Tag as EmployeeBenefitData;
			if(ben != null)
				return "employeeBenefitsItem";

			EmployeeQualificationData qual = row.Tag as EmployeeQualificationData;
			if(qual != null)
				return "employeeQualificationsItem";

			string screen		= string.Empty;
			string description	= this.procedureGrid.getCellText(row.Index, 1).ToLower();
			int pos				= description.IndexOf("\n");
			if(pos >= 0)
				description = description.Substring(0, pos);

			if( (description.CompareTo("disciplinary") == 0) || (description.CompareTo("grievance") == 0) ||
				(description.CompareTo("maternity") == 0) || description.CompareTo("new starter") == 0)
			{
				screen = "employeeProceduresItem";
				pe = new ProcedureEventArgs();
				pe.DisciplinaryMode = (description.CompareTo("disciplinary") == 0)||(description.CompareTo("grievance") == 0);
			}
			else if(description.CompareTo("leaver")	== 0)
				screen = "employeeOtherDetailsItem";
			else if(description.CompareTo("absence") == 0)
				screen = "employeeAttendanceItem";

			return screen;
		}

		/// <summary>
		/// Does nothing for a null row or a row with no employee on its Employee cell; otherwise it
		/// raises SearchSelectEmployee.
		/// </summary>
		private void selectProcedure(UltraGridRow row)
		{
			if(row != null)
			{
				EmployeeData emp = row.Cells["Employee"].Tag as EmployeeData;
				if(emp != null)
				{
					ProcedureEventArgs pe	= null;
					string screen			= getScreen(row, ref pe);

					SearchSelectEventArgs sse = new SearchSelectEventArgs(emp, screen);
					sse.ProcedureEvent	= pe;
					this.SearchSelectEmployee(this, sse);
				}
			}
		}
		#endregion
	}
}
