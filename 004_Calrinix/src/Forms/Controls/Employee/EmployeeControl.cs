/*
 * Hosts a set of employee record panels that all occupy the same rectangle inside a bordered group
 * box, and shows one at a time by toggling Visible and Enabled. The constructor subscribes this
 * control to every panel's navigation events, so any panel can ask for any other. Each request
 * resets the panels through the inherited showEmployeeControls, reveals the target and raises
 * UpdateEmployeeScreenList so the host can match its menu. setConnectionManager gives every panel
 * the same connection manager and application data, and showEmployee fills the header for an
 * employee and can jump straight to a named panel. Back navigation pops the inherited controlStack
 * and raises ShowHome once the stack is empty.
 */
using System.Resources;
using System.Diagnostics;
using Calrinix.Data;
using Calrinix.Ado;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using System.ComponentModel;
using System.Drawing;

namespace Calrinix.Forms.Controls.Employee
{
    /// <summary>
    /// Summary description for EmployeeControl.
    /// </summary>
    public class EmployeeControl : EmployeeParentControl
    {
        #region Private Variables

        /// <summary>
        /// Backing delegate for GetApplicationData; its return value is the single ApplicationData
        /// instance that setConnectionManager hands to every panel.
        /// </summary>
        private GetApplicationDataEventHandler getApplicationData;
        /// <summary>
        /// Raised by updateScreenList with the menu item name of the panel now shown. It is invoked
        /// without a null check, so a subscriber is needed once navigation starts.
        /// </summary>
        private UpdateEmployeeScreenListEventHandler updateEmployeeScreenList;		
        /// <summary>
        /// Raised only by showTasksWindow, which forwards the task warning widget's own ShowTasks
        /// request.
        /// </summary>
        private ShowTasksEventHandler			 showTasks;		
        /// <summary>
        /// Raised by navigateBack when controlStack is empty and there is no earlier panel to
        /// return to.
        /// </summary>
        private ShowHomeEventHandler			 showHome;
        
        /// <summary>
        /// Default panel: the designer leaves it visible and enabled, while every other panel
        /// starts hidden and disabled.
        /// </summary>
        private EmployeeMainDetails				 employeeMainDetails;
        private EmployeeAttendanceControl		 employeeAttendance;
        private EmployeeBenefitsControl			 employeeBenefits;
        private EmployeeDocumentsControl		 employeeDocuments;
        private EmployeeNotesControl			 employeeNotes;
        private EmployeeJobControl				 employeeJob;
        private EmployeeEmergencyContactControl  employeeEmergencyContacts;
        private EmployeeOtherDetailsControl		 employeeOtherDetails;
        private EmployeeProcedureControl		 employeeProcedure;
        private EmployeeAttendanceSummaryControl employeeAttendanceSummary;
        private EmployeeQualificationsControl    employeeQualifications;
        private EmployeeTrainingControl			 employeeTraining;
        private EmployeeVehicleControl			 employeeVehicle;
        /// <summary>
        /// Placeholder panel reached through any panel's ShowBlankScreen event; like the others it
        /// reports its own menu item name.
        /// </summary>
        private EmployeeBlankControl			 employeeBlankScreen;
        /// <summary>
        /// Header widget placed at (792,2), outside the bordered box. It receives the formatted
        /// employee name and warning-light refreshes, and its ShowTasks event is forwarded.
        /// </summary>
        private TaskWarningEmployeeControl       taskWarningControl;
        /// <summary>
        /// Container for all fourteen panels. Each panel sits at (1,1) with size 982x564 inside
        /// this 984x566 box, so the panels overlap exactly and the gray background shows as a
        /// one-pixel frame on every side.
        /// </summary>
        private UltraGroupBox					 borderGroupBox;

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;


        #region Events and their garbage

        /// <summary>
        /// Explicit add/remove accessors store subscribers in the private delegate fields, which
        /// the class then invokes directly.
        /// </summary>
        public event GetApplicationDataEventHandler GetApplicationData
        {
            add { getApplicationData += value; }
            remove { getApplicationData -= value; }
        }
        public event UpdateEmployeeScreenListEventHandler UpdateEmployeeScreenList
        {
            add { updateEmployeeScreenList += value; }
            remove { updateEmployeeScreenList -= value; }
        }

        public event ShowTasksEventHandler ShowTasks
        {
            add { showTasks += value; }
            remove { showTasks -= value; }
        }		

