/*
 * Numeric codes and choices used by payroll records; the AbsenceCodeEnum values are set
 * explicitly, and the other enums start at zero.
 */
namespace Calrinix.SageLink.Payroll
{
    public enum AbsenceCodeEnum
    {
        Authorised = 5,
        HolidayBooked = 6,
        Unauthorised = 8,
        Medical = 9,
        Compassionate = 11,
        Maternity = 12,
        Paternity = 13,
        Sick = 14,
        Bereavement = 15,
        Stress = 16,
        Injury = 17
    }

    public enum DirectorStatusEnum
    {
        NonDirector = 0,
        DirectorYtd = 1,
        DirectorTables = 2
    }

    public enum GenderEnum
    {
        Male = 0,
        Female = 1
    }

    public enum HalfDayTypeEnum
    {
        FullDay = 0,
        /// <summary>
        /// Implicit numbering makes Morning 1 and Afternoon 2.
        /// </summary>
        Morning,
        Afternoon
    }
}
