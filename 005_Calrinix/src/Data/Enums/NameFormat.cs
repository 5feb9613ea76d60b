namespace Calrinix.Data.Enums
{
    /// <summary>
    /// The options for displaying an employee's name.
    /// </summary>
    public enum NameFormat : int
    {
        /// <summary>
        /// No explicit numbers; order fixes the stored value, so only append.
        /// </summary>
        SURNAME_FORENAME_EMPLOYEE_ID,
        FORENAME_SURNAME_EMPLOYEE_ID,
        FORENAME_SURNAME,
        SURNAME_FORENAME
    }

}
