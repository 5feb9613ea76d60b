/*
 * Shows one absence record, together with the employee's name and their latest job, in a read-only
 * dialog. The caller passes in a connection manager and the data through setConnectionManager and
 * setData, then shows the form. Its Load event calls setDetails, which fills every control. Option
 * IDs for job, department, location, category and reason are turned into names through the option
 * manager. The absence cost is the duration in days times the job's cost per day. The Close button
 * is the form's CancelButton, so Escape or a click ends the dialog with DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Shared;
using Calrinix.Controls;
using Calrinix.Forms.Controls;

namespace ESafeManager.Forms
{
	public class AttendanceDetailsForm : System.Windows.Forms.Form
	{
		#region [Private Members]
		/// <summary>
		/// Supplies the option and employee-job ADO objects; when it is null, position, department,
		/// location, category and reason stay blank and the absence cost is zero.
		/// </summary>
		private AdoConnectionManager adoManager;
		/// <summary>
		/// Form-owned instances filled by setData and read only in setDetails; null means that
		/// section stays empty.
		/// </summary>
		private EmployeeAttendanceData attendanceData;
        private EmployeeData employeeData;
        #endregion
		private System.ComponentModel.IContainer components;
		private Calrinix.Forms.Controls.CalrinixGroupBox employeeGroupBox;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor employeeName;
		private Infragistics.Win.Misc.UltraLabel employeeNameLabel;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor location;
		private Infragistics.Win.Misc.UltraLabel locationLabel;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor department;
		private Infragistics.Win.Misc.UltraLabel departmentLabel;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor position;
		private Infragistics.Win.Misc.UltraLabel positionLabel;
		private Calrinix.Forms.Controls.CalrinixGroupBox absenceGroupBox;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor endDate;
		private Infragistics.Win.Misc.UltraLabel endDateLabel;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor reason;
		private Infragistics.Win.Misc.UltraLabel reasonLabel;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor category;
		private Infragistics.Win.Misc.UltraLabel categoryLabel;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor startDate;
		private Infragistics.Win.Misc.UltraLabel startDateLabel;
		private Infragistics.Win.Misc.UltraLabel durationLabel;
		private Infragistics.Win.Misc.UltraLabel absenceCostLabel;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor notified;
		private Infragistics.Win.Misc.UltraLabel notifiedLabel;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor followUpDate;
		private Infragistics.Win.Misc.UltraLabel followUpDateLabel;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor followUp;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor notes;
		private Calrinix.Forms.Controls.CalrinixGroupBox notesGroupBox;
		private Infragistics.Win.Misc.UltraButton closeButton;
		private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor absenceCost;
		private Calrinix.Controls.CalrinixNumericEditor duration;

		public AttendanceDetailsForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void back_Click(object sender, System.EventArgs e)
		{
            this.Close();
		}

		public void setConnectionManager(Calrinix.Ado.AdoConnectionManager ado)
		{
			this.adoManager = ado;
		}

		/// <summary>
		/// Must be called before the form loads, since setDetails reads these fields once on Load.
		/// Each argument is passed to CopyTo into an instance the form creates or reuses from an
		/// earlier call, and a null argument sets the matching field to null.
		/// </summary>
		public void setData(EmployeeAttendanceData att, EmployeeData emp )
		{
			if ( att != null )
			{
				if ( this.attendanceData == null )
				{
					this.attendanceData = new EmployeeAttendanceData();
				}
				att.CopyTo( this.attendanceData );
			}
			else
			{
				this.attendanceData = null;
			}
			if ( emp != null )
			{
				if ( this.employeeData == null )
				{
					this.employeeData = new EmployeeData();
				}
				emp.CopyTo( this.employeeData );

			}
			else
			{
				this.employeeData = null;
			}

		}

		/// <summary>
		/// The wait cursor covers the database lookups in setDetails.
		/// </summary>
		private void AttendanceDetailsForm_Load(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			this.setDetails();
			this.Cursor = Cursors.Default;
		}

        private void setDetails()
		{
			// Stays 0 when there is no employee, and getLatestJob is still called with that 0.
			long employeeID = 0;
			// Stays 0 unless a latest job is found while the option manager exists, and in that
			// case the computed absence cost is 0.
			decimal absenceCostPerDay = 0;
			OptionData opt = null;
			OptionManagerData optionManagerData = null;
			if ( this.adoManager != null )
			{
				optionManagerData = new OptionManagerData();
				optionManagerData.setOptionManagerAdo( this.adoManager.getOptionManagerAdo() );
			}
			if ( this.employeeData != null )
			{
				EmployeeManagerData empMgrData = new EmployeeManagerData();

				employeeID = this.employeeData.getID();
				this.employeeName.Text = empMgrData.formatName( this.employeeData, NameFormat.LastNameFirst);
			}
			if ( this.adoManager != null )
			{
				EmployeeJobManagerData empJobMgrData = new EmployeeJobManagerData();
				empJobMgrData.setEmployeeJobManagerAdo( this.adoManager.getEmployeeJobManagerAdo() );
				// The latest job comes from the employee-job ADO.
				EmployeeJobData employeeJob = empJobMgrData.getLatestJob( employeeID );
				if ( employeeJob != null  )
				{
					if ( optionManagerData != null )
					{
						absenceCostPerDay = employeeJob.getAbsenceCostPerDay();
						// The job, department and location IDs are each resolved to a name, and an
						// unknown ID gives an empty string.
						opt = optionManagerData.getOption( employeeJob.getJobID() );
						this.position.Text = opt != null ? opt.getName() : String.Empty;

						opt = optionManagerData.getOption( employeeJob.getDepartmentID() );
						this.department.Text = opt != null ? opt.getName() : String.Empty;

						opt = optionManagerData.getOption( employeeJob.getLocationID() );
						this.location.Text = opt != null ? opt.getName() : String.Empty;
					}
				}
			}
			if ( this.attendanceData != null )
			{
				this.startDate.Text = ((BaseExtendedData)attendanceData).getStartDate().ToShortDateString();
				// DateTime.MinValue marks a missing end date, so the End Date box is left empty.
				if ( ((BaseExtendedData)attendanceData).getEndDate() != DateTime.MinValue )
				{
					this.endDate.Text = ((BaseExtendedData)attendanceData).getEndDate().ToShortDateString();
				}
				this.duration.Value = this.attendanceData.getDurationDays();

				// Category and reason are resolved the same way, and both stay blank without an
				// option manager.
				opt = optionManagerData != null ? optionManagerData.getOption( this.attendanceData.getCategoryID() ) : null;
				this.category.Text = opt != null ? opt.getName() : String.Empty;

				opt = optionManagerData != null ? optionManagerData.getOption( this.attendanceData.getReasonID() ) : null;
				this.reason.Text = opt != null ? opt.getName() : String.Empty;

				this.followUp.Checked = attendanceData.getFollowUp();
				// The follow-up date uses the same MinValue convention as the end date.
				if ( attendanceData.getFollowUpDate() != DateTime.MinValue )
				{
					this.followUpDate.Text = attendanceData.getFollowUpDate().ToShortDateString();
				}

				// The duration is converted through double to decimal before the multiplication;
				// for example, 2.5 days at 120.00 per day gives 300.00.
				this.absenceCost.Value = ((decimal)(double)attendanceData.getDurationDays())*absenceCostPerDay;

				this.notified.Text = this.attendanceData.getPersonNotified();
				this.notes.Text = ((BaseExtendedData)this.attendanceData).getNotes();
			}
			else
			{
				// With no absence record only the duration is reset to 0, and the other fields
				// keep their designer defaults.
				this.duration.Value = 0d;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer's component container only when called from Dispose, not from
			// a finalizer.
			if ( disposing )
			{
				if (components != null)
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.employeeGroupBox = new Calrinix.Forms.Controls.CalrinixGroupBox();
            this.position = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.positionLabel = new Infragistics.Win.Misc.UltraLabel();
            this.location = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.locationLabel = new Infragistics.Win.Misc.UltraLabel();
            this.department = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.departmentLabel = new Infragistics.Win.Misc.UltraLabel();
            this.employeeName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.employeeNameLabel = new Infragistics.Win.Misc.UltraLabel();
            this.absenceGroupBox = new Calrinix.Forms.Controls.CalrinixGroupBox();
            this.duration = new Calrinix.Controls.CalrinixNumericEditor();
            this.absenceCost = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.followUpDate = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.followUpDateLabel = new Infragistics.Win.Misc.UltraLabel();
            this.followUp = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.absenceCostLabel = new Infragistics.Win.Misc.UltraLabel();
            this.notified = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.notifiedLabel = new Infragistics.Win.Misc.UltraLabel();
            this.durationLabel = new Infragistics.Win.Misc.UltraLabel();
            this.endDate = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.endDateLabel = new Infragistics.Win.Misc.UltraLabel();
            this.reason = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.reasonLabel = new Infragistics.Win.Misc.UltraLabel();
            this.category = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.categoryLabel = new Infragistics.Win.Misc.UltraLabel();
            this.startDate = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.startDateLabel = new Infragistics.Win.Misc.UltraLabel();
            this.notes = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.notesGroupBox = new Calrinix.Forms.Controls.CalrinixGroupBox();
            this.closeButton = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.employeeGroupBox)).BeginInit();
            this.employeeGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.position)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.location)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.department)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.employeeName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.absenceGroupBox)).BeginInit();
            this.absenceGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.duration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.absenceCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.followUpDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.notified)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reason)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.category)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.notes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.notesGroupBox)).BeginInit();
            this.notesGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // employeeGroupBox
            // 
            appearance1.FontData.BoldAsString = "True";
            this.employeeGroupBox.Appearance = appearance1;
            this.employeeGroupBox.BackColor = System.Drawing.Color.Transparent;
            appearance2.BorderColor = System.Drawing.Color.SteelBlue;
            this.employeeGroupBox.ContentAreaAppearance = appearance2;
            this.employeeGroupBox.Controls.Add(this.position);
            this.employeeGroupBox.Controls.Add(this.positionLabel);
            this.employeeGroupBox.Controls.Add(this.location);
            this.employeeGroupBox.Controls.Add(this.locationLabel);
            this.employeeGroupBox.Controls.Add(this.department);
            this.employeeGroupBox.Controls.Add(this.departmentLabel);
            this.employeeGroupBox.Controls.Add(this.employeeName);
            this.employeeGroupBox.Controls.Add(this.employeeNameLabel);
            this.employeeGroupBox.Location = new System.Drawing.Point(326, 8);
            this.employeeGroupBox.Name = "employeeGroupBox";
            this.employeeGroupBox.Size = new System.Drawing.Size(310, 131);
            this.employeeGroupBox.SupportThemes = false;
            this.employeeGroupBox.TabIndex = 1;
            this.employeeGroupBox.Text = "Employee Details";
            // 
            // position
            // 
            this.position.Location = new System.Drawing.Point(112, 50);
            this.position.Name = "position";
            this.position.ReadOnly = true;
            this.position.Size = new System.Drawing.Size(190, 21);
            this.position.TabIndex = 3;
            // 
            // positionLabel
            // 
            this.positionLabel.Location = new System.Drawing.Point(8, 52);
            this.positionLabel.Name = "positionLabel";
            this.positionLabel.Size = new System.Drawing.Size(100, 16);
            this.positionLabel.TabIndex = 2;
            this.positionLabel.Text = "Position:";
            // 
            // location
            // 
            this.location.Location = new System.Drawing.Point(112, 102);
            this.location.Name = "location";
            this.location.ReadOnly = true;
            this.location.Size = new System.Drawing.Size(190, 21);
            this.location.TabIndex = 7;
            // 
            // locationLabel
            // 
            this.locationLabel.Location = new System.Drawing.Point(8, 104);
            this.locationLabel.Name = "locationLabel";
            this.locationLabel.Size = new System.Drawing.Size(100, 16);
            this.locationLabel.TabIndex = 6;
            this.locationLabel.Text = "Location:";
            // 
            // department
            // 
            this.department.Location = new System.Drawing.Point(112, 76);
            this.department.Name = "department";
            this.department.ReadOnly = true;
            this.department.Size = new System.Drawing.Size(190, 21);
            this.department.TabIndex = 5;
            // 
            // departmentLabel
            // 
            this.departmentLabel.Location = new System.Drawing.Point(8, 78);
            this.departmentLabel.Name = "departmentLabel";
            this.departmentLabel.Size = new System.Drawing.Size(100, 16);
            this.departmentLabel.TabIndex = 4;
            this.departmentLabel.Text = "Department:";
            // 
            // employeeName
            // 
            this.employeeName.Location = new System.Drawing.Point(112, 24);
            this.employeeName.Name = "employeeName";
            this.employeeName.ReadOnly = true;
            this.employeeName.Size = new System.Drawing.Size(190, 21);
            this.employeeName.TabIndex = 1;
            // 
            // employeeNameLabel
            // 
            this.employeeNameLabel.Location = new System.Drawing.Point(8, 26);
            this.employeeNameLabel.Name = "employeeNameLabel";
            this.employeeNameLabel.Size = new System.Drawing.Size(100, 16);
            this.employeeNameLabel.TabIndex = 0;
            this.employeeNameLabel.Text = "Employee:";
            // 
            // absenceGroupBox
            // 
            appearance3.FontData.BoldAsString = "True";
            this.absenceGroupBox.Appearance = appearance3;
            this.absenceGroupBox.BackColor = System.Drawing.Color.Transparent;
            appearance4.BorderColor = System.Drawing.Color.SteelBlue;
            this.absenceGroupBox.ContentAreaAppearance = appearance4;
            this.absenceGroupBox.Controls.Add(this.duration);
            this.absenceGroupBox.Controls.Add(this.absenceCost);
            this.absenceGroupBox.Controls.Add(this.followUpDate);
            this.absenceGroupBox.Controls.Add(this.followUpDateLabel);
            this.absenceGroupBox.Controls.Add(this.followUp);
            this.absenceGroupBox.Controls.Add(this.absenceCostLabel);
            this.absenceGroupBox.Controls.Add(this.notified);
            this.absenceGroupBox.Controls.Add(this.notifiedLabel);
            this.absenceGroupBox.Controls.Add(this.durationLabel);
            this.absenceGroupBox.Controls.Add(this.endDate);
            this.absenceGroupBox.Controls.Add(this.endDateLabel);
            this.absenceGroupBox.Controls.Add(this.reason);
            this.absenceGroupBox.Controls.Add(this.reasonLabel);
            this.absenceGroupBox.Controls.Add(this.category);
            this.absenceGroupBox.Controls.Add(this.categoryLabel);
            this.absenceGroupBox.Controls.Add(this.startDate);
            this.absenceGroupBox.Controls.Add(this.startDateLabel);
            this.absenceGroupBox.Location = new System.Drawing.Point(8, 8);
            this.absenceGroupBox.Name = "absenceGroupBox";
            this.absenceGroupBox.Size = new System.Drawing.Size(310, 259);
            this.absenceGroupBox.SupportThemes = false;
            this.absenceGroupBox.TabIndex = 0;
            this.absenceGroupBox.Text = "Absence Details";
            // 
            // duration
            // 
            this.duration.Location = new System.Drawing.Point(112, 76);
            this.duration.MaskInput = "{LOC}-nnnnnnnnnn.nn";
            this.duration.Name = "duration";
            this.duration.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
            this.duration.PromptChar = ' ';
            this.duration.ReadOnly = true;
            this.duration.Size = new System.Drawing.Size(88, 21);
            this.duration.TabIndex = 5;
            // 
            // absenceCost
            // 
            this.absenceCost.Location = new System.Drawing.Point(112, 180);
            this.absenceCost.Name = "absenceCost";
            this.absenceCost.PromptChar = ' ';
            this.absenceCost.ReadOnly = true;
            this.absenceCost.Size = new System.Drawing.Size(88, 21);
            this.absenceCost.TabIndex = 13;
            // 
            // followUpDate
            // 
            this.followUpDate.Location = new System.Drawing.Point(112, 230);
            this.followUpDate.Name = "followUpDate";
            this.followUpDate.ReadOnly = true;
            this.followUpDate.Size = new System.Drawing.Size(88, 21);
            this.followUpDate.TabIndex = 16;
            // 
            // followUpDateLabel
            // 
            this.followUpDateLabel.Location = new System.Drawing.Point(8, 232);
            this.followUpDateLabel.Name = "followUpDateLabel";
            this.followUpDateLabel.Size = new System.Drawing.Size(100, 16);
            this.followUpDateLabel.TabIndex = 15;
            this.followUpDateLabel.Text = "Follow Up Date:";
            // 
            // followUp
            // 
            this.followUp.Enabled = false;
            this.followUp.Location = new System.Drawing.Point(112, 206);
            this.followUp.Name = "followUp";
            this.followUp.Size = new System.Drawing.Size(120, 20);
            this.followUp.TabIndex = 14;
            this.followUp.Text = "Flag For Follow Up";
            // 
            // absenceCostLabel
            // 
            this.absenceCostLabel.Location = new System.Drawing.Point(8, 182);
            this.absenceCostLabel.Name = "absenceCostLabel";
            this.absenceCostLabel.Size = new System.Drawing.Size(100, 16);
            this.absenceCostLabel.TabIndex = 12;
            this.absenceCostLabel.Text = "Absence Cost:";
            // 
            // notified
            // 
            this.notified.Location = new System.Drawing.Point(112, 154);
            this.notified.Name = "notified";
            this.notified.ReadOnly = true;
            this.notified.Size = new System.Drawing.Size(190, 21);
            this.notified.TabIndex = 11;
            // 
            // notifiedLabel
            // 
            this.notifiedLabel.Location = new System.Drawing.Point(8, 156);
            this.notifiedLabel.Name = "notifiedLabel";
            this.notifiedLabel.Size = new System.Drawing.Size(100, 16);
            this.notifiedLabel.TabIndex = 10;
            this.notifiedLabel.Text = "Notified:";
            // 
            // durationLabel
            // 
            this.durationLabel.Location = new System.Drawing.Point(8, 78);
            this.durationLabel.Name = "durationLabel";
            this.durationLabel.Size = new System.Drawing.Size(100, 16);
            this.durationLabel.TabIndex = 4;
            this.durationLabel.Text = "Duration:";
            // 
            // endDate
            // 
            this.endDate.Location = new System.Drawing.Point(112, 50);
            this.endDate.Name = "endDate";
            this.endDate.ReadOnly = true;
            this.endDate.Size = new System.Drawing.Size(88, 21);
            this.endDate.TabIndex = 3;
            // 
            // endDateLabel
            // 
            this.endDateLabel.Location = new System.Drawing.Point(8, 52);
            this.endDateLabel.Name = "endDateLabel";
            this.endDateLabel.Size = new System.Drawing.Size(100, 16);
            this.endDateLabel.TabIndex = 2;
            this.endDateLabel.Text = "End Date:";
            // 
            // reason
            // 
            this.reason.Location = new System.Drawing.Point(112, 128);
            this.reason.Name = "reason";
            this.reason.ReadOnly = true;
            this.reason.Size = new System.Drawing.Size(190, 21);
            this.reason.TabIndex = 9;
            // 
            // reasonLabel
            // 
            this.reasonLabel.Location = new System.Drawing.Point(8, 130);
            this.reasonLabel.Name = "reasonLabel";
            this.reasonLabel.Size = new System.Drawing.Size(100, 16);
            this.reasonLabel.TabIndex = 8;
            this.reasonLabel.Text = "Reason:";
            // 
            // category
            // 
            this.category.Location = new System.Drawing.Point(112, 102);
            this.category.Name = "category";
            this.category.ReadOnly = true;
            this.category.Size = new System.Drawing.Size(190, 21);
            this.category.TabIndex = 7;
            // 
            // categoryLabel
            // 
            this.categoryLabel.Location = new System.Drawing.Point(8, 104);
            this.categoryLabel.Name = "categoryLabel";
            this.categoryLabel.Size = new System.Drawing.Size(100, 16);
            this.categoryLabel.TabIndex = 6;
            this.categoryLabel.Text = "Category:";
            // 
            // startDate
            // 
            this.startDate.Location = new System.Drawing.Point(112, 24);
            this.startDate.Name = "startDate";
            this.startDate.ReadOnly = true;
            this.startDate.Size = new System.Drawing.Size(88, 21);
            this.startDate.TabIndex = 1;
            // 
            // startDateLabel
            // 
            this.startDateLabel.Location = new System.Drawing.Point(8, 26);
            this.startDateLabel.Name = "startDateLabel";
            this.startDateLabel.Size = new System.Drawing.Size(100, 16);
            this.startDateLabel.TabIndex = 0;
            this.startDateLabel.Text = "Start Date:";
            // 
            // notes
            // 
            this.notes.Location = new System.Drawing.Point(8, 24);
            this.notes.Multiline = true;
            this.notes.Name = "notes";
            this.notes.ReadOnly = true;
            this.notes.Size = new System.Drawing.Size(294, 92);
            this.notes.TabIndex = 0;
            // 
            // notesGroupBox
            // 
            appearance5.FontData.BoldAsString = "True";
            this.notesGroupBox.Appearance = appearance5;
            this.notesGroupBox.BackColor = System.Drawing.Color.Transparent;
            appearance6.BorderColor = System.Drawing.Color.SteelBlue;
            this.notesGroupBox.ContentAreaAppearance = appearance6;
            this.notesGroupBox.Controls.Add(this.notes);
            this.notesGroupBox.Location = new System.Drawing.Point(326, 143);
            this.notesGroupBox.Name = "notesGroupBox";
            this.notesGroupBox.Size = new System.Drawing.Size(310, 124);
            this.notesGroupBox.SupportThemes = false;
            this.notesGroupBox.TabIndex = 2;
            this.notesGroupBox.Text = "Notes";
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(284, 275);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 3;
            this.closeButton.Text = "Close";
            // 
            // AttendanceDetailsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(644, 306);
            this.ControlBox = false;
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.notesGroupBox);
            this.Controls.Add(this.absenceGroupBox);
            this.Controls.Add(this.employeeGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "AttendanceDetailsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Attendance Details";
            this.Load += new System.EventHandler(this.AttendanceDetailsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.employeeGroupBox)).EndInit();
            this.employeeGroupBox.ResumeLayout(false);
            this.employeeGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.position)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.location)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.department)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.employeeName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.absenceGroupBox)).EndInit();
            this.absenceGroupBox.ResumeLayout(false);
            this.absenceGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.duration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.absenceCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.followUpDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.notified)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reason)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.category)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.notes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.notesGroupBox)).EndInit();
            this.notesGroupBox.ResumeLayout(false);
            this.notesGroupBox.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
