/*
 * Declares the data contract for profile restriction records, returned in typed generic lists,
 * with fetch by id, a list per login profile, and insert, update and delete.
 */
using System.Data;
using System.Collections.Generic;

namespace Calrinix.Data.Interfaces
{
    public interface IProfileRestrictionsManagerAdo
    {
        void setConnection(System.Data.IDbConnection connection);

        ProfileRestrictionsData getProfileRestrictionsDetails(long id);
        List<ProfileRestrictionsData> getProfileRestrictionsList();
        bool save(ref ProfileRestrictionsData data);
        bool update(ProfileRestrictionsData data);
        bool delete(long id);
        /// <summary>
        /// Filters restrictions by a LoginProfileId, which is named in Pascal case unlike the other
        /// parameters.
        /// </summary>
        List<ProfileRestrictionsData> getLoginProfileProfileRestrictionsList(long LoginProfileId);
    }
}
