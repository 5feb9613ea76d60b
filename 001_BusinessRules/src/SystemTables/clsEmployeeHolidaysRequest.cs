/*
 * Wraps one holiday-request row, clsEmployeeHolidaysRequestRow, as a business object whose
 * properties read and write that row's columns. The parameterless constructor creates the row
 * empty; the other constructors load it by id, or by employee and earliest start date. Each load
 * uses a short-lived clsBaseDB that is closed and disposed afterwards. Update writes the row back,
 * either inserting it under a freshly allocated id or updating it, and then adopts the row the
 * data layer returns; Delete removes the row by Id. After a loading constructor, callers read
 * IsPersisted to tell whether a row was found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessRules.Employee;
using BusinessRules.Common;
using System.Reflection;
using System.Data;
using DataAccess.Common;
using DataAccess.Authorization;
using DataAccess.Employee;
using ResourceManager.Messages;
using SystemSettings;

namespace BusinessRules.SystemTables
{
    public class clsEmployeeHolidaysRequest : clsBusinessBase
    {
        #region Declarations

        /// <summary>
        /// Backing row for every property. It is null after a loading constructor finds no match;
        /// getters then fall back to defaults, while setters dereference it directly and throw
        /// NullReferenceException.
        /// </summary>
        clsEmployeeHolidaysRequestRow _DataRow;

        private clsEmployeeHolidaysRequestRow DataRow
        {
            get
            {
                if (_DataRow != null)
                    return _DataRow;

                return null;
            }
            set
            {
                _DataRow = value;
            }
        }

        #endregion

        #region Class Properties

        /// <summary>
        /// Builds a new clsEmployee from EmployeeId on every read, so each access constructs a
        /// fresh object. The setter stores only value.Id and needs both a non-null value and a row.
        /// </summary>
        public BusinessRules.Employee.clsEmployee Employee
        {
            get
            {
                if (DataRow != null)
                    if (!Convert.IsDBNull(DataRow.EmployeeId))
                        return new BusinessRules.Employee.clsEmployee(DataRow.EmployeeId);
                return null;
            }
            set
            {
                DataRow.EmployeeId = value.Id;
            }
        }

        /// <summary>
        /// start date of soy the employee requests for holidays
        /// </summary>
        public DateTime StartDate
        {
            // DateNothing is never assigned in this class, so it keeps default(DateTime). A
            // missing row and a stored value equal to it both read back as DateNothing.
            get
            {
                if ((DataRow != null) && (DataRow.StartDate != DateNothing))
                {
                    return DataRow.StartDate;
                }
                else
                {
                    return DateNothing;
                }
            }
            set
            {
                // Assigning DateNothing clears the column through IsStartDateNull rather than
                // writing a sentinel date, so the stored column becomes null.
                if (value == DateNothing)
                {
                    DataRow.IsStartDateNull = true;
                }
                else
                {
                    DataRow.StartDate = value;
                }
            }
        }

        /// <summary>
        /// end date of soy the employee requests for holidays
        /// </summary>
        public DateTime EndDate
        {
            get
            {
                if (DataRow != null && DataRow.EndDate != DateNothing)
                    return DataRow.EndDate;
                return DateNothing;
            }
            set
            {
                // Same convention as StartDate: assigning DateNothing marks EndDate null in the
                // row.
                if (value == DateNothing)
                    DataRow.IsEndDateNull = true;
                else
                    DataRow.EndDate = value;
            }
        }

        /// <summary>
        /// dyration days of soy the employee requests for holidays
        /// </summary>
        public Double DurationDays
        {
            get
            {
                if (DataRow != null)
                {
                    DateTime dtEndDaye = DataRow.EndDate;
                    // Returns the day count exactly as held in the row. Nothing here recalculates
                    // it from StartDate and EndDate, so it does not follow changes to either date.
                    return DataRow.DurationDays;
                }
                return 0;
            }
            set
            {
                DataRow.DurationDays = value;
            }
        }
        /// <summary>
        /// Gets the request status of the holiday
        /// </summary>
        public clsRequestStatusType RequestStatusType
        {
            get
            {
                if (DataRow != null)
                    if (!Convert.IsDBNull(DataRow.RequestStatusTypeId))
                        return new clsRequestStatusType(DataRow.RequestStatusTypeId);

                return null;
            }
            set
            {
                // Stores the numeric status from value.ValueRequestStatusTypes; the getter builds
                // a new clsRequestStatusType from that id on each read.
                DataRow.RequestStatusTypeId = value.ValueRequestStatusTypes;
            }
        }
        public long AuthorisationGroupsId
        {
            // Id of the authorisation group the request is routed to; reads 0 when there is no
            // row.
            get
            {
                if (DataRow != null)
                    if (!Convert.IsDBNull(DataRow.AuthorizationGroupsId))
                        return DataRow.AuthorizationGroupsId;

                return 0;
            }
            set
            {
                DataRow.AuthorizationGroupsId = value;
            }
        }
        /// <summary>
        /// gets and sets manager Id of the request
        /// </summary>
        public BusinessRules.Employee.clsEmployee Manager
        {
            get
            {
                if (DataRow != null)
                    if (!Convert.IsDBNull(DataRow.ManagerId))
                        return new BusinessRules.Employee.clsEmployee(DataRow.ManagerId);

                return null;
            }
            set
            {
                DataRow.ManagerId = value.Id;
            }
        }
        /// <summary>
        /// Gets and sets the note on the request
        /// </summary>
        public string Note
        {
            get
            {
                // A null note or a missing row reads as an empty string, so this getter never
                // returns null.
                if ((DataRow != null) && (DataRow.Note != null))
                    return DataRow.Note;

                return string.Empty;
            }
            set
            {
                DataRow.Note = value;
            }
        }
        /// <summary>
        /// Gets and sets ID to class
        /// </summary>
        public long Id
        {
            get
            {
                // 0 means no loaded row. A new request keeps the Id its empty row starts with
                // until Update(true) assigns one from GetNextId.
                if ((DataRow != null) && (!Convert.IsDBNull(DataRow.Id)))
                    return DataRow.Id;

                return 0;
            }
            set
            {
                if (!Convert.IsDBNull(value))
                    DataRow.Id = value;
                else
                    DataRow.Id = 0;
            }
        }
        /// <summary>
        /// Gets a value indicating whether this object has been instantiated with values from the database or not.
        ///    This is normally used to determine if the insert or update method should be called to save the changes in this class.
        /// </summary>
        public bool IsPersisted
        {
            get
            {
                return _IsPersisted;
            }
            set
            {
                _IsPersisted = value;
            }
        }

        /// <summary>
        /// indicates whether this object has been instantiated with values from the database or not
        /// </summary>
        private bool _IsPersisted = true;

        #endregion

        #region Constructors

        /// <summary>
        /// Starts from an empty row. _IsPersisted keeps its initial true here, so a request built
        /// this way reports IsPersisted until a caller sets it; Update therefore takes IsNew
        /// explicitly rather than reading the flag.
        /// </summary>
        public clsEmployeeHolidaysRequest()
            : base()
        {
            try
            {
                _DataRow = new clsEmployeeHolidaysRequestRow();
            }
            catch (ApplicationException appExc)
            {
                throw appExc;
            }
        }


        /// <summary>
        /// Reads the row whose Id equals InId, building the filter text from the number. The
        /// connection object is closed and disposed whether the read succeeds or throws.
        /// </summary>
        private clsEmployeeHolidaysRequestRow LoadDataRow(long InId)
        {
            clsBaseDB WADBA = new clsBaseDB();
            try
            {
                return WADBA.EmployeeHolidaysRequest.GetRow("Id=" + InId);
            }
            catch (Exception appExc)
            {
                throw appExc;
            }
            finally
            {
                if (WADBA != null)
                {
                    WADBA.Close();
                    WADBA.Dispose();
                }
            }
        }
        
        private clsEmployeeHolidaysRequestRow LoadDataRow(long InEmployeeId, DateTime InStartDate)
        {
            clsBaseDB WADBA = new clsBaseDB();
            Dictionary<String, Object> myDictionary = new Dictionary<string, object>();
            myDictionary.Add("EmployeeId", InEmployeeId);
            myDictionary.Add("StartDate", InStartDate);
            // The two ? marks are positional ODBC parameters, and the dictionary entries are added
            // in the same order, EmployeeId then StartDate. The >= test matches a request starting
            // on or after InStartDate, not only one starting exactly on it.
            System.Data.Odbc.OdbcCommand cmd = WADBA.CreateCompatibleSelectCommand(String.Format("SELECT * FROM {0} WHERE EmployeeID = ? AND StartDate >= ?", "SelfServiceEmployeeHolidaysRequest"), myDictionary);
            try
            {
                return WADBA.EmployeeHolidaysRequest.GetRow(cmd);
            }
            catch (Exception appExc)
            {
                throw appExc;
            }
            finally
            {
                if (WADBA != null)
                {
                    WADBA.Close();
                    WADBA.Dispose();
                }
            }
        }

        public clsEmployeeHolidaysRequest(long InId)
            : base()
        {
            try
            {
                // A null result means no matching request; the object is then left without a row
                // and IsPersisted becomes false.
                _DataRow = LoadDataRow(InId);

                if (_DataRow == null)
                    _IsPersisted = false;
            }
            catch (ApplicationException appExc)
            {
                throw appExc;
            }
        }

        public clsEmployeeHolidaysRequest(long InEmployeeId, DateTime InStartDate)
            : base()
        {
            try
            {
                // A miss here leaves IsPersisted false rather than throwing; the planner relies on
                // this to find the request behind a holiday.
                _DataRow = LoadDataRow(InEmployeeId, InStartDate);

                if (_DataRow == null)
                    _IsPersisted = false;
            }
            catch (ApplicationException appExc)
            {
                throw appExc;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Saves DataRow, with IsNew choosing insert or update independently of IsPersisted. If the
        /// data layer returns a null row, an ApplicationException named after the type and method,
        /// such as clsEmployeeHolidaysRequest.Update, is raised. Otherwise the returned row
        /// replaces DataRow, so the properties reflect what was stored.
        /// </summary>
        public void Update(bool IsNew)
        {
            clsBaseDB WADBA = new clsBaseDB();
            try
            {

                clsEmployeeHolidaysRequestRow dataRowTmp;
                if (IsNew)
                {
                    // Id allocation runs under the shared clsBaseDB.synchObj lock, which
                    // serialises GetNextId calls among code that takes the same lock. The insert
                    // itself runs after the lock is released.
                    lock (clsBaseDB.synchObj)
                    {
                        DataRow.Id = WADBA.GetNextId("SelfServiceEmployeeHolidaysRequest");
                    }
                    dataRowTmp = WADBA.EmployeeHolidaysRequest.Insert(DataRow);
                }
                else
                {
                    dataRowTmp = WADBA.EmployeeHolidaysRequest.Update(DataRow);
                }

                if (dataRowTmp == null)
                    throw new ApplicationException(this.GetType().Name + "." + MethodBase.GetCurrentMethod().Name);
                else
                    DataRow = dataRowTmp;
            }
            catch (Exception appExc)
            {
                throw appExc;

            }
            finally
            {
                if (WADBA != null)
                {
                    WADBA.Close();
                    WADBA.Dispose();
                }
            }

        }

        /// <summary>
        /// Deletes the record.
        /// </summary>
        public void Delete()
        {
            clsBaseDB dba = new clsBaseDB();
            try
            {
                // Deletes by the current Id, which reads 0 when there is no row. A false result
                // from the data layer becomes an ApplicationException named after the type and
                // method.
                bool result = dba.EmployeeHolidaysRequest.Delete("Id=" + Id.ToString());

                if (result == false)
                    throw new ApplicationException(GetType().Name + "." + MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                if (dba != null)
                {
                    dba.Close();
                    dba.Dispose();
                }
            }


        }
        /// <summary>
        /// Reset a request so it can be re-submitted
        /// </summary>
        public void ResetRequest()
        {
            // Delegates to the data layer with the current Id; unlike Update and Delete, this
            // method does not create or close a clsBaseDB.
            clsEmployeeHolidaysRequestDB dbRequest = new clsEmployeeHolidaysRequestDB();
            dbRequest.ResetRequest(Id);
        }
        /// <summary>
        /// Get the rejected or cancelled holidays for an employee that need to be resubmitted to the request screen
        /// </summary>
        /// <param name="empId">employeeId</param>
        /// <returns></returns>
        public static DataTable GetCancelledRejectedRequests(long empId)
        {
            // Static pass-through that returns the data layer's table for this employee unchanged.
            clsEmployeeHolidaysRequestDB dbRequests = new clsEmployeeHolidaysRequestDB();
            return dbRequests.GetCancelledRejectedRequests(empId);
        }

        #endregion

    }
}
