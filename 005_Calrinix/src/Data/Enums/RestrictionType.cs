namespace Calrinix.Data.Enums
{
    /// <summary>
    /// Possible restrictions for areas of the application.
    /// </summary>
    public enum RestrictionType : int
    {
        /// <summary>
        /// The area of the application is unrestricted.
        /// </summary>
        Unrestricted = 0,

        /// <summary>
        /// The area of the application is read-only.
        /// </summary>
        ReadOnly = 1,

        /// <summary>
        /// The area of the application is inaccessible.
        /// </summary>
        NoAccess = 2,

        // Names the callers use for the members above.
        ALLOW = Unrestricted,
        None = Unrestricted,
        NONE = Unrestricted,
        write = Unrestricted,
        readwrite = Unrestricted,
        Enabled = Unrestricted,
        READ_ONLY = ReadOnly,
        Readonly = ReadOnly,
        Viewer = ReadOnly,
        Hidden = ReadOnly,
        Noaccess = NoAccess,
        Denied = NoAccess,
        Disabled = NoAccess,
        HideControl = NoAccess
    }//enum
}