        public event ShowHomeEventHandler ShowHome
        {
            add { showHome += value; }
            remove { showHome -= value; }
        }

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// InitializeComponent must run first because it creates the panels that the later
        /// subscriptions dereference.
        /// </summary>
        public EmployeeControl()
        {
            InitializeComponent();
            // Points the inherited controlGroupBox reference at the box that holds the panels, so
            // base-class code that uses controlGroupBox works on the panel container.
            base.controlGroupBox = borderGroupBox;

            // All fourteen panels get the same navigation wiring, so any panel can request any
            // other and this control performs the switch.
            addEmployeeEventHandlers(employeeMainDetails);
            addEmployeeEventHandlers(employeeAttendance);
            addEmployeeEventHandlers(employeeAttendanceSummary);
            addEmployeeEventHandlers(employeeBenefits);
            addEmployeeEventHandlers(employeeDocuments);
            addEmployeeEventHandlers(employeeEmergencyContacts);
            addEmployeeEventHandlers(employeeJob);
            addEmployeeEventHandlers(employeeNotes);
            addEmployeeEventHandlers(employeeOtherDetails);
            addEmployeeEventHandlers(employeeProcedure);
            addEmployeeEventHandlers(employeeQualifications);
            addEmployeeEventHandlers(employeeTraining);
            addEmployeeEventHandlers(employeeVehicle);
            addEmployeeEventHandlers(employeeBlankScreen);

            // Only these seven panels report warning-light changes. Each report refreshes the task
            // warning widget through updateWarningLight for the current employee.
            employeeAttendance.UpdateWarningLight += new UpdateWarningLightEventHandler(updateWarningLight);
            employeeBenefits.UpdateWarningLight += new UpdateWarningLightEventHandler(updateWarningLight);
            employeeNotes.UpdateWarningLight += new UpdateWarningLightEventHandler(updateWarningLight);
            employeeProcedure.UpdateWarningLight += new UpdateWarningLightEventHandler(updateWarningLight);
            employeeQualifications.UpdateWarningLight += new UpdateWarningLightEventHandler(updateWarningLight);
            employeeTraining.UpdateWarningLight += new UpdateWarningLightEventHandler(updateWarningLight);
            employeeVehicle.UpdateWarningLight += new UpdateWarningLightEventHandler(updateWarningLight);
            // The widget's request is re-raised through this control's own ShowTasks event.
            taskWarningControl.ShowTasks += new ShowTasksEventHandler(showTasksWindow);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components starts as null and is not assigned in this class, so in practice only
            // base.Dispose runs; child controls added to Controls are disposed by the Control base
            // class.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Wizard Generated Code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EmployeeControl));
            this.employeeMainDetails = new Calrinix.Forms.Controls.Employee.EmployeeMainDetails();
            this.employeeBenefits = new Calrinix.Forms.Controls.Employee.EmployeeBenefitsControl();
            this.employeeProcedure = new Calrinix.Forms.Controls.Employee.EmployeeProcedureControl();
            this.employeeOtherDetails = new Calrinix.Forms.Controls.Employee.EmployeeOtherDetailsControl();
            this.employeeEmergencyContacts = new Calrinix.Forms.Controls.Employee.EmployeeEmergencyContactControl();
            this.employeeJob = new Calrinix.Forms.Controls.Employee.EmployeeJobControl();
            this.employeeDocuments = new Calrinix.Forms.Controls.Employee.EmployeeDocumentsControl();
            this.employeeNotes = new Calrinix.Forms.Controls.Employee.EmployeeNotesControl();
            this.employeeAttendance = new Calrinix.Forms.Controls.Employee.EmployeeAttendanceControl();
            this.employeeAttendanceSummary = new Calrinix.Forms.Controls.Employee.EmployeeAttendanceSummaryControl();
            this.employeeQualifications = new Calrinix.Forms.Controls.Employee.EmployeeQualificationsControl();
            this.employeeTraining = new Calrinix.Forms.Controls.Employee.EmployeeTrainingControl();
            this.employeeVehicle = new Calrinix.Forms.Controls.Employee.EmployeeVehicleControl();
            this.employeeBlankScreen = new Calrinix.Forms.Controls.Employee.EmployeeBlankControl();
            this.taskWarningControl = new Calrinix.Forms.Controls.TaskWarningEmployeeControl();
            this.borderGroupBox = new Infragistics.Win.Misc.UltraGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.controlGroupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.borderGroupBox)).BeginInit();
            this.borderGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // controlGroupBox
            // 
            this.controlGroupBox.Name = "controlGroupBox";
            // 
            // nameLabel
            // 
            this.nameLabel.Name = "nameLabel";
            // 
            // peoplePicture
            // 
            this.peoplePicture.Name = "peoplePicture";
            this.peoplePicture.Click += new System.EventHandler(this.name_Click);
            // 
            // employeeMainDetails
            // 
            this.employeeMainDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.employeeMainDetails.Location = new System.Drawing.Point(1, 1);
            this.employeeMainDetails.Name = "employeeMainDetails";
            this.employeeMainDetails.Size = new System.Drawing.Size(982, 564);
            this.employeeMainDetails.TabIndex = 0;
            // 
            // employeeProcedure
            // 
            this.employeeProcedure.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.employeeProcedure.Enabled = false;
            this.employeeProcedure.Location = new System.Drawing.Point(1, 1);
            this.employeeProcedure.Name = "employeeProcedure";
            this.employeeProcedure.Size = new System.Drawing.Size(982, 564);
            this.employeeProcedure.TabIndex = 7;
            this.employeeProcedure.Visible = false;
            // 
            // employeeOtherDetails
            // 
            this.employeeOtherDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.employeeOtherDetails.Cursor = System.Windows.Forms.Cursors.Default;
            this.employeeOtherDetails.Enabled = false;
            this.employeeOtherDetails.Location = new System.Drawing.Point(1, 1);
            this.employeeOtherDetails.Name = "employeeOtherDetails";
            this.employeeOtherDetails.Size = new System.Drawing.Size(982, 564);
            this.employeeOtherDetails.TabIndex = 6;
            this.employeeOtherDetails.Visible = false;
            // 
            // employeeEmergencyContacts
            // 
            this.employeeEmergencyContacts.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.employeeEmergencyContacts.Cursor = System.Windows.Forms.Cursors.Default;
            this.employeeEmergencyContacts.Enabled = false;
            this.employeeEmergencyContacts.Location = new System.Drawing.Point(1, 1);
            this.employeeEmergencyContacts.Name = "employeeEmergencyContacts";
            this.employeeEmergencyContacts.Size = new System.Drawing.Size(982, 564);
            this.employeeEmergencyContacts.TabIndex = 5;
            this.employeeEmergencyContacts.Visible = false;
            // 
            // employeeJob
            // 
            this.employeeJob.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.employeeJob.Cursor = System.Windows.Forms.Cursors.Default;
            this.employeeJob.Enabled = false;
            this.employeeJob.Location = new System.Drawing.Point(1, 1);
            this.employeeJob.Name = "employeeJob";
            this.employeeJob.Size = new System.Drawing.Size(982, 564);
            this.employeeJob.TabIndex = 4;
            this.employeeJob.Visible = false;
            // 
            // employeeDocuments
            // 
            this.employeeDocuments.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.employeeDocuments.Enabled = false;
            this.employeeDocuments.Location = new System.Drawing.Point(1, 1);
            this.employeeDocuments.Name = "employeeDocuments";
            this.employeeDocuments.Size = new System.Drawing.Size(982, 564);
            this.employeeDocuments.TabIndex = 3;
            this.employeeDocuments.Visible = false;
            // 
            // employeeNotes
            // 
            this.employeeNotes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.employeeNotes.Cursor = System.Windows.Forms.Cursors.Default;
            this.employeeNotes.Enabled = false;
            this.employeeNotes.Location = new System.Drawing.Point(1, 1);
            this.employeeNotes.Name = "employeeNotes";
            this.employeeNotes.Size = new System.Drawing.Size(982, 564);
            this.employeeNotes.TabIndex = 2;
            this.employeeNotes.Visible = false;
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
            this.employeeAttendanceSummary.Enabled = false;
            this.employeeAttendanceSummary.Location = new System.Drawing.Point(1, 1);
            this.employeeAttendanceSummary.Name = "employeeAttendanceSummary";
            this.employeeAttendanceSummary.Size = new System.Drawing.Size(982, 564);
            this.employeeAttendanceSummary.TabIndex = 7;
            this.employeeAttendanceSummary.Visible = false;
            // 
            // employeeBenefits
            // 
            this.employeeBenefits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.employeeBenefits.Cursor = System.Windows.Forms.Cursors.Default;
            this.employeeBenefits.Enabled = false;
            this.employeeBenefits.Location = new System.Drawing.Point(1, 1);
            this.employeeBenefits.Name = "employeeBenefits";
            this.employeeBenefits.Size = new System.Drawing.Size(982, 564);
            this.employeeBenefits.TabIndex = 11;
            this.employeeBenefits.Visible = false;
            // 
            // employeeQualifications
            // 
            this.employeeQualifications.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.employeeQualifications.Cursor = System.Windows.Forms.Cursors.Default;
            this.employeeQualifications.Enabled = false;
            this.employeeQualifications.Location = new System.Drawing.Point(1, 1);
            this.employeeQualifications.Name = "employeeQualifications";
            this.employeeQualifications.Size = new System.Drawing.Size(982, 564);
            this.employeeQualifications.TabIndex = 8;
            this.employeeQualifications.Visible = false;
            // 
            // employeeTraining
            // 
            this.employeeTraining.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.employeeTraining.Cursor = System.Windows.Forms.Cursors.Default;
            this.employeeTraining.Enabled = false;
            this.employeeTraining.Location = new System.Drawing.Point(1, 1);
            this.employeeTraining.Name = "employeeTraining";
            this.employeeTraining.Size = new System.Drawing.Size(982, 564);
            this.employeeTraining.TabIndex = 9;
            this.employeeTraining.Visible = false;
            // 
            // employeeVehicle
            // 
            this.employeeVehicle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.employeeVehicle.Cursor = System.Windows.Forms.Cursors.Default;
            this.employeeVehicle.Enabled = false;
            this.employeeVehicle.Location = new System.Drawing.Point(1, 1);
            this.employeeVehicle.Name = "employeeVehicle";
            this.employeeVehicle.Size = new System.Drawing.Size(982, 564);
            this.employeeVehicle.TabIndex = 10;
            this.employeeVehicle.Visible = false;
            // 
            // employeeBlankScreen
            // 
            this.employeeBlankScreen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.employeeBlankScreen.Cursor = System.Windows.Forms.Cursors.Default;
            this.employeeBlankScreen.Enabled = false;
            this.employeeBlankScreen.Location = new System.Drawing.Point(1, 1);
            this.employeeBlankScreen.Name = "employeeBlankScreen";
            this.employeeBlankScreen.Size = new System.Drawing.Size(982, 564);
            this.employeeBlankScreen.TabIndex = 99;
            this.employeeBlankScreen.Visible = false;
            // 
            // taskWarningControl
            // 
            this.taskWarningControl.Location = new System.Drawing.Point(792, 2);
            this.taskWarningControl.Name = "taskWarningControl";
            this.taskWarningControl.Size = new System.Drawing.Size(200, 48);
            this.taskWarningControl.TabIndex = 3;
            // 
            // borderGroupBox
            // 
            this.borderGroupBox.BackColor = System.Drawing.Color.Gray;
            this.borderGroupBox.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularEdge;
            this.borderGroupBox.Controls.Add(this.employeeVehicle);
            this.borderGroupBox.Controls.Add(this.employeeTraining);
            this.borderGroupBox.Controls.Add(this.employeeQualifications);
            this.borderGroupBox.Controls.Add(this.employeeAttendanceSummary);
            this.borderGroupBox.Controls.Add(this.employeeProcedure);
            this.borderGroupBox.Controls.Add(this.employeeOtherDetails);
            this.borderGroupBox.Controls.Add(this.employeeEmergencyContacts);
            this.borderGroupBox.Controls.Add(this.employeeJob);
            this.borderGroupBox.Controls.Add(this.employeeDocuments);
            this.borderGroupBox.Controls.Add(this.employeeNotes);
            this.borderGroupBox.Controls.Add(this.employeeBenefits);
            this.borderGroupBox.Controls.Add(this.employeeAttendance);
            this.borderGroupBox.Controls.Add(this.employeeMainDetails);
            this.borderGroupBox.Controls.Add(this.employeeBlankScreen);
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
            this.Controls.Add(this.taskWarningControl);
            this.Name = "EmployeeControl";
            this.Controls.SetChildIndex(this.taskWarningControl, 0);
            this.Controls.SetChildIndex(this.borderGroupBox, 0);
            this.Controls.SetChildIndex(this.nameLabel, 0);
            this.Controls.SetChildIndex(this.peoplePicture, 0);
            ((System.ComponentModel.ISupportInitialize)(this.controlGroupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.borderGroupBox)).EndInit();
            this.borderGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region AdoConnection

