/*
 * Shows a read-only detail view of one non-licenced training record, chosen by the Id query-string
 * value. On the first request OnLoad checks for the Id, then ConfigureForm fills the caption
 * labels from resource strings and LoadDetail fetches the record through clsEmployeeTraining and
 * copies each column into its value label. Postbacks do nothing, so the labels keep what the first
 * load set.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Infragistics.WebUI.WebDataInput;
using Infragistics.WebUI.WebSchedule;
using Infragistics.WebUI.Shared;
using PelreRia.Common.Classes;

namespace PelreRia.EmployeeTraining
{
    //*****************************************************************************
    //
    // Class: EmployeeTrainingDetailsNotLicenced
    // <summary>
    // This page lists the details for an employee traning record
    // </summary>
    //
    //*****************************************************************************
    public partial class EmployeeTrainingDetailsNotLicenced : clsBasePage
    {
        #region "Event Handlers"

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (!Page.IsPostBack)
            {
                // Without an Id there is nothing to show: a script sends this frame to the Dummy
                // page, and return skips configuration and loading.
                if (String.IsNullOrEmpty(Request.QueryString["Id"]))
                {
                    Response.Write("<script>self.location.href='" + UrlBase + "/Common/Dummy.aspx';</script>");
                    return;
                }

                //Configure the form
                ConfigureForm();
                // ConfigureForm runs first, so the captions are set even when LoadDetail finds no
                // row.
                LoadDetail();
            }
        }

        #endregion

        private void ConfigureForm()
        {
            titleLabel.Text = ResourceManager.Messages.MSG.DETAILED_INFORMATION;
            titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDetails.gif";

            lblTitleDate.Text = ResourceManager.Messages.MSG.COURSE_DATE;
            lblTitleEndDate.Text = ResourceManager.Messages.MSG.END_DATE;
            lblTitleCourse.Text = ResourceManager.Messages.MSG.COURSE;
            lblTitleDuration.Text = ResourceManager.Messages.MSG.DURATION;
            lblTitleInternalExternal.Text = ResourceManager.Messages.MSG.TYPE;
            lblTitleCost.Text = ResourceManager.Messages.MSG.COST;
            lblTitleExpenses.Text = ResourceManager.Messages.MSG.EXPENSES;
            lblTitleCPDHours.Text = ResourceManager.Messages.MSG.CPD_HOURS;
            lblTitleExpiryDate.Text = ResourceManager.Messages.MSG.EXPIRY_DATE;
            lblTitleNotes.Text = ResourceManager.Messages.MSG.NARRATIVE;
        }

        private void LoadDetail()
        {
            // The Id must be numeric; Convert.ToInt64 throws on text such as "abc", and a missing
            // Id never reaches here because OnLoad has already checked for it.
            long perstrainid = Convert.ToInt64(Request.QueryString["Id"]);
            DataTable dt = BusinessRules.Employee.clsEmployeeTraining.GetTrainingNotLicenced(perstrainid);
            // Only the first row is used; with no rows the value labels keep their markup text.
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                lblDate.Text = GetValueEvenIfNull(dr["StartDate"]);
                lblEndDate.Text = GetValueEvenIfNull(dr["EndDate"]);
                lblCourse.Text = GetValueEvenIfNull(dr["CourseID"]);
                // N2 gives two decimals with group separators, e.g. 1234.5 becomes "1,234.50"
                // under an English culture; a DBNull in this column makes Convert.ToDecimal throw,
                // unlike the columns read through GetValueEvenIfNull.
                lblDuration.Text = Convert.ToDecimal(dr["Duration"]).ToString("N2");
                // Type is a flag: true shows the internal caption, false the external one.
                lblInternalExternal.Text = Convert.ToBoolean(dr["Type"]) ? ResourceManager.Messages.MSG.INTERNAL : ResourceManager.Messages.MSG.EXTERNAL;
                lblCost.Text = Convert.ToDecimal(dr["Cost"]).ToString("N2");
                lblExpenses.Text = Convert.ToDecimal(dr["Expenses"]).ToString("N2");
                lblCPDHours.Text = Convert.ToDecimal(dr["CPDHours"]).ToString("N2");
                lblExpiryDate.Text = GetValueEvenIfNull(dr["ExpiryDate"]);
                lblNotes.Text = GetValueEvenIfNull(dr["Notes"]);

                // Dates are first copied as raw text, then reparsed and rewritten in the system
                // date format; an empty label is skipped, so DateTime.Parse never gets an empty
                // string.
                if (!lblDate.Text.Equals(""))
                {
                    lblDate.Text = SystemSettings.clsFormatting.FormatDate(DateTime.Parse(lblDate.Text));
                }
                if (!lblEndDate.Text.Equals(""))
                {
                    lblEndDate.Text = SystemSettings.clsFormatting.FormatDate(DateTime.Parse(lblEndDate.Text));
                }
                if (!lblExpiryDate.Text.Equals(""))
                {
                    lblExpiryDate.Text = SystemSettings.clsFormatting.FormatDate(DateTime.Parse(lblExpiryDate.Text));
                }
            }
        }
    }
}
