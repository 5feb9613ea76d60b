/*
 * Form for viewing and editing one employee disciplinary record. setManager wires the ADO
 * connection into the record manager and the outcome drop-down, setData supplies the record, and
 * Load copies its fields into the controls. Saving writes the control values back into the record
 * and calls the manager's update. If the update does not succeed, the record's previous values are
 * restored. Printing renders the detail fields and hands the allegation text on as a print stream.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Forms.Controls.DropDownLists;

namespace Calrinix.Forms.Procedure.Disciplinary
{
	public class EmployeeDisciplinaryUpdateForm : EmployeeProcedureUpdateForm
	{
		private EmployeeDisciplinaryData data = null;
        private EmployeeDisciplinaryManagerData manager = new EmployeeDisciplinaryManagerData();
        private Controls.CalrinixGroupBox detailsGroupBox;
		private Infragistics.Win.Misc.UltraLabel startDateLabel;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo startDate;
		private Infragistics.Win.Misc.UltraLabel expiryDateLabel;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo expiryDate;
		private Infragistics.Win.Misc.UltraLabel outcomeLabel;
		private DataDisciplinaryComboBox outcome;
		private Infragistics.Win.Misc.UltraButton saveButton;
		private Infragistics.Win.Misc.UltraLabel allegationLabel;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor allegation;
		private System.ComponentModel.Container components = null;

		public EmployeeDisciplinaryUpdateForm()
		{
			InitializeComponent();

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

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			Infragistics.Win.UltraWinGrid.UltraGridBand band0 = new Infragistics.Win.UltraWinGrid.UltraGridBand("GridDataTable", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Status");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Document");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Notes");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            this.detailsGroupBox = new Calrinix.Forms.Controls.CalrinixGroupBox();
            this.allegation = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.allegationLabel = new Infragistics.Win.Misc.UltraLabel();
            this.outcomeLabel = new Infragistics.Win.Misc.UltraLabel();
            this.outcome = new Calrinix.Forms.Controls.DropDownLists.DataDisciplinaryComboBox();
            this.startDateLabel = new Infragistics.Win.Misc.UltraLabel();
            this.startDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.expiryDateLabel = new Infragistics.Win.Misc.UltraLabel();
            this.expiryDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.saveButton = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.taskGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.description)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.notes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailsGroupBox)).BeginInit();
            this.detailsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.allegation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.outcome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.expiryDate)).BeginInit();
            this.SuspendLayout();
            // 
            // taskGrid
            // 
            this.taskGrid.Cursor = System.Windows.Forms.Cursors.Default;
            this.taskGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn7.Header.VisiblePosition = 0;
            ultraGridColumn7.MaxWidth = 81;
            ultraGridColumn7.Width = 81;
            ultraGridColumn8.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn8.Header.VisiblePosition = 1;
            ultraGridColumn8.MaxWidth = 211;
            ultraGridColumn8.Width = 211;
            ultraGridColumn9.Header.VisiblePosition = 2;
            ultraGridColumn9.MaxWidth = 118;
            ultraGridColumn9.Width = 118;
            ultraGridColumn10.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn10.Header.VisiblePosition = 3;
            ultraGridColumn10.MaxWidth = 211;
            ultraGridColumn10.Width = 208;
            band0.Columns.AddRange(new object[] {
										ultraGridColumn7,
										ultraGridColumn8,
										ultraGridColumn9,
										ultraGridColumn10});
            this.taskGrid.DisplayLayout.BandsSerializer.Add(band0);
            appearance17.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            appearance17.BackColor2 = System.Drawing.Color.Yellow;
            appearance17.ForeColor = System.Drawing.Color.Black;
            this.taskGrid.DisplayLayout.Override.ActiveRowAppearance = appearance17;
            this.taskGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.taskGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.taskGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.taskGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            appearance18.BackColor = System.Drawing.Color.Transparent;
            this.taskGrid.DisplayLayout.Override.CardAreaAppearance = appearance18;
            this.taskGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.taskGrid.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            appearance19.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(135)), ((System.Byte)(214)));
            appearance19.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(7)), ((System.Byte)(59)), ((System.Byte)(150)));
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance19.FontData.BoldAsString = "True";
            appearance19.FontData.SizeInPoints = 10F;
            appearance19.FontData.Name = "Arial";
            appearance19.ForeColor = System.Drawing.Color.White;
            appearance19.ThemedElementAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.taskGrid.DisplayLayout.Override.HeaderAppearance = appearance19;
            this.taskGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance23.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(135)), ((System.Byte)(214)));
            appearance23.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(7)), ((System.Byte)(59)), ((System.Byte)(150)));
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.taskGrid.DisplayLayout.Override.RowSelectorAppearance = appearance23;
            this.taskGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.taskGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
            appearance49.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(230)), ((System.Byte)(148)));
            appearance49.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(149)), ((System.Byte)(21)));
            appearance49.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.taskGrid.DisplayLayout.Override.SelectedRowAppearance = appearance49;
            this.taskGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.taskGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.taskGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.taskGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.taskGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.taskGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.taskGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.taskGrid.Location = new System.Drawing.Point(8, 178);
            this.taskGrid.Name = "taskGrid";
            this.taskGrid.Size = new System.Drawing.Size(620, 205);
            this.taskGrid.TabIndex = 1;
            this.taskGrid.Tag = "";
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(553, 529);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.TabIndex = 11;
            // 
            // printButton
            // 
            this.printButton.Location = new System.Drawing.Point(8, 529);
            this.printButton.Name = "printButton";
            this.printButton.TabIndex = 7;
            // 
            // description
            // 
            this.description.Location = new System.Drawing.Point(88, 391);
            this.description.Name = "description";
            this.description.TabIndex = 3;
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Location = new System.Drawing.Point(8, 393);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.TabIndex = 2;
            // 
            // notesLabel
            // 
            this.notesLabel.Location = new System.Drawing.Point(8, 419);
            this.notesLabel.Name = "notesLabel";
            this.notesLabel.TabIndex = 4;
            // 
            // notes
            // 
            this.notes.Location = new System.Drawing.Point(88, 417);
            this.notes.Name = "notes";
            this.notes.TabIndex = 5;
            // 
            // documentButton
            // 
            this.documentButton.Location = new System.Drawing.Point(553, 391);
            this.documentButton.Name = "documentButton";
            this.documentButton.TabIndex = 6;
            // 
            // backButton
            // 
            this.backButton.Location = new System.Drawing.Point(268, 529);
            this.backButton.Name = "backButton";
            this.backButton.TabIndex = 8;
            // 
            // nextButton
            // 
            this.nextButton.Location = new System.Drawing.Point(319, 529);
            this.nextButton.Name = "nextButton";
            this.nextButton.TabIndex = 9;
            // 
            // detailsGroupBox
            // 
            appearance31.FontData.BoldAsString = "True";
            this.detailsGroupBox.Appearance = appearance31;
            this.detailsGroupBox.BackColor = System.Drawing.Color.Transparent;
            appearance33.BorderColor = System.Drawing.Color.SteelBlue;
            this.detailsGroupBox.ContentAreaAppearance = appearance33;
            this.detailsGroupBox.Controls.Add(this.allegation);
            this.detailsGroupBox.Controls.Add(this.allegationLabel);
            this.detailsGroupBox.Controls.Add(this.outcomeLabel);
            this.detailsGroupBox.Controls.Add(this.outcome);
            this.detailsGroupBox.Controls.Add(this.startDateLabel);
            this.detailsGroupBox.Controls.Add(this.startDate);
            this.detailsGroupBox.Controls.Add(this.expiryDateLabel);
            this.detailsGroupBox.Controls.Add(this.expiryDate);
            this.detailsGroupBox.Location = new System.Drawing.Point(8, 8);
            this.detailsGroupBox.Name = "detailsGroupBox";
            this.detailsGroupBox.Size = new System.Drawing.Size(620, 157);
            this.detailsGroupBox.SupportThemes = false;
            this.detailsGroupBox.TabIndex = 0;
            this.detailsGroupBox.Text = "Details:";
            // 
            // allegation
            // 
            this.allegation.Location = new System.Drawing.Point(112, 98);
            this.allegation.Multiline = true;
            this.allegation.Name = "allegation";
            this.allegation.Size = new System.Drawing.Size(499, 50);
            this.allegation.TabIndex = 7;
            // 
            // allegationLabel
            // 
            this.allegationLabel.BackColor = System.Drawing.Color.Transparent;
            this.allegationLabel.Location = new System.Drawing.Point(10, 100);
            this.allegationLabel.Name = "allegationLabel";
            this.allegationLabel.Size = new System.Drawing.Size(100, 16);
            this.allegationLabel.TabIndex = 6;
            this.allegationLabel.Text = "Allegation:";
            // 
            // outcomeLabel
            // 
            this.outcomeLabel.BackColor = System.Drawing.Color.Transparent;
            this.outcomeLabel.Location = new System.Drawing.Point(8, 48);
            this.outcomeLabel.Name = "outcomeLabel";
            this.outcomeLabel.Size = new System.Drawing.Size(100, 16);
            this.outcomeLabel.TabIndex = 2;
            this.outcomeLabel.Text = "Outcome:";
            // 
            // outcome
            // 
            this.outcome.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.outcome.Location = new System.Drawing.Point(112, 46);
            this.outcome.MaxLength = 50;
            this.outcome.Name = "outcome";
            this.outcome.Size = new System.Drawing.Size(196, 21);
            this.outcome.TabIndex = 3;
            // 
            // startDateLabel
            // 
            this.startDateLabel.BackColor = System.Drawing.Color.Transparent;
            this.startDateLabel.Location = new System.Drawing.Point(8, 22);
            this.startDateLabel.Name = "startDateLabel";
            this.startDateLabel.Size = new System.Drawing.Size(100, 16);
            this.startDateLabel.TabIndex = 0;
            this.startDateLabel.Text = "Start Date:";
            // 
            // startDate
            // 
            this.startDate.AllowNull = false;
            this.startDate.BackColor = System.Drawing.SystemColors.Window;
            dateButton2.Caption = "Today";
            this.startDate.DateButtons.Add(dateButton2);
            this.startDate.Location = new System.Drawing.Point(112, 20);
            this.startDate.Name = "startDate";
            this.startDate.NonAutoSizeHeight = 20;
            this.startDate.Size = new System.Drawing.Size(88, 21);
            this.startDate.TabIndex = 1;
            // 
            // expiryDateLabel
            // 
            this.expiryDateLabel.BackColor = System.Drawing.Color.Transparent;
            this.expiryDateLabel.Location = new System.Drawing.Point(8, 74);
            this.expiryDateLabel.Name = "expiryDateLabel";
            this.expiryDateLabel.Size = new System.Drawing.Size(100, 16);
            this.expiryDateLabel.TabIndex = 4;
            this.expiryDateLabel.Text = "Expiry Date:";
            // 
            // expiryDate
            // 
            this.expiryDate.BackColor = System.Drawing.SystemColors.Window;
            dateButton1.Caption = "Today";
            this.expiryDate.DateButtons.Add(dateButton1);
            this.expiryDate.Location = new System.Drawing.Point(112, 72);
            this.expiryDate.Name = "expiryDate";
            this.expiryDate.NonAutoSizeHeight = 20;
            this.expiryDate.Size = new System.Drawing.Size(88, 21);
            this.expiryDate.TabIndex = 5;
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(474, 529);
            this.saveButton.Name = "saveButton";
            this.saveButton.TabIndex = 10;
            this.saveButton.Text = "Save";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // EmployeeDisciplinaryUpdateForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(247)), ((System.Byte)(253)));
            this.ClientSize = new System.Drawing.Size(637, 560);
            this.Controls.Add(this.detailsGroupBox);
            this.Controls.Add(this.saveButton);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.MaximizeBox = false;
            this.Name = "EmployeeDisciplinaryUpdateForm";
            this.Text = "Employee Disciplinary";
            this.Load += new System.EventHandler(this.EmployeeDisciplinaryUpdateForm_Load);
            this.Controls.SetChildIndex(this.saveButton, 0);
            this.Controls.SetChildIndex(this.detailsGroupBox, 0);
            this.Controls.SetChildIndex(this.cancelButton, 0);
            this.Controls.SetChildIndex(this.taskGrid, 0);
            this.Controls.SetChildIndex(this.printButton, 0);
            this.Controls.SetChildIndex(this.description, 0);
            this.Controls.SetChildIndex(this.descriptionLabel, 0);
            this.Controls.SetChildIndex(this.notesLabel, 0);
            this.Controls.SetChildIndex(this.notes, 0);
            this.Controls.SetChildIndex(this.documentButton, 0);
            this.Controls.SetChildIndex(this.backButton, 0);
            this.Controls.SetChildIndex(this.nextButton, 0);
            ((System.ComponentModel.ISupportInitialize)(this.taskGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.description)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.notes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailsGroupBox)).EndInit();
            this.detailsGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.allegation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.outcome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.expiryDate)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion

		public override void setManager(AdoConnectionManager ado)
		{
			OptionManagerData opt = new OptionManagerData();

			manager.setEmployeeDisciplinaryManagerAdo(ado.getEmployeeDisciplinaryManagerAdo());
			opt.setOptionManagerAdo(ado.getOptionManagerAdo());

			outcome.setOptionManager(opt);
			outcome.getOptions(false, false);

			// Defaults the outcome to the first entry so a new record has a value; a stored
			// outcome replaces this later in showDetails.
			if(outcome.Items.Count > 0)
			{
				outcome.SelectedIndex = 0;
			}

			// Base wiring runs after this form's own manager and drop-down are ready.
			base.setManager(ado);
		}

		public override void setData(BaseData d)
		{
			// A record of another type leaves data null, so showDetails and saving do nothing.
			data = d as EmployeeDisciplinaryData;
		}

		private void EmployeeDisciplinaryUpdateForm_Load(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			showDetails();
			this.Cursor = Cursors.Default;
		}

		private void showDetails()
		{
			if(data != null)
			{
				startDate.Value = data.getStartDate();
				outcome.setSelectedItem(data.getOutcomeID());
				// DateTime.MinValue marks "no expiry date" and is shown as an empty field;
				// saveEmployee turns an empty (DBNull) field back into MinValue.
				if(data.getExpiryDate() == System.DateTime.MinValue)
				{
					expiryDate.Value = string.Empty;
				}
				else
				{
					expiryDate.Value = data.getExpiryDate();
				}
				allegation.Text = data.getAllegation();
			}
		}

		protected override void updateDetails()
		{
			if(data != null && manager != null)
			{
                // Reloads the record by its ID, replacing the local copy, then refreshes the
                // controls.
                data = manager.getDisciplinary(data.getID());
				showDetails();
			}		
		}

		#region Save Detail
		protected void saveButton_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;

			// Pending task notes for the selected grid row are saved before the record itself.
			if(notesChanged)
			{
				saveDetails(taskGrid.getSelectedRow());
			}

			dataChanged = saveEmployee();

			this.Cursor = Cursors.Default;

			// The form closes with OK only when saveEmployee reports success; otherwise it stays
			// open with the user's edits.
			if(dataChanged)
			{
				this.DialogResult = DialogResult.OK;
				Close();
			}	
		}

		public bool saveEmployee()
		{
			if(data == null)
			{
				return false;
			}
			
			bool returnCode = false;

			if(manager != null)
			{
				// Snapshot taken before the controls overwrite the record, so a failed or throwing
				// update can be rolled back below.
				EmployeeDisciplinaryData revertData = new EmployeeDisciplinaryData();
				data.CopyTo(revertData);

				// startDate has AllowNull set to false, so its Value is expected to hold a
				// DateTime here.
				data.setStartDate((DateTime)startDate.Value);
				data.setOutcomeID(outcome.getSelectedItem());
				if(expiryDate.Value == System.DBNull.Value)
				{
					data.setExpiryDate(System.DateTime.MinValue);
				}
				else
				{
					data.setExpiryDate((DateTime)expiryDate.Value);
				}
				data.setAllegation(allegation.Text);

				try
				{
					returnCode = manager.update(data);						

					if (returnCode == true)
					{
						manager.update(data);
						updateWarningLight = true;
					}
				}
				catch(System.ArgumentException exc)
				{
					this.Cursor = Cursors.Default;
					MessageBox.Show(exc.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					// The exception's ParamName chooses which control gets focus.
					validateControls(exc.ParamName);
				}
				catch(System.Exception exc)
				{
					this.Cursor = Cursors.Default;
					MessageBox.Show(exc.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}

				// Reached both when update returns false and after a caught exception, since
				// returnCode is still false then.
				if(returnCode == false)
				{
					revertData.CopyTo(data);
				}
			}

			return returnCode;
		}

		private void validateControls(string control)
		{
			// Compares case-insensitively, so "Expiry Date" and "expiry date" both focus
			// expiryDate; any other name leaves focus where it is.
			if(control.ToLower().CompareTo("outcome") == 0) 
			{
				outcome.Focus();
			}
			else if(control.ToLower().CompareTo("expiry date") == 0)
			{
				expiryDate.Focus();
			}
		}
		#endregion

		protected override int printProcedureData(Rectangle printRect, Graphics g)
		{
			int printedHeight = 0, labelHeight = 0;

			// Prints a title band, then the three detail lines, moving printRect down and
			// shrinking it by each printed height. The returned height counts only these, not the
			// allegation.
			labelHeight = calrinixPrinting.printLabel("Disciplinary Details", new Font("Microsoft Sans Serif", 8.25f), new Size(printRect.Width, 16),
				new Point(printRect.X, printRect.Y), Color.AliceBlue, Color.CornflowerBlue, g);
			printRect.Y += labelHeight;
			printRect.Height -= labelHeight;
			printedHeight += labelHeight;

			labelHeight = calrinixPrinting.printDetails("Start Date:\t", this.startDate.Text, ref printRect, g, headingFont, detailsFont);
			labelHeight += calrinixPrinting.printDetails("Outcome:\t", this.outcome.Text, ref printRect, g, headingFont, detailsFont);
			labelHeight += calrinixPrinting.printDetails("Expiry Date:\t", this.expiryDate.Text, ref printRect, g, headingFont, detailsFont);
			printRect.Y += labelHeight;
			printRect.Height -= labelHeight;
			printedHeight += labelHeight;

			// The allegation goes into printStream, which is printed outside this method rather
			// than laid out here.
			printStream = "Allegation:\n" + this.allegation.Text;

			finishedText = (printStream.Length == 0);

			return printedHeight;
		}
	}
}
