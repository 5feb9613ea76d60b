/*
 * Shows an employee's notes and reminders as grid rows, with a details panel for editing one note
 * at a time. showEmployee asks the note manager for the employee's notes and adds one grid row per
 * note, storing the note object in the row's Tag. showDetails fills the panel from a note, and
 * saveEmployee writes the panel back into the selected row's note or into a new note. It then
 * updates or saves through the manager and raises UpdateWarningLight when the follow-up state
 * changed. The managers get their data access objects only in setManagers, so that call must come
 * before any load or save.
 */
namespace Calrinix.Forms.Controls.Employee
{
	using System;
	using System.Drawing;
	using System.Resources;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;
	using Calrinix.Ado;
	using Calrinix.Data;
	using Calrinix.Data.Enums;
	using Calrinix.Forms.Controls.DropDownLists;
	using Infragistics.Shared;
	using Infragistics.Win;
	using Infragistics.Win.Misc;
	using Infragistics.Win.UltraWinEditors;
	using Infragistics.Win.UltraWinGrid;
	using Infragistics.Win.UltraWinSchedule;

	public class EmployeeNotesControl : EmployeeBaseGridControl
	{
		private System.ComponentModel.Container components;
		private Infragistics.Win.Misc.UltraLabel backLabel;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox backPicture;
		private Infragistics.Win.Misc.UltraLabel categoryLabel;
		private Infragistics.Win.Misc.UltraLabel dateLabel;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo noteDate;
		private Infragistics.Win.Misc.UltraLabel notesLabel;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor notes;
		private Calrinix.Forms.Controls.DropDownLists.DataNoteCategoryComboBox noteCategory;
		private Infragistics.Win.Misc.UltraLabel controlLabel;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor followUp;
		private Infragistics.Win.Misc.UltraLabel followUpDateLabel;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo followUpDate;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor followUpNotes;
		private Infragistics.Win.Misc.UltraLabel followUpNotesLabel;

		/// <summary>
		/// Raised after a successful delete and after a save that changed the follow-up flag or
		/// date; it is invoked directly, so a handler must be attached before those paths run.
		/// </summary>
		public event UpdateWarningLightEventHandler UpdateWarningLight;
		
		private EmployeeNoteManagerData manager = new EmployeeNoteManagerData();
		/// <summary>
		/// Turns category IDs into names for the grid and supplies the items for the category
		/// drop-down.
		/// </summary>
		private OptionManagerData optionManager = new OptionManagerData();

