/*
 * Add, edit and delete form for one absence reason, where the reason text itself serves as the key
 * passed in the Id query value ("0" for a new reason). The first load records that key in the
 * session and the view state, and LoadDetail fills the text and the two flags, locking the text
 * and hiding Delete when employee absences use the reason. SaveClick and DeleteClick restore the
 * key from the view state before acting; saving runs ValidateInput and then CreateUpdate, which
 * replaces the row when the text changes, and both handlers end with ReloadListAndDetails.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Infragistics.WebUI.WebDataInput;
using Infragistics.WebUI.WebSchedule;
using Infragistics.WebUI.Shared;
using PelreRia.Common.Classes;
using BusinessRules.SystemTables;
using DataAccess.Employee;

namespace WebSimplyPersonnel
{
    //*****************************************************************************
    //
    // Class: ValidAbsenceReasonDetails
    // <summary>
    // This is the addeditdelete form for ValidAbsenceReasons
    // </summary>
    //
    //*****************************************************************************
    public partial class ValidAbsenceReasonDetails : clsBasePage
    {
        /// <summary>
        /// True for a new or a renamed reason, where CreateUpdate inserts a row; it starts false on
        /// each request.
        /// </summary>
        private bool _IS_NEW;

        #region "Event Handlers"

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // Handlers are attached in OnInit so the button clicks are raised on postback.
            btnDelete.Click += new ClickHandler(DeleteClick);
            btnSave.Click += new ClickHandler(SaveClick);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!Page.IsPostBack)
            {
                if (!String.IsNullOrEmpty(Request.QueryString["Id"]))
                {
                    SessionManager.Instance.SelectedAbsenceReason = Request.QueryString["Id"].ToString();
                    // Kept in the view state too, so that Save and Delete act on this form's reason
                    // when another reason was opened since.
                    ViewState["SelectedAbsenceReason"] = SessionManager.Instance.SelectedAbsenceReason;
                }
                else
                {
                    Response.Write("<script>self.location.href='" + UrlBase + "/Common/Dummy.aspx';</script>");
                    return;
                }

               // Configure the form
                ConfigureForm();

                // Key "0" opens an empty form for a new reason, which has nothing to load and no
                // row to delete.
                if (SessionManager.Instance.SelectedAbsenceReason != "0")
                {
                    LoadDetail();
                }
                else
                {
                    btnDelete.Visible = false;
                }
               
            }
        }

        private void ConfigureForm()
        {
            titleLabel.Text = ResourceManager.Messages.MSG.DETAILED_INFORMATION;
            titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDetails.gif";

            // DefaultFocus puts the cursor in the reason textbox.
            wfmValidAbsenceReasonDetails.DefaultFocus = txtReason.UniqueID;

            WebImageDeleteButtonSetup(btnDelete, ResourceManager.Messages.BTN.DELETE, String.Format(ResourceManager.Messages.TOOLTIP.DELETE_SMTH, ResourceManager.Messages.MSG.ABSENCE_REASON),
                String.Format(ResourceManager.Messages.MSG.DELETE_CONFIRMATION_MESSAGE, ResourceManager.Messages.MSG.ABSENCE_REASON), true);
            WebImageButtonSetup(btnSave, ResourceManager.Messages.BTN.SAVE, String.Format(ResourceManager.Messages.TOOLTIP.SAVE_SMTH, ResourceManager.Messages.MSG.ABSENCE_REASON), true);
            WebImageButtonSetup(btnCancel, ResourceManager.Messages.BTN.CANCEL, ResourceManager.Messages.TOOLTIP.CANCEL, false);
            // Cancel works in the browser only, moving this frame to the Dummy page without a
            // postback.
            btnCancel.Attributes.Add("onclick", "self.location.href='" + UrlBase + "/Common/Dummy.aspx';");

            // Form Titles
            lblReason.Text = ResourceManager.Messages.MSG.ABSENCE_REASON;
            
            // Set Control Settings

            txtReason.MaxLength = 50;
            txtReason.Columns = 35;

            lblInUse.Text = ResourceManager.Messages.MSG.IN_USE;
            lblBradfordFactor.Text = ResourceManager.Messages.MSG.BRADFORD_FACTOR;
        }

        private void LoadDetail()
        {
            int iUsed = 0;

            DataAccess.Common.clsBaseDB dba = new DataAccess.Common.clsBaseDB();
                       
            // The reason row is loaded by its key, and its text and both flags are copied to the
            // controls.
            BusinessRules.SystemTables.clsValidAbsenceReason ar = new BusinessRules.SystemTables.clsValidAbsenceReason(SessionManager.Instance.SelectedAbsenceReason);
            txtReason.Text = ar.Reason;
            chkBradfordFactor.Checked = ar.BradfordFactor;
            chkInUse.Checked = ar.InUse;

            string reasonId = SessionManager.Instance.SelectedAbsenceReason;
            // Counts absence records with this reason; quotes are doubled so a reason such as
            // Doctor's note stays inside the quoted filter.
            iUsed = dba.EmployeeAbsence.GetAsArray("reasonid='" + (reasonId == null ? null : reasonId.Replace("'", "''")) + "'", string.Empty).Length;

            // A reason in use can be neither renamed, since its text is read-only, nor deleted,
            // since the button is hidden; an unused one gets both back.
            if (iUsed > 0)
            {
                txtReason.ReadOnly = true;
                // If it has been used, then you cannot delete it
                btnDelete.Visible = false;
            }
            else
            {
                txtReason.ReadOnly = false;
                btnDelete.Visible = true;
            }

        }

        private void ReloadListAndDetails()
        {
            // Reloads the list frame in the parent to show the change, then blanks this frame with
            // the Dummy page.
            Response.Write("<script>parent.ValidAbsenceReasonTable.location.href='ValidAbsenceReasonTable.aspx';</script>");
            Response.Write("<script>self.location.href='" + UrlBase + "/Common/Dummy.aspx';</script>");
        }

        private void CreateUpdate()
        {
            try
            {
                BusinessRules.SystemTables.clsValidAbsenceReason ar;
                // A new reason takes its text straight from the textbox.
                if (SessionManager.Instance.SelectedAbsenceReason == "0")
                {
                    _IS_NEW = true;
                    ar = new BusinessRules.SystemTables.clsValidAbsenceReason();
                    ar.Reason = txtReason.Text;
                }
                else
                {
                    ar = new BusinessRules.SystemTables.clsValidAbsenceReason(SessionManager.Instance.SelectedAbsenceReason);
                    // The reason text is the key, which an update never writes: an edited text
                    // replaces the stored row with a new one.
                    if (ar.Reason != txtReason.Text)
                    {
                        // Delete runs while ar still holds the stored text, before the new text is
                        // assigned. Example: renaming "sick" to "Sick" passes ValidateInput's
                        // case-insensitive check but differs here, so the old row is deleted and a
                        // new one is inserted.
                        ar.Delete();
                        ar.Reason = txtReason.Text;
                        _IS_NEW = true;
                    }
                }

                ar.InUse = chkInUse.Checked;
                ar.BradfordFactor = chkBradfordFactor.Checked;

                // _IS_NEW is false only when an existing reason keeps the same text, so only the
                // flags are updated.
                ar.Update(_IS_NEW);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private bool ValidateInput()
        {
            _Error_Msg = null;

            // A reason removed since the form was opened has no row left to save.
            if (SessionManager.Instance.SelectedAbsenceReason != "0" && !new BusinessRules.SystemTables.clsValidAbsenceReason(SessionManager.Instance.SelectedAbsenceReason).IsPersisted)
            {
                _Error_Msg += string.Format(ResourceManager.Messages.ERROR.SMTH_SMTH_DOES_NOT_EXIST, lblReason.Text, SessionManager.Instance.SelectedAbsenceReason);
                return false;
            }

            // The trimmed text is written back, so CreateUpdate stores it trimmed and spaces alone
            // count as empty.
            txtReason.Text = txtReason.Text.Trim();
            if (txtReason.Text.Length == 0)
            {
                _Error_Msg += string.Format(ResourceManager.Messages.ERROR.SMTH_CANNOT_BE_EMPTY, lblReason.Text);
                return false;
            }

            // The duplicate check runs for a new reason or when the text differs from the key
            // ignoring case; IsPersisted on a lookup by the typed text means that reason already
            // exists.
            if (SessionManager.Instance.SelectedAbsenceReason == "0" || !SessionManager.Instance.SelectedAbsenceReason.Equals(txtReason.Text, StringComparison.OrdinalIgnoreCase))
            {
                BusinessRules.SystemTables.clsValidAbsenceReason ar = new BusinessRules.SystemTables.clsValidAbsenceReason(txtReason.Text);
                if (ar.IsPersisted)
                {
                    _Error_Msg += String.Format(ResourceManager.Messages.ERROR.SMTH_SMTH_ALREADY_EXIST, lblReason.Text, txtReason.Text);
                    return false;
                }
            }

            return true;
        }

        private void SaveClick(Object sender, ButtonEventArgs e)
        {
            // This must run before ValidateInput, since both it and CreateUpdate read the key from
            // the session.
            SessionManager.Instance.SelectedAbsenceReason = (string)ViewState["SelectedAbsenceReason"];
            if (!ValidateInput())
            {
                // On failure only the one appended message is shown, and nothing is written.
                MsgBox.ShowMessage(_Error_Msg);
                return;
            }
            else
            {
                CreateUpdate();
                ReloadListAndDetails();
            }
        }

        private void DeleteClick(Object sender, ButtonEventArgs e)
        {
            // Same restore as in SaveClick, so Delete removes the reason this form loaded.
            SessionManager.Instance.SelectedAbsenceReason = (string)ViewState["SelectedAbsenceReason"];
            try
            {
                BusinessRules.SystemTables.clsValidAbsenceReason ar = new BusinessRules.SystemTables.clsValidAbsenceReason(SessionManager.Instance.SelectedAbsenceReason);
                // No usage count is taken here; LoadDetail hides the button when absences use the
                // reason.
                ar.Delete();
                ReloadListAndDetails();
                
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        #endregion
    }
}
