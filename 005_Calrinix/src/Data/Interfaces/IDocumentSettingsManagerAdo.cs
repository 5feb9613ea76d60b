/*
 * Document settings store keyed by long id, with no list method; only single-record get, save,
 * update and delete.
 */
using System.Data;

namespace Calrinix.Data.Interfaces
{
    public interface IDocumentSettingsManagerAdo
    {
        void setConnection(IDbConnection connection);

        DocumentSettingsData getDocumentSettings(long id);

        bool save(ref DocumentSettingsData data);

        bool update(DocumentSettingsData data);

        bool delete(long id);
    }
}
