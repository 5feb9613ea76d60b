/*
 * Exposes application settings from the appSettings and connectionStrings sections as typed static
 * properties, so callers do not touch ConfigurationManager directly. Most members are visibility
 * flags, one per screen feature and per role, and each is true only when its key holds exactly
 * "Yes". The rest turn keys into booleans, an integer, colour strings, connection strings and
 * paths. The class holds no fields, so every getter reads configuration again on each call and no
 * call order is required. The database module section parses the "ConnectionString" setting with
 * regular expressions to recover its server, database, user and password parts.
 */
using System;
using System.Web.UI;
using System.Configuration;

namespace SystemSettings
{
    /// <summary>
    /// Static and stateless, so a caller that reads a flag in a loop pays for a configuration
    /// lookup each time. A missing key never throws in the flag, colour or path getters; they fall
    /// back to false, empty or null as noted per member. The Convert-based getters near the end
    /// throw on malformed values, and TimeSheetConn throws when its entry is absent.
    /// </summary>
    public static class clsAppConfig
    {
        #region Employee Functionality

        /// <summary>
        /// Employee-role flag. The E prefix marks employee keys, and the manager, team leader, HR
        /// and admin regions repeat the same feature names with M, T, H and A prefixes. Each flag
        /// reads only its own key, so enabling a feature for one role never enables it for another.
        /// </summary>
        public static bool IsShowPhoneListEmployee
        {
            get
            {
                // The null check guards the second lookup, because a missing key yields null and
                // calling ToString on null would throw. The comparison is ordinal and
                // case-sensitive: "Yes" gives true, while "yes", "YES", "True" or "Yes " with a
                // trailing space all give false.
                if (ConfigurationManager.AppSettings["EShowPhoneList"] != null &&
                   ConfigurationManager.AppSettings["EShowPhoneList"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    // Reached both for a missing key and for any value other than exactly Yes, so
                    // an absent entry and an explicit No behave the same.
                    return false;
                }

            }
        }
        public static bool IsShowMedicalDetailsEmployee
        {
            get
            {
                if (ConfigurationManager.AppSettings["EShowMedicalDetails"] != null &&
                   ConfigurationManager.AppSettings["EShowMedicalDetails"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        /// <summary>
        /// Independent of IsShowPersonalDetailsEmployee and IsShowMedicalDetailsEmployee. Each
        /// reads a different key, so switching one of them on leaves the others as they are.
        /// </summary>
        public static bool IsShowDetailedPersonalInformationEmployee
        {
            get
            {
                if (ConfigurationManager.AppSettings["EShowDetailedPersonalInformation"] != null &&
                   ConfigurationManager.AppSettings["EShowDetailedPersonalInformation"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        /// <summary>
        /// Paired by name with IsShowTeamHolidaysEmployee, but the two keys are evaluated
        /// separately. Both, one or neither can be true, and the class does not force the broader
        /// flag to imply the narrower one.
        /// </summary>
        public static bool IsShowAllHolidaysEmployee
        {
            get
            {
                if (ConfigurationManager.AppSettings["EShowAllHolidays"] != null &&
                   ConfigurationManager.AppSettings["EShowAllHolidays"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowTeamHolidaysEmployee
        {
            get
            {
                if (ConfigurationManager.AppSettings["EShowTeamHolidays"] != null &&
                   ConfigurationManager.AppSettings["EShowTeamHolidays"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        /// <summary>
        /// Separate from IsShowContactDetailsEmployee. A configuration that sets only
        /// EShowContactDetails to Yes still returns false here.
        /// </summary>
        public static bool IsShowEmergencyContactEmployee
        {
            get
            {
                if (ConfigurationManager.AppSettings["EShowEmergencyContact"] != null &&
                   ConfigurationManager.AppSettings["EShowEmergencyContact"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowContactDetailsEmployee
        {
            get
            {
                if (ConfigurationManager.AppSettings["EShowContactDetails"] != null &&
                   ConfigurationManager.AppSettings["EShowContactDetails"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowPersonalDetailsEmployee
        {
            get
            {
                if (ConfigurationManager.AppSettings["EShowPersonalDetails"] != null &&
                   ConfigurationManager.AppSettings["EShowPersonalDetails"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowAbsencesEmployee
        {
            get
            {
                if (ConfigurationManager.AppSettings["EShowAbsences"] != null &&
                   ConfigurationManager.AppSettings["EShowAbsences"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowMyDepartmentEmployee
        {
            get
            {
                if (ConfigurationManager.AppSettings["EShowMyDepartment"] != null &&
                   ConfigurationManager.AppSettings["EShowMyDepartment"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowQualificationsEmployee
        {
            get
            {
                if (ConfigurationManager.AppSettings["EShowQualifications"] != null &&
                   ConfigurationManager.AppSettings["EShowQualifications"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        /// <summary>
        /// First of three training-related employee flags. Training, TrainingNeeds and
        /// TrainingProfiles each have their own key, and none of them depends on the others.
        /// </summary>
        public static bool IsShowTrainingEmployee
        {
            get
            {
                if (ConfigurationManager.AppSettings["EShowTraining"] != null &&
                   ConfigurationManager.AppSettings["EShowTraining"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowTrainingNeedsEmployee
        {
            get
            {
                if (ConfigurationManager.AppSettings["EShowTrainingNeeds"] != null &&
                   ConfigurationManager.AppSettings["EShowTrainingNeeds"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowTrainingProfilesEmployee
        {
            get
            {
                if (ConfigurationManager.AppSettings["EShowTrainingProfiles"] != null &&
                   ConfigurationManager.AppSettings["EShowTrainingProfiles"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowDocumentsEmployee
        {
            get
            {
                if (ConfigurationManager.AppSettings["EShowDocuments"] != null &&
                   ConfigurationManager.AppSettings["EShowDocuments"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowAppraisalsEmployee
        {
            get
            {
                if (ConfigurationManager.AppSettings["EShowAppraisals"] != null &&
                   ConfigurationManager.AppSettings["EShowAppraisals"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }

        /// <summary>
        /// The only flag that does not begin with Show and the only one that exists for the
        /// employee role alone. None of the other role regions has a matching password-change key
        /// or property in this class.
        /// </summary>
        public static bool IsAllowPasswordChangeEmployee
        {
            get
            {
                if (ConfigurationManager.AppSettings["EAllowPasswordChange"] != null &&
                   ConfigurationManager.AppSettings["EAllowPasswordChange"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }

        #endregion
        #region Manager Functionality

        /// <summary>
        /// Start of the manager flags, read from keys with an M prefix. The feature list mirrors
        /// the employee region except that there is no password-change flag, and the same exact
        /// "Yes" rule decides each result.
        /// </summary>
        public static bool IsShowPhoneListManager
        {
            get
            {
                if (ConfigurationManager.AppSettings["MShowPhoneList"] != null &&
                   ConfigurationManager.AppSettings["MShowPhoneList"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        /// <summary>
        /// Reads MShowMedicalDetails only. The employee setting for the same feature has no
        /// influence on the result.
        /// </summary>
        public static bool IsShowMedicalDetailsManager
        {
            get
            {
                if (ConfigurationManager.AppSettings["MShowMedicalDetails"] != null &&
                   ConfigurationManager.AppSettings["MShowMedicalDetails"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowDetailedPersonalInformationManager
        {
            get
            {
                if (ConfigurationManager.AppSettings["MShowDetailedPersonalInformation"] != null &&
                   ConfigurationManager.AppSettings["MShowDetailedPersonalInformation"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowAllHolidaysManager
        {
            get
            {
                if (ConfigurationManager.AppSettings["MShowAllHolidays"] != null &&
                   ConfigurationManager.AppSettings["MShowAllHolidays"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowTeamHolidaysManager
        {
            get
            {
                if (ConfigurationManager.AppSettings["MShowTeamHolidays"] != null &&
                   ConfigurationManager.AppSettings["MShowTeamHolidays"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowEmergencyContactManager
        {
            get
            {
                if (ConfigurationManager.AppSettings["MShowEmergencyContact"] != null &&
                   ConfigurationManager.AppSettings["MShowEmergencyContact"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowContactDetailsManager
        {
            get
            {
                if (ConfigurationManager.AppSettings["MShowContactDetails"] != null &&
                   ConfigurationManager.AppSettings["MShowContactDetails"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowPersonalDetailsManager
        {
            get
            {
                if (ConfigurationManager.AppSettings["MShowPersonalDetails"] != null &&
                   ConfigurationManager.AppSettings["MShowPersonalDetails"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowAbsencesManager
        {
            get
            {
                if (ConfigurationManager.AppSettings["MShowAbsences"] != null &&
                   ConfigurationManager.AppSettings["MShowAbsences"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowMyDepartmentManager
        {
            get
            {
                if (ConfigurationManager.AppSettings["MShowMyDepartment"] != null &&
                   ConfigurationManager.AppSettings["MShowMyDepartment"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowQualificationsManager
        {
            get
            {
                if (ConfigurationManager.AppSettings["MShowQualifications"] != null &&
                   ConfigurationManager.AppSettings["MShowQualifications"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowTrainingManager
        {
            get
            {
                if (ConfigurationManager.AppSettings["MShowTraining"] != null &&
                   ConfigurationManager.AppSettings["MShowTraining"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowTrainingNeedsManager
        {
            get
            {
                if (ConfigurationManager.AppSettings["MShowTrainingNeeds"] != null &&
                   ConfigurationManager.AppSettings["MShowTrainingNeeds"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowTrainingProfilesManager
        {
            get
            {
                if (ConfigurationManager.AppSettings["MShowTrainingProfiles"] != null &&
                   ConfigurationManager.AppSettings["MShowTrainingProfiles"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowDocumentsManager
        {
            get
            {
                if (ConfigurationManager.AppSettings["MShowDocuments"] != null &&
                   ConfigurationManager.AppSettings["MShowDocuments"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowAppraisalsManager
        {
            get
            {
                if (ConfigurationManager.AppSettings["MShowAppraisals"] != null &&
                   ConfigurationManager.AppSettings["MShowAppraisals"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        #endregion
        #region Team Leader Functionality

        /// <summary>
        /// Start of the team leader flags. Property names end in TeamLeader, but the keys use a
        /// single T prefix, such as "TShowPhoneList", so configuration entries must follow that
        /// short form.
        /// </summary>
        public static bool IsShowPhoneListTeamLeader
        {
            get
            {
                if (ConfigurationManager.AppSettings["TShowPhoneList"] != null &&
                   ConfigurationManager.AppSettings["TShowPhoneList"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowMedicalDetailsTeamLeader
        {
            get
            {
                if (ConfigurationManager.AppSettings["TShowMedicalDetails"] != null &&
                   ConfigurationManager.AppSettings["TShowMedicalDetails"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowDetailedPersonalInformationTeamLeader
        {
            get
            {
                if (ConfigurationManager.AppSettings["TShowDetailedPersonalInformation"] != null &&
                   ConfigurationManager.AppSettings["TShowDetailedPersonalInformation"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowAllHolidaysTeamLeader
        {
            get
            {
                if (ConfigurationManager.AppSettings["TShowAllHolidays"] != null &&
                   ConfigurationManager.AppSettings["TShowAllHolidays"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowTeamHolidaysTeamLeader
        {
            get
            {
                if (ConfigurationManager.AppSettings["TShowTeamHolidays"] != null &&
                   ConfigurationManager.AppSettings["TShowTeamHolidays"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowEmergencyContactTeamLeader
        {
            get
            {
                if (ConfigurationManager.AppSettings["TShowEmergencyContact"] != null &&
                   ConfigurationManager.AppSettings["TShowEmergencyContact"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowContactDetailsTeamLeader
        {
            get
            {
                if (ConfigurationManager.AppSettings["TShowContactDetails"] != null &&
                   ConfigurationManager.AppSettings["TShowContactDetails"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowPersonalDetailsTeamLeader
        {
            get
            {
                if (ConfigurationManager.AppSettings["TShowPersonalDetails"] != null &&
                   ConfigurationManager.AppSettings["TShowPersonalDetails"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowAbsencesTeamLeader
        {
            get
            {
                if (ConfigurationManager.AppSettings["TShowAbsences"] != null &&
                   ConfigurationManager.AppSettings["TShowAbsences"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowMyDepartmentTeamLeader
        {
            get
            {
                if (ConfigurationManager.AppSettings["TShowMyDepartment"] != null &&
                   ConfigurationManager.AppSettings["TShowMyDepartment"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowQualificationsTeamLeader
        {
            get
            {
                if (ConfigurationManager.AppSettings["TShowQualifications"] != null &&
                   ConfigurationManager.AppSettings["TShowQualifications"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowTrainingTeamLeader
        {
            get
            {
                if (ConfigurationManager.AppSettings["TShowTraining"] != null &&
                   ConfigurationManager.AppSettings["TShowTraining"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowTrainingNeedsTeamLeader
        {
            get
            {
                if (ConfigurationManager.AppSettings["TShowTrainingNeeds"] != null &&
                   ConfigurationManager.AppSettings["TShowTrainingNeeds"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowTrainingProfilesTeamLeader
        {
            get
            {
                if (ConfigurationManager.AppSettings["TShowTrainingProfiles"] != null &&
                   ConfigurationManager.AppSettings["TShowTrainingProfiles"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowDocumentsTeamLeader
        {
            get
            {
                if (ConfigurationManager.AppSettings["TShowDocuments"] != null &&
                   ConfigurationManager.AppSettings["TShowDocuments"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowAppraisalsTeamLeader
        {
            get
            {
                if (ConfigurationManager.AppSettings["TShowAppraisals"] != null &&
                   ConfigurationManager.AppSettings["TShowAppraisals"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }

        #endregion
        #region HR Functionality

        /// <summary>
        /// Start of the HR flags, read from keys with an H prefix. The set of features matches the
        /// manager and team leader regions, and each property is evaluated on its own.
        /// </summary>
        public static bool IsShowPhoneListHR
        {
            get
            {
                if (ConfigurationManager.AppSettings["HShowPhoneList"] != null &&
                   ConfigurationManager.AppSettings["HShowPhoneList"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowMedicalDetailsHR
        {
            get
            {
                if (ConfigurationManager.AppSettings["HShowMedicalDetails"] != null &&
                   ConfigurationManager.AppSettings["HShowMedicalDetails"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowDetailedPersonalInformationHR
        {
            get
            {
                if (ConfigurationManager.AppSettings["HShowDetailedPersonalInformation"] != null &&
                   ConfigurationManager.AppSettings["HShowDetailedPersonalInformation"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowAllHolidaysHR
        {
            get
            {
                if (ConfigurationManager.AppSettings["HShowAllHolidays"] != null &&
                   ConfigurationManager.AppSettings["HShowAllHolidays"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowTeamHolidaysHR
        {
            get
            {
                if (ConfigurationManager.AppSettings["HShowTeamHolidays"] != null &&
                   ConfigurationManager.AppSettings["HShowTeamHolidays"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowEmergencyContactHR
        {
            get
            {
                if (ConfigurationManager.AppSettings["HShowEmergencyContact"] != null &&
                   ConfigurationManager.AppSettings["HShowEmergencyContact"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowContactDetailsHR
        {
            get
            {
                if (ConfigurationManager.AppSettings["HShowContactDetails"] != null &&
                   ConfigurationManager.AppSettings["HShowContactDetails"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowPersonalDetailsHR
        {
            get
            {
                if (ConfigurationManager.AppSettings["HShowPersonalDetails"] != null &&
                   ConfigurationManager.AppSettings["HShowPersonalDetails"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowAbsencesHR
        {
            get
            {
                if (ConfigurationManager.AppSettings["HShowAbsences"] != null &&
                   ConfigurationManager.AppSettings["HShowAbsences"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowMyDepartmentHR
        {
            get
            {
                if (ConfigurationManager.AppSettings["HShowMyDepartment"] != null &&
                   ConfigurationManager.AppSettings["HShowMyDepartment"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowQualificationsHR
        {
            get
            {
                if (ConfigurationManager.AppSettings["HShowQualifications"] != null &&
                   ConfigurationManager.AppSettings["HShowQualifications"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowTrainingHR
        {
            get
            {
                if (ConfigurationManager.AppSettings["HShowTraining"] != null &&
                   ConfigurationManager.AppSettings["HShowTraining"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        /// <summary>
        /// Declared ahead of the HR training-needs and training-profiles flags. Because the
        /// properties share no state, their order within the region has no effect.
        /// </summary>
        public static bool IsShowDocumentsHR
        {
            get
            {
                if (ConfigurationManager.AppSettings["HShowDocuments"] != null &&
                   ConfigurationManager.AppSettings["HShowDocuments"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowTrainingNeedsHR
        {
            get
            {
                if (ConfigurationManager.AppSettings["HShowTrainingNeeds"] != null &&
                   ConfigurationManager.AppSettings["HShowTrainingNeeds"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowTrainingProfilesHR
        {
            get
            {
                if (ConfigurationManager.AppSettings["HShowTrainingProfiles"] != null &&
                   ConfigurationManager.AppSettings["HShowTrainingProfiles"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowAppraisalsHR
        {
            get
            {
                if (ConfigurationManager.AppSettings["HShowAppraisals"] != null &&
                   ConfigurationManager.AppSettings["HShowAppraisals"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }

        #endregion
        #region Admin Functionality

        /// <summary>
        /// Start of the admin flags, read from keys with an A prefix. As in the other regions, a
        /// key that is absent reads as false instead of raising an error.
        /// </summary>
        public static bool IsShowPhoneListAdmin
        {
            get
            {
                if (ConfigurationManager.AppSettings["AShowPhoneList"] != null &&
                   ConfigurationManager.AppSettings["AShowPhoneList"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowMedicalDetailsAdmin
        {
            get
            {
                if (ConfigurationManager.AppSettings["AShowMedicalDetails"] != null &&
                   ConfigurationManager.AppSettings["AShowMedicalDetails"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowDetailedPersonalInformationAdmin
        {
            get
            {
                if (ConfigurationManager.AppSettings["AShowDetailedPersonalInformation"] != null &&
                   ConfigurationManager.AppSettings["AShowDetailedPersonalInformation"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowAllHolidaysAdmin
        {
            get
            {
                if (ConfigurationManager.AppSettings["AShowAllHolidays"] != null &&
                   ConfigurationManager.AppSettings["AShowAllHolidays"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowTeamHolidaysAdmin
        {
            get
            {
                if (ConfigurationManager.AppSettings["AShowTeamHolidays"] != null &&
                   ConfigurationManager.AppSettings["AShowTeamHolidays"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowEmergencyContactAdmin
        {
            get
            {
                if (ConfigurationManager.AppSettings["AShowEmergencyContact"] != null &&
                   ConfigurationManager.AppSettings["AShowEmergencyContact"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowContactDetailsAdmin
        {
            get
            {
                if (ConfigurationManager.AppSettings["AShowContactDetails"] != null &&
                   ConfigurationManager.AppSettings["AShowContactDetails"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowPersonalDetailsAdmin
        {
            get
            {
                if (ConfigurationManager.AppSettings["AShowPersonalDetails"] != null &&
                   ConfigurationManager.AppSettings["AShowPersonalDetails"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowAbsencesAdmin
        {
            get
            {
                if (ConfigurationManager.AppSettings["AShowAbsences"] != null &&
                   ConfigurationManager.AppSettings["AShowAbsences"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowMyDepartmentAdmin
        {
            get
            {
                if (ConfigurationManager.AppSettings["AShowMyDepartment"] != null &&
                   ConfigurationManager.AppSettings["AShowMyDepartment"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowQualificationsAdmin
        {
            get
            {
                if (ConfigurationManager.AppSettings["AShowQualifications"] != null &&
                   ConfigurationManager.AppSettings["AShowQualifications"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowTrainingAdmin
        {
            get
            {
                if (ConfigurationManager.AppSettings["AShowTraining"] != null &&
                   ConfigurationManager.AppSettings["AShowTraining"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowTrainingNeedsAdmin
        {
            get
            {
                if (ConfigurationManager.AppSettings["AShowTrainingNeeds"] != null &&
                   ConfigurationManager.AppSettings["AShowTrainingNeeds"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowTrainingProfilesAdmin
        {
            get
            {
                if (ConfigurationManager.AppSettings["AShowTrainingProfiles"] != null &&
                   ConfigurationManager.AppSettings["AShowTrainingProfiles"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowDocumentsAdmin
        {
            get
            {
                if (ConfigurationManager.AppSettings["AShowDocuments"] != null &&
                   ConfigurationManager.AppSettings["AShowDocuments"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
        public static bool IsShowAppraisalsAdmin
        {
            get
            {
                if (ConfigurationManager.AppSettings["AShowAppraisals"] != null &&
                   ConfigurationManager.AppSettings["AShowAppraisals"].ToString() == "Yes")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }

        #endregion

        /// <summary>
        /// A boolean switch that differs from the role flags above: it tests for the word True
        /// instead of Yes.
        /// </summary>
        public static bool TwoStageHolidayProcessAuthorization
        {
            get
            {
                // IsNullOrEmpty treats an empty value as off. The ordinal comparison then requires
                // exactly "True", so "true" or "TRUE" yield false here, whereas the
                // Convert.ToBoolean getters further down would accept them.
                if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["TwoStageHolidayProcessAuthorization"]) &&
                   ConfigurationManager.AppSettings["TwoStageHolidayProcessAuthorization"].ToString() == "True")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns the raw text of the key without parsing it. This class imposes no format, so any
        /// interpretation is left to the code that reads it.
        /// </summary>
        public static string IgnoreHolidaysOnPlanner
        {
            get
            {
                if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["IgnoreHolidaysOnPlanner"]))
                {
                    return ConfigurationManager.AppSettings["IgnoreHolidaysOnPlanner"];
                }
                else
                {
                    // Missing and empty values both map to string.Empty, so callers can test the
                    // length without a null check. AccessConn, SQLConn, PhotoPath and
                    // TimeSheetPeriodType differ here and pass null through.
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Colour for pending requests. The property name ends in Color but the key does not, so
        /// the value lives under "RequestStatusPending". The string is returned verbatim, and
        /// nothing checks that it forms a usable colour.
        /// </summary>
        public static string RequestStatusPendingColor
        {
            get
            {
                // Uses the same empty fallback as IgnoreHolidaysOnPlanner, so an unset colour
                // arrives as an empty string instead of null.
                if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["RequestStatusPending"]))
                {
                    return ConfigurationManager.AppSettings["RequestStatusPending"];
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Reads "RequestStatusCancelled". Like the other status colours, the key omits the Color
        /// suffix that the property carries.
        /// </summary>
        public static string RequestStatusCancelledColor
        {
            get
            {
                if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["RequestStatusCancelled"]))
                {
                    return ConfigurationManager.AppSettings["RequestStatusCancelled"];
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Both the property and the key spell Authorised with an s, so a configuration entry named
        /// RequestStatusAuthorized is not found and the getter returns empty.
        /// </summary>
        public static string RequestStatusAuthorisedColor
        {
            get
            {
                if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["RequestStatusAuthorised"]))
                {
                    return ConfigurationManager.AppSettings["RequestStatusAuthorised"];
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// One of four status-colour getters with the same shape and the same empty-string
        /// fallback. Another status would need its own key and a getter written the same way.
        /// </summary>
        public static string RequestStatusRejectedColor
        {
            get
            {
                if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["RequestStatusRejected"]))
                {
                    return ConfigurationManager.AppSettings["RequestStatusRejected"];
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// True only when "ServerType" is exactly "SQL", compared case-sensitively. Any other
        /// value, including "sql" or a missing key, sends DateTimeSqlCharacter down its other
        /// branch.
        /// </summary>
        public static bool IsSQL
        {
            get
            {
                if (ConfigurationManager.AppSettings["ServerType"] != null &&
                  ConfigurationManager.AppSettings["ServerType"].ToString() == "SQL")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Derives its result only from IsSQL, so it changes with the "ServerType" key alone.
        /// Wrapping a value with it on both sides gives 'value' when IsSQL is true and #value#
        /// otherwise.
        /// </summary>
        public static string DateTimeSqlCharacter
        {
            get
            {
                if (IsSQL)
                {
                    return "'";
                }
                else
                {
                    return "#";
                }
            }
        }

        /// <summary>
        /// Raw value of the "ConnectionString" app setting. It comes from appSettings, not the
        /// connectionStrings section, and is null when the key is absent. DBServerString and the
        /// three parsers after it check for that null before parsing.
        /// </summary>
        public static string AccessConn
        {
            get
            {
                return ConfigurationManager.AppSettings["ConnectionString"];
            }
        }

        /// <summary>
        /// Read from appSettings under "SQLConnectionString". This class does not use IsSQL to
        /// choose between this value and AccessConn, and the database module members below parse
        /// AccessConn only.
        /// </summary>
        public static string SQLConn
        {
            get
            {
                return ConfigurationManager.AppSettings["SQLConnectionString"];
            }
        }
        /// <summary>
        /// Passed through unchanged and null when absent. No path separator is added or checked.
        /// </summary>
        public static string PhotoPath
        {
            get
            {
                return ConfigurationManager.AppSettings["PhotoPath"];
            }
        }

        /// <summary>
        /// The only member that reads the connectionStrings section. ToString on a
        /// ConnectionStringSettings entry yields its connection string text. When
        /// "TimeSheetConnectionString" is missing, the indexer returns null and the ToString call
        /// throws NullReferenceException, so a missing entry fails here where the appSettings
        /// getters would return null.
        /// </summary>
        public static string TimeSheetConn
        {
            get
            {
                return ConfigurationManager.ConnectionStrings["TimeSheetConnectionString"].ToString();
            }
        }
        /// <summary>
        /// Raw period-type text, or null when the key is absent. No set of allowed values is
        /// enforced in this class.
        /// </summary>
        public static string TimeSheetPeriodType
        {
            get
            {
                return ConfigurationManager.AppSettings["TimeSheetPeriodType"];
            }
        }
        #region Database Module Settings
        /// <summary>
        /// Alias for AccessConn, so it holds the appSettings "ConnectionString" value, not SQLConn.
        /// </summary>
        public static string DBConnectionString
        {
            get { return AccessConn ; }
        }
        /// <summary>
        /// Recomputed on every read. Each access calls DBServerString, which builds a new Regex and
        /// scans the connection string again; the same holds for DBName, DBUser and DBPassword.
        /// </summary>
        public static string DBServer
        {
            get { return DBServerString(); }
        }
        public static string DBName
        {
            get { return DBNameString(); }
        }
        public static string DBUser
        {
            get { return DBUserString(); }
        }
        public static string DBPassword
        {
            get { return DBPasswordString(); }
        }
        /// <summary>
        /// Pulls the server part out of AccessConn. The case-insensitive pattern finds the first
        /// "server", then optional spaces, an equals sign and more optional spaces, and captures
        /// the text up to the next semicolon or the end. For "Server = host1 ;Database=Hr" the
        /// capture is "host1 " with its trailing space kept, because nothing trims it.
        /// </summary>
        public static string DBServerString()
        {
            string myConnectionString = AccessConn;
            // A null string, meaning the key is absent, returns empty before reaching Regex.Match,
            // which throws ArgumentNullException on null input.
            if (myConnectionString == null) return string.Empty;

            // Inside the brackets the dollar sign is a literal character, not an anchor, so the
            // capture cannot include a '$'. For "Server=host$1" the capture stops before '$', and
            // the following group cannot match because '$' is neither ';' nor the end. The match
            // fails and the method returns empty. "Server=;" matches with an empty capture, which
            // is indistinguishable from a missing key.
            System.Text.RegularExpressions.Regex regx = new System.Text.RegularExpressions.Regex(@"server\s*=\s*([^;$]*)(;|$)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            System.Text.RegularExpressions.Match result = regx.Match(myConnectionString);
            // Groups[1] holds the captured value. The (;|$) group only marks where the value ends
            // and is discarded.
            if (result.Success)
                return result.Groups[1].ToString();
            else
                return string.Empty;
        }
        /// <summary>
        /// Works like DBServerString with the key "database". For "Database=Hr;Server=host1" the
        /// result is "Hr". The order of keys in the string does not matter because Match scans the
        /// whole text.
        /// </summary>
        public static string DBNameString()
        {
            string myConnectionString = AccessConn;
            if (myConnectionString == null) return string.Empty;

            System.Text.RegularExpressions.Regex regx = new System.Text.RegularExpressions.Regex(@"database\s*=\s*([^;$]*)(;|$)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            System.Text.RegularExpressions.Match result = regx.Match(myConnectionString);
            if (result.Success)
                return result.Groups[1].ToString();
            else
                return string.Empty;

        }
        /// <summary>
        /// Extracts the value after "uid". Only that short key form is matched, so a connection
        /// string that names the user under a different key returns empty.
        /// </summary>
        public static string DBUserString()
        {
            string myConnectionString = AccessConn;
            if (myConnectionString == null) return string.Empty;

            System.Text.RegularExpressions.Regex regx = new System.Text.RegularExpressions.Regex(@"uid\s*=\s*([^;$]*)(;|$)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            System.Text.RegularExpressions.Match result = regx.Match(myConnectionString);
            if (result.Success)
                return result.Groups[1].ToString();
            else
                return string.Empty;

        }
        /// <summary>
        /// Extracts the value after "pwd" from AccessConn. It returns empty when the setting is
        /// absent or has no such key.
        /// </summary>
        public static string DBPasswordString()
        {
            string myConnectionString = AccessConn;
            if (myConnectionString == null) return string.Empty;

            // Unlike the three patterns above, this character class excludes only ';', so a '$'
            // stays in the value: "Pwd=a$b;" yields "a$b". A password containing ';' is cut short
            // at that semicolon.
            System.Text.RegularExpressions.Regex regx = new System.Text.RegularExpressions.Regex(@"pwd\s*=\s*([^;]*)(;|$)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            System.Text.RegularExpressions.Match result = regx.Match(myConnectionString);
            if (result.Success)
                return result.Groups[1].ToString();
            else
                return string.Empty;

        }
        #endregion

        /// <summary>
        /// Convert.ToBoolean accepts "True" or "False" in any letter case, ignoring surrounding
        /// white space, and throws FormatException for anything else, such as "Yes" or "1". The
        /// IsNullOrEmpty test runs first and short-circuits the &amp;&amp;, so a missing or empty
        /// key yields false instead of an exception.
        /// </summary>
        public static bool ShowEntireHierarchy
        {
            get
            {
                return (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["ShowEntireHierarchy"]) &&
                   Convert.ToBoolean(ConfigurationManager.AppSettings["ShowEntireHierarchy"])); 
            }
        }

        /// <summary>
        /// Parses the key as a decimal 32-bit integer, and a missing or empty key gives 0. Text
        /// such as "red" or a hex form such as "0xFF0000" throws FormatException, and a number
        /// outside the int range throws OverflowException.
        /// </summary>
        public static int ColorForCoursesOnPlanner
        {
            get
            {
                if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["ColorForCoursesOnPlanner"]))
                {
                    return Convert.ToInt32(ConfigurationManager.AppSettings["ColorForCoursesOnPlanner"]);                    
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Follows the same parsing rules as ShowEntireHierarchy: "true" or " TRUE " give true, a
        /// missing key gives false, and "Yes" throws FormatException.
        /// </summary>
        public static bool UseBrowserSettingsForDate
        {
            get
            {
                return (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["UseBrowserSettingsForDate"]) &&
                   Convert.ToBoolean(ConfigurationManager.AppSettings["UseBrowserSettingsForDate"]));
            }
        }

        /// <summary>
        /// Parsed with Convert.ToBoolean, unlike the "Yes"-based IsShowAbsences role flags. The two
        /// kinds of setting are independent, and the values one accepts can throw in the other.
        /// </summary>
        public static bool HolidayPlannerShowAbsences
        {
            get
            {
                return (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["HolidayPlannerShowAbsences"]) &&
                   Convert.ToBoolean(ConfigurationManager.AppSettings["HolidayPlannerShowAbsences"]));
            }
        }

        /// <summary>
        /// Last of the Convert.ToBoolean switches, guarded by the same empty check. The result
        /// depends only on this key, not on HolidayPlannerShowAbsences.
        /// </summary>
        public static bool HolidayPlannerShowCourses
        {
            get
            {
                return (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["HolidayPlannerShowCourses"]) &&
                   Convert.ToBoolean(ConfigurationManager.AppSettings["HolidayPlannerShowCourses"]));
            }
        }
    }
}
