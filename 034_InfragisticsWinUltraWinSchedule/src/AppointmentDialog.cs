namespace Infragistics.Win.UltraWinSchedule
{
    #region Using directives

    using System;

    using System.Collections;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Globalization;
    using System.Threading;

    using Infragistics.Shared;

    using Microsoft.Win32;

    #endregion // Using directives

    /// <summary>
    /// Dialog that allows users to create an appointment and modify appointment properties.
    /// </summary>
    public partial class AppointmentDialog : System.Windows.Forms.Form
    {
        #region Constants

        // The indices of the buttons in the toolbar
        private static readonly int SAVEANDCLOSE_TOOLBARBUTTON_INDEX = 0;
        private static readonly int DELETE_TOOLBARBUTTON_INDEX = 1;
        private static readonly int RECURRENCE_TOOLBARBUTTON_INDEX = 2;
        private static readonly int REFRESH_TOOLBARBUTTON_INDEX = 3;

        /// <summary>
        /// Amount of padding to use for each panel.
        /// </summary>
        private const int panelBuffer = 4;
        #endregion // Constants

        #region Private Members

        private System.ComponentModel.Container components = null;
        private Appointment appointment = null;
        private AppointmentRecurrence appointmentRecurrence = null;

        /// <summary>
        /// Stores the appointment the dialog was opened with.
        /// </summary>
        private Appointment initialAppointment = null;

        private UltraCalendarInfo owningCalendarInfo;

        private System.Windows.Forms.PictureBox picPastAppointment;
        private System.Windows.Forms.Label lblStartTime;
        private System.Windows.Forms.ComboBox cboReminderTime;
        private System.Windows.Forms.ComboBox cboEndTime;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.CheckBox chkReminder;
        private System.Windows.Forms.ComboBox cboStartTime;
        private System.Windows.Forms.CheckBox chkAllDayEvent;
        private System.Windows.Forms.ComboBox cboLocation;
        private System.Windows.Forms.Label lblEndTime;

        #region lblEndDate

        private System.Windows.Forms.DateTimePicker dtpStartTime;
        private System.Windows.Forms.DateTimePicker dtpEndTime;

        #endregion // lblEndDate

        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.PictureBox picReminder;
		private Infragistics.Shared.SubObjectDisposedEventHandler subObjectDisposedEventHandler;
        private System.Windows.Forms.TextBox txtSubject;
        private System.Windows.Forms.Panel pnlWarning;
        private System.Windows.Forms.Label lblWarning;
        private System.Windows.Forms.Panel pnlStandard;

        /// <summary>
        /// Remembers how much time there is between appointment's start time and end time.
        /// </summary>
        System.TimeSpan appointmentDuration;

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem miDelete;
        private System.Windows.Forms.MenuItem miClose;
        private System.Windows.Forms.MenuItem miFile;
        private System.Windows.Forms.MenuItem miSave;

        /// <summary>
        /// Indicates whether a date picker's drop down is open, so that updates are deferred
        /// until it closes.
        /// </summary>
        private bool isDTPDropped;
        private System.Windows.Forms.ImageList ilToolbar;
        private System.Windows.Forms.ColorDialog colorDialogBarColor;
        private System.Windows.Forms.PictureBox picBarColor;
        private System.Windows.Forms.Button btnShowColorDialog;
        private System.Windows.Forms.Label lblBarColor;

        /// <summary>
        /// Indicates whether anything has changed on this dialog.
        /// </summary>
        private bool contentsChanged = false;
        private System.Windows.Forms.ToolBarButton toolBarButtonSaveandClose;
        private System.Windows.Forms.ToolBarButton toolBarButtonDelete;
        private System.Windows.Forms.ToolBar toolbarMain;
        private System.Windows.Forms.TabControl tabAppointmentInfo;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.TabPage tabPageDescription;
        private System.Windows.Forms.TabPage tabPageAction;
        private System.Windows.Forms.CheckBox chkActionEnabled;
        private System.Windows.Forms.ComboBox cboActionCommand;
        private System.Windows.Forms.Label lblActionCommand;
        private System.Windows.Forms.Button btnLoadFileName;
        private System.Windows.Forms.TextBox txtActionParameters;
        private System.Windows.Forms.Label lblActionParameters;
        private System.Windows.Forms.OpenFileDialog openFileDialogAction;
        private Infragistics.Shared.SubObjectPropChangeEventHandler subObjectPropChangeHandler;
        private System.Windows.Forms.ToolBarButton toolBarButtonRefresh;
        private System.Windows.Forms.PictureBox pictureBox1;

        #region Context Menus

        private System.Windows.Forms.MenuItem miEdit;
        private System.Windows.Forms.MenuItem miEditUndo;
        private System.Windows.Forms.MenuItem miEditCut;
        private System.Windows.Forms.MenuItem miEditCopy;
        private System.Windows.Forms.MenuItem miEditPaste;
        private System.Windows.Forms.ContextMenu contextMenuEdit;
        private System.Windows.Forms.MenuItem miFileSep;
        private System.Windows.Forms.MenuItem miEditSep;
        private System.Windows.Forms.MenuItem miContextEditUndo;
        private System.Windows.Forms.MenuItem miContextEditSep;
        private System.Windows.Forms.MenuItem miContextEditCut;
        private System.Windows.Forms.MenuItem miContextEditCopy;
        private System.Windows.Forms.MenuItem miContextEditPaste;

        #endregion // Context Menus

        /// <summary>
        /// Indicates whether an appointment was deleted.
        /// </summary>
        private bool deleted = false;

        /// <summary>
        /// Indicate whether we are in the process of deleting the appointment.
        /// </summary>
		private bool isDeleting = false;

        private System.Windows.Forms.MenuItem miEditSep2;
        private System.Windows.Forms.MenuItem miEditSelectAll;
        private System.Windows.Forms.MenuItem miContextEditSep2;
        private System.Windows.Forms.MenuItem miContextEditSelectAll;
        private System.Windows.Forms.Panel pnlSubjectLocation;
        private System.Windows.Forms.Panel pnlStartEndTime;

		private Microsoft.Win32.UserPreferenceChangedEventHandler    userPreferenceChangedHandler;
        private System.Windows.Forms.ToolBarButton toolBarButtonRecurrence;
        private System.Windows.Forms.Label lblRecurrenceInfo;
        private Panel pnlRecurrenceDescription;
        private Panel pnlReminderInfo;
        private bool appointmentTimeChanged = false;

        /// <summary>
        /// Pending asynchronous conflict check.
        /// </summary>
        private System.IAsyncResult asyncCheckForConflicts;

        private AppointmentDialog.WarningType currentWarningState = WarningType.Uninitialized;

        /// <summary>
        /// Indicates whether the file open dialog could be initialized.
        /// </summary>
        private bool canDisplayFileOpenDialog = true;

        #endregion // Private Members

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="AppointmentDialog"/> class.
        /// </summary>
        /// <param name="owningCalendarInfo">Specifies the <see cref="UltraCalendarInfo"/> for this <see cref="Appointment"/>.</param>
        /// <param name="appointment">Specifies the <see cref="Appointment"/> to edit.</param>
        /// <param name="isExistingAppointment">Specifies whether the appointment is an existing appointment or a for a new one.</param>
        public AppointmentDialog(UltraCalendarInfo owningCalendarInfo, Appointment appointment, bool isExistingAppointment)
        {
            if (owningCalendarInfo == null || appointment == null)
            {
                throw new System.ArgumentNullException();
            }

            // An appointment not yet in a calendar is moved into the logical day before any
            // controls are filled from it.
            if (appointment.CalendarInfo == null && owningCalendarInfo.IsLogicalDayDifferent)
            {
                appointment.MoveIntoToLogicalDay();
            }

            InitializeComponent();

            this.contextMenuEdit.Popup += new EventHandler(this.miContextEdit_Popup);

			// Do this before we call InitializeFromAppointment
			this.FormatDateTimeControls();

			try
			{
				// System preference hooks need the window permission. Without it, locale changes
				// are simply not tracked.
				System.Security.Permissions.UIPermission uiPermission = new System.Security.Permissions.UIPermission( System.Security.Permissions.UIPermissionWindow.AllWindows );
				uiPermission.Demand();
				this.InitUserPreferenceChanged( );
			}
			catch {}

            this.owningCalendarInfo = owningCalendarInfo;
            
            this.appointment = appointment;

            // The appointment passed in is kept even for a new appointment, so the owner and
            // recurrence can still be read from it after this.appointment is set to null below.
            this.initialAppointment = this.appointment;
			
			// Only existing appointments are hooked here. A new appointment is hooked after
			// SaveItem adds it.
			if (isExistingAppointment)
			{
				// Moved here from InitializeFromAppointment()
				this.owningCalendarInfo.Appointments.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				appointment.SubObjectDisposed += this.SubObjectDisposedEventHandler;
				appointment.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}

            this.InitializeFileOpenDialog();

            this.InitializeLocalizableDialogStrings();

            this.InitializeFromAppointment();

            if (this.owningCalendarInfo.AllowAllDayEvents == false)
            {
                this.chkAllDayEvent.Visible = false;
                this.cboStartTime.Visible = true;
                this.cboEndTime.Visible = true;
            }
            else
            {
                this.chkAllDayEvent.Visible = true;
            }

            this.ShowRecurrenceInfoLabel(this.appointment.IsRecurringAppointmentRoot);

            // Leaving this.appointment null marks a new appointment, and SaveItem then creates and
            // adds it rather than updating it.
            if (!isExistingAppointment)
            {
                this.appointment = null;
            }

            this.toolbarMain.Buttons[REFRESH_TOOLBARBUTTON_INDEX].Enabled = false; // Disable the refresh button by default.

            if (!owningCalendarInfo.AllowRecurringAppointments)
            {
                toolbarMain.Buttons[RECURRENCE_TOOLBARBUTTON_INDEX].Enabled = false;
            }

            #region Remove clipboard stuff if in background ISA

            // Clipboard operations need an STA thread, so on other threads the clipboard items are
            // hidden.
            if ( CurrentApartmentState != System.Threading.ApartmentState.STA )
            {
                this.miEditCopy.Visible = false;
                this.miEditCut.Visible = false;
                this.miEditPaste.Visible = false;
                this.miEditSep2.Visible = false;

                this.miContextEditCopy.Visible = false;
                this.miContextEditCut.Visible = false;
                this.miContextEditPaste.Visible = false;
                this.miContextEditSep2.Visible = false;
            }

            #endregion Remove clipboard stuff if in background ISA
        }

        #region InitializeLocalizableDialogStrings

        private void InitializeLocalizableDialogStrings()
        {
            toolbarMain.ButtonSize = (Size)SR.GetObject("AppointmentDialogToolbarButtonSize");

            this.miContextEditUndo.Text = SR.GetString("LDR_AppointmentDialog_Undo");
            this.miEditUndo.Text = SR.GetString("LDR_AppointmentDialog_Undo");

            this.miContextEditCut.Text = SR.GetString("LDR_AppointmentDialog_Cut");
            this.miEditCut.Text = SR.GetString("LDR_AppointmentDialog_Cut");

            this.miContextEditCopy.Text = SR.GetString("LDR_AppointmentDialog_Copy");
            this.miEditCopy.Text = SR.GetString("LDR_AppointmentDialog_Copy");

            this.miContextEditPaste.Text = SR.GetString("LDR_AppointmentDialog_Paste");
            this.miEditPaste.Text = SR.GetString("LDR_AppointmentDialog_Paste");

            this.miDelete.Text = SR.GetString("LDR_AppointmentDialog_Delete");
            this.toolBarButtonDelete.Text = SR.GetString("LDR_AppointmentDialog_toolBarButtonDelete_Text");

            String str = SR.GetString("LDR_AppointmentDialog_Custom");
			// An empty localized format keeps the culture-derived format set earlier.
			if (str != null && (str.Length > 0))
			{
				this.dtpStartTime.CustomFormat = str;
				this.dtpEndTime.CustomFormat = str;
			}

            this.lblEndTime.Text = SR.GetString("LDR_AppointmentDialog_EndTime");
            this.lblActionCommand.Text = SR.GetString("LDR_AppointmentDialog_Program");
            this.miSave.Text = SR.GetString("LDR_AppointmentDialog_Save");
            this.miFile.Text = SR.GetString("LDR_AppointmentDialog_File");
            this.miClose.Text = SR.GetString("LDR_AppointmentDialog_Close");
            this.tabPageDescription.Text = SR.GetString("LDR_AppointmentDialog_Description");
            this.tabPageAction.Text = SR.GetString("LDR_AppointmentDialog_Action");
            this.lblActionParameters.Text = SR.GetString("LDR_AppointmentDialog_Parameters");
            this.chkActionEnabled.Text = SR.GetString("LDR_AppointmentDialog_ActionEnabled");
            this.lblStartTime.Text = SR.GetString("LDR_AppointmentDialog_StartTime");
            this.toolBarButtonRefresh.Text = SR.GetString("LDR_AppointmentDialog_Refresh");
            this.miEdit.Text = SR.GetString("LDR_AppointmentDialog_Edit");
            this.toolBarButtonSaveandClose.Text = SR.GetString("LDR_AppointmentDialog_SaveAndClose");
            this.chkReminder.Text = SR.GetString("LDR_AppointmentDialog_Reminder");
            this.lblLocation.Text = SR.GetString("LDR_AppointmentDialog_Location");
            this.chkAllDayEvent.Text = SR.GetString("LDR_AppointmentDialog_AllDayEvent");
            this.lblBarColor.Text = SR.GetString("LDR_AppointmentDialog_BarColor");
            this.lblSubject.Text = SR.GetString("LDR_AppointmentDialog_Subject");
            this.Text = SR.GetString("LDR_AppointmentDialog_Appointment");
            this.miContextEditSelectAll.Text = SR.GetString("LDR_AppointmentDialog_SelectAll");
            this.miEditSelectAll.Text = SR.GetString("LDR_AppointmentDialog_SelectAll");
            this.toolBarButtonRecurrence.Text = SR.GetString("LDR_AppointmentDialog_Recurrence");
        }

        #endregion // InitializeLocalizableDialogStrings

        #endregion // Constructor

        #region Overriden Methods

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.contextMenuEdit.Popup -= new EventHandler(this.miContextEdit_Popup);
                    this.miContextEditUndo.Click -= new EventHandler(this.miEditUndo_Click);
                    this.miContextEditCut.Click -= new EventHandler(this.miEditCut_Click);
                    this.miContextEditCopy.Click -= new EventHandler(this.miEditCopy_Click);
                    this.miContextEditPaste.Click -= new EventHandler(this.miEditPaste_Click);
                    this.miContextEditSelectAll.Click -= new EventHandler(this.miContextEditSelectAll_Click);

                    this.miSave.Click -= new EventHandler(this.miSave_Click);
                    this.miDelete.Click -= new EventHandler(this.miDelete_Click);
                    this.miClose.Click -= new EventHandler(this.miClose_Click);
                    
                    this.miEditCut.Click -= new EventHandler(this.miEditCut_Click);
                    this.miEdit.Popup -= new EventHandler(this.miEdit_Popup);
                    this.miEdit.Click -= new EventHandler(this.miEdit_Click);
                    this.miEditUndo.Click -= new EventHandler(this.miEditUndo_Click);
                    this.miEditCopy.Click -= new EventHandler(this.miEditCopy_Click);
                    this.miEditPaste.Click -= new EventHandler(this.miEditPaste_Click);
                    this.miEditSelectAll.Click -= new EventHandler(this.miEditSelectAll_Click);

                    this.dtpStartTime.DropDown -= new EventHandler(this.dtpStartTime_DropDown);
                    this.dtpStartTime.TextChanged -= new EventHandler(this.ControlTextChanged);
                    this.dtpStartTime.CloseUp -= new EventHandler(this.dtpStartTime_CloseUp);
                    this.dtpStartTime.Leave -= new EventHandler(this.dtpStartTime_Leave);
                    this.dtpStartTime.ValueChanged -= new EventHandler(this.dtpStartTime_ValueChanged);

                    this.dtpEndTime.DropDown -= new EventHandler(this.dtpEndTime_DropDown);
                    this.dtpEndTime.TextChanged -= new EventHandler(this.ControlTextChanged);
                    this.dtpEndTime.CloseUp -= new EventHandler(this.dtpEndTime_CloseUp);
                    this.dtpEndTime.Leave -= new EventHandler(this.dtpEndTime_Leave);
                    this.dtpEndTime.ValueChanged -= new EventHandler(this.dtpEndTime_ValueChanged);
                }
                catch( System.Exception )
                {
                    // ignore 
                }

                if( components != null )
                    components.Dispose();

				try
				{
					this.DisposeUserPrefChanged();
				}
				catch {}
            }

            base.Dispose( disposing );
        }

        #endregion // Dispose

        #endregion // Overriden Methods

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AppointmentDialog));
            this.cboActionCommand = new System.Windows.Forms.ComboBox();
            this.contextMenuEdit = new System.Windows.Forms.ContextMenu();
            this.miContextEditUndo = new System.Windows.Forms.MenuItem();
            this.miContextEditSep = new System.Windows.Forms.MenuItem();
            this.miContextEditCut = new System.Windows.Forms.MenuItem();
            this.miContextEditCopy = new System.Windows.Forms.MenuItem();
            this.miContextEditPaste = new System.Windows.Forms.MenuItem();
            this.miContextEditSep2 = new System.Windows.Forms.MenuItem();
            this.miContextEditSelectAll = new System.Windows.Forms.MenuItem();
            this.ilToolbar = new System.Windows.Forms.ImageList(this.components);
            this.colorDialogBarColor = new System.Windows.Forms.ColorDialog();
            this.btnShowColorDialog = new System.Windows.Forms.Button();
            this.lblEndTime = new System.Windows.Forms.Label();
            this.pnlWarning = new System.Windows.Forms.Panel();
            this.picPastAppointment = new System.Windows.Forms.PictureBox();
            this.lblWarning = new System.Windows.Forms.Label();
            this.picReminder = new System.Windows.Forms.PictureBox();
            this.lblActionCommand = new System.Windows.Forms.Label();
            this.miSave = new System.Windows.Forms.MenuItem();
            this.picBarColor = new System.Windows.Forms.PictureBox();
            this.cboEndTime = new System.Windows.Forms.ComboBox();
            this.miEditSep = new System.Windows.Forms.MenuItem();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.miFile = new System.Windows.Forms.MenuItem();
            this.miDelete = new System.Windows.Forms.MenuItem();
            this.miFileSep = new System.Windows.Forms.MenuItem();
            this.miClose = new System.Windows.Forms.MenuItem();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.openFileDialogAction = new System.Windows.Forms.OpenFileDialog();
            this.tabAppointmentInfo = new System.Windows.Forms.TabControl();
            this.tabPageDescription = new System.Windows.Forms.TabPage();
            this.tabPageAction = new System.Windows.Forms.TabPage();
            this.lblActionParameters = new System.Windows.Forms.Label();
            this.txtActionParameters = new System.Windows.Forms.TextBox();
            this.btnLoadFileName = new System.Windows.Forms.Button();
            this.chkActionEnabled = new System.Windows.Forms.CheckBox();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.toolBarButtonRefresh = new System.Windows.Forms.ToolBarButton();
            this.miEditCut = new System.Windows.Forms.MenuItem();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.miEdit = new System.Windows.Forms.MenuItem();
            this.miEditUndo = new System.Windows.Forms.MenuItem();
            this.miEditCopy = new System.Windows.Forms.MenuItem();
            this.miEditPaste = new System.Windows.Forms.MenuItem();
            this.miEditSep2 = new System.Windows.Forms.MenuItem();
            this.miEditSelectAll = new System.Windows.Forms.MenuItem();
            this.toolbarMain = new System.Windows.Forms.ToolBar();
            this.toolBarButtonSaveandClose = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonDelete = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonRecurrence = new System.Windows.Forms.ToolBarButton();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.cboStartTime = new System.Windows.Forms.ComboBox();
            this.chkReminder = new System.Windows.Forms.CheckBox();
            this.cboReminderTime = new System.Windows.Forms.ComboBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.chkAllDayEvent = new System.Windows.Forms.CheckBox();
            this.pnlStandard = new System.Windows.Forms.Panel();
            this.lblRecurrenceInfo = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblBarColor = new System.Windows.Forms.Label();
            this.cboLocation = new System.Windows.Forms.ComboBox();
            this.lblSubject = new System.Windows.Forms.Label();
            this.pnlStartEndTime = new System.Windows.Forms.Panel();
            this.pnlSubjectLocation = new System.Windows.Forms.Panel();
            this.pnlRecurrenceDescription = new System.Windows.Forms.Panel();
            this.pnlReminderInfo = new System.Windows.Forms.Panel();
            this.pnlWarning.SuspendLayout();
            this.tabAppointmentInfo.SuspendLayout();
            this.tabPageDescription.SuspendLayout();
            this.tabPageAction.SuspendLayout();
            this.pnlStandard.SuspendLayout();
            this.pnlStartEndTime.SuspendLayout();
            this.pnlSubjectLocation.SuspendLayout();
            this.pnlRecurrenceDescription.SuspendLayout();
            this.pnlReminderInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboActionCommand
            // 
            this.cboActionCommand.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.cboActionCommand.ContextMenu = this.contextMenuEdit;
            this.cboActionCommand.DropDownWidth = 432;
            this.cboActionCommand.ItemHeight = 13;
            this.cboActionCommand.Location = new System.Drawing.Point(108, 36);
            this.cboActionCommand.Name = "cboActionCommand";
            this.cboActionCommand.Size = new System.Drawing.Size(428, 20);
            this.cboActionCommand.TabIndex = 1;
            this.cboActionCommand.Text = "cboActionCommand";
            this.cboActionCommand.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonDown);
            this.cboActionCommand.TextChanged += new System.EventHandler(this.ControlTextChanged);
            // 
            // contextMenuEdit
            // 
            this.contextMenuEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miContextEditUndo,
            this.miContextEditSep,
            this.miContextEditCut,
            this.miContextEditCopy,
            this.miContextEditPaste,
            this.miContextEditSep2,
            this.miContextEditSelectAll});
            this.contextMenuEdit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // miContextEditUndo
            // 
            this.miContextEditUndo.Index = 0;
            this.miContextEditUndo.Text = "&Undo";
            this.miContextEditUndo.Click += new System.EventHandler(this.miEditUndo_Click);
            // 
            // miContextEditSep
            // 
            this.miContextEditSep.Index = 1;
            this.miContextEditSep.Text = "-";
            // 
            // miContextEditCut
            // 
            this.miContextEditCut.Index = 2;
            this.miContextEditCut.Text = "C&ut";
            this.miContextEditCut.Click += new System.EventHandler(this.miEditCut_Click);
            // 
            // miContextEditCopy
            // 
            this.miContextEditCopy.Index = 3;
            this.miContextEditCopy.Text = "&Copy";
            this.miContextEditCopy.Click += new System.EventHandler(this.miEditCopy_Click);
            // 
            // miContextEditPaste
            // 
            this.miContextEditPaste.Index = 4;
            this.miContextEditPaste.Text = "&Paste";
            this.miContextEditPaste.Click += new System.EventHandler(this.miEditPaste_Click);
            // 
            // miContextEditSep2
            // 
            this.miContextEditSep2.Index = 5;
            this.miContextEditSep2.Text = "-";
            // 
            // miContextEditSelectAll
            // 
            this.miContextEditSelectAll.Index = 6;
            this.miContextEditSelectAll.Text = "Select &All";
            this.miContextEditSelectAll.Click += new System.EventHandler(this.miContextEditSelectAll_Click);
            // 
            // ilToolbar
            // 
            this.ilToolbar.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.ilToolbar.ImageSize = new System.Drawing.Size(16, 16);
            this.ilToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilToolbar.ImageStream")));
            this.ilToolbar.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // btnShowColorDialog
            // 
            this.btnShowColorDialog.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnShowColorDialog.Location = new System.Drawing.Point(416, 8);
            this.btnShowColorDialog.Name = "btnShowColorDialog";
            this.btnShowColorDialog.Size = new System.Drawing.Size(24, 16);
            this.btnShowColorDialog.TabIndex = 15;
            this.btnShowColorDialog.Text = "...";
            this.btnShowColorDialog.Click += new System.EventHandler(this.btnShowColorDialog_Click);
            // 
            // lblEndTime
            // 
            this.lblEndTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblEndTime.Location = new System.Drawing.Point(44, 28);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(96, 16);
            this.lblEndTime.TabIndex = 5;
            this.lblEndTime.Text = "End Ti&me:";
            // 
            // pnlWarning
            // 
            this.pnlWarning.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlWarning.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
            this.pnlWarning.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.picPastAppointment,
            this.lblWarning});
            this.pnlWarning.Location = new System.Drawing.Point(4, 32);
            this.pnlWarning.Name = "pnlWarning";
            this.pnlWarning.Size = new System.Drawing.Size(584, 20);
            this.pnlWarning.TabIndex = 14;
            // 
            // picPastAppointment
            // 
            this.picPastAppointment.BackColor = System.Drawing.Color.Transparent;
            this.picPastAppointment.BackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("picPastAppointment.BackgroundImage")));
            this.picPastAppointment.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.picPastAppointment.Location = new System.Drawing.Point(4, 1);
            this.picPastAppointment.Name = "picPastAppointment";
            this.picPastAppointment.Size = new System.Drawing.Size(16, 16);
            this.picPastAppointment.TabIndex = 1;
            this.picPastAppointment.TabStop = false;
            // 
            // lblWarning
            // 
            this.lblWarning.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblWarning.Location = new System.Drawing.Point(28, 4);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(552, 14);
            this.lblWarning.TabIndex = 0;
            this.lblWarning.Text = "lblWarning";
            // 
            // picReminder
            // 
            this.picReminder.Image = ((System.Drawing.Bitmap)(resources.GetObject("picReminder.Image")));
            this.picReminder.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.picReminder.Location = new System.Drawing.Point(4, 8);
            this.picReminder.Name = "picReminder";
            this.picReminder.Size = new System.Drawing.Size(16, 16);
            this.picReminder.TabIndex = 9;
            this.picReminder.TabStop = false;
            // 
            // lblActionCommand
            // 
            this.lblActionCommand.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblActionCommand.Location = new System.Drawing.Point(12, 40);
            this.lblActionCommand.Name = "lblActionCommand";
            this.lblActionCommand.Size = new System.Drawing.Size(92, 16);
            this.lblActionCommand.TabIndex = 2;
            this.lblActionCommand.Text = "Program:";
            // 
            // miSave
            // 
            this.miSave.Index = 0;
            this.miSave.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
            this.miSave.Text = "&Save";
            this.miSave.Click += new System.EventHandler(this.miSave_Click);
            // 
            // picBarColor
            // 
            this.picBarColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBarColor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.picBarColor.Location = new System.Drawing.Point(376, 8);
            this.picBarColor.Name = "picBarColor";
            this.picBarColor.Size = new System.Drawing.Size(40, 16);
            this.picBarColor.TabIndex = 14;
            this.picBarColor.TabStop = false;
            // 
            // cboEndTime
            // 
            this.cboEndTime.ContextMenu = this.contextMenuEdit;
            this.cboEndTime.DropDownWidth = 120;
            this.cboEndTime.ItemHeight = 13;
            this.cboEndTime.Location = new System.Drawing.Point(308, 28);
            this.cboEndTime.Name = "cboEndTime";
            this.cboEndTime.Size = new System.Drawing.Size(120, 21);
            this.cboEndTime.TabIndex = 8;
            this.cboEndTime.Text = "cboEndTime";
            this.cboEndTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboEndTime_KeyDown);
            this.cboEndTime.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonDown);
            this.cboEndTime.TextChanged += new System.EventHandler(this.ControlTextChanged);
            this.cboEndTime.SelectedValueChanged += new System.EventHandler(this.cboEndTime_SelectedValueChanged);
            this.cboEndTime.Leave += new System.EventHandler(this.cboEndTime_Leave);
            this.cboEndTime.SelectionChangeCommitted += new System.EventHandler(this.cboEndTime_SelectionChangeCommitted);
            // 
            // miEditSep
            // 
            this.miEditSep.Index = 1;
            this.miEditSep.Text = "-";
            // 
            // txtDescription
            // 
            this.txtDescription.AcceptsReturn = true;
            this.txtDescription.AcceptsTab = true;
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescription.ContextMenu = this.contextMenuEdit;
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(578, 148);
            this.txtDescription.TabIndex = 13;
            this.txtDescription.Text = "txtDescription";
            this.txtDescription.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonDown);
            this.txtDescription.TextChanged += new System.EventHandler(this.ControlTextChanged);
            // 
            // miFile
            // 
            this.miFile.Index = 0;
            this.miFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miSave,
            this.miDelete,
            this.miFileSep,
            this.miClose});
            this.miFile.Text = "&File";
            // 
            // miDelete
            // 
            this.miDelete.Index = 1;
            this.miDelete.Shortcut = System.Windows.Forms.Shortcut.CtrlD;
            this.miDelete.Text = "&Delete";
            this.miDelete.Click += new System.EventHandler(this.miDelete_Click);
            // 
            // miFileSep
            // 
            this.miFileSep.Index = 2;
            this.miFileSep.Text = "-";
            // 
            // miClose
            // 
            this.miClose.Index = 3;
            this.miClose.Shortcut = System.Windows.Forms.Shortcut.AltF4;
            this.miClose.Text = "&Close";
            this.miClose.Click += new System.EventHandler(this.miClose_Click);
            // 
            // txtSubject
            // 
            this.txtSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSubject.ContextMenu = this.contextMenuEdit;
            this.txtSubject.Location = new System.Drawing.Point(104, 4);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(480, 21);
            this.txtSubject.TabIndex = 2;
            this.txtSubject.Text = "txtSubject";
            this.txtSubject.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonDown);
            this.txtSubject.TextChanged += new System.EventHandler(this.ControlTextChanged);
            this.txtSubject.Leave += new System.EventHandler(this.txtSubject_Leave);
            // 
            // tabAppointmentInfo
            // 
            this.tabAppointmentInfo.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.tabPageDescription,
            this.tabPageAction});
            this.tabAppointmentInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabAppointmentInfo.ItemSize = new System.Drawing.Size(65, 18);
            this.tabAppointmentInfo.Location = new System.Drawing.Point(0, 172);
            this.tabAppointmentInfo.Name = "tabAppointmentInfo";
            this.tabAppointmentInfo.SelectedIndex = 0;
            this.tabAppointmentInfo.Size = new System.Drawing.Size(586, 132);
            this.tabAppointmentInfo.TabIndex = 17;
            // 
            // tabPageDescription
            // 
            this.tabPageDescription.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.txtDescription});
            this.tabPageDescription.Location = new System.Drawing.Point(4, 22);
            this.tabPageDescription.Name = "tabPageDescription";
            this.tabPageDescription.Size = new System.Drawing.Size(578, 106);
            this.tabPageDescription.TabIndex = 0;
            this.tabPageDescription.Text = "Description";
            // 
            // tabPageAction
            // 
            this.tabPageAction.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageAction.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblActionParameters,
            this.txtActionParameters,
            this.btnLoadFileName,
            this.lblActionCommand,
            this.cboActionCommand,
            this.chkActionEnabled});
            this.tabPageAction.Location = new System.Drawing.Point(4, 22);
            this.tabPageAction.Name = "tabPageAction";
            this.tabPageAction.Size = new System.Drawing.Size(572, 144);
            this.tabPageAction.TabIndex = 1;
            this.tabPageAction.Text = "Action";
            // 
            // lblActionParameters
            // 
            this.lblActionParameters.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblActionParameters.Location = new System.Drawing.Point(12, 68);
            this.lblActionParameters.Name = "lblActionParameters";
            this.lblActionParameters.Size = new System.Drawing.Size(92, 12);
            this.lblActionParameters.TabIndex = 5;
            this.lblActionParameters.Text = "Parameters:";
            // 
            // txtActionParameters
            // 
            this.txtActionParameters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtActionParameters.ContextMenu = this.contextMenuEdit;
            this.txtActionParameters.Location = new System.Drawing.Point(108, 64);
            this.txtActionParameters.Name = "txtActionParameters";
            this.txtActionParameters.Size = new System.Drawing.Size(428, 21);
            this.txtActionParameters.TabIndex = 4;
            this.txtActionParameters.Text = "txtActionParameters";
            this.txtActionParameters.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonDown);
            this.txtActionParameters.TextChanged += new System.EventHandler(this.ControlTextChanged);
            // 
            // btnLoadFileName
            // 
            this.btnLoadFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoadFileName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnLoadFileName.Location = new System.Drawing.Point(544, 36);
            this.btnLoadFileName.Name = "btnLoadFileName";
            this.btnLoadFileName.Size = new System.Drawing.Size(24, 20);
            this.btnLoadFileName.TabIndex = 3;
            this.btnLoadFileName.Text = "...";
            this.btnLoadFileName.Click += new System.EventHandler(this.btnLoadFileName_Click);
            // 
            // chkActionEnabled
            // 
            this.chkActionEnabled.Checked = true;
            this.chkActionEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkActionEnabled.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkActionEnabled.Location = new System.Drawing.Point(12, 8);
            this.chkActionEnabled.Name = "chkActionEnabled";
            this.chkActionEnabled.Size = new System.Drawing.Size(260, 16);
            this.chkActionEnabled.TabIndex = 0;
            this.chkActionEnabled.Text = "&Action Enabled";
            this.chkActionEnabled.CheckedChanged += new System.EventHandler(this.chkActionEnabled_CheckedChanged);
            // 
            // lblStartTime
            // 
            this.lblStartTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblStartTime.Location = new System.Drawing.Point(44, 4);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(96, 16);
            this.lblStartTime.TabIndex = 4;
            this.lblStartTime.Text = "Start Time&:";
            // 
            // toolBarButtonRefresh
            // 
            this.toolBarButtonRefresh.ImageIndex = 2;
            this.toolBarButtonRefresh.Text = "Refresh";
            // 
            // miEditCut
            // 
            this.miEditCut.Index = 2;
            this.miEditCut.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
            this.miEditCut.Text = "Cu&t";
            this.miEditCut.Click += new System.EventHandler(this.miEditCut_Click);
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miFile,
            this.miEdit});
            // 
            // miEdit
            // 
            this.miEdit.Index = 1;
            this.miEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miEditUndo,
            this.miEditSep,
            this.miEditCut,
            this.miEditCopy,
            this.miEditPaste,
            this.miEditSep2,
            this.miEditSelectAll});
            this.miEdit.Text = "&Edit";
            this.miEdit.Popup += new System.EventHandler(this.miEdit_Popup);
            this.miEdit.Click += new System.EventHandler(this.miEdit_Click);
            // 
            // miEditUndo
            // 
            this.miEditUndo.Index = 0;
            this.miEditUndo.Shortcut = System.Windows.Forms.Shortcut.CtrlZ;
            this.miEditUndo.Text = "&Undo";
            this.miEditUndo.Click += new System.EventHandler(this.miEditUndo_Click);
            // 
            // miEditCopy
            // 
            this.miEditCopy.Index = 3;
            this.miEditCopy.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
            this.miEditCopy.Text = "&Copy";
            this.miEditCopy.Click += new System.EventHandler(this.miEditCopy_Click);
            // 
            // miEditPaste
            // 
            this.miEditPaste.Index = 4;
            this.miEditPaste.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
            this.miEditPaste.Text = "&Paste";
            this.miEditPaste.Click += new System.EventHandler(this.miEditPaste_Click);
            // 
            // miEditSep2
            // 
            this.miEditSep2.Index = 5;
            this.miEditSep2.Text = "-";
            // 
            // miEditSelectAll
            // 
            this.miEditSelectAll.Index = 6;
            this.miEditSelectAll.Shortcut = System.Windows.Forms.Shortcut.CtrlA;
            this.miEditSelectAll.Text = "Select &All";
            this.miEditSelectAll.Click += new System.EventHandler(this.miEditSelectAll_Click);
            // 
            // toolbarMain
            // 
            this.toolbarMain.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.toolBarButtonSaveandClose,
            this.toolBarButtonDelete,
            this.toolBarButtonRecurrence,
            this.toolBarButtonRefresh});
            this.toolbarMain.ButtonSize = new System.Drawing.Size(102, 22);
            this.toolbarMain.DropDownArrows = true;
            this.toolbarMain.ImageList = this.ilToolbar;
            this.toolbarMain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.toolbarMain.Name = "toolbarMain";
            this.toolbarMain.ShowToolTips = true;
            this.toolbarMain.Size = new System.Drawing.Size(592, 25);
            this.toolbarMain.TabIndex = 16;
            this.toolbarMain.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.toolbarMain.Wrappable = false;
            this.toolbarMain.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolbarMain_ButtonClick);
            // 
            // toolBarButtonSaveandClose
            // 
            this.toolBarButtonSaveandClose.ImageIndex = 0;
            this.toolBarButtonSaveandClose.Text = "Save and Close";
            // 
            // toolBarButtonDelete
            // 
            this.toolBarButtonDelete.ImageIndex = 1;
            this.toolBarButtonDelete.Text = "Delete";
            // 
            // toolBarButtonRecurrence
            // 
            this.toolBarButtonRecurrence.ImageIndex = 3;
            this.toolBarButtonRecurrence.Text = "Recurrence";
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.CustomFormat = "ddd MM/dd/yyyy";
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartTime.Location = new System.Drawing.Point(148, 4);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Size = new System.Drawing.Size(160, 21);
            this.dtpStartTime.TabIndex = 6;
            this.dtpStartTime.DropDown += new System.EventHandler(this.dtpStartTime_DropDown);
            this.dtpStartTime.TextChanged += new System.EventHandler(this.ControlTextChanged);
            this.dtpStartTime.CloseUp += new System.EventHandler(this.dtpStartTime_CloseUp);
            this.dtpStartTime.Leave += new System.EventHandler(this.dtpStartTime_Leave);
            this.dtpStartTime.ValueChanged += new System.EventHandler(this.dtpStartTime_ValueChanged);
            //
            // dtpEndTime
            //
            this.dtpEndTime.CustomFormat = "ddd MM/dd/yyyy";
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(148, 28);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(160, 21);
            this.dtpEndTime.TabIndex = 6;
            this.dtpEndTime.Value = new System.DateTime(2001, 8, 16, 0, 0, 0, 0);
            this.dtpEndTime.DropDown += new System.EventHandler(this.dtpEndTime_DropDown);
            this.dtpEndTime.TextChanged += new System.EventHandler(this.ControlTextChanged);
            this.dtpEndTime.CloseUp += new System.EventHandler(this.dtpEndTime_CloseUp);
            this.dtpEndTime.Leave += new System.EventHandler(this.dtpEndTime_Leave);
            this.dtpEndTime.ValueChanged += new System.EventHandler(this.dtpEndTime_ValueChanged);
            //
            // cboStartTime
            //
            this.cboStartTime.ContextMenu = this.contextMenuEdit;
            this.cboStartTime.DropDownWidth = 120;
            this.cboStartTime.ItemHeight = 13;
            this.cboStartTime.Location = new System.Drawing.Point(308, 4);
            this.cboStartTime.Name = "cboStartTime";
            this.cboStartTime.Size = new System.Drawing.Size(120, 21);
            this.cboStartTime.TabIndex = 7;
            this.cboStartTime.Text = "cboStartTime";
            this.cboStartTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboStartTime_KeyDown);
            this.cboStartTime.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonDown);
            this.cboStartTime.TextChanged += new System.EventHandler(this.ControlTextChanged);
            this.cboStartTime.SelectedValueChanged += new System.EventHandler(this.cboStartTime_SelectedValueChanged);
            this.cboStartTime.Leave += new System.EventHandler(this.cboStartTime_Leave);
            this.cboStartTime.SelectionChangeCommitted += new System.EventHandler(this.cboStartTime_SelectionChangeCommitted);
            // 
            // chkReminder
            // 
            this.chkReminder.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkReminder.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkReminder.Location = new System.Drawing.Point(28, 8);
            this.chkReminder.Name = "chkReminder";
            this.chkReminder.Size = new System.Drawing.Size(92, 16);
            this.chkReminder.TabIndex = 10;
            this.chkReminder.Text = "&Reminder:";
            this.chkReminder.CheckedChanged += new System.EventHandler(this.chkReminder_CheckedChanged);
            // 
            // cboReminderTime
            // 
            this.cboReminderTime.BackColor = System.Drawing.SystemColors.Window;
            this.cboReminderTime.ContextMenu = this.contextMenuEdit;
            this.cboReminderTime.DropDownWidth = 120;
            this.cboReminderTime.Enabled = false;
            this.cboReminderTime.ItemHeight = 13;
            this.cboReminderTime.Location = new System.Drawing.Point(124, 4);
            this.cboReminderTime.Name = "cboReminderTime";
            this.cboReminderTime.Size = new System.Drawing.Size(145, 21);
            this.cboReminderTime.TabIndex = 12;
            this.cboReminderTime.Text = "cboReminderTime";
            this.cboReminderTime.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonDown);
            this.cboReminderTime.TextChanged += new System.EventHandler(this.ControlTextChanged);
            // 
            // lblLocation
            // 
            this.lblLocation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblLocation.Location = new System.Drawing.Point(4, 36);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(96, 16);
            this.lblLocation.TabIndex = 1;
            this.lblLocation.Text = "&Location:";
            // 
            // chkAllDayEvent
            // 
            this.chkAllDayEvent.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkAllDayEvent.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkAllDayEvent.Location = new System.Drawing.Point(436, 4);
            this.chkAllDayEvent.Name = "chkAllDayEvent";
            this.chkAllDayEvent.Size = new System.Drawing.Size(132, 16);
            this.chkAllDayEvent.TabIndex = 11;
            this.chkAllDayEvent.Text = "All Da&y Event";
            this.chkAllDayEvent.TextChanged += new System.EventHandler(this.ControlTextChanged);
            this.chkAllDayEvent.CheckedChanged += new System.EventHandler(this.chkAllDayEvent_CheckedChanged);
            // 
            // pnlStandard
            // 
            this.pnlStandard.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlStandard.BackColor = System.Drawing.SystemColors.Control;
            this.pnlStandard.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.tabAppointmentInfo,
            this.pnlReminderInfo,
            this.pnlRecurrenceDescription,
            this.pnlStartEndTime,
            this.pnlSubjectLocation});
            this.pnlStandard.Location = new System.Drawing.Point(4, 54);
            this.pnlStandard.Name = "pnlStandard";
            this.pnlStandard.Size = new System.Drawing.Size(586, 304);
            this.pnlStandard.TabIndex = 15;
            // 
            // lblRecurrenceInfo
            // 
            this.lblRecurrenceInfo.AutoSize = true;
            this.lblRecurrenceInfo.Location = new System.Drawing.Point(8, 8);
            this.lblRecurrenceInfo.Name = "lblRecurrenceInfo";
            this.lblRecurrenceInfo.Size = new System.Drawing.Size(92, 14);
            this.lblRecurrenceInfo.TabIndex = 19;
            this.lblRecurrenceInfo.Text = "lblRecurrenceInfo";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Bitmap)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox1.Location = new System.Drawing.Point(4, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 18;
            this.pictureBox1.TabStop = false;
            // 
            // lblBarColor
            // 
            this.lblBarColor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblBarColor.Location = new System.Drawing.Point(276, 8);
            this.lblBarColor.Name = "lblBarColor";
            this.lblBarColor.Size = new System.Drawing.Size(92, 16);
            this.lblBarColor.TabIndex = 16;
            this.lblBarColor.Text = "&Bar Color:";
            this.lblBarColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboLocation
            // 
            this.cboLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cboLocation.ContextMenu = this.contextMenuEdit;
            this.cboLocation.DropDownWidth = 432;
            this.cboLocation.ItemHeight = 13;
            this.cboLocation.Location = new System.Drawing.Point(104, 32);
            this.cboLocation.Name = "cboLocation";
            this.cboLocation.Size = new System.Drawing.Size(482, 21);
            this.cboLocation.TabIndex = 3;
            this.cboLocation.Text = "cboLocation";
            this.cboLocation.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonDown);
            this.cboLocation.TextChanged += new System.EventHandler(this.ControlTextChanged);
            // 
            // lblSubject
            // 
            this.lblSubject.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSubject.Location = new System.Drawing.Point(4, 8);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(96, 16);
            this.lblSubject.TabIndex = 0;
            this.lblSubject.Text = "Sub&ject:";
            // 
            // pnlStartEndTime
            // 
            this.pnlStartEndTime.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.pictureBox1,
            this.cboEndTime,
            this.dtpStartTime,
            this.chkAllDayEvent,
            this.lblEndTime,
            this.lblStartTime,
            this.dtpEndTime,
            this.cboStartTime});
            this.pnlStartEndTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlStartEndTime.Location = new System.Drawing.Point(0, 60);
            this.pnlStartEndTime.Name = "pnlStartEndTime";
            this.pnlStartEndTime.Size = new System.Drawing.Size(586, 52);
            this.pnlStartEndTime.TabIndex = 20;
            // 
            // pnlSubjectLocation
            // 
            this.pnlSubjectLocation.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.cboLocation,
            this.lblLocation,
            this.txtSubject,
            this.lblSubject});
            this.pnlSubjectLocation.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSubjectLocation.Name = "pnlSubjectLocation";
            this.pnlSubjectLocation.Size = new System.Drawing.Size(586, 60);
            this.pnlSubjectLocation.TabIndex = 21;
            // 
            // pnlRecurrenceDescription
            // 
            this.pnlRecurrenceDescription.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblRecurrenceInfo});
            this.pnlRecurrenceDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRecurrenceDescription.Location = new System.Drawing.Point(0, 112);
            this.pnlRecurrenceDescription.Name = "pnlRecurrenceDescription";
            this.pnlRecurrenceDescription.Size = new System.Drawing.Size(586, 28);
            this.pnlRecurrenceDescription.TabIndex = 22;
            this.pnlRecurrenceDescription.Visible = false;
            // 
            // pnlReminderInfo
            // 
            this.pnlReminderInfo.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblBarColor,
            this.chkReminder,
            this.picReminder,
            this.btnShowColorDialog,
            this.cboReminderTime,
            this.picBarColor});
            this.pnlReminderInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlReminderInfo.Location = new System.Drawing.Point(0, 140);
            this.pnlReminderInfo.Name = "pnlReminderInfo";
            this.pnlReminderInfo.Size = new System.Drawing.Size(586, 32);
            this.pnlReminderInfo.TabIndex = 23;
            // 
            // AppointmentDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(592, 359);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.toolbarMain,
            this.pnlStandard,
            this.pnlWarning});
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Menu = this.mainMenu1;
            this.Name = "AppointmentDialog";
            this.Text = "Appointment";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.AppointmentDialog_Closing);
            this.Load += new System.EventHandler(this.AppointmentDialog_Load);
            this.Closed += new System.EventHandler(this.AppointmentDialog_Closed);
            this.pnlWarning.ResumeLayout(false);
            this.tabAppointmentInfo.ResumeLayout(false);
            this.tabPageDescription.ResumeLayout(false);
            this.tabPageAction.ResumeLayout(false);
            this.pnlStandard.ResumeLayout(false);
            this.pnlStartEndTime.ResumeLayout(false);
            this.pnlSubjectLocation.ResumeLayout(false);
            this.pnlRecurrenceDescription.ResumeLayout(false);
            this.pnlReminderInfo.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

	#region Private Methods 

		#region CombineDateAndTime

		/// <summary>
		/// Combines date from <paramref name="date"/> and time from <paramref name="time"/> parameters into a single <see cref="DateTime"/> instance.
		/// </summary>
		/// <param name="date">Date to use.</param>
		/// <param name="time">Time to use.</param>
		/// <returns></returns>
		private DateTime CombineDateAndTime( DateTime date, DateTime time )
		{
			return new DateTime( date.Year, date.Month, date.Day, 
								 time.Hour, time.Minute, time.Second );
		}

		#endregion // CombineDateAndTime

		#region InitializeLabels

		private void InitializeLabels()
		{
        
		}

		#endregion // InitializeLabels

		#region InitializeCombos

		private void InitializeCombos()
		{
			this.cboLocation.Items.Clear();
			this.cboActionCommand.Items.Clear();

			foreach ( Appointment appt in owningCalendarInfo.Appointments)
			{
				if ( appt.Location != null &&
					 appt.Location.Length > 0 &&
					 ! this.cboLocation.Items.Contains(appt.Location) )
				{
					this.cboLocation.Items.Add( appt.Location );

				}
				if ( appt.HasAction &&
					appt.Action.Command != null &&
					appt.Action.Command.Length > 0 &&
					!this.cboActionCommand.Items.Contains(appt.Action.Command) )
				{
					this.cboActionCommand.Items.Add( appt.Action.Command );
				}
			}
		}

		#endregion // InitializeCombos

		#region InitializeTimeCombos
		private void InitializeTimeCombos()
		{
			cboStartTime.Items.Clear();
			cboEndTime.Items.Clear();

			ArrayList times = new ArrayList( 48 );
			UltraCalendarInfo.PopulateListWithAppointmentTimes( this.owningCalendarInfo, times );

			this.cboStartTime.Items.AddRange( times.ToArray() );
			this.cboEndTime.Items.AddRange( times.ToArray() );
		}
		#endregion // InitializeTimeCombos

		#region DoesDateIntersectWithLogicalDay
		private bool DoesDateIntersectWithLogicalDay( DateTime dateToTest )
		{
			if( owningCalendarInfo == null )
				return true;

			return owningCalendarInfo.DoesDateIntersectWithAnyLogicalDay( dateToTest );
		}
		#endregion // DoesDateIntersectWithLogicalDay

		#region InitializeReminderCombo
		private void InitializeReminderCombo()
		{
			cboReminderTime.Items.Clear();

			cboReminderTime.Items.AddRange( new object[] {	new SnoozeTimeItem(DisplayIntervalUnits.Minutes, 0),
															new SnoozeTimeItem(DisplayIntervalUnits.Minutes, 5),
															new SnoozeTimeItem(DisplayIntervalUnits.Minutes, 10),
															new SnoozeTimeItem(DisplayIntervalUnits.Minutes, 15),
															new SnoozeTimeItem(DisplayIntervalUnits.Minutes, 30),
															new SnoozeTimeItem(DisplayIntervalUnits.Hours, 1),
															new SnoozeTimeItem(DisplayIntervalUnits.Hours, 2),
															new SnoozeTimeItem(DisplayIntervalUnits.Hours, 3),
															new SnoozeTimeItem(DisplayIntervalUnits.Hours, 4),
															new SnoozeTimeItem(DisplayIntervalUnits.Hours, 5),
															new SnoozeTimeItem(DisplayIntervalUnits.Hours, 6),
															new SnoozeTimeItem(DisplayIntervalUnits.Hours, 7),
															new SnoozeTimeItem(DisplayIntervalUnits.Hours, 8),
															new SnoozeTimeItem(DisplayIntervalUnits.Hours, 9),
															new SnoozeTimeItem(DisplayIntervalUnits.Hours, 10),
															new SnoozeTimeItem(DisplayIntervalUnits.Hours, 11),
															new SnoozeTimeItem(DisplayIntervalUnits.Hours, 12),
															new SnoozeTimeItem(DisplayIntervalUnits.Days, 1),
															new SnoozeTimeItem(DisplayIntervalUnits.Days, 2) } );
		}

		#endregion // InitializeReminderCombo

		#region SubObjectDisposedEventHandler

		/// <summary>
		/// Reference to the event handler so that we can hook and unhook from the disposed event.
		/// </summary>
		private SubObjectDisposedEventHandler SubObjectDisposedEventHandler
		{
			get
			{
				if ( this.subObjectDisposedEventHandler == null )
				{
					this.subObjectDisposedEventHandler = new SubObjectDisposedEventHandler( this.OnSubObjectDisposedChanged );
				}

				return this.subObjectDisposedEventHandler;
			}
		}

		#endregion // SubObjectDisposedEventHandler

		#region OnSubObjectDisposedChanged

		/// <summary>
		/// Event handler for whena sub object that we may be using has been disposed of.
		/// </summary>
		/// <remarks>
		/// Used to close this window when the appointment has been disposed e.g. if the appointment has been deleted.
		/// </remarks>
		/// <param name="notifier"></param>
		protected void OnSubObjectDisposedChanged(SubObjectBase notifier)
		{
			// When the appointment has been deleted close this dialog
			this.deleted = true;
			this.Close();
		}
		#endregion // OnSubObjectDisposedChanged

		#region Warn

		/// <summary>
		/// Used to display a warning message on the AppointmentDialog.
		/// </summary>
		/// <param name="warningType"></param>
		private void Warn( WarningType warningType )
		{
			this.Warn( warningType, -1 );
		}
		private void Warn( WarningType warningType, int conflicts )
		{
			// Repeated calls with the same state do nothing. This avoids reloading the label text
			// and redoing the layout on every time change.
			if (warningType == this.currentWarningState)
				return;

			switch( warningType )
			{
				case WarningType.AppoinmentConflict:
				{
					this.lblWarning.Text = Shared.SR.GetString("AppointmentDialogWarningConflict");
					break;
				}
				case WarningType.PastAppointment:
				{
					this.lblWarning.Text = Shared.SR.GetString("AppointmentDialogWarningPastAppointment");
					break;
				}
				case WarningType.AdjacentAppointment:
				{
					this.lblWarning.Text = Shared.SR.GetString("AppointmentDialogWarningAdjacentAppointment");
					break;
				}
				case WarningType.AllOccurrencesInPast:
				{
					this.lblWarning.Text = Shared.SR.GetString("AppointmentDialogWarningAllOccurrencesInPast");
					break;
				}
				case WarningType.RecurrenceConflict:
				{
					// Warn(RecurrenceConflict) without a count (-1) keeps whatever label text was
					// set before. A count of 0 means conflicts exist but the number is unknown.
					if ( conflicts != -1 )
					{
						if ( 0 == conflicts )
							this.lblWarning.Text = Shared.SR.GetString( "AppointmentDialogWarningConflictingRecurrence_Unknown" ); 
						else if ( 1 == conflicts )
							this.lblWarning.Text = Shared.SR.GetString( "AppointmentDialogWarningConflictingRecurrence_Single" ); 
						else
							this.lblWarning.Text = Shared.SR.GetString( "AppointmentDialogWarningConflictingRecurrence_Multiple", conflicts );
					}
					break;
				}
				case WarningType.None:
				{
					break;
				}
			}

			// Store the current state so that appropriate message will be pulled up from resource strings
			// if the date/time is changed.
			this.currentWarningState = warningType;
			
			this.ShowAndRepositionWarning();
		}

		#endregion // Warn

		#region ShowAndRepositionWarning

		/// <summary>
		/// Changes the visibility of the warning panel and repositions pnlStandard.
		/// </summary>
		/// <remarks>
		/// Terminology:
		///		pnlStandard - covers all  of the Client area(not including toolbar).
		///		pnlWarning - covers area below the toolbar and above (or replacing the area occupied by) pnlStandard.
		///		
		/// </remarks>
		private void ShowAndRepositionWarning()
		{
			// Reposition pnlStandard based on visibility of pnlWarning.
			if ( this.currentWarningState == AppointmentDialog.WarningType.None )
			{
				this.SuspendLayout();
				this.pnlWarning.Visible = false;
				// With no warning, the standard panel moves up into the warning panel's slot. Its
				// height is the client height minus that top and a 4-pixel buffer; for example,
				// 359 - (4 + 32) = 323.
				this.pnlStandard.Location = pnlWarning.Location;
				this.pnlStandard.Height = this.ClientSize.Height - ( panelBuffer + pnlStandard.Location.Y );
				
				this.txtDescription.Height = this.tabPageDescription.Height;
				this.ResumeLayout();
			}
			else
			{
				// Return if the panel is already visible
				if ( pnlWarning.Visible == true )
					return;

				this.SuspendLayout();

				// If no warnings are meant to be displayed then pnlStandard should include the area covered by pnlWarning.
				// Otherwise, display pnlWarning and reposition pnlStandard below it.
				this.pnlWarning.Visible = true;
				// For example, 32 + 20 + 4 = 56, so pnlStandard starts 4 pixels below the warning
				// strip.
				this.pnlStandard.Top = pnlWarning.Location.Y + pnlWarning.Height + panelBuffer;
				this.pnlStandard.Height = this.ClientSize.Height - ( panelBuffer + pnlStandard.Location.Y );
				
				this.txtDescription.Height = this.tabPageDescription.Height;
				this.ResumeLayout();
			}
		}
		#endregion // ShowAndRepositionWarning

		#region CheckForConflicts

		private void CheckForConflicts()
		{
			// A recurrence edited in this dialog but not yet saved takes precedence over the one
			// stored on the appointment or its root.
			AppointmentRecurrence recurrence = this.appointmentRecurrence != null ? this.appointmentRecurrence : this.ExistingRecurrence;

			if ( recurrence != null )
			{
				// If all occurrences are before today then ignore this
				if (recurrence.EndOfRecurrence < DateTime.Now)
				{
					this.Warn(WarningType.AllOccurrencesInPast);
					return; // Ignore any other states
				}
				
				// If not use internal method to see if any occurrences conflict with existing
				// appointments.
				this.currentWarningState = WarningType.Uninitialized; // Don't want to interrupt display of recurrence warning with time-based warnings.

				int conflicts = 0;
				if (recurrence.HasConflicts(out conflicts))
					this.Warn(WarningType.RecurrenceConflict, conflicts); 
				else
					this.Warn(WarningType.None);

				return;
			}


			// If the end time is already past, show warning and don't check for conflicts
			if (( dtpEndTime.Value < DateTime.Now && chkAllDayEvent.Checked == false ) ||
				dtpEndTime.Value < UltraCalendarInfo.ForceEarliestTimeOfDay( DateTime.Now ) )
			{
				this.Warn(WarningType.PastAppointment);
				return; // Ignore any other states
			}

			// Only check for conflicts if the Appointment is not an All Day Event
			bool conflict = false;
			bool adjacent = false;
			if ( chkAllDayEvent.Checked == false )
				foreach ( Appointment appt in owningCalendarInfo.Appointments )
				{
					// Ignore appointment being edited
					if ( appt == this.appointment )
						continue;

					// Don't include appointments from other calendars
					if ( this.initialAppointment != null &&
						!this.initialAppointment.IsAssociatedWithOwner(appt.Owner) )
						continue;
					
					// Don't check against All Day Events for conflicts
					if ( appt.AllDayEvent == true )
						continue;

					DateTime newStart = dtpStartTime.Value;
					DateTime newEnd = dtpEndTime.Value;
					// Flag appointments that only touch another one as adjacent and
					// overlapping ones as conflicts.
					//
					// ------------------------------------------------------------------------------------------
					if ( ( newEnd == appt.StartDateTime ) ^ ( newStart  == appt.EndDateTime ) )
					{
						adjacent = true;
					}
					else if ( ( newStart >= appt.StartDateTime && newStart <= appt.EndDateTime ) ||
						( newEnd >= appt.StartDateTime && newEnd <= appt.EndDateTime ) ||
						(newStart < appt.StartDateTime && newEnd > appt.EndDateTime) )
					{
						// If ANY of the appointments conflict then show the conflict warning.
						conflict = true;
						// The loop stops at the first conflict. An adjacency seen earlier does not
						// matter, because a conflict outranks it.
						break;
					}
					// ------------------------------------------------------------------------------------------
				}

			if ( conflict )
			{
				this.Warn(WarningType.AppoinmentConflict);
			}
			else if ( adjacent )
			{
				this.Warn(WarningType.AdjacentAppointment);
			}
			else
			{
				this.Warn( WarningType.None );
			}
		}
		#endregion // CheckForConflicts

		#region UpdateCaption

		private void UpdateCaption()
		{
			string strCaption = string.Empty;
			
			bool allDay = this.chkAllDayEvent.Checked && this.owningCalendarInfo.AllowAllDayEvents;
			bool lockedAppt = this.appointment != null && appointment.LockedResolved;
			
			if ( this.txtSubject.Text == null ||
				this.txtSubject.Text.Length == 0 )
			{
				if ( allDay && lockedAppt != false )
					strCaption = Shared.SR.GetString("AppointmentDialogTitleAllDayEventUntitledLocked");
				else if ( allDay )
					strCaption = Shared.SR.GetString("AppointmentDialogTitleAllDayEventUntitled");
				else if ( lockedAppt )
					strCaption = Shared.SR.GetString("AppointmentDialogTitleAppointmentUntitledLocked");
				else
					strCaption = Shared.SR.GetString("AppointmentDialogTitleAppointmentUntitled");
			}
			else
			{
				if ( allDay && lockedAppt != false )
					strCaption = Shared.SR.GetString("AppointmentDialogTitleAllDayEventLocked",txtSubject.Text);
				else if ( allDay )
					strCaption = Shared.SR.GetString("AppointmentDialogTitleAllDayEvent",txtSubject.Text);
				else if ( lockedAppt )
					strCaption = Shared.SR.GetString("AppointmentDialogTitleAppointmentLocked",txtSubject.Text);
				else
					strCaption = Shared.SR.GetString("AppointmentDialogTitleAppointment",txtSubject.Text);
			}

			this.Text = strCaption;
		}

		#endregion // UpdateCaption

		#region ControlTextChanged

		/// <summary>
		/// Handler for the controls on the form that have an edit box in them so that we know if something has changed.
		/// Changes to <see cref="dtpStartTime"/>, <see cref="dtpEndTime"/>, <see cref="cboStartTime"/> and <see cref="cboEndTime"/>
		/// also mark the appointment time as changed.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ControlTextChanged( object sender, System.EventArgs e )
		{
			// Indicate that changes have been made since last save
			this.contentsChanged = true;

			if ( sender == this.dtpStartTime || sender == this.dtpEndTime || sender == this.cboStartTime || sender == this.cboEndTime )
				this.appointmentTimeChanged = true;
		}
		#endregion // ControlTextChanged

		#region SaveItem

		/// <summary>
		/// Used to save any changes made in this dialog.
		/// </summary>
		/// <param name="closeAfterSave">
		/// Used to pass in whether to close the dialog after the save, because the handler for the closing event
		/// will be called so it can take care of displaying the "Save Changes" (Yes/No/Cancel) dialog, if no
		/// changes have been made to the item.
		/// </param>
		/// <returns>Returns true if an item was saved or the ValidateAppointment handler closed the dialog without saving; otherwise false, as when the save was refused.</returns>
		private bool SaveItem( bool closeAfterSave )
		{
			// Don't save if the owningCalendarInfo has been disposed
			if ( this.owningCalendarInfo == null || this.owningCalendarInfo.IsDisposed )
				return false;

			// This shortcut applies only to an existing appointment that is already in a
			// collection and has no edits: it neither saves nor revalidates. A new appointment
			// (appointment null) is always saved even if untouched.
			if( this.appointment != null && appointment.CalendarInfo != null && this.contentsChanged == false )
			{
				if( closeAfterSave == true )
					this.Close();

				return false;
			}

			// Script start time and end time.
			// This is required for values entered instead of chosen from the list.
			// This will not strip seconds from the time however.
			this.ParseStartTime( true );
			this.ParseEndTime( true );

			// Check for valid time
			if ( this.dtpStartTime.Value > this.dtpEndTime.Value )
			{
				MessageBox.Show( this, Shared.SR.GetString("AppointmentDialogEndTimeBeforeStartTimeError"), Shared.SR.GetString("AppointmentDialogMessageTitle"), MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return false;
			}

			// Determine the ReminderTime values.
			int interval = 15;			// Default value
			DisplayIntervalUnits units = DisplayIntervalUnits.Minutes;		// Default value

			#region The actual code that pulls in the values
			
			if ( chkReminder.Checked == true )
			{
				// Pull out the SnoozeTimeItem, which contains the interval and units.
				SnoozeTimeItem sti = null;
				try
				{
					// This depends on a conversion from text to SnoozeTimeItem. Text that cannot
					// be converted causes an InvalidCastException, which aborts the save with a
					// message.
					sti = (SnoozeTimeItem) cboReminderTime.Text;
				}
				catch ( InvalidCastException )
				{
					MessageBox.Show( this, Shared.SR.GetString("AppointmentDialogReminderTimeInvalid"), Shared.SR.GetString("AppointmentDialogMessageTitle"), MessageBoxButtons.OK, MessageBoxIcon.Warning );
					return false;
				}

				// Use the interval and units selected to determine the total number of
				// minutes the reminder will be set to.
				sti.GetDisplayIntervals( out units, out interval );

				// Check for Reminder time in the past and an appointment that isn't being recurred
				if ( sti.GetReminderTimeFromDate( this.dtpStartTime.Value ) < DateTime.Now )
				{
					AppointmentRecurrence recurrence = this.appointmentRecurrence != null ? this.appointmentRecurrence : this.ExistingRecurrence;

					// For a recurring appointment a reminder time in the past is not an error,
					// because later occurrences can still remind. The reminder is cleared only
					// when every occurrence has ended.
					if ( recurrence != null )
					{
						if ( recurrence.EndOfRecurrence < DateTime.Now )
						{
							// Since all occurrence are in the past, we don't need to save a reminder for this.
							this.chkReminder.Checked = false;
						}
						else
						{
							this.chkReminder.Checked = true;
						}
					}
					else
					{
						// For a single appointment the user chooses between aborting the save (No)
						// and saving with the reminder turned off (Yes).
						DialogResult dialogResult = MessageBox.Show( this, Shared.SR.GetString("AppointmentDialogReminderTimePastError",this.txtSubject.Text), Shared.SR.GetString("AppointmentDialogMessageTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning );
						if ( dialogResult == DialogResult.No )
							return false;

						this.chkReminder.Checked = false;
					}
				}
			}

			#endregion // The actual code that pulls in the values
			
			#region Update appointment

			Appointment newAppointment = null;

			#region Create Or Update Appointment from values in this dialog

			if ( this.appointment == null )
			{
				newAppointment = new Appointment( this.owningCalendarInfo, dtpStartTime.Value, dtpEndTime.Value, txtSubject.Text );

				if (this.initialAppointment != null)
				{
					newAppointment.Owner = this.initialAppointment.Owner;
				}
			}
			else
			{
				// Get a copy so that we can ensure that all the necessary events are fired
				// and they are handled for collection of appointments.
				newAppointment = appointment.InternalClone();

				// The cloned appointment will be initialized with the ClonedFrom's _startTime.
				// In order to fire the necessary events when we attempt to change the start time.
				// Had to call this method.
				newAppointment.InitCalendarInfo( null );

				// Okay now set the values entered by the user.
				newAppointment.StartDateTime = dtpStartTime.Value;
				newAppointment.EndDateTime = dtpEndTime.Value;
				newAppointment.Subject = txtSubject.Text;
			}

			newAppointment.Location = cboLocation.Text;
			newAppointment.AllDayEvent = chkAllDayEvent.Checked;
			newAppointment.Description = txtDescription.Text;
			newAppointment.BarColor = picBarColor.BackColor;
			newAppointment.Reminder.DisplayInterval = interval;
			newAppointment.Reminder.DisplayIntervalUnits = units;
			newAppointment.Reminder.Enabled = this.chkReminder.Checked;
			newAppointment.Action.Command = this.cboActionCommand.Text;
			newAppointment.Action.Parameters = this.txtActionParameters.Text;
			newAppointment.Action.Enabled = this.chkActionEnabled.Checked;

			#endregion // Create or Update Appointment from values in this dialog

			// Fire the event for the consumer to do some validation or canceling or whatever.
			ValidateAppointmentEventArgs validateArgs = new ValidateAppointmentEventArgs( newAppointment, this.appointment, closeAfterSave );

			// If the logical time offset is this and this is an all day event and the appointment
			// doesn't have its calalendarinfo set, then move it into the local time.
			//
			if ( this.owningCalendarInfo.IsLogicalDayDifferent && newAppointment.AllDayEvent )
			{
				// If this is an existing appointment, don't move it into the logical only if the
				// user has changed its start and/or end time.
				// 
				bool isExistingAppt = this.appointment != null && this.appointment.CalendarInfo != null;
				// An existing appointment whose times were not touched keeps its stored dates.
				// Moving it into the logical day anyway could shift those dates on every save.
				if ( ! isExistingAppt || this.appointmentTimeChanged )
				{
					newAppointment.MoveIntoToLogicalDay( this.owningCalendarInfo );
				}
			}

			// Validate the dates if the appointment start/end dates are getting changed. Also, when
			// there is a logical day mismatch, the start/end day has been moved into the logical day
			// so this validation also ensures that the appointments start/end date will not get moved
			// into a different day as a result of the move into logical day operation above.
			//
			bool startDateIntersectsLogicalDay = this.DoesDateIntersectWithLogicalDay( newAppointment.StartDateTime );
			bool endDateIntersectsLogicalDay = this.DoesDateIntersectWithLogicalDay( newAppointment.EndDateTime );

			// Existing appointments whose times were not changed are not validated.
			if ( ! this.appointmentTimeChanged && this.appointment != null && this.appointment.CalendarInfo != null )
			{
				// Forcing both flags true skips the logical-day validation for untouched existing
				// appointments, so their stored times cannot block a save.
				startDateIntersectsLogicalDay = endDateIntersectsLogicalDay = true;
			}

			if ( ! startDateIntersectsLogicalDay || ! endDateIntersectsLogicalDay )
			{
                // A date outside any logical day blocks both saving and closing. A
                // ValidateAppointment handler can still override this.
                validateArgs.CloseDialog = false;
                validateArgs.SaveChanges = false;
			}

			if ( ! startDateIntersectsLogicalDay && ! endDateIntersectsLogicalDay )
			{
                validateArgs.Message = SR.GetString( "AppointmentDialog_ValidateAppointment_Message_InvalidTime" );
			}
			else if ( ! startDateIntersectsLogicalDay )
			{
                validateArgs.Message = SR.GetString( "AppointmentDialog_ValidateAppointment_Message_LogicalDayOffset" );
			}
			else if ( ! endDateIntersectsLogicalDay )
			{
                validateArgs.Message = SR.GetString( "AppointmentDialog_ValidateAppointment_Message_LogicalDayDuration" );
			}
			else
			{
                validateArgs.Message = String.Empty;
			}

			this.owningCalendarInfo.FireValidateAppointment( validateArgs );

			// An empty message shows nothing. A handler can clear the message to suppress the box
			// or set one to report its own rejection.
			if ( validateArgs.Message != null && validateArgs.Message.Length > 0 )
			{
                string title = SR.GetString( "AppointmentDialog_ValidateAppointment_Title" );
				System.Windows.Forms.MessageBox.Show( validateArgs.Message, title, MessageBoxButtons.OK );
			}

			// Update property or the collection
			if ( !validateArgs.SaveChanges &&
				validateArgs.CloseDialog )
			{
				this.contentsChanged = false;
				this.Close();
				return true;
			}
			else if ( validateArgs.SaveChanges && this.appointment != null )
			{
				// Unhook from the appointment so we don't get any prop changes notifications
				this.appointment.SubObjectDisposed -= this.SubObjectDisposedEventHandler;
				this.appointment.SubObjectPropChanged -= this.subObjectPropChangeHandler;

				// A recurrence root takes both dates in one call, which avoids the two separate
				// setters on the root.
				if ( appointment.IsRecurringAppointmentRoot )
				{
					appointment.SetDateProperties( newAppointment.StartDateTime, newAppointment.EndDateTime, false );
				}
				else
				{
					appointment.StartDateTime = newAppointment.StartDateTime;
					appointment.EndDateTime = newAppointment.EndDateTime;
				}
				
				appointment.Subject = newAppointment.Subject;
				appointment.Location = newAppointment.Location;
				appointment.AllDayEvent = newAppointment.AllDayEvent;
				appointment.Description = newAppointment.Description;
				appointment.BarColor = newAppointment.BarColor;
				appointment.Reminder.DisplayInterval = newAppointment.Reminder.DisplayInterval;
				appointment.Reminder.DisplayIntervalUnits = newAppointment.Reminder.DisplayIntervalUnits;
				appointment.Reminder.Enabled = newAppointment.Reminder.Enabled;
				appointment.Action.Command = newAppointment.Action.Command;
				appointment.Action.Parameters = newAppointment.Action.Parameters;
				appointment.Action.Enabled = newAppointment.Action.Enabled;

				// Re-hook
				this.appointment.SubObjectDisposed += this.SubObjectDisposedEventHandler;
				this.appointment.SubObjectPropChanged += this.subObjectPropChangeHandler;

				this.contentsChanged = false;
			}
			else if ( validateArgs.SaveChanges &&
				this.appointment == null )
			{
				owningCalendarInfo.Appointments.Add( newAppointment );
				this.appointment = newAppointment;

				// The new appointment records this dialog as the one editing it. The Closing
				// handler clears this link again.
				this.appointment.apptDialog = this;

				// We need to do this because this not fire the OnAppointmentAdded on the UltraCalendarInfo
				// because it is being called before the UcalendarInfo has been set for the appointment
				
				this.appointment.InitCalendarInfo( owningCalendarInfo );

				// Re-hook
				this.appointment.SubObjectDisposed += this.SubObjectDisposedEventHandler;
				this.appointment.SubObjectPropChanged += this.SubObjectPropChangeHandler;

				this.contentsChanged = false;
			}

			#endregion // Update appointment

			#region Apply recurrence changes

			// Recurrence changes are applied only after the appointment itself is saved, because
			// they use this.appointment, which is set above for a new appointment.
			if ( validateArgs.SaveChanges && this.recurrenceDialogResult == RecurrenceDialogResult.RemoveRecurrence )
			{
				if ( this.appointment.IsRecurringAppointmentRoot )
					this.appointment.Recurrence = null;
				else if ( this.appointment.RecurringAppointmentRoot != null )
					this.appointment.RecurringAppointmentRoot.Recurrence = null;
			}
			else if ( validateArgs.SaveChanges && this.recurrenceDialogResult == RecurrenceDialogResult.Ok )
			{
				AppointmentRecurrence existingRecurrence = this.ExistingRecurrence;
				if ( existingRecurrence != null )
				{
					// Variances no longer apply once the recurrence pattern has changed.
					if ( ! existingRecurrence.IsSameAs( this.appointmentRecurrence ) && existingRecurrence.Variances.Count > 0 )
						existingRecurrence.Variances.Clear();

					existingRecurrence.InitializeFrom( this.appointmentRecurrence, false );

					if ( this.appointment.IsRecurringAppointmentRoot )
						this.appointment.NotifyRecurrenceChange();
					else if ( this.appointment.RecurringAppointmentRoot != null )
						this.appointment.RecurringAppointmentRoot.NotifyRecurrenceChange();
				}
				else
				{
					AppointmentRecurrence newRecurrence = new AppointmentRecurrence();
					newRecurrence.InitializeFrom( this.appointmentRecurrence, false );
					this.appointment.Recurrence = newRecurrence;
				}
			}

			#endregion // Apply recurrence changes

			#region if closeAfterSave is false (indicating that we are not actually closing the dialog)
        
			// re-initialize the dialog box with the new values
			if ( validateArgs.CloseDialog )
			{
				this.Close();
				return true;
			}
			else
			{
				// If they got an error when creating a new appointment, then just bring up the data that they entered the first time
				if ( !validateArgs.SaveChanges && this.appointment == null )
				{
					this.appointment = validateArgs.Appointment;
					this.InitializeFromAppointment();
					this.appointment = null;
				}
				else if ( validateArgs.SaveChanges )
				{
					this.InitializeFromAppointment();
				}
			}

     		#endregion // if closeAfterSave is false (indicating that we are not actually closing the dialog)
     
			return validateArgs.SaveChanges;
		}

		#endregion // SaveItem

		#region SubObjectPropChangeHandler
		/// <summary>
		/// Reference to the event hanlder so that we can hook and unhook from events.
		/// </summary>
		protected SubObjectPropChangeEventHandler SubObjectPropChangeHandler
		{
			get
			{
				if ( this.subObjectPropChangeHandler == null )
				{
					this.subObjectPropChangeHandler = new SubObjectPropChangeEventHandler( this.OnSubObjectPropChanged );
				}

				return this.subObjectPropChangeHandler;
			}
		}

		/// <summary>
		/// Method used to update the dialog if something is changed in the appointment while this 
		/// dialog is open.
		/// </summary>
		private void DelayedCheckForConflicts()
		{
			if ( this.IsDisposed || this.Disposing || this.deleted )
			{
				return;
			}

			if ( null != appointment && appointment.Disposed )
				return;

			// Re-evaluate to see if there are any issues with any new times.
			this.CheckForConflicts();
		}

		/// <summary>
		/// Invoked when a property of the appointment or of the appointments collection changes.
		/// </summary>
		/// <param name="propChangeInfo"></param>
		protected virtual void OnSubObjectPropChanged(PropChangeInfo propChangeInfo)
		{
			if ( this.IsDisposed )
				return;

			if ( propChangeInfo.Source is AppointmentsCollection )
			{
				// A change on the collection itself, with no nested trigger, is checked at once.
				// Nested date changes are deferred with BeginInvoke until the current change has
				// finished.
				if ( propChangeInfo.Trigger == null )
				{
					this.CheckForConflicts();
					return;
				}

				// At most one delayed conflict check is pending at a time. Changes that arrive
				// while one is queued are covered by that check.
				if ( asyncCheckForConflicts == null || asyncCheckForConflicts.IsCompleted )
				{
					if ( this.IsDisposed || this.Disposing )
						return;

					PropChangeInfo ct = propChangeInfo.FindTrigger( null );
					if ( ct.PropId is PropertyIds )
					{
						switch((PropertyIds)ct.PropId)
						{
							case PropertyIds.StartDateTime:
							case PropertyIds.EndDateTime:
							case PropertyIds.StartDate:
							{
								asyncCheckForConflicts = this.BeginInvoke( new MethodInvoker( this.DelayedCheckForConflicts ) );
								break;
							}
						}
					}
				}
			}
			else
			{
				switch ((PropertyIds)propChangeInfo.PropId)
				{
					case PropertyIds.Visible:
					{
						return;
					}

					case PropertyIds.Locked:
					{
						// This branch is reached only for the appointment's own events. In the
						// constructor those are hooked only for existing appointments, and in
						// SaveItem only after this.appointment is set.
						this.SetControlsEnabledState( !this.appointment.LockedResolved );
						return;
					}

					case PropertyIds.Reminder:
					{
						// If the Reminder itself changed then don't display the dialog because
						// we did the change ourselves.
						PropChangeInfo ri = propChangeInfo.Trigger;
						// Snooze-related reminder changes are ignored so that snoozing does not
						// prompt the user. An Enabled change only syncs the checkbox.
						if ( null != ri )
						{
							switch ( (PropertyIds) ri.PropId )
							{
								case PropertyIds.SnoozeInterval:
								case PropertyIds.SnoozeIntervalUnits:
								case PropertyIds.Snoozed:
								case PropertyIds.SnoozeTime:
									return;
								case PropertyIds.Enabled:
									chkReminder.Checked = appointment.Reminder.Enabled;
									return;
							}
						}
						break;
					}
				}

				// The user is asked only when the focus is within this form, where reloading could
				// discard edits. Otherwise the dialog reloads silently.
				if ( ContainsFocus == true )
				{
					if ( isDeleting == false )
					{
						DialogResult result = MessageBox.Show( this, Shared.SR.GetString("AppointmentDialogContentsHaveChanged"),
							Shared.SR.GetString("AppointmentDialogMessageTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Question );

						if ( DialogResult.Yes == result )
						{
							this.InitializeFromAppointment();
						}
						else
						{
							// Declining leaves the displayed values stale. The Refresh button
							// stays enabled so the user can reload later.
							this.toolbarMain.Buttons[ REFRESH_TOOLBARBUTTON_INDEX ].Enabled = true;
						}
					}
				}
				else
				{
					// Update the dialog
					this.InitializeFromAppointment();
				}
			}
		}

		#endregion // SubObjectPropChangeHandler

		#region InitializeFromAppointment

		private void InitializeFromAppointment()
		{
			if ( this.appointment == null )
				return;

			// These values have to be set before the call to InitializeCombos below because that combo's "TextChanged" event
            // gets fired which will cause it to blow up since the times don't have "seconds" included.
			this.dtpStartTime.Value = appointment.StartDateTime;
			this.dtpEndTime.Value = appointment.EndDateTime;

			this.InitializeLabels();

			this.InitializeTimeCombos();
			this.InitializeCombos();
			this.InitializeReminderCombo();

			this.chkAllDayEvent.Checked = this.appointment.AllDayEvent;
			this.chkReminder.Checked = appointment.Reminder.Enabled;
			this.txtSubject.Text = this.appointment.Subject;
			this.txtDescription.Text = this.appointment.Description;

			// Set the appointmentDuration up from the original start and end dates so that
			// the duration doesn't change if the user just changes the date part of the
			// start date.
			//
			this.appointmentDuration = this.appointment.EndDateTime.Subtract( this.appointment.StartDateTime );
			
			// These format and set the text in the comboboxes to look like a popped-down text from the ComboBox.
			this.cboStartTime.Text = this.dtpStartTime.Value.ToString( AppointmentDialog.TimeFormatString );
			this.cboEndTime.Text = this.dtpEndTime.Value.ToString( AppointmentDialog.TimeFormatString );

			// Set Text and Index for the other boxes.
			this.cboLocation.Text = this.appointment.Location;
			this.cboReminderTime.Text = new SnoozeTimeItem(  this.appointment.Reminder.DisplayIntervalUnits, 
															 this.appointment.Reminder.DisplayInterval).ToString();
			this.picBarColor.BackColor = this.appointment.BarColor;

			// Clear the action fields if the appointment has no action so that values of a previous one don't remain.
			if(this.appointment.HasAction)
			{
				this.cboActionCommand.Text = this.appointment.Action.Command;
				this.txtActionParameters.Text = this.appointment.Action.Parameters;
				this.chkActionEnabled.Checked = this.appointment.Action.Enabled;
			}
			else
			{
				this.txtActionParameters.Text = string.Empty;
				this.cboActionCommand.Text = string.Empty;
				this.chkActionEnabled.Checked = false;
			}

			this.UpdateCaption();
			this.SetControlsEnabledState( !this.appointment.LockedResolved );
			
			// Uncheck this since initializing will cause updates to some controls.
			this.contentsChanged = false;
			this.appointmentTimeChanged = false;

			// Check to see if the appointment we are dispalying conflicts with any existing appointments.
			this.CheckForConflicts();
		}

		#endregion // InitializeFromAppointment

		#region SetControlsEnabledState
		private void SetControlsEnabledState( bool enabled )
		{
			// Give focus to the tabAppointmentInfo so that textboxes and combobox dont get focus
			if ( !enabled )
				this.ActiveControl = this.tabAppointmentInfo;

			// Disable all the controls that will cause changes when set
			this.txtActionParameters.Enabled = enabled;
			this.txtDescription.Enabled = enabled;
			this.txtSubject.Enabled = enabled;
			this.cboActionCommand.Enabled = enabled;
			this.cboEndTime.Enabled = enabled;
			this.cboLocation.Enabled = enabled;
			this.cboReminderTime.Enabled = enabled;
			this.cboStartTime.Enabled = enabled;
			this.btnLoadFileName.Enabled = enabled;
			this.btnShowColorDialog.Enabled = enabled;
			this.chkActionEnabled.Enabled = enabled;
			this.chkAllDayEvent.Enabled = enabled;
			this.chkReminder.Enabled = enabled;
			this.dtpEndTime.Enabled = enabled;
			this.dtpStartTime.Enabled = enabled;

			// Call all the methods that determine enabled state dynamically
			this.ActionEnabledChanged();
			this.AllDayEventEnabledChange();
			this.ReminderEnabledChange();

			// Disable the toolbar
			this.toolbarMain.Enabled = enabled;
			foreach ( ToolBarButton button in this.toolbarMain.Buttons )
			{
				// Keep the recurrence button disabled when recurring appointments are not allowed
				if ( enabled && button == this.toolBarButtonRecurrence && this.owningCalendarInfo.AllowRecurringAppointments == false )
					continue;

				button.Enabled = enabled;
			}

			// Disable the menus
			foreach ( MenuItem menuItem in this.mainMenu1.MenuItems )
			{
				menuItem.Enabled = enabled;
			}
		}
		#endregion // SetControlsEnabledState

		#region InitializeFileOpenDialog
		/// <summary>
		/// Sets some of the properties of our FileOpenDialog
		/// </summary>
		private void InitializeFileOpenDialog()
		{
			try
			{
				openFileDialogAction.DefaultExt			= SR.GetString("AppointmentDialogActionFileDialogDefaultExt");
				openFileDialogAction.Filter				= SR.GetString("AppointmentDialogActionFileDialogFilter");
				openFileDialogAction.Title				= SR.GetString("AppointmentDialogActionFileDialogTitle");
			}
			catch
			{
				this.canDisplayFileOpenDialog= false;
			}
			
		}
		#endregion // InitializeFileOpenDialog

		#region DeleteAppointment
		private void DeleteAppointment()
		{
			// Don't save if the owningCalendarInfo has been disposed
			if ( this.owningCalendarInfo == null || this.owningCalendarInfo.IsDisposed )
				return;

			// Prompt user if any unsaved changes then they will be discarded
			if ( this.contentsChanged == true )
			{
				DialogResult dr = MessageBox.Show( Shared.SR.GetString("AppointmentDialogBeforeDeleteChangedItem"), Shared.SR.GetString("AppointmentDialogMessageTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning );
				if ( dr == DialogResult.No )
					return;
			}

			// No need to ask the user to confirm because they clicked Delete on the toolbar.
			bool cancel = false;
			if ( this.appointment != null )
			{
				try
				{
					// isDeleting suppresses the "contents changed" prompt in
					// OnSubObjectPropChanged while the removal raises change events.
					this.isDeleting = true;

					// Call owningCalendarInfo.DeleteRecurringAppointment method if the appointment's
					// recurrence property is non-null.
					// 
					if ( null != this.appointment.RecurringAppointmentRoot && 
						null != this.appointment.RecurringAppointmentRoot.Recurrence )
					{
						cancel = !this.owningCalendarInfo.DeleteRecurringAppointment( this.appointment );
					}
					else
					{
						bool isRecurrenceRoot = this.appointment.IsRecurringAppointmentRoot;
						this.owningCalendarInfo.Appointments.Remove( this.appointment );

						// The after-deleted event fires only if the remove really took effect,
						// which Remove leaves to be checked.
						if ( isRecurrenceRoot && ! this.owningCalendarInfo.Appointments.Contains( this.appointment ) )
							this.owningCalendarInfo.FireAfterRecurringAppointmentDeleted( new AfterRecurringAppointmentDeletedEventArgs( this.appointment, false, isRecurrenceRoot ) );
					}
					
				}
				finally
				{
					this.isDeleting = false;
				}
			}
			
			// Close this window if the item is Deleted
			if ( ! cancel )
			{
				// The deleted flag must be set before Close so the Closing handler skips its save
				// prompt.
				this.deleted = true;
				this.Close();
			}
		}
		#endregion // DeleteAppointment

		#region ActionEnabledChanged
		/// <summary>
		/// Called when we want to enable or disable the controls on the action tab based on whether
		/// the action checkbox is selected or not.
		/// </summary>
		private void ActionEnabledChanged()
		{
			bool enabled = chkActionEnabled.Checked && chkActionEnabled.Enabled;
			this.txtActionParameters.Enabled = enabled;
			this.cboActionCommand.Enabled = enabled;
			this.btnLoadFileName.Enabled = enabled;
		}
		#endregion // ActionEnabledChanged

		#region AllDayEventEnabledChange
		/// <summary>
		/// Called when we want to enable or disable the controls on the AppointmentDialog
		/// based on whether the Appointment is an AllDayEvent or not.
		/// </summary>
		private void AllDayEventEnabledChange()
		{
			this.cboStartTime.Visible = !chkAllDayEvent.Checked;
			this.cboEndTime.Visible = !chkAllDayEvent.Checked;
			this.UpdateCaption();
		}
		#endregion // AllDayEventEnabledChange

		#region ReminderEnabledChange
		/// <summary>
		/// Called when we want to enable or disable the controls on the AppointmentDialog
		/// based on whether the reminder checkbox is enabled or not.
		/// </summary>
		private void ReminderEnabledChange()
		{
			cboReminderTime.Enabled = chkReminder.Checked && chkReminder.Enabled;
		}

		#endregion // ReminderEnabledChange

		#region Control Event Delegates

		#region chkAllDayEvent_CheckedChanged
		private void chkAllDayEvent_CheckedChanged(object sender, System.EventArgs e)
		{
			this.contentsChanged = true;
			this.CheckForConflicts();
			this.AllDayEventEnabledChange();
		}
		#endregion // chkAllDayEvent_CheckedChanged

		#region chkReminder_CheckedChanged
		private void chkReminder_CheckedChanged(object sender, System.EventArgs e)
		{
			this.contentsChanged = true;
			this.ReminderEnabledChange();
		}
		#endregion // chkReminder_CheckedChanged

		#region cboReminderTime_EnabledChanged
		private void cboReminderTime_EnabledChanged(object sender, System.EventArgs e)
		{
			cboReminderTime.BackColor = cboReminderTime.Enabled ? SystemColors.Window : SystemColors.Control;
			cboReminderTime.ForeColor = cboReminderTime.Enabled ? SystemColors.WindowText : SystemColors.GrayText;
		}
		#endregion // cboReminderTime_EnabledChanged

		#region txtSubject_Leave
		/// <summary>
		/// Updates the caption of this AppointmentDialog when the subject is changed.
		/// </summary>
		private void txtSubject_Leave(object sender, System.EventArgs e)
		{
			this.UpdateCaption();
		}
		#endregion // txtSubject_Leave

		#region dtpStartTime
		private void dtpStartTime_ValueChanged(object sender, System.EventArgs e)
		{
			this.contentsChanged = true;

			// Disable updating while the control is dropped down so that we
			// can scroll through the list and update to the final time.
			if ( ! this.isDTPDropped )
			{
				this.UpdateStartTimeInfo();
			}
		}

		private void dtpStartTime_Leave(object sender, System.EventArgs e)
		{
			this.UpdateStartTimeInfo();
		}

		private void dtpStartTime_DropDown(object sender, System.EventArgs e)
		{
			this.isDTPDropped = true;
		}

		private void dtpStartTime_CloseUp(object sender, System.EventArgs e)
		{
			this.isDTPDropped = false;
			this.UpdateStartTimeInfo();
		}

		private void UpdateStartTimeInfo()
		{
			// Have the dtpEndTime date + time stay the same as the dtpStart Time + same Time Duration.
			dtpEndTime.Value = dtpStartTime.Value.Add( appointmentDuration );

			// Update the cboEndTime but don't if it has focus
			// Don't take the seconds off or people will get mad.
			if ( cboEndTime.ContainsFocus == false )
				this.cboEndTime.Text = this.dtpEndTime.Value.ToString( AppointmentDialog.TimeFormatString );

			CheckForConflicts();
		}
		#endregion // dtpStartTime

		#region dtpEndTime
		private void dtpEndTime_ValueChanged(object sender, System.EventArgs e)
		{
			this.contentsChanged = true;

			// Disable updating while the control is dropped down so that we
			// can scroll through the list and update to the final time.
			if ( ! this.isDTPDropped )
			{
				this.UpdateEndTimeInfo();  
			}
		}

		private void dtpEndTime_Leave(object sender, System.EventArgs e)
		{
			this.UpdateEndTimeInfo();	
		}

		private void dtpEndTime_DropDown(object sender, System.EventArgs e)
		{
			this.isDTPDropped = true;
		}

		private void dtpEndTime_CloseUp(object sender, System.EventArgs e)
		{
			this.isDTPDropped = false;
			this.UpdateEndTimeInfo();
		}

		private void UpdateEndTimeInfo()
		{
			// Update the how long the appointment is
			this.appointmentDuration = this.dtpEndTime.Value.Subtract( this.dtpStartTime.Value);

			this.CheckForConflicts();
		}
		#endregion // dtpEndTime

		#region cboStartTime
		/// <summary>
		/// Parses the StartTime combobox value into the DateTimePicker
		/// </summary>
		/// <param name="restoreTextOnError">Pass in ture if you want to replace dodgey input with the starnad date+time that is currently chosen. otherwisey shouldnt ever really get reset aside from in scenatrio below.</param>
		private void ParseStartTime( bool restoreTextOnError )
		{
			DateTime time;
			try
			{
				time = DateTime.Parse( cboStartTime.Text );
			}
			catch ( System.Exception )
			{
				// Error returned while parsing the entered value.
				MessageBox.Show( Shared.SR.GetString("AppointmentDialogInvalidTimeError"), Shared.SR.GetString("AppointmentDialogMessageTitle"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
				// Restoring on error is used on leave and on save. On Enter or selection the bad
				// text is left for the user to correct.
				if ( restoreTextOnError == true )
					this.cboStartTime.Text = this.dtpStartTime.Value.ToString( AppointmentDialog.TimeFormatString );
				return;
			}

			// Don't remove seconds if it has focus or people will get mad!  
			// OR don't remove the seconds if they entered in a string (as opposed to selecting the value) ex: "5:21 PM"
			// parsing it will return value with a "Seconds" of "0" - and i dont want the text to update because IT HAS FOCUS
			if ( cboStartTime.ContainsFocus == false )
			{
				// remove seconds for time that has been entered.
				cboStartTime.Text = time.ToString( AppointmentDialog.TimeFormatString );
			}

			// Apply the new start time
			dtpStartTime.Value = CombineDateAndTime( this.dtpStartTime.Value, time );

			// Update the end time
			UpdateStartTimeInfo();
		}

		private void cboStartTime_Leave(object sender, System.EventArgs e)
		{
			this.ParseStartTime( true ); // restore text  on error. pass in true
		}

		private void cboStartTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ( e.KeyData == Keys.Return ||
					 e.KeyData == Keys.Return )
			{
				this.ParseStartTime( false ); // don't restore text  on error. pass in false
			}

		}

		private void cboStartTime_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			//unused
		}
		
		private void cboStartTime_SelectedValueChanged(object sender, System.EventArgs e)
		{
			this.ParseStartTime( false ); // don't restore text  on error. pass in false
		}
		#endregion // cboStartTime


		#region cboEndTime
		/// <summary>
		/// Parses the EndTime combobox value into the DateTimePicker
		/// </summary>
		/// <param name="restoreTextOnError">Pass in ture if you want to replace dodgey input with the date+time that is currently chosen. otherwise it shouldnt ever really get reset aside from in scenatrio below.</param>
		private void ParseEndTime( bool restoreTextOnError )
		{
			DateTime time;
			try
			{
				time = DateTime.Parse( cboEndTime.Text );
			}
			catch ( System.Exception )
			{
				// Error returned while parsing the entered value.
				MessageBox.Show( Shared.SR.GetString("AppointmentDialogInvalidTimeError"), Shared.SR.GetString("AppointmentDialogMessageTitle"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
				if ( restoreTextOnError == true )
					this.cboEndTime.Text = this.dtpEndTime.Value.ToString( AppointmentDialog.TimeFormatString );
        
				return;
			}

			// Don't remove seconds if it has focus or people will get mad!  
			// OR don't remove the seconds if they entered in a string (as opposed to selecting the value) ex: "5:21 PM"
			// parsing it will return value with a "Seconds" of "0" - and i dont want the text to update because IT HAS FOCUS
			if ( cboEndTime.ContainsFocus == false )
				this.cboEndTime.Text = time.ToString( AppointmentDialog.TimeFormatString );
			
			dtpEndTime.Value = CombineDateAndTime( this.dtpEndTime.Value, time );
			UpdateEndTimeInfo();
		}

		private void cboEndTime_Leave(object sender, System.EventArgs e)
		{
			this.ParseEndTime( true ); // resore text  on error. pass in true
		}

		private void cboEndTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ( e.KeyData == Keys.Return ||
				e.KeyData == Keys.Return )
			{
				this.ParseEndTime( false ); // dont restore text  on error. pass in false
			}
		}

		private void cboEndTime_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// unused
		}
		
		private void cboEndTime_SelectedValueChanged(object sender, System.EventArgs e)
		{
			this.ParseEndTime( false ); // don't restore text  on error. pass in false
		}
		#endregion // cboEndTime

		#region miSave
		private void miSave_Click(object sender, System.EventArgs e)
		{
			this.SaveItem( false ); // Pass in false so the dialog isn't closed after saving
		}
		#endregion // miSave

		#region miDelete
		private void miDelete_Click(object sender, System.EventArgs e)
		{
			this.DeleteAppointment();
		}
		#endregion // miDelete

		#region miClose
		private void miClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		#endregion // miClose

		#region AppointmentDialog_Closing
		private void AppointmentDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Don't save if the owningCalendarInfo has been disposed
			if ( this.owningCalendarInfo == null || this.owningCalendarInfo.IsDisposed )
				return;

			// A deletion closes without a prompt. Only undeleted, edited content asks the user
			// whether to save.
			if ( this.contentsChanged == true &&
				 this.deleted == false )
			{
				DialogResult result = MessageBox.Show( this, Shared.SR.GetString("AppointmentDialogSaveChangesPrompt"), Shared.SR.GetString("AppointmentDialogMessageTitle"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning );

				// If the user doesn't want to save, don't update the datetimes
				switch ( result )
				{
					case DialogResult.No :
						break;
					case DialogResult.Cancel :
						// Don't close
						e.Cancel = true;
						return;
					case DialogResult.Yes :
					default :
						// Yes and any other result save and close. A failed or refused save
						// cancels the close, so the user's input is not lost.
						if ( !this.SaveItem( true ) )
						{
							e.Cancel = true;
							return;
						}
						break;
				}
			}

			if ( this.appointment != null )
			{
				// These handlers are unhooked here, so this dialog gets no more events from an
				// appointment that outlives it.
				this.appointment.SubObjectDisposed -= this.SubObjectDisposedEventHandler;
				this.appointment.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.owningCalendarInfo.Appointments.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				
				appointment.apptDialog = null;
			}
		}
		#endregion // AppointmentDialog_Closing

		#region toolbarMain_ButtonClick
		private void toolbarMain_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Don't save if the owningCalendarInfo has been disposed
			if ( this.owningCalendarInfo == null || this.owningCalendarInfo.IsDisposed )
			{
				// If the calendar info is gone, only Save and Close does anything, and it simply
				// closes without saving.
				if ( e.Button == this.toolbarMain.Buttons[ SAVEANDCLOSE_TOOLBARBUTTON_INDEX ] )
					this.Close();
				
				return;
			}

			// Script start time and end time.
			// This is required for values entered instead of chosen from the list.
			// This will not strip seconds from the time however.
			this.ParseStartTime( true );
			this.ParseEndTime( true );

			if ( e.Button == this.toolbarMain.Buttons[ SAVEANDCLOSE_TOOLBARBUTTON_INDEX ] )
			{
				// Save and Close parses the start combo a second time, without restoring the text
				// on error. SaveItem then parses both combos again.
				this.ParseStartTime( false );
				this.SaveItem( true );			// Pass in true so the dialog closes after saving
			}
			else if ( e.Button == this.toolbarMain.Buttons[ DELETE_TOOLBARBUTTON_INDEX ] )
			{
				this.DeleteAppointment();
			}
			else if ( e.Button == this.toolbarMain.Buttons[ REFRESH_TOOLBARBUTTON_INDEX ] )
			{
				this.InitializeFromAppointment();

				// Disable the refresh button
				this.toolbarMain.Buttons[ REFRESH_TOOLBARBUTTON_INDEX ].Enabled = false;
			}
			else if ( e.Button == this.toolbarMain.Buttons[ RECURRENCE_TOOLBARBUTTON_INDEX ] )
			{
				AppointmentRecurrence existingRecurrence = this.ExistingRecurrence;
				
				// Create a new Appointment object based on this one for the event handling.
				Appointment appointment = this.RecurrenceDialogAppointment;

				// Make a clone of the appointment so that it can't be changed from
				// inside the event handlers.
				Appointment newAppointment = null;
				
				// The event and recurrence dialog work on a clone of the series root, or of the
				// appointment when it has no root, so handlers cannot change the real appointment.
				if ( this.initialAppointment.IsRecurringAppointmentRoot
					|| null == this.initialAppointment.RecurringAppointmentRoot)
				{
					newAppointment = this.initialAppointment.Clone( true, false );
				}
				else
				{
					newAppointment = this.initialAppointment.RecurringAppointmentRoot.Clone( true, false );
				}

				// Give anyone the ability to modify the appointment without the user being able to
				// change it in the dialog.
				DisplayAppointmentRecurrenceDialogEventArgs e2 = new DisplayAppointmentRecurrenceDialogEventArgs( newAppointment ); 

				this.owningCalendarInfo.FireBeforeDisplayAppointmentRecurrenceDialog( e2 );

				if (!e2.Cancel)
				{
					// True means no recurrence had been edited in this dialog before it was
					// opened. This decides what Cancel restores below.
					bool displayingExistingRecurrence = appointmentRecurrence == null;
					bool displayingANewRecurrence = existingRecurrence != null || appointmentRecurrence != null;

					if ( this.appointmentRecurrence == null )
					{
						// If the currently displayed recurrence is an existing recurrence then 
						// just show that.
						// 
						if ( null != existingRecurrence )
							this.appointmentRecurrence = existingRecurrence.Clone( );
						else
						{
							this.appointmentRecurrence = new AppointmentRecurrence();
							this.appointmentRecurrence.InitializeFromAppointment( appointment );
						}
					}

					bool initialRecurrenceExisted = existingRecurrence != null && existingRecurrence.Variances.Count > 0;
					initialRecurrenceExisted = initialRecurrenceExisted || ( this.initialAppointment.RecurringAppointmentRoot != null && this.contentsChanged );

					RecurrenceDialog recurrenceDialog = new RecurrenceDialog( appointment, 
						this.appointmentRecurrence,
						e2.AllowNoEndDate,
						displayingANewRecurrence,
						initialRecurrenceExisted,
						null != existingRecurrence );

					recurrenceDialog.ShowDialog( this );

					// Store the dialog result so that it can be applied when the appointment is saved.
					//
					this.recurrenceDialogResult = recurrenceDialog.Result;
					switch ( this.recurrenceDialogResult )
					{						
						case RecurrenceDialogResult.Ok :
							// Use the recurrence dialog's ContentsChanged property to determine
							// whether the contents changed or not.
							//
							if ( recurrenceDialog.ContentsChanged )
							{
								this.appointmentRecurrence = recurrenceDialog.Recurrence;

								this.contentsChanged = true;
							
								// Display the changes in the dialog.
								this.ShowRecurrenceInfoLabel( true );

								// Change the states of the controls to reflect the state of the item.
								if ( this.initialAppointment.RecurringAppointmentRoot != null )
								{
									this.initialAppointment = this.initialAppointment.RecurringAppointmentRoot;
									this.appointment = this.initialAppointment;
									this.InitializeFromAppointment();
									bool isRoot = null != this.appointment && this.appointment.IsRecurringAppointmentRoot;
									this.ShowRecurrenceInfoLabel( isRoot );
								}

								System.DateTime newStartTime = this.appointmentRecurrence.OccurrenceStartTime;
								System.DateTime newEndTime = newStartTime.Add( this.appointmentRecurrence.OccurrenceDuration );

								this.cboStartTime.Text = newStartTime.ToString( AppointmentDialog.TimeFormatString );
								this.cboEndTime.Text = newEndTime.ToString( AppointmentDialog.TimeFormatString ); 
							}
			            
							break;
						case RecurrenceDialogResult.RemoveRecurrence :
							// When the user deletes the recurrence we should consider
							// the appointment to have been changed.
							//
							// ----------------------------------------------------------
							if ( ! this.contentsChanged )
								this.contentsChanged = null != this.ExistingRecurrence;							
							// ----------------------------------------------------------

							// Change the states of the controls to reflect the state of the item.
							this.ShowRecurrenceInfoLabel( false );

							break;
						case RecurrenceDialogResult.Cancel:
							// If the initial recurrence was null and we end up creating a new appointment
							// recurrence by simply showing the recurrence dialog, then we need to reset
							// appointmentRecurrence to null.
							// 
							if ( displayingExistingRecurrence )
								this.appointmentRecurrence = null;
							else
								this.recurrenceDialogResult = RecurrenceDialogResult.Ok;
						
							break;
					}
					
					// Turn on the refresh button if the item has been changed by the recurrence dialog
					// but not yet saved.
					this.toolbarMain.Buttons[ REFRESH_TOOLBARBUTTON_INDEX ].Enabled = this.contentsChanged == true;
				}
				else if ( newAppointment.Recurrence != null )
				{
					// Update the appointmentRecurrence state member variable.
					// 
					if ( null == this.ExistingRecurrence || ! this.ExistingRecurrence.IsSameAs( newAppointment.Recurrence ) )
					{
						this.appointmentRecurrence = newAppointment.Recurrence;
						this.recurrenceDialogResult = RecurrenceDialogResult.Ok;
					}
				}
				else
				{
					if ( null == this.ExistingRecurrence )
						this.recurrenceDialogResult = RecurrenceDialogResult.Cancel;
					else
						this.recurrenceDialogResult = RecurrenceDialogResult.RemoveRecurrence;
				}

				// Make the dialog's content changed to true if the result was not cancel. The user has to click
				// on save for the recurrence changes to actually take place.
				//
				if ( RecurrenceDialogResult.Cancel != this.recurrenceDialogResult )
					this.contentsChanged = true;

				this.CheckForConflicts( );
			}
		}
		#endregion // toolbarMain_ButtonClick

		#region btnShowColorDialog_Click
		private void btnShowColorDialog_Click(object sender, System.EventArgs e)
		{
			// Since deadlocks are being reported when this method is invoked, then just return
			// if their is a problem.
			try
			{
				this.colorDialogBarColor.Color = picBarColor.BackColor;
				DialogResult result = this.colorDialogBarColor.ShowDialog();
				if ( result != DialogResult.Cancel )
				{
					picBarColor.BackColor = colorDialogBarColor.Color;
					this.contentsChanged = true;
				}
			}
			catch
			{
			}
		}
		#endregion // btnShowColorDialog_Click

		#region AppointmentDialog_Closed
		private void AppointmentDialog_Closed(object sender, System.EventArgs e)
		{
			// Fire the AfterCloseAppointmentDialog event
			Appointment appt = this.appointment == null || this.appointment.Disposed ? null : this.appointment;

			// Pass in the modified appointment - if any. The modified appointment may be a brand new or existing appt.
			this.owningCalendarInfo.FireAfterCloseAppointmentDialog( appt );
		}
		#endregion // AppointmentDialog_Closed


		#region AppointmentDialog_Load
		private void AppointmentDialog_Load(object sender, System.EventArgs e)
		{

		}
		#endregion // AppointmentDialog_Load

		#region chkActionEnabled_CheckedChanged
		private void chkActionEnabled_CheckedChanged(object sender, System.EventArgs e)
		{
			this.contentsChanged = true;
			this.ActionEnabledChanged();
		}
		#endregion // chkActionEnabled_CheckedChanged

		#region btnLoadFileName_Click
		private void btnLoadFileName_Click(object sender, System.EventArgs e)
		{
			if ( this.canDisplayFileOpenDialog )
			{
				DialogResult dr = this.openFileDialogAction.ShowDialog();
				if ( dr == DialogResult.OK ) 
				{
					this.cboActionCommand.Text = this.openFileDialogAction.FileName;
				}
			}
		}
		#endregion // btnLoadFileName_Click

		#endregion

		#region Context Menu Event Delegates

		#region miEditUndo_Click

		private void miEditUndo_Click(object sender, System.EventArgs e)
		{
			TextBox textBox = this.ActiveControl as TextBox;
			if ( textBox != null )
			{
				if ( textBox.CanUndo == true )
					textBox.Undo();
			}
		}

		#endregion // miEditUndo_Click

		#region miEditCut_Click

		private void miEditCut_Click(object sender, System.EventArgs e)
		{
			this.CopyActiveControlTextToClipboard( true );
		}

		#endregion // miEditCut_Click

		#region miEditCopy_Click

		private void miEditCopy_Click(object sender, System.EventArgs e)
		{
			this.CopyActiveControlTextToClipboard( false );
		}

		#endregion // miEditCopy_Click

		#region CopyActiveControlTextToClipboard
		private void CopyActiveControlTextToClipboard( bool cut )
		{
			if ( this.IsTextBoxActive )
			{
				TextBox textBox = this.ActiveControl as TextBox;
				if ( textBox != null )
				{
					if ( cut )
						textBox.Cut();
					else
						Clipboard.SetDataObject( textBox.SelectedText );
				}
			}
			else if ( this.IsComboBoxActive )
			{
				ComboBox comboBox = this.ActiveControl as ComboBox;
				if ( comboBox  != null &&
					comboBox.DropDownStyle != ComboBoxStyle.DropDownList )
				{
					Clipboard.SetDataObject( comboBox.SelectedText );

					if ( cut )
						comboBox.SelectedText = string.Empty;
				}
			}
		}
		#endregion // CopyActiveControlTextToClipboard
        
		#region miEditPaste_Click

		private void miEditPaste_Click(object sender, System.EventArgs e)
		{
			if ( this.IsTextBoxActive )
			{
				TextBox textBox = this.ActiveControl as TextBox;
				if ( textBox != null )
					textBox.Paste();
			}
			else if ( this.IsComboBoxActive )
			{
				ComboBox comboBox = this.ActiveControl as ComboBox;
				if ( comboBox  != null &&
					comboBox.DropDownStyle != ComboBoxStyle.DropDownList )
				{
					IDataObject dataObj = Clipboard.GetDataObject();
					if ( dataObj.GetDataPresent( typeof(string) ) )
						comboBox.SelectedText = dataObj.GetData( typeof(string) ).ToString();
				}
			}
		}

		#endregion // miEditPaste_Click

		#region CheckEditMenuState
		private void CheckEditMenuState()
		{
			// This assignment is overwritten a few lines below by ShouldEnableUndoMenu.
			this.miContextEditUndo.Enabled = this.miEditUndo.Enabled = this.IsTextBoxActive	&& 	( (TextBox)this.ActiveControl ).CanUndo == true;
			this.miContextEditPaste.Enabled = this.miEditPaste.Enabled = this.ShouldEnablePaste == true;
			this.miContextEditCopy.Enabled = this.miContextEditCut.Enabled = this.miEditCopy.Enabled = this.miEditCut.Enabled = ShouldEnabledCutCopy == true;
			this.miContextEditUndo.Enabled = this.miEditUndo.Enabled = this.ShouldEnableUndoMenu == true;
			this.miContextEditSelectAll.Enabled = this.miEditSelectAll.Enabled = this.ShouldEnableSelectAll == true;
		}
		#endregion // CheckEditMenuState

		#region miEditMenu_Click
		private void miEdit_Click(object sender, System.EventArgs e)
		{
			this.CheckEditMenuState();
		}
		#endregion // miEditMenu_Click

		#region miEdit_Popup
		private void miEdit_Popup(object sender, System.EventArgs e)
		{
			this.CheckEditMenuState();
		}

		#endregion // miEdit_Popup

		#region miContextEdit_Popup
		private void miContextEdit_Popup(object sender, System.EventArgs e)
		{
			this.CheckEditMenuState();
		}
		#endregion // miContextEdit_Popup

		#region Properties

		#region ShouldEnabledCutCopy
		private bool ShouldEnabledCutCopy
		{
			get
			{
				// The clipboard is only available on STA threads.
				if ( CurrentApartmentState != ApartmentState.STA )
					return false;

				if ( this.ActiveControl == null )
					return false;

				if ( this.ActiveControl is TextBox )
					return ( (TextBox)this.ActiveControl ).SelectionLength > 0;

				if ( this.ActiveControl is ComboBox )
					return ( (ComboBox)this.ActiveControl ).SelectionLength > 0;

				return false;
			}
		}

		#endregion // ShouldEnabledCutCopy

		#region ShouldEnabledPaste
		private bool ShouldEnablePaste
		{
			get
			{
				// The clipboard is only available on STA threads.
				if ( CurrentApartmentState != ApartmentState.STA )
					return false;

				if ( ! this.IsTextBoxActive &&
					! this.IsComboBoxActive )
					return false;

				IDataObject dataObj = Clipboard.GetDataObject();
				return dataObj.GetDataPresent( typeof(string) );
			}
		}

		#endregion // ShouldEnabledPaste

		#region IsTextBoxActive
		private bool IsTextBoxActive
		{
			get
			{
				// The exact-type test leaves out subclasses such as derived text boxes.
				return this.ActiveControl != null &&
					this.ActiveControl.GetType() == typeof(TextBox);
			}
		}
		#endregion // IsTextBoxActive

		#region IsComboBoxActive
		private bool IsComboBoxActive
		{
			get
			{
				return this.ActiveControl != null && this.ActiveControl.GetType() == typeof(ComboBox);
			}
		}
		#endregion // IsComboBoxActive

		#endregion // Properties

		#region OnButtonDown
		private void OnButtonDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Control control = sender as Control;
			if ( control == null ||
				control.ContextMenu == null )
				return;

			// Only a right click on an unfocused, enabled control is handled. It focuses the
			// control first so its context menu acts on that control.
			if ( control.Focused == true )
				return;

			if ( ( e.Button & System.Windows.Forms.MouseButtons.Right ) != System.Windows.Forms.MouseButtons.Right )
				return;

			if ( control.Enabled == true &&
				control.CanFocus == true )
			{
				try
				{
					System.Security.Permissions.UIPermission uiPermission = null;

					// If other assembly inherited from this class in full trust then demand all windows unrestricted. Else only safe subset of it.
					if ( DisposableObject.HasSamePublicKey( control.GetType() ) == true )
					{
						uiPermission = new System.Security.Permissions.UIPermission( System.Security.Permissions.UIPermissionWindow.AllWindows );
						uiPermission.Assert();
					}
					control.Focus();
				}
				catch ( System.Exception ) {}
			}
		}

		#endregion // OnButtonDown

		#region FormatDateTimeControls
		private void FormatDateTimeControls()
		{
			// This has changed to work w/ regional settings
			string format = string.Format("ddd {0}", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern ) ;
			this.dtpEndTime.CustomFormat = format;
			this.dtpStartTime.CustomFormat = format;
		}
		#endregion

		#region InitUserPreferenceChanged

		private void InitUserPreferenceChanged()
		{
			if ( null == this.userPreferenceChangedHandler )
				this.userPreferenceChangedHandler = new Microsoft.Win32.UserPreferenceChangedEventHandler( this.OnUserPreferenceChanged );
			
			Microsoft.Win32.SystemEvents.UserPreferenceChanged += this.userPreferenceChangedHandler;
		}

		#endregion // InitUserPreferenceChanged

		#region OnUserPreferenceChanged

		private void OnUserPreferenceChanged( object sender, Microsoft.Win32.UserPreferenceChangedEventArgs e )
		{
			if ( e.Category != Microsoft.Win32.UserPreferenceCategory.Locale )
				return;

			this.FormatDateTimeControls( );
		}

		#endregion // OnUserPreferenceChanged

		#region DisposeUserPrefChanged

		private void DisposeUserPrefChanged()
		{
			if ( null != this.userPreferenceChangedHandler )
			{
				Microsoft.Win32.SystemEvents.UserPreferenceChanged -= this.userPreferenceChangedHandler;
				this.userPreferenceChangedHandler = null;
			}
		}

		#endregion // DisposeUserPrefChanged

		#region miContextEditSelectAll_Click
		private void miContextEditSelectAll_Click(object sender, System.EventArgs e)
		{
			TextBox textBox = this.ActiveControl as TextBox;
			if( textBox != null )
				textBox.SelectAll();
			else if ( this.ActiveControl is ComboBox )
				( (ComboBox)this.ActiveControl ).SelectAll();
		}
		#endregion // miContextEditSelectAll_Click

		#region miEditSelectAll_Click
		private void miEditSelectAll_Click(object sender, System.EventArgs e)
		{
			TextBox textBox = this.ActiveControl as TextBox;
			if( textBox != null )
				textBox.SelectAll();
			else if ( this.ActiveControl is ComboBox )
				( (ComboBox)this.ActiveControl ).SelectAll();
		}
		#endregion // miEditSelectAll_Click

		#region TimeFormatString
		internal static string TimeFormatString 
		{ 
			get
			{ 
				string timeString = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern; 
				
				// don't include the seconds in the time format
				UltraScheduleControlBase.ReplaceIfNotInsideLiteralString( ":s", string.Empty, ref timeString );
				UltraScheduleControlBase.ReplaceIfNotInsideLiteralString( "s", string.Empty, ref timeString );

				// we don't want the shown time's to look like "8:30:'" or as "8:30:\" So strip any quote literals
				// off the beginning or the end
				UltraScheduleControlBase.StripLiteralsOffEndsOfTimeFormatString( ref timeString );

				return timeString;
			}
		}
		#endregion // TimeFormatString

		#region ShouldEnableUndoMenu
		internal bool ShouldEnableUndoMenu
		{
			get
			{
				if ( !(this.ActiveControl is TextBox) )
					return false;

				TextBox tb = this.ActiveControl as TextBox;

                return tb.Modified;
			}
		}
        #endregion // ShouldEnableUndoMenu

		#region ShouldEnableSelectAll
		internal bool ShouldEnableSelectAll
		{
			get
			{
				ComboBox cb = this.ActiveControl as ComboBox;
				if ( cb != null )
				{
					// if no text or empty string return
					if ( cb.Text == null || cb.Text.Length == 0 )
						return false;

					return ( cb.SelectionLength != cb.Text.Length );
				}
				else if ( this.ActiveControl is TextBox ) 
				{
					TextBox tb = this.ActiveControl as TextBox;

					if ( tb.Text == null || tb.Text.Length == 0 )
						return false;
					else
						return ( tb.SelectionLength != tb.Text.Length );

				}
				else
				{
					return false;
				}
			}
		}
		#endregion // ShouldEnableSelectAll

		#endregion // Context Menu Event Delegates

		#region ShowRecurrenceInfoLabel
		private void ShowRecurrenceInfoLabel( bool show )
		{
			// A resource setting can hide the recurrence description panel even while the date
			// fields are hidden for a recurrence.
			bool recurrenceDescriptionEnabled = (bool) SR.GetObject("AppointmentDialogRecurrenceDescriptionVisible");
            
			// Determine whether the date and time panels are shown.
			bool showDateTimePanels = !show;
			
			if ( show )
			{
				// Asking to show the recurrence with none present falls back to showing the date
				// fields.
				AppointmentRecurrence recurrence = this.appointmentRecurrence != null ? this.appointmentRecurrence : this.ExistingRecurrence;
				if ( recurrence == null )
					showDateTimePanels = true;
				else
					this.lblRecurrenceInfo.Text = recurrence.Description;
			}
			else
			{
				showDateTimePanels = true;
			}

			// hide date and time 
			this.pictureBox1.Visible =
				this.lblStartTime.Visible =
				this.lblEndTime.Visible =
				this.dtpStartTime.Visible =
				this.dtpEndTime.Visible =
				this.pnlStartEndTime.Visible = showDateTimePanels;

			if ( showDateTimePanels == false )
			{
				this.chkAllDayEvent.Visible =
				this.cboStartTime.Visible =
				this.cboEndTime.Visible = false;
			}
			else if ( this.owningCalendarInfo.AllowAllDayEvents == false )
			{
				this.cboStartTime.Visible =
				this.cboEndTime.Visible = true;
				// When all-day events are not allowed, the checkbox is forced off so a hidden
				// checked box cannot make the save an all-day event.
				this.chkAllDayEvent.Checked = false;
				this.chkAllDayEvent.Visible = false;
			}
			else
			{
				this.chkAllDayEvent.Visible = true;

				bool allDayEvent = this.chkAllDayEvent.Checked;
				this.chkAllDayEvent.Checked = allDayEvent;
				this.cboStartTime.Visible =
				this.cboEndTime.Visible = !allDayEvent;
			}

			// Hide the info panel if the date and time panels are visible or if no recurrence exists.
			this.pnlRecurrenceDescription.Visible = ( showDateTimePanels == false && recurrenceDescriptionEnabled );
		}
		#endregion // ShowLabel

		#region RecurrenceDialogAppointment
		/// <summary>
		/// Used to create the basic Appointment to be used as a param in the AppointmentRecurrenceDialog constuctor.
		/// </summary>
		internal Appointment RecurrenceDialogAppointment
		{
			get
			{
				// Create a new Appointment object based on this one for the event handling.
				Appointment appointment = null;

				appointment = new Appointment( owningCalendarInfo, this.dtpStartTime.Value, this.dtpEndTime.Value, this.txtSubject.Text );
				appointment.Location = this.cboLocation.Text;
				appointment.AllDayEvent = this.chkAllDayEvent.Checked;
				appointment.Description = this.txtDescription.Text;
				appointment.BarColor = this.picBarColor.BackColor;

				return appointment;
			}
		}
		#endregion // RecurrenceDialogAppointment

		#region ExistingRecurrence
		/// <summary>
		/// Used to get the AppointmentRecurrence based on the state of the initialAppointment.
		/// </summary>
		internal AppointmentRecurrence ExistingRecurrence
		{
			get
			{
				// Recurrence is always looked up through initialAppointment, which becomes the
				// series root once an occurrence gets a new pattern.
				if ( this.initialAppointment.IsRecurringAppointmentRoot )
				{
					return this.initialAppointment.Recurrence;
				}
				else if ( this.initialAppointment.RecurringAppointmentRoot != null )
				{
					return this.initialAppointment.RecurringAppointmentRoot.Recurrence;
				}
				else
				{
					return null;
				}
			}
		}
		#endregion // ExistingRecurrence
        
        #region CurrentApartmentState

		/// <summary>
		/// Returns the ApartmentState of the current thread.
		/// </summary>
		private System.Threading.ApartmentState CurrentApartmentState {
			get {
				return System.Threading.Thread.CurrentThread.GetApartmentState();
			}
		}

		#endregion // CurrentApartmentState

		#region WarningType enum

		private enum WarningType
		{
			None							= 0,
			PastAppointment					= 1,
			AppoinmentConflict				= 2,
			/// <summary>
			/// Uninitialized never equals a real state, so the next Warn call always applies its
			/// text and layout.
			/// </summary>
			Uninitialized					= 3,// For when people have no appointment collection or invalid dates.
			AdjacentAppointment				= 4,
			AllOccurrencesInPast			= 5,
			RecurrenceConflict				= 6,
		}

		// Result of the last recurrence change made through this dialog; applied when the
		// appointment is saved.
		// 
		private RecurrenceDialogResult recurrenceDialogResult = RecurrenceDialogResult.Cancel;
		#endregion // WarningType enum

	#endregion // Private Methods
	}
}
