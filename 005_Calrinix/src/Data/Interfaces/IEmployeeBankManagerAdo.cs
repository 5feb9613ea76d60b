/*
 * Bank detail store: one record by its own id, every record, or one employee's records, plus save
 * by ref, update and delete.
 */
using System.Collections;
using System.Data;

namespace Calrinix.Data.Interfaces
{
    /// <summary>
    /// Bank records are listed per employee through calrinixID.
    /// </summary>
    public interface IEmployeeBankManagerAdo
    {
        void setConnection(IDbConnection connection);

        EmployeeBankData getBankDetails(long id);

        ArrayList getBankDetailsList();
        
        ArrayList getEmployeeBankDetailsList(long calrinixID);

        bool save(ref EmployeeBankData data);

        bool update(EmployeeBankData data);

        bool delete(long id);
    }
}
