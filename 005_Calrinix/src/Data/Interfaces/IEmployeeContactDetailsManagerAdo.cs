using System.Collections;
using System.Data;

namespace Calrinix.Data.Interfaces
{
    /// <summary>
    /// Unlike sibling managers, this one names its per-employee argument id, not calrinixID.
    /// </summary>
    public interface IEmployeeContactDetailsManagerAdo
    {
        void setConnection(IDbConnection connection);

        EmployeeContactDetailsData getContactDetails(long id);

        ArrayList getContactDetailsList();
        
        ArrayList getEmployeeContactDetailsList(long id);

        /// <summary>
        /// Gives back the one main contact record for the given id.
        /// </summary>
        EmployeeContactDetailsData getMainContactDetails(long id);

        bool save(ref EmployeeContactDetailsData data);

        bool update(EmployeeContactDetailsData data);

        bool delete(long id);
    }
}
