/*
 * Shows read-only details of one training need named by the trainingNeed query string. On the
 * first request, a missing or empty value sends this frame to a dummy page and stops. Otherwise
 * the label captions are set and the need's first matching row is loaded for the selected
 * employee, or for the session's own employee when none is selected. Fields come from the row
 * through GetValueEvenIfNull, and the target date is reformatted.
 */
using PelreRia.Common.Classes;
namespace PelreRia.TrainingNeeds
{
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using System.Data;
    using BusinessRules.Employee;
    using SystemSettings;

    public class TrainingNeedsDetails : Common.Classes.clsBasePage
    {
        protected HtmlForm frmEmployeeAbsenceDetails;
        protected TitleLabel titleLabel;
        protected Label lblTitleTrainingNeed;
        protected Label lblTrainingNeed;
        protected Label lblTitleCourseCode;
        protected Label lblCourseCode;
        protected Label lblTitleTargetDate;
        protected Label lblTargetDate;
        protected Label lblTitleStatus;
        protected Label lblStatus;
        protected Label lblTitleNarrative;
        protected Label lblNarrative;
        protected ServerControls.MsgBox.MsgBox MsgBox;

        #region Control Event Handlers

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!Page.IsPostBack)
            {
                if (string.IsNullOrEmpty(Request.QueryString["trainingNeed"]))
                {
                    // The script redirects only this frame (self), and the return skips
                    // ConfigureForm and LoadDetail, so the labels are left as they are.
                    Response.Write("<script>self.location.href='" + UrlBase + "/Common/Dummy.aspx';</script>");
                    return;
                }
                ConfigureForm();
                LoadDetail();
            }
        }

        #endregion

        #region Private

        private void ConfigureForm()
        {
            titleLabel.Text = ResourceManager.Messages.MSG.DETAILED_INFORMATION;
            titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDetails.gif";
            
            this.lblTitleTrainingNeed.Text = ResourceManager.Messages.MSG.TRAINING_NEED;
            this.lblTitleCourseCode.Text = ResourceManager.Messages.MSG.COURSE_CODE;
            this.lblTitleTargetDate.Text = ResourceManager.Messages.MSG.TARGET_DATE;
            this.lblTitleStatus.Text = ResourceManager.Messages.MSG.STATUS;
            this.lblTitleNarrative.Text = ResourceManager.Messages.MSG.NARRATIVE;
        }

        private void LoadDetail()
        {
            // Defaults to the session's EmployeeId; a non-zero SelectedEmployeeId takes
            // precedence.
            long Id = SessionManager.Instance.EmployeeId;
            if (SessionManager.Instance.SelectedEmployeeId != 0)
            {
                Id = SessionManager.Instance.SelectedEmployeeId;
            }
            string trainingNeed = Request.QueryString["trainingNeed"];
            DataTable dt = clsTrainingNeeds.GetTrainingNeed(Id, trainingNeed);
            // When no row matches, the value labels are left as they are; when several match, only
            // the first is shown.
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                lblTrainingNeed.Text = GetValueEvenIfNull(dr["TrainingNeed"]);
                lblCourseCode.Text = GetValueEvenIfNull(dr["CourseCode"]);
                lblTargetDate.Text = GetValueEvenIfNull(dr["TargetDate"]);
                lblStatus.Text = GetValueEvenIfNull(dr["Status"]);
                lblNarrative.Text = GetValueEvenIfNull(dr["Narrative"]);
                // The date is first written as text and then parsed back with Convert.ToDateTime,
                // so the text must be a date that parses in the current culture; an empty value
                // skips reformatting.
                if (lblTargetDate.Text != "")
                {
                    lblTargetDate.Text = clsFormatting.FormatDate(Convert.ToDateTime(lblTargetDate.Text));
                }
            }
        }

        #endregion
    }
}
