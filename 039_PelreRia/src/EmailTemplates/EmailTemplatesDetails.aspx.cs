/*
 * Edits the subject, body and change-details flag of one stored email template, inside a frame
 * beside a template grid. The first request takes the template id from the Id query value and
 * fills the form through the template and option managers. With no Id, the frame is sent to a
 * blank page. A save runs ValidateInput, which rejects a vanished template or a holiday or absence
 * body missing its placeholders. CreateUpdate then writes the changes, and ReloadListAndDetails
 * refreshes the grid frame and blanks this one. The managers are rebuilt from this instance's
 * connection on every load.
 */
using Calrinix.Data.Interfaces;
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ResourceManager;
using Infragistics.WebUI.UltraWebGrid;
using PelreRia.Common.Classes;
using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Utils;

namespace PelreRia.EmailTemplates
{
    public partial class EmailTemplatesDetails : clsBasePage
    {
        /// <summary>
        /// Set only by CreateUpdate for id 0; each request builds a new page, so it starts false.
        /// </summary>
        private bool _IS_NEW;
        /// <summary>
        /// A connection manager is created per page instance from the ODBC connection string, and
        /// SetupManagers takes both managers from it.
        /// </summary>
        private AdoConnectionManager ado = new AdoConnectionManager(DataAccess.Common.clsBaseDB.GetODBCConnectionString());
        private IEmailTemplatesManagerAdo emailTemplateManager;
        private IOptionManagerAdo optionManager;

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            btnSave.Click += new Infragistics.WebUI.WebDataInput.ClickHandler(btnSave_Click);
        }

        void btnSave_Click(object sender, Infragistics.WebUI.WebDataInput.ButtonEventArgs e)
        {
            // On failure the message is shown and nothing is written, leaving the posted values in
            // the form.
            if (!ValidateInput())
            {
                MsgBox.ShowMessage(_Error_Msg);
                return;
            }

            CreateUpdate();
            ReloadListAndDetails();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs on postbacks too, and before the Save click event, which ASP.NET raises after
            // OnLoad, so the handler finds the managers set.
            SetupManagers(ado);

            if (!this.Page.IsPostBack)
            {
                // The id from the query string is kept in the session, and in the view state so that
                // a later save writes to this form's template.
                if (!string.IsNullOrEmpty(Request.QueryString["Id"]))
                {
                    // A non-numeric Id makes Convert.ToInt32 throw FormatException.
                    SessionManager.Instance.EmailTemplateId = Convert.ToInt32(Request.QueryString["Id"]);
                    ViewState["EmailTemplateId"] = SessionManager.Instance.EmailTemplateId;
                }
                else
                {
                    // The script sends this frame to the blank page, and return skips filling a
                    // form that has no template.
                    Response.Write("<script>self.location.href='" + UrlBase + "/Common/Dummy.aspx';</script>");
                    return;
                }

                ConfigureForm();
                LoadDetail();
            }
        }

        private void SetupManagers(AdoConnectionManager ado)
        {
            emailTemplateManager = ado.getEmailTemplatesManagerAdo();
            optionManager = ado.getOptionManagerAdo();
        }

        private void ConfigureForm()
        {
            titleLabel.Text = ResourceManager.Messages.MSG.DETAILED_INFORMATION;
            titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDetails.gif";

            WebImageButtonSetup(btnSave, ResourceManager.Messages.BTN.SAVE,
                string.Format(ResourceManager.Messages.TOOLTIP.SAVE_SMTH, ResourceManager.Messages.MSG.EMAIL_TEMPLATES),
                true);

            WebImageButtonSetup(btnCancel, ResourceManager.Messages.BTN.CANCEL,
                ResourceManager.Messages.TOOLTIP.CANCEL,
                true);
            btnCancel.Attributes.Add("onclick", "self.location.href='" + UrlBase + "/Common/Dummy.aspx';");

            txtSubjectText.TextMode = TextBoxMode.MultiLine;
            txtSubjectText.Wrap = true;

            txtBodyText.TextMode = TextBoxMode.MultiLine;
            txtBodyText.Wrap = true;
        }

        private void LoadDetail()
        {
            // With no stored template the text boxes are cleared, and the checkbox, the
            // explanation and their visibility stay as the markup set them; ValidateInput later
            // rejects saving this case.
            EmailTemplatesData emailTemplate = emailTemplateManager.GetEmailTemplate(SessionManager.Instance.EmailTemplateId);

            if (emailTemplate == null)
            {
                txtEmailTemplateName.Text = string.Empty;
                txtSubjectText.Text = string.Empty;
                txtBodyText.Text = string.Empty;

                return;
            }

            // The name box holds the text for the template's request category, and ValidateInput
            // compares that text with the holiday and absence descriptions.
            txtEmailTemplateName.Text = GetOptionText(optionManager, emailTemplate.RequestCategoryID);
            txtSubjectText.Text = emailTemplate.SubjectText;
            txtBodyText.Text = emailTemplate.BodyText;
            chkShowChangedDetails.Checked = emailTemplate.ShowChangeDetails;
            SetExplanationText(emailTemplate);

            // Enum.ToObject turns the stored number into EmailType so it can be compared with the
            // two send-request members below.
            var emailTemplateType = (Calrinix.Data.Enums.EmailType)Enum.ToObject(typeof(Calrinix.Data.Enums.EmailType), emailTemplate.EmailType);
            if (emailTemplateType == Calrinix.Data.Enums.EmailType.SendHolidayRequest
                || emailTemplateType == Calrinix.Data.Enums.EmailType.SendAbsenceRequest)
            {
                lblDetailText.Visible = false;
                chkShowChangedDetails.Visible = false;
            }
        }

