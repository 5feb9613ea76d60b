/*
 * Shows and edits the two emergency contacts and the one medical contact of the employee held in
 * SessionManager.Instance.SelectedEmployeeId. On the first GET the page sets labels, field limits
 * and the relationship lists, then fills the fields from the stored records. On save it checks the
 * relationship choices and re-reads the stored contacts. Then, based on
 * ApplicableProfile.AllowEmergencyUpdate, it either writes each record directly and emails a
 * summary of the changes, or builds an EmergencyDetailsChangeRequestData, stores it and emails the
 * request. The BodyText and GetChangeRequestDetails overloads build that email text by comparing
 * the form values with the stored values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BusinessRules.Common;
using BusinessRules.IUsers;
using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Data.Interfaces;
using Infragistics.WebUI.WebDataInput;
using PelreRia.Common.Classes;
using ServerControls.MsgBox;
using BusinessRules.Employee;
using BusinessRules.SystemTables;

using EMContact = Calrinix.Data.EmployeeEmergencyContactData;

namespace PelreRia.EmployeeEmergencyContacts
{
    public partial class EmployeeEmergencyContacts : clsBasePage
    {
        /// <summary>
        /// The field initializer runs once per page instance, so each request builds its own
        /// connection manager from the ODBC connection string. The five managers in SetupManagers,
        /// the ChangeRequestManager and the responsible-email lookup in CreateUpdate all come from
        /// this one object.
        /// </summary>
        private AdoConnectionManager ado = new AdoConnectionManager(DataAccess.Common.clsBaseDB.GetODBCConnectionString());

        /// <summary>
        /// These manager fields are null until SetupManagers runs in OnLoad. Any code that uses
        /// them must run after base.OnLoad, as the click handler and the BodyText helpers do.
        /// </summary>
        private IOptionManagerAdo optionManager;
        private IEmployeeMedicalContactsManagerAdo medicalContactManager;
        private IEmergencyDetailsChangeRequestManagerAdo emergencyDetailsChangeRequestManager;
        private IEmployeeEmergencyContactManagerAdo employeeEmergencyContactManager;
        private IEmailTemplatesManagerAdo emailTemplateManager;

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // The handler is attached in OnInit on every request, postbacks included. ASP.NET
            // raises the button's postback event after Load, so it must already be wired by then
            // or a click would do nothing.
            btnSave.Click += new ClickHandler(SaveClick);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // This runs before the IsPostBack check on purpose. On a postback SaveClick fires
            // after OnLoad and reaches optionManager, medicalContactManager and
            // emailTemplateManager through CreateUpdate and GetOptionText, so skipping it would
            // leave them null.
            SetupManagers(ado);

            // The form is filled only on the first GET. On a postback the controls keep the posted
            // values, and refilling here would overwrite the user's edits before SaveClick reads
            // them.
            if (!this.Page.IsPostBack)
            {
                ConfigureForm();
                LoadEmployee();
                // Visibility depends on the logged-in user's record (IUserId), not on the selected
                // employee. Hiding the table does not change CreateUpdate, which reads the medical
                // text boxes either way.
                tblMedicalDetails.Visible = new clsUser(SessionManager.Instance.IUserId).IsShowMedicalDetails;
            }
        }

        /// <summary>
        /// The parameter hides the field of the same name, but both refer to the page's single
        /// connection manager when OnLoad calls this.
        /// </summary>
        private void SetupManagers(AdoConnectionManager ado)
        {
            optionManager = ado.getOptionManagerAdo();
            medicalContactManager = ado.getEmployeeMedicalContactsManagerAdo();
            emergencyDetailsChangeRequestManager = ado.getEmergencyDetailsChangeRequestManagerAdo();
            employeeEmergencyContactManager = ado.getEmployeeEmergencyContactManagerAdo();
            emailTemplateManager = ado.getEmailTemplatesManagerAdo();
        }

        /// <summary>
        /// The relationship lists are filled first, then the titles, the button and the fixed
        /// length and width of every text box. The caption and tooltip texts depend on the same
        /// AllowEmergencyUpdate flag that CreateUpdate checks when saving.
        /// </summary>
        private void ConfigureForm()
        {
            PopulateComboBoxes();

            ddlNok1rel.Width = new Unit(105);
            ddlNok2rel.Width = new Unit(105);

            titleEmergencyContacts.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Browser Stop 48 n p.png";
            titleEmergencyContacts.Text = ResourceManager.Messages.MSG.EMERGENCY_CONTACT;
            // A SelectedEmployeeId of zero leaves the title unchanged. Any other value builds a
            // clsEmployee for that id and appends its FullName in brackets.
            if (SessionManager.Instance.SelectedEmployeeId != 0) titleEmergencyContacts.Text += " (selected employee: " + new BusinessRules.Employee.clsEmployee(SessionManager.Instance.SelectedEmployeeId).FullName + " )";
            // The tip describes the save mode: with the flag set, CreateUpdate writes straight to
            // the stored records; without it, CreateUpdate files a change request.
            if (ApplicableProfile.AllowEmergencyUpdate)
            {
                titleEmergencyContacts.Tip = "(Please amend below and select SAVE. Any changes will appear immediately)";
            }
            else
            {
                titleEmergencyContacts.Tip = "(Please amend below and select REQUEST CHANGE. Any changes will be forwarded to HR for approval.)";
            }



            titleMedicalDetails.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Browser Stop 48 n p.png";
            titleMedicalDetails.Text = ResourceManager.Messages.MSG.MEDICAL_DETAILS;
            if (SessionManager.Instance.SelectedEmployeeId != 0) titleMedicalDetails.Text += " (selected employee: " + new BusinessRules.Employee.clsEmployee(SessionManager.Instance.SelectedEmployeeId).FullName + " )";

            if (ApplicableProfile.AllowEmergencyUpdate)
            {
                // Only the caption and tooltip differ between the two branches. Both captions lead
                // to the same SaveClick, and CreateUpdate decides again from the flag what
                // actually happens.
                WebImageButtonSetup(btnSave, ResourceManager.Messages.BTN.SAVE, string.Format(ResourceManager.Messages.TOOLTIP.SAVE_SMTH, ResourceManager.Messages.MSG.EMPLOYEE), true);
            }
            else
            {
                WebImageButtonSetup(btnSave, ResourceManager.Messages.BTN.REQUEST_CHANGE, string.Format(ResourceManager.Messages.TOOLTIP.REQUEST_CHANGE_SMTH, ResourceManager.Messages.MSG.EMPLOYEE), true, true);
            }

            lblNokname.Text = ResourceManager.Messages.MSG.NAME + "/" + ResourceManager.Messages.MSG.RELATION;
            // MaxLength caps how many characters the browser accepts, while Columns only sets the
            // visible width. A 35-character name fits in the box and scrolls within its 30
            // columns.
            txtnok1name.MaxLength = 35;
            txtnok1name.Columns = 30;
            txtnok2name.MaxLength = 35;
            txtnok2name.Columns = 30;

            lblNokaddress1.Text = ResourceManager.Messages.MSG.ADDRESS;
            txtNok1address1.MaxLength = 50;
            txtNok1address1.Columns = 50;
            txtNok2address1.MaxLength = 50;
            txtNok2address1.Columns = 50;

            // Address lines two to four sit under the single ADDRESS label of line one, so their
            // own labels are blank.
            lblNokaddress2.Text = string.Empty;
            txtNok1address2.MaxLength = 50;
            txtNok1address2.Columns = 50;
            txtNok2address2.MaxLength = 50;
            txtNok2address2.Columns = 50;

            lblNokaddress3.Text = string.Empty;
            txtNok1address3.MaxLength = 50;
            txtNok1address3.Columns = 50;
            txtNok2address3.MaxLength = 50;
            txtNok2address3.Columns = 50;

            lblNokaddress4.Text = string.Empty;
            txtNok1address4.MaxLength = 50;
            txtNok1address4.Columns = 50;
            txtNok2address4.MaxLength = 50;
            txtNok2address4.Columns = 50;

            lblNokpost.Text = ResourceManager.Messages.MSG.POSTAL_CODE;
            txtNok1post.MaxLength = 15;
            txtNok1post.Columns = 15;
            txtNok2post.MaxLength = 15;
            txtNok2post.Columns = 15;

            lblNokhomeph.Text = string.Format("{0} {1}", ResourceManager.Messages.MSG.HOME, ResourceManager.Messages.MSG.TELEPHONE);
            txtNok1homeph.MaxLength = 15;
            txtNok1homeph.Columns = 15;
            txtNok2homeph.MaxLength = 15;
            txtNok2homeph.Columns = 15;

            lblNokworkph.Text = string.Format("{0} {1}", ResourceManager.Messages.MSG.WORK, ResourceManager.Messages.MSG.TELEPHONE);
            txtNok1workph.MaxLength = 15;
            txtNok1workph.Columns = 15;
            txtNok2workph.MaxLength = 15;
            txtNok2workph.Columns = 15;

            lblNokmobileph.Text = ResourceManager.Messages.MSG.MOBILE_PHONE;
            txtNok1mobileph.MaxLength = 15;
            txtNok1mobileph.Columns = 15;
            txtNok2mobileph.MaxLength = 15;
            txtNok2mobileph.Columns = 15;

            /////////////////////////Medical field formatting//////////////////////////

            lblDoctorsName.Text = ResourceManager.Messages.MSG.DOCTOR_NAME;
            // The doctor and surgery fields get a visible width of 40 rather than the 50 used for
            // contact addresses, but the same 50-character limit on the address lines.
            txtDoctorsName.MaxLength = 50;
            txtDoctorsName.Columns = 40;
            lblSurgeryAddress1.Text = ResourceManager.Messages.MSG.ADDRESS;
            txtSurgeryAddress1.MaxLength = 50;
            txtSurgeryAddress1.Columns = 40;

            lblSurgeryAddress2.Text = string.Empty;
            txtSurgeryAddress2.MaxLength = 50;
            txtSurgeryAddress2.Columns = 40;

            lblSurgeryAddress3.Text = string.Empty;
            txtSurgeryAddress3.MaxLength = 50;
            txtSurgeryAddress3.Columns = 40;

            lblSurgeryAddress4.Text = string.Empty;
            txtSurgeryAddress4.MaxLength = 50;
            txtSurgeryAddress4.Columns = 40;

            lblSurgeryPostcode.Text = ResourceManager.Messages.MSG.POSTAL_CODE;
            // The postcode accepts up to 50 characters but shows only 10 columns, unlike the 15/15
            // used for the contact postcodes.
            txtSurgeryPostcode.MaxLength = 50;
            txtSurgeryPostcode.Columns = 10;

            lblSurgeryTelephone.Text = ResourceManager.Messages.MSG.TELEPHONE_1;
            txtSurgeryTelephone.MaxLength = 15;
            txtSurgeryTelephone.Columns = 15;

            lblSurgeryTelephone2.Text = ResourceManager.Messages.MSG.TELEPHONE_2;
            txtSurgeryTelephone2.MaxLength = 15;
            txtSurgeryTelephone2.Columns = 15;

            lblMedicalNotes.Text = ResourceManager.Messages.MSG.NOTES;
            txtMedicalNotes.Columns = 40;
            // The notes box becomes a six-row textarea. No MaxLength is set for it.
            txtMedicalNotes.TextMode = TextBoxMode.MultiLine;
            txtMedicalNotes.Rows = 6;
        }

        /// <summary>
        /// Both lists are filled from the same DataLabelId option set, so the two contacts offer
        /// identical relationship choices. ValidateInput treats a selected value of "0" as no
        /// relationship chosen.
        /// </summary>
        private void PopulateComboBoxes()
        {
            PopulateDataOptionComboBox(optionManager, ddlNok1rel, DataOptionType.DataLabelId);
            PopulateDataOptionComboBox(optionManager, ddlNok2rel, DataOptionType.DataLabelId);
        }

        /// <summary>
        /// Fills the form for SelectedEmployeeId, the medical record included.
        /// </summary>
        private void LoadEmployee()
        {
            // SelectedEmployeeId drives both the contact lookup and the medical lookup, so the
            // form always shows the employee picked in the session, which need not be the
            // logged-in user.
            long employeeId = SessionManager.Instance.SelectedEmployeeId;
            clsEmployeeEmergencyContact firstContact = null;
            clsEmployeeEmergencyContact secondContact = null;
            // The list may be null or empty, and its order decides which contact goes in slot 1
            // and which in slot 2. CreateUpdate relies on the same order when it matches stored
            // records to form slots.
            List<clsEmployeeEmergencyContact> eec = clsEmployeeEmergencyContact.GetAllEmergencyContacts(employeeId);

            // The medical list comes back as an untyped ArrayList. Only item 0 is ever shown.
            ArrayList medicalContactList = medicalContactManager.getEmployeeMedicalContactsList(employeeId);
            clsValidTableSet vts = new clsValidTableSet(clsValidTableName.Values.Relationship.ToString());

            // With a null or empty list the contact fields keep the blank values they were given
            // at design time.
            if (eec != null && eec.Count > 0)
            {
                // One stored contact fills slot 1 and leaves slot 2 null. Two or more fill both
                // slots, and any third or later entry is not shown.
                if (eec.Count == 1)
                {
                    firstContact = eec[0];
                }
                else
                {
                    firstContact = eec[0];
                    secondContact = eec[1];
                }

                ShowEmergencyContacts(firstContact, secondContact);
            }

            // With no stored medical record the doctor fields stay blank. CreateUpdate then treats
            // a save as creating a new medical record.
            if (medicalContactList != null && medicalContactList.Count > 0)
            {
                ShowMedicalContact(medicalContactList);
            }

            // The fetched list, which may be null, is kept in the session. SaveClick does not read
            // it back; it fetches a fresh list at save time.
            SessionManager.Instance.SavedEmployeeEmergencyContacts = eec;
        }

        private void ShowMedicalContact(ArrayList medicalContactList)
        {
            // The cast assumes the manager's list holds EmployeeMedicalContactsData objects. An
            // item of another type would throw InvalidCastException here.
            EmployeeMedicalContactsData emcd = (EmployeeMedicalContactsData)medicalContactList[0];

            txtDoctorsName.Text = emcd.getName();
            txtSurgeryAddress1.Text = emcd.getAddress1();
            txtSurgeryAddress2.Text = emcd.getAddress2();
            txtSurgeryAddress3.Text = emcd.getAddress3();
            txtSurgeryAddress4.Text = emcd.getAddress4();
            txtSurgeryPostcode.Text = emcd.getPostcode();
            txtSurgeryTelephone.Text = emcd.getTelephone();
        }

        /// <summary>
        /// Either argument may be null, and only the non-null contact's fields are filled. The
        /// mobile phone is read from a second record fetched by the contact's Id.
        /// </summary>
        private void ShowEmergencyContacts(clsEmployeeEmergencyContact firstContact, clsEmployeeEmergencyContact secondContact)
        {
            // A second record is fetched per contact through the ADO manager, only because the
            // mobile phone is read from it. For a null slot no lookup is made.
            EMContact eec1 = (firstContact == null) ? null : employeeEmergencyContactManager.getEmergencyContact(firstContact.Id);
            EMContact eec2 = (secondContact == null) ? null : employeeEmergencyContactManager.getEmergencyContact(secondContact.Id);

            if (firstContact != null)
            {
                txtnok1name.Text = firstContact.Name;
                txtNok1address1.Text = firstContact.Address1;
                txtNok1address2.Text = firstContact.Address2;
                txtNok1address3.Text = firstContact.Address3;
                txtNok1address4.Text = firstContact.Address4;
                txtNok1post.Text = firstContact.Postcode;
                txtNok1homeph.Text = firstContact.Telephone1;
                txtNok1workph.Text = firstContact.Telephone2;
                // If the ADO lookup finds nothing, the mobile field is set to an empty string
                // rather than left with its old value.
                txtNok1mobileph.Text = (eec1 == null) ? "" : eec1.getMobilePhone();
                // The stored relationship id picks the matching drop-down item. ValidateInput and
                // CreateUpdate later read the chosen value back from SelectedValue.
                SetSelectedComboItem(ddlNok1rel, firstContact.Relationship);
            }

            if (secondContact != null)
            {
                txtnok2name.Text = secondContact.Name;
                txtNok2address1.Text = secondContact.Address1;
                txtNok2address2.Text = secondContact.Address2;
                txtNok2address3.Text = secondContact.Address3;
                txtNok2address4.Text = secondContact.Address4;
                txtNok2post.Text = secondContact.Postcode;
                txtNok2homeph.Text = secondContact.Telephone1;
                txtNok2workph.Text = secondContact.Telephone2;
                txtNok2mobileph.Text = (eec2 == null) ? "" : eec2.getMobilePhone();
                SetSelectedComboItem(ddlNok2rel, secondContact.Relationship);
            }
        }

        /// <summary>
        /// A failed check shows _Error_Msg and returns before anything is written, so no records,
        /// requests or emails are produced.
        /// </summary>
        private void SaveClick(object sender, ButtonEventArgs e)
        {
            if (!ValidateInput())
            {
                MsgBox.ShowMessage(_Error_Msg);
                return;
            }

            // The stored contacts are re-read at save time, not taken from the session copy. The
            // comparisons in CreateUpdate therefore use what is in storage now.
            CreateUpdate(clsEmployeeEmergencyContact.GetAllEmergencyContacts(SessionManager.Instance.SelectedEmployeeId));
        }

        /// <summary>
        /// The names are trimmed and written back into the text boxes, so CreateUpdate sees the
        /// trimmed values. A non-empty name needs a relationship other than "0". For example, "
        /// Ann " with relationship "0" fails, while a blank name passes whatever is selected. The
        /// first failing slot sets the message and stops the checks.
        /// </summary>
        private bool ValidateInput()
        {
            // The message field lives in the base page. It is cleared here so that a true result
            // leaves no stale error from an earlier call.
            _Error_Msg = null;

            txtnok1name.Text = txtnok1name.Text.Trim();
            if (txtnok1name.Text.Length > 0 && ddlNok1rel.SelectedValue == "0")
            {
                _Error_Msg = string.Format(ResourceManager.Messages.ERROR.SMTH_MUST_BE_SELETED, ResourceManager.Messages.MSG.RELATION);
                return false;
            }

            txtnok2name.Text = txtnok2name.Text.Trim();
            if (txtnok2name.Text.Length > 0 && ddlNok2rel.SelectedValue == "0")
            {
                _Error_Msg = string.Format(ResourceManager.Messages.ERROR.SMTH_MUST_BE_SELETED, ResourceManager.Messages.MSG.RELATION);
                return false;
            }

            return true;
        }

        /// <summary>
        /// This overload passes a null mobile phone, which the two-argument version stores as an
        /// empty string.
        /// </summary>
        private static EMContact MapContact(clsEmployeeEmergencyContact sp)
        {
            return MapContact(sp, null);
        }
        
        /// <summary>
        /// Maps a business contact onto the data record used in change requests. Telephone1 goes to
        /// telephone, Telephone2 to work phone and Empid to CalrinixID; Type is not copied.
        /// </summary>
        private static EMContact MapContact(clsEmployeeEmergencyContact sp, string mobilePhone)
        {
            // A null contact maps to null, so a caller can pass an empty slot without a check.
            if (sp == null) return null;

            EMContact result = new EMContact();
            result.setAddress1(sp.Address1);
            result.setAddress2(sp.Address2);
            result.setAddress3(sp.Address3);
            result.setAddress4(sp.Address4);
            result.setCalrinixID(sp.Empid);
            result.setID(sp.Id);
            // The ?? operator turns a null mobile phone into "", so the record never holds null
            // for it.
            result.setMobilePhone(mobilePhone??string.Empty);
            result.setName(sp.Name);
            result.setPostcode(sp.Postcode);
            result.setRelationID(sp.Relationship);
            result.setTelephone(sp.Telephone1);
            result.setWorkPhone(sp.Telephone2);
            return result;
        }

        
        /// <summary>
        /// Handles slot 1, then slot 2, then the medical record. Each one is either written
        /// directly or added to the change request, and its summary text is appended to sResult.
        /// The method then sends the direct-update email, or stores the request and sends the
        /// request email.
        /// </summary>
        private void CreateUpdate(List<clsEmployeeEmergencyContact> contactList)
        {
            long empId = SessionManager.Instance.SelectedEmployeeId;
            string sResult = "";

            clsEmployeeEmergencyContact currentContact1 = null;
            clsEmployeeEmergencyContact currentContact2 = null;
            // The count is capped at two and a null list gives zero. For example, three stored
            // contacts give 2, and the third is never matched to a form slot.
            int countContactList = (contactList == null) ? 0 : Math.Min(contactList.Count, 2);
            if (contactList != null && countContactList > 0)
            {
                if (countContactList == 1)
                {
                    currentContact1 = contactList[0];
                }
                else
                {
                    currentContact1 = contactList[0];
                    currentContact2 = contactList[1];
                }
            }

            // edcrd is non-null exactly when direct updates are not allowed. The check near the
            // end of this method uses that to decide whether a request is filed.
            EmergencyDetailsChangeRequestData edcrd = null; // only used if change approval needed

            if (!ApplicableProfile.AllowEmergencyUpdate)
            {
                edcrd = new EmergencyDetailsChangeRequestData();
                // If slot 1 is later mapped, that assignment replaces this object. MapContact then
                // sets CalrinixID from nok1.Empid, which holds the same empId.
                edcrd.EmployeeEmergencyContact1.setCalrinixID(empId);
            }

            // The Type text must match the cases in the contact BodyText, which turns it into the
            // "contact 1" label used in change lines.
            clsEmployeeEmergencyContact nok1 = new clsEmployeeEmergencyContact();
            nok1.Empid = empId;
            nok1.Type = "Next of Kin 1";
            nok1.Name = txtnok1name.Text.Trim();
            // An empty selected value becomes relationship 0. Any other value goes through
            // Convert.ToInt32, which throws FormatException if it is not numeric.
            nok1.Relationship = (ddlNok1rel.SelectedValue == string.Empty) ? 0 : Convert.ToInt32(ddlNok1rel.SelectedValue);
            nok1.Address1 = txtNok1address1.Text.Trim();
            nok1.Address2 = txtNok1address2.Text.Trim();
            nok1.Address3 = txtNok1address3.Text.Trim();
            nok1.Address4 = txtNok1address4.Text.Trim();
            nok1.Postcode = txtNok1post.Text.Trim();
            nok1.Telephone1 = txtNok1homeph.Text.Trim();
            nok1.Telephone2 = txtNok1workph.Text.Trim();
            nok1.MobilePhone = txtNok1mobileph.Text.Trim();

            // There are three cases. With no stored contact and a blank name, nothing is written
            // or requested. With no stored contact and a name, the contact is added or requested.
            // With a stored contact, it is updated or requested even when the name is now blank.
            if (currentContact1 == null)
            {
                if (nok1.Name != string.Empty)
                {
                    if (ApplicableProfile.AllowEmergencyUpdate)
                    {
                        nok1.Add(true);
                        sResult += BodyText(currentContact1, nok1);
                    }
                    else
                    {
                        // The mobile phone is passed as raw text box content, while every other
                        // mapped field comes from the trimmed nok1 values.
                        edcrd.EmployeeEmergencyContact1 = MapContact(nok1, txtNok1mobileph.Text);
                        sResult += GetChangeRequestDetails(edcrd.EmployeeEmergencyContact1, currentContact1);
                    }
                }
            }
            else
            {
                // The update is keyed by the stored record's Id, so slot 1 always overwrites
                // whichever contact came first in the stored list.
                if (ApplicableProfile.AllowEmergencyUpdate)
                {
                    nok1.Update(currentContact1.Id);
                    sResult += BodyText(currentContact1, nok1);
                }
                else
                {
                    edcrd.EmployeeEmergencyContact1 = MapContact(nok1, txtNok1mobileph.Text);
                    sResult += GetChangeRequestDetails(edcrd.EmployeeEmergencyContact1, currentContact1);
                }
            }

            // Slot 2 follows the same rules as slot 1 but uses the second form column and the Type
            // "Next of Kin 2".
            clsEmployeeEmergencyContact nok2 = new clsEmployeeEmergencyContact();
            nok2.Empid = empId;
            nok2.Type = "Next of Kin 2";
            nok2.Name = txtnok2name.Text.Trim();
            nok2.Relationship = (ddlNok2rel.SelectedValue == string.Empty) ? 0 : Convert.ToInt32(ddlNok2rel.SelectedValue);
            nok2.Address1 = txtNok2address1.Text.Trim();
            nok2.Address2 = txtNok2address2.Text.Trim();
            nok2.Address3 = txtNok2address3.Text.Trim();
            nok2.Address4 = txtNok2address4.Text.Trim();
            nok2.Postcode = txtNok2post.Text.Trim();
            nok2.Telephone1 = txtNok2homeph.Text.Trim();
            nok2.Telephone2 = txtNok2workph.Text.Trim();
            nok2.MobilePhone = txtNok2mobileph.Text.Trim();

            // As with slot 1, an empty second slot with a blank name is skipped, so no blank
            // contact record is created.
            if (currentContact2 == null)
            {
                if (nok2.Name != string.Empty)
                {
                    if (ApplicableProfile.AllowEmergencyUpdate)
                    {
                        nok2.Add(false);
                        sResult += BodyText(currentContact2, nok2);
                    }
                    else
                    {
                        edcrd.EmployeeEmergencyContact2 = MapContact(nok2, txtNok2mobileph.Text);
                        sResult += GetChangeRequestDetails(edcrd.EmployeeEmergencyContact2, currentContact2);
                    }
                }
            }
            else
            {
                if (ApplicableProfile.AllowEmergencyUpdate)
                {
                    nok2.Update(currentContact2.Id);
                    sResult += BodyText(currentContact2, nok2);
                }
                else
                {
                    edcrd.EmployeeEmergencyContact2 = MapContact(nok2, txtNok2mobileph.Text);
                    sResult += GetChangeRequestDetails(edcrd.EmployeeEmergencyContact2, currentContact2);
                }
            }

            
           
            // The medical record is re-read for the selected employee. Item 0 holds the stored
            // values that the change summary compares against.
            ArrayList medicalContactList = medicalContactManager.getEmployeeMedicalContactsList(empId);
            // The medical data depends on whether a record is stored. If it is, the form values go
            // into a new object that keeps the stored record's id. If not, a fresh id is taken
            // from the database.
            EmployeeMedicalContactsData currentMedical = null;
            if (medicalContactList != null && medicalContactList.Count > 0)
            {
                EmployeeMedicalContactsData emcd = (EmployeeMedicalContactsData)medicalContactList[0];
                currentMedical = new EmployeeMedicalContactsData();
                // After this line emcd and currentMedical are the same object, holding the form
                // values with the stored id. medicalContactList[0] still holds the stored values,
                // which is why it is passed as the old side in the comparisons below.
                emcd = PopulateObject(currentMedical, emcd.getID());
                if (ApplicableProfile.AllowEmergencyUpdate)
                {
                    // An exception from update is shown in the message box and the method carries
                    // on. The summary line is skipped, but the email step further down still runs.
                    try
                    {
                        medicalContactManager.update(emcd);
                        sResult += BodyText((EmployeeMedicalContactsData)medicalContactList[0], emcd);
                    }
                    catch (Exception ex)
                    {
                        // Only the exception's message is shown, and nothing stops the later
                        // steps.
                        MsgBox.ShowMessage(ex.Message);
                    }
                }
                else
                {
                    edcrd.EmployeeMedicalContact = currentMedical;
                    sResult += GetChangeRequestDetails(edcrd.EmployeeMedicalContact, (EmployeeMedicalContactsData)medicalContactList[0]);
                }
            }
            else
            {
                // This branch runs whenever no medical record is stored, so a medical record is
                // saved or requested even when every medical field is empty. The new id comes from
                // GetNextId for "employeeMedicalContact".
                DataAccess.Common.clsBaseDB database = new DataAccess.Common.clsBaseDB();
                currentMedical = new EmployeeMedicalContactsData();
                // PopulateObject fills and returns the same instance, so this reassignment leaves
                // currentMedical pointing at the object it already held.
                currentMedical = PopulateObject(currentMedical, database.GetNextId("employeeMedicalContact"));
                if (ApplicableProfile.AllowEmergencyUpdate)
                {
                    // save takes the record by ref, so currentMedical holds whatever object save
                    // leaves in it when the summary is built.
                    medicalContactManager.save(ref currentMedical);
                    sResult += BodyText(null, currentMedical);
                }
                else
                {
                    edcrd.EmployeeMedicalContact = currentMedical;
                    sResult += GetChangeRequestDetails(edcrd.EmployeeMedicalContact, null);
                }
            }

            // In direct-update mode the template for the EMERGENCY_DETAILS category and the
            // Updated type is looked up. A null template means no email is sent, though the
            // records are already written.
            if (ApplicableProfile.AllowEmergencyUpdate)
            {
                EmailTemplatesData etd = GetEmailTemplate(RequestCategory.EMERGENCY_DETAILS, EmailType.Updated, optionManager, emailTemplateManager);
                if (etd != null)
                {
                    // The recipient is looked up from SessionManager.Instance.EmployeeId, while
                    // the records above are keyed by SelectedEmployeeId.
                    string responsibleEmail = employeeResponsibleEmail(ado, SessionManager.Instance.EmployeeId);
                    string body = etd.BodyText;
                    // Two newlines separate the template text from the change summary. With
                    // ShowChangeDetails off, only the template text is sent.
                    if (etd.ShowChangeDetails)
                        body += "\n\n" + sResult;
                    AttemptSendEMail(responsibleEmail, etd.SubjectText, body);
                }
            }
            else
            {
                edcrd.EmployeeMedicalContact = currentMedical;
            }

            // Only in request mode: the request is stored first, then the request email is sent,
            // then a message box shows the request-received text with the dashboard path.
            if (edcrd != null)
            {
                ChangeRequestManager changeRequestManager = new ChangeRequestManager(ado);
                changeRequestManager.CreateRequest(edcrd);

                // Unlike the direct path, which always asks for the Updated template, this path
                // uses whatever type GetEmailType returns for this request.
                EmailType emailType = GetEmailType(edcrd, ResourceManager.Messages.MSG.REQUEST);
                EmailTemplatesData etd = GetEmailTemplate(RequestCategory.EMERGENCY_DETAILS, emailType, optionManager, emailTemplateManager);
                if (etd != null)
                {
                    string responsibleEmail = employeeResponsibleEmail(ado, SessionManager.Instance.EmployeeId);
                    string body = etd.BodyText;
                    if (etd.ShowChangeDetails)
                    {
                        // No separator is added here because each GetChangeRequestDetails section
                        // already starts with two newlines.
                        body += sResult;
                    }
                    AttemptSendEMail(responsibleEmail, etd.SubjectText, body);
                }

                // This message and its dashboard path appear only after a change request. The
                // direct-update path shows no confirmation here.
                MsgBox.ShowMessage(ResourceManager.Messages.TEMPLATES.REQUEST_RECEIVED_EMAIL, "../Employee/EmployeeDashboard.aspx");
            }
        }

        /// <summary>
        /// Fills medicalContact in place from the form and returns the same object. Text is not
        /// trimmed, and the record is owned by the selected employee.
        /// </summary>
        private EmployeeMedicalContactsData PopulateObject(EmployeeMedicalContactsData medicalContact, long id)
        {
            // The id is either the stored record's id, for an update, or a new id, for a save.
            // Either way it goes onto the same object the caller passed in.
            medicalContact.setID(id);
            medicalContact.setCalrinixID(SessionManager.Instance.SelectedEmployeeId);
            medicalContact.setName(txtDoctorsName.Text);
            medicalContact.setAddress1(txtSurgeryAddress1.Text);
            medicalContact.setAddress2(txtSurgeryAddress2.Text);
            medicalContact.setAddress3(txtSurgeryAddress3.Text);
            medicalContact.setAddress4(txtSurgeryAddress4.Text);
            medicalContact.setPostcode(txtSurgeryPostcode.Text);
            medicalContact.setTelephone(txtSurgeryTelephone.Text);

            return medicalContact;
        }

        /// <summary>
        /// With no old contact it lists all fields under an "added" heading. Otherwise it writes
        /// one "was changed from" line per differing field. The fields covered are the name,
        /// address lines, postcode and home and work telephones. The relationship appears only in
        /// the added listing, and the mobile phone appears in neither.
        /// </summary>
        private string BodyText(clsEmployeeEmergencyContact old, clsEmployeeEmergencyContact contact)
        {
            string body = string.Empty;

            if (old == null)
            {
                // The heading names the employee from SessionManager.Instance.EmployeeId, not the
                // SelectedEmployeeId whose contact was saved.
                body += "\nContact information has been added for " + new BusinessRules.Employee.clsEmployee(SessionManager.Instance.EmployeeId).FullName + System.Environment.NewLine + System.Environment.NewLine;
                body += string.Format("{0} = {1}{2}", ResourceManager.Messages.MSG.NAME, contact.Name, System.Environment.NewLine);
                body += string.Format("{0} = {1}{2}", ResourceManager.Messages.MSG.RELATION, GetOptionText(optionManager, contact.Relationship), System.Environment.NewLine);
                body += string.Format("{0} = {1}{2}", ResourceManager.Messages.MSG.ADDRESS1, contact.Address1, System.Environment.NewLine);
                body += string.Format("{0} = {1}{2}", ResourceManager.Messages.MSG.ADDRESS2, contact.Address2, System.Environment.NewLine);
                body += string.Format("{0} = {1}{2}", ResourceManager.Messages.MSG.ADDRESS3, contact.Address3, System.Environment.NewLine);
                body += string.Format("{0} = {1}{2}", ResourceManager.Messages.MSG.ADDRESS4, contact.Address4, System.Environment.NewLine);
                body += string.Format("{0} = {1}{2}", ResourceManager.Messages.MSG.POSTAL_CODE, contact.Postcode, System.Environment.NewLine);
                body += string.Format("{0} = {1}{2}", ResourceManager.Messages.MSG.HOME + " " + ResourceManager.Messages.MSG.TELEPHONE, contact.Telephone1, System.Environment.NewLine);
                body += string.Format("{0} = {1}{2}", ResourceManager.Messages.MSG.WORK + " " + ResourceManager.Messages.MSG.TELEPHONE, contact.Telephone2, System.Environment.NewLine);
            }
            else
            {
                string contactIs = "";
                // A Type that matches none of the cases leaves contactIs empty, so the lines read
                // "... for  was changed ...".
                switch (contact.Type)
                {
                    case "Next of Kin 1":
                        contactIs = "contact 1";
                        break;
                    case "Next of Kin 2":
                        contactIs = "contact 2";
                        break;
                    case "Medical":
                        contactIs = "doctor";
                        break;
                }
                // C# string != compares values ordinally and counts null and "" as different. A
                // stored null address against an empty trimmed field therefore gives a line such
                // as: changed from: '' to ''.
                if (contact.Name != old.Name)
                {
                    body += ResourceManager.Messages.MSG.NAME + " for " + contactIs + " was changed from: '" + old.Name + "' to '" + contact.Name + "'" + System.Environment.NewLine;
                }
                if (contact.Address1 != old.Address1)
                {
                    body += ResourceManager.Messages.MSG.ADDRESS1 + " for " + contactIs + " was changed from: '" + old.Address1 + "' to '" + contact.Address1 + "'" + System.Environment.NewLine;
                }
                if (contact.Address2 != old.Address2)
                {
                    body += ResourceManager.Messages.MSG.ADDRESS2 + " for " + contactIs + " was changed from: '" + old.Address2 + "' to '" + contact.Address2 + "'" + System.Environment.NewLine;
                }
                if (contact.Address3 != old.Address3)
                {
                    body += ResourceManager.Messages.MSG.ADDRESS3 + " for " + contactIs + " was changed from: '" + old.Address3 + "' to '" + contact.Address3 + "'" + System.Environment.NewLine;
                }
                if (contact.Address4 != old.Address4)
                {
                    body += ResourceManager.Messages.MSG.ADDRESS4 + " for " + contactIs + " was changed from: '" + old.Address4 + "' to '" + contact.Address4 + "'" + System.Environment.NewLine;
                }
                if (contact.Postcode != old.Postcode)
                {
                    body += ResourceManager.Messages.MSG.POSTAL_CODE + " for " + contactIs + " was changed from: '" + old.Postcode + "' to '" + contact.Postcode + "'" + System.Environment.NewLine;
                }
                if (contact.Telephone1 != old.Telephone1)
                {
                    body += ResourceManager.Messages.MSG.HOME + " " + ResourceManager.Messages.MSG.TELEPHONE_1 + " for " + contactIs + " was changed from: '" + old.Telephone1 + "' to '" + contact.Telephone1 + "'" + System.Environment.NewLine;
                }
                if (contact.Telephone2 != old.Telephone2)
                {
                    body += ResourceManager.Messages.MSG.WORK + " " + ResourceManager.Messages.MSG.TELEPHONE_2 + " for " + contactIs + " was changed from: '" + old.Telephone2 + "' to '" + contact.Telephone2 + "'" + System.Environment.NewLine;
                }
            }

            return body;

        }

        /// <summary>
        /// Builds the medical summary used in direct-update mode. A null old record gives the full
        /// listing, while a stored record gives one line per differing field. Only the name, four
        /// address lines, postcode and first telephone are covered.
        /// </summary>
        private string BodyText(EmployeeMedicalContactsData old, EmployeeMedicalContactsData medical)
        {
            string body = string.Empty;

            if (old == null)
            {
                // The employee named in the heading is read from EmployeeId, as in the contact
                // overload.
                body += "\nMedical contact information has been added for " + new BusinessRules.Employee.clsEmployee(SessionManager.Instance.EmployeeId).FullName + ":" + System.Environment.NewLine;
                body += string.Format("{0} = {1}", ResourceManager.Messages.MSG.NAME, medical.getName() + System.Environment.NewLine);
                body += string.Format("{0} = {1}", ResourceManager.Messages.MSG.ADDRESS1, medical.getAddress1() + System.Environment.NewLine);
                body += string.Format("{0} = {1}", ResourceManager.Messages.MSG.ADDRESS2, medical.getAddress2() + System.Environment.NewLine);
                body += string.Format("{0} = {1}", ResourceManager.Messages.MSG.ADDRESS3, medical.getAddress3() + System.Environment.NewLine);
                body += string.Format("{0} = {1}", ResourceManager.Messages.MSG.ADDRESS4, medical.getAddress4() + System.Environment.NewLine);
                body += string.Format("{0} = {1}", ResourceManager.Messages.MSG.POSTAL_CODE, medical.getPostcode() + System.Environment.NewLine);
                body += string.Format("{0} = {1}", ResourceManager.Messages.MSG.TELEPHONE, medical.getTelephone() + System.Environment.NewLine);
            }
            else
            {
                // This heading is written even when no field differs, in which case the section
                // contains only the heading.
                body += "Medical contact information changed:\n\n";
                if (medical.getName() != old.getName())
                {
                    body += ResourceManager.Messages.MSG.NAME + " was changed from: '" + old.getName() + "' to '" + medical.getName() + "'" + System.Environment.NewLine;
                }
                if (medical.getAddress1() != old.getAddress1())
                {
                    body += ResourceManager.Messages.MSG.ADDRESS1 + " was changed from: '" + old.getAddress1() + "' to '" + medical.getAddress1() + "'" + System.Environment.NewLine;
                }
                if (medical.getAddress2() != old.getAddress2())
                {
                    body += ResourceManager.Messages.MSG.ADDRESS2 + " was changed from: '" + old.getAddress2() + "' to '" + medical.getAddress2() + "'" + System.Environment.NewLine;
                }
                if (medical.getAddress3() != old.getAddress3())
                {
                    body += ResourceManager.Messages.MSG.ADDRESS3 + " was changed from: '" + old.getAddress3() + "' to '" + medical.getAddress3() + "'" + System.Environment.NewLine;
                }
                if (medical.getAddress4() != old.getAddress4())
                {
                    body += ResourceManager.Messages.MSG.ADDRESS4 + " was changed from: '" + old.getAddress4() + "' to '" + medical.getAddress4() + "'" + System.Environment.NewLine;
                }
                if (medical.getPostcode() != old.getPostcode())
                {
                    body += ResourceManager.Messages.MSG.POSTAL_CODE + " was changed from '" + old.getPostcode() + "' to '" + medical.getPostcode() + "'" + System.Environment.NewLine;
                }
                if (medical.getTelephone() != old.getTelephone())
                {
                    body += ResourceManager.Messages.MSG.TELEPHONE + " was changed from: '" + old.getTelephone() + "' to '" + medical.getTelephone() + "'" + System.Environment.NewLine;
                }
            }

            return body;
        }

        /// <summary>
        /// Used in request mode. Fields are compared on the request object, but the printed values
        /// are read from the text boxes. Since PopulateObject copied those boxes untrimmed, both
        /// give the same text.
        /// </summary>
        private string GetChangeRequestDetails(EmployeeMedicalContactsData requestData, EmployeeMedicalContactsData current)
        {
            string body = string.Empty;

            // When a medical record is stored, only the differing fields are listed after the
            // heading. When none is stored, every field is listed.
            if (current != null)
            {
                body += "\n\nMedical contact details:\n";

                // Comparison is ordinal with null distinct from "". A stored null name against an
                // empty text box is listed as a change.
                if (requestData.getName() != current.getName())
                {
                    body += ResourceManager.Messages.MSG.DOCTOR_NAME + ": " + txtDoctorsName.Text + "\n";
                }
                if (requestData.getAddress1() != current.getAddress1())
                {
                    body += ResourceManager.Messages.MSG.ADDRESS1 + ": " + txtSurgeryAddress1.Text + "\n";
                }
                if (requestData.getAddress2() != current.getAddress2())
                {
                    body += ResourceManager.Messages.MSG.ADDRESS2 + ": " + txtSurgeryAddress2.Text + "\n";
                }
                if (requestData.getAddress3() != current.getAddress3())
                {
                    body += ResourceManager.Messages.MSG.ADDRESS3 + ": " + txtSurgeryAddress3.Text + "\n";
                }
                if (requestData.getAddress4() != current.getAddress4())
                {
                    body += ResourceManager.Messages.MSG.ADDRESS4 + ": " + txtSurgeryAddress4.Text + "\n";
                }
                if (requestData.getPostcode() != current.getPostcode())
                {
                    body += ResourceManager.Messages.MSG.POSTAL_CODE + ": " + txtSurgeryPostcode.Text + "\n";
                }
                if (requestData.getTelephone() != current.getTelephone())
                {
                    body += ResourceManager.Messages.MSG.TELEPHONE + ": " + txtSurgeryTelephone.Text + "\n";
                }
            }
            else
            {
                body += "\n\nMedical contact details:\n";
                body += ResourceManager.Messages.MSG.DOCTOR_NAME + ": " + txtDoctorsName.Text + "\n";
                body += ResourceManager.Messages.MSG.ADDRESS1 + ": " + txtSurgeryAddress1.Text + "\n";
                body += ResourceManager.Messages.MSG.ADDRESS2 + ": " + txtSurgeryAddress2.Text + "\n";
                body += ResourceManager.Messages.MSG.ADDRESS3 + ": " + txtSurgeryAddress3.Text + "\n";
                body += ResourceManager.Messages.MSG.ADDRESS4 + ": " + txtSurgeryAddress4.Text + "\n";
                body += ResourceManager.Messages.MSG.POSTAL_CODE + ": " + txtSurgeryPostcode.Text + "\n";
                body += ResourceManager.Messages.MSG.TELEPHONE + ": " + txtSurgeryTelephone.Text + "\n";
            }

            return body;
        }

        /// <summary>
        /// Used in request mode for one contact slot. The mapped request record is compared with
        /// the stored business contact: telephone against Telephone1 and work phone against
        /// Telephone2, following MapContact. The printed values come from the request record.
        /// </summary>
        private string GetChangeRequestDetails(EmployeeEmergencyContactData requestData, clsEmployeeEmergencyContact curentData)
        {
            string body = string.Empty;

            if (curentData != null)
            {
                body += "\n\nEmergency Contact:\n";

                // With a stored contact only the differing fields are printed. For example, a
                // changed postcode alone yields the heading plus one "Postal code: value" line.
                if (requestData.getName() != curentData.Name)
                {
                    body += ResourceManager.Messages.MSG.NAME + ": " + requestData.getName() + "\n";
                }
                // Relationship ids are compared as integers. An empty selection was mapped to 0,
                // so it differs from any stored non-zero id.
                if (requestData.getRelationID() != curentData.Relationship)
                {
                    body += ResourceManager.Messages.MSG.RELATION + ": " + GetOptionText(optionManager, requestData.getRelationID()) + "\n";
                }
                if (requestData.getAddress1() != curentData.Address1)
                {
                    body += ResourceManager.Messages.MSG.ADDRESS1 + ": " + requestData.getAddress1() + "\n";
                }
                if (requestData.getAddress2() != curentData.Address2)
                {
                    body += ResourceManager.Messages.MSG.ADDRESS2 + ": " + requestData.getAddress2() + "\n";
                }
                if (requestData.getAddress3() != curentData.Address3)
                {
                    body += ResourceManager.Messages.MSG.ADDRESS3 + ": " + requestData.getAddress3() + "\n";
                }
                if (requestData.getAddress4() != curentData.Address4)
                {
                    body += ResourceManager.Messages.MSG.ADDRESS4 + ": " + requestData.getAddress4() + "\n";
                }
                if (requestData.getPostcode() != curentData.Postcode)
                {
                    body += ResourceManager.Messages.MSG.POSTAL_CODE + ": " + requestData.getPostcode() + "\n";
                }
                // getTelephone holds the home telephone (Telephone1) through MapContact, so it is
                // printed with the HOME label.
                if (requestData.getTelephone() != curentData.Telephone1)
                {
                    body += ResourceManager.Messages.MSG.HOME + " " + ResourceManager.Messages.MSG.TELEPHONE + ": " + requestData.getTelephone() + "\n";
                }
                if (requestData.getWorkPhone() != curentData.Telephone2)
                {
                    body += ResourceManager.Messages.MSG.WORK + " " + ResourceManager.Messages.MSG.TELEPHONE + ": " + requestData.getWorkPhone() + "\n";
                }
            }
            else
            {
                // For a new contact every field is listed, with the relationship id turned into
                // its option text through GetOptionText.
                body += "\n\nEmergency Contact:\n";
                body += ResourceManager.Messages.MSG.NAME + ": " + requestData.getName() + "\n";
                body += ResourceManager.Messages.MSG.RELATION + ": " + GetOptionText(optionManager, requestData.getRelationID()) + "\n";
                body += ResourceManager.Messages.MSG.ADDRESS1 + ": " + requestData.getAddress1() + "\n";
                body += ResourceManager.Messages.MSG.ADDRESS2 + ": " + requestData.getAddress2() + "\n";
                body += ResourceManager.Messages.MSG.ADDRESS3 + ": " + requestData.getAddress3() + "\n";
                body += ResourceManager.Messages.MSG.ADDRESS4 + ": " + requestData.getAddress4() + "\n";
                body += ResourceManager.Messages.MSG.POSTAL_CODE + ": " + requestData.getPostcode() + "\n";
                body += ResourceManager.Messages.MSG.HOME + " " + ResourceManager.Messages.MSG.TELEPHONE + ": " + requestData.getTelephone() + "\n";
                body += ResourceManager.Messages.MSG.WORK + " " + ResourceManager.Messages.MSG.TELEPHONE + ": " + requestData.getWorkPhone() + "\n";
            }

            return body;
        }
    }
}
