/*
 * Edits one absence event record in a modal dialog, either creating a new one (Add) or changing
 * one passed to setAbsenceEvent (Edit). The caller wires data access through setConnectionManager,
 * optionally supplies the current user through setApplicationData, and calls setAbsenceEvent
 * before showing the form if it is editing. On Load the event-type list is filled from the option
 * manager and the fields are filled from the record or from defaults. Save runs ValidateInput,
 * copies the control values into absenceEventData, and then calls the manager's save or update.
 * Hovering over a field shows its help text, and the warning text follows the event name until the
 * user changes it.
 */
using System;
using System.Windows.Forms;
using Calrinix.Ado;
using Calrinix.Controls.Properties;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Forms.Controls;
using Calrinix.Utils.DefectHandling;

namespace Calrinix.Forms
{
    public partial class AbsenceEventsEditForm : Form
    {
        /// <summary>
        /// Kept from setConnectionManager; the two managers below get their ADO objects from it and
        /// from the same call.
        /// </summary>
        private AdoConnectionManager adoManager;
        private AbsenceEventManagerData absenceEventManager = new AbsenceEventManagerData();
        private OptionManagerData optionManager = new OptionManagerData();
        /// <summary>
        /// The record being edited. In Add mode it starts as a fresh instance; setAbsenceEvent
        /// replaces it with the caller's record.
        /// </summary>
        private AbsenceEventData absenceEventData = new AbsenceEventData();
        private ApplicationData appData;
        /// <summary>
        /// Stays Add unless setAbsenceEvent switches it to Edit, so that call must come before the
        /// form loads to take effect.
        /// </summary>
        protected EditMode editMode = EditMode.Add;

        public AbsenceEventsEditForm()
        {
            this.InitializeComponent();

            // Clears the designer placeholder so the help label is blank until a field is hovered.
            lblHelpText.Text = string.Empty;
        }

        /// <summary>
        /// Load and Save rely on the managers wired here, so call this before showing the form. A
        /// null argument is ignored and leaves the managers unwired.
        /// </summary>
        public void setConnectionManager(AdoConnectionManager ado)
        {
            if (ado != null)
            {
                this.adoManager = ado;
                absenceEventManager.setAbsenceEventManagerAdo(adoManager.getAbsenceEventManagerAdo());
                optionManager.setOptionManagerAdo(ado.getOptionManagerAdo());
            }
        }

        public void setApplicationData(ApplicationData data)
        {
            appData = data;
        }