        /// <summary>
        /// Runs the base setup first, then gives the same ado and data pair to each panel in turn.
        /// The task warning widget receives only the connection manager.
        /// </summary>
        public override void setConnectionManager(AdoConnectionManager ado)
        {
            base.setConnectionManager(ado);

            // A GetApplicationData handler must be attached before this call, because the delegate
            // field is invoked directly. Data is fetched once and shared by every panel.
            ApplicationData data = getApplicationData(this, new System.EventArgs());

            employeeMainDetails.setManagers(ado, data);
            employeeAttendance.setManagers(ado, data);
            employeeAttendanceSummary.setManagers(ado, data);
            employeeBenefits.setManagers(ado, data);
            employeeNotes.setManagers(ado, data);
            employeeDocuments.setManagers(ado, data);
            employeeJob.setManagers(ado, data);
            employeeEmergencyContacts.setManagers(ado, data);
            employeeOtherDetails.setManagers(ado, data);
            employeeProcedure.setManagers(ado, data);
            employeeQualifications.setManagers(ado, data);
            employeeTraining.setManagers(ado, data);
            employeeVehicle.setManagers(ado, data);
            employeeBlankScreen.setManagers(ado, data);

            taskWarningControl.setManager(ado);
        }		
        
        #endregion

        #region EventHandler

