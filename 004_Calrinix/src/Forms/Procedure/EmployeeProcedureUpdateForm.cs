/*
 * A dialog that lists the tasks of one workflow procedure instance for an employee in a task grid.
 * It shows the active task's description, notes and linked document, lets the user move between
 * rows and edit notes where the task stores them, and prints a paged report. A caller supplies
 * managers, employee and procedure ID before the form loads, because Load fills the grid from
 * procedureID. Activating a row loads its details through the workflow. Leaving a row saves
 * changed notes and can block the move. Printing keeps state across pages in pageCount,
 * printStream, finishedText and calrinixPrinting.startRow, all reset in BeginPrint.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Printing;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinToolbars;
using ADODB;
using Calrinix.Document;

namespace Calrinix.Forms.Procedure
{
	public class EmployeeProcedureUpdateForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set through setEmployeeData; printCriteria prints nothing when it is null.
		/// </summary>
		private Calrinix.Data.EmployeeData employeeData;
		private Calrinix.Workflow.Workflow workflow = new Calrinix.Workflow.Workflow();
		private EmployeeManagerData employeeManager = new EmployeeManagerData();
		private DocumentSettingsManagerData settingsManager = new DocumentSettingsManagerData();
		/// <summary>
		/// Stays empty until setProcedureID is called, which must happen before Load because Load
		/// fills the grid from it and printing reads its life-cycle dates.
		/// </summary>
		private string procedureID = string.Empty;

		/// <summary>
		/// Set true when a grid click completes a task and never cleared in this class, so the
		/// caller reads it after the dialog closes.
		/// </summary>
		public bool updateWarningLight;
		/// <summary>
		/// Set true when a grid click reports the procedure's SQL as done, alongside updateDetails.
		/// </summary>
		public bool dataChanged;
		/// <summary>
		/// Set by any edit to the notes box and cleared by showDetails after it loads a row, so
		/// saveDetails writes only notes the user actually changed.
		/// </summary>
		protected bool notesChanged;
		protected CalrinixPrinting calrinixPrinting = new CalrinixPrinting();
		// heading font
		protected System.Drawing.Font headingFont = new Font("Arial", 10);
		// details font
		protected System.Drawing.Font detailsFont = new Font("Arial", 10, System.Drawing.FontStyle.Bold);
		/// <summary>
		/// Counts pages in the current print run; page 1 alone gets the title, criteria and
		/// procedure data.
		/// </summary>
		private int pageCount;
		/// <summary>
		/// False while printStream still holds text that did not fit on the previous page.
		/// </summary>
		protected bool finishedText = true;
		/// <summary>
		/// Text of the current row's description and notes still waiting to be printed; it carries
		/// across pages.
		/// </summary>
		protected string printStream = string.Empty;
		protected Calrinix.Forms.Controls.TaskGrid taskGrid;
		protected Infragistics.Win.Misc.UltraButton cancelButton;
		protected Infragistics.Win.Misc.UltraButton printButton;
		private Infragistics.Win.Printing.UltraPrintPreviewDialog ultraPrintPreviewDialog;
		private Infragistics.Win.Printing.UltraPrintDocument ultraPrintDocument;
		protected Infragistics.Win.UltraWinEditors.UltraTextEditor description;
		protected Infragistics.Win.Misc.UltraLabel descriptionLabel;
		protected Infragistics.Win.Misc.UltraLabel notesLabel;
		protected Infragistics.Win.UltraWinEditors.UltraTextEditor notes;
		protected Infragistics.Win.Misc.UltraButton documentButton;
		protected Infragistics.Win.Misc.UltraButton backButton;
		protected Infragistics.Win.Misc.UltraButton nextButton;
		private System.ComponentModel.IContainer components;

		public EmployeeProcedureUpdateForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmployeeProcedureUpdateForm));
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("GridDataTable", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Status");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Document");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Notes");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			this.taskGrid = new Calrinix.Forms.Controls.TaskGrid();
			this.cancelButton = new Infragistics.Win.Misc.UltraButton();
			this.printButton = new Infragistics.Win.Misc.UltraButton();
			this.ultraPrintPreviewDialog = new Infragistics.Win.Printing.UltraPrintPreviewDialog(this.components);
			this.ultraPrintDocument = new Infragistics.Win.Printing.UltraPrintDocument(this.components);
			this.description = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.descriptionLabel = new Infragistics.Win.Misc.UltraLabel();
			this.notesLabel = new Infragistics.Win.Misc.UltraLabel();
			this.notes = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.documentButton = new Infragistics.Win.Misc.UltraButton();
			this.backButton = new Infragistics.Win.Misc.UltraButton();
			this.nextButton = new Infragistics.Win.Misc.UltraButton();
			((System.ComponentModel.ISupportInitialize)(this.taskGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.description)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.notes)).BeginInit();
			this.SuspendLayout();
			// 
			// taskGrid
			// 
			this.taskGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.MaxWidth = 81;
			ultraGridColumn1.Width = 81;
			ultraGridColumn2.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.MaxWidth = 211;
			ultraGridColumn2.Width = 211;
			ultraGridColumn3.Header.VisiblePosition = 2;
			ultraGridColumn3.MaxWidth = 118;
			ultraGridColumn3.Width = 118;
			ultraGridColumn4.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
			ultraGridColumn4.Header.VisiblePosition = 3;
			ultraGridColumn4.MaxWidth = 211;
			ultraGridColumn4.Width = 208;
			ultraGridBand1.Columns.AddRange(new object[] {
															 ultraGridColumn1,
															 ultraGridColumn2,
															 ultraGridColumn3,
															 ultraGridColumn4});
			this.taskGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			appearance1.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			appearance1.BackColor2 = System.Drawing.Color.Yellow;
			appearance1.ForeColor = System.Drawing.Color.Black;
			this.taskGrid.DisplayLayout.Override.ActiveRowAppearance = appearance1;
			this.taskGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.taskGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.taskGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			this.taskGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			appearance2.BackColor = System.Drawing.Color.Transparent;
			this.taskGrid.DisplayLayout.Override.CardAreaAppearance = appearance2;
			this.taskGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.taskGrid.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			appearance3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(135)), ((System.Byte)(214)));
			appearance3.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(7)), ((System.Byte)(59)), ((System.Byte)(150)));
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance3.FontData.BoldAsString = "True";
			appearance3.FontData.Name = "Arial";
			appearance3.FontData.SizeInPoints = 10F;
			appearance3.ForeColor = System.Drawing.Color.White;
			appearance3.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
			this.taskGrid.DisplayLayout.Override.HeaderAppearance = appearance3;
			this.taskGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			appearance4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(135)), ((System.Byte)(214)));
			appearance4.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(7)), ((System.Byte)(59)), ((System.Byte)(150)));
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.taskGrid.DisplayLayout.Override.RowSelectorAppearance = appearance4;
			this.taskGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.taskGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFixed;
			appearance5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(230)), ((System.Byte)(148)));
			appearance5.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(149)), ((System.Byte)(21)));
			appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.taskGrid.DisplayLayout.Override.SelectedRowAppearance = appearance5;
			this.taskGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.taskGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.taskGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.taskGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.taskGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.taskGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
			this.taskGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.taskGrid.Location = new System.Drawing.Point(8, 8);
			this.taskGrid.Name = "taskGrid";
			this.taskGrid.Size = new System.Drawing.Size(620, 200);
			this.taskGrid.TabIndex = 0;
			this.taskGrid.Click += new System.EventHandler(this.taskGrid_Click);
			this.taskGrid.AfterRowActivate += new System.EventHandler(this.taskGrid_AfterRowActivate);
			this.taskGrid.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.taskGrid_BeforeRowDeactivate);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(553, 352);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 9;
			this.cancelButton.Text = "Close";
			// 
			// printButton
			// 
			this.printButton.Location = new System.Drawing.Point(8, 352);
			this.printButton.Name = "printButton";
			this.printButton.Size = new System.Drawing.Size(75, 23);
			this.printButton.TabIndex = 6;
			this.printButton.Text = "Print";
			this.printButton.Click += new System.EventHandler(this.printButton_Click);
			// 
			// ultraPrintPreviewDialog
			// 
			this.ultraPrintPreviewDialog.Document = this.ultraPrintDocument;
			this.ultraPrintPreviewDialog.Name = "ultraPrintPreviewDialog";
			this.ultraPrintPreviewDialog.PreviewSettings.PageNumberDisplayStyle = Infragistics.Win.Printing.PageNumberDisplayStyle.XofY;
			this.ultraPrintPreviewDialog.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Default;
			// 
			// ultraPrintDocument
			// 
			this.ultraPrintDocument.Footer.TextCenter = "";
			this.ultraPrintDocument.Footer.TextLeft = "";
			this.ultraPrintDocument.Footer.TextRight = "";
			this.ultraPrintDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.ultraPrintDocument_BeginPrint);
			this.ultraPrintDocument.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.ultraPrintDocument_EndPrint);
			this.ultraPrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.ultraPrintDocument_PrintPage);
			// 
			// description
			// 
			this.description.Location = new System.Drawing.Point(88, 216);
			this.description.Name = "description";
			this.description.ReadOnly = true;
			this.description.Size = new System.Drawing.Size(457, 21);
			this.description.TabIndex = 2;
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.Location = new System.Drawing.Point(8, 218);
			this.descriptionLabel.Name = "descriptionLabel";
			this.descriptionLabel.Size = new System.Drawing.Size(69, 16);
			this.descriptionLabel.TabIndex = 1;
			this.descriptionLabel.Text = "Description:";
			// 
			// notesLabel
			// 
			this.notesLabel.Location = new System.Drawing.Point(8, 244);
			this.notesLabel.Name = "notesLabel";
			this.notesLabel.Size = new System.Drawing.Size(69, 16);
			this.notesLabel.TabIndex = 3;
			this.notesLabel.Text = "Notes:";
			// 
			// notes
			// 
			this.notes.Location = new System.Drawing.Point(88, 242);
			this.notes.Multiline = true;
			this.notes.Name = "notes";
			this.notes.ReadOnly = true;
			this.notes.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
			this.notes.Size = new System.Drawing.Size(457, 96);
			this.notes.TabIndex = 4;
			this.notes.TextChanged += new System.EventHandler(this.notes_TextChanged);
			// 
			// documentButton
			// 
			this.documentButton.Location = new System.Drawing.Point(553, 216);
			this.documentButton.Name = "documentButton";
			this.documentButton.Size = new System.Drawing.Size(75, 36);
			this.documentButton.TabIndex = 5;
			this.documentButton.Text = "View Document";
			this.documentButton.Click += new System.EventHandler(this.documentButton_Click);
			// 
			// backButton
			// 
			appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
			appearance6.ImageHAlign = Infragistics.Win.HAlign.Center;
			this.backButton.Appearance = appearance6;
			this.backButton.Location = new System.Drawing.Point(268, 352);
			this.backButton.Name = "backButton";
			this.backButton.Size = new System.Drawing.Size(50, 23);
			this.backButton.TabIndex = 7;
			this.backButton.Click += new System.EventHandler(this.backButton_Click);
			// 
			// nextButton
			// 
			appearance7.Image = ((object)(resources.GetObject("appearance7.Image")));
			appearance7.ImageHAlign = Infragistics.Win.HAlign.Center;
			this.nextButton.Appearance = appearance7;
			this.nextButton.Location = new System.Drawing.Point(319, 352);
			this.nextButton.Name = "nextButton";
			this.nextButton.Size = new System.Drawing.Size(50, 23);
			this.nextButton.TabIndex = 8;
			this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
			// 
			// EmployeeProcedureUpdateForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(247)), ((System.Byte)(253)));
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(637, 382);
			this.ControlBox = false;
			this.Controls.Add(this.nextButton);
			this.Controls.Add(this.backButton);
			this.Controls.Add(this.documentButton);
			this.Controls.Add(this.notes);
			this.Controls.Add(this.notesLabel);
			this.Controls.Add(this.descriptionLabel);
			this.Controls.Add(this.description);
			this.Controls.Add(this.taskGrid);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.printButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "EmployeeProcedureUpdateForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Employee Procedure";
			this.Load += new System.EventHandler(this.EmployeeProcedureUpdateForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.taskGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.description)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.notes)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Hook called when a click finishes the procedure; the base form does nothing.
		/// </summary>
		protected virtual void updateDetails()
		{
		}

		/// <summary>
		/// Base form ignores the data; derived forms override it.
		/// </summary>
		public virtual void setData(BaseData data)
		{

		}

		/// <summary>
		/// Does nothing when ado is null. Otherwise it hands each manager and the grid its
		/// connection, and gives the printer the name of the first company in the list, if there is
		/// one.
		/// </summary>
		public virtual void setManager(AdoConnectionManager ado)
		{
			if (ado != null)
			{
				employeeManager.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());
				settingsManager.setDocumentSettingsManagerAdo(ado.getDocumentSettingsManagerAdo());
				taskGrid.setManagers(ado);
				CompanyManagerData companyManager = new CompanyManagerData();
				companyManager.setCompanyManagerAdo(ado.getCompanyManagerAdo());
				ArrayList list = companyManager.getCompanyList();
				if (list.Count > 0)
				{
					CompanyData company = list[0] as CompanyData;
					if (company != null)
					{
						calrinixPrinting.setCompanyName(company.getName());
					}
				}
			}
		}

		public void setEmployeeData(EmployeeData d)
		{
			this.employeeData = d;
		}

		/// <summary>
		/// Must be called before the form loads.
		/// </summary>
		public void setProcedureID(string instanceID)
		{
			this.procedureID = instanceID;
		}

		/// <summary>
		/// Grid clicks are disabled before the rows are filled, and the print document is set up
		/// with the form caption as its title.
		/// </summary>
		private void EmployeeProcedureUpdateForm_Load(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			this.taskGrid.setEnableGridClick(false);
			this.showTasks(this.procedureID);
			this.calrinixPrinting.initialisePrintDocument(this.ultraPrintDocument, this.Text);
			this.Cursor = Cursors.Default;
		}

		protected void showTasks(string instanceID)
		{
			this.taskGrid.showTasks(instanceID);
		}

		/// <summary>
		/// Only acts on a clicked row; the grid itself reports whether the click completed a task
		/// or the whole procedure.
		/// </summary>
		private void taskGrid_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			UltraGridRow row = this.taskGrid.getRowClicked();
			// check to see if this is complete/details set
			if (row != null)
			{
				// see if a task is complete
				if (this.taskGrid.isProcedureTaskDone())
				{
					this.updateWarningLight = true;
				}
				// see if this completed the procedure
				if (this.taskGrid.isSQLDone())
				{
					this.updateDetails();
					this.dataChanged = true;
				}
			}
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Printing is not started here: the chosen printer settings are copied to the document and
		/// the preview dialog renders and prints it.
		/// </summary>
		private void printButton_Click(object sender, System.EventArgs e)
		{
			PrintDialog printDialog = new PrintDialog();
			printDialog.AllowPrintToFile = false;
			printDialog.Document = this.ultraPrintDocument;
			printDialog.PrinterSettings.Collate = true;
			if (printDialog.ShowDialog() == DialogResult.OK)
			{
				this.ultraPrintDocument.PrinterSettings = printDialog.PrinterSettings;
				this.ultraPrintPreviewDialog.WindowState = System.Windows.Forms.FormWindowState.Maximized;
				this.ultraPrintPreviewDialog.ShowDialog(this);
			}
		}

		/// <summary>
		/// Resets paging state so each preview or print run starts again from row 0 with no
		/// leftover text.
		/// </summary>
		private void ultraPrintDocument_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			this.calrinixPrinting.startRow = 0;
			this.pageCount = 0;
			this.finishedText = true;
			this.printStream = string.Empty;
		}

		private void ultraPrintDocument_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			this.Cursor = Cursors.Default;
		}

		// criteria string
		protected int printCriteria( Rectangle marginBounds, Graphics g)
		{
			int nextY = 0;
			Font criteriaFont = new Font( "Tahoma",14);
			string criteria;
			int linefeed;

			if ((this.employeeManager != null) && (this.employeeData != null))
			{
				criteria = "Employee: " + this.employeeManager.formatName(this.employeeData, NameFormat.Initial);
				linefeed = this.calrinixPrinting.printLine( criteria, criteriaFont, Color.Black, marginBounds, g);
				marginBounds.Y += linefeed; 
				nextY += linefeed;

				criteria = this.workflow.getLifeCycleField(this.procedureID, "Created");
				if (criteria.Length > 0)
				{
					try
					{
						DateTime value = DateTime.Parse(criteria);
						criteria = "Started:" + value.ToShortDateString();
						linefeed = this.calrinixPrinting.printLine( criteria, criteriaFont, Color.Black, marginBounds, g);
						marginBounds.Y += linefeed; 
						nextY += linefeed;
					}
					catch (Exception exception)
					{
						System.Diagnostics.Trace.WriteLine(exception.Message);
					}
				}
				criteria = this.workflow.getLifeCycleModified(this.procedureID);
				if (criteria.Length > 0)
				{
					try
					{
						DateTime value = DateTime.Parse(criteria);
						criteria = "Last Modified: " + value.ToShortDateString();
						linefeed = this.calrinixPrinting.printLine( criteria, criteriaFont, Color.Black, marginBounds, g);
						marginBounds.Y += linefeed; 
						nextY += linefeed;
					}
					catch (Exception exception)
					{
						System.Diagnostics.Trace.WriteLine(exception.Message);
					}
				}
			}
			return nextY;
		}

		// Output the passed in text to the pritner
		// Puts paging into the long text and saves details for next page
		protected int outputStream(	Rectangle printRect,
			Graphics g)
		{
			// Returns 0 when nothing is pending.
			int lastY = 0;

			if (this.printStream.Length > 0)
			{
				// printString sets lastY to the height it used and returns whether all the text
				// fitted. Leftover text stays in printStream for the next page.
				this.finishedText = this.calrinixPrinting.printString(this.printStream, this.calrinixPrinting.defaultFont, System.Drawing.Color.Black, printRect, g, ref lastY);
				// Gap below the text block.
				lastY += 10;
				if (this.finishedText)
				{
					this.printStream = string.Empty;
				}
			}
			return lastY;
		}

		// Allow derived classes to print extra stuff at the top of the printout
		// Default does nothing but return zero
		protected virtual int printProcedureData( Rectangle printRect, Graphics g)
		{
			return 0;
		}

		/// <summary>
		/// Lays out task rows from calrinixPrinting.startRow until the page runs out and stores the
		/// next row to print back into startRow. printRect is passed by ref so the caller sees how
		/// much of the page was used.
		/// </summary>
		private void printStages( ref Rectangle printRect,
			Graphics g)
		{
			int startRow = this.calrinixPrinting.startRow;
			int lastY = 0;
			bool status;
			object document;
			string notes;
			int index;
			// Calculate the height of the font, used later on
			int requiredHeight = (this.detailsFont.Height + 5)*3;

			for (index = startRow; index < this.taskGrid.getRowCount();index++)
			{
				if (requiredHeight > printRect.Height)
					break;

				UltraGridRow row = this.taskGrid.getRow(index);
				if (row != null)
				{
					// The first row gets a "Stage Details" header bar when at least 18 pixels
					// remain; later rows get a 2-pixel separator bar instead.
					if ((index == 0) && (printRect.Height >= 18))
					{
						lastY = this.calrinixPrinting.printLabel("Stage Details",
							new System.Drawing.Font("Microsoft Sans Serif", 8.25F),
							new Size(printRect.Width,16),
							new Point(printRect.X, printRect.Y),
							System.Drawing.Color.AliceBlue,
							System.Drawing.Color.CornflowerBlue,
							g);

						printRect.Y += lastY;
						printRect.Height -= lastY;
					}
					else if ((index > 0) && (printRect.Height >= 2))
					{
						lastY = this.calrinixPrinting.printLabel(string.Empty,
							this.detailsFont,
							new Size(printRect.Width, 2),
							new Point(printRect.X, printRect.Y),
							System.Drawing.Color.AliceBlue,
							System.Drawing.Color.CornflowerBlue,
							g);

						printRect.Y += lastY;
						printRect.Height -= lastY;
					}

					// The Status cell is cast straight to bool.
					status = (bool)this.taskGrid.getCellValue(index, "Status");
					document = this.taskGrid.getCellTag(index, "Document");
					this.calrinixPrinting.printDetails("Status:\t\t", status ? "Complete" : "In Progress", ref printRect, g, this.headingFont, this.detailsFont);
					this.calrinixPrinting.printDetails("Document:\t", document == null ? string.Empty : document.ToString(), ref printRect, g, this.headingFont, this.detailsFont);


					notes = this.taskGrid.getCellText(index, "Notes");
					// The text always starts with the description heading, so the check on the
					// next line is always false and outputStream always runs for each row.
					this.printStream = "Description:\n" + this.taskGrid.getCellText(index, "Description");
					if (notes.Length > 0)
					{
						this.printStream += "\n\nNotes:\n" + notes;
					}
					this.finishedText = (this.printStream.Length == 0);

					lastY = this.outputStream(printRect, g);
					printRect.Y += lastY;
					printRect.Height -= lastY;

					// When the row's text overflows, index moves past this row, so the next page
					// prints only the leftover text instead of the whole row again. For example,
					// with 5 rows and row 2 overflowing, startRow becomes 3.
					if (!this.finishedText)
					{
						index++;
						break;
					}
				}
			}
			// Saved for the next page and for the more-pages test in PrintPage.
			this.calrinixPrinting.startRow = index;
		}

		/// <summary>
		/// Each page first finishes any text left from the previous page. Stage rows are printed
		/// only once that text is done.
		/// </summary>
		private void ultraPrintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			this.pageCount ++;
			Rectangle printRect = e.MarginBounds;
			Graphics g = e.Graphics;
			int lastY = 0;

			// first page needs to print the title
			if (this.pageCount==1)
			{
				lastY = this.calrinixPrinting.printTitle( printRect, g, this.Text) + 5;
				printRect.Y += lastY; 
				printRect.Height -= lastY;

				lastY = this.printCriteria( printRect, g) + 10;
				printRect.Y += lastY; 
				printRect.Height -= lastY;

				lastY = this.printProcedureData( printRect, g) + 10;
				printRect.Y += lastY; 
				printRect.Height -= lastY;
			}

			lastY = this.outputStream(printRect, g);
			printRect.Y += lastY; 
			printRect.Height -= lastY;

			if (this.finishedText)
			{
				printStages(ref printRect, g);
			}

			// Test for another page
			if ((this.taskGrid.getRowCount() - this.calrinixPrinting.startRow > 0) || !this.finishedText)
			{
				e.HasMorePages = true;
			}
		}

		/// <summary>
		/// The row Tag holds the instance ID and the tags of cells 0 and 1 hold the stage and task
		/// IDs. A missing tag or a failed parse clears the details instead.
		/// </summary>
		private void taskGrid_AfterRowActivate(object sender, System.EventArgs e)
		{
			Calrinix.Forms.Controls.TaskGrid grid = sender as Calrinix.Forms.Controls.TaskGrid;
			if (grid != null)
			{
				UltraGridRow row = this.taskGrid.ActiveRow;
				if (row != null)
				{
					try
					{
						// Get the instanceID, stageID and taskID the row cells
						string instanceID = row.Tag.ToString();
						int stageID = Int32.Parse(row.Cells[0].Tag.ToString());
						int taskID = Int32.Parse(row.Cells[1].Tag.ToString());

						this.showDetails(instanceID, stageID, taskID);
					}
					catch ( Exception exception)
					{
						System.Diagnostics.Trace.WriteLine(exception.Message);
						// Clear the details as error
						this.showDetails(string.Empty, 0, 0);
					}
				}
			}
		}

		/// <summary>
		/// Notes stay read-only unless the task's StoresNotes field reads "true", in any case. A
		/// failed lookup shows a warning and also leaves notes read-only.
		/// </summary>
		private void showDetails(string instanceID, int stageID, int taskID)
		{
			bool readOnly = true;

			try
			{
				Recordset recordset = this.workflow.getTask(instanceID, stageID, taskID);
				if (recordset != null)
				{
					this.description.Text = recordset.Fields["Description"].Value.ToString();
					this.notes.Text = recordset.Fields["Notes"].Value.ToString();

					string docuemntGUID = recordset.Fields["GUID"].Value.ToString();
					if (docuemntGUID.Length == 0)
					{
						this.documentButton.Enabled = false;
						this.documentButton.Tag = null;
					}
					else
					{
						this.documentButton.Enabled = true;
						this.documentButton.Tag = docuemntGUID;
					}

					string loginNotes = recordset.Fields["StoresNotes"].Value.ToString().ToLower();
					if (loginNotes.CompareTo("true") == 0)
					{
						readOnly = false;
					}
				}
				else
				{
					this.description.Text = string.Empty;
					this.notes.Text = string.Empty;
					this.documentButton.Tag = null;
				}
			}
			catch (Exception exception)
			{
				MessageBox.Show(exception.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			
			this.notes.ReadOnly = readOnly;
			// Must come after the notes text is set, because setting it raises TextChanged and
			// would otherwise mark the notes as changed.
			this.notesChanged = false;
			enableNavigationButtons();
		}

		/// <summary>
		/// Cancelling keeps the user on the current row when saveDetails refuses, for example when
		/// required notes are empty. An exception is only traced and does not block the move.
		/// </summary>
		private void taskGrid_BeforeRowDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
		{
			Calrinix.Forms.Controls.TaskGrid grid = sender as Calrinix.Forms.Controls.TaskGrid;
			if (grid != null)
			{
				UltraGridRow row = this.taskGrid.ActiveRow;
				if (row != null)
				{
					try
					{
						e.Cancel = !this.saveDetails(row);
					}
					catch ( Exception exception)
					{
						System.Diagnostics.Trace.WriteLine(exception.Message);
					}
				}
			}
		}

		private void notes_TextChanged(object sender, System.EventArgs e)
		{
			this.notesChanged = true;
		}

		/// <summary>
		/// Returns true without writing when nothing changed or the task does not store notes.
		/// Returns false on empty notes for a note-storing task, or on any exception. A successful
		/// save writes through the workflow and mirrors the text into the grid's Notes cell.
		/// </summary>
		protected bool saveDetails(UltraGridRow row)
		{
			bool save = true;
			this.Cursor = Cursors.WaitCursor;

			try
			{
				if ((row != null) &&(this.notesChanged) )
				{
					// Get the instanceID, stageID and taskID the row cells
					string instanceID = row.Tag.ToString();
					int stageID = Int32.Parse(row.Cells[0].Tag.ToString());
					int taskID = Int32.Parse(row.Cells[1].Tag.ToString());

					// see if the notes are necessary
					string storeNotes = this.workflow.getStoresNotes(instanceID, stageID, taskID).ToLower();
					if (storeNotes.CompareTo("true") == 0)
					{
						// display msg
						if (this.notes.Text.Length == 0)
						{
							MessageBox.Show("Please enter some notes.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							save = false;
							this.notes.Focus();
						}
						else
						{
							// store notes + update grid
							this.workflow.setTaskNotes(instanceID, stageID, taskID, this.notes.Text);
							this.taskGrid.setCellValue(row.Index, "Notes", this.notes.Text);
						}
					}
				}
			}
			catch (Exception exception)
			{
				save = false;
				MessageBox.Show(exception.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			this.Cursor = Cursors.Default;
			return save;
		}

		// set the visible of nav buttons
		private void enableNavigationButtons()
		{
			// Index 0 disables Back and the last index disables Next; a single-row grid disables
			// both.
			int index = this.taskGrid.getSelectedRowIndex();
			bool backEnabled = true;
			bool nextEnabled = true;

			// first
			if (index == 0)
				backEnabled = false;

			// last
			if (index == (this.taskGrid.getRowCount()-1))
				nextEnabled = false;

			this.nextButton.Enabled = nextEnabled;
			this.backButton.Enabled = backEnabled;			
		}

		private void documentButton_Click(object sender, System.EventArgs e)
		{
			// Uses settings record 0. The button Tag holds the document GUID, which is joined to
			// the saved-documents folder to form the file path.
			DocumentSettingsData settings = this.settingsManager.getDocumentSettings(0);
			if ((this.documentButton.Tag != null) && (settings != null))
			{
				CalrinixDocument document = new CalrinixDocument();
				document.openDocument(System.IO.Path.Combine(settings.getSavedDocumentsLocation(), this.documentButton.Tag.ToString()));
			}
		}

		private void backButton_Click(object sender, System.EventArgs e)
		{
			this.changeRow(-1);
		}

		private void nextButton_Click(object sender, System.EventArgs e)
		{
			this.changeRow(1);
		}

		// change the selected row, greater 0 go forewards, less than 0 back
		private void changeRow(int increment)
		{
			// Targets outside the grid are ignored, so navigation stops at either end and does not
			// wrap.
			int rowIndex = this.taskGrid.getSelectedRowIndex() + increment;
			if ((rowIndex >= 0) && (rowIndex < this.taskGrid.getRowCount()))
			{
				this.taskGrid.setSelectedVisibleRowIndex(rowIndex);
			}
		}

	}
}
