/*
 * Wraps one row of the users table as a business object. The constructors load that row by id, by
 * username, or by username and password, each through a short-lived database connection that is
 * closed and disposed in a finally block; when no row comes back, IsPersisted is set to false.
 * Property getters read the row and fall back to 0, an empty string, DateNothing or false when the
 * row or value is missing, while setters write straight into it. Update inserts the row under a
 * freshly allocated id when Id is 0, otherwise updates it, and in both cases keeps the row the
 * data layer returns. Most visibility flags pick a per-profile-type setting from application
 * configuration, and a second class lists every user with the linked employee's full name added.
 */
using System;
using SystemSettings;
using BusinessRules.Common;

namespace BusinessRules.IUsers
{
	public class clsUser : clsBusinessBase
	{
		/// <summary>
		/// Starts true, so an object made with the parameterless constructor counts as persisted
		/// before any Update; only the three loading constructors set it to false, when their
		/// lookup returns no row.
		/// </summary>
		private bool _IsPersisted = true;
		/// <summary>
		/// Row behind every property. It is null after a loading constructor finds no match;
		/// getters then return defaults, but setters, Update and the Id check in Update write to or
		/// read it directly and so need a row.
		/// </summary>
		private DataAccess.IUsers.clsIUsersRow _DataRow;
		/// <summary>
		/// Both branches of the getter return the field unchanged, null included, which is why each
		/// property getter below tests for null itself.
		/// </summary>
		private DataAccess.IUsers.clsIUsersRow DataRow
		{
			get
			{
				if(_DataRow != null)
					return _DataRow;
				else
					return null;
			}
			set{_DataRow = value;}
		}
        /// <summary>
        /// Reads as 0 when no row is held; 0 is also the value Update takes to mean the row has not
        /// been inserted yet.
        /// </summary>
        public long Id
        {
            get
            {
                if (DataRow != null && !Convert.IsDBNull(DataRow.Id))
                {
                    return DataRow.Id;
                }

                return 0;
            }

            set
            {
                if (!Convert.IsDBNull(value))
                {
                    DataRow.Id = value;
                }
                else
                {
                    DataRow.Id = 0;
                }
            }
        }
		/// <summary>
		/// Never returns null: a missing row or a null column both give an empty string.
		/// </summary>
		public string Username
		{
			get
			{
				if(DataRow != null && DataRow.Username != null)
				{
					return DataRow.Username;
				}
				return string.Empty;
			}
			set
			{
				DataRow.Username = value;
			}

		}
		/// <summary>
		/// Same defaulting as Username; the setter writes the value into the row as given, and the
		/// two-argument constructor matches against this column.
		/// </summary>
		public string Password
		{
			get
			{
				if(DataRow != null && DataRow.Password != null)
				{
					return DataRow.Password;
				}
				return string.Empty;
			}
			set
			{
				DataRow.Password = value;
			}

		}
		/// <summary>
		/// Defaults to 0 when no row is loaded.
		/// </summary>
		public int Expires
		{
			get
			{
				if(DataRow != null && !Convert.IsDBNull(DataRow.Expires))
				{
					return DataRow.Expires;
				}
				return 0;
			}
			set
			{
				if(!Convert.IsDBNull(value))
				{
					DataRow.Expires = value;
				}
				else
				{
					DataRow.Expires = 0;
				}
			}
		}
		/// <summary>
		/// DateNothing from the base class serves as the no-date marker in both directions: the
		/// getter returns it for a missing row or when the row already holds it, and the setter
		/// never stores it as a date.
		/// </summary>
		public DateTime CreateDate
		{
			get
			{
				if(DataRow != null && DataRow.CreateDate != DateNothing)
				{
					return DataRow.CreateDate;
				}
				return DateNothing;
			}
			set
			{
				// Assigning DateNothing sets the row's null flag for the column instead of writing
				// the marker value.
				if(value == DateNothing)
				{
					DataRow.IsCreateDateNull = true;
				}
				else
				{
					DataRow.CreateDate = value;
				}
			}

		}
		/// <summary>
		/// Defaults to 0 when no row is loaded.
		/// </summary>
		public int SecurityLevel
		{
			get
			{
				if(DataRow != null && !Convert.IsDBNull(DataRow.SecurityLevel))
				{
					return DataRow.SecurityLevel;
				}
				return 0;
			}
			set
			{
				if(!Convert.IsDBNull(value))
				{
					DataRow.SecurityLevel = value;
				}
				else
				{
					DataRow.SecurityLevel = 0;
				}
			}
		}
		/// <summary>
		/// True only when a row exists and its flag is set, so a user that failed to load reads as
		/// not disabled.
		/// </summary>
		public bool AccountDisabled
		{
			get
			{
				return DataRow != null && !Convert.IsDBNull(DataRow.AccountDisabled) && DataRow.AccountDisabled;
			}
			set
			{
				DataRow.AccountDisabled = value;
			}
		}
		/// <summary>
		/// A new profile object is built from the stored id on every read and is not cached. The
		/// result is null when there is no row, the profile id is null or 0, or the loaded profile
		/// reports IsPersisted false.
		/// </summary>
		public BusinessRules.IProfile.clsIProfile Profile
		{
			get
			{
				if(DataRow != null && !DataRow.IsProfileIdNull && DataRow.ProfileId != 0)
				{
                    BusinessRules.IProfile.clsIProfile oProfile = new IProfile.clsIProfile( DataRow.ProfileId);
					if(oProfile.IsPersisted)
					{
						return oProfile;
					}
					return null;
				}
				return null;
			}
			set
			{
				// Only the profile's Id is kept, so value must not be null.
				DataRow.ProfileId = value.Id;
			}
		}
        /// <summary>
        /// Maps the profile type to one configuration setting. For example, a Manager profile
        /// returns IsShowAbsencesManager, while no profile or any type other than the five listed
        /// returns false.
        /// </summary>
        public bool IsShowAbsences
        {
            get
            {
                // Profile is read here and again in the switch, and each read constructs and loads
                // a separate profile object.
                if (Profile == null) return false;
                switch (Profile.ProfileType.Value)
                {
                    case BusinessEnums.EmployeeProfileType.Admin:
                        return clsAppConfig.IsShowAbsencesAdmin;
                    case BusinessEnums.EmployeeProfileType.Employee:
                        return clsAppConfig.IsShowAbsencesEmployee;
                    case BusinessEnums.EmployeeProfileType.HR:
                        return clsAppConfig.IsShowAbsencesHR;
                    case BusinessEnums.EmployeeProfileType.Manager:
                        return clsAppConfig.IsShowAbsencesManager;
                    case BusinessEnums.EmployeeProfileType.TeamLeader:
                        return clsAppConfig.IsShowAbsencesTeamLeader;
                    default:
                        return false;
                }
            }
        }
        /// <summary>
        /// Same type-to-setting mapping as IsShowAbsences, using the all-holidays settings.
        /// </summary>
        public bool IsShowAllHolidays
        {
            get
            {
                if (Profile == null) return false;
                switch (Profile.ProfileType.Value)
                {
                    case BusinessEnums.EmployeeProfileType.Admin:
                        return clsAppConfig.IsShowAllHolidaysAdmin;
                    case BusinessEnums.EmployeeProfileType.Employee:
                        return clsAppConfig.IsShowAllHolidaysEmployee;
                    case BusinessEnums.EmployeeProfileType.HR:
                        return clsAppConfig.IsShowAllHolidaysHR;
                    case BusinessEnums.EmployeeProfileType.Manager:
                        return clsAppConfig.IsShowAllHolidaysManager;
                    case BusinessEnums.EmployeeProfileType.TeamLeader:
                        return clsAppConfig.IsShowAllHolidaysTeamLeader;
                    default:
                        return false;
                }
            }
        }
        /// <summary>
        /// Same mapping over the contact-details settings; an HR profile, for instance, reads
        /// IsShowContactDetailsHR.
        /// </summary>
        public bool IsShowContactDetails
        {
            get
            {
                if (Profile == null) return false;
                switch (Profile.ProfileType.Value)
                {
                    case BusinessEnums.EmployeeProfileType.Admin:
                        return clsAppConfig.IsShowContactDetailsAdmin;
                    case BusinessEnums.EmployeeProfileType.Employee:
                        return clsAppConfig.IsShowContactDetailsEmployee;
                    case BusinessEnums.EmployeeProfileType.HR:
                        return clsAppConfig.IsShowContactDetailsHR;
                    case BusinessEnums.EmployeeProfileType.Manager:
                        return clsAppConfig.IsShowContactDetailsManager;
                    case BusinessEnums.EmployeeProfileType.TeamLeader:
                        return clsAppConfig.IsShowContactDetailsTeamLeader;
                    default:
                        return false;
                }
            }
        }
        /// <summary>
        /// Same mapping over the detailed personal information settings; a missing profile gives
        /// false.
        /// </summary>
        public bool IsShowDetailedPersonalInformation
        {
            get
            {
                if (Profile == null) return false;
                switch (Profile.ProfileType.Value)
                {
                    case BusinessEnums.EmployeeProfileType.Admin:
                        return clsAppConfig.IsShowDetailedPersonalInformationAdmin;
                    case BusinessEnums.EmployeeProfileType.Employee:
                        return clsAppConfig.IsShowDetailedPersonalInformationEmployee;
                    case BusinessEnums.EmployeeProfileType.HR:
                        return clsAppConfig.IsShowDetailedPersonalInformationHR;
                    case BusinessEnums.EmployeeProfileType.Manager:
                        return clsAppConfig.IsShowDetailedPersonalInformationManager;
                    case BusinessEnums.EmployeeProfileType.TeamLeader:
                        return clsAppConfig.IsShowDetailedPersonalInformationTeamLeader;
                    default:
                        return false;
                }
            }
        }
        /// <summary>
        /// Same mapping over the emergency contact settings.
        /// </summary>
        public bool IsShowEmergencyContact
        {
            get
            {
                if (Profile == null) return false;
                switch (Profile.ProfileType.Value)
                {
                    case BusinessEnums.EmployeeProfileType.Admin:
                        return clsAppConfig.IsShowEmergencyContactAdmin;
                    case BusinessEnums.EmployeeProfileType.Employee:
                        return clsAppConfig.IsShowEmergencyContactEmployee;
                    case BusinessEnums.EmployeeProfileType.HR:
                        return clsAppConfig.IsShowEmergencyContactHR;
                    case BusinessEnums.EmployeeProfileType.Manager:
                        return clsAppConfig.IsShowEmergencyContactManager;
                    case BusinessEnums.EmployeeProfileType.TeamLeader:
                        return clsAppConfig.IsShowEmergencyContactTeamLeader;
                    default:
                        return false;
                }
            }
        }
        /// <summary>
        /// Same mapping over the medical details settings; an unlisted profile type falls to
        /// default and gives false.
        /// </summary>
        public bool IsShowMedicalDetails
        {
            get
            {
                if (Profile == null) return false;
                switch (Profile.ProfileType.Value)
                {
                    case BusinessEnums.EmployeeProfileType.Admin:
                        return clsAppConfig.IsShowMedicalDetailsAdmin;
                    case BusinessEnums.EmployeeProfileType.Employee:
                        return clsAppConfig.IsShowMedicalDetailsEmployee;
                    case BusinessEnums.EmployeeProfileType.HR:
                        return clsAppConfig.IsShowMedicalDetailsHR;
                    case BusinessEnums.EmployeeProfileType.Manager:
                        return clsAppConfig.IsShowMedicalDetailsManager;
                    case BusinessEnums.EmployeeProfileType.TeamLeader:
                        return clsAppConfig.IsShowMedicalDetailsTeamLeader;
                    default:
                        return false;
                }
            }
        }
        /// <summary>
        /// Same mapping over the my-department settings.
        /// </summary>
        public bool IsShowMyDepartment
        {
            get
            {
                if (Profile == null) return false;
                switch (Profile.ProfileType.Value)
                {
                    case BusinessEnums.EmployeeProfileType.Admin:
                        return clsAppConfig.IsShowMyDepartmentAdmin;
                    case BusinessEnums.EmployeeProfileType.Employee:
                        return clsAppConfig.IsShowMyDepartmentEmployee;
                    case BusinessEnums.EmployeeProfileType.HR:
                        return clsAppConfig.IsShowMyDepartmentHR;
                    case BusinessEnums.EmployeeProfileType.Manager:
                        return clsAppConfig.IsShowMyDepartmentManager;
                    case BusinessEnums.EmployeeProfileType.TeamLeader:
                        return clsAppConfig.IsShowMyDepartmentTeamLeader;
                    default:
                        return false;
                }
            }
        }
        /// <summary>
        /// Same mapping over the personal details settings.
        /// </summary>
        public bool IsShowPersonalDetails
        {
            get
            {
                if (Profile == null) return false;
                switch (Profile.ProfileType.Value)
                {
                    case BusinessEnums.EmployeeProfileType.Admin:
                        return clsAppConfig.IsShowPersonalDetailsAdmin;
                    case BusinessEnums.EmployeeProfileType.Employee:
                        return clsAppConfig.IsShowPersonalDetailsEmployee;
                    case BusinessEnums.EmployeeProfileType.HR:
                        return clsAppConfig.IsShowPersonalDetailsHR;
                    case BusinessEnums.EmployeeProfileType.Manager:
                        return clsAppConfig.IsShowPersonalDetailsManager;
                    case BusinessEnums.EmployeeProfileType.TeamLeader:
                        return clsAppConfig.IsShowPersonalDetailsTeamLeader;
                    default:
                        return false;
                }
            }
        }
        /// <summary>
        /// Same mapping over the phone list settings.
        /// </summary>
        public bool IsShowPhoneList
        {
            get
            {
                if (Profile == null) return false;
                switch (Profile.ProfileType.Value)
                {
                    case BusinessEnums.EmployeeProfileType.Admin:
                        return clsAppConfig.IsShowPhoneListAdmin;
                    case BusinessEnums.EmployeeProfileType.Employee:
                        return clsAppConfig.IsShowPhoneListEmployee;
                    case BusinessEnums.EmployeeProfileType.HR:
                        return clsAppConfig.IsShowPhoneListHR;
                    case BusinessEnums.EmployeeProfileType.Manager:
                        return clsAppConfig.IsShowPhoneListManager;
                    case BusinessEnums.EmployeeProfileType.TeamLeader:
                        return clsAppConfig.IsShowPhoneListTeamLeader;
                    default:
                        return false;
                }
            }
        }
        /// <summary>
        /// Same mapping over the team holidays settings; a TeamLeader profile reads
        /// IsShowTeamHolidaysTeamLeader.
        /// </summary>
        public bool IsShowTeamHolidays
        {
            get
            {
                if (Profile == null) return false;
                switch (Profile.ProfileType.Value)
                {
                    case BusinessEnums.EmployeeProfileType.Admin:
                        return clsAppConfig.IsShowTeamHolidaysAdmin;
                    case BusinessEnums.EmployeeProfileType.Employee:
                        return clsAppConfig.IsShowTeamHolidaysEmployee;
                    case BusinessEnums.EmployeeProfileType.HR:
                        return clsAppConfig.IsShowTeamHolidaysHR;
                    case BusinessEnums.EmployeeProfileType.Manager:
                        return clsAppConfig.IsShowTeamHolidaysManager;
                    case BusinessEnums.EmployeeProfileType.TeamLeader:
                        return clsAppConfig.IsShowTeamHolidaysTeamLeader;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Same mapping over the qualifications settings.
        /// </summary>
        public bool IsShowQualifications
        {
            get
            {
                if (Profile == null) return false;
                switch (Profile.ProfileType.Value)
                {
                    case BusinessEnums.EmployeeProfileType.Admin:
                        return clsAppConfig.IsShowQualificationsAdmin;
                    case BusinessEnums.EmployeeProfileType.Employee:
                        return clsAppConfig.IsShowQualificationsEmployee;
                    case BusinessEnums.EmployeeProfileType.HR:
                        return clsAppConfig.IsShowQualificationsHR;
                    case BusinessEnums.EmployeeProfileType.Manager:
                        return clsAppConfig.IsShowQualificationsManager;
                    case BusinessEnums.EmployeeProfileType.TeamLeader:
                        return clsAppConfig.IsShowQualificationsTeamLeader;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Same mapping over the training settings.
        /// </summary>
        public bool IsShowTraining
        {
            get
            {
                if (Profile == null) return false;
                switch (Profile.ProfileType.Value)
                {
                    case BusinessEnums.EmployeeProfileType.Admin:
                        return clsAppConfig.IsShowTrainingAdmin;
                    case BusinessEnums.EmployeeProfileType.Employee:
                        return clsAppConfig.IsShowTrainingEmployee;
                    case BusinessEnums.EmployeeProfileType.HR:
                        return clsAppConfig.IsShowTrainingHR;
                    case BusinessEnums.EmployeeProfileType.Manager:
                        return clsAppConfig.IsShowTrainingManager;
                    case BusinessEnums.EmployeeProfileType.TeamLeader:
                        return clsAppConfig.IsShowTrainingTeamLeader;
                    default:
                        return false;
                }
            }
        }
        /// <summary>
        /// Same mapping over the training needs settings.
        /// </summary>
        public bool IsShowTrainingNeeds
        {
            get
            {
                if (Profile == null) return false;
                switch (Profile.ProfileType.Value)
                {
                    case BusinessEnums.EmployeeProfileType.Admin:
                        return clsAppConfig.IsShowTrainingNeedsAdmin;
                    case BusinessEnums.EmployeeProfileType.Employee:
                        return clsAppConfig.IsShowTrainingNeedsEmployee;
                    case BusinessEnums.EmployeeProfileType.HR:
                        return clsAppConfig.IsShowTrainingNeedsHR;
                    case BusinessEnums.EmployeeProfileType.Manager:
                        return clsAppConfig.IsShowTrainingNeedsManager;
                    case BusinessEnums.EmployeeProfileType.TeamLeader:
                        return clsAppConfig.IsShowTrainingNeedsTeamLeader;
                    default:
                        return false;
                }
            }
        }
        /// <summary>
        /// Same mapping over the training profiles settings.
        /// </summary>
        public bool IsShowTrainingProfiles
        {
            get
            {
                if (Profile == null) return false;
                switch (Profile.ProfileType.Value)
                {
                    case BusinessEnums.EmployeeProfileType.Admin:
                        return clsAppConfig.IsShowTrainingProfilesAdmin;
                    case BusinessEnums.EmployeeProfileType.Employee:
                        return clsAppConfig.IsShowTrainingProfilesEmployee;
                    case BusinessEnums.EmployeeProfileType.HR:
                        return clsAppConfig.IsShowTrainingProfilesHR;
                    case BusinessEnums.EmployeeProfileType.Manager:
                        return clsAppConfig.IsShowTrainingProfilesManager;
                    case BusinessEnums.EmployeeProfileType.TeamLeader:
                        return clsAppConfig.IsShowTrainingProfilesTeamLeader;
                    default:
                        return false;
                }
            }
        }
        /// <summary>
        /// Same mapping over the documents settings.
        /// </summary>
        public bool IsShowDocuments
        {
            get
            {
                if (Profile == null) return false;
                switch (Profile.ProfileType.Value)
                {
                    case BusinessEnums.EmployeeProfileType.Admin:
                        return clsAppConfig.IsShowDocumentsAdmin;
                    case BusinessEnums.EmployeeProfileType.Employee:
                        return clsAppConfig.IsShowDocumentsEmployee;
                    case BusinessEnums.EmployeeProfileType.HR:
                        return clsAppConfig.IsShowDocumentsHR;
                    case BusinessEnums.EmployeeProfileType.Manager:
                        return clsAppConfig.IsShowDocumentsManager;
                    case BusinessEnums.EmployeeProfileType.TeamLeader:
                        return clsAppConfig.IsShowDocumentsTeamLeader;
                    default:
                        return false;
                }
            }
        }
		/// <summary>
		/// Unlike the flags above, ignores both the profile and the row and reads the single
		/// employee setting, so every user, even one that failed to load, gets the same answer.
		/// </summary>
		public bool IsAllowPasswordChange
		{
			get
			{
				return clsAppConfig.IsAllowPasswordChangeEmployee;
			}
		}
		/// <summary>
		/// False unless a row exists and the column is true; the same rule holds for the four
		/// access flags that follow.
		/// </summary>
		public bool SeeDirectReport
		{
			get
			{
				return DataRow != null && !Convert.IsDBNull(DataRow.SeeDirectReport) && DataRow.SeeDirectReport;
			}
			set
			{
				DataRow.SeeDirectReport = value;
			}
		}
		public bool SeeAllSubordinates
		{
			get
			{
				return DataRow != null && !Convert.IsDBNull(DataRow.SeeAllSubordinates) && DataRow.SeeAllSubordinates;
			}
			set
			{
				DataRow.SeeAllSubordinates = value;
			}
		}
		public bool SeeAllEmployees
		{
			get
			{
				return DataRow != null && !Convert.IsDBNull(DataRow.SeeAllEmployees) && DataRow.SeeAllEmployees;
			}
			set
			{
				DataRow.SeeAllEmployees = value;
			}
		}
		public bool AllowManagerToModifyRequests
		{
			get
			{
				return DataRow != null && !Convert.IsDBNull(DataRow.AllowManagerToModifyRequests) && DataRow.AllowManagerToModifyRequests;
			}
			set
			{
				DataRow.AllowManagerToModifyRequests = value;
			}
		}
		public bool TimeSheetAccess
		{
			get
			{
				return DataRow != null && !Convert.IsDBNull(DataRow.TimeSheetAccess) && DataRow.TimeSheetAccess;
			}
			set
			{
				DataRow.TimeSheetAccess = value;
			}
		}
		/// <summary>
		/// Builds a new employee object from the stored EmployeeId on each read. It returns null
		/// only when no row is held and does not check whether that employee exists.
		/// </summary>
		public BusinessRules.Employee.clsEmployee Employee
		{
			get
			{
				if(DataRow != null && !Convert.IsDBNull(DataRow.EmployeeId))
				{
					return new BusinessRules.Employee.clsEmployee( DataRow.EmployeeId);
				}
				return null;
			}
			set
			{
				// Only the employee's Id is stored, so value must not be null.
				DataRow.EmployeeId = value.Id;
			}
		}
		/// <summary>
		/// Loads the linked employee on each read and joins the names with one space; for example,
		/// Firstname "A" and Surname "B" give "A B". Without a row the result is an empty string.
		/// </summary>
		public string FullName
		{
			get
			{
				if(DataRow != null && !Convert.IsDBNull(DataRow.EmployeeId))
				{
					BusinessRules.Employee.clsEmployee oEmployee = new Employee.clsEmployee(DataRow.EmployeeId);
					return oEmployee.Firstname + " " + oEmployee.Surname;
				}
				return string.Empty;
			}
		}
		/// <summary>
		/// Publicly settable; within this class only the loading constructors change it, and Update
		/// leaves it as it is.
		/// </summary>
		public bool IsPersisted
		{
			get{return _IsPersisted;}
			set{_IsPersisted = value;}
		}
		/// <summary>
		/// Starts from a new empty row, so setters can be used right away and Update can insert the
		/// user when Id is 0.
		/// </summary>
		public clsUser()
		{
			try
			{
                _DataRow = new DataAccess.IUsers.clsIUsersRow();
			}
			catch(System.ApplicationException oEx)
			{
				throw oEx;
			}

		}
		/// <summary>
		/// Loads by numeric id. When no row matches, _DataRow stays null and IsPersisted becomes
		/// false, so getters return their defaults.
		/// </summary>
		public clsUser(long InId)
		{
			try
			{
				_DataRow = LoadDataRow(InId);
				if(_DataRow == null)
				{
					_IsPersisted = false;
				}
			}
			catch(System.Exception oEx)
			{
				throw oEx;
			}
		}

		/// <summary>
		/// Opens one connection for the call and closes and disposes it in finally whether GetRow
		/// returns or throws. The id is written into the filter text, so 42 becomes " Id=42".
		/// </summary>
		private DataAccess.IUsers.clsIUsersRow LoadDataRow(long InId)
		{
			DataAccess.Common.clsBaseDB oBaseDB = new DataAccess.Common.clsBaseDB();
			try
			{
				return oBaseDB.IUsers.GetRow(" Id=" + InId);
			}
			catch (System.Exception oEx)
			{
				throw oEx;
			}
			finally
			{
				if(oBaseDB != null)
				{
					oBaseDB.Close();
					oBaseDB.Dispose();
					oBaseDB = null;
				}
			}
		}
		/// <summary>
		/// Loads by username alone, without checking the password; an unknown name leaves
		/// IsPersisted false.
		/// </summary>
		public clsUser(string InUserName)
		{
			_DataRow = LoadDataRow(InUserName);
			if(_DataRow == null)
			{
				_IsPersisted = false;
			}
		}
		/// <summary>
		/// The username passes through odbcString and is then placed between single quotes in the
		/// filter; the connection is released in finally as in the id lookup.
		/// </summary>
		private DataAccess.IUsers.clsIUsersRow LoadDataRow(string InUserName)
		{
			DataAccess.Common.clsBaseDB oBaseDB = new DataAccess.Common.clsBaseDB();
			try
			{
				return oBaseDB.IUsers.GetRow(" Username='" + oBaseDB.odbcString(InUserName)+"'");
			}
			catch (System.Exception oEx)
			{
				throw oEx;
			}
			finally
			{
				if(oBaseDB != null)
				{
					oBaseDB.Close();
					oBaseDB.Dispose();
					oBaseDB = null;
				}
			}
		}
		/// <summary>
		/// Succeeds only when a row matches both values. An unknown name and a wrong password both
		/// leave IsPersisted false, so the caller cannot tell the two apart.
		/// </summary>
		public clsUser(string InUserName, string InPassword)
		{
			try
			{
				_DataRow = LoadDataRow(InUserName, InPassword);
				if(_DataRow == null)
				{
					_IsPersisted = false;
				}
			}
			catch(System.Exception oEx)
			{
				throw oEx;
			}
		}
		/// <summary>
		/// Both values pass through odbcString and are joined with AND, so GetRow can return a row
		/// only when both columns match.
		/// </summary>
		private DataAccess.IUsers.clsIUsersRow LoadDataRow(string InUserName, string InPasword)
		{
			DataAccess.Common.clsBaseDB oBaseDB = new DataAccess.Common.clsBaseDB();
			try
			{
				return oBaseDB.IUsers.GetRow(" Username='" + oBaseDB.odbcString(InUserName)+"' AND Password='" + oBaseDB.odbcString(InPasword) + "'");
			}
			catch (System.Exception oEx)
			{
				throw oEx;
			}
			finally
			{
				if(oBaseDB != null)
				{
					oBaseDB.Close();
					oBaseDB.Dispose();
					oBaseDB = null;
				}
			}
		}
		/// <summary>
		/// Chooses insert or update from Id. In either case the row returned by the data layer
		/// replaces DataRow, so later reads show what was stored, including the new id after an
		/// insert. A null result throws an ApplicationException whose message is the class and
		/// method name, such as "clsUser.Update".
		/// </summary>
		public void Update()
		{
			DataAccess.Common.clsBaseDB oBaseDB = new DataAccess.Common.clsBaseDB();
			try
			{
				// Reads DataRow.Id directly, so a held row is required; an object loaded with no
				// match cannot be saved this way.
				if(DataRow.Id == 0)
				{
                    // The shared lock covers only the next-id call, so concurrent callers using
                    // the same lock get ids one at a time; the insert that follows runs outside
                    // the lock.
                    lock (DataAccess.Common.clsBaseDB.synchObj)
                        DataRow.Id = (long)oBaseDB.GetNextId("SelfServiceIUsers");
					DataAccess.IUsers.clsIUsersRow oInsert = oBaseDB.IUsers.Insert(DataRow);
					if(oInsert == null)
						throw new System.ApplicationException(this.GetType().Name + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
					DataRow = oInsert;
				}
				else
				{
					DataAccess.IUsers.clsIUsersRow oUpdate = oBaseDB.IUsers.Update(DataRow);
					if(oUpdate == null)
						throw new System.ApplicationException(this.GetType().Name + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
					DataRow = oUpdate;
				}
			}
			catch(System.Exception oEx)
			{
				throw oEx;
			}
			finally
			{
				if(oBaseDB != null)
				{
					oBaseDB.Close();
					oBaseDB.Dispose();
					oBaseDB = null;
				}
			}
		}
		/// <summary>
		/// Deletes by the current Id, so with no row loaded the filter becomes "Id=0". There is no
		/// catch, and any exception propagates after finally has closed the connection.
		/// </summary>
		public void Delete()
		{
			DataAccess.Common.clsBaseDB oBaseDB = new DataAccess.Common.clsBaseDB();
			try
			{
				oBaseDB.IUsers.Delete("Id=" + this.Id);
			}
			finally
			{
				if(oBaseDB != null)
				{
					oBaseDB.Close();
					oBaseDB.Dispose();
					oBaseDB = null;
				}
			}
		}
        /// <summary>
        /// Returns the employee-id list text for the employees a user may see. The checks run in
        /// order, so a profile that is both HR and manager takes the HR branch and its unfiltered
        /// list. A user with no profile, or with none of the three types, gets an empty string. usr
        /// must not be null, and each Profile read here loads a new profile object.
        /// </summary>
        public static string GetReportingIds(clsUser usr, long departmentID)
        {
            // Select all ids of employees the given user may see

            BusinessRules.Employee.clsEmployeeJobSet oEmployeeJobs = new BusinessRules.Employee.clsEmployeeJobSet();

            // The job set above is created before this check, so it is built even when the method
            // returns early.
            if (usr.Profile == null) return string.Empty;
            if (usr.Profile.ProfileType.IsHR)
            { 
                // no filtering since HR has access to any employee           
                return oEmployeeJobs.CreateList(false);
            }
            else if (usr.Profile.ProfileType.IsManager || usr.Profile.ProfileType.IsTeamLeader)
            {               
                // get manager & team leader's subordinates
                oEmployeeJobs.GetCurrent = false;

                // Set before the hierarchy call, which also receives the department id as a
                // number; for example, 7 is stored here as "7".
                oEmployeeJobs.Department = departmentID.ToString();

                return oEmployeeJobs.CreateListHierarchyReportTo(true, departmentID);
            }
            return string.Empty;    // not an HR, manager or team leader - return nothing
        }
	}

	/// <summary>
	/// Reads every user row as a table for display, adding the linked employee's name to each row.
	/// </summary>
	public class clsIUsersSet
	{
		public clsIUsersSet() {}

		/// <summary>
		/// Gets the users table with the where and order text from the helpers below, then fills an
		/// added column row by row. Rows without an EmployeeId get an empty string; each other row
		/// loads its employee separately. The connection is released in finally, and exceptions
		/// propagate.
		/// </summary>
		public System.Data.DataTable CreateTable()
		{
			DataAccess.Common.clsBaseDB oBaseDB = new DataAccess.Common.clsBaseDB();
            try
            {
                System.Data.DataTable dt = oBaseDB.IUsers.GetAsDataTable(GetWhere(), GetOrderBy());

                // Despite its name, the added column holds the first name and surname joined with
                // a space.
                dt.Columns.Add("forename", typeof(string));

                foreach (System.Data.DataRow row in dt.Rows)
                {
                    // A DBNull EmployeeId would fail the conversion below, so such rows are
                    // handled first and skipped.
                    if (row["EmployeeId"] == System.DBNull.Value)
                    {
                        row["forename"] = string.Empty;
                        continue;
                    }

                    // The value is converted to int and then widened to long, so an EmployeeId
                    // outside the int range makes Convert.ToInt32 throw an OverflowException.
                    BusinessRules.Employee.clsEmployee oEmployee = new BusinessRules.Employee.clsEmployee((long)Convert.ToInt32(row["EmployeeId"]));

                    row["forename"] = oEmployee.Firstname + " " + oEmployee.Surname;
                }

                return dt;
            }
            finally
            {
                if (oBaseDB != null)
                {
                    oBaseDB.Close();
                    oBaseDB.Dispose();
                    oBaseDB = null;
                }
            }
		}

		/// <summary>
		/// Returns an empty string, so CreateTable passes no order-by text.
		/// </summary>
		private string GetOrderBy()
		{
			return string.Empty;
		}

		/// <summary>
		/// Returns an empty string, so CreateTable passes no filter text to GetAsDataTable.
		/// </summary>
		private string GetWhere()
		{
			return string.Empty;
		}
	}
}
