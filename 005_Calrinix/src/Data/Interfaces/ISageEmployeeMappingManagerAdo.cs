/*
 * Declares the data contract for employee-to-payroll mapping records, fetched by id or by
 * employee, listed, checked for uniqueness, and inserted, updated or deleted.
 */
using System.Data;
using System.Collections;

namespace Calrinix.Data.Interfaces
{
    public interface ISageEmployeeMappingManagerAdo
    {
        void setConnection(System.Data.IDbConnection connection);

        SageEmployeeMappingData getMapping(long id);
        SageEmployeeMappingData getMappingForEmployee(long employeeID);
        ArrayList getMappingList();
        /// <summary>
        /// Takes calrinixID and sagePayrollID together, with the mapping's own id last.
        /// </summary>
        bool isMappingUnique(long calrinixID, long sagePayrollID, long id);

        bool save(ref SageEmployeeMappingData data);
        bool update(SageEmployeeMappingData data);
        bool delete(long id);
    }
}