        /// <summary>
        /// Subscribes this control to sixteen events of one panel. ShowDisciplinary and
        /// ShowOtherProcedure both route to showProcedure, whose ProcedureEventArgs chooses the
        /// mode and the menu item. Calling this twice for the same panel would subscribe twice, so
        /// every switch requested by that panel would run twice.
        /// </summary>
        protected void addEmployeeEventHandlers(EmployeeBaseControl employeeControl)
        {
            employeeControl.ShowAttendance			 += new ShowAttendanceEventHandler(showAttendance);
            employeeControl.ShowAttendanceSummary	 += new ShowAttendanceSummaryEventHandler(showAttendanceSummary);
            employeeControl.ShowBenefit				 += new ShowBenefitEventHandler(showBenefits);
            employeeControl.ShowDisciplinary		 += new ShowDisciplinaryEventHandler(showProcedure);
            employeeControl.ShowDocuments			 += new ShowDocumentsEventHandler(showDocuments);
            employeeControl.ShowEmergencyContacts	 += new ShowEmergencyContactsEventHandler(showEmergencyContacts);
            employeeControl.ShowJob					 += new ShowJobEventHandler(showJob);
            employeeControl.ShowMainDetails			 += new ShowMainDetailsEventHandler(showMainDetails);
            employeeControl.ShowNotes				 += new ShowNotesEventHandler(showNotes);
            employeeControl.ShowOtherDetails		 += new ShowOtherDetailsEventHandler(showOtherDetails);
            employeeControl.ShowOtherProcedure		 += new ShowOtherProcedureEventHandler(showProcedure);
            employeeControl.ShowQualification		 += new ShowQualificationEventHandler(showQualifications);
            employeeControl.ShowTraining			 += new ShowTrainingEventHandler(showTraining);
            employeeControl.ShowVehicleDetails		 += new ShowVehicleDetailsEventHandler(showVehicleDetails);
            employeeControl.ShowBlankScreen			 += new ShowBlankScreenEventHandler(employeeControl_ShowBlankScreen);
            employeeControl.NavigateBack			 += new BackEventHandler(navigateBack);
        }

