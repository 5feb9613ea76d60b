/*
 * Emergency contact store: one record by id, every record, or one employee's records by
 * calrinixID, plus save by ref, update and delete.
 */
using System.Collections;
using System.Data;

namespace Calrinix.Data.Interfaces
{
    public interface IEmployeeEmergencyContactManagerAdo
    {
        void setConnection(IDbConnection connection);

        EmployeeEmergencyContactData getEmergencyContact(long id);

        ArrayList getEmergencyContactList();
        
        ArrayList getEmployeeEmergencyContactList(long calrinixID);

        bool save(ref EmployeeEmergencyContactData data);

        bool update(EmployeeEmergencyContactData data);

        bool delete(long id);
    }
}
