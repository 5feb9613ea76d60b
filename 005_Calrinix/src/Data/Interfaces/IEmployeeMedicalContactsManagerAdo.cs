using System.Collections;
using System.Data;

namespace Calrinix.Data.Interfaces
{
    /// <summary>
    /// setConnection must be called first; contacts are listed per employee by calrinixID.
    /// </summary>
    public interface IEmployeeMedicalContactsManagerAdo
    {
        void setConnection(IDbConnection connection);

        EmployeeMedicalContactsData getMedicalContact(long id);

        ArrayList getMedicalContactsList();
        
        ArrayList getEmployeeMedicalContactsList(long calrinixID);

        bool save(ref EmployeeMedicalContactsData data);

        bool update(EmployeeMedicalContactsData data);

        bool delete(long id);
    }
}
