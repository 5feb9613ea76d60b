/*
 * A fixed dialog that shows an employee's attendance summary through an
 * ESafeManagerEmployeeControl. The caller passes the connection manager and then calls
 * setFormData. setFormData stores copies of the employee and the attendance, and sets the
 * control's date to the attendance start date. On Load the control shows the employee, and its
 * ShowHome event closes the form.
 */
using System;
using System.Windows.Forms;
using Calrinix.Data;

namespace ESafeManager.Forms
{
  /// <summary>
  /// Summary description for EmployeeAttendanceSummaryForm.
  /// </summary>
  public class EmployeeAttendanceSummaryForm : Form
  {
    /// <summary>
    /// Copies owned by the form; each is null when setFormData got null or was never called.
    /// </summary>
    private EmployeeData employee;
    private EmployeeAttendanceData attendance;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Created in InitializeComponent, so setConnectionManager and setFormData only work after the
    /// constructor has run.
    /// </summary>
    private Calrinix.Forms.Controls.ESafeManagerEmployeeControl employeeControl;

    public EmployeeAttendanceSummaryForm()
    {
      InitializeComponent();
    }

    public void setConnectionManager(Calrinix.Ado.AdoConnectionManager ado)
    {
      employeeControl.setConnectionManager(ado);
    }

    public void setFormData(EmployeeData e, EmployeeAttendanceData a)
    {
      if (e != null)
      {
        this.employee = new EmployeeData();
        e.CopyTo(this.employee);
      }
      else
      {
        this.employee = null;
      }
      // The attendance date is set only when attendance is given; with null the control keeps
      // whatever date it already had.
      if (a != null)
      {
        this.attendance = new EmployeeAttendanceData();
        a.CopyTo(this.attendance);
        // show summary for this date
        employeeControl.setAttendanceDate(this.attendance.getStartDate());
      }
      else
      {
        this.attendance = null;
      }
    }

    /// <summary>
    /// The employee is shown with an empty string and null for the control's two extra parameters.
    /// </summary>
    private void EmployeeAttendanceSummaryForm_Load(object sender, System.EventArgs e)
    {
      if (e == null)
        throw new ArgumentNullException("e");
      this.Cursor = Cursors.WaitCursor;
      employeeControl.ShowHome += new Calrinix.Forms.Controls.ShowHomeEventHandler(this.showHome);
      employeeControl.showEmployee(employee, string.Empty, null);
      this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Go back to the home page.
    /// </summary>
    private void showHome(object sender, System.EventArgs e)
    {
      // Closing is the only action taken when the control asks to go home.
      this.Close();
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // components can be null when no designer component needed a container.
      if (disposing)
      {
        if (components != null)
          components.Dispose();
      }
      base.Dispose(disposing);
    }


    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.employeeControl = new Calrinix.Forms.Controls.ESafeManagerEmployeeControl();
            this.SuspendLayout();
            // 
            // employeeControl
            // 
            this.employeeControl.AutoScroll = true;
            this.employeeControl.BackColor = System.Drawing.Color.White;
            this.employeeControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.employeeControl.Location = new System.Drawing.Point(0, 0);
            this.employeeControl.Name = "employeeControl";
            this.employeeControl.Size = new System.Drawing.Size(771, 418);
            this.employeeControl.TabIndex = 1;
            // 
            // EmployeeAttendanceSummaryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1002, 628);
            this.ControlBox = false;
            this.Controls.Add(this.employeeControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "EmployeeAttendanceSummaryForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Employee Attendance Summary";
            this.Load += new System.EventHandler(this.EmployeeAttendanceSummaryForm_Load);
            this.ResumeLayout(false);

    }
    #endregion
  }
}
