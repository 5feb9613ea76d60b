/*
 * Holds one per-user set of page state in ASP.NET session storage: the signed-in user, selected
 * ids, filter strings, planner options and cached data tables and business objects. Pages reach it
 * only through the static Instance property. Instance looks the object up under a fixed session
 * key and creates and stores an empty one the first time it is read in a session. Every request in
 * the same session therefore shares one instance and sees values written by earlier requests.
 * Until a page sets them, fields keep their defaults: 0, null, false or DateTime.MinValue.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.SessionState;

using BusinessRules;
using BusinessRules.Employee;
using BusinessRules.SystemTables;

namespace PelreRia.Common.Classes
{
    /// <summary>
    /// Marked serializable so the object can sit in session-state modes that serialize session
    /// contents; in those modes every field type stored here, such as clsEmployeeSet or DataTable,
    /// must be serializable as well.
    /// </summary>
    [Serializable]
    public class SessionManager
    {
        /// <summary>
        /// Session key under which Instance stores and finds the manager; changing it makes
        /// existing sessions start over with a new, empty manager.
        /// </summary>
        private const string SESSION_MANAGER = "SESSION_MANAGER";
        /// <summary>
        /// Plain id fields like this one start at 0, so a page cannot tell an unset id from a
        /// stored 0 unless 0 is never a real id.
        /// </summary>
        private long _IUserId;
        private BusinessRules.IUsers.clsUser _IUsers;
        private long _SelectedIUserId;
        private long _SelectedProfileId;
        private long _GlobalCompanyId;
        private long _EmployeeId;
        private long _SelectedEmployeeId;
        private long _EmployeeContactId;
        private long _EmployeeAbsenceId;
        private int _ValidTableId;
        /// <summary>
        /// String fields start as null rather than empty, so readers should handle null before
        /// using them.
        /// </summary>
        private string _Keyfield;
        private string _YearProfile;
        private string _YearNo;
        private clsValidHolidayYear _ValidHolidayYear;
        /// <summary>
        /// Left unset, this is DateTime.MinValue, as are the other DateTime fields below.
        /// </summary>
        private DateTime _StartDate;
        private clsEmployeeSet _EmployeeSet;
        private clsEmployeeJobSet _EmployeeJobSet;
        private string _SelectedLocation;
        private string _SelectedDepartment;
        private long _SelectedRequestStatusId;
        private long _SelectedAuthorizationGroupId;
        private long _AuthorizationEmployeeId;
        private int _AuthorizationRequestTypeId;
        private string _AuthorizationLocation;
        private string _AuthorizationDepartment;
        private clsValidTable _ValidTable;
        private long _EmployeeHolidayRequestId;
        private string _SelectedAbsenceReason;
        private long _SelectedEmployeeHolidayId;
        private string _SelectedLocationPlanner;
        private string _SelectedDepartmentPlanner;

        /// <summary>
        /// Employee objects held across requests; they stay in session until a page overwrites them
        /// or the session ends.
        /// </summary>
        private clsEmployee _SavedEmployee;
        private List<clsEmployeeEmergencyContact> _SavedEmployeeEmergencyContacts;
        private clsEmployeeContact _SavedEmployeeContact;

        /// <summary>
        /// Cached absence table and the date range paired with it; the three are set independently,
        /// so nothing here keeps the range matching the table's contents.
        /// </summary>
        private System.Data.DataTable _EmployeeAbsenceSet;
        private DateTime _EmployeeAbsenceSetStartDate;
        private DateTime _EmployeeAbsenceSetEndDate;

        private long _EmailTemplateId;
        private long _RequestGroupId;
        /// <summary>
        /// Planner display switches start as false, so all three are off until a page turns them
        /// on.
        /// </summary>
        private bool _ShowAbsencesPlanner;
        private bool _ShowCoursesPlanner;
        private bool _ShowHolidaysPlanner;
        private DateTime _StartDatePlanner;
        private DateTime _EndDatePlanner;
        /// <summary>
        /// Planner data table kept between requests, stored alongside the planner dates but not
        /// tied to them by this class.
        /// </summary>
        private System.Data.DataTable _DataOnPlanner;
        #region Constructors
        /// <summary>
        /// Private so new instances come only from Instance, which registers each one in the
        /// session before handing it out.
        /// </summary>
        private SessionManager()
        {
        }
        
        #endregion

        #region Public Properties
        /// <summary>
        /// Each property below reads and writes its backing field directly, with no checks or
        /// conversions, so any value, including null or 0, is accepted.
        /// </summary>
        public long IUserId
        {
            get { return _IUserId; }
            set { _IUserId = value; }
        }

        public BusinessRules.IUsers.clsUser IUsers
        {
            get { return _IUsers; }
            set { _IUsers = value; }
        }

        public long SelectedIUserId
        {
            get { return _SelectedIUserId; }
            set { _SelectedIUserId = value; }
        }

        public long SelectedProfileId
        {
            get { return _SelectedProfileId; }
            set { _SelectedProfileId = value; }
        }

        public long GlobalCompanyId
        {
            get { return _GlobalCompanyId; }
            set { _GlobalCompanyId = value; }
        }

        public long EmployeeId
        {
            get { return _EmployeeId; }
            set { _EmployeeId = value; }
        }

        public long SelectedEmployeeId
        {
            get { return _SelectedEmployeeId; }
            set { _SelectedEmployeeId = value; }
        }

        public long EmployeeContactId
        {
            get { return _EmployeeContactId; }
            set { _EmployeeContactId = value; }
        }

        public long EmployeeAbsenceId
        {
            get { return _EmployeeAbsenceId; }
            set { _EmployeeAbsenceId = value; }
        }

        /// <summary>
        /// Returns the stored table reference, so rows a page adds or removes through it show up in
        /// later reads without setting the property again.
        /// </summary>
        public System.Data.DataTable EmployeeAbsenceSet
        {
            get { return _EmployeeAbsenceSet; }
            set { _EmployeeAbsenceSet = value; }
        }

        public DateTime EmployeeAbsenceSetStartDate
        {
            get { return _EmployeeAbsenceSetStartDate; }
            set { _EmployeeAbsenceSetStartDate = value; }
        }

        public DateTime EmployeeAbsenceSetEndDate
        {
            get { return _EmployeeAbsenceSetEndDate; }
            set { _EmployeeAbsenceSetEndDate = value; }
        }

        /// <summary>
        /// Declared int like AuthorizationRequestTypeId, while most other ids here are long.
        /// </summary>
        public int ValidTableId
        {
            get { return _ValidTableId; }
            set { _ValidTableId = value; }
        }

        public string Keyfield
        {
            get { return _Keyfield; }
            set { _Keyfield = value; }
        }

        public string YearProfile
        {
            get { return _YearProfile; }
            set { _YearProfile = value; }
        }

        public string YearNo
        {
            get { return _YearNo; }
            set { _YearNo = value; }
        }

        public clsValidHolidayYear ValidHolidayYear
        {
            get { return _ValidHolidayYear; }
            set { _ValidHolidayYear = value; }
        }

        public DateTime StartDate
        {
            get { return _StartDate; }
            set { _StartDate = value; }
        }

        public clsEmployeeSet EmployeeSet
        {
            get { return _EmployeeSet; }
            set { _EmployeeSet = value; }
        }

        public clsEmployeeJobSet EmployeeJobSet
        {
            get { return _EmployeeJobSet; }
            set { _EmployeeJobSet = value; }
        }

        public string SelectedLocation
        {
            get { return _SelectedLocation; }
            set { _SelectedLocation = value; }
        }

        public string SelectedDepartment
        {
            get { return _SelectedDepartment; }
            set { _SelectedDepartment = value; }
        }

        public long SelectedRequestStatusId
        {
            get { return _SelectedRequestStatusId; }
            set { _SelectedRequestStatusId = value; }
        }

        public long SelectedAuthorizationGroupId
        {
            get { return _SelectedAuthorizationGroupId; }
            set { _SelectedAuthorizationGroupId = value; }
        }

        public long AuthorizationEmployeeId
        {
            get { return _AuthorizationEmployeeId; }
            set { _AuthorizationEmployeeId = value; }
        }

        public int AuthorizationRequestTypeId
        {
            get { return _AuthorizationRequestTypeId; }
            set { _AuthorizationRequestTypeId = value; }
        }

        public string AuthorizationLocation
        {
            get { return _AuthorizationLocation; }
            set { _AuthorizationLocation = value; }
        }

        public string AuthorizationDepartment
        {
            get { return _AuthorizationDepartment; }
            set { _AuthorizationDepartment = value; }
        }

        public clsValidTable ValidTable
        {
            get { return _ValidTable; }
            set { _ValidTable = value; }
        }

        public long EmployeeHolidayRequestId
        {
            get { return _EmployeeHolidayRequestId; }
            set { _EmployeeHolidayRequestId = value; }
        }

        public string SelectedAbsenceReason
        {
            get { return _SelectedAbsenceReason; }
            set { _SelectedAbsenceReason = value; }
        }

        public long SelectedEmployeeHolidayId
        {
            get { return _SelectedEmployeeHolidayId; }
            set { _SelectedEmployeeHolidayId = value; }
        }

        public string SelectedLocationPlanner
        {
            get { return _SelectedLocationPlanner; }
            set { _SelectedLocationPlanner = value; }
        }

        public string SelectedDepartmentPlanner
        {
            get { return _SelectedDepartmentPlanner; }
            set { _SelectedDepartmentPlanner = value; }
        }

        public bool ShowAbsencesPlanner
        {
            get { return _ShowAbsencesPlanner; }
            set { _ShowAbsencesPlanner = value; }
        }

        public bool ShowCoursesPlanner
        {
            get { return _ShowCoursesPlanner; }
            set { _ShowCoursesPlanner = value; }
        }

        public bool ShowHolidaysPlanner
        {
            get { return _ShowHolidaysPlanner; }
            set { _ShowHolidaysPlanner = value; }
        }
        
        public DateTime StartDatePlanner
        {
            get { return _StartDatePlanner; }
            set { _StartDatePlanner = value; }
        }

        public DateTime EndDatePlanner
        {
            get { return _EndDatePlanner; }
            set { _EndDatePlanner = value; }
        }

        /// <summary>
        /// Like EmployeeAbsenceSet, this hands out the stored table itself rather than a copy.
        /// </summary>
        public System.Data.DataTable DataOnPlanner
        {
            get { return _DataOnPlanner; }
            set { _DataOnPlanner = value; }
        }

        /// <summary>
        /// Exposes _SavedEmployee under the name SavedEmpoyee; callers must use that spelling, as
        /// with SavedEmpoyeeContact below.
        /// </summary>
        public clsEmployee SavedEmpoyee
        {
            get { return _SavedEmployee; }
            set { _SavedEmployee = value; }
        }

        /// <summary>
        /// The list is returned by reference, so adding or removing contacts through it changes the
        /// session copy directly.
        /// </summary>
        public List<clsEmployeeEmergencyContact> SavedEmployeeEmergencyContacts
        {
            get { return _SavedEmployeeEmergencyContacts; }
            set { _SavedEmployeeEmergencyContacts = value; }
        }

        public clsEmployeeContact SavedEmpoyeeContact
        {
            get { return _SavedEmployeeContact; }
            set { _SavedEmployeeContact = value; }
        }

        public long EmailTemplateId
        {
            get { return _EmailTemplateId; }
            set { _EmailTemplateId = value; }
        }

        public long RequestGroupId
        {
            get { return _RequestGroupId; }
            set { _RequestGroupId = value; }
        }
        #endregion

        #region Singleton
        /// <summary>
        /// Returns the manager for the session of the current request, creating and storing one on
        /// first access.
        /// </summary>
        public static SessionManager Instance
        {
            get
            {
                // Relies on HttpContext.Current, so it needs a thread that is serving a request
                // with session state enabled; elsewhere context or its Session is null and the
                // access throws.
                HttpContext context = HttpContext.Current;

                // The as cast gives null both when the key is empty and when it holds an object of
                // another type, so either case leads to a new manager.
                SessionManager mgr =
                    context.Session[SESSION_MANAGER] as SessionManager;

                if (mgr == null)
                {
                    mgr = new SessionManager();
                    // Stored before returning so later reads in this request and in later requests
                    // of the same session get this same object.
                    context.Session[SESSION_MANAGER] = mgr;      
                }

                return mgr;
            }
        }
        #endregion
    }
}
