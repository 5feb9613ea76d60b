/*
 * Declares the data contract for error records, fetched by id, listed, saved and deleted; it has
 * no update method.
 */
using System.Data;
using System.Collections;

namespace Calrinix.Data.Interfaces
{
    public interface ISageErrorsManagerAdo
    {
        void setConnection(System.Data.IDbConnection connection);
        
        SageErrorsData getSageError(long id);
        ArrayList getSageErrorList();

        bool save(ref SageErrorsData data);
        bool delete(long id);
    }
}