        /// <summary>
        /// Applies the same reset, show and notify sequence as the other show handlers, this time
        /// to the blank placeholder panel.
        /// </summary>
        private void employeeControl_ShowBlankScreen(object sender, System.EventArgs e)
        {
            showEmployeeControls(false, true);

            showBlankScreen(true);

            // update the menu
            updateScreenList(sender, employeeBlankScreen.getMenuItemName());
        }


        /// <summary>
        /// Serves both as the handler for the panels' UpdateWarningLight events and as a direct
        /// call from showEmployee. Either way it passes getCurrentEmployeeID to the widget.
        /// </summary>
        protected void updateWarningLight(object sender, System.EventArgs e)
        {
            taskWarningControl.updateWarningLight(getCurrentEmployeeID());
        }

        #endregion

        #region Show Methods

        /// <summary>
        /// With an empty screen name and null procedure args there is no panel switch. Only the
        /// header name, the current employee and the warning light are refreshed before
        /// showEmployeeOnScreen receives null.
        /// </summary>
        internal void showEmployee(Calrinix.Data.EmployeeData data)
        {
            showEmployee(data, string.Empty, null);
        }

        /// <summary>
        /// Layout is suspended for the whole update. Nothing changes unless both data and the
        /// inherited adoManager are set, and screen must be non-null because its Length is read.
        /// </summary>
        public override void showEmployee(Calrinix.Data.EmployeeData data, string screen, Calrinix.Data.ProcedureEventArgs e)
        {
            this.SuspendLayout();

            if ((data != null) && (adoManager != null))
            {
                System.Diagnostics.Trace.WriteLine(string.Format("EmployeeControl::showEmployee() - Showing screen {0} for employee {1} {2}", 
                                                                screen, data.getForename(), data.getSurname()));

                nameLabel.Text = data.getForename() + " " + data.getSurname();
                currentEmployee = data.getID();

                // update this for the task warning widget at the top of the screen
                EmployeeManagerData manager = new EmployeeManagerData();
                // This EmployeeManagerData instance exists only to format the name for the task
                // widget. It needs the employee-manager ADO from adoManager before formatName is
                // called.
                manager.setEmployeeManagerAdo(adoManager.getEmployeeManagerAdo());

                taskWarningControl.setEmployee(manager.formatName(data, Calrinix.Data.Enums.NameFormat.FirstnameSurname)); 
                // Refreshes the warning light after currentEmployee has been updated for the new
                // employee.
                updateWarningLight(this, new System.EventArgs());


                // Stays null when screen is empty, so showEmployeeOnScreen at the end receives
                // null.
                EmployeeBaseControl displayControl = null;
                // This code selects which panel to display
                if (screen.Length > 0)
                {
                    // findControl may return null. In that case the menu item stays empty and the
                    // visibility switch below is skipped.
                    displayControl = findControl(screen);
                    EmployeeBaseControl currentControl = getActiveControl();
                    bool updateList = false;
                    string menuItem = (displayControl != null) ? displayControl.getMenuItemName() : string.Empty;

                    // we have a special case for the prodcuedure details ctrl as 
                    // they need to be opened in disciplinary mode or not ...
                    if (e != null)
                    {
                        // Procedure args configure the procedure panel and override the menu item
                        // whichever panel screen named, and they always force a screen-list
                        // update. For example, DisciplinaryMode false reports
                        // "employeeOtherProceduresItem" even when the target panel is already
                        // active.
                        employeeProcedure.setDisciplinaryMode(e.DisciplinaryMode, e.StartProcedure);

                        if (e.DisciplinaryMode)
                        {
                            menuItem = "employeeProceduresItem";
                        }
                        else
                        {
                            // need to show the "Other procedure"
                            menuItem = "employeeOtherProceduresItem";
                        }

                        updateList = true;
                    }

                    // Switching happens only when the target exists and differs from the active
                    // panel. Asking for the panel already shown changes no visibility and, without
                    // procedure args, sends no menu update.
                    if ((displayControl != currentControl) && (displayControl != null))
                    {
                        displayControl.Enabled = true;
                        displayControl.Show();

                        // switch off any other active control
                        if (currentControl != null)
                        {
                            currentControl.Hide();
                            currentControl.Enabled = false;
                        }

                        updateList = true;
                    }

                    if (updateList)
                    {
                        // The panel being left is passed as sender. When no panel was active
                        // (currentControl null), updateScreenList therefore raises nothing.
                        updateScreenList(currentControl, menuItem);
                    }
                }

                showEmployeeOnScreen(displayControl);
            }

            this.ResumeLayout();
        }

