/*
 * Two static lookups, each creating a new clsEmployeeQualificationsDB and returning its DataTable
 * unchanged. One finds an employee's qualifications by employee id, the other a single
 * qualification by its id. The class keeps no state between calls.
 */
using Microsoft.VisualBasic;
using System.Data;
using BusinessRules.Common;
using DataAccess.Employee;
namespace BusinessRules.Employee
{
    public class clsEmployeeQualifications : clsBusinessBase
    {

	    #region Methods
        /// <summary>
        /// Gets employee's qualifications
        /// </summary>
        /// <param name="empId"></param>
        /// <returns>qualifications</returns>
	    public static DataTable GetEmployeeQualifications(long empId)
	    {
            // There is no caching, so every call goes to the data layer again.
            clsEmployeeQualificationsDB item = new clsEmployeeQualificationsDB();
		    return item.GetEmployeeQualifications(empId);
	    }
        /// <summary>
        /// Gets qualification by id
        /// </summary>
        /// <param name="qualificationId"></param>
        /// <returns>qualification</returns>
        public static DataTable GetQualification(long qualificationId)
        {
            clsEmployeeQualificationsDB item = new clsEmployeeQualificationsDB();
            return item.GetQualification(qualificationId);
        }
	    #endregion

    }
}
