namespace Calrinix.Data.Enums
{
    /// <summary>
    /// Enumeration of options to check for updates when starting an application.
    /// </summary>
    /// <remarks>Shared between Calrinix.Controls.CalrinixUpdate and Calrinix.Controls.CalrinixSettings.
    /// 
    /// Copy this class from source Calrinix.Controls where it appears in every application in order to maintain common definition.</remarks>
    public enum AutoUpdateState
    {
        /// <summary>
        /// Do not automatically check for updates.
        /// </summary>
        DontCheck,

        /// <summary>
        /// Normal updates: check only those upgrades which have been declared normal.
        /// </summary>
        NormalCheck,

        /// <summary>
        /// Prerelease updates: check normal and prerelease updates.
        /// </summary>
        PrereleaseCheck
    };//enum
}//namespace