        /// <summary>
        /// Raises the event only when the sender's runtime type derives from EmployeeBaseControl.
        /// IsSubclassOf is false for EmployeeBaseControl itself and for senders such as this
        /// control or the picture box, so those requests leave the menu untouched.
        /// </summary>
        private void updateScreenList(object sender, string screen)
        {
            if ((sender != null) && sender.GetType().IsSubclassOf(typeof(EmployeeBaseControl)))
            {
                UpdateEmployeeScreenListEventArgs args = new UpdateEmployeeScreenListEventArgs(screen);
                updateEmployeeScreenList(this, args);
            }
        }

        /// <summary>
        /// Sequence shared by every public show handler: the inherited showEmployeeControls(false,
        /// true) resets the panels, and the private overload enables and shows the target and
        /// passes it to showEmployeeOnScreen. The requesting panel then triggers the menu update
        /// with the target's item name.
        /// </summary>
        public void showMainDetails(object sender, System.EventArgs e)
        {
            showEmployeeControls(false, true);

            showMainDetails(true);

            // update the menu
            updateScreenList(sender, employeeMainDetails.getMenuItemName());
        }

        /// <summary>
        /// The attendance args are not read; only the sender matters, for the menu update.
        /// </summary>
        public void showAttendance(object sender, Calrinix.Data.EmployeeAttendanceEventArgs e)
        {
            showEmployeeControls(false, true);

            showAttendance(true);

            // update the menu
            updateScreenList(sender, employeeAttendance.getMenuItemName());
        }

        public void showAttendanceSummary(object sender, System.EventArgs e)
        {
            showEmployeeControls(false, true);

            showAttendanceSummary(true);

            // update the menu
            updateScreenList(sender, employeeAttendanceSummary.getMenuItemName());
        }

        public void showNotes(object sender, System.EventArgs e)
        {
            showEmployeeControls(false, true);

            showNotes(true);

            // update the menu
            updateScreenList(sender, employeeNotes.getMenuItemName());
        }

        /// <summary>
        /// The menu is only notified when a panel raised the request; calls from other senders
        /// still switch the panel.
        /// </summary>
        public void showDocuments(object sender, System.EventArgs e)
        {
            showEmployeeControls(false, true);

            showDocuments(true);

            // update the menu
            updateScreenList(sender, employeeDocuments.getMenuItemName());
        }

        public void showEmergencyContacts(object sender, System.EventArgs e)
        {
            showEmployeeControls(false, true);

            showEmergencyContacts(true);

            // update the menu
            updateScreenList(sender, employeeEmergencyContacts.getMenuItemName());
        }

