/*
 * Builds a home panel of icon buttons, each paired with a bold, hot-tracked label, and both share
 * one click handler. Most handlers raise a public event so the host can open the matching screen.
 * The excellence handler opens a dialog itself, and the absence handler launches an executable
 * from the application's folder. The host should call setManager and setApplicationData first: the
 * connection manager feeds the embedded task warning control and the dialogs, and the application
 * data drives permission checks and the warning-light filter. Task requests from the warning
 * control go out through the same ShowTasks event as the tasks button.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Forms;
using Calrinix.Forms.Excellence;
using Calrinix.Utils;
using Infragistics.Win;
using Infragistics.Win.Misc;

namespace Calrinix.Forms.Controls
{
	public class CalrinixControl : UserControl
	{
		/// <summary>
		/// Null until setApplicationData is called; the two procedure handlers do nothing while it
		/// is null.
		/// </summary>
		protected ApplicationData appData;
		/// <summary>
		/// Null until setManager is called; updateWarningLight uses it for non-admin users, so
		/// setManager has to come first.
		/// </summary>
		private AdoConnectionManager adoManager;
		public event ShowEmployeeSearchEventHandler ShowEmployeeSearch;
		public event ShowAttendanceSummaryEventHandler ShowAttendance;
		public event ShowAddEmployeeFormEventHandler AddNewEmployee;
		public event ShowTasksEventHandler ShowTasks;
		public event ShowSystemMaintenanceEventHandler ShowSystemMaintenance;
		public event ShowReportsEventHandler ShowReports;

		private UltraLabel employeeLabel;
		private UltraLabel attendanceDescLabel;
		private UltraLabel attendanceLabel;
		private UltraLabel addEmployeeLabel;
		private UltraLabel tasksDescLabel;
		private UltraLabel employeeDescLabel;
		private UltraLabel addEmployeeDescLabel;
		private UltraLabel tasksLabel;
		private UltraButton attendanceButton;
		private UltraButton tasksButton;
		private UltraButton addEmployeeButton;
		private UltraButton employeeButton;
		private UltraButton maintenanceButton;
		private UltraLabel maintenanceLabel;
		private UltraButton reportsButton;
		private UltraLabel reportsLabel;
		private TaskWarningControl taskWarningControl;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox employersafePicture;
		private UltraLabel maintenanceDescLabel;
		private UltraLabel reportsDescLabel;
		private UltraButton disciplinaryButton;
		private UltraLabel disciplinaryLabel;
		private UltraLabel disciplinaryDescLabel;
		private UltraButton otherButton;
		private UltraLabel otherLabel;
		private UltraLabel otherDescLabel;
		private UltraButton excellenceButton;
		private UltraLabel excellenceLabel;
		private UltraLabel excellenceDescLabel;
		private UltraButton absenceButton;
		private UltraLabel absenceLabel;
		private UltraLabel absenceDescLabel;

		private System.ComponentModel.IContainer components;

		public CalrinixControl()
		{
			InitializeComponent();

			// Re-raises the warning control's task request through this control's own ShowTasks
			// event.
			taskWarningControl.ShowTasks +=new ShowTasksEventHandler(showTasksWindow);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalrinixControl));
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			this.employeeLabel = new Infragistics.Win.Misc.UltraLabel();
			this.attendanceDescLabel = new Infragistics.Win.Misc.UltraLabel();
			this.attendanceLabel = new Infragistics.Win.Misc.UltraLabel();
			this.addEmployeeLabel = new Infragistics.Win.Misc.UltraLabel();
			this.tasksDescLabel = new Infragistics.Win.Misc.UltraLabel();
			this.tasksLabel = new Infragistics.Win.Misc.UltraLabel();
			this.employeeDescLabel = new Infragistics.Win.Misc.UltraLabel();
			this.addEmployeeDescLabel = new Infragistics.Win.Misc.UltraLabel();
			this.attendanceButton = new Infragistics.Win.Misc.UltraButton();
			this.tasksButton = new Infragistics.Win.Misc.UltraButton();
			this.addEmployeeButton = new Infragistics.Win.Misc.UltraButton();
			this.employeeButton = new Infragistics.Win.Misc.UltraButton();
			this.maintenanceDescLabel = new Infragistics.Win.Misc.UltraLabel();
			this.maintenanceButton = new Infragistics.Win.Misc.UltraButton();
			this.maintenanceLabel = new Infragistics.Win.Misc.UltraLabel();
			this.reportsDescLabel = new Infragistics.Win.Misc.UltraLabel();
			this.reportsButton = new Infragistics.Win.Misc.UltraButton();
			this.reportsLabel = new Infragistics.Win.Misc.UltraLabel();
			this.disciplinaryButton = new Infragistics.Win.Misc.UltraButton();
			this.disciplinaryLabel = new Infragistics.Win.Misc.UltraLabel();
			this.disciplinaryDescLabel = new Infragistics.Win.Misc.UltraLabel();
			this.otherButton = new Infragistics.Win.Misc.UltraButton();
			this.otherLabel = new Infragistics.Win.Misc.UltraLabel();
			this.otherDescLabel = new Infragistics.Win.Misc.UltraLabel();
			this.excellenceButton = new Infragistics.Win.Misc.UltraButton();
			this.excellenceLabel = new Infragistics.Win.Misc.UltraLabel();
			this.excellenceDescLabel = new Infragistics.Win.Misc.UltraLabel();
			this.employersafePicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.absenceButton = new Infragistics.Win.Misc.UltraButton();
			this.absenceLabel = new Infragistics.Win.Misc.UltraLabel();
			this.absenceDescLabel = new Infragistics.Win.Misc.UltraLabel();
			this.taskWarningControl = new Calrinix.Forms.Controls.TaskWarningControl();
			this.SuspendLayout();
			// 
			// employeeLabel
			// 
			this.employeeLabel.BackColor = System.Drawing.Color.Transparent;
			this.employeeLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.employeeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
			appearance1.FontData.UnderlineAsString = "True";
			this.employeeLabel.HotTrackAppearance = appearance1;
			this.employeeLabel.HotTracking = true;
			this.employeeLabel.Location = new System.Drawing.Point(176, 292);
			this.employeeLabel.Name = "employeeLabel";
			this.employeeLabel.Size = new System.Drawing.Size(275, 28);
			this.employeeLabel.TabIndex = 9;
			this.employeeLabel.Text = "Employee Details";
			this.employeeLabel.Click += new System.EventHandler(this.employee_Click);
			// 
			// attendanceDescLabel
			// 
			appearance2.ForeColor = System.Drawing.Color.DimGray;
			this.attendanceDescLabel.Appearance = appearance2;
			this.attendanceDescLabel.BackColor = System.Drawing.Color.Transparent;
			this.attendanceDescLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.attendanceDescLabel.Location = new System.Drawing.Point(176, 240);
			this.attendanceDescLabel.Name = "attendanceDescLabel";
			this.attendanceDescLabel.Size = new System.Drawing.Size(275, 28);
			this.attendanceDescLabel.TabIndex = 4;
			this.attendanceDescLabel.Text = "View the attendance statistics and enter new absences.";
			// 
			// attendanceLabel
			// 
			this.attendanceLabel.BackColor = System.Drawing.Color.Transparent;
			this.attendanceLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.attendanceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
			appearance3.FontData.UnderlineAsString = "True";
			this.attendanceLabel.HotTrackAppearance = appearance3;
			this.attendanceLabel.HotTracking = true;
			this.attendanceLabel.Location = new System.Drawing.Point(176, 212);
			this.attendanceLabel.Name = "attendanceLabel";
			this.attendanceLabel.Size = new System.Drawing.Size(275, 28);
			this.attendanceLabel.TabIndex = 3;
			this.attendanceLabel.Text = "Attendance";
			this.attendanceLabel.Click += new System.EventHandler(this.attendance_Click);
			// 
			// addEmployeeLabel
			// 
			this.addEmployeeLabel.BackColor = System.Drawing.Color.Transparent;
			this.addEmployeeLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.addEmployeeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
			appearance4.FontData.UnderlineAsString = "True";
			this.addEmployeeLabel.HotTrackAppearance = appearance4;
			this.addEmployeeLabel.HotTracking = true;
			this.addEmployeeLabel.Location = new System.Drawing.Point(606, 292);
			this.addEmployeeLabel.Name = "addEmployeeLabel";
			this.addEmployeeLabel.Size = new System.Drawing.Size(275, 28);
			this.addEmployeeLabel.TabIndex = 12;
			this.addEmployeeLabel.Text = "New Employee";
			this.addEmployeeLabel.Click += new System.EventHandler(this.addEmployee_Click);
			// 
			// tasksDescLabel
			// 
			appearance5.ForeColor = System.Drawing.Color.DimGray;
			this.tasksDescLabel.Appearance = appearance5;
			this.tasksDescLabel.BackColor = System.Drawing.Color.Transparent;
			this.tasksDescLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tasksDescLabel.Location = new System.Drawing.Point(606, 240);
			this.tasksDescLabel.Name = "tasksDescLabel";
			this.tasksDescLabel.Size = new System.Drawing.Size(275, 28);
			this.tasksDescLabel.TabIndex = 7;
			this.tasksDescLabel.Text = "Manage all the outstanding tasks and procedures.";
			// 
			// tasksLabel
			// 
			this.tasksLabel.BackColor = System.Drawing.Color.Transparent;
			this.tasksLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.tasksLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
			appearance6.FontData.UnderlineAsString = "True";
			this.tasksLabel.HotTrackAppearance = appearance6;
			this.tasksLabel.HotTracking = true;
			this.tasksLabel.Location = new System.Drawing.Point(606, 212);
			this.tasksLabel.Name = "tasksLabel";
			this.tasksLabel.Size = new System.Drawing.Size(275, 28);
			this.tasksLabel.TabIndex = 6;
			this.tasksLabel.Text = "View Tasks";
			this.tasksLabel.Click += new System.EventHandler(this.tasks_Click);
			// 
			// employeeDescLabel
			// 
			appearance7.ForeColor = System.Drawing.Color.DimGray;
			this.employeeDescLabel.Appearance = appearance7;
			this.employeeDescLabel.BackColor = System.Drawing.Color.Transparent;
			this.employeeDescLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.employeeDescLabel.Location = new System.Drawing.Point(176, 320);
			this.employeeDescLabel.Name = "employeeDescLabel";
			this.employeeDescLabel.Size = new System.Drawing.Size(275, 28);
			this.employeeDescLabel.TabIndex = 10;
			this.employeeDescLabel.Text = "Update the details of existing employees.";
			// 
			// addEmployeeDescLabel
			// 
			appearance8.ForeColor = System.Drawing.Color.DimGray;
			this.addEmployeeDescLabel.Appearance = appearance8;
			this.addEmployeeDescLabel.BackColor = System.Drawing.Color.Transparent;
			this.addEmployeeDescLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.addEmployeeDescLabel.Location = new System.Drawing.Point(606, 320);
			this.addEmployeeDescLabel.Name = "addEmployeeDescLabel";
			this.addEmployeeDescLabel.Size = new System.Drawing.Size(275, 28);
			this.addEmployeeDescLabel.TabIndex = 13;
			this.addEmployeeDescLabel.Text = "Create new employees.";
			// 
			// attendanceButton
			// 
			appearance9.Image = ((object)(resources.GetObject("appearance9.Image")));
			this.attendanceButton.Appearance = appearance9;
			this.attendanceButton.BackColor = System.Drawing.Color.Transparent;
			this.attendanceButton.ImageSize = new System.Drawing.Size(48, 48);
			this.attendanceButton.Location = new System.Drawing.Point(104, 212);
			this.attendanceButton.Name = "attendanceButton";
			this.attendanceButton.Size = new System.Drawing.Size(56, 56);
			this.attendanceButton.TabIndex = 2;
			this.attendanceButton.Click += new System.EventHandler(this.attendance_Click);
			// 
			// tasksButton
			// 
			appearance10.Image = ((object)(resources.GetObject("appearance10.Image")));
			this.tasksButton.Appearance = appearance10;
			this.tasksButton.BackColor = System.Drawing.Color.Transparent;
			this.tasksButton.ImageSize = new System.Drawing.Size(48, 48);
			this.tasksButton.Location = new System.Drawing.Point(534, 212);
			this.tasksButton.Name = "tasksButton";
			this.tasksButton.Size = new System.Drawing.Size(56, 56);
			this.tasksButton.TabIndex = 5;
			this.tasksButton.Click += new System.EventHandler(this.tasks_Click);
			// 
			// addEmployeeButton
			// 
			appearance11.Image = ((object)(resources.GetObject("appearance11.Image")));
			this.addEmployeeButton.Appearance = appearance11;
			this.addEmployeeButton.BackColor = System.Drawing.Color.Transparent;
			this.addEmployeeButton.ImageSize = new System.Drawing.Size(48, 48);
			this.addEmployeeButton.Location = new System.Drawing.Point(534, 292);
			this.addEmployeeButton.Name = "addEmployeeButton";
			this.addEmployeeButton.Size = new System.Drawing.Size(56, 56);
			this.addEmployeeButton.TabIndex = 11;
			this.addEmployeeButton.Click += new System.EventHandler(this.addEmployee_Click);
			// 
			// employeeButton
			// 
			appearance12.Image = ((object)(resources.GetObject("appearance12.Image")));
			this.employeeButton.Appearance = appearance12;
			this.employeeButton.BackColor = System.Drawing.Color.Transparent;
			this.employeeButton.ImageSize = new System.Drawing.Size(48, 48);
			this.employeeButton.Location = new System.Drawing.Point(104, 292);
			this.employeeButton.Name = "employeeButton";
			this.employeeButton.Size = new System.Drawing.Size(56, 56);
			this.employeeButton.TabIndex = 8;
			this.employeeButton.Click += new System.EventHandler(this.employee_Click);
			// 
			// maintenanceDescLabel
			// 
			appearance13.ForeColor = System.Drawing.Color.DimGray;
			this.maintenanceDescLabel.Appearance = appearance13;
			this.maintenanceDescLabel.BackColor = System.Drawing.Color.Transparent;
			this.maintenanceDescLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.maintenanceDescLabel.Location = new System.Drawing.Point(606, 400);
			this.maintenanceDescLabel.Name = "maintenanceDescLabel";
			this.maintenanceDescLabel.Size = new System.Drawing.Size(275, 28);
			this.maintenanceDescLabel.TabIndex = 19;
			this.maintenanceDescLabel.Text = "Perform user maintenance and other system related tasks.";
			// 
			// maintenanceButton
			// 
			appearance14.Image = ((object)(resources.GetObject("appearance14.Image")));
			this.maintenanceButton.Appearance = appearance14;
			this.maintenanceButton.BackColor = System.Drawing.Color.Transparent;
			this.maintenanceButton.ImageSize = new System.Drawing.Size(48, 48);
			this.maintenanceButton.Location = new System.Drawing.Point(534, 372);
			this.maintenanceButton.Name = "maintenanceButton";
			this.maintenanceButton.Size = new System.Drawing.Size(56, 56);
			this.maintenanceButton.TabIndex = 17;
			this.maintenanceButton.Click += new System.EventHandler(this.maintenance_Click);
			// 
			// maintenanceLabel
			// 
			this.maintenanceLabel.BackColor = System.Drawing.Color.Transparent;
			this.maintenanceLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.maintenanceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
			appearance15.FontData.UnderlineAsString = "True";
			this.maintenanceLabel.HotTrackAppearance = appearance15;
			this.maintenanceLabel.HotTracking = true;
			this.maintenanceLabel.Location = new System.Drawing.Point(606, 372);
			this.maintenanceLabel.Name = "maintenanceLabel";
			this.maintenanceLabel.Size = new System.Drawing.Size(275, 28);
			this.maintenanceLabel.TabIndex = 18;
			this.maintenanceLabel.Text = "System Maintenance";
			this.maintenanceLabel.Click += new System.EventHandler(this.maintenance_Click);
			// 
			// reportsDescLabel
			// 
			appearance16.ForeColor = System.Drawing.Color.DimGray;
			this.reportsDescLabel.Appearance = appearance16;
			this.reportsDescLabel.BackColor = System.Drawing.Color.Transparent;
			this.reportsDescLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.reportsDescLabel.Location = new System.Drawing.Point(176, 400);
			this.reportsDescLabel.Name = "reportsDescLabel";
			this.reportsDescLabel.Size = new System.Drawing.Size(275, 28);
			this.reportsDescLabel.TabIndex = 16;
			this.reportsDescLabel.Text = "View and print all the company analysis reports.";
			// 
			// reportsButton
			// 
			appearance17.Image = ((object)(resources.GetObject("appearance17.Image")));
			this.reportsButton.Appearance = appearance17;
			this.reportsButton.BackColor = System.Drawing.Color.Transparent;
			this.reportsButton.ImageSize = new System.Drawing.Size(48, 48);
			this.reportsButton.Location = new System.Drawing.Point(104, 372);
			this.reportsButton.Name = "reportsButton";
			this.reportsButton.Size = new System.Drawing.Size(56, 56);
			this.reportsButton.TabIndex = 14;
			this.reportsButton.Click += new System.EventHandler(this.reports_Click);
			// 
			// reportsLabel
			// 
			this.reportsLabel.BackColor = System.Drawing.Color.Transparent;
			this.reportsLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.reportsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
			appearance18.FontData.UnderlineAsString = "True";
			this.reportsLabel.HotTrackAppearance = appearance18;
			this.reportsLabel.HotTracking = true;
			this.reportsLabel.Location = new System.Drawing.Point(176, 372);
			this.reportsLabel.Name = "reportsLabel";
			this.reportsLabel.Size = new System.Drawing.Size(275, 28);
			this.reportsLabel.TabIndex = 15;
			this.reportsLabel.Text = "Reports and Charts";
			this.reportsLabel.Click += new System.EventHandler(this.reports_Click);
			// 
			// disciplinaryButton
			// 
			appearance19.Image = ((object)(resources.GetObject("appearance19.Image")));
			this.disciplinaryButton.Appearance = appearance19;
			this.disciplinaryButton.BackColor = System.Drawing.Color.Transparent;
			this.disciplinaryButton.ImageSize = new System.Drawing.Size(48, 48);
			this.disciplinaryButton.Location = new System.Drawing.Point(104, 452);
			this.disciplinaryButton.Name = "disciplinaryButton";
			this.disciplinaryButton.Size = new System.Drawing.Size(56, 56);
			this.disciplinaryButton.TabIndex = 20;
			this.disciplinaryButton.Click += new System.EventHandler(this.disciplinary_Click);
			// 
			// disciplinaryLabel
			// 
			this.disciplinaryLabel.BackColor = System.Drawing.Color.Transparent;
			this.disciplinaryLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.disciplinaryLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
			appearance20.FontData.UnderlineAsString = "True";
			this.disciplinaryLabel.HotTrackAppearance = appearance20;
			this.disciplinaryLabel.HotTracking = true;
			this.disciplinaryLabel.Location = new System.Drawing.Point(176, 452);
			this.disciplinaryLabel.Name = "disciplinaryLabel";
			this.disciplinaryLabel.Size = new System.Drawing.Size(275, 28);
			this.disciplinaryLabel.TabIndex = 21;
			this.disciplinaryLabel.Text = "Disciplinary and Grievance";
			this.disciplinaryLabel.Click += new System.EventHandler(this.disciplinary_Click);
			// 
			// disciplinaryDescLabel
			// 
			appearance21.ForeColor = System.Drawing.Color.DimGray;
			this.disciplinaryDescLabel.Appearance = appearance21;
			this.disciplinaryDescLabel.BackColor = System.Drawing.Color.Transparent;
			this.disciplinaryDescLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.disciplinaryDescLabel.Location = new System.Drawing.Point(176, 480);
			this.disciplinaryDescLabel.Name = "disciplinaryDescLabel";
			this.disciplinaryDescLabel.Size = new System.Drawing.Size(275, 28);
			this.disciplinaryDescLabel.TabIndex = 22;
			this.disciplinaryDescLabel.Text = "Start a disciplinary or grievance procedure for an employee.";
			// 
			// otherButton
			// 
			appearance22.Image = ((object)(resources.GetObject("appearance22.Image")));
			this.otherButton.Appearance = appearance22;
			this.otherButton.BackColor = System.Drawing.Color.Transparent;
			this.otherButton.ImageSize = new System.Drawing.Size(48, 48);
			this.otherButton.Location = new System.Drawing.Point(534, 452);
			this.otherButton.Name = "otherButton";
			this.otherButton.Size = new System.Drawing.Size(56, 56);
			this.otherButton.TabIndex = 23;
			this.otherButton.Click += new System.EventHandler(this.otherProcedures_Click);
			// 
			// otherLabel
			// 
			this.otherLabel.BackColor = System.Drawing.Color.Transparent;
			this.otherLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.otherLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
			appearance23.FontData.UnderlineAsString = "True";
			this.otherLabel.HotTrackAppearance = appearance23;
			this.otherLabel.HotTracking = true;
			this.otherLabel.Location = new System.Drawing.Point(606, 452);
			this.otherLabel.Name = "otherLabel";
			this.otherLabel.Size = new System.Drawing.Size(275, 28);
			this.otherLabel.TabIndex = 24;
			this.otherLabel.Text = "Other Procedures";
			this.otherLabel.Click += new System.EventHandler(this.otherProcedures_Click);
			// 
			// otherDescLabel
			// 
			appearance24.ForeColor = System.Drawing.Color.DimGray;
			this.otherDescLabel.Appearance = appearance24;
			this.otherDescLabel.BackColor = System.Drawing.Color.Transparent;
			this.otherDescLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.otherDescLabel.Location = new System.Drawing.Point(606, 480);
			this.otherDescLabel.Name = "otherDescLabel";
			this.otherDescLabel.Size = new System.Drawing.Size(275, 28);
			this.otherDescLabel.TabIndex = 25;
			this.otherDescLabel.Text = "Start a procedure other than disciplinary or grievance for an employee.";
			// 
			// excellenceButton
			// 
			appearance25.Image = ((object)(resources.GetObject("appearance25.Image")));
			this.excellenceButton.Appearance = appearance25;
			this.excellenceButton.BackColor = System.Drawing.Color.Transparent;
			this.excellenceButton.ImageSize = new System.Drawing.Size(48, 48);
			this.excellenceButton.Location = new System.Drawing.Point(104, 532);
			this.excellenceButton.Name = "excellenceButton";
			this.excellenceButton.Size = new System.Drawing.Size(56, 56);
			this.excellenceButton.TabIndex = 26;
			this.excellenceButton.Click += new System.EventHandler(this.excellence_Click);
			// 
			// excellenceLabel
			// 
			this.excellenceLabel.BackColor = System.Drawing.Color.Transparent;
			this.excellenceLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.excellenceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
			appearance26.FontData.UnderlineAsString = "True";
			this.excellenceLabel.HotTrackAppearance = appearance26;
			this.excellenceLabel.HotTracking = true;
			this.excellenceLabel.Location = new System.Drawing.Point(176, 532);
			this.excellenceLabel.Name = "excellenceLabel";
			this.excellenceLabel.Size = new System.Drawing.Size(275, 28);
			this.excellenceLabel.TabIndex = 27;
			this.excellenceLabel.Text = "Employer of Excellence";
			this.excellenceLabel.Click += new System.EventHandler(this.excellence_Click);
			// 
			// excellenceDescLabel
			// 
			appearance27.ForeColor = System.Drawing.Color.DimGray;
			this.excellenceDescLabel.Appearance = appearance27;
			this.excellenceDescLabel.BackColor = System.Drawing.Color.Transparent;
			this.excellenceDescLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.excellenceDescLabel.Location = new System.Drawing.Point(176, 560);
			this.excellenceDescLabel.Name = "excellenceDescLabel";
			this.excellenceDescLabel.Size = new System.Drawing.Size(275, 28);
			this.excellenceDescLabel.TabIndex = 28;
			this.excellenceDescLabel.Text = "Check your progress or sign up to the Employer of Excellence scheme.";
			// 
			// employersafePicture
			// 
			this.employersafePicture.BorderShadowColor = System.Drawing.Color.Empty;
			this.employersafePicture.Image = ((object)(resources.GetObject("employersafePicture.Image")));
			this.employersafePicture.Location = new System.Drawing.Point(0, 0);
			this.employersafePicture.Name = "employersafePicture";
			this.employersafePicture.ScaleImage = Infragistics.Win.ScaleImage.Never;
			this.employersafePicture.Size = new System.Drawing.Size(336, 122);
			this.employersafePicture.TabIndex = 0;
			// 
			// absenceButton
			// 
			appearance28.Image = ((object)(resources.GetObject("appearance28.Image")));
			this.absenceButton.Appearance = appearance28;
			this.absenceButton.BackColor = System.Drawing.Color.Transparent;
			this.absenceButton.ImageSize = new System.Drawing.Size(48, 48);
			this.absenceButton.Location = new System.Drawing.Point(534, 532);
			this.absenceButton.Name = "absenceButton";
			this.absenceButton.Size = new System.Drawing.Size(56, 56);
			this.absenceButton.TabIndex = 29;
			this.absenceButton.Click += new System.EventHandler(this.absenceManager_Click);
			// 
			// absenceLabel
			// 
			this.absenceLabel.BackColor = System.Drawing.Color.Transparent;
			this.absenceLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.absenceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
			appearance29.FontData.UnderlineAsString = "True";
			this.absenceLabel.HotTrackAppearance = appearance29;
			this.absenceLabel.HotTracking = true;
			this.absenceLabel.Location = new System.Drawing.Point(606, 532);
			this.absenceLabel.Name = "absenceLabel";
			this.absenceLabel.Size = new System.Drawing.Size(334, 28);
			this.absenceLabel.TabIndex = 30;
			this.absenceLabel.Text = "Absence and Holiday Management";
			this.absenceLabel.Click += new System.EventHandler(this.absenceManager_Click);
			// 
			// absenceDescLabel
			// 
			appearance30.ForeColor = System.Drawing.Color.DimGray;
			this.absenceDescLabel.Appearance = appearance30;
			this.absenceDescLabel.BackColor = System.Drawing.Color.Transparent;
			this.absenceDescLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.absenceDescLabel.Location = new System.Drawing.Point(606, 560);
			this.absenceDescLabel.Name = "absenceDescLabel";
			this.absenceDescLabel.Size = new System.Drawing.Size(275, 28);
			this.absenceDescLabel.TabIndex = 31;
			this.absenceDescLabel.Text = "Run the Employersafe Absence and Holiday Management module.";
			// 
			// taskWarningControl
			// 
			this.taskWarningControl.Location = new System.Drawing.Point(350, 13);
			this.taskWarningControl.Name = "taskWarningControl";
			this.taskWarningControl.Size = new System.Drawing.Size(300, 155);
			this.taskWarningControl.TabIndex = 1;
			// 
			// CalrinixControl
			// 
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.absenceButton);
			this.Controls.Add(this.absenceLabel);
			this.Controls.Add(this.absenceDescLabel);
			this.Controls.Add(this.excellenceLabel);
			this.Controls.Add(this.excellenceDescLabel);
			this.Controls.Add(this.excellenceButton);
			this.Controls.Add(this.otherButton);
			this.Controls.Add(this.otherLabel);
			this.Controls.Add(this.otherDescLabel);
			this.Controls.Add(this.disciplinaryButton);
			this.Controls.Add(this.disciplinaryLabel);
			this.Controls.Add(this.disciplinaryDescLabel);
			this.Controls.Add(this.reportsButton);
			this.Controls.Add(this.reportsLabel);
			this.Controls.Add(this.reportsDescLabel);
			this.Controls.Add(this.maintenanceButton);
			this.Controls.Add(this.maintenanceLabel);
			this.Controls.Add(this.maintenanceDescLabel);
			this.Controls.Add(this.employersafePicture);
			this.Controls.Add(this.taskWarningControl);
			this.Controls.Add(this.employeeButton);
			this.Controls.Add(this.addEmployeeButton);
			this.Controls.Add(this.tasksButton);
			this.Controls.Add(this.attendanceButton);
			this.Controls.Add(this.employeeLabel);
			this.Controls.Add(this.attendanceDescLabel);
			this.Controls.Add(this.attendanceLabel);
			this.Controls.Add(this.addEmployeeLabel);
			this.Controls.Add(this.tasksDescLabel);
			this.Controls.Add(this.tasksLabel);
			this.Controls.Add(this.employeeDescLabel);
			this.Controls.Add(this.addEmployeeDescLabel);
			this.Name = "CalrinixControl";
			this.Size = new System.Drawing.Size(1000, 630);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Hands the same connection manager to the embedded warning control so both read from one
		/// source.
		/// </summary>
		public void setManager(AdoConnectionManager ado)
		{
			adoManager = ado;
			taskWarningControl.setManager(ado);
		}

		public void setApplicationData(ApplicationData data)
		{
			appData = data;
		}

		/// <summary>
		/// Both IDs stay 0 for admin users or when appData is null. Otherwise only the first
		/// department/location row for the user counts: rows (location 5, department 2) and
		/// (location 7, department 3) pass 5 and 2. The colour comes straight from the warning
		/// control.
		/// </summary>
		public Color updateWarningLight()
		{
			long locationId = 0;
			long departmentId = 0;

			if (appData != null && !appData.isAdminUser())
			{
				LoginDepartmentLocationManagerData managerData = new LoginDepartmentLocationManagerData();
				managerData.setLoginDepartmentLocationManagerAdo(adoManager.getLoginDepartmentLocationManagerAdo());
				List<LoginDepartmentLocationData> deplocs = Generics.ConvertToList<LoginDepartmentLocationData>(managerData.getLoginDepartmentLocationList(appData.getUser()));
				if (deplocs != null && deplocs.Count > 0)
				{
					LoginDepartmentLocationData departmentLocation = deplocs[0];
					if (departmentLocation != null)
					{
						locationId = departmentLocation.getLocationID();
						departmentId = departmentLocation.getDepartmentID();
					}
				}
			}

			return taskWarningControl.updateWarningLight(locationId, departmentId);
		}

		private void employee_Click(object sender, EventArgs e)
		{
			// No procedure settings are attached here, unlike the two procedure handlers below.
			ShowEmployeeSearch(this, new SearchSelectEventArgs(null));
		}

		private void attendance_Click(object sender, EventArgs e)
		{
			ShowAttendance(this, e);
		}

		private void addEmployee_Click(object sender, EventArgs e)
		{
			AddNewEmployee(this, e);
		}

		/// <summary>
		/// Public and shaped as a ShowTasksEventHandler so the warning control can subscribe to it;
		/// the warning control's sender is passed through rather than this control.
		/// </summary>
		public void showTasksWindow(object sender, EventArgs e)
		{
			ShowTasks(sender, e);
		}

		private void maintenance_Click(object sender, EventArgs e)
		{
			ShowSystemMaintenance(this, e);
		}

		private void tasks_Click(object sender, EventArgs e)
		{
			ShowTasks(this, e);
		}

		private void reports_Click(object sender, EventArgs e)
		{
			ShowReports(this, e);
		}

		private void otherProcedures_Click(object sender, EventArgs e)
		{
			if (appData != null)
			{
				// A read-only employee profile, or any restriction on the permission other than
				// None, blocks the search and shows the message instead.
				if (appData.getReadOnlyEmployee() || appData.GetPermission("Employee.OtherProcedures") != RestrictionType.None)
				{
					MessageBox.Show("Your user profile restricts you from accessing this feature.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				else
				{
					SearchSelectEventArgs searchArgs = new SearchSelectEventArgs(null, "employeeProceduresItem");
					searchArgs.ProcedureEvent = new ProcedureEventArgs();
					// This flag is the only difference from the disciplinary handler, which leaves
					// it at whatever ProcedureEventArgs sets by default.
					searchArgs.ProcedureEvent.DisciplinaryMode = false;
					searchArgs.ProcedureEvent.StartProcedure = true;

					ShowEmployeeSearch(this, searchArgs);
				}
			}
		}

		private void disciplinary_Click(object sender, EventArgs e)
		{
			if (appData != null)
			{
				if (appData.getReadOnlyEmployee() || appData.GetPermission("Employee.DisciplinaryGrievance") != RestrictionType.None)
				{
					MessageBox.Show("Your user profile restricts you from accessing this feature.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				else
				{
					// Uses the same target item and StartProcedure flag as the other-procedures
					// path, without touching DisciplinaryMode.
					SearchSelectEventArgs searchArgs = new SearchSelectEventArgs(null, "employeeProceduresItem");
					searchArgs.ProcedureEvent = new ProcedureEventArgs();
					searchArgs.ProcedureEvent.StartProcedure = true;

					ShowEmployeeSearch(this, searchArgs);
				}
			}
		}

		private void excellence_Click(object sender, EventArgs e)
		{
			// The wait cursor stays during the status check and while either modal dialog is open;
			// it is reset only after the dialog closes.
			this.Cursor = Cursors.WaitCursor;

			ExcellenceManagerData excellenceData = new ExcellenceManagerData();
			ExcellenceManagerData.StatusFlag flag = excellenceData.getStatus();
			// Any status other than SignUpRequired opens the main form. That form also receives
			// appData, while the sign-up form gets only the connection manager.
			if (flag == ExcellenceManagerData.StatusFlag.SignUpRequired)
			{
				// show sign up form
				EmployerOfExcellenceSignUpForm signup = new EmployerOfExcellenceSignUpForm();
				signup.setConnectionManager(adoManager);
				signup.ShowDialog(this);
			}
			else
			{
				EmployerOfExcellenceForm eoeForm = new EmployerOfExcellenceForm();
				eoeForm.setApplicationData(appData);
				eoeForm.setConnectionManager(adoManager);
				eoeForm.ShowDialog(this);
			}

			this.Cursor = Cursors.Default;
		}

		private void absenceManager_Click(object sender, EventArgs e)
		{
			// When appData or the manager is missing, args stays empty and the executable is still
			// started, with no arguments.
			string args = string.Empty;

			if (appData != null && adoManager != null)
			{
				// build the key that is passed to the absence manager
				MD5 md5 = MD5.Create();
				// The key is the MD5 digest of a fixed text, so it is the same on every run and
				// for every user.
				byte[] hash = md5.ComputeHash(Encoding.Default.GetBytes("Calrinix Employersafe"));
				StringBuilder sb = new StringBuilder();
				// MD5 yields 16 bytes and "x2" turns each into two lowercase hex digits, giving 32
				// characters. The user name (spaces removed) and the DSN are quoted; the hex key
				// has no spaces and goes unquoted.
				for (int i = 0; i < hash.Length; i++)
					sb.Append(hash[i].ToString("x2"));

				// build the command line arguments
				args = quoteArgument(appData.getUser().Replace(" ", "")) + " " + sb.ToString() + " " + quoteArgument(adoManager.getDSN());
			}

			// Keeps the executable's folder including its trailing backslash, so C:\App\Main.exe
			// gives C:\App\ before the file name is added.
			string manager = Application.ExecutablePath.Substring(0, Application.ExecutablePath.LastIndexOf('\\') + 1);
			manager += "ESafeManager.exe";

			if (File.Exists(manager))
			{
				try
				{
					// execute the process
					Process t = new Process();
					t.StartInfo.FileName = manager;
					t.StartInfo.Arguments = args;
					t.Start();

					// allow some time for the application to load and then activate its window
					Thread.Sleep(2000);
					// The two-second sleep blocks the UI thread before the new process's window is
					// looked up by process name and brought forward.
					WindowManagement.BringWindowSafelyToTop(t.ProcessName);
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			else
			{
				MessageBox.Show("Failed to open " + manager + ".\n\nPlease make sure the file exists and you have permission to access it.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		// wraps a value in quotes so that it is passed as a single command line argument
		private static string quoteArgument(string value)
		{
			// Null or empty input is returned unchanged, so it adds no quotes to the argument
			// line.
			if (string.IsNullOrEmpty(value))
				return value;

			string escaped = value.Replace("\"", "\\\"");
			// A trailing backslash is doubled so it does not escape the closing quote: C:\dir\
			// becomes "C:\dir\\", and a"b becomes "a\"b".
			if (escaped.EndsWith("\\"))
				escaped += "\\";
			return "\"" + escaped + "\"";
		}
	}
}
