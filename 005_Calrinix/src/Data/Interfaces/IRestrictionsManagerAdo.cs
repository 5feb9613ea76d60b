/*
 * Declares the data contract for restriction records, fetched by id or key, listed in full or by
 * CalrinixProduct, and inserted, updated or deleted, with typed generic lists.
 */
using System.Data;
using System.Collections.Generic;
using Calrinix.Data;
using Calrinix.Data.Enums;

namespace Calrinix.Data.Interfaces
{
    public interface IRestrictionsManagerAdo
    {
        void setConnection(System.Data.IDbConnection connection);

        RestrictionsData getRestrictionsDetails(long id);
        List<RestrictionsData> getRestrictionsList();
        bool save(ref RestrictionsData data);
        bool update(RestrictionsData data);
        bool delete(long id);
        /// <summary>
        /// Filters the list by a CalrinixProduct value.
        /// </summary>
        List<RestrictionsData> getRestrictionsList(CalrinixProduct product);
        /// <summary>
        /// Looks up by a restrictionKey string instead of the numeric id.
        /// </summary>
        RestrictionsData getRestrictionsDetails(string restrictionKey);
    }
}
