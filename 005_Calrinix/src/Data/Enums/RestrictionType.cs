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
        NoAccess = 2
    }//enum
}
