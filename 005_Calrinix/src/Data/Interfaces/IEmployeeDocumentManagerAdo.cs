/*
 * Employee document store with two counts: employees holding valid contracts, and employees
 * holding a named document type.
 */
using System.Collections;
using System.Data;

namespace Calrinix.Data.Interfaces
{
    public interface IEmployeeDocumentManagerAdo
    {
        void setConnection(IDbConnection connection);

        EmployeeDocumentData getDocument(long id);

        ArrayList getDocumentList();
        
        ArrayList getEmployeeDocumentList(long calrinixID);

        int countEmployeesWithValidContracts();

        int countEmployeesWithDocumentType(string documentType);

        bool save(ref EmployeeDocumentData data);

        bool update(EmployeeDocumentData data);

        bool delete(long id);

        /// <summary>
        /// Moves stored paths from oldFilename to newFilename; sqlErrors is out, so every normal
        /// return must assign it.
        /// </summary>
        bool updateDocumentPath(string newFilename, string oldFilename, out ArrayList sqlErrors);
    }
}
