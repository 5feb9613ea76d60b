/*
 * Shows the training needs of one profile for the signed-in or selected employee. The Profile
 * query value is required: without it, the page writes script that sends the frame to
 * Common/Dummy.aspx and stops. The optional standard value chooses between the standard and
 * non-standard needs queries, and the result is bound to a repeater.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using PelreRia.Common.Classes;

namespace PelreRia.TrainingProfiles
{
    public class TrainingProfilesDetails : clsBasePage
    {
        protected HtmlForm frmEmployeeAbsenceDetails;
        protected TitleLabel titleLabel;
        protected Label lblTitleProfile;
        protected Label lblProfile;
        protected Label lblTitleStandardProfile;
        protected Label lblStandardProfile;
        protected Repeater repTrainingNeeds;
        protected ServerControls.MsgBox.MsgBox MsgBox;

        #region Overrides

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (!this.Page.IsPostBack)
            {
                if (String.IsNullOrEmpty(Request.QueryString["Profile"]))
                {
                    // The redirect happens in the browser; the method returns so no form setup or
                    // data load runs.
                    Response.Write("<script>self.location.href='" + UrlBase + "/Common/Dummy.aspx';</script>");
                    return;
                }

                this.ConfigureForm();
                this.LoadDetail();
            }
        }
        #endregion Overrides

        #region Methods

        private void ConfigureForm()
        {
            this.titleLabel.Text = ResourceManager.Messages.MSG.DETAILED_INFORMATION;
            this.titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDetails.gif";
            this.lblTitleProfile.Text = ResourceManager.Messages.MSG.TNA_PROFILE;
            this.lblTitleStandardProfile.Text = ResourceManager.Messages.MSG.STANDARD;
        }

        private void LoadDetail()
        {
            long employeeID = SessionManager.Instance.EmployeeId;

            // A non-zero SelectedEmployeeId replaces the signed-in employee's id.
            if (SessionManager.Instance.SelectedEmployeeId != 0)
                employeeID = SessionManager.Instance.SelectedEmployeeId;

            string profile = Request.QueryString["Profile"];
            bool standard = false;

            // Boolean.Parse accepts only "true" or "false" in any letter case and throws on
            // anything else. An absent value leaves standard false.
            if (Request.QueryString["standard"] != null)
                standard = Boolean.Parse(Request.QueryString["standard"].ToString());
            
            // The profile comes from the query string, so it is HTML-encoded before display.
            lblProfile.Text = HttpUtility.HtmlEncode(profile);
            // These Yes/No strings are literals, not resource messages.
            lblStandardProfile.Text = standard == true ? "Yes" : "No";

            // Load Repeater
            DataTable dt = null;

            // The same employee id and profile go to whichever query the standard flag picks.
            if (standard)
                dt = BusinessRules.Employee.clsTrainingProfiles.GetStandardProfileNeedsStatus(employeeID, profile);
            else
                dt = BusinessRules.Employee.clsTrainingProfiles.GetNonStandardProfileNeedsStatus(employeeID, profile);

            this.repTrainingNeeds.DataSource = dt;
            this.repTrainingNeeds.DataBind();
        }

        #endregion Methods
    }
}
