/*
 * Contract for a single database connection that also acts as a factory for every data manager.
 * Callers set the connection string, ask what kind of database it is, and request the manager they
 * need. The manager getters take no arguments. Each manager interface declared here has its own
 * setConnection taking an IDbConnection, the type that getConnection returns. The SelfService
 * using resolves the email settings manager type.
 */
using System;
using System.Data;
using Calrinix.Data.Interfaces.SelfService;

namespace Calrinix.Data.Interfaces
{
    /// <summary>
    /// An interface defining a connection to a database.
    /// </summary>
    public interface IAdoConnection
    {
        /// <summary>
        /// Gets the Self Service Email Settings manager.
        /// </summary>
        /// <returns>An instance of <see cref="ISelfServiceEmailSettingsManagerAdo"/>.</returns>
        ISelfServiceEmailSettingsManagerAdo getSelfServiceEmailSettingsManagerAdo();

        /// <summary>
        /// The restrictions manager; profile restrictions have a separate getter at the end.
        /// </summary>
        IRestrictionsManagerAdo getRestrictionsManagerAdo();

        IDbConnection getConnection(Boolean open);

        /// <summary>
        /// Entry point for establishing the connection.
        /// </summary>
        /// <param name="connectionString">The string of parameters with which to attempt the connection.</param>
        void setConnection(String connectionString);

        String getDatabaseLocation();

        /// <summary>
        /// There are two separate checks rather than one result, and nothing in the interface rules
        /// out both being false, so a caller should test each.
        /// </summary>
        Boolean isSQLServerConnection();

        Boolean isAccessConnection();

        String getDSN();

        /// <summary>
        /// Three option getters: options, option properties and option types.
        /// </summary>
        IOptionManagerAdo getOptionManagerAdo();

        IOptionPropertiesManagerAdo getOptionPropertiesManagerAdo();

        IOptionTypeManagerAdo getOptionTypeManagerAdo();

        /// <summary>
        /// Three login getters: logins, profiles and department locations.
        /// </summary>
        ILoginManagerAdo getLoginManagerAdo();

        ILoginProfileManagerAdo getLoginProfileManagerAdo();

        ILoginDepartmentLocationManagerAdo getLoginDepartmentLocationManagerAdo();

        ILicenceManagerAdo getLicenceManagerAdo();

        IEmployeeManagerAdo getEmployeeManagerAdo();

        IEmployeeAttendanceManagerAdo getEmployeeAttendanceManagerAdo();

        IEmployeeBankManagerAdo getEmployeeBankManagerAdo();

        IEmployeeBenefitManagerAdo getEmployeeBenefitManagerAdo();

        IEmployeeContactDetailsManagerAdo getEmployeeContactDetailsManagerAdo();

        IEmployeeDisciplinaryManagerAdo getEmployeeDisciplinaryManagerAdo();

        IEmployeeDocumentManagerAdo getEmployeeDocumentManagerAdo();

        IEmployeeEmergencyContactManagerAdo getEmployeeEmergencyContactManagerAdo();

        IEmployeeEntitlementManagerAdo getEmployeeEntitlementManagerAdo();

        IEmployeeGrievanceManagerAdo getEmployeeGrievanceManagerAdo();

        IEmployeeHolidayYearManagerAdo getEmployeeHolidayYearManagerAdo();

        IEmployeeJobManagerAdo getEmployeeJobManagerAdo();

        IEmployeeLeaverManagerAdo getEmployeeLeaverManagerAdo();

        IEmployeeMediaManagerAdo getEmployeeMediaManagerAdo();

        IEmployeeMedicalContactsManagerAdo getEmployeeMedicalContactsManagerAdo();

        /// <summary>
        /// Named getNoteManagerAdo without the Employee prefix, although it returns
        /// IEmployeeNoteManagerAdo.
        /// </summary>
        IEmployeeNoteManagerAdo getNoteManagerAdo();

