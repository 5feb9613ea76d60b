/*
 * Shows an employee's attendance in manager mode as two screens in one bordered group box: an
 * attendance summary, shown first, and a detailed attendance screen, hidden at start. The
 * constructor points the parent's controlGroupBox at that box, so the base lookup methods see only
 * these two screens. Requests from either screen become swaps. The screen being left is pushed on
 * controlStack and hidden, and the other is shown and loaded for the current employee. Going back
 * pops the stack, or raises ShowHome when the stack is empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;

using Calrinix.Ado;
using Calrinix.Data;

namespace Calrinix.Forms.Controls
{
    public delegate void ShowHomeEventHandler(object sender, EventArgs e);

    public class ESafeManagerEmployeeControl : Employee.EmployeeParentControl
    {
        /// <summary>
        /// Raised by navigateBack when a back request arrives and controlStack holds no earlier
        /// screen.
        /// </summary>
        public event ShowHomeEventHandler ShowHome;
        private System.ComponentModel.IContainer components = null;
        private Calrinix.Forms.Controls.Employee.EmployeeAttendanceSummaryControl employeeAttendanceSummary;
        private Calrinix.Forms.Controls.Employee.EmployeeAttendanceControl employeeAttendance;
        private Infragistics.Win.Misc.UltraGroupBox borderGroupBox;
        /// <summary>
        /// Private copy of the last employee passed to showEmployee, made with CopyTo, or null when
        /// null is passed.
        /// </summary>
        private EmployeeData employeeData;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.employeeAttendance = new Calrinix.Forms.Controls.Employee.EmployeeAttendanceControl();
            this.employeeAttendanceSummary = new Calrinix.Forms.Controls.Employee.EmployeeAttendanceSummaryControl();
            this.borderGroupBox = new Infragistics.Win.Misc.UltraGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.controlGroupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.borderGroupBox)).BeginInit();
            this.borderGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // employeeAttendance
            // 
            this.employeeAttendance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.employeeAttendance.Cursor = System.Windows.Forms.Cursors.Default;
            this.employeeAttendance.Enabled = false;
            this.employeeAttendance.Location = new System.Drawing.Point(1, 1);
            this.employeeAttendance.Name = "employeeAttendance";
            this.employeeAttendance.Size = new System.Drawing.Size(982, 564);
            this.employeeAttendance.TabIndex = 1;
            this.employeeAttendance.Visible = false;
            // 
            // employeeAttendanceSummary
            // 
            this.employeeAttendanceSummary.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.employeeAttendanceSummary.Cursor = System.Windows.Forms.Cursors.Default;
            this.employeeAttendanceSummary.Location = new System.Drawing.Point(1, 1);
            this.employeeAttendanceSummary.Name = "employeeAttendanceSummary";
            this.employeeAttendanceSummary.Size = new System.Drawing.Size(982, 564);
            this.employeeAttendanceSummary.TabIndex = 0;
            // 
            // borderGroupBox
            // 
            this.borderGroupBox.BackColor = System.Drawing.Color.Gray;
            this.borderGroupBox.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this.borderGroupBox.Controls.Add(this.employeeAttendance);
            this.borderGroupBox.Controls.Add(this.employeeAttendanceSummary);
            this.borderGroupBox.Location = new System.Drawing.Point(8, 52);
            this.borderGroupBox.Name = "borderGroupBox";
            this.borderGroupBox.Size = new System.Drawing.Size(984, 566);
            this.borderGroupBox.SupportThemes = false;
            this.borderGroupBox.TabIndex = 2;
            // 
            // EmployeeControl
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.borderGroupBox);
            this.Name = "EmployeeControl";
            this.Load += new System.EventHandler(this.EmployeeControl_Load);
            this.Controls.SetChildIndex(this.borderGroupBox, 0);
            this.Controls.SetChildIndex(this.nameLabel, 0);
            this.Controls.SetChildIndex(this.peoplePicture, 0);
            ((System.ComponentModel.ISupportInitialize)(this.controlGroupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.borderGroupBox)).EndInit();
            this.borderGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        public ESafeManagerEmployeeControl()
        {
            this.InitializeComponent();

            // Must follow InitializeComponent, which creates borderGroupBox; from here on
            // findControl, getActiveControl and showEmployeeControls in the base class scan the
            // two attendance screens inside it.
            this.controlGroupBox = this.borderGroupBox;

            // Both screens send their back and switch requests to this control, which does all the
            // hiding, showing and stacking.
            employeeAttendanceSummary.NavigateBack += new BackEventHandler(this.navigateBack);
            employeeAttendanceSummary.ShowAttendance += new ShowAttendanceEventHandler(this.showAttendance);

            employeeAttendance.NavigateBack += new BackEventHandler(this.navigateBack);
            employeeAttendance.ShowAttendanceSummary += new ShowAttendanceSummaryEventHandler(this.showAttendanceSummary);
        }

        /// <summary>
        /// Sets the ADO connection manager that is used to open a connection to the database.
        /// </summary>
        /// <param name="ado">The ADO connection manager used to open a connection to the database.</param>
        public override void setConnectionManager(AdoConnectionManager ado)
        {
            base.setConnectionManager(ado);

            // Each screen gets the same ADO manager, with null as its second manager.
            employeeAttendanceSummary.setManagers(ado, null);
            employeeAttendance.setManagers(ado, null);
        }

        private void EmployeeControl_Load(object sender, EventArgs e)
        {
            // Manager mode is applied to both screens when the control loads, not in the
            // constructor.
            employeeAttendanceSummary.setManagerMode();
            employeeAttendance.setManagerMode();
        }

        public void setAttendanceDate(DateTime date)
        {
            // Only the summary screen receives the date; the detailed screen is not given one
            // here.
            employeeAttendanceSummary.setInitialDate(date);
        }

        public override void showEmployee(Data.EmployeeData data, string screen, ProcedureEventArgs  e)
        {
            // The caller's screen is discarded and the summary's menu item name is passed on
            // instead, so the base findControl switches back to the summary whenever an employee
            // is shown this way.
            screen = this.employeeAttendanceSummary.getMenuItemName();
            if (data != null)
            {
                this.employeeData = new EmployeeData();
                data.CopyTo(this.employeeData);
            }
            else
                this.employeeData = null;
            base.showEmployee(data, screen, e);
        }

        internal void showEmployee(EmployeeData data)
        {
            // An empty screen makes the base method keep the current screen and reload whichever
            // screen is visible.
            string screen = string.Empty;
            ProcedureEventArgs e = new ProcedureEventArgs();
            if (data != null)
            {
                this.employeeData = new EmployeeData();
                data.CopyTo(this.employeeData);
            }
            else
                this.employeeData = null;
            base.showEmployee(data, screen, e);
        }

        private void navigateBack(object sender, EventArgs e)
        {
            // Example: with the summary visible, ShowAttendance pushes the summary and shows
            // attendance; the first back pops and restores the summary, and the next back finds
            // the stack empty and raises ShowHome.
            if (this.controlStack.Count > 0)
            {
                Calrinix.Forms.Controls.Employee.EmployeeBaseControl control = this.controlStack.Pop() as Calrinix.Forms.Controls.Employee.EmployeeBaseControl;
                // Passing false for stack hides every screen without pushing any, so going back
                // adds no new entry.
                this.showEmployeeControls(false, false);
                control.Enabled = true;
                control.Show();
                this.showEmployeeOnScreen(control);
            }
            else
            {
                if (this.ShowHome != null)
                    this.ShowHome(this, e);
            }
        }

        public void showAttendance(object sender, EmployeeAttendanceEventArgs e)
        {
            // Hides both screens and pushes the visible one, so navigateBack can return to it,
            // before the attendance screen is shown.
            showEmployeeControls(false, true);
            showAttendance(true);
        }

        public void showAttendanceSummary(object sender, EventArgs e)
        {
            showEmployeeControls(false, true);
            showAttendanceSummary(true);
        }

        private void showAttendance(bool show)
        {
            // Showing enables the screen and then displays it; showEmployeeOnScreen loads the
            // current employee ID into it and stores it in Tag.
            if (show)
            {
                this.employeeAttendance.Enabled = true;
                this.employeeAttendance.Show();
                this.showEmployeeOnScreen(this.employeeAttendance);
            }
            else
            {
                this.employeeAttendance.Hide();
                this.employeeAttendance.Enabled = false;
            }
        }

        private void showAttendanceSummary(bool show)
        {
            if (show)
            {
                this.employeeAttendanceSummary.Enabled = true;
                this.employeeAttendanceSummary.Show();
                this.showEmployeeOnScreen(this.employeeAttendanceSummary);
            }
            else
            {
                this.employeeAttendanceSummary.Hide();
                this.employeeAttendanceSummary.Enabled = false;
            }
        }
    }
}
