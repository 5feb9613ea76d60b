/*
 * Exposes reference data: the static GetDocumentCategories creates a clsReferenceDataDB and
 * returns its document category table unchanged.
 */
using System.Data;
using DataAccess;

namespace BusinessRules.Employee
{
    /// <summary>
    /// Summary description for ReferenceData.
    /// </summary>
    public class clsReferenceData  : BusinessRules.Common.clsBusinessBase
	{
        public static DataTable GetDocumentCategories()
        {
            DataAccess.Employee.clsReferenceDataDB DB = new DataAccess.Employee.clsReferenceDataDB();
            return DB.GetDocumentCategories();

        }
        public clsReferenceData()
        {
        }
    }
}