        /// <summary>
        /// Nothing is copied or saved unless every validation check passes; otherwise the form
        /// stays open on the field that failed.
        /// </summary>
        private void mainSaveButton_Click(object sender, EventArgs e)
        {
            try 
	        {
                if (this.ValidateInput())
                {
                    absenceEventData.AbsenceNoteTemplate = tbAbsenceWarning.Text;
                    if (appData != null)
                    {
                        // Without application data, CreatedBy keeps whatever the record already
                        // held.
                        absenceEventData.CreatedBy = appData.getUser();
                    }
                    // Only a new record is stamped with the current time; an edited record keeps
                    // its original creation date.
                    absenceEventData.DateCreated = editMode == EditMode.Add ? DateTime.Now : absenceEventData.DateCreated;
                    absenceEventData.EventComment = tbEventDescription.Text;
                    // These casts rely on ValidateInput having confirmed that both date values are
                    // non-null DateTime values.
                    absenceEventData.EventDate = (DateTime)dtEventDate.Value;
                    absenceEventData.EventName = tbEventName.Text;
                    absenceEventData.EventThreshold = (int)numWarningThreshold.Value;
                    absenceEventData.EventTypeID = cbAbsenceEventType.getSelectedItem();
                    absenceEventData.ExpectedAbsenceDate = (DateTime)dtExpectedAbsenceDate.Value;
                    absenceEventData.InUse = chkInUse.Checked;

                    if (editMode == EditMode.Add)
                    {
                        //If allowed to add then editing within the form is allowed:
                        absenceEventData.CanDelete = true;

                        // The record is passed by ref, so the manager can hand back a different
                        // instance, such as one holding the stored id.
                        if (absenceEventManager.save(ref absenceEventData))
                        {
                            this.DialogResult = DialogResult.OK;
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show(Resources.UI_AE_SaveEventError, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // In WinForms, setting DialogResult on a modal form closes it, so a
                            // failed add closes the dialog with Cancel after the message. A failed
                            // update keeps the dialog open.
                            this.DialogResult = DialogResult.Cancel;
                        }
                    }
                    else if (editMode == EditMode.Edit)
                    {
                        if (absenceEventManager.update(absenceEventData))
                        {
                            this.DialogResult = DialogResult.OK;
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show(Resources.UI_AE_SaveEventError, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
	        }
	        catch (Exception error)
	        {
                // Any exception during validation or saving is reported here, and the form stays
                // open.
                ProblemReporter.ReportProblemGUI(error, true);
	        }
        }

        /// <summary>
        /// Runs the checks in a fixed order and stops at the first failure, focusing that control
        /// and returning false. The blank-warning and not-in-use checks are Yes/No prompts, so the
        /// user can accept them and let validation continue.
        /// </summary>
        private bool ValidateInput()
        {
            if (tbEventName.Text == null || tbEventName.Text.Trim().Length == 0)
            {
                this.showValidationError(Resources.UI_AE_Val_EventNameEmpty);
                tbEventName.Focus();
                return false;
            }

            // A selected id of zero or below counts as no event type chosen.
            if (cbAbsenceEventType.getSelectedItem() <= 0)
            {
                this.showValidationError(Resources.UI_AE_Val_EventType);
                cbAbsenceEventType.Focus();
                return false;
            }

            // Rejects an empty editor, a non-DateTime value, or DateTime.MinValue.
            if (dtEventDate.Value == null || dtEventDate.Value.GetType() != typeof(DateTime) || (DateTime)dtEventDate.Value == DateTime.MinValue)
            {
                this.showValidationError(Resources.UI_AE_Val_EventDate);
                dtEventDate.Focus();
                return false;
            }

            if (dtExpectedAbsenceDate.Value == null || dtExpectedAbsenceDate.Value.GetType() != typeof(DateTime) || (DateTime)dtExpectedAbsenceDate.Value == DateTime.MinValue)
            {
                this.showValidationError(Resources.UI_AE_Val_AbsenceDate);
                dtExpectedAbsenceDate.Focus();
                return false;
            }

            // The same date is allowed. For example, an event on 5 March with an expected absence
            // on 4 March fails.
            if ((DateTime)dtExpectedAbsenceDate.Value < (DateTime)dtEventDate.Value)
            {
                this.showValidationError(Resources.UI_AE_Val_AbsenceDateBeforeEventDate);
                dtExpectedAbsenceDate.Focus();
                return false;
            }

            // A blank warning is not an error; answering Yes keeps it blank.
            if (tbAbsenceWarning.Text == null || tbAbsenceWarning.Text.Trim().Length == 0)
            {
                if (MessageBox.Show(Resources.UI_AE_Val_NoAbsenceWarningWarning, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                {
                    tbAbsenceWarning.Focus();
                    return false;
                }
            }

            //if this is a new event, and it is NOT set to inUse, check it is ok to add as not in use event:
            if (editMode == EditMode.Add && !chkInUse.Checked)
            {
                if (MessageBox.Show(Resources.UI_AE_Val_NewEventNotInUse, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                {
                    chkInUse.Focus();
                    return false;
                }
            }

            //check for any InUse events with the same event or expected absence date:
            if (chkInUse.Checked)
            {
                // Compares only in-use records. Dates must match exactly, including the time of
                // day, and an event-date clash is reported before an expected-date clash.
                foreach (AbsenceEventData data in absenceEventManager.getAbsenceEventList())
                {
                    //check in use events that aren't the event we're testing:
                    if (data.InUse)
                    {
                        // An id of 0 means the record is not yet saved, so every in-use event is
                        // compared; otherwise the record itself is skipped.
                        if (absenceEventData.id == 0 || data.id != absenceEventData.id)
                        {
                            if (data.EventDate == (DateTime)dtEventDate.Value)
                            {
                                MessageBox.Show(string.Format(Resources.UI_AE_EventDateClash, data.EventName), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                dtEventDate.Focus();
                                return false;
                            }
                            else if (data.ExpectedAbsenceDate == (DateTime)dtExpectedAbsenceDate.Value)
                            {
                                MessageBox.Show(string.Format(Resources.UI_AE_AbsenceDateClash, data.EventName), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                dtExpectedAbsenceDate.Focus();
                                return false;
                            }
                        }
                    }
                }
            }

            return true;
        }

        private void showValidationError(string errorText)
        {
            // Every validation message is prefixed with the common heading resource.
            MessageBox.Show(Resources.UI_AE_Val + errorText, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void mainCancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void AbsenceEventsEditForm_Load(object sender, EventArgs e)
        {
            // The option manager must be set before getOptions fills the type list.
            this.cbAbsenceEventType.setOptionManager(optionManager);
            this.cbAbsenceEventType.getOptions(false, false);
            //set up controls:
            if (editMode == EditMode.Add)
            {
                this.showDetails(null);
            }
            else if (editMode == EditMode.Edit)
            {
                this.showDetails(absenceEventData);
            }

            //If this absence event is one of the default events that can't be edited/removed then disable editing the ui:
            if (!absenceEventData.CanDelete
                && this.editMode == EditMode.Edit)
            {
                this.tbEventName.ReadOnly = true;
                this.tbEventDescription.ReadOnly = true;
                this.cbAbsenceEventType.ReadOnly = true;
                this.dtEventDate.ReadOnly = true;
                this.dtExpectedAbsenceDate.ReadOnly = true;
                this.tbAbsenceWarning.ReadOnly = true;
            }
        }

        /// <summary>
        /// Any new event date resets the expected date to midnight of the next day. For example, 10
        /// May 14:30 gives 11 May 00:00.
        /// </summary>
        private void dtEventDate_ValueChanged(object sender, EventArgs e)
        {
            if (dtEventDate.Value != null && dtEventDate.Value.GetType() == typeof(DateTime))
            {
                dtExpectedAbsenceDate.Value = ((DateTime)dtEventDate.Value).Date.AddDays(1);
            }
        }

        private void showDetails(AbsenceEventData data)
        {
            if (data != null)
            {
                // The name and event-date handlers fire as these fields are set. The expected date
                // and the warning text are set after them, so the stored values replace whatever
                // those handlers produced.
                tbEventName.Text = data.EventName;
                chkInUse.Checked = data.InUse;
                cbAbsenceEventType.setSelectedItem(data.EventTypeID);
                dtEventDate.Value = data.EventDate;
                dtExpectedAbsenceDate.Value = data.ExpectedAbsenceDate;
                numWarningThreshold.Value = data.EventThreshold;
                tbEventDescription.Text = data.EventComment;
                tbAbsenceWarning.Text = data.AbsenceNoteTemplate;
            }
            else
            {
                this.ClearFields();
            }
        }

        private void ClearFields()
        {
            tbEventName.Text = "";
            chkInUse.Checked = true;
            // No type is preselected, so validation forces the user to choose one.
            cbAbsenceEventType.SelectedItem = null;
            // Setting 1 January of the current year fires dtEventDate_ValueChanged, which sets the
            // expected date to 2 January.
            dtEventDate.Value = new DateTime(DateTime.Today.Year,1,1,0,0,0);
            numWarningThreshold.Value = 3;
            tbEventDescription.Text = "";
            // The name is empty at this point, so the default template is formatted with "an
            // event".
            tbAbsenceWarning.Text = string.Format(Resources.UI_AE_DefaultAbsenceWarningTemplate, string.IsNullOrEmpty(tbEventName.Text) ? "an event" : tbEventName.Text);
        }

        /// <summary>
        /// Switches the form to Edit mode; call this before the form is shown so that Load displays
        /// the record.
        /// </summary>
        internal void setAbsenceEvent(AbsenceEventData data)
        {
            absenceEventData = data;
            editMode = EditMode.Edit;
        }

        /// <summary>
        /// True once the warning text differs from the default template built from the current
        /// name. While it is false, edits to the name regenerate the warning.
        /// </summary>
        private bool AbsenceWarningTemplateHasBeenEdited = false;
        /// <summary>
        /// Each MouseEnter handler shows its field's help resource in lblHelpText, and the shared
        /// MouseLeave handler below clears it.
        /// </summary>
        private void tbEventName_MouseEnter(object sender, EventArgs e)
        {
            lblHelpText.Text = Resources.UI_AE_EventName;
        }

        private void tbHelpText_MouseLeave(object sender, EventArgs e)
        {
            lblHelpText.Text = string.Empty;
        }

        private void chkInUse_MouseEnter(object sender, EventArgs e)
        {
            lblHelpText.Text = Resources.UI_AE_InUse;
        }

        private void cbAbsenceEventType_MouseEnter(object sender, EventArgs e)
        {
            lblHelpText.Text = Resources.UI_AE_EventType;
        }

        private void dtEventDate_MouseEnter(object sender, EventArgs e)
        {
            lblHelpText.Text = Resources.UI_AE_AbsenceDateText;
        }

        private void dtExpectedAbsenceDate_MouseEnter(object sender, EventArgs e)
        {
            lblHelpText.Text = Resources.UI_AE_AbsenceExpectedText;
        }

        private void numWarningThreshold_MouseEnter(object sender, EventArgs e)
        {
            lblHelpText.Text = Resources.UI_AE_AbsenceWarningThresholdText;
        }

        private void tbEventDescription_MouseEnter(object sender, EventArgs e)
        {
            lblHelpText.Text = Resources.UI_AE_Description;
        }

        private void tbAbsenceWarning_MouseEnter(object sender, EventArgs e)
        {
            lblHelpText.Text = Resources.UI_AE_AbsenceNoteTemplateText;

        }

        /// <summary>
        /// For example, a name of "Sports Day" is formatted into the template, and an empty name
        /// uses "an event".
        /// </summary>
        private void tbEventName_ValueChanged(object sender, EventArgs e)
        {
            if (!AbsenceWarningTemplateHasBeenEdited)
            {
                tbAbsenceWarning.Text = string.Format(Resources.UI_AE_DefaultAbsenceWarningTemplate, string.IsNullOrEmpty(tbEventName.Text) ? "an event" : tbEventName.Text);
            }
        }

        /// <summary>
        /// Recomputed on every change, including changes made by the name handler, which always
        /// match. If the user types the exact default text back in, the flag clears and the warning
        /// follows the name again.
        /// </summary>
        private void tbAbsenceWarning_ValueChanged(object sender, EventArgs e)
        {
            if (tbAbsenceWarning.Text == string.Format(Resources.UI_AE_DefaultAbsenceWarningTemplate, string.IsNullOrEmpty(tbEventName.Text) ? "an event" : tbEventName.Text))
            {
                AbsenceWarningTemplateHasBeenEdited = false;
            }
            else
            {
                AbsenceWarningTemplateHasBeenEdited = true;
            }
        }
    }
}