        private void SetExplanationText(EmailTemplatesData emailTemplate)
        {
            // The category text is looked up again here; for a category that is neither holiday
            // nor absence, the label keeps its markup text.
            string text = GetOptionText(optionManager, emailTemplate.RequestCategoryID);

            if (text.Equals(EnumDescriptionGetter.ToDescription(Calrinix.Data.Enums.RequestCategory.HolidayRequest)))
            {
                // These placeholder lists match what PlaceholdersExist checks: three for holiday,
                // four for absence.
                lblPlaceholderBody.Text = "The variables {0} {1} {2} must exist. {0} = start date of requested holiday {1} = end date of the requested holiday {2} = the status of the holiday request";
            }
            else if (text.Equals(EnumDescriptionGetter.ToDescription(Calrinix.Data.Enums.RequestCategory.AbsenceRequest)))
            {
                lblPlaceholderBody.Text = "The variables {0} {1} {2} and {3} must exist." +
                        "\n{0} = full name of the employee making the request" +
                        "\n{1} = details of the requsted holiday (start date, end date and any notes)" +
                        "\n{2} the remaining holiday entitlement of the employee" +
                        "\n{3} the holiday entitlement of the employee for this year";
            }
        }

        private void ReloadListAndDetails()
        {
            // Two scripts run in order: the grid frame reloads to show the saved template, then
            // this frame goes blank.
            Response.Write("<script>parent.EmailTemplatesGrid.location.href='EmailTemplatesGrid.aspx';</script>");
            Response.Write("<script>self.location.href='" + UrlBase + "/Common/Dummy.aspx';</script>");
        }

        private void CreateUpdate()
        {
            EmailTemplatesData emailTemplate = null;
            // The id comes from this form's view state, and writing it back puts the session in
            // step with the form being saved.
            SessionManager.Instance.EmailTemplateId = (long)ViewState["EmailTemplateId"];

            try
            {
                // Id 0 starts a new template, which is saved through Save by reference; any other
                // id reloads the stored template and passes it to Update.
                if (SessionManager.Instance.EmailTemplateId == 0)
                {
                    emailTemplate = new EmailTemplatesData();
                    _IS_NEW = true;
                }
                else
                {
                    emailTemplate = emailTemplateManager.GetEmailTemplate(SessionManager.Instance.EmailTemplateId);
                }

                // Only the subject, the body and the change-details flag are taken from the form;
                // the name box is never written back.
                emailTemplate.SubjectText = txtSubjectText.Text;
                emailTemplate.BodyText = txtBodyText.Text;
                emailTemplate.ShowChangeDetails = chkShowChangedDetails.Checked;
                if (_IS_NEW) { emailTemplateManager.Save(ref emailTemplate); }
                else { emailTemplateManager.Update(emailTemplate); }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// A template no longer stored fails; otherwise only the holiday and absence categories
        /// need placeholders, and any other category passes.
        /// </summary>
        private bool ValidateInput()
        {
            // Reset so the message reflects only this check.
            _Error_Msg = null;

            // A non-zero id whose template is gone (LoadDetail showed an empty form) has nothing to
            // update.
            long emailTemplateId = (long)ViewState["EmailTemplateId"];
            if (emailTemplateId != 0 && emailTemplateManager.GetEmailTemplate(emailTemplateId) == null)
            {
                _Error_Msg = "The email template does not exist.";
                return false;
            }

            // The category is found by comparing the posted name text with the enum descriptions,
            // the same strings SetExplanationText matches.
            if (txtEmailTemplateName.Text.Equals(EnumDescriptionGetter.ToDescription(Calrinix.Data.Enums.RequestCategory.HolidayRequest)))
            {
                if (!PlaceholdersExist(Calrinix.Data.Enums.RequestCategory.HolidayRequest))
                {
                    _Error_Msg = "One or more of the required placeholders for the email template does not exist.";
                    return false;
                }
            }
            else if (txtEmailTemplateName.Text.Equals(EnumDescriptionGetter.ToDescription(Calrinix.Data.Enums.RequestCategory.AbsenceRequest)))
            {
                if (!PlaceholdersExist(Calrinix.Data.Enums.RequestCategory.AbsenceRequest))
                {
                    _Error_Msg = "One or more of the required placeholders for the email template does not exist.";
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Each check is a plain substring test, so order and repeats do not matter: "{1} to {0},
        /// status {2}" passes the holiday rule, while a body without "{3}" fails the absence rule.
        /// Other categories fall through to true.
        /// </summary>
        private bool PlaceholdersExist(Calrinix.Data.Enums.RequestCategory requestCategory)
        {
            switch (requestCategory)
            {
                case Calrinix.Data.Enums.RequestCategory.HolidayRequest:
                    {
                        if (!txtBodyText.Text.Contains("{0}") || !txtBodyText.Text.Contains("{1}") || !txtBodyText.Text.Contains("{2}"))
                        {
                            return false;
                        }
                    }
                    break;
                case Calrinix.Data.Enums.RequestCategory.AbsenceRequest:
                    {
                        if(!txtBodyText.Text.Contains("{0}") || !txtBodyText.Text.Contains("{1}") || !txtBodyText.Text.Contains("{2}") || !txtBodyText.Text.Contains("{3}"))
                        {
                            return false;
                        }
                    }
                    break;
            }

            return true;
        }
    }
}
