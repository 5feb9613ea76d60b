/*
 * Shows a read-only view of one training record, chosen by the Id query value. Only the first
 * request does any work: a missing Id sends the frame to the dummy page, and otherwise the
 * captions are set and the record is written into the labels. Postbacks leave the labels as they
 * were.
 */
#region Using

using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BusinessRules.Common;
using BusinessRules.Employee;
using BusinessRules.SystemTables;
using PelreRia.Common.Classes;
using ResourceManager;
using Messages = ResourceManager.Messages;
using SystemSettings;

#endregion //Using

namespace PelreRia.EmployeeTraining
{
    public partial class EmployeeTrainingDetails : clsBasePage
    {
        #region Event Handlers

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!Page.IsPostBack)
            {
                // check if we have neccessary Request parameters
                if (string.IsNullOrEmpty(Request.QueryString["Id"]))
                {
                    // The written script does the navigation in the browser, and returning here
                    // skips form setup.
                    Response.Write("<script>self.location.href='" + UrlBase + "/Common/Dummy.aspx';</script>");
                    return;
                }
 
                ConfigureForm();
                LoadDetail();
            }
        }

        #endregion //Event Handlers

        #region Private Methods

        private void ConfigureForm()
        {
            titleLabel.Text = Messages.MSG.DETAILED_INFORMATION;
            titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDetails.gif";

            lblTitleDate.Text = Messages.MSG.DATE;
            lblTitleCourse.Text = Messages.MSG.COURSE;
            lblTitleDuration.Text = Messages.MSG.DURATION;
            lblTitleCPDHours.Text = Messages.MSG.CPD_HOURS;
            lblTitleInternalExternal.Text = Messages.MSG.INTERNAL_EXTERNAL;
            lblTitleStatus.Text = Messages.MSG.STATUS;
        }

        private void LoadDetail()
        {
            // A non-numeric Id makes this conversion throw. An Id with no matching record leaves
            // the value labels blank.
            long trainingID = Convert.ToInt64(Request.QueryString["Id"]);

            DataTable userTable = clsEmployeeTraining.GetTrainingLicenced(trainingID);
            if (userTable.Rows.Count > 0)
            {
                DataRow row = userTable.Rows[0];

                lblDate.Text = GetValueEvenIfNull(row["StartDate"]);
                lblCourse.Text = GetValueEvenIfNull(row["CourseID"]);
                // N2 gives two decimals with the culture's group separators, so 1234.5 shows as
                // 1,234.50 under an English culture.
                lblDuration.Text = Convert.ToDecimal(row["Duration"]).ToString("N2");
                lblCPDHours.Text = Convert.ToDecimal(row["CPDHours"]).ToString("N2");
                // Type is a flag: true shows the internal caption and false the external one.
                lblInternalExternal.Text = (Convert.ToBoolean(row["Type"]) ? Messages.MSG.INTERNAL : Messages.MSG.EXTERNAL);
                lblStatus.Text = GetValueEvenIfNull(row["CourseStatus"]);

                // The start date is parsed back from the label text and reformatted only when that
                // text is non-empty, so a missing date stays blank.
                if (lblDate.Text != "")
                    lblDate.Text = clsFormatting.FormatDate(DateTime.Parse(lblDate.Text));
            }
        }
        #endregion //Private Methods

    }
}
