/*
 * An ASP.NET page lets the user view, add, edit or delete one contact record of the employee
 * selected in the session. On first load it reads the "Id" query string and sends the frame to a
 * dummy page if the id is missing or names another employee's record. It then stores the id in
 * session, sets up the form, and either fills it from the stored record or leaves it empty for id
 * 0. On Save or Delete it either writes through the contact details manager or files a change
 * request, depending on ApplicableProfile.AllowContactsUpdate, and may then e-mail the responsible
 * person from a template.
 */
using System;
using BusinessRules.Employee;
using DataAccess.Common;
using DataAccess.Employee;
using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Data.Interfaces;
using Calrinix.Utils;
using Infragistics.WebUI.WebDataInput;
using Infragistics.WebUI.WebSchedule;
using System.Collections.Generic;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using PelreRia.Common.Classes;

namespace PelreRia.EmployeeContacts
{
    public class EmployeeContactsDetails : clsBasePage
    {
        #region global vars
        /// <summary>
        /// Set to true only in CreateUpdate when the session contact id is 0. It picks save over
        /// update, Add over Edit as the request type, and the new-contact branch of BodyText.
        /// </summary>
        private bool _IS_NEW;
        /// <summary>
        /// Filled by LoadDetail, CreateUpdate or DeleteClick. A new page object is built for each
        /// request, so on a postback this is null until one of those methods sets it.
        /// </summary>
        private EmployeeContactDetailsData contactDetails = null;
        /// <summary>
        /// Built with the page from the ODBC connection string. SetupManagers gets all three
        /// managers from it, and it is also passed to the change request manager and to
        /// employeeResponsibleEmail.
        /// </summary>
        private AdoConnectionManager ado = new AdoConnectionManager(clsBaseDB.GetODBCConnectionString());
        private IOptionManagerAdo optionManager = null;
        private IEmployeeContactDetailsManagerAdo contactDetailsManager = null;
        private IEmailTemplatesManagerAdo emailTemplateManager = null;
        #endregion

        #region controls
        protected HtmlForm frmEmployeeContactsDetails;
        protected TitleLabel titleLabel;
        protected Label lblMainContact;
        protected CheckBox chkMainContact;
        protected Label lblContactType;
        protected DropDownList ddlContactType;
        protected Label lblAddress1;
        protected TextBox txtAddress1;
        protected Label lblAddress2;
        protected TextBox txtAddress2;
        protected Label lblAddress3;
        protected TextBox txtAddress3;
        protected Label lblAddress4;
        protected TextBox txtAddress4;
        protected Label lblPostcode;
        protected TextBox txtPostcode;
        protected Label lblTelephone;
        protected TextBox txtTelephone;
        protected Label lblMobilePhone;
        protected TextBox txtMobilePhone;
        protected Label lblEmail;
        protected TextBox txtEmail;
        protected Label lblEffectiveDate;
        protected WebDateChooser calEffectiveDate;
        protected WebImageButton btnSave;
        protected WebImageButton btnDelete;
        protected WebImageButton btnCancel;
        protected ServerControls.MsgBox.MsgBox MsgBox;
        #endregion

        #region general overrides
        /// <summary>
        /// Only Save and Delete post back. Cancel navigates in the browser through the onclick
        /// attribute that ConfigureForm adds.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            this.btnDelete.Click += new Infragistics.WebUI.WebDataInput.ClickHandler(DeleteClick);
            this.btnSave.Click += new Infragistics.WebUI.WebDataInput.ClickHandler(SaveClick);
        }        
       
        /// <summary>
        /// SetupManagers runs on every request, postbacks included, because the Save and Delete
        /// handlers run after Load and need the managers.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.SetupManagers(this.ado);