		public EmployeeNotesControl()
		{
			InitializeComponent();

			// Hides this screen's own entry in the screen selector.
			selectScreenControl.hideOption(EmployeeMenuOption.NotesReminders);
			
			// Runs after InitializeComponent so the grid is fully built before its columns are
			// added.
			initialiseGrid();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();

			base.Dispose(disposing);
		}
		
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EmployeeNotesControl));
      Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
      Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      this.backLabel = new Infragistics.Win.Misc.UltraLabel();
      this.backPicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
      this.followUp = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.followUpNotesLabel = new Infragistics.Win.Misc.UltraLabel();
      this.followUpDateLabel = new Infragistics.Win.Misc.UltraLabel();
      this.followUpDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
      this.followUpNotes = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.noteCategory = new Calrinix.Forms.Controls.DropDownLists.DataNoteCategoryComboBox();
      this.notes = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.notesLabel = new Infragistics.Win.Misc.UltraLabel();
      this.dateLabel = new Infragistics.Win.Misc.UltraLabel();
      this.categoryLabel = new Infragistics.Win.Misc.UltraLabel();
      this.noteDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
      this.controlLabel = new Infragistics.Win.Misc.UltraLabel();
      ((System.ComponentModel.ISupportInitialize)(this.followUpDate)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.followUpNotes)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.noteCategory)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.notes)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.noteDate)).BeginInit();
      this.SuspendLayout();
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
      // detailsGroupBox
      // 
      this.detailsGroupBox.Controls.Add(this.followUp);
      this.detailsGroupBox.Controls.Add(this.followUpNotesLabel);
      this.detailsGroupBox.Controls.Add(this.followUpDateLabel);
      this.detailsGroupBox.Controls.Add(this.followUpDate);
      this.detailsGroupBox.Controls.Add(this.followUpNotes);
      this.detailsGroupBox.Controls.Add(this.noteCategory);
      this.detailsGroupBox.Controls.Add(this.notes);
      this.detailsGroupBox.Controls.Add(this.notesLabel);
      this.detailsGroupBox.Controls.Add(this.dateLabel);
      this.detailsGroupBox.Controls.Add(this.categoryLabel);
      this.detailsGroupBox.Controls.Add(this.noteDate);
      this.detailsGroupBox.Location = new System.Drawing.Point(8, 280);
      this.detailsGroupBox.Size = new System.Drawing.Size(794, 276);
      this.detailsGroupBox.TabIndex = 2;
      // 
      // cancelButton
      // 
      this.cancelButton.Location = new System.Drawing.Point(711, 245);
      this.cancelButton.TabIndex = 15;
      // 
      // saveButton
      // 
      this.saveButton.Location = new System.Drawing.Point(632, 245);
      this.saveButton.TabIndex = 14;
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
      // followUp
      // 
      this.followUp.Enabled = false;
      this.followUp.Location = new System.Drawing.Point(112, 194);
      this.followUp.Name = "followUp";
      this.followUp.TabIndex = 9;
      this.followUp.Text = "Flag For Follow Up";
      this.followUp.CheckedChanged += new System.EventHandler(this.followUp_CheckedChanged);
      // 
      // followUpNotesLabel
      // 
      this.followUpNotesLabel.BackColor = System.Drawing.Color.Transparent;
      this.followUpNotesLabel.Enabled = false;
      this.followUpNotesLabel.Location = new System.Drawing.Point(8, 221);
      this.followUpNotesLabel.Name = "followUpNotesLabel";
      this.followUpNotesLabel.Size = new System.Drawing.Size(100, 16);
      this.followUpNotesLabel.TabIndex = 12;
      this.followUpNotesLabel.Text = "Follow Up Notes:";
      // 
      // followUpDateLabel
      // 
      this.followUpDateLabel.BackColor = System.Drawing.Color.Transparent;
      this.followUpDateLabel.Enabled = false;
      this.followUpDateLabel.Location = new System.Drawing.Point(260, 197);
      this.followUpDateLabel.Name = "followUpDateLabel";
      this.followUpDateLabel.Size = new System.Drawing.Size(100, 16);
      this.followUpDateLabel.TabIndex = 10;
      this.followUpDateLabel.Text = "Follow Up Date:";
      // 
      // followUpDate
      // 
      this.followUpDate.BackColor = System.Drawing.SystemColors.Window;
      dateButton1.Caption = "Today";
      this.followUpDate.DateButtons.Add(dateButton1);
      this.followUpDate.Enabled = false;
      this.followUpDate.Location = new System.Drawing.Point(361, 193);
      this.followUpDate.Name = "followUpDate";
      this.followUpDate.NonAutoSizeHeight = 20;
      this.followUpDate.ReadOnly = true;
      this.followUpDate.Size = new System.Drawing.Size(88, 21);
      this.followUpDate.TabIndex = 11;
      this.followUpDate.ValueChanged += new System.EventHandler(this.details_ValueChanged);
      // 
      // followUpNotes
      // 
      this.followUpNotes.AcceptsReturn = true;
      this.followUpNotes.AcceptsTab = true;
      this.followUpNotes.Enabled = false;
      this.followUpNotes.Location = new System.Drawing.Point(112, 219);
      this.followUpNotes.Multiline = true;
      this.followUpNotes.Name = "followUpNotes";
      this.followUpNotes.ReadOnly = true;
      this.followUpNotes.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
      this.followUpNotes.Size = new System.Drawing.Size(337, 49);
      this.followUpNotes.TabIndex = 13;
      this.followUpNotes.ValueChanged += new System.EventHandler(this.details_ValueChanged);
      // 
      // noteCategory
      // 
      this.noteCategory.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
      this.noteCategory.Location = new System.Drawing.Point(112, 56);
      this.noteCategory.MaxLength = 50;
      this.noteCategory.Name = "noteCategory";
      this.noteCategory.ReadOnly = true;
      this.noteCategory.Size = new System.Drawing.Size(196, 21);
      this.noteCategory.TabIndex = 4;
      this.noteCategory.ValueChanged += new System.EventHandler(this.details_ValueChanged);
      // 
      // notes
      // 
      this.notes.AcceptsReturn = true;
      this.notes.AcceptsTab = true;
      this.notes.Location = new System.Drawing.Point(112, 108);
      this.notes.Multiline = true;
      this.notes.Name = "notes";
      this.notes.ReadOnly = true;
      this.notes.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
      this.notes.Size = new System.Drawing.Size(674, 80);
      this.notes.TabIndex = 8;
      this.notes.ValueChanged += new System.EventHandler(this.details_ValueChanged);
      // 
      // notesLabel
      // 
      this.notesLabel.BackColor = System.Drawing.Color.Transparent;
      this.notesLabel.Location = new System.Drawing.Point(8, 110);
      this.notesLabel.Name = "notesLabel";
      this.notesLabel.Size = new System.Drawing.Size(100, 16);
      this.notesLabel.TabIndex = 7;
      this.notesLabel.Text = "Notes:";
      // 
      // dateLabel
      // 
      this.dateLabel.BackColor = System.Drawing.Color.Transparent;
      this.dateLabel.Location = new System.Drawing.Point(8, 84);
      this.dateLabel.Name = "dateLabel";
      this.dateLabel.Size = new System.Drawing.Size(100, 16);
      this.dateLabel.TabIndex = 5;
      this.dateLabel.Text = "Date:";
      // 
      // categoryLabel
      // 
      this.categoryLabel.BackColor = System.Drawing.Color.Transparent;
      this.categoryLabel.Location = new System.Drawing.Point(8, 58);
      this.categoryLabel.Name = "categoryLabel";
      this.categoryLabel.Size = new System.Drawing.Size(100, 16);
      this.categoryLabel.TabIndex = 3;
      this.categoryLabel.Text = "Category:";
      // 
      // noteDate
      // 
      this.noteDate.AllowNull = false;
      this.noteDate.BackColor = System.Drawing.SystemColors.Window;
      dateButton2.Caption = "Today";
      this.noteDate.DateButtons.Add(dateButton2);
      this.noteDate.Location = new System.Drawing.Point(112, 82);
      this.noteDate.Name = "noteDate";
      this.noteDate.NonAutoSizeHeight = 20;
      this.noteDate.ReadOnly = true;
      this.noteDate.Size = new System.Drawing.Size(88, 21);
      this.noteDate.TabIndex = 6;
      this.noteDate.ValueChanged += new System.EventHandler(this.details_ValueChanged);
      // 
      // controlLabel
      // 
      appearance1.FontData.SizeInPoints = 14F;
      appearance1.ForeColor = System.Drawing.Color.RoyalBlue;
      this.controlLabel.Appearance = appearance1;
      this.controlLabel.BackColor = System.Drawing.Color.Transparent;
      this.controlLabel.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.controlLabel.Location = new System.Drawing.Point(8, 8);
      this.controlLabel.Name = "controlLabel";
      this.controlLabel.Size = new System.Drawing.Size(535, 24);
      this.controlLabel.TabIndex = 0;
      this.controlLabel.Text = "Employee Notes / Reminders";
      // 
      // dataGrid
      // 
      this.dataGrid.Location = new System.Drawing.Point(8, 36);
      this.dataGrid.Size = new System.Drawing.Size(794, 238);
      this.dataGrid.TabIndex = 1;
      // 
      // EmployeeNotesControl
      // 
      this.Controls.Add(this.backPicture);
      this.Controls.Add(this.backLabel);
      this.Controls.Add(this.selectScreenControl);
      this.Controls.Add(this.controlLabel);
      this.Name = "EmployeeNotesControl";
      this.Load += new System.EventHandler(this.EmployeeNotesControl_Load);
      ((System.ComponentModel.ISupportInitialize)(this.followUpDate)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.followUpNotes)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.noteCategory)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.notes)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.noteDate)).EndInit();
      this.ResumeLayout(false);

		}
		#endregion

		public override string getMenuItemName()
		{
			return "employeeNotesItem";
		}

		private void EmployeeNotesControl_Load(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			getOptions();
			Cursor = Cursors.Default; 

		}
		
		private void getOptions()
		{
			// Loads the category list through optionManager, which is only set in setManagers, so
			// setManagers must run before Load.
			noteCategory.getOptions(false, false);
		}

		private void initialiseGrid()
		{
			dataGrid.DisplayLayout.AutoFitStyle = AutoFitStyle.None;

			// Column order here must match the indexes of the seven-slot value array built in
			// updateGridRow.
			dataGrid.addColumn("Date", "System.DateTime");
			dataGrid.addColumn("Category", "System.String");
			dataGrid.addColumn("Created By", "System.String");
			dataGrid.addColumn("Notes", "System.String");
			dataGrid.addColumn("Follow Up", "System.Boolean");
			dataGrid.addColumn("Follow Up Date", "System.DateTime");
			dataGrid.addColumn("Follow Up Notes", "System.String");
		}

		public void setManagers(AdoConnectionManager ado, ApplicationData ad)
		{
			base.ado = ado;
			appData = ad;
			
			manager.setNoteManagerAdo(ado.getNoteManagerAdo());
			optionManager.setOptionManagerAdo(ado.getOptionManagerAdo());
			noteCategory.setOptionManager(optionManager);
		}

		/// <summary>
		/// Marks the details as changed before enabling or disabling the follow-up fields.
		/// </summary>
		private void followUp_CheckedChanged(object sender, EventArgs e)
		{
			details_ValueChanged(sender, e);
			enableFollowUp(followUp.Checked);
		}

		private void enableFollowUp(bool enable)
		{
			followUpNotesLabel.Enabled = enable;
			followUpDateLabel.Enabled = enable;
			followUpDate.Enabled = enable;
			followUpNotes.Enabled = enable;
		}

		/// <summary>
		/// Builds cell values in column order and either overwrites the given row or appends a new
		/// one when gridRow is null. The row's Tag then points at the note, which saveEmployee
		/// reads back.
		/// </summary>
		private void updateGridRow(EmployeeNoteData data, UltraGridRow gridRow)
		{
			object[] values = new object[7];
			// An unknown category ID gives a null option, which shows as an empty Category cell
			// rather than failing.
			OptionData option = optionManager.getOption(data.getNoteTypeID());

			values[0] = data.getNoteDateTime();
			if (option != null)
				values[1] = option.getName();
			else
				values[1] = string.Empty;
			values[2] = data.getCreatedBy();
			values[3] = data.getNotes();
			values[4] = data.getFollowUp();
			// DateTime.MinValue means no follow-up date; DBNull leaves the cell blank instead of
			// showing the year 0001.
			if (data.getFollowUpDate() == DateTime.MinValue)
				values[5] = DBNull.Value;
			else
				values[5] = data.getFollowUpDate();
			values[6] = data.getFollowUpNotes();
    
			UltraGridRow row = gridRow;
      
			if (row != null)
				dataGrid.updateRow(row.ListIndex, values);
			else 
			{
				dataGrid.addRow(values);
				// addRow appends, so with 3 rows already present the new row is at index 3, which
				// is getRowCount() - 1.
				row = dataGrid.getRow(dataGrid.getRowCount()-1);
			}

			row.Tag = data;
		}

		/// <summary>
		/// Turns alteration detection off while the fields are filled, so loading a note does not
		/// count as an edit. A null note resets the panel to category 0, today's date, and no
		/// follow-up.
		/// </summary>
		protected override void showDetails(BaseData baseData)
		{
			EmployeeNoteData data = baseData as EmployeeNoteData;

			setAlterationDetection(false);
			dataChanged = false;

			if (data != null)
			{
				noteCategory.setSelectedItem(data.getNoteTypeID());
				noteDate.Value = data.getNoteDateTime();
				notes.Text = data.getNotes();
				followUp.Checked = data.getFollowUp();
				if (data.getFollowUpDate() == DateTime.MinValue)
					followUpDate.Value = "";
				else
					followUpDate.Value = data.getFollowUpDate();
				followUpNotes.Text = data.getFollowUpNotes();
			}
			else
			{
				noteCategory.setSelectedItem(0);
				noteDate.Value = DateTime.Today;
				notes.Clear();
				followUp.Checked = false;
				followUpDate.Value = null;
				followUpNotes.Clear();
			}

			// Called explicitly because CheckedChanged does not fire when the checkbox value is
			// unchanged, and the follow-up fields could otherwise keep a stale enabled state.
			enableFollowUp(followUp.Checked);
			setAlterationDetection(true);
		}

		/// <summary>
		/// Matches the ParamName of a validation exception, ignoring case, to the field that should
		/// get focus; unmatched names leave focus where it is.
		/// </summary>
		private void validateControls(string control)
		{
			if (control.ToLower().CompareTo("category") == 0)
				noteCategory.Focus();
			else if (control.ToLower().CompareTo("date") == 0)
				noteDate.Focus();
			else if (control.ToLower().CompareTo("notes") == 0)
				notes.Focus();
			else if (control.ToLower().CompareTo("follow up date") == 0)
				followUpDate.Focus();
		}

		/// <summary>
		/// Reports success when there is no manager; the warning light updates only after a real,
		/// successful delete.
		/// </summary>
		protected override bool deleteData(long id)
		{
			bool success = true;

			if (manager != null)
			{
				success = manager.delete(id);
				if (success)
					UpdateWarningLight(this, new EventArgs());
			}

			return success;
		}

		public override void showEmployee(long id)
		{
      // The employee ID is kept in Tag; saveEmployee reads it back as the owner of new notes.
      this.Tag = id;
			exitEditMode();
			dataGrid.removeAllRows();

			System.Collections.ArrayList notesList = manager.getEmployeeNoteList(id);
			if (notesList != null)
			{
				foreach (EmployeeNoteData data in notesList)
					updateGridRow(data, null);

				dataGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);
				// Selects the first loaded row, which lets the details panel show that note.
				dataGrid.setSelectedRowIndex(0);
				
				enableButtons(true);
			}

			// With no notes, the details panel is reset to blank defaults.
			if (dataGrid.getRowCount() == 0)
				showDetails(null);

			if (appData != null)
				setProfileRestrictions(RestrictionType.HideControl == appData.GetPermission("Employee.NotesReminders"));
		}

		public override bool saveEmployee()
		{
			// Not editing counts as a successful save.
			if (editMode == EditMode.None)
				return true;

			long employeeID;
			bool isUpdate = (editMode == EditMode.Update);
			// Starts true only when haveDetailsChanged reports no change, and is returned
			// unchanged if dataChanged is false.
			bool success = !haveDetailsChanged();
			
			if (Tag == null)
				employeeID = 0;
			else
				employeeID = (long) Tag;

			if ((dataChanged) && (manager != null))
			{
				EmployeeNoteData data = null, copy = new EmployeeNoteData();
				UltraGridRow gridRow = null;
				bool updateWarning = false;

				// An update edits the note on the selected row; with no selected note it falls
				// back to inserting a new one.
				if (isUpdate)
				{
					gridRow = dataGrid.getSelectedRow();
					if (gridRow != null)
             data = gridRow.Tag as EmployeeNoteData;
				}

				if (data == null)
				{
					isUpdate = false;
					data = new EmployeeNoteData();
				}

				// Snapshot used to roll the note back if the update fails.
				data.CopyTo(copy);

				updateWarning = followUp.Checked != data.getFollowUp();

				data.setCalrinixID(employeeID);
				data.setNoteTypeID(noteCategory.getSelectedItem());
				data.setNoteDateTime((DateTime) noteDate.Value);
				data.setCreatedBy((appData != null ? appData.getUser() : ""));
				data.setNotes(notes.Text);
				data.setFollowUp(followUp.Checked);
				// A cleared follow-up date is stored as MinValue. Clearing an existing date, or
				// changing a date, also triggers the warning update.
				if (followUpDate.Value == DBNull.Value)
				{
					if (data.getFollowUpDate() != DateTime.MinValue)
					{
						data.setFollowUpDate(DateTime.MinValue);
						updateWarning = true;
					}
				}
				else if (data.getFollowUpDate() != (DateTime) followUpDate.Value)
				{
					data.setFollowUpDate((DateTime) followUpDate.Value);
					updateWarning = true;
				}
				data.setFollowUpNotes(followUpNotes.Text);

				try
				{
					if (isUpdate)
						success = manager.update(data);
					else
						success = manager.save(ref data);
					// On failure dataChanged stays true, so the edits are still treated as
					// unsaved.
					dataChanged = !success;

					if (isUpdate)
					{
						if (success)
							updateGridRow(data, gridRow);
					}
					else if (success)
					{
						// A new note is shown by reloading the whole list rather than appending a
						// single row.
						showEmployee(employeeID);
					}

					if (updateWarning)
						UpdateWarningLight(this, new EventArgs());
				}
				catch (ArgumentException ex)
				{
					MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					// ParamName names the invalid field so the user is taken to it.
					if (ex.ParamName != null)
						validateControls(ex.ParamName);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}

				if (!success)
				{
					// A failed update restores the row's note from the snapshot; a failed insert
					// used a fresh object, so nothing needs restoring.
					if (isUpdate)
            copy.CopyTo(data);
				}
			}

			return success;
		}
	}
}
