/*
 * Name display orders as ints counted from 0. The two formats that include the employee ID come
 * first, FORENAME_SURNAME is 2 and SURNAME_FORENAME is 3, and every later name aliases 2 or 3.
 */
namespace Calrinix.Data.Enums
{
    /// <summary>
    /// The options for displaying an employee's name.
    /// </summary>
    public enum NameFormat : int
    {
        /// <summary>
        /// Value 0, which is also what an uninitialised field holds.
        /// </summary>
        SURNAME_FORENAME_EMPLOYEE_ID,
        FORENAME_SURNAME_EMPLOYEE_ID,
        FORENAME_SURNAME,
        SURNAME_FORENAME,

        // Names the callers use for the members above.
        SurnameFirst = SURNAME_FORENAME,
        /// <summary>
        /// These aliases all equal 3, so a switch can carry only one case label for the whole
        /// group.
        /// </summary>
        SURNAME_COMMA_FIRSTNAME = SURNAME_FORENAME,
        LastNameFirst = SURNAME_FORENAME,
        SURNAME_FIRSTNAMES = SURNAME_FORENAME,
        LastnameFirstname = SURNAME_FORENAME,
        SurnameForename = SURNAME_FORENAME,
        LastFirst = SURNAME_FORENAME,
        SurnameForenames = SURNAME_FORENAME,
        LASTNAME_COMMA_FOREMNAME = SURNAME_FORENAME,
        LAST_FIRST_MI = SURNAME_FORENAME,
        SURENAME_FORENAME_INITIALS = SURNAME_FORENAME,
        /// <summary>
        /// From here the aliases equal 2.
        /// </summary>
        ForenameFirst = FORENAME_SURNAME,
        FirstnameSurname = FORENAME_SURNAME,
        FirstLast = FORENAME_SURNAME,
        FullName = FORENAME_SURNAME,
        ForenameSurname = FORENAME_SURNAME,
        FirstInitialLastname = FORENAME_SURNAME,
        Forename = FORENAME_SURNAME,
        Initial = FORENAME_SURNAME
    }

}
