/*
 * Edits one profile's type and its permission flags, inside a frame beside the profile table. The
 * first request stores the Id query value as the selected profile in the session. It then loads
 * that profile, or for id 0 shows a new form with Delete hidden; with no Id, the frame is blanked.
 * Between requests the id lives only in the session, and both SaveClick and DeleteClick act on
 * that session value. Each ends with ReloadListAndDetails, which refreshes the table frame and
 * blanks this one.
 */
using BusinessRules.Common;
using BusinessRules.IProfile;
using Infragistics.WebUI.UltraWebGrid;
using Infragistics.WebUI.WebDataInput;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ResourceManager;
using PelreRia.Common.Classes;

namespace PelreRia.IProfile
{
    public partial class IProfileDetails : clsBasePage
    {
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // Handlers are wired in OnInit so they are in place when postback events are raised
            // after load.
            btnDelete.Click += new ClickHandler(DeleteClick);
            btnSave.Click += new ClickHandler(SaveClick);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (!this.Page.IsPostBack)
            {
                if (!String.IsNullOrEmpty(Request.QueryString["Id"]))
                {
                    // A non-numeric Id makes Convert.ToInt32 throw FormatException.
                    SessionManager.Instance.SelectedProfileId = Convert.ToInt32(Request.QueryString["Id"]);
                }
                else
                {
                    Response.Write("<script>self.location.href='" + UrlBase + "/Common/Dummy.aspx';</script>");
                    return;
                }

                ConfigureForm();

                // Id 0 marks a new profile: nothing can be deleted yet, so Delete is hidden.
                if (SessionManager.Instance.SelectedProfileId != 0)
                {
                    LoadDetail();
                }
                else
                {
                    clsProfileType.LoadDDL(ddlProfileType, 0);
                    btnDelete.Visible = false;
                }
            }
        }

        private void ConfigureForm()
        {
            titleLabel.Text = ResourceManager.Messages.MSG.DETAILED_INFORMATION;
            titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDetails.gif";
            // DefaultFocus takes the control's UniqueID, putting the cursor in the type list when
            // the form opens.
            frmIProfileDetails.DefaultFocus = ddlProfileType.UniqueID;

            WebImageDeleteButtonSetup(btnDelete, ResourceManager.Messages.BTN.DELETE,
                String.Format(ResourceManager.Messages.TOOLTIP.DELETE_SMTH, ResourceManager.Messages.MSG.PROFILE),
                String.Format(ResourceManager.Messages.MSG.DELETE_CONFIRMATION_MESSAGE, ResourceManager.Messages.MSG.PROFILE),
                true);

            WebImageButtonSetup(btnSave, ResourceManager.Messages.BTN.SAVE,
                String.Format(ResourceManager.Messages.TOOLTIP.SAVE_SMTH, ResourceManager.Messages.MSG.PROFILE), true);

            WebImageButtonSetup(btnCancel, ResourceManager.Messages.BTN.CANCEL,
                ResourceManager.Messages.TOOLTIP.CANCEL, false);
            btnCancel.Attributes.Add("onclick", "self.location.href='" + UrlBase + "/Common/Dummy.aspx';");

            lblProfileType.Text = ResourceManager.Messages.MSG.PROFILE_TYPE;
            lblAllowRequest.Text = ResourceManager.Messages.MSG.ALLOW_REQUEST;
            lblAllowPersonalUpdate.Text = ResourceManager.Messages.MSG.ALLOW_PERSONAL_UPDATE;
            lblAllowEmergencyUpdate.Text = ResourceManager.Messages.MSG.ALLOW_EMERGENCY_UPDATE;
            lblAllowContactsUpdate.Text = ResourceManager.Messages.MSG.ALLOW_CONTACTS_UPDATE;
            lblAllowAbsencesUpdate.Text = ResourceManager.Messages.MSG.ALLOW_ABSENCES_UPDATE;
            lblAllowHolidaysUpdate.Text = ResourceManager.Messages.MSG.ALLOW_HOLIDAYS_UPDATE;
            // The allow-request row is hidden, yet LoadDetail still fills its checkbox and
            // CreateUpdate saves its value.
            lblAllowRequest.Visible = false;
            chkAllowRequest.Visible = false;
        }

