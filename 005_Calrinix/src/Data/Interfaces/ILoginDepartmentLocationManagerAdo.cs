/*
 * Declares the data contract for login department-location rows, listed by user id string or by
 * login id and saved singly or as a list for one login.
 */
using System.Data;
using System.Collections;

namespace Calrinix.Data.Interfaces
{
    public interface ILoginDepartmentLocationManagerAdo
    {
        void setConnection(System.Data.IDbConnection connection);

        LoginDepartmentLocationData getLoginDepartmentLocation(long id);
        /// <summary>
        /// The two list overloads differ by key: a userID string or a numeric loginID.
        /// </summary>
        ArrayList getLoginDepartmentLocationList(string userID);
        ArrayList getLoginDepartmentLocationList(long loginID);

        /// <summary>
        /// The list save takes the loginID together with an untyped ArrayList, next to the
        /// single-record ref save.
        /// </summary>
        bool save(long loginID, ArrayList list);
        bool save(ref LoginDepartmentLocationData data);
        bool update(LoginDepartmentLocationData data);
        bool delete(long id);
    }
}
