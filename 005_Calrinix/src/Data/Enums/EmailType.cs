using System.ComponentModel;

namespace Calrinix.Data.Enums
{
    /// <summary>
    /// A set of unique values relating to e-mail notifications sent in the event of creation or deletion requests.
    /// </summary>
    public enum EmailType : long
    {
        /// <summary>
        /// The notifications pertains to a request for changes to an employee's data.
        /// </summary>
        [Description("Change Request")]
        RequestChange = 1,

        /// <summary>
        /// The notification pertains to a request for deletion of an employee's data.
        /// </summary>
        [Description("Removal Request")]
        RequestRemoval = 2,

        /// <summary>
        /// The notification pertains to the supervisor's approval for changes to an employee.
        /// </summary>
        [Description("Change Authorised")]
        AuthorisedChange = 3,

        /// <summary>
        /// The notification pertains to the supervisor's rejection for changes to an employee.
        /// </summary>
        [Description("Removal Authorised")]
        AuthorisedRemoval = 4,

        /// <summary>
        /// The notification pertains to a new holiday request.
        /// </summary>
        [Description("Holiday Request")]
        HolidayRequest = 5,

        /// <summary>
        /// The notification pertains to the status of a holiday request.
        /// </summary>
        [Description("Holiday Authorisation")]
        HolidayAuthorisation = 6,

        /// <summary>
        /// The notification pertains to a rejected change request.
        /// </summary>
        [Description("Change Request Rejected")]
        ChangeRequestRejected = 7,

        /// <summary>
        /// The notification pertains to a rejected deletion request.
        /// </summary>
        [Description("Deletion Request Rejected")]
        DeletionRequestRejected = 8,

        /// <summary>
        /// The only value without a Description, so code reading descriptions gets no text for it;
        /// it also sits last at nine rather than zero, so a default EmailType is zero, which names
        /// no member, not Undefined. Values one to eight are kept in numbered pairs of request and
        /// outcome.
        /// </summary>
        Undefined = 9,

        // Names the callers use for the members above.
        [Description("Change Request")]
        EmployeeRequest = RequestChange,
        [Description("Change Request")]
        ChangeRequestReceived = RequestChange,
        [Description("Change Request")]
        Change_Persons = RequestChange,
        [Description("Change Request")]
        NOTIFICATION = RequestChange,
        [Description("Change Request")]
        Updated = RequestChange,
        [Description("Removal Request")]
        TaskRequest = RequestRemoval,
        [Description("Removal Request")]
        Removal_Persons = RequestRemoval,
        [Description("Change Authorised")]
        EmployeeAcceptance = AuthorisedChange,
        [Description("Change Authorised")]
        RequestApproval = AuthorisedChange,
        [Description("Removal Authorised")]
        TaskAuthorized = AuthorisedRemoval,
        [Description("Removal Authorised")]
        RequestDeletionApproval = AuthorisedRemoval,
        [Description("Holiday Request")]
        SendHolidayRequest = HolidayRequest,
        [Description("Holiday Request")]
        SendAbsenceRequest = HolidayRequest,
        [Description("Holiday Request")]
        Absence = HolidayRequest,
        [Description("Holiday Authorisation")]
        HolidayRequestStatus_6 = HolidayAuthorisation,
        [Description("Change Request Rejected")]
        RequestRejection = ChangeRequestRejected,
        Unknown = Undefined
    }// End EmailType enum
}// End Calrinix.Data.Enums namespace
