/*
 * Add, edit and delete form for one entry of a system lookup table, where the table is picked by
 * ValidTableId in the session and the entry by its key text. The first load stores the Id query
 * value in SessionManager.Keyfield ("0" for a new entry), and for an existing entry LoadDetail
 * keeps the loaded clsValidTable in the session. On postback, SaveClick runs ValidateInput and
 * then CreateUpdate, and DeleteClick counts employee records that use the key before deleting;
 * both finish with ReloadListAndDetails, which refreshes the list frame and blanks this one. Save
 * and Delete read the key and the table from the session.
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
using DataAccess.SystemTables;
using BusinessRules.Employee;

namespace PelreRia.Sys
{
    //*****************************************************************************
    //
    // Class: ValidTableDetails
    // <summary>
    // This is the addeditdelete form for System Tables
    // </summary>
    //
    //*****************************************************************************
    public partial class ValidTableDetails : clsBasePage
    {
        /// <summary>
        /// Set only by CreateUpdate for a new entry; a new page instance is built for each request,
        /// so it starts false on every postback.
        /// </summary>
        private bool _IS_NEW;

        #region "Event Handlers"

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // Wired in OnInit so the handlers are attached before postback events are raised;
            // Cancel gets no server handler.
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
                    // The session copy of the key is what LoadDetail, ValidateInput, CreateUpdate
                    // and DeleteClick read later.
                    SessionManager.Instance.Keyfield = Request.QueryString["Id"].ToString();
                }
                else
                {
                    Response.Write("<script>self.location.href='" + UrlBase + "/Common/Dummy.aspx';</script>");
                    return;
                }
                //Configure the form
                ConfigureForm();

                // Set the global value to null
                SessionManager.Instance.ValidTable = null;

                // ValidTable is cleared just before this because ValidateInput runs its in-use
                // check only when ValidTable holds an entry, so a new form must not keep one from
                // an earlier edit. Key "0" marks a new entry, which has nothing to load or delete.
                if (SessionManager.Instance.Keyfield != "0")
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
            // sMsg is the display name of the selected table and fills the delete tooltip, the
            // confirmation text, the save tooltip and the field label.
            string sMsg = new BusinessRules.Common.clsValidTableName(SessionManager.Instance.ValidTableId).Name;
            titleLabel.Text = ResourceManager.Messages.MSG.DETAILED_INFORMATION;
            titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDetails.gif";

            // DefaultFocus puts the cursor in the key textbox when the form loads.
            frmValidTableDetails.DefaultFocus = txtKeyfield.UniqueID;

            WebImageDeleteButtonSetup(btnDelete, ResourceManager.Messages.BTN.DELETE, String.Format(ResourceManager.Messages.TOOLTIP.DELETE_SMTH, sMsg),
                String.Format(ResourceManager.Messages.MSG.DELETE_CONFIRMATION_MESSAGE, sMsg), true);
            WebImageButtonSetup(btnSave, ResourceManager.Messages.BTN.SAVE, String.Format(ResourceManager.Messages.TOOLTIP.SAVE_SMTH, sMsg), true);
            WebImageButtonSetup(btnCancel, ResourceManager.Messages.BTN.CANCEL, ResourceManager.Messages.TOOLTIP.CANCEL, false);
            // Cancel never posts back: its client-side click sends this frame straight to the
            // Dummy page, so nothing is saved.
            btnCancel.Attributes.Add("onclick", "self.location.href='" + UrlBase + "/Common/Dummy.aspx';");

            // Form Titles
            lblKeyfield.Text = sMsg;

            // Set Control Settings

            txtKeyfield.MaxLength = 50;
            // MaxLength caps browser input at 50 characters, and Columns sets the visible width.
            txtKeyfield.Columns = 35;
        }

        private void LoadDetail()
        {
            // The table name and the session key select the entry, and its key text fills the
            // textbox.
            BusinessRules.Common.clsValidTableName vtname = new BusinessRules.Common.clsValidTableName(SessionManager.Instance.ValidTableId);
            BusinessRules.SystemTables.clsValidTable vt = new BusinessRules.SystemTables.clsValidTable(vtname.ToString(), SessionManager.Instance.Keyfield);
            txtKeyfield.Text = vt.Keyfield;

            // Kept in the session so ValidateInput can compare the original key with the edited
            // text on a later postback.
            SessionManager.Instance.ValidTable = vt;
        }

        private void ReloadListAndDetails()
        {
            // Two scripts: the first reloads the ValidTableTable frame in the parent so the list
            // shows the change, and the second empties this frame by loading the Dummy page.
            Response.Write("<script>parent.ValidTableTable.location.href='ValidTableTable.aspx';</script>");
            Response.Write("<script>self.location.href='" + UrlBase + "/Common/Dummy.aspx';</script>");
        }

        /// <summary>
        /// Doubles single quotes, so a key such as St. John's becomes St. John''s inside the quoted
        /// filter; null passes through, and the concatenation then leaves an empty literal.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void CreateUpdate()
        {
            try
            {
                BusinessRules.Common.clsValidTableName vtname = new BusinessRules.Common.clsValidTableName(SessionManager.Instance.ValidTableId);
                BusinessRules.SystemTables.clsValidTable vt;
                // Key "0" means the form was opened for a new entry, so an empty clsValidTable is
                // filled; otherwise the stored entry is loaded by table name and old key.
                if (SessionManager.Instance.Keyfield == "0")
                {
                    _IS_NEW = true;
                    vt = new BusinessRules.SystemTables.clsValidTable();
                }
                else
                {
                    vt = new BusinessRules.SystemTables.clsValidTable(vtname.ToString(), SessionManager.Instance.Keyfield);
                }

                vt.Keyfield = txtKeyfield.Text;

                // Update receives the table name, the new flag and the key the form was opened
                // with, while vt.Keyfield now holds the edited text, so a renamed entry carries
                // both its old and its new key.
                vt.Update(vtname.ToString(), _IS_NEW, SessionManager.Instance.Keyfield);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private bool ValidateInput()
        {
            // _Error_Msg is cleared, then each failure appends one message with += and returns
            // false at once, so at most one message is reported.
            _Error_Msg = null;

            // The trimmed text is written back, so CreateUpdate saves it without surrounding
            // spaces and a key made only of spaces counts as empty.
            txtKeyfield.Text = txtKeyfield.Text.Trim();
            if (txtKeyfield.Text.Length == 0)
            {
                _Error_Msg += String.Format(ResourceManager.Messages.ERROR.SMTH_CANNOT_BE_EMPTY, lblKeyfield.Text);
                return false;
            }

            // The duplicate check runs for new rows and for rows whose key is being renamed.
            if (SessionManager.Instance.Keyfield == "0" ||
                !String.Equals(SessionManager.Instance.Keyfield, txtKeyfield.Text, StringComparison.OrdinalIgnoreCase))
            {
                // Looks the typed key up in the same table; IsPersisted true means another entry
                // already has it. Example: editing "Mr" to "MR" skips this check because the keys
                // match ignoring case, while renaming "Mr" to "Mrs" fails if "Mrs" exists.
                BusinessRules.SystemTables.clsValidTable vt = new BusinessRules.SystemTables.clsValidTable(new BusinessRules.Common.clsValidTableName(SessionManager.Instance.ValidTableId).ToString(), txtKeyfield.Text);
                if (vt.IsPersisted)
                {
                    _Error_Msg += String.Format(ResourceManager.Messages.ERROR.SMTH_SMTH_ALREADY_EXIST, lblKeyfield.Text, txtKeyfield.Text);
                    return false;
                }
            }

            // The in-use check applies only to an existing entry, which LoadDetail stored in the
            // session, and only when its key text changes; new entries and unchanged keys skip it.
            // This comparison is case-sensitive, unlike the duplicate check above.
            if (SessionManager.Instance.ValidTable != null && 
                SessionManager.Instance.ValidTable.Keyfield != txtKeyfield.Text)
            {
                // Check that the key field (vt) is not used to "lock" value in the employee file
                // If so, it cannot be updated          
                int iUsed = 0;

                DataAccess.Common.clsBaseDB dba = new DataAccess.Common.clsBaseDB();

                // Each case counts records whose column holds the old key, passing a quoted filter
                // to GetAsArray; a ValidTableId without a case leaves iUsed at 0, and the change
                // is allowed.
                switch (SessionManager.Instance.ValidTableId)
                {
                    case 7: // Contacts Type
                        {
                            iUsed = dba.EmployeeContact.GetAsArray(
                                "contactTypeID='" + EscapeSqlLiteral(SessionManager.Instance.Keyfield) + "'", string.Empty).Length;
                            break;
                        }
                    case 1: // Ethnic Origin
                        {
                            iUsed = dba.Employee.GetAsArray(
                                "ethnicOriginID='" + EscapeSqlLiteral(SessionManager.Instance.Keyfield) + "'", string.Empty).Length;
                            break;
                        }
                    case 8: // Holiday Year
                        {
                            iUsed = dba.ValidHolidayYear.GetAsArray(
                                "Profile='" + EscapeSqlLiteral(SessionManager.Instance.Keyfield) + "'", string.Empty).Length;
                            break;
                        }
                    case 2: // nationalities
                        {
                            iUsed = dba.Employee.GetAsArray(
                                "nationalityID='" + EscapeSqlLiteral(SessionManager.Instance.Keyfield) + "'", string.Empty).Length;
                            break;
                        }
                    case 4: // Religions
                        {
                            iUsed = dba.Employee.GetAsArray(
                                "religionID='" + EscapeSqlLiteral(SessionManager.Instance.Keyfield) + "'", string.Empty).Length;
                            break;
                        }
                    case 5: // Marital Statuses
                        {
                            iUsed = dba.Employee.GetAsArray(
                                "maritalstatusid='" + EscapeSqlLiteral(SessionManager.Instance.Keyfield) + "'", string.Empty).Length;
                            break;
                        }
                    case 6: // Titles
                        {
                            iUsed = dba.Employee.GetAsArray(
                                "titleid='" + EscapeSqlLiteral(SessionManager.Instance.Keyfield) + "'", string.Empty).Length;
                            break;
                        }
                }

                // Any use blocks the rename; the message gets the count, the old key and the table
                // name.
                if (iUsed > 0)
                {
                    //Error Condition: Unable to update the selected value because it is being used on NN record(s)!!
                    _Error_Msg += string.Format(ResourceManager.Messages.ERROR.SELECTED_SMTH_CANNOT_BE_UPDATED, iUsed.ToString(), SessionManager.Instance.Keyfield, new BusinessRules.Common.clsValidTableName(SessionManager.Instance.ValidTableId).Name);
                    return false;
                }
            }     

            return true;
        }

        /// <summary>
        /// Validation must pass before anything is written; on failure the message box shows
        /// _Error_Msg and the form stays as posted.
        /// </summary>
        private void SaveClick(Object sender, ButtonEventArgs e)
        {
            if (!ValidateInput())
            {
                MsgBox.ShowMessage(_Error_Msg);
                return;
            }
            else
            {
                CreateUpdate();
                ReloadListAndDetails();
            }
        }

        /// <summary>
        /// Delete repeats the usage count from ValidateInput against the key the form was opened
        /// with, because a key in use cannot be removed either.
        /// </summary>
        private void DeleteClick(Object sender, ButtonEventArgs e)
        {
            try
            {
                // Check that the key field (vt) is not used to "lock" value in the employee file
                // If so, it cannot be updated          
                int iUsed = 0;

                DataAccess.Common.clsBaseDB dba = new DataAccess.Common.clsBaseDB();

                switch (SessionManager.Instance.ValidTableId)
                {
                    case 7: // Contacts Type
                        {
                            iUsed = dba.EmployeeContact.GetAsArray(
                                "contactTypeID='" + EscapeSqlLiteral(SessionManager.Instance.Keyfield) + "'", string.Empty).Length;
                            break;
                        }
                    case 1: // Ethnic Origin
                        {
                            iUsed = dba.Employee.GetAsArray(
                                "ethnicOriginID='" + EscapeSqlLiteral(SessionManager.Instance.Keyfield) + "'", string.Empty).Length;
                            break;
                        }
                    case 8: // Holiday Year
                        {
                            iUsed = dba.ValidHolidayYear.GetAsArray(
                                "Profile='" + EscapeSqlLiteral(SessionManager.Instance.Keyfield) + "'", string.Empty).Length;
                            break;
                        }
                    case 2: // nationalities
                        {
                            iUsed = dba.Employee.GetAsArray(
                                "nationalityID='" + EscapeSqlLiteral(SessionManager.Instance.Keyfield) + "'", string.Empty).Length;
                            break;
                        }
                    case 4: // Religions
                        {
                            iUsed = dba.Employee.GetAsArray(
                                "religionID='" + EscapeSqlLiteral(SessionManager.Instance.Keyfield) + "'", string.Empty).Length;
                            break;
                        }
                    case 5: // Marital Statuses
                        {
                            iUsed = dba.Employee.GetAsArray(
                                "maritalstatusid='" + EscapeSqlLiteral(SessionManager.Instance.Keyfield) + "'", string.Empty).Length;
                            break;
                        }
                    case 6: // Titles
                        {
                            iUsed = dba.Employee.GetAsArray(
                                "titleid='" + EscapeSqlLiteral(SessionManager.Instance.Keyfield) + "'", string.Empty).Length;
                            break;
                        }
                }

                // An entry in use is not deleted; the message gives the count, the key and the
                // table name, and the frames are not reloaded.
                if (iUsed > 0)
                {
                    //Error Condition: Unable to delete the selected value because it is being used on NN record(s)!!
                    MsgBox.ShowMessage(string.Format(ResourceManager.Messages.ERROR.SELECTED_SMTH_CANNOT_BE_DELETED, iUsed.ToString(), SessionManager.Instance.Keyfield,  new BusinessRules.Common.clsValidTableName(SessionManager.Instance.ValidTableId).Name));
                    return;
                }
                else
                {
                    // The entry is loaded by table name and key, then deleted from that same table
                    // before the frames are refreshed.
                    BusinessRules.SystemTables.clsValidTable vt = new BusinessRules.SystemTables.clsValidTable(new BusinessRules.Common.clsValidTableName(SessionManager.Instance.ValidTableId).ToString(), SessionManager.Instance.Keyfield);
                    vt.Delete(new BusinessRules.Common.clsValidTableName(SessionManager.Instance.ValidTableId).ToString());
                    ReloadListAndDetails();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
