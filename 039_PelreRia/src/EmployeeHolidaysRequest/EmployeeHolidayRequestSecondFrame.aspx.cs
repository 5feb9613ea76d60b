/*
 * Backs the second frame of the employee holiday request page; Page_Load is empty, and the class
 * derives directly from Page, so no clsBasePage setup runs.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PelreRia.Common.Classes;
using ResourceManager;
using Infragistics.WebUI.WebDataInput;
using BusinessRules.Employee;

namespace PelreRia.EmployeeHolidaysRequest
{
    public partial class EmployeeHolidayRequestSecondFrame : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
       

        }

       

      
    }
}