        private void LoadDetail()
        {
            clsIProfile iProfile = new clsIProfile(SessionManager.Instance.SelectedProfileId);

            // A stored profile with a known type has its type preselected and locked, so an
            // existing profile keeps its type; an unknown type leaves the list editable.
            if (iProfile.ProfileType.Value != clsProfileType.Values.Unknown)
            {
                clsProfileType.LoadDDL(ddlProfileType, iProfile.ProfileType.ValueProfileTypes);
                ddlProfileType.Enabled = false;
            }
            else
            {
                clsProfileType.LoadDDL(ddlProfileType, 0);
            }

            chkAllowRequest.Checked = iProfile.AllowRequest;
            chkAllowPersonalUpdate.Checked = iProfile.AllowPersonalUpdate;
            chkAllowEmergencyUpdate.Checked = iProfile.AllowEmergencyUpdate;
            chkAllowContactsUpdate.Checked = iProfile.AllowContactsUpdate;
            chkAllowAbsencesUpdate.Checked = iProfile.AllowAbsencesUpdate;
            chkAllowHolidaysUpdate.Checked = iProfile.AllowHolidaysUpdate;
        }

        private void ReloadListAndDetails()
        {
            Response.Write("<script>parent.IProfileTable.location.href='IProfileTable.aspx';</script>");
            Response.Write("<script>self.location.href='" + UrlBase + "/Common/Dummy.aspx';</script>");
        }

        private void CreateUpdate()
        {
            clsIProfile iProfile;

            // A new profile starts empty and an existing one is loaded; either way Update writes
            // it, with Id taken from the session (0 for new).
            if (SessionManager.Instance.SelectedProfileId == 0)
            {
                iProfile = new clsIProfile();
            }
            else
            {
                iProfile = new clsIProfile(SessionManager.Instance.SelectedProfileId);
            }

            iProfile.Id = SessionManager.Instance.SelectedProfileId;
            // The type comes from the selected list value, parsed as an int.
            iProfile.ProfileType = new clsProfileType(Convert.ToInt32(ddlProfileType.SelectedItem.Value));
            iProfile.AllowRequest = chkAllowRequest.Checked;
            iProfile.AllowPersonalUpdate = chkAllowPersonalUpdate.Checked;
            iProfile.AllowEmergencyUpdate = chkAllowEmergencyUpdate.Checked;
            iProfile.AllowContactsUpdate = chkAllowContactsUpdate.Checked;
            iProfile.AllowAbsencesUpdate = chkAllowAbsencesUpdate.Checked;
            iProfile.AllowHolidaysUpdate = chkAllowHolidaysUpdate.Checked;

            iProfile.Update();
        }

        private bool ValidateInput()
        {
            _Error_Msg = null;

            // Only new profiles are checked: a profile built from the chosen type that reports
            // IsPersisted means one for that type already exists, so each type can have one
            // profile.
            if (SessionManager.Instance.SelectedProfileId == 0)
            {
                clsIProfile iProfile = new clsIProfile(new clsProfileType(Convert.ToInt32(ddlProfileType.SelectedItem.Value)));

                if (iProfile.IsPersisted)
                {
                    // _Error_Msg was just set to null, and null plus a string gives the string
                    // alone.
                    _Error_Msg += String.Format(ResourceManager.Messages.ERROR.SMTH_SMTH_ALREADY_EXIST, lblProfileType.Text, ddlProfileType.SelectedItem.Text);
                    return false;

                }
            }

            return true;
        }

        private void SaveClick(object sender, Infragistics.WebUI.WebDataInput.ButtonEventArgs e)
        {
            if (!ValidateInput())
            {
                MsgBox.ShowMessage(_Error_Msg);
                return;
            }

            CreateUpdate();
            ReloadListAndDetails();
        }

        private void DeleteClick(object sender, Infragistics.WebUI.WebDataInput.ButtonEventArgs e)
        {
            try
            {
                int iUserCnt = 0;

                {
                    DataAccess.Common.clsBaseDB baseDB = new DataAccess.Common.clsBaseDB();
                    // Counts users whose ProfileId matches, with the filter built as text; for id
                    // 7 the filter is "ProfileId=7".
                    iUserCnt = baseDB.IUsers.GetAsArray(
                                    "ProfileId=" + SessionManager.Instance.SelectedProfileId,
                                    string.Empty
                                 ).Length;
                }

                // Any user still on the profile stops the delete; the message names the count, the
                // shown type and the profile word.
                if (iUserCnt > 0)
                {
                    MsgBox.ShowMessage(String.Format(ResourceManager.Messages.ERROR.SELECTED_SMTH_CANNOT_BE_DELETED,
                        iUserCnt.ToString(), ddlProfileType.SelectedItem.Text, ResourceManager.Messages.MSG.PROFILE));
                    return;
                }

                // The profile is loaded by id before Delete, and the frames are reloaded only
                // after the delete succeeds.
                clsIProfile iProfile = new clsIProfile(SessionManager.Instance.SelectedProfileId);
                iProfile.Delete();

                ReloadListAndDetails();
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
    }
}
