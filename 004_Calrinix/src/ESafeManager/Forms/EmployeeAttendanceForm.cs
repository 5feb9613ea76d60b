/*
 * A fixed dialog that shows one employee through an EmployeeControl filling its whole client area.
 * The caller passes the connection manager and the form data and then shows the form. On Load the
 * control is told to show the stored employee copy, and the control's ShowHome event closes the
 * form. Subscriptions to GetApplicationData are kept in a private delegate whose add and remove
 * are synchronized.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Calrinix;
using Calrinix.Forms;
using Calrinix.Data;
using Calrinix.Forms.Controls.Employee;

namespace ESafeManager.Forms
{
  /// <summary>
  /// Summary description for EmployeeAttendanceForm.
  /// </summary>
  public class EmployeeAttendanceForm : Form
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Does all the displaying; the form only forwards the connection and the employee to it.
    /// </summary>
    private Calrinix.Forms.Controls.Employee.EmployeeControl employeeControl;
    /// <summary>
    /// The form's own copy of the employee from setFormData, or null.
    /// </summary>
    private EmployeeData employee;
    private EmployeeAttendanceData attendance;
    private Calrinix.GetApplicationDataEventHandler getApplicationDataHandler;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
          components.Dispose();
      }
      base.Dispose(disposing);
    }


    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.employeeControl = new Calrinix.Forms.Controls.Employee.EmployeeControl();
      this.SuspendLayout();
      // 
      // employeeControl
      // 
      this.employeeControl.AutoScroll = true;
      this.employeeControl.BackColor = System.Drawing.Color.White;
      this.employeeControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.employeeControl.Location = new System.Drawing.Point(0, 0);
      this.employeeControl.Name = "employeeControl";
      this.employeeControl.Size = new System.Drawing.Size(1002, 644);
      this.employeeControl.TabIndex = 1;
      // 
      // EmployeeAttendanceForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      this.ClientSize = new System.Drawing.Size(1002, 644);
      this.ControlBox = false;
      this.Controls.Add(this.employeeControl);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.Name = "EmployeeAttendanceForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Employee Attendance";
      this.Load += new System.EventHandler(this.EmployeeAttendanceForm_Load);
      this.ResumeLayout(false);

    }
    #endregion

    // custom events
    public event GetApplicationDataEventHandler GetApplicationData
    {
      // Synchronized locks on the instance, so concurrent add and remove calls cannot lose an
      // update to the handler field.
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        getApplicationDataHandler += value;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        getApplicationDataHandler -= value;
      }
    }

    public EmployeeAttendanceForm()
    {
      InitializeComponent();
    }

    /// <summary>
    /// The form keeps no reference to the connection itself.
    /// </summary>
    public void setConnectionManager(Calrinix.Ado.AdoConnectionManager ado)
    {
      employeeControl.setConnectionManager(ado);
    }

    /// <summary>
    /// Each non-null argument is copied with CopyTo into a new object the form owns, and a null
    /// argument clears the stored value.
    /// </summary>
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
      if (a != null)
      {
        this.attendance = new EmployeeAttendanceData();
        a.CopyTo(this.attendance);
      }
      else
      {
        this.attendance = null;
      }
    }

    private void EmployeeAttendanceForm_Load(object sender, System.EventArgs e)
    {
      if (e == null)
        throw new ArgumentNullException("e");
      // The wait cursor covers the showEmployee call, which gets the stored employee, possibly
      // null if setFormData was never called.
      this.Cursor = Cursors.WaitCursor;
      employeeControl.ShowHome += new Calrinix.Forms.Controls.ShowHomeEventHandler(this.showHome);
      employeeControl.showEmployee(employee);
      this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Go back to the home page.
    /// </summary>
    private void showHome(object sender, System.EventArgs e)
    {
      // With ControlBox off the title bar has no close button, so the control's home action is the
      // normal way out.
      this.Close();
    }
  }
}
