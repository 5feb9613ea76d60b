/*
 * Grievance store shaped like the disciplinary one: lookups by long id or instanceID, deletes by
 * record or instanceID, and no delete by long id.
 */
using System.Collections;
using System.Data;

namespace Calrinix.Data.Interfaces
{
    public interface IEmployeeGrievanceManagerAdo
    {
        void setConnection(IDbConnection connection);

        EmployeeGrievanceData getGrievance(long id);
        EmployeeGrievanceData getGrievance(string instanceID);

        ArrayList getGrievanceList();
        
        ArrayList getEmployeeGrievanceList(long calrinixID);

        bool save(ref EmployeeGrievanceData data);

        bool update(EmployeeGrievanceData data);

        bool delete(EmployeeGrievanceData data);
        bool delete(string instanceID);
    }
}
