/*
 * Subclass of the email settings data class whose internal constructor hands its clsBaseDB to the
 * base.
 */
using DataAccess.Common;

namespace DataAccess.EmailSettings
{
    public class clsEmailSettingsDB : clsEmailSettingsDB_Base
    {
        internal clsEmailSettingsDB(clsBaseDB db)
            : base(db) { }
    }
}