        IEmployeeQualificationManagerAdo getEmployeeQualificationManagerAdo();

        IEmployeeTrainingManagerAdo getEmployeeTrainingManagerAdo();

        IEmployeeTrainingNeedManagerAdo getEmployeeTrainingNeedManagerAdo();

        IEmployeeVehicleDetailsManagerAdo getEmployeeVehicleDetailsManagerAdo();

        IEmployeeWorkPatternManagerAdo getEmployeeWorkPatternManagerAdo();

        ICompanyManagerAdo getCompanyManagerAdo();

        IDocumentSettingsManagerAdo getDocumentSettingsManagerAdo();

        IHolidayParametersManagerAdo getHolidayParametersManagerAdo();

        ISystemParametersManagerAdo getSystemParametersManagerAdo();

        IHolidayStatutoryManagerAdo getHolidayStatutoryManagerAdo();

        IHolidayYearManagerAdo getHolidayYearManagerAdo();

        IEntitlementsManagerAdo getEntitlementsManagerAdo();

        /// <summary>
        /// The EHS managers are named through Data.Interfaces.EHS, a namespace the usings do not
        /// import; inside Calrinix.Data.Interfaces this resolves to Calrinix.Data.Interfaces.EHS.
        /// </summary>
        Data.Interfaces.EHS.IEHSRiskAssessmentManagerAdo getEHSRiskAssessmentManagerAdo();

        Data.Interfaces.EHS.IEHSHazardRiskManagerAdo getEHSHazardRiskManagerAdo();

        Data.Interfaces.EHS.IEHSAccidentManagerAdo getEHSAccidentManagerAdo();

        Data.Interfaces.EHS.IEHSAccidentWitnessManagerAdo getEHSAccidentWitnessManagerAdo();

        Data.Interfaces.EHS.IEHSTaskManagerAdo getEHSTaskManagerAdo();

        Data.Interfaces.EHS.IEHSTaskSubtaskManagerAdo getEHSTaskSubtaskManagerAdo();

        ITrainingNeedManagerAdo getTrainingNeedManagerAdo();

        IFtpSettingsManagerAdo getFtpSettingsManagerAdo();

        IVersionManagerAdo getVersionManagerAdo();

        /// <summary>
        /// Three Sage link managers: allowed machines, employee mapping and errors.
        /// </summary>
        ISageAllowedMachinesManagerAdo getSageAllowedMachinesManagerAdo();

        ISageEmployeeMappingManagerAdo getSageEmployeeMappingManagerAdo();

        ISageErrorsManagerAdo getSageErrorsManagerAdo();

        IWFTaskManagerAdo getWFTaskManagerAdo();

        /// <summary>
        /// Returns the absence event store, whose methods use Pascal case, unlike most of the
        /// managers here.
        /// </summary>
        IAbsenceEventManagerAdo getAbsenceEventManagerAdo();

        IProgramOptionsManagerAdo getProgramOptionsManagerAdo();

        /// <summary>
        /// All three change request managers below extend IChangeRequestManagerAdo, so each also
        /// has delete(long) and setConnection.
        /// </summary>
        IContactDetailsChangeRequestManagerAdo getContactDetailsChangeRequestManagerAdo();

        IEmployeeDetailsChangeRequestManagerAdo getEmployeeDetailsChangeRequestManagerAdo();

        IEmergencyDetailsChangeRequestManagerAdo getEmergencyDetailsChangeRequestManagerAdo();

        ISelfServiceRequestGroupManagerAdo getSelfServiceRequestGroupManagerAdo();

        IEmailTemplatesManagerAdo getEmailTemplatesManagerAdo();

        /// <summary>
        /// Gets the profile restrictions manager.
        /// </summary>
        /// <returns>A manager for profile restrictions.</returns>
        IProfileRestrictionsManagerAdo getProfileRestrictionsManagerAdo();

    }//interface
}
