using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using BusinessRules.SystemTables;
using DataAccess;
using PelreRia.Common.Classes;

namespace WebSimplyPersonnel
{
    /// <summary>
    /// This page is used to delete any cancelled or rejected holiday requests. This is because if we simply try to
    /// delete these then it causes both performance probs and also any reporting that relies on these cannot be
    /// performed at a later date. Once the request has been Cancelled/Rejected it can NEVER be undone or re-used.
    /// 
    /// It is necessary to keep the Cancelled/Rejected requests as long as possible so that if some auditing needs
    /// to be done then we have everything to hand.
    /// 
    /// This page can be run periodically to reduce the amount of rows in the Holidays.Tables.EmployeeHolidaysRequest
    /// table which has clustered index which may slow down the other requests if there are tens of thousands of
    /// old rows.
    /// </summary>
    public class DeleteRequests : clsBasePage
    {
        protected HtmlForm form1;
        protected Label msg;

        /// <summary>
        /// Deletes every cancelled-by-employee request, then every rejected one, each time the page
        /// is first loaded.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Runs only on the initial GET, so a postback does not repeat the deletion.
            if (!Page.IsPostBack)
            {
                clsEmployeeHolidaysRequestSet holSet = new clsEmployeeHolidaysRequestSet();
                holSet.RequestStatusTypeId = (int)Requests.CancelledByEmployee;
                DataTable dt = holSet.CreateTable();

                foreach (DataRow dr in dt.Rows)
                {
                    // Each row is deleted through its own request object, one at a time, rather
                    // than in bulk.
                    clsEmployeeHolidaysRequest hreq = new clsEmployeeHolidaysRequest((int)dr["Id"]);
                    if (hreq != null)
                    {
                        hreq.Delete();
                    }
                }

                holSet = new clsEmployeeHolidaysRequestSet();
                holSet.RequestStatusTypeId = (int)Requests.Rejected;
                dt = holSet.CreateTable();

                foreach (DataRow dr in dt.Rows)
                {
                    clsEmployeeHolidaysRequest hreq = new clsEmployeeHolidaysRequest((int)dr["Id"]);
                    if (hreq != null)
                    {
                        hreq.Delete();
                    }
                }

                // Shown even when no matching requests were found.
                msg.Text = "All Holiday Requests with Cancelled and Rejected statuses were deleted.";
            }
        }
    }
}
