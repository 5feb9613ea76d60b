using System.Data;

namespace Calrinix.Data.Interfaces.SelfService
{
    /// <summary>
    /// The interface for an application of Self-Service settings.
    /// </summary>
    public interface ISelfServiceEmailSettingsManagerAdo
    {
        /// <summary>
        /// Call before any other member; the others depend on this connection.
        /// </summary>
        void setConnection(IDbConnection connection);

        /// <summary>
        /// Gets an instance of <see cref="SelfServiceEmailSettingsData"/> with its information.
        /// </summary>
        /// <returns>An instance of <see cref="SelfServiceEmailSettingsData"/></returns>
        SelfServiceEmailSettingsData getSelfServiceEmailSettings();

        /// <summary>
        /// Takes data by ref so the stored ID can be written back; update takes it by value because
        /// the ID already exists.
        /// </summary>
        bool save(ref SelfServiceEmailSettingsData data);

        bool update(SelfServiceEmailSettingsData data);
    }
}
