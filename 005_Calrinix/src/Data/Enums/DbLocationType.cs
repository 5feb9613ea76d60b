namespace Calrinix.Data.Enums
{
    /// <summary>
    /// Enumeration of connection string types for standard ADO data connections.
    /// </summary>
    /// <remarks>Shared between Calrinix.Data/CalrinixConnection and Calrinix.Controls/CalrinixSettings.
    /// 
    /// Copy this class from source Calrinix.Controls where it appears in every application in order to maintain common definition.</remarks>
    public enum DbLocationType {
        /// <summary>
        /// Connection appropriate for when SQL server database designated by a Data Source Name (DSN).
        /// </summary>
        ByDsn,  //e.g. "DSN=Valid DSN Name"

        /// <summary>
        /// Connection appropriate for constructing a DSN-less connection in terms of database name, username, and password.
        /// </summary>
        DsnLess //e.g. DATA SOURCE <ip address>;PERSIST SECURITY INFO=False;DATABASE=EmployersafeHRv5;Integrated Security=True
    };//enum
}
