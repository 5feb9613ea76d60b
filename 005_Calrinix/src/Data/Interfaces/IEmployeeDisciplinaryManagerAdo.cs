/*
 * Disciplinary record store, reachable by long id or by string instanceID.
 */
using System.Collections;
using System.Data;

namespace Calrinix.Data.Interfaces
{
    public interface IEmployeeDisciplinaryManagerAdo
    {
        void setConnection(IDbConnection connection);

        EmployeeDisciplinaryData getDisciplinary(long id);
        EmployeeDisciplinaryData getDisciplinary(string instanceID);

        ArrayList getDisciplinaryList();
        
        ArrayList getEmployeeDisciplinaryList(long calrinixID);

        bool save(ref EmployeeDisciplinaryData data);

        bool update(EmployeeDisciplinaryData data);

        /// <summary>
        /// Delete takes either the record itself or an instanceID; there is no delete by long id.
        /// </summary>
        bool delete(EmployeeDisciplinaryData data);
        bool delete(string instanceID);
    }
}