        public void showOtherDetails(object sender, System.EventArgs e)
        {
            showEmployeeControls(false, true);

            showOtherDetails(true);

            // update the menu
            updateScreenList(sender, employeeOtherDetails.getMenuItemName());
        }

        public void showJob(object sender, System.EventArgs e)
        {
            showEmployeeControls(false, true);

            showJob(true);

            // update the menu
            updateScreenList(sender, employeeJob.getMenuItemName());
        }

        /// <summary>
        /// Handles both ShowDisciplinary and ShowOtherProcedure. e must be non-null because its
        /// mode flags are read, and the mode is applied before the panel is shown. Disciplinary
        /// mode reports the panel's own menu item; otherwise the fixed other-procedures item is
        /// reported.
        /// </summary>
        public void showProcedure(object sender, Calrinix.Data.ProcedureEventArgs e)
        {
            showEmployeeControls(false, true);

            employeeProcedure.setDisciplinaryMode(e.DisciplinaryMode, e.StartProcedure);

            string menuItem;

            if (e.DisciplinaryMode)
            {
                menuItem = employeeProcedure.getMenuItemName();
            }
            else
            {
                // need to show the "Other procedure"
                menuItem = "employeeOtherProceduresItem";
            }

            showProcedure(true);

            // update the menu
            updateScreenList(sender, menuItem);
        }

        public void showBenefits(object sender, System.EventArgs e)
        {
            showEmployeeControls(false, true);

            showBenefits(true);

            // update the menu
            updateScreenList(sender, employeeBenefits.getMenuItemName());
        }

        /// <summary>
        /// The menu item comes from the vehicle panel, the same instance that is shown.
        /// </summary>
        public void showVehicleDetails(object sender, System.EventArgs e)
        {
            showEmployeeControls(false, true);

            showVehicleDetails(true);

            // update the menu
            updateScreenList(sender, employeeVehicle.getMenuItemName());
        }

        public void showQualifications(object sender, System.EventArgs e)
        {
            showEmployeeControls(false, true);

            showQualifications(true);

            // update the menu
            updateScreenList(sender, employeeQualifications.getMenuItemName());
        }

        public void showTraining(object sender, System.EventArgs e)
        {
            showEmployeeControls(false, true);

            showTraining(true);

            // update the menu
            updateScreenList(sender, employeeTraining.getMenuItemName());
        }
        #endregion

        #region Show/Hide Methods

        /// <summary>
        /// Private overloads keep each panel either visible and enabled, or hidden and disabled.
        /// true enables before showing and passes the panel to showEmployeeOnScreen; false hides
        /// before disabling.
        /// </summary>
        private void showMainDetails(bool show)
        {
            if (show == true)
            {
                employeeMainDetails.Enabled = true;
                employeeMainDetails.Show();
                showEmployeeOnScreen(employeeMainDetails);
            }
            else
            {
                employeeMainDetails.Hide();
                employeeMainDetails.Enabled = false;
            }
        }

        private void showAttendance(bool show)
        {
            if (show == true)
            {
                employeeAttendance.Enabled = true;
                employeeAttendance.Show();
                showEmployeeOnScreen(employeeAttendance);
            }
            else
            {
                employeeAttendance.Hide();
                employeeAttendance.Enabled = false;
            }
        }

        /// <summary>
        /// Blank placeholder variant, reached through employeeControl_ShowBlankScreen.
        /// </summary>
        private void showBlankScreen(bool show)
        {
            if (show == true)
            {
                employeeBlankScreen.Enabled = true;
                employeeBlankScreen.Show();
                showEmployeeOnScreen(employeeBlankScreen);
            }
            else
            {
                employeeBlankScreen.Hide();
                employeeBlankScreen.Enabled = false;
            }
        }

        private void showAttendanceSummary(bool show)
        {
            if (show == true)
            {
                employeeAttendanceSummary.Enabled = true;
                employeeAttendanceSummary.Show();
                showEmployeeOnScreen(employeeAttendanceSummary);
            }
            else
            {
                employeeAttendanceSummary.Hide();
                employeeAttendanceSummary.Enabled = false;
            }
        }

        private void showBenefits(bool show)
        {
            if (show == true)
            {
                employeeBenefits.Enabled = true;
                employeeBenefits.Show();
                showEmployeeOnScreen(employeeBenefits);
            }
            else
            {
                employeeBenefits.Hide();
                employeeBenefits.Enabled = false;
            }
        }

        private void showNotes(bool show)
        {
            if (show == true)
            {
                employeeNotes.Enabled = true;
                employeeNotes.Show();
                showEmployeeOnScreen(employeeNotes);
            }
            else
            {
                employeeNotes.Hide();
                employeeNotes.Enabled = false;
            }
        }

