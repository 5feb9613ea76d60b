/*
 * Declares the data contract for self-service request groups, fetched by id, listed through
 * getList as a typed generic list, and inserted, updated or deleted.
 */
using System.Data;
using System.Collections.Generic;

namespace Calrinix.Data.Interfaces
{
    public interface ISelfServiceRequestGroupManagerAdo
    {
        void setConnection(System.Data.IDbConnection connection);

        SelfServiceRequestGroupData getSelfServiceRequest(long id);
        
        bool save(ref SelfServiceRequestGroupData data);
        bool update(SelfServiceRequestGroupData data);
        bool delete(long id);
        List<SelfServiceRequestGroupData> getList();
    }
}
