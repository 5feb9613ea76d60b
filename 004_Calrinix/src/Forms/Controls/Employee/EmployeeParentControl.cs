/*
 * Base for employee screens that host a set of detail child controls under a name header. Child
 * screens are found by scanning the direct children of controlGroupBox whose type derives from
 * EmployeeBaseControl, and the first visible one counts as active. showEmployee switches to a
 * named child and loads the employee ID into it. saveEmployee, deleteEmployee and the Validating
 * handler ask the user through message boxes and then act on the active child. controlStack keeps
 * children that showEmployeeControls hid, so subclasses can return to them; deleteEmployee does
 * nothing until setConnectionManager has supplied an ADO manager.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;

using Calrinix.Ado;
using Calrinix.Data;

namespace Calrinix.Forms.Controls.Employee
{
    public class EmployeeParentControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// ID of the employee last passed to showEmployee; it stays unchanged when null data is
        /// shown.
        /// </summary>
        protected long currentEmployee;
        /// <summary>
        /// Holds children pushed by showEmployeeControls when stacking; subclasses pop them to go
        /// back.
        /// </summary>
        protected Stack controlStack = new Stack();
        protected Calrinix.Ado.AdoConnectionManager adoManager;
        /// <summary>
        /// Container whose direct children are scanned for employee screens; a subclass may replace
        /// this instance with its own group box.
        /// </summary>
        protected Infragistics.Win.Misc.UltraGroupBox controlGroupBox = new UltraGroupBox();
        protected Infragistics.Win.Misc.UltraLabel nameLabel;
        protected Infragistics.Win.UltraWinEditors.UltraPictureBox peoplePicture;

        private System.ComponentModel.Container components = null;

        public EmployeeParentControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EmployeeParentControl));
            this.nameLabel = new Infragistics.Win.Misc.UltraLabel();
            this.peoplePicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.SuspendLayout();
            // 
            // nameLabel
            // 
            appearance1.FontData.SizeInPoints = 14F;
            appearance1.ForeColor = System.Drawing.Color.DarkRed;
            this.nameLabel.Appearance = appearance1;
            this.nameLabel.BackColor = System.Drawing.Color.Transparent;
            this.nameLabel.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nameLabel.Location = new System.Drawing.Point(64, 10);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(700, 24);
            this.nameLabel.TabIndex = 1;
            this.nameLabel.Text = "Employee Name";
            // 
            // peoplePicture
            // 
            this.peoplePicture.BorderShadowColor = System.Drawing.Color.Empty;
            this.peoplePicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.peoplePicture.Image = ((object)(resources.GetObject("peoplePicture.Image")));
            this.peoplePicture.Location = new System.Drawing.Point(16, 4);
            this.peoplePicture.Name = "peoplePicture";
            this.peoplePicture.Size = new System.Drawing.Size(48, 48);
            this.peoplePicture.TabIndex = 0;
            // 
            // EmployeeParentControl
            // 
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.peoplePicture);
            this.Controls.Add(this.nameLabel);
            this.Name = "EmployeeParentControl";
            this.Size = new System.Drawing.Size(1000, 630);
            this.VisibleChanged += new System.EventHandler(this.EmployeeParentControl_VisibleChanged);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.EmployeeParentControl_Validating);
            this.ResumeLayout(false);
        }
        #endregion
        public long getCurrentEmployeeID() 
        { 
            return this.currentEmployee; 
        }

        public virtual void setConnectionManager(Calrinix.Ado.AdoConnectionManager ado)
        {
            this.adoManager = ado;
        }

        public void setReadOnlyEmployee(bool readOnly)
        {
            EmployeeBaseControl employeeControl = null;

            Control control = null;
            Type baseType = typeof(EmployeeBaseControl);
            for (int i = 0; i < this.controlGroupBox.Controls.Count; i++)
            {
                control = this.controlGroupBox.Controls[i];
                // IsSubclassOf is strict, so a child whose type is exactly EmployeeBaseControl is
                // skipped, here and in the other scans.
                if (control.GetType().IsSubclassOf(baseType))
                {
                    employeeControl = control as EmployeeBaseControl;
                    employeeControl.setReadOnlyEmployee(readOnly);
                }
            }
        }

        public virtual void showEmployee(Calrinix.Data.EmployeeData data, string screen, ProcedureEventArgs  e)
        { 
            this.SuspendLayout();

            // With null data only the layout suspend and resume happen: the label, the ID and the
            // visible child all stay as they were.
            if (data != null)
            {
                this.nameLabel.Text = data.getForename() + " " + data.getSurname();
                this.currentEmployee = data.getID();
                // screen must not be null; an empty screen skips the switch and leaves control
                // null, so showEmployeeOnScreen then reloads the visible child.
                EmployeeBaseControl control = null;
                // Show the default screen
                if (screen.Length > 0)
                {
                    control = this.findControl(screen);
                    if (control != null)
                    {
                        EmployeeBaseControl oldControl = this.getActiveControl();

                        string test = control.getMenuItemName();
                        // The named child is shown, and the old one hidden and disabled, only when
                        // the two differ; a child that is already visible is just reloaded.
                        if (control != oldControl && control != null)
                        {
                            control.Enabled = true;
                            control.Show();
                            if (oldControl != null)
                            {
                                oldControl.Hide();
                                oldControl.Enabled = false;
                            }
                        }
                    }
                }
                this.showEmployeeOnScreen(control);
            }

            this.ResumeLayout();
        }

        protected void showEmployeeOnScreen(EmployeeBaseControl control)
        {
            this.Cursor = Cursors.WaitCursor;
            if (control != null)
            {
                // Tag records the child last loaded, so the VisibleChanged handler can reach it
                // while this control is hidden.
                this.Tag = control;
                control.showEmployee(this.getCurrentEmployeeID());
            }
            else 
            {
                // With no child given, the visible child is reloaded; if none is visible, nothing
                // loads and Tag keeps its old value.
                EmployeeBaseControl activeControl = this.getActiveControl();
                if (activeControl != null)
                {
                    activeControl.showEmployee(this.getCurrentEmployeeID());
                    this.Tag = activeControl;
                }
            }
            this.Cursor = Cursors.Default;
        }

        public bool saveEmployee(bool saveIfChanged)
        {
            // result starts true when nothing changed, and it ends false only when a save is
            // chosen and the child's saveEmployee returns false.
            bool result = !this.haveDetailsChanged();
            DialogResult response = DialogResult.No;
            if (saveIfChanged)
            {
                // Worked cases with saveIfChanged true: unchanged gives no prompt and true;
                // changed and No clears the change flags and gives true; changed and Yes gives the
                // child's save result.
                if (!result)
                {
                    response = MessageBox.Show("The employee's details have been altered. Do you wish to save the changes?",
                        System.Windows.Forms.Application.ProductName,MessageBoxButtons.YesNo,  MessageBoxIcon.Question);

                    if (response == DialogResult.No)
                    {
                        // Reached only when haveDetailsChanged was true, which needs a visible
                        // child, so control is not null here.
                        EmployeeBaseControl control = getActiveControl();
                        control.setChangedFlags(false);
                    }
                }
            }
            else 
            {
                // Without saveIfChanged the user is always asked to confirm, whether or not
                // anything changed.
                response = MessageBox.Show("Are you sure you wish to save this employee?",
                    System.Windows.Forms.Application.ProductName,MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }

            if (response == DialogResult.Yes)
            {
                EmployeeBaseControl control = this.getActiveControl();
                if (control != null)
                {
                    result = control.saveEmployee();
                }
            }
            else
            {
                result = true;
            }

            return result;
        }

        public bool deleteEmployee()
        {
            bool result = false;
            DialogResult response = MessageBox.Show("Are you sure you wish to delete this employee?",
                System.Windows.Forms.Application.ProductName,MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            // If the user answers No, or no ADO manager is set, nothing is deleted and false is
            // returned.
            if (response == DialogResult.Yes && this.adoManager != null)
            {
                Calrinix.Data.EmployeeManagerData manager = new Calrinix.Data.EmployeeManagerData();
                manager.setEmployeeManagerAdo(this.adoManager.getEmployeeManagerAdo());
                try
                {
                    result = manager.delete(this.getCurrentEmployeeID());
                    EmployeeBaseControl control = getActiveControl();
                    if (control != null)
                    {
                        // Clearing the flags makes haveDetailsChanged false, so a later Validating
                        // does not prompt to save the deleted employee.
                        control.setChangedFlags(false);
                    }
                }
                catch (Exception ex)
                {
                    // If delete throws, its message is shown and result remains false.
                    MessageBox.Show(ex.Message,
                        System.Windows.Forms.Application.ProductName,MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            return result;
        }

        protected void EmployeeParentControl_VisibleChanged(object sender, System.EventArgs e)
        {
            if (this.Visible)
            {
                this.Focus();
            }
            else
            {
                // Tag is used here because, once this control is hidden, its children report
                // Visible as false and getActiveControl would find none.
                EmployeeBaseControl control = this.Tag as EmployeeBaseControl;
                if (control != null)
                {
                    // Only grid-based children are told to leave edit mode when this control is
                    // hidden.
                    if (control.GetType().IsSubclassOf(typeof(EmployeeBaseGridControl)))
                    {
                        EmployeeBaseGridControl baseControl = control as EmployeeBaseGridControl;
                        baseControl.exitEditMode();
                    }
                }
            }
        }

        protected void EmployeeParentControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Form f = this.FindForm();
            if (f != null)
            {
                // Type.GetType with a name that lacks an assembly returns null when the type is
                // not in the executing assembly or the core library, and that comparison is then
                // simply false.
                Type controlType = (f.ActiveControl.GetType());
                Type type1 = Type.GetType("Calrinix.Forms.Controls.EmployeeSearchControl");
                Type type2 = Type.GetType("Calrinix.Forms.Controls.TaskControl");
                Type type3 = Type.GetType("EHS.Forms.Controls.TaskControl");
                Type type4 = Type.GetType("Calrinix.Forms.Controls.CalrinixTrainingControl");
                bool compare = (controlType == type1);
                bool compare2 = (controlType == type2);
                bool compare3 = (controlType == type3);
                bool compare4 = (controlType == type4);
                
                // When focus moves to one of the listed controls, the save check is skipped; any
                // other target runs saveEmployee(true), and a false result cancels validation so
                // focus stays here.
                if (!compare && !compare2 && !compare3 && !compare4)
                {
                    if (!this.saveEmployee(true))
                    e.Cancel = true;
                }
            }
        }

        protected EmployeeBaseControl findControl(string screen)
        {
            EmployeeBaseControl employeeControl = null;

            Control control = null;
            Type baseType = typeof(EmployeeBaseControl);
            for (int i = 0; i < this.controlGroupBox.Controls.Count; i++)
            {
                control = this.controlGroupBox.Controls[i];
                if (control.GetType().IsSubclassOf(baseType))
                {
                    employeeControl = control as EmployeeBaseControl;
                    // Names are compared with ordinal string equality; the first match in Controls
                    // order wins, and null means no child has that name.
                    if (employeeControl.getMenuItemName() == screen)
                    {
                        return employeeControl;
                    }
                }
            }
            return null;
        }

        public EmployeeBaseControl getActiveControl()
        {
            Control control = null;
            Type baseType = typeof(EmployeeBaseControl);
            for (int i = 0; i < this.controlGroupBox.Controls.Count; i++)
            {
                control = this.controlGroupBox.Controls[i];
                
                // The first visible employee child in Controls order is treated as active; the
                // result is null when none is visible.
                if (control.GetType().IsSubclassOf(baseType) && control.Visible)
                {
                    return control as EmployeeBaseControl;
                }
            }
            return null;
        }

        public bool haveDetailsChanged()
        {
            EmployeeBaseControl control = this.getActiveControl();
            // Having no visible child counts as having no changes.
            return (control != null && control.haveDetailsChanged());

        }

        protected void showEmployeeControls(bool show, bool stack)
        {
            Control control = null;
            Type baseType = typeof(EmployeeBaseControl);
            for (int i = 0; i < this.controlGroupBox.Controls.Count; i++)
            {
                control = this.controlGroupBox.Controls[i];
                if (control.GetType().IsSubclassOf(baseType))
                {
                    // Each visible child is pushed before it is hidden, so the stack holds what
                    // was on screen; if several were visible, the last one in Controls order is
                    // popped first.
                    if (control.Visible)
                        if (stack)
                            this.controlStack.Push(control);
                    if (show)
                    {
                        control.Enabled = true;
                        control.Show();
                    }
                    else
                    {
                        control.Hide();
                        control.Enabled = false;
                    }
                }
            }
        }
    }
}