        private void showDocuments(bool show)
        {
            if (show == true)
            {
                employeeDocuments.Enabled = true;
                employeeDocuments.Show();
                showEmployeeOnScreen(employeeDocuments);

            }
            else
            {
                employeeDocuments.Hide();
                employeeDocuments.Enabled = false;
            }
        }

        private void showJob(bool show)
        {
            if (show == true)
            {
                employeeJob.Enabled = true;
                employeeJob.Show();
                showEmployeeOnScreen(employeeJob);
            }
            else
            {
                employeeJob.Hide();
                employeeJob.Enabled = false;
            }
        }

        private void showEmergencyContacts(bool show)
        {
            if (show == true)
            {
                employeeEmergencyContacts.Enabled = true;
                employeeEmergencyContacts.Show();
                showEmployeeOnScreen(employeeEmergencyContacts);
            }
            else
            {
                employeeEmergencyContacts.Hide();
                employeeEmergencyContacts.Enabled = false;
            }
        }


        private void showOtherDetails(bool show)
        {
            if (show == true)
            {
                employeeOtherDetails.Enabled = true;
                employeeOtherDetails.Show();
                showEmployeeOnScreen(employeeOtherDetails);
            }
            else
            {
                employeeOtherDetails.Hide();
                employeeOtherDetails.Enabled = false;
            }
        }

        /// <summary>
        /// Expects the caller to have applied setDisciplinaryMode already, as showProcedure and
        /// showEmployee do.
        /// </summary>
        private void showProcedure(bool show)
        {
            if (show == true)
            {
                employeeProcedure.Enabled = true;
                employeeProcedure.Show();
                showEmployeeOnScreen(employeeProcedure);
            }
            else
            {
                employeeProcedure.Hide();
                employeeProcedure.Enabled = false;
            }
        }

        private void showQualifications(bool show)
        {
            if (show == true)
            {
                employeeQualifications.Enabled = true;
                employeeQualifications.Show();
                showEmployeeOnScreen(employeeQualifications);
            }
            else
            {
                employeeQualifications.Hide();
                employeeQualifications.Enabled = false;
            }
        }

        private void showTraining(bool show)
        {
            if (show == true)
            {
                employeeTraining.Enabled = true;
                employeeTraining.Show();
                showEmployeeOnScreen(employeeTraining);
            }
            else
            {
                employeeTraining.Hide();
                employeeTraining.Enabled = false;
            }
        }

        private void showVehicleDetails(bool show)
        {
            if (show == true)
            {
                employeeVehicle.Enabled = true;
                employeeVehicle.Show();
                showEmployeeOnScreen(employeeVehicle);
            }
            else
            {
                employeeVehicle.Hide();
                employeeVehicle.Enabled = false;
            }
        }
        #endregion

        /// <summary>
        /// Returns to the most recently pushed entry of the inherited controlStack, after resetting
        /// the panels with showEmployeeControls(false, false). That call differs from the show
        /// handlers only in its second argument. With an empty stack, ShowHome is raised instead,
        /// and its delegate is invoked without a null check.
        /// </summary>
        private void navigateBack(object sender, System.EventArgs e)
        {
            if (controlStack.Count > 0)
            {
                EmployeeBaseControl ctrl = controlStack.Pop() as EmployeeBaseControl;

                showEmployeeControls(false, false);

                ctrl.Enabled = true;
                ctrl.Show();

                // show the controls
                showEmployeeOnScreen(ctrl);

                // sender is the panel that raised NavigateBack, so the popped panel's menu item is
                // reported only when that sender is a panel subclass.
                updateScreenList(sender, ctrl.getMenuItemName());
            }
            else
            {
                showHome(this, e);
            }
        }

        /// <summary>
        /// Forwards the widget's original sender unchanged, so subscribers see the widget rather
        /// than this control.
        /// </summary>
        public void showTasksWindow(object sender, System.EventArgs e)
        {
            showTasks(sender, e);
        }

        /// <summary>
        /// Wired to peoplePicture.Click in InitializeComponent. It does nothing while the main
        /// details panel is already visible.
        /// </summary>
        private void name_Click(object sender, System.EventArgs e)
        {
            if (!employeeMainDetails.Visible)
            {
                showMainDetails(sender, e);
                // The call above passes the picture box as sender, which updateScreenList ignores,
                // so the menu is updated here with this.Tag cast to a panel. If Tag holds no
                // EmployeeBaseControl the cast yields null and no event is raised.
                updateScreenList(this.Tag as EmployeeBaseControl, employeeMainDetails.getMenuItemName());
            }
        }
    }
}