            if (!Page.IsPostBack)
            {
                // If Id is missing or empty, the frame goes to the dummy page. A non-numeric Id
                // makes Convert.ToInt32 throw. An Id of 0 skips the ownership check and means a
                // new contact.
                if (!String.IsNullOrEmpty(this.Request.QueryString["Id"]))
                {
                    int contactId = Convert.ToInt32(this.Request.QueryString["Id"]);
                    if (contactId != 0)
                    {
                        EmployeeContactDetailsData requested = this.contactDetailsManager.getContactDetails(contactId);
                        // Example: Id=15 loads a record whose owner id is 7 while employee 9 is
                        // selected, so the frame is redirected and the session contact id keeps
                        // its old value.
                        if (requested == null || requested.getCalrinixID() != SessionManager.Instance.SelectedEmployeeId)
                        {
                            this.Response.Write("<script>self.location.href='" + this.UrlBase + "/Common/Dummy.aspx';</script>");
                            return;
                        }
                    }
                    // Kept in session because the Save and Delete postbacks read the contact id
                    // from there, not from the query string.
                    SessionManager.Instance.EmployeeContactId = contactId;
                }
                else
                {
                    this.Response.Write("<script>self.location.href='" + this.UrlBase + "/Common/Dummy.aspx';</script>");
                    return;
                }

                // Runs only on the first request, before the fields are filled or the combo is
                // prepared.
                this.ConfigureForm();

                if (SessionManager.Instance.EmployeeContactId != 0)
                {
                    LoadDetail();
                }
                else
                {
                    // A new contact gets the contact type list with no selection, and Delete is
                    // hidden because there is no stored record yet.
                    PopulateDataOptionComboBox(this.optionManager, this.ddlContactType, Calrinix.Data.Enums.DataOptionType.Contact_Type);
                    this.btnDelete.Visible = false;
                }
            }
        }
        #endregion

        #region SetupManagers
        private void SetupManagers(AdoConnectionManager ado)
        {
            this.optionManager = ado.getOptionManagerAdo();
            this.contactDetailsManager = ado.getEmployeeContactDetailsManagerAdo();
            this.emailTemplateManager = ado.getEmailTemplatesManagerAdo();
        } 
        #endregion

        #region Heplers
        /// <summary>
        /// Sets captions, input limits and buttons. With direct update rights the buttons read Save
        /// and Delete; otherwise they read Request Change and Request Delete and get an extra true
        /// argument. The effective date chooser is set up but hidden.
        /// </summary>
        private void ConfigureForm()
        {
            this.titleLabel.Text = ResourceManager.Messages.MSG.DETAILED_INFORMATION;
            this.titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDetails.gif";
            this.frmEmployeeContactsDetails.DefaultFocus = this.ddlContactType.UniqueID;
            if (ApplicableProfile.AllowContactsUpdate)
            {
                WebImageButtonSetup(this.btnSave, ResourceManager.Messages.BTN.SAVE, String.Format(ResourceManager.Messages.TOOLTIP.SAVE_SMTH, ResourceManager.Messages.MSG.EMPLOYEE_CONTACT), true);
                WebImageDeleteButtonSetup(this.btnDelete, ResourceManager.Messages.BTN.DELETE, String.Format(ResourceManager.Messages.TOOLTIP.DELETE_SMTH, ResourceManager.Messages.MSG.EMPLOYEE_CONTACT), String.Format(ResourceManager.Messages.MSG.DELETE_CONFIRMATION_MESSAGE, ResourceManager.Messages.MSG.EMPLOYEE_CONTACT), true);
            }
            else
            {
                WebImageButtonSetup(this.btnSave, ResourceManager.Messages.BTN.REQUEST_CHANGE, String.Format(ResourceManager.Messages.TOOLTIP.REQUEST_CHANGE_SMTH, ResourceManager.Messages.MSG.EMPLOYEE_CONTACT), true, true);
                WebImageDeleteButtonSetup(this.btnDelete, ResourceManager.Messages.BTN.REQUEST_DELETE, String.Format(ResourceManager.Messages.TOOLTIP.REQUEST_DELETE_SMTH, ResourceManager.Messages.MSG.EMPLOYEE_CONTACT), String.Format(ResourceManager.Messages.MSG.DELETE_CONFIRMATION_MESSAGE, ResourceManager.Messages.MSG.EMPLOYEE_CONTACT), true, true);
            }
            WebImageButtonSetup(this.btnCancel, ResourceManager.Messages.BTN.CANCEL, ResourceManager.Messages.TOOLTIP.CANCEL, false);
            // Cancel needs no server round trip; it only sends this frame to the dummy page.
            this.btnCancel.Attributes.Add("onclick", "self.location.href='" + this.UrlBase + "/Common/Dummy.aspx';");

            this.lblMainContact.Text = ResourceManager.Messages.MSG.MAIN_CONTACT;
            this.lblContactType.Text = ResourceManager.Messages.MSG.CONTACT_TYPE;
            this.lblAddress1.Text = ResourceManager.Messages.MSG.ADDRESS;
            // MaxLength sets how many characters the browser accepts: 35 for each address line, 15
            // for postcode and phone numbers, 50 for e-mail. Columns sets only the visible width.
            this.txtAddress1.MaxLength = 35;
            this.txtAddress1.Columns = 35;
            this.lblAddress2.Text = string.Empty;
            this.txtAddress2.MaxLength = 35;
            this.txtAddress2.Columns = 35;
            this.lblAddress3.Text = string.Empty;
            this.txtAddress3.MaxLength = 35;
            this.txtAddress3.Columns = 35;
            this.lblAddress4.Text = string.Empty;
            this.txtAddress4.MaxLength = 35;
            this.txtAddress4.Columns = 35;
            this.lblPostcode.Text = ResourceManager.Messages.MSG.POSTAL_CODE;
            this.txtPostcode.MaxLength = 15;
            this.txtPostcode.Columns = 15;
            this.lblTelephone.Text = ResourceManager.Messages.MSG.TELEPHONE;
            this.txtTelephone.MaxLength = 15;
            this.txtTelephone.Columns = 15;
            this.lblMobilePhone.Text = ResourceManager.Messages.MSG.MOBILE_PHONE;
            this.txtMobilePhone.MaxLength = 15;
            this.txtMobilePhone.Columns = 15;
            this.lblEmail.Text = ResourceManager.Messages.MSG.EMAIL;
            this.txtEmail.MaxLength = 50;
            this.txtEmail.Columns = 35;
            this.lblEffectiveDate.Text = ResourceManager.Messages.MSG.EFFECTIVE_DATE;
            this.WebDateChooserSetup(this.calEffectiveDate, false, false);
            this.lblEffectiveDate.Visible = false;
            this.calEffectiveDate.Visible = false;
        }

        /// <summary>
        /// Reads the contact twice. The clsEmployeeContact object fills the fields and becomes the
        /// session snapshot; the EmployeeContactDetailsData object supplies the contact type id. It
        /// relies on the existence check made in OnLoad.
        /// </summary>
        private void LoadDetail()
        {
            clsEmployeeContact contact = new clsEmployeeContact(SessionManager.Instance.EmployeeContactId);
            this.contactDetails = this.contactDetailsManager.getContactDetails(SessionManager.Instance.EmployeeContactId);

            //set the saved employee contact state
            SessionManager.Instance.SavedEmpoyeeContact = contact;

            // The Main Contact box maps to the record's Active flag; CreateUpdate writes it back
            // with setActive.
            this.chkMainContact.Checked = contact.MainContact;
            PopulateDataOptionComboBox(this.optionManager, ddlContactType, Calrinix.Data.Enums.DataOptionType.Contact_Type);
            // The combo is filled first, because an item can be selected only once the list holds
            // it.
            SetSelectedComboItem(ddlContactType, contactDetails.getContactTypeID());
            txtAddress1.Text = contact.Address1;
            txtAddress2.Text = contact.Address2;
            txtAddress3.Text = contact.Address3;
            txtAddress4.Text = contact.Address4;
            txtPostcode.Text = contact.Postcode;
            txtTelephone.Text = contact.Telephone;
            txtMobilePhone.Text = contact.MobilePhone;
            txtEmail.Text = contact.Email;
        }

        /// <summary>
        /// Reloads the contact list in the parent frame's EmployeeContactsTable so it shows the
        /// change, then sends this frame to the dummy page.
        /// </summary>
        private void ReloadListAndDetails()
        {
            this.Response.Write("<script>parent.EmployeeContactsTable.location.href='EmployeeContactsTable.aspx';</script>");
            this.Response.Write("<script>self.location.href='" + this.UrlBase + "/Common/Dummy.aspx';</script>");
        }

        /// <summary>
        /// messageShown comes back true only on the request path when a mail was sent and the
        /// message box shown. SaveClick then skips ReloadListAndDetails and leaves navigation to
        /// the message box redirect.
        /// </summary>
        private void CreateUpdate(out bool messageShown)
        {
            messageShown = false;

            // Session id 0 means a new contact. Its id comes from GetNextId for the
            // "EmployeeContactDetails" table through the emergency contact DB helper.
            if (SessionManager.Instance.EmployeeContactId == 0)
            {
                clsEmployeeEmergencyContactDB db = new clsEmployeeEmergencyContactDB();

                this.contactDetails = new EmployeeContactDetailsData();
                this.contactDetails.setID(db.GetNextId("EmployeeContactDetails"));
                this._IS_NEW = true;
            }
            else
            {
                // The stored record is read again and overwritten with the form values. Fields not
                // set below keep their stored values.
                this.contactDetails = this.contactDetailsManager.getContactDetails(SessionManager.Instance.EmployeeContactId);
            }

            this.contactDetails.setCalrinixID(SessionManager.Instance.SelectedEmployeeId);
            // An empty selected value gives contact type 0. ValidateInput rejects "0" only when an
            // item with that value is selected.
            this.contactDetails.setContactTypeID(ddlContactType.SelectedValue != string.Empty ? Convert.ToInt32(ddlContactType.SelectedItem.Value) : 0);
            this.contactDetails.setAddress1(txtAddress1.Text);
            this.contactDetails.setAddress2(txtAddress2.Text);
            this.contactDetails.setAddress3(txtAddress3.Text);
            this.contactDetails.setAddress4(txtAddress4.Text);
            this.contactDetails.setPostcode(txtPostcode.Text);
            this.contactDetails.setTelephone(txtTelephone.Text);
            this.contactDetails.setMobilePhone(txtMobilePhone.Text);
            this.contactDetails.setEmail(txtEmail.Text);
            // The Main Contact checkbox is stored as the record's Active flag.
            this.contactDetails.setActive(chkMainContact.Checked);

            if (ApplicableProfile.AllowContactsUpdate)
            {
                if (this._IS_NEW)
                {
                    // The record is passed by ref, so the field holds whatever the manager leaves
                    // there, and the steps below use that.
                    this.contactDetailsManager.save(ref this.contactDetails);

                    // When this contact becomes the main contact, UpdateMainContactStatus clears
                    // the flag on the employee's other contacts.
                    if(contactDetails.getActive())
                        UpdateMainContactStatus(contactDetails);
                }
                else
                {
                    this.contactDetailsManager.update(this.contactDetails);

                    if (contactDetails.getActive())
                        UpdateMainContactStatus(contactDetails);
                }

                // After a direct write, the Change_Persons template is used. With no template no
                // mail is sent, and with ShowChangeDetails the change listing from BodyText is
                // added to the body.
                EmailTemplatesData emailTemplate = GetEmailTemplate(RequestCategory.Change, EmailType.Change_Persons, this.optionManager, this.emailTemplateManager);
                if (emailTemplate != null)
                {
                    string body = emailTemplate.BodyText;
                    if (emailTemplate.ShowChangeDetails)
                        body += "\n\n" + this.BodyText(this.contactDetails, this._IS_NEW, emailTemplate);
                    // The recipient is looked up for the employee who owns the contact.
                    string respEmail = employeeResponsibleEmail(this.ado, this.contactDetails.getCalrinixID());
                    this.AttemptSendEMail(respEmail, emailTemplate.SubjectText, body);
                }
            }
            else
            {
                // Without update rights nothing is written to the contact table; a change request
                // of type Add or Edit is filed instead.
                ContactDetailsChangeRequestData request = new ContactDetailsChangeRequestData();
                request.EmployeeContactDetails = this.contactDetails;
                request.Type = _IS_NEW ? ChangeRequestType.Add : ChangeRequestType.Edit;

                // The effective date is copied only when the chooser holds a DateTime value.
                if (calEffectiveDate.Value != null && calEffectiveDate.Value is DateTime)
                    request.Effective = (DateTime)calEffectiveDate.Value;

                ContactDetailsChangeRequestManagerData manager = new ContactDetailsChangeRequestManagerData();
                manager.SetAdoConnectionManager(this.ado);
                manager.CreateRequest(request);


                // If GetEmailType returns ChangeRequestReceived, or there is no template, no mail
                // or message follows and SaveClick reloads the list instead.
                EmailType type = this.GetEmailType(request, ResourceManager.Messages.MSG.REQUEST);
                EmailTemplatesData emailTemplate = GetEmailTemplate(RequestCategory.Change, type, this.optionManager, this.emailTemplateManager);
                if (emailTemplate != null && type != EmailType.ChangeRequestReceived)
                {
                    string body = emailTemplate.BodyText;
                    if (emailTemplate.ShowChangeDetails)
                        body += "\n\n" + this.BodyText(this.contactDetails, this._IS_NEW, emailTemplate);
                    string respEmail = employeeResponsibleEmail(this.ado, this.contactDetails.getCalrinixID());
                    this.AttemptSendEMail(respEmail, emailTemplate.SubjectText, body);
                    messageShown = true;
                    // The message box shows the request-received text and then redirects to the
                    // dummy page.
                    this.MsgBox.ShowMessage(ResourceManager.Messages.TEMPLATES.REQUEST_RECEIVED_EMAIL, "../Common/Dummy.aspx");
                }
            }
        }

        private bool ValidateInput()
        {
            _Error_Msg = null;

            if (String.IsNullOrEmpty(this.txtAddress1.Text))
            {
                _Error_Msg = String.Format(ResourceManager.Messages.ERROR.SMTH_CANNOT_BE_EMPTY, this.lblAddress1.Text);
                return false;
            }

            // Example: an item with value "0" is selected, so the error names the label text of
            // the contact type field.
            if (ddlContactType.SelectedItem != null && ddlContactType.SelectedItem.Value == "0")
            {
                _Error_Msg = String.Format(ResourceManager.Messages.ERROR.SMTH_MUST_BE_SELETED, this.lblContactType.Text);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Loads all contacts of the selected employee and saves each other contact that is still
        /// active with Active cleared. Matching by id keeps the record just saved untouched. A null
        /// or empty list returns at once.
        /// </summary>
        void UpdateMainContactStatus(EmployeeContactDetailsData currentContact)
        {
            List<EmployeeContactDetailsData> contacts = Generics.ConvertToList<EmployeeContactDetailsData>(contactDetailsManager.getEmployeeContactDetailsList(SessionManager.Instance.SelectedEmployeeId));

            if (contacts == null || contacts.Count == 0) return;

            foreach (EmployeeContactDetailsData ecd in contacts)
            {
                if (ecd.getID() != currentContact.getID() && ecd.getActive())
                {
                    ecd.setActive(false);
                    contactDetailsManager.update(ecd);
                }
            }
        }
        #endregion

        #region control events    
        /// <summary>
        /// Validation runs before any write. A failure only shows the message, and the form keeps
        /// what the user typed.
        /// </summary>
        private void SaveClick(object sender, ButtonEventArgs e)
        {
            if (!this.ValidateInput())
            {
                this.MsgBox.ShowMessage(_Error_Msg);
                return;
            }

            bool messageShown;
            this.CreateUpdate(out messageShown);

            if (!messageShown)
                this.ReloadListAndDetails();
        }

        /// <summary>
        /// Either deletes the record directly or files a delete request, following the same rights
        /// switch as CreateUpdate. The list is reloaded unless a message box took over navigation.
        /// </summary>
        private void DeleteClick(object sender, ButtonEventArgs e)
        {
            bool messageShown = false;

            if (ApplicableProfile.AllowContactsUpdate)
            {
                // The record is read before deletion so its type and main contact flag can go into
                // the mail.
                this.contactDetails = this.contactDetailsManager.getContactDetails(SessionManager.Instance.EmployeeContactId);
                this.contactDetailsManager.delete(this.contactDetails.getID());

                EmailTemplatesData emailTemplate = GetEmailTemplate(RequestCategory.Change, EmailType.Removal_Persons, this.optionManager, this.emailTemplateManager);
                if (emailTemplate != null)
                {
                    // Here the recipient is looked up from the session EmployeeId, while the
                    // request branch uses the contact owner's id.
                    string respEmail = employeeResponsibleEmail(this.ado, SessionManager.Instance.EmployeeId);

                    if (emailTemplate.ShowChangeDetails)
                    {
                        // The text is appended to the template object's own BodyText, which is
                        // then sent as the body.
                        emailTemplate.BodyText += "\n\nContact removed:\n" + AddDeleteDetails(this.contactDetails);
                    }

                    this.AttemptSendEMail(respEmail, emailTemplate.SubjectText, emailTemplate.BodyText);
                }
            }
            else
            {
                // On the request path the record stays in place and only a Delete change request
                // is filed.
                contactDetails = this.contactDetailsManager.getContactDetails(SessionManager.Instance.EmployeeContactId);

                ContactDetailsChangeRequestData request = new ContactDetailsChangeRequestData();
                request.EmployeeContactDetails = this.contactDetails;
                request.Type = ChangeRequestType.Delete;

                ContactDetailsChangeRequestManagerData manager = new ContactDetailsChangeRequestManagerData();
                manager.SetAdoConnectionManager(this.ado);
                manager.CreateRequest(request);

                EmailType type = this.GetEmailType(request, ResourceManager.Messages.MSG.REQUEST);
                EmailTemplatesData emailTemplate = GetEmailTemplate(RequestCategory.Change, type, this.optionManager, this.emailTemplateManager);
                if (emailTemplate != null && type != EmailType.ChangeRequestReceived)
                {
                    string respEmail = employeeResponsibleEmail(this.ado, this.contactDetails.getCalrinixID());

                    if (emailTemplate.ShowChangeDetails)
                    {
                        emailTemplate.BodyText += "\n\nContact requested to be removed:\n" + AddDeleteDetails(this.contactDetails);
                    }

                    this.AttemptSendEMail(respEmail, emailTemplate.SubjectText, emailTemplate.BodyText);
                    messageShown = true;
                    // This fixed message is shown and then the page redirects to the dummy page,
                    // so no reload follows.
                    this.MsgBox.ShowMessage("Your request has been received and the relevant person notified. Your changes will become visible after they are approved.", "../Common/Dummy.aspx");
                }
            }

            if (!messageShown)
                this.ReloadListAndDetails();
        }

        /// <summary>
        /// Builds two lines: the option text for the contact type, and the Active flag printed by
        /// bool formatting, for example "Main Contact: True".
        /// </summary>
        private string AddDeleteDetails(EmployeeContactDetailsData contact)
        {
            return "Contact Type: "
                + GetOptionText(this.optionManager, contact.getContactTypeID())
                + "\nMain Contact: " + contact.getActive() + "\n";
        }

        /// <summary>
        /// For a new contact, lists type, address, phones and e-mail. For an existing one, adds a
        /// line only for each field that differs from the session snapshot saved by LoadDetail.
        /// Without ShowChangeDetails it returns an empty string. The _IS_NEW parameter hides the
        /// field of the same name.
        /// </summary>
        private string BodyText(EmployeeContactDetailsData contactDetails, bool _IS_NEW, EmailTemplatesData emailTemplate)
        {
            string details = string.Empty;
            clsEmployeeContact savedContactDetails = SessionManager.Instance.SavedEmpoyeeContact;

            if (_IS_NEW && emailTemplate.ShowChangeDetails)
            {
                // The four address lines are joined with ", ", so "1 High St" with three empty
                // lines gives "1 High St, , , ".
                string addressString = string.Format("{0}, {1}, {2}, {3}", contactDetails.getAddress1(), contactDetails.getAddress2(), contactDetails.getAddress3(), contactDetails.getAddress4());

                details = "New contact added:" + System.Environment.NewLine
                + ResourceManager.Messages.MSG.CONTACT_TYPE + ": " + GetOptionText(this.optionManager, contactDetails.getContactTypeID()) + "\n"
                + ResourceManager.Messages.MSG.ADDRESS + ": " + addressString + "\n"
                + ResourceManager.Messages.MSG.TELEPHONE + ": " + contactDetails.getTelephone() + "\n"
                + ResourceManager.Messages.MSG.MOBILE_PHONE + ": " + contactDetails.getMobilePhone() + "\n"
                + ResourceManager.Messages.MSG.EMAIL + ": " + contactDetails.getEmail() + "\n";

                return details;
            }
            else if (!_IS_NEW && emailTemplate.ShowChangeDetails)
            {
                string addressString = string.Format("{0}, {1}, {2}, {3}", contactDetails.getAddress1(), contactDetails.getAddress2(), contactDetails.getAddress3(), contactDetails.getAddress4());

                // Compares the stored Active flag with the snapshot's MainContact; for example
                // False to True adds "was changed from: 'False' to 'True'".
                if (contactDetails.getActive() != savedContactDetails.MainContact)
                    details = details + ResourceManager.Messages.MSG.MAIN_CONTACT + " was changed from: '" + savedContactDetails.MainContact + "' to '" + contactDetails.getActive() + "'" + System.Environment.NewLine;

                // Compares the exact joined address text with the snapshot's CompleteAddress, so
                // any difference in the string, including spacing, counts as a change.
                if(addressString != savedContactDetails.CompleteAddress)
                    details = details + ResourceManager.Messages.MSG.ADDRESS + " was changed from: '" + savedContactDetails.CompleteAddress + "' to '" + addressString + "'" + System.Environment.NewLine;

                if (contactDetails.getPostcode() != savedContactDetails.Postcode)
                    details = details + ResourceManager.Messages.MSG.POSTAL_CODE + " was changed from: '" + savedContactDetails.Postcode + "' to '" + contactDetails.getPostcode() + "'" + System.Environment.NewLine;

                if (contactDetails.getTelephone() != savedContactDetails.Telephone)
                    details = details + ResourceManager.Messages.MSG.TELEPHONE + " was changed from: '" + savedContactDetails.Telephone + "' to '" + contactDetails.getTelephone() + "'" + System.Environment.NewLine;

                if (contactDetails.getMobilePhone() != savedContactDetails.MobilePhone)
                    details = details + ResourceManager.Messages.MSG.MOBILE_PHONE + " was changed from: '" + savedContactDetails.MobilePhone + "' to '" + contactDetails.getMobilePhone() + "'" + System.Environment.NewLine;

                if (contactDetails.getEmail() != savedContactDetails.Email)
                    details = details + ResourceManager.Messages.MSG.EMAIL + " was changed from: '" + savedContactDetails.Email + "' to '" + contactDetails.getEmail() + "'" + System.Environment.NewLine;

                return details;
            }
            else
                return string.Empty;
        }
        #endregion
         
    }
}
