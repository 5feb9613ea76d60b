/*
 * Employee media store with a single-record lookup by calrinixID and no delete method.
 */
using System.Collections;
using System.Data;

namespace Calrinix.Data.Interfaces
{
    public interface IEmployeeMediaManagerAdo
    {
        void setConnection(IDbConnection connection);

        EmployeeMediaData getMedia(long id);

        EmployeeMediaData getEmployeeMedia(long calrinixID);

        ArrayList getMediaList();
        
        bool save(ref EmployeeMediaData data);

        bool update(EmployeeMediaData data);

        /// <summary>
        /// sqlErrors is out, so it is always assigned on a normal return.
        /// </summary>
        bool updatePicturePath(string newFilename, string oldFilename, out ArrayList sqlErrors);
    }
}
