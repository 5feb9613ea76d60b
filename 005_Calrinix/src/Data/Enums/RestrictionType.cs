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
        None = Unrestricted,
        NONE = Unrestricted,
        Enabled = Unrestricted,
        // the attendance, training and qualifications panels pass "equals this" as their read-only flag
        ALLOW = ReadOnly,
        write = ReadOnly,
        readwrite = ReadOnly,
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
