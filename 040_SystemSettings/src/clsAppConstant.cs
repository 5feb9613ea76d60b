/*
 * Gathers the string values the rest of the application shares, all in one place. These include
 * configuration and setting key names, per-role visibility keys, query-string parameter names,
 * dataset column-name keys, display strings, format patterns, and image URLs served through the
 * ResMgr.aspx page. Most members are public const, so each value is copied into any calling
 * assembly when that assembly is compiled. Changing a value here therefore only takes effect in
 * callers once they are rebuilt too. Three members are static properties instead and are worked
 * out on every read: APPLICATION_NAME builds on VERSION, which reads an assembly's version, and
 * DATE_SHORT asks clsFormatting for the current culture. The class holds no state, so nothing
 * needs to be called in any order.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Reflection;

namespace SystemSettings
{
	/// <summary>
	/// Holds only constants and read-only static properties, with no instance state; it is never
	/// instantiated by the code shown, and every member is reached through the type name.
	/// </summary>
	public class clsAppConstant
	{
		/// <summary>
		/// The first four values are short, mostly lower-case key words, while the two after them
		/// are mixed-case. A lookup that compares keys exactly will only match when the stored key
		/// is spelled in the same case as written here.
		/// </summary>
		public const string SERVER = "server";
		public const string DATABASE = "database";
		public const string USER = "uid";
		public const string PASSWORD = "pwd";
		public const string PHOTO_PATH = "PhotoPath";
		/// <summary>
		/// Unlike its neighbours, this value is a file name rather than a setting key, so it
		/// carries an extension.
		/// </summary>
		public const string USER_CONFIG_FILE = "User.config";

		/// <summary>
		/// These four values are lookup keys that end in the status word, not the status text
		/// itself, so code comparing against a stored status must first resolve the key. The
		/// constant names spell SATUS as written.
		/// </summary>
		public const string REQUESTED_SATUS_PENDING = "RequestStatusPending";
		public const string REQUESTED_SATUS_CANCELLED = "RequestStatusCancelled";
		public const string REQUESTED_SATUS_AUTHORISED = "RequestStatusAuthorised";
		public const string REQUESTED_SATUS_REJECTED  = "RequestStatusRejected";

		/// <summary>
		/// Each of the two connection-string keys below has a matching DEBUG variant, giving four
		/// keys in all; which of a pair is read is decided by callers.
		/// </summary>
		public const string ACCESS_CONNECTION_STRING = "ConnectionString";
		public const string SQL_CONNECTION_STRING = "SQLConnectionString";

		/// <summary>
		/// The debug keys are the normal keys with the suffix Debug added, so a new
		/// connection-string key would keep the pattern only by adding both forms.
		/// </summary>
		public const string ACCESS_CONNECTION_STRING_DEBUG = "ConnectionStringDebug";
		public const string SQL_CONNECTION_STRING_DEBUG = "SQLConnectionStringDebug";

		/// <summary>
		/// One key names the default period type for time sheets and the other a separate
		/// connection string for time-sheet data, kept apart from the two pairs above.
		/// </summary>
		public const string DEFAULT_TIME_SHEET_PERIOD_TYPE = "TimeSheetPeriodType";
		public const string TIMESHEET_CONNECTION_STRING = "TimeSheetConnectionString";

		/// <summary>
		/// ServerType is a setting key; the values it may hold are not defined in this class.
		/// </summary>
		public const string SERVER_TYPE = "ServerType";
		
		/// <summary>
		/// Key under which the export directory setting is stored; the value is a key name, not a
		/// path.
		/// </summary>
		public const string CONFIG_KEY_EXPORT_DIR = "ExportDir";
		
		/// <summary>
		/// Two planner and holiday-process switches, read by key; their true or false spelling
		/// would follow the BOOLEN_ constants further down only if callers compare that way.
		/// </summary>
		public const string IGNORE_HOLIDAYS_ON_PLANNER = "IgnoreHolidaysOnPlanner";
		public const string TWO_STAGE_HOLIDAY_PROCESS_AUTHORIZATION = "TwoStageHolidayProcessAuthorization";

		/// <summary>
		/// Setting key for showing the whole hierarchy; like the others it is only the name, and
		/// its default lives wherever settings are read.
		/// </summary>
		public const string SHOW_ENTIRE_HIERARCHY = "ShowEntireHierarchy";
        
		// Employee Constants

		public const string E_SHOW_PHONE_LIST = "EShowPhoneList";
		/// <summary>
		/// The E, M, T, H and A groups each hold keys built as one prefix letter plus the same
		/// sixteen suffixes, from ShowPhoneList to ShowAppraisals. For example, the medical-details
		/// key is EShowMedicalDetails for this group and MShowMedicalDetails for the next. Keeping
		/// the groups lined up lets one setting be looked up for any role by changing only the
		/// letter.
		/// </summary>
		public const string E_SHOW_MEDICAL_DETAILS = "EShowMedicalDetails";		
		public const string E_SHOW_DETAILED_PERSONAL_INFORMATION = "EShowDetailedPersonalInformation";
		public const string E_SHOW_ALL_HOLIDAYS = "EShowAllHolidays";
		public const string E_SHOW_TEAM_HOLIDAYS = "EShowTeamHolidays";
		public const string E_SHOW_EMERGENCY_CONTACT = "EShowEmergencyContact";
		public const string E_SHOW_CONTACT_DETAILS = "EShowContactDetails";
		public const string E_SHOW_PERSONAL_DETAILS = "EShowPersonalDetails";
		public const string E_SHOW_ABSENCES = "EShowAbsences";
		public const string E_SHOW_MY_DEPARTMENT = "EShowMyDepartment";
		public const string E_SHOW_QUALIFICATIONS = "EShowQualifications";
		public const string E_SHOW_TRAINING = "EShowTraining";
		public const string E_SHOW_TRAINING_NEEDS = "EShowTrainingNeeds";
		public const string E_SHOW_TRAINING_PROFILES = "EShowTrainingProfiles";
		public const string E_SHOW_DOCUMENTS = "EShowDocuments";
		public const string E_SHOW_APPRAISALS = "EShowAppraisals";
		/// <summary>
		/// Only the E group has a password-change key; the M, T, H and A groups stop at the
		/// appraisals entry.
		/// </summary>
		public const string E_ALLOW_PASSWORDCHANGE = "EAllowPasswordChange";


		// Manager Constants
		
		public const string M_SHOW_PHONE_LIST = "MShowPhoneList";
		/// <summary>
		/// Same sixteen suffixes as the E group, with prefix M and no password-change entry.
		/// </summary>
		public const string M_SHOW_MEDICAL_DETAILS = "MShowMedicalDetails";		
		public const string M_SHOW_DETAILED_PERSONAL_INFORMATION = "MShowDetailedPersonalInformation";
		public const string M_SHOW_ALL_HOLIDAYS = "MShowAllHolidays";
		public const string M_SHOW_TEAM_HOLIDAYS = "MShowTeamHolidays";
		public const string M_SHOW_EMERGENCY_CONTACT = "MShowEmergencyContact";
		public const string M_SHOW_CONTACT_DETAILS = "MShowContactDetails";
		public const string M_SHOW_PERSONAL_DETAILS = "MShowPersonalDetails";
		public const string M_SHOW_ABSENCES = "MShowAbsences";
		public const string M_SHOW_MY_DEPARTMENT = "MShowMyDepartment";
		public const string M_SHOW_QUALIFICATIONS = "MShowQualifications";
		public const string M_SHOW_TRAINING = "MShowTraining";
		public const string M_SHOW_TRAINING_NEEDS = "MShowTrainingNeeds";
		public const string M_SHOW_TRAINING_PROFILES = "MShowTrainingProfiles";
		public const string M_SHOW_DOCUMENTS = "MShowDocuments";
		public const string M_SHOW_APPRAISALS = "MShowAppraisals";

		// Team Leader Constants

		public const string T_SHOW_PHONE_LIST = "TShowPhoneList";
		/// <summary>
		/// Same sixteen suffixes again with prefix T; the values differ from the M group only in
		/// the first letter.
		/// </summary>
		public const string T_SHOW_MEDICAL_DETAILS = "TShowMedicalDetails";		
		public const string T_SHOW_DETAILED_PERSONAL_INFORMATION = "TShowDetailedPersonalInformation";
		public const string T_SHOW_ALL_HOLIDAYS = "TShowAllHolidays";
		public const string T_SHOW_TEAM_HOLIDAYS = "TShowTeamHolidays";
		public const string T_SHOW_EMERGENCY_CONTACT = "TShowEmergencyContact";
		public const string T_SHOW_CONTACT_DETAILS = "TShowContactDetails";
		public const string T_SHOW_PERSONAL_DETAILS = "TShowPersonalDetails";
		public const string T_SHOW_ABSENCES = "TShowAbsences";
		public const string T_SHOW_MY_DEPARTMENT = "TShowMyDepartment";
		public const string T_SHOW_QUALIFICATIONS = "TShowQualifications";
		public const string T_SHOW_TRAINING = "TShowTraining";
		public const string T_SHOW_TRAINING_NEEDS = "TShowTrainingNeeds";
		public const string T_SHOW_TRAINING_PROFILES = "TShowTrainingProfiles";
		public const string T_SHOW_DOCUMENTS = "TShowDocuments";
		public const string T_SHOW_APPRAISALS = "TShowAppraisals";

		
		// HOLIDAY Constants
		public const string H_SHOW_PHONE_LIST = "HShowPhoneList";
		/// <summary>
		/// Same sixteen suffixes with prefix H, listed in the same order as the groups above.
		/// </summary>
		public const string H_SHOW_MEDICAL_DETAILS = "HShowMedicalDetails";		
		public const string H_SHOW_DETAILED_PERSONAL_INFORMATION = "HShowDetailedPersonalInformation";
		public const string H_SHOW_ALL_HOLIDAYS = "HShowAllHolidays";
		public const string H_SHOW_TEAM_HOLIDAYS = "HShowTeamHolidays";
		public const string H_SHOW_EMERGENCY_CONTACT = "HShowEmergencyContact";
		public const string H_SHOW_CONTACT_DETAILS = "HShowContactDetails";
		public const string H_SHOW_PERSONAL_DETAILS = "HShowPersonalDetails";
		public const string H_SHOW_ABSENCES = "HShowAbsences";
		public const string H_SHOW_MY_DEPARTMENT = "HShowMyDepartment";
		public const string H_SHOW_QUALIFICATIONS = "HShowQualifications";
		public const string H_SHOW_TRAINING = "HShowTraining";
		public const string H_SHOW_TRAINING_NEEDS = "HShowTrainingNeeds";
		public const string H_SHOW_TRAINING_PROFILES = "HShowTrainingProfiles";
		public const string H_SHOW_DOCUMENTS = "HShowDocuments";
		public const string H_SHOW_APPRAISALS = "HShowAppraisals";

		// Admin Constants

		public const string A_SHOW_PHONE_LIST = "AShowPhoneList";
		/// <summary>
		/// Same sixteen suffixes with prefix A, which closes the set of five role groups.
		/// </summary>
		public const string A_SHOW_MEDICAL_DETAILS = "AShowMedicalDetails";		
		public const string A_SHOW_DETAILED_PERSONAL_INFORMATION = "AShowDetailedPersonalInformation";
		public const string A_SHOW_ALL_HOLIDAYS = "AShowAllHolidays";
		public const string A_SHOW_TEAM_HOLIDAYS = "AShowTeamHolidays";
		public const string A_SHOW_EMERGENCY_CONTACT = "AShowEmergencyContact";
		public const string A_SHOW_CONTACT_DETAILS = "AShowContactDetails";
		public const string A_SHOW_PERSONAL_DETAILS = "AShowPersonalDetails";
		public const string A_SHOW_ABSENCES = "AShowAbsences";
		public const string A_SHOW_MY_DEPARTMENT = "AShowMyDepartment";
		public const string A_SHOW_QUALIFICATIONS = "AShowQualifications";
		public const string A_SHOW_TRAINING = "AShowTraining";
		public const string A_SHOW_TRAINING_NEEDS = "AShowTrainingNeeds";
		public const string A_SHOW_TRAINING_PROFILES = "AShowTrainingProfiles";
		public const string A_SHOW_DOCUMENTS = "AShowDocuments";
		public const string A_SHOW_APPRAISALS = "AShowAppraisals";
        
		/// <summary>
		/// Key for the colour used to draw courses on the planner; the colour value itself is
		/// stored under this key, not here.
		/// </summary>
		public const string COLOR_FOR_COURSES_ON_PLANNER = "ColorForCoursesOnPlanner";
        
		/// <summary>
		/// Setting key that decides whether dates follow the browser's settings; DATE_SHORT below
		/// reads the culture through clsFormatting instead.
		/// </summary>
		public const string USE_BROWSER_SETTINGS_FOR_DATE = "UseBrowserSettingsForDate";
        
		/// <summary>
		/// Two planner switches for showing absences and courses, separate from the role-specific
		/// ShowAbsences keys above.
		/// </summary>
		public const string HOLIDAY_PLANNER_SHOW_ABSENCES = "HolidayPlannerShowAbsences";

		public const string HOLIDAY_PLANNER_SHOW_COURSES = "HolidayPlannerShowCourses";

		/// <summary>
		/// Built on every read rather than stored, so it reflects the current message resource and
		/// the loaded assembly version each time.
		/// </summary>
		public static string APPLICATION_NAME
		{
			get 
			{
				// The base name comes from the message resources, so it can differ by resource
				// culture without any change here.
				string name = ResourceManager.Messages.MSG.APPLICATION_NAME;
				string version = VERSION;
				// An empty version leaves the name bare. For example, a name of Name and a version
				// of 3.2 give "Name v3.2", while an empty version gives just "Name".
				return name + ((!string.IsNullOrEmpty(version)) ? " v" + version : "");
			}
		}

		/// <summary>
		/// Returns only the major and minor parts of the version as text, or an empty string when
		/// any step yields null. If the assembly cannot be found, Assembly.Load throws rather than
		/// returning null, so that exception reaches callers, including APPLICATION_NAME.
		/// </summary>
		public static string VERSION 
		{
			get
			{
                // The version comes from the Calrinix.Data assembly, not from this one, so bumping
                // this project's assembly version leaves the displayed version unchanged. Loading
                // by simple name on every read costs little after the first call, because the
                // runtime hands back the assembly it has already loaded.
                Assembly assemby = Assembly.Load("Calrinix.Data");
                // Each of the three null checks returns an empty string, which APPLICATION_NAME
                // treats as having no version suffix rather than as an error.
                if (assemby == null) return "";


                // GetName builds a fresh AssemblyName describing the loaded assembly; its Version
                // field is what the next steps read.
                AssemblyName assemblyName = assemby.GetName();
                if (assemblyName == null) return "";

				// A Version can be absent from an AssemblyName, hence the separate null check
				// before its parts are read.
				Version version = assemblyName.Version;
                if (version == null) return "";

                return version.Major + "." + version.Minor;
			}
		}
        
		//Regular Expression Constants
		public const string REGEXP_CONNECTION = @"\s*=\s*([^;$]*)(;|$)";
		
		// query string constants
		public const string QS_ERR_MSG = "ErrMsg";
		/// <summary>
		/// The values are the literal query-string parameter names, kept in the case written; most
		/// start with a capital, but the last three start in lower case.
		/// </summary>
		public const string QS_ID = "Id";
		public const string QS_PROFILE = "Profile";
		public const string QS_YEAR = "Year";
		public const string QS_START_DATE = "StartDate";
		public const string QS_DEPARTMENT = "Department";
		public const string QS_LOCATION = "Location";
		public const string QS_EMPLOYEE_ID = "EmployeeId";
		public const string QS_REQUEST_TYPE_ID = "RequestTypeId";
		/// <summary>
		/// trainingNeed, standard and requestId are written in lower-case camel or plain form,
		/// unlike the capitalised names above them.
		/// </summary>
		public const string QS_TRAINING_NEED = "trainingNeed";
		public const string QS_STANDARD_PROFILE = "standard";
		public const string QS_REQUEST_ID = "requestId";
       	
		// resource constants
		private const string RES_MGR = "ResourceManager";
		/// <summary>
		/// Each prefix is an application-root-relative URL, marked by the leading tilde, to
		/// ResMgr.aspx. The Path parameter ends in a dot and the Res parameter is left open for a
		/// file name. The public image constants below write the same prefix out in full rather
		/// than building on these, so a change to the handler path has to be made in both places.
		/// </summary>
		private const string RES_IMAGES_MISC = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=";
		private const string RES_IMAGES_TABLE = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=";
		private const string RES_IMAGES_MENU = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=";
		private const string RES_IMAGES_TAB = "~/ResMgr.aspx?Path=ResourceManager.Images.Tab.&Res=";
		/// <summary>
		/// Unlike the image prefixes, this is a dotted resource-style name with no page or query
		/// string; the two PRESET constants append an XML file name to it.
		/// </summary>
		private const string RES_PRESETS = "ResourceManager.Presets.";
        
		// presets
		public const string PRESET_GRID = RES_PRESETS + "GridDefault.xml";
		/// <summary>
		/// The value resolves to ResourceManager.Presets.Calendar.xml by concatenation; because
		/// both operands are const, the compiler joins them and the result is itself a const.
		/// </summary>
		public const string PRESET_CALENDAR = RES_PRESETS + "Calendar.xml";
        
		// gif images
		public const string GIF_WAITING = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Waiting.gif";
		/// <summary>
		/// Images in the Misc folder are asked for by passing the file name as the Res parameter;
		/// the constant's GIF_ or PNG_ prefix is just part of its name.
		/// </summary>
		public const string GIF_PROGRESS = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Progress.gif";
		public const string GIF_KEY = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Key.gif";
		public const string GIF_EMPTY = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Empty.gif";
		public const string GIF_VIEW_DETAILS = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDetails.gif";
		public const string GIF_VIEW_DATABASE = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDatabase.gif";
		public const string GIF_VIEW_LOCKED = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Locked.gif";
		public const string GIF_VIEW_SERVER = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Server.gif";
		/// <summary>
		/// The logo is fetched by the fixed file name SP2.gif; swapping the logo means changing
		/// this string or the resource it names.
		/// </summary>
		public const string GIF_LOGO = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=SP2.gif";
		public const string GIF_CALENDAR = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Calendar.gif";
		public const string GIF_CALENDAR_GRAY = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=CalendarGray.gif";		
		/// <summary>
		/// Despite the GIF_ prefix, this constant and several below it name .png resources, so the
		/// prefix is no guide to the file type served.
		/// </summary>
		public const string GIF_EMPLOYEE_PERSONAL_DETAILS = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=UserGroup148np.png";		
		/// <summary>
		/// Resource file names here contain spaces written literally in the query string, so the
		/// Res value must match the stored name exactly, spaces included.
		/// </summary>
		public const string GIF_EMPLOYEE_CONTACT_INFORMATION = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Contact 48 n p.png";
		public const string GIF_EMPLOYEE_EMERGENCY_CONTACT = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Browser Stop 48 n p.png";
		public const string GIF_EMPLOYEE_ABSENCE = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Appointment Contact 48 n p.png";
		public const string GIF_EMPLOYEE_HOLIDAYS = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Calendar Edit 48 n p.png";
		public const string PNG_EMPLOYEE_CHANGE_REQUESTS_48 = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Options 1 48 n p.png";
		public const string GIF_USER_MAINTENANCE = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=UserMaintenance.gif";
		public const string GIF_PROFILE_MAINTENANCE = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Profile.gif";
		public const string GIF_SYSTEM_TABLES = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=SystemTables.gif";
		public const string GIF_CLEAR_PICTURE = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ClearPicture.gif";
		public const string GIF_EXPORT_PICTURE = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ExportPicture.gif";
		public const string GIF_MINUS = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Minus.gif";
		public const string GIF_PLUS = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Plus.gif";
		public const string GIF_CHART_GRAY_BACKGROWND = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=chart_gray_bg.gif";	
		public const string GIF_SETTINGS_16 = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Settings_16.gif";
		public const string GIF_SETTINGS_24 = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Settings_24.gif";
		public const string GIF_EXCEL = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Excel.gif";
		public const string GIF_DELETE = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Delete_16.gif";
		/// <summary>
		/// The three traffic-light images share one naming pattern and differ only by colour word,
		/// which lets a status be mapped to red, orange or green by name.
		/// </summary>
		public const string PNG_TRAFFIC_LIGHT_RED = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Light Red Round 16 n p.png";
		public const string PNG_TRAFFIC_LIGHT_ORANGE = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Light Orange Round 16 n p.png";
		public const string PNG_TRAFFIC_LIGHT_GREEN = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Light Green Round 16 n p.png";
		/// <summary>
		/// The three silhouette images stand in for a photo in three cases: no photo assigned, a
		/// permissions problem, or the photo path not being found.
		/// </summary>
		public const string PNG_NO_PHOTO_ASSIGNED = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=silhouette-nophotoassigned.png";
		public const string PNG_PERMISSIONS_ISSUE = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=silhouette-permissionsissue.png";
		public const string PNG_PHOTO_PATH_NOT_FOUND = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=silhouette-photopathnotfound.png";

		/// <summary>
		/// This group draws from the Table folder and covers the expand, group, sort and row
		/// controls of a grid.
		/// </summary>
		public const string GIF_COLLAPS = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Collaps.gif";
		public const string GIF_EXPEND = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Expend.gif";
		public const string GIF_GROUP_UP = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=GroupUp.gif";
		public const string GIF_GROUP_DOWN = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=GroupDown.gif";
		public const string GIF_SORT_ASCENDING = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=OrderASC.gif";
		public const string GIF_SORT_DESCENDING = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=OrderDESC.gif";
		public const string GIF_ROW_SELECTOR = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=RowSelector.gif";
		public const string GIF_ROW_EDIT = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=EditRow.gif";
        
		/// <summary>
		/// Menu images come in variants marked in the constant names by size (16, 24 or 48), H, or
		/// GRAY; the file names they point to do not always carry the same marks.
		/// </summary>
		public const string GIF_MENU_DIVIDER = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Divider.gif";
		public const string GIF_MENU_ADMIN = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Admin.gif";
		public const string GIF_MENU_EMPLOYEE_SEARCH = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=EmployeeSearch.gif";
		/// <summary>
		/// The _24 and _H_24 constants below name the same file, so the normal and H variants of
		/// this icon look identical.
		/// </summary>
		public const string GIF_MENU_EMPLOYEE_SEARCH_24 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=View User 3 48 n p.png";
		public const string GIF_MENU_EMPLOYEE_SEARCH_H_24 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=View User 3 48 n p.png";
		public const string GIF_MENU_EMPLOYEE_SEARCH_GRAY = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=View User 3 48 d p.png";
		/// <summary>
		/// The GRAY_24 variant points to a .gif while the plain and H 24 variants point to .png
		/// files, so the set mixes formats.
		/// </summary>
		public const string GIF_MENU_EMPLOYEE_SEARCH_GRAY_24 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=EmployeeSearchGray24.gif";
		public const string GIF_MENU_PHONE = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Phone16.gif";
		public const string GIF_MENU_PHONE_24 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Telephone 48 n p.png";
		public const string GIF_MENU_PHONE_H_24 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Telephone 48 h p.png";
		public const string GIF_MENU_PHONE_GRAY = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=PhoneGray16.gif";
		public const string GIF_MENU_PHONE_GRAY_24 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Telephone 48 d p.png";
		public const string GIF_MENU_FILE_FOLDER = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=FileFolder.gif";
		public const string GIF_MENU_FILE_FOLDER_24 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=FileFolder24.gif";
		public const string GIF_MENU_FILE_FOLDER_H_24 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=FileFolderH24.gif";
		public const string GIF_MENU_FILE_FOLDER_GRAY = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=FileFolderGray.gif";
		public const string GIF_MENU_FILE_FOLDER_GRAY_24 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=FileFolderGray24.gif";
		public const string GIF_MENU_USER = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=User.gif";
		public const string GIF_MENU_EMPLYEE_GROUP = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=EmployeeGroup.gif";
		public const string GIF_MENU_AUTHORIZATION_GROUP = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Authorization.gif";
		public const string GIF_MENU_REQUEST = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Request.gif";
		public const string GIF_MENU_REQUEST_24 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Request24.gif";
		public const string GIF_MENU_REQUEST_48 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Request48.png";
		public const string GIF_MENU_REQUEST_H_24 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=RequestH24.gif";
		public const string GIF_MENU_REQUEST_GRAY_24 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=RequestGray24.gif";
		public const string GIF_MENU_PRINTER = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Printer.gif";
		public const string GIF_MENU_SAVE_24 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Save24.gif";
		public const string GIF_MENU_SAVE_H_24 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=SaveH24.gif";
		public const string GIF_MENU_SAVE_GRAY_24 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=SaveGray24.gif";
		public const string GIF_MENU_DELETE_EMPLOYEE_24 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=DeleteEmployee24.gif";
		public const string GIF_MENU_DELETE_EMPLOYEE_H_24 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=DeleteEmployeeH24.gif";
		public const string GIF_MENU_DELETE_EMPLOYEE_GRAY_24 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=DeleteEmployeeGray24.gif";
		public const string GIF_MENU_LOGOUT = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Logout.gif";
		public const string GIF_MENU_LOGOUT_16 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Logout_16.gif";
		public const string GIF_MENU_LOGOUT_GRAY = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=LogoutGray.gif";
		public const string GIF_MENU_LOGOUT_24 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Exit Door 1 48 n p.png";
		public const string GIF_MENU_LOGOUT_H_24 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Exit Door 1 48 h p.png";
		public const string GIF_MENU_LOGOUT_GRAY_24 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Exit Door 1 48 d p.png";
		public const string GIF_MENU_ADD_EMPLOYEE = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=AddEmployee.gif";
		public const string GIF_MENU_ADD_EMPLOYEE_GRAY = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=AddEmployeeGray.gif";
		public const string GIF_MENU_ADD_EMPLOYEE_24 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=AddEmployee24.gif";
		public const string GIF_MENU_ADD_EMPLOYEE_H_24 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=AddEmployeeH24.gif";
		public const string GIF_MENU_ADD_EMPLOYEE_GRAY_24 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=AddEmployeeGray24.gif";
		public const string GIF_MENU_EXISTING_EMPLOYEE = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=ExistingEmployee.gif";
		public const string GIF_MENU_EXISTING_EMPLOYEE_24 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=User Group 1 48 n p.png";
		public const string GIF_MENU_EXISTING_EMPLOYEE_H_24 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=User Group 1 48 h p.png";
		public const string GIF_MENU_EXISTING_EMPLOYEE_GRAY_24 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=User Group 1 48 d p.png";
		public const string GIF_MENU_PLANNER = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Planner.gif";
		public const string GIF_MENU_PLANNER_GRAY = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=PlannerGray.gif";
		public const string GIF_MENU_PLANNER_24 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Appointment 48 n p.png";
		public const string GIF_MENU_PLANNER_H_24 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Appointment 48 h p.png";
		public const string GIF_MENU_PLANNER_GRAY_24 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Appointment 48 d p.png";

		/// <summary>
		/// The list, time-sheet and time-sheet-status icons each come as four constants: a 16 and a
		/// 24 size, each with a GRAY form, all .gif files.
		/// </summary>
		public const string GIF_MENU_LIST_16 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=List16.gif";
		public const string GIF_MENU_LIST_GRAY_16 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=ListGray16.gif";
		public const string GIF_MENU_LIST_24 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=List24.gif";
		public const string GIF_MENU_LIST_GRAY_24 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=ListGray24.gif";

		public const string GIF_MENU_TIME_SHEET_16 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=TimeSheet16.gif";
		public const string GIF_MENU_TIME_SHEET_GRAY_16 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=TimeSheetGray16.gif";
		public const string GIF_MENU_TIME_SHEET_24 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=TimeSheet24.gif";
		public const string GIF_MENU_TIME_SHEET_GRAY_24 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=TimeSheetGray24.gif";

		public const string GIF_MENU_TIME_SHEET_STATUS_16 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=TimeSheetStatus16.gif";
		public const string GIF_MENU_TIME_SHEET_STATUS_GRAY_16 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=TimeSheetStatusGray16.gif";
		public const string GIF_MENU_TIME_SHEET_STATUS_24 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=TimeSheetStatus24.gif";
		public const string GIF_MENU_TIME_SHEET_STATUS_GRAY_24 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=TimeSheetStatusGray24.gif";

		/// <summary>
		/// The maintenance-screen icons from here down pair a 16 and a 48 size per item; the
		/// routing entry has only a 16 size and the delete-requests entry only a 48.
		/// </summary>
		public const string GIF_AUTHORISATION_GROUP_MAINTENANCE_16 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Authorisation Groups 16 n g.gif";
		public const string GIF_AUTHORISATION_GROUP_MAINTENANCE_48 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Authorisation Groups 48 n g.gif";
		
		public const string GIF_EMAIL_SETTINGS_16 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Server 16 n g.gif";
		public const string GIF_EMAIL_SETTINGS_48 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Server 48 n g.gif";

		public const string GIF_DELETE_HOL_REQUESTS_48 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Delete Appointment 48 n g.gif";

		public const string GIF_EMAIL_TEMPLATES_16 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Mail Opened 16 n g.gif";
		public const string GIF_EMAIL_TEMPLATES_48 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Mail Opened 48 n g.gif";
		
		public const string GIF_USER_PROFILE_MAINTENANCE_16 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=User Group 1 16 n g.gif";
		public const string GIF_USER_PROFILE_MAINTENANCE_48 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=User Group 1 48 n g.gif";

		public const string GIF_USER_MAINTENANCE_16 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Add User 16 n g.gif";
		public const string GIF_USER_MAINTENANCE_48 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Add User 48 n g.gif";

		public const string GIF_ROUTING_AND_AUTHORISATION_16 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Red Arrow Right 16 n g.gif";

		/// <summary>
		/// The request-group icons reuse the same resources as GIF_MENU_REQUEST and
		/// GIF_MENU_REQUEST_48, so changing those files changes both sets.
		/// </summary>
		public const string GIF_REQUEST_GROUPS_16 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Request.gif";
		public const string GIF_REQUEST_GROUPS_48 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Request48.png";
		/// <summary>
		/// Taken from the Menu folder, not Misc, even though its constant has the PNG_ prefix used
		/// for several Misc images.
		/// </summary>
		public const string PNG_ACTION_HOLIDAY_REQUESTS = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Clipboard and Pencil 48 n p.png";

		/// <summary>
		/// Tab images from the Tab folder; the constants ending in a lower-case g point to a second
		/// form of the first two tab images.
		/// </summary>
		public const string GIF_TAB_WINXP1 = "~/ResMgr.aspx?Path=ResourceManager.Images.Tab.&Res=TabWinXP1.gif";
		public const string GIF_TAB_WINXP2 = "~/ResMgr.aspx?Path=ResourceManager.Images.Tab.&Res=TabWinXP2.gif";
		public const string GIF_TAB_WINXP3 = "~/ResMgr.aspx?Path=ResourceManager.Images.Tab.&Res=TabWinXP3.gif";
		/// <summary>
		/// The g suffix exists only for the first two tab images; there is no third.
		/// </summary>
		public const string GIF_TAB_WINXP1g = "~/ResMgr.aspx?Path=ResourceManager.Images.Tab.&Res=TabWinXP1g.gif";
		public const string GIF_TAB_WINXP2g = "~/ResMgr.aspx?Path=ResourceManager.Images.Tab.&Res=TabWinXP2g.gif";

		// resource constants for webcontrol tree
		public const string ONCLICK = "onclick";
		/// <summary>
		/// HTML attribute names and a CSS class name, used as strings when building the web control
		/// tree; the attribute names are the lower-case forms HTML uses.
		/// </summary>
		public const string CLASS = "class";
		public const string PICTURE_CLEAN = "PictureClean";
		public const string STYLE = "style";		
        
		// null
		public const string NULL = "0";
        
		// n/a, all, null
		public const string NOT_APPLICABLE = "-     N/A     -";
		/// <summary>
		/// Both NOT_APPLICABLE and ALL pad their word with five spaces on each side, so any
		/// comparison against a list item must use these constants rather than retyped text.
		/// </summary>
		public const string ALL = "-     ALL     -";
        
		// date format
		public const string DATE_DAY_MONTH_YEAR_FORMAT = "dd MMMM, yyyy";
		/// <summary>
		/// Custom .NET format strings: MMMM gives the full month name in the formatting culture,
		/// followed by a comma, a space and the four-digit year; the other pattern puts a two-digit
		/// day first.
		/// </summary>
		public const string DATE_MONTH_YEAR_FORMAT = "MMMM, yyyy";
        
		// names in datasets
		public const string REQUEST_STATUS_COLUMN_NAME = "RequestStatusColumnName";
		/// <summary>
		/// These values are keys ending in ColumnName, except AuthorisationRequestStage, not the
		/// column names themselves, so they must be resolved before being used against a dataset.
		/// </summary>
		public const string REQUEST_STATUS_TYPE_COLUMN_NAME = "RequestStatusTypeColumnName";
		public const string REQUEST_TYPE_COLUMN_NAME = "RequestTypeColumnName";
		public const string EMPLOYEE_FULL_NAME_COLUMN_NAME = "EmployeeFullNameColumnName";
		public const string END_DATE_COLUMN_NAME = "EndDateColumnName";
		public const string AUTHORISATION_REQUEST_STAGE = "AuthorisationRequestStage";
		public const string START_DATE_COLUMN_NAME = "StartDateColumnName";
		/// <summary>
		/// The constant is named for a category but its value is AbsenceColumnName; callers get the
		/// value as written.
		/// </summary>
		public const string CATEGORY_COLUMN_NAME = "AbsenceColumnName";
		public const string REASON_COLUMN_NAME = "ReasonColumnName";
		public const string DURATION_COLUMN_NAME = "DurationColumnName";		

		/// <summary>
		/// Both the MonthView query-string name and the Color key sit apart from the other QS_ and
		/// key groups but work the same way.
		/// </summary>
		public const string QS_MONTH_VIEW = "MonthView";
		public const string COLOR = "Color";
        
		// approved string
		public const string ADMIN_USER = "ADMIN";
		/// <summary>
		/// "True" and "False" match what bool.ToString returns, and bool.Parse accepts them, so
		/// values saved with these strings parse back to booleans.
		/// </summary>
		public const string BOOLEN_TRUE = "True";
		public const string BOOLEN_FLASE = "False";
		public const string BOOLEN_YES = "Yes";
		public const string BOOLEN_NO = "No";
		/// <summary>
		/// Kept as text rather than a number, so it can only be compared against string values.
		/// </summary>
		public const string MINUS_ONE = "-1";
		

		// holiday types
		public const string HOLIDAY_REQUEST_AUTHORIZING_MANAGER = "Manager";

		/// <summary>
		/// The dashboard size names do not all match their files; for example, the _24 dashboard
		/// constant points to a 48-pixel file.
		/// </summary>
		public const string GIF_DASHBOARD_16 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Dashboard16.gif";
		public const string GIF_DASHBOARD_24 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=PDA 48 n p.png";		
		public const string GIF_TEAM_DASHBOARD_24 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=DashboardTeam24.gif";
		public const string GIF_TEAM_DASHBOARD_48 = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=DashboardTeam48.png";
		public const string GIF_QUALIFICATIONS = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Certificate 48 n p.png";
		public const string GIF_TRAINING = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Training.gif";
		public const string GIF_TRAINING_NEEDS = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=TrainingNeeds.gif";
		public const string GIF_TRAINING_PROFILES = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=TrainingProfiles.gif";
		public const string GIF_DOCUMENTS = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Documents.gif";
		public const string GIF_APPRAISALS = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Appraisals.gif";


		// course status
		public const string COURSE_STATUS_CANCELLED = "Cancelled";
		/// <summary>
		/// The three course states are plain words, and comparisons against stored course states
		/// must match their spelling and capitals.
		/// </summary>
		public const string COURSE_STATUS_COMPLETED = "Completed";
		public const string COURSE_STATUS_SCHEDULED = "Scheduled";

		// applies decimal precision
		public const string DECIMAL_PRECISION_2 = "N2";

		// CONTACT TYPES
		public const string CONTACT_TYPE_NEXT_OF_KIN_1 = "Next of Kin 1";
		/// <summary>
		/// The contact type values are human-readable labels with spaces and numerals, so they must
		/// match stored contact-type text exactly.
		/// </summary>
		public const string CONTACT_TYPE_NEXT_OF_KIN_2 = "Next of Kin 2";
		public const string CONTACT_TYPE_MEDICAL = "Medical";

		// date constants
		public static string DATE_SHORT
		{
			// Being a property, not a const, it is read fresh each time, so its result follows the
			// culture clsFormatting returns at that moment. For example, the pattern is M/d/yyyy
			// under en-US and dd/MM/yyyy under en-GB. It cannot be used where C# requires a
			// constant, such as an attribute argument or a switch case label.
			get
			{	
				// national language support - get short date pattern from current culture setting
				return clsFormatting.GetCultureInfo().DateTimeFormat.ShortDatePattern;
			}
		}
	}
}
