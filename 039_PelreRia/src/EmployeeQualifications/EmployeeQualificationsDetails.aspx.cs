/*
 * Shows a read-only detail view of one employee qualification, chosen by the Id query-string
 * value. Everything runs only on the first request, not on postbacks. If Id is missing, client
 * script redirects to a dummy page. Otherwise ConfigureForm sets the captions and LoadDetail fills
 * the value labels, but only when the record exists and also appears in the relevant employee's
 * qualification list.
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
using BusinessRules.SystemTables;
using BusinessRules.Common;
using BusinessRules.Employee;
using PelreRia.Common.Classes;
using ResourceManager;
using Messages = ResourceManager.Messages;
using SystemSettings;

#endregion //Using

namespace PelreRia.EmployeeQualifications
{
    public partial class EmployeeQualificationsDetails : clsBasePage
    {
        #region Event Handlers

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Postbacks skip the work below, so the labels keep whatever text view state carries.
            if (!Page.IsPostBack)
            {
               
                // check if we have neccessary Request parameters
                if (string.IsNullOrEmpty(Request.QueryString["Id"]))
                {
                    // The redirect is only script written into the response, so the return is what
                    // stops ConfigureForm and LoadDetail from running with no Id.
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
            // Captions come from resource messages, so this step must run before the page renders.
            titleLabel.Text = Messages.MSG.DETAILED_INFORMATION;
            titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDetails.gif";

            lblTitleQualification.Text = Messages.MSG.QUALIFICATION;
            lblTitleSubject.Text = Messages.MSG.SUBJECT;
            lblTitleDatePassed.Text = Messages.MSG.DATE_PASSED;
            lblTitleGrade.Text = Messages.MSG.GRADE;
            lblTitleEstablishment.Text = Messages.MSG.ESTABLISHMENT;
            lblTitleExpiryDate.Text = Messages.MSG.EXPIRY_DATE;
            lblTitleNotes.Text = Messages.MSG.NOTES;
        }

        private void LoadDetail()
        {
            // The earlier check only rejects a null or empty Id, so a non-numeric value such as
            // "abc" makes Convert.ToInt64 throw here.
            long qualificationID = Convert.ToInt64(Request.QueryString["Id"]);
            // Only a qualification in the list this page opens from (the selected employee's, or the
            // user's own when none is selected) is shown.
            long employeeId = SessionManager.Instance.SelectedEmployeeId != 0 ? SessionManager.Instance.SelectedEmployeeId : SessionManager.Instance.EmployeeId;

            DataTable userTable = clsEmployeeQualifications.GetQualification(qualificationID);
            // If either check fails, every value label stays blank and no message is shown. For
            // example, Id=42 belonging to another employee returns a row, but Select("Id = 42") on
            // this employee's list finds nothing.
            if (userTable.Rows.Count > 0 && clsEmployeeQualifications.GetEmployeeQualifications(employeeId).Select("Id = " + qualificationID).Length > 0)
            {
                DataRow row = userTable.Rows[0];

                lblQualification.Text = GetValueEvenIfNull(row["qualification"]);
                lblSubject.Text = GetValueEvenIfNull(row["subject"]);
                lblDatePassed.Text = GetValueEvenIfNull(row["DatePassed"]);
                lblGrade.Text = GetValueEvenIfNull(row["Grade"]);
                lblEstablishment.Text = GetValueEvenIfNull(row["establishment"]);
                lblExpiryDate.Text = GetValueEvenIfNull(row["ExpiryDate"]);
                lblNotes.Text = GetValueEvenIfNull(row["Notes"]);

                // An empty string is skipped so DateTime.Parse only reformats text that holds a
                // date.
                if (lblDatePassed.Text != "")
                    lblDatePassed.Text = clsFormatting.FormatDate(DateTime.Parse(lblDatePassed.Text));
                if (lblExpiryDate.Text != "")
                    lblExpiryDate.Text = clsFormatting.FormatDate(DateTime.Parse(lblExpiryDate.Text));
            }
        }


        #endregion //Private Methods

    }
}
