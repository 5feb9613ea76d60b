using System.ComponentModel;

namespace Calrinix.Data.Enums
{
    /// <summary>
    /// A set of options associated with change request categories.
    /// </summary>
    public enum RequestCategory : int
    {
        /// <summary>
        /// Increment of contact details.
        /// </summary>
        [Description("Employee Contact Details")]
        ContactDetails = 0,

        /// <summary>
        /// Increment of employee details.
        /// </summary>
        [Description("Employee Details")]
        EmpDetails = 1,

        /// <summary>
        /// Increment of emergency contacts.
        /// </summary>
        [Description("Emergency Contact")]
        EmergencyContact = 2,

        /// <summary>
        /// Increment of personal details.
        /// </summary>
        [Description("Personal Details")]
        PersonalDetails = 3,

        /// <summary>
        /// Request for holidays.
        /// </summary>
        [Description("Holiday Request")]
        HolidayRequest = 4,

        /// <summary>
        /// An authorisation or rejection of a holiday request.
        /// </summary>
        [Description("Holiday Authorisation")]
        HolidayAuthorisation = 5,

        /// <summary>
        /// Request for an absence.
        /// </summary>
        [Description("Absence Request")]
        AbsenceRequest = 6,

        // Names the callers use for the members above.
        [Description("Employee Contact Details")]
        Change = ContactDetails,
        [Description("Employee Details")]
        EMPLOYEE_DETAILS_CHANGE_REQUEST = EmpDetails,
        [Description("Emergency Contact")]
        EMERGENCY_DETAILS = EmergencyContact,
        [Description("Emergency Contact")]
        EmergencyInformation = EmergencyContact,
        [Description("Personal Details")]
        PersonalInformation = PersonalDetails,
        [Description("Holiday Request")]
        HOLIDAYS_6 = HolidayRequest,
        [Description("Holiday Request")]
        Holiday = HolidayRequest
    }//enum
}//namespace
