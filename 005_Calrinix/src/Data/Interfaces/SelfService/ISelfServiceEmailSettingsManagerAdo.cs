/*
 * Self Service email settings store; its data type comes from Calrinix.Data.SelfService, and the
 * list is a generic List rather than an ArrayList.
 */
using System.Data;
using Calrinix.Data.SelfService;
using System.Collections.Generic;

namespace Calrinix.Data.Interfaces.SelfService
{
    public interface ISelfServiceEmailSettingsManagerAdo
    {
        void setConnection(System.Data.IDbConnection connection);

        SelfServiceEmailSettingsData getSelfServiceEmailSettingsDetails(long id);
        List<SelfServiceEmailSettingsData> getSelfServiceEmailSettingsList();
        bool save(ref SelfServiceEmailSettingsData data);
        bool update(SelfServiceEmailSettingsData data);
        bool delete(long id);
    }
}
