/*
 * Sends an employee's stored document to the browser as a download, but only for the employee the
 * session is currently working on. If either query value is missing, or the id does not match,
 * nothing is written.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.IO;
using BusinessRules.IUsers;
using BusinessRules.Employee;
using PelreRia.Common.Classes;

namespace PelreRia.Employee
{
    public class EmployeeDocumentViewer : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string employeeId = Request.QueryString["empId"];
            string docName = Request.QueryString["desc"];

            if (String.IsNullOrEmpty(employeeId) || String.IsNullOrEmpty(docName))
            {
                return;
            }

            // EmployeeMainFrame sets the selected employee; it replaces the logged-in employee
            // unless it is zero.
            long currentEmployee = SessionManager.Instance.EmployeeId;
            if (SessionManager.Instance.SelectedEmployeeId != 0)
                currentEmployee = SessionManager.Instance.SelectedEmployeeId;

            // Convert.ToInt64 throws if empId is not numeric.
            if (Convert.ToInt64(employeeId) == currentEmployee)
            {
                DataTable doc = clsEmployeeDocuments.GetDocument(Convert.ToInt64(employeeId), docName);

                if (doc.Rows.Count > 0)
                {
                    DataRow dr = doc.Rows[0];

                    string fullName = dr["Location"].ToString();
                    // Only the bare file name, with spaces turned to underscores, goes into the
                    // header; the full stored Location path is what gets transmitted.
                    string fileName = Path.GetFileName(fullName).Replace(" ", "_");
          
                    Response.AddHeader("Content-Disposition", "attachment; filename=" + fileName);
                    Response.TransmitFile(fullName);
                }
            }
        }
    }
}
