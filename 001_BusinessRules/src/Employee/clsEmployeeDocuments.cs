/*
 * Exposes two static lookups over employee documents. Each call creates a new
 * clsEmployeeDocumentsDB and returns its DataTable unchanged. One lookup filters by employee and
 * document category, the other by employee and description.
 */
using DataAccess.Employee;
using System.Data;

namespace BusinessRules.Employee
{
    public class clsEmployeeDocuments : BusinessRules.Common.clsBusinessBase
    {
        public static DataTable GetEmployeeDocuments(long empId, string docCat)
        {
            clsEmployeeDocumentsDB dbDocuments = new clsEmployeeDocumentsDB();
            return dbDocuments.GetEmployeeDocuments(empId, docCat);
        }

        public static DataTable GetDocument(long empId, string desc)
        {
            clsEmployeeDocumentsDB dbDocuments = new clsEmployeeDocumentsDB();
            return dbDocuments.GetDocument(empId, desc);
        }
    }
}
