/*
 * Holds one employeeattendance row and exposes its columns as typed properties, with defaults when
 * a value is missing. A record is created empty, loaded by its Id, or loaded by employee id and
 * start date. Each load, save and delete opens its own clsBaseDB and closes and disposes it in a
 * finally block, so no context outlives a call. When a load finds nothing, DataRow stays null and
 * IsPersisted becomes false; getters then return defaults, but setters need a row. Update inserts
 * or updates according to the caller's flag and keeps the row the data layer returns.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.Odbc;

using BusinessRules.Common;
using DataAccess.Employee;
using DataAccess.Common;
using BusinessRules.SystemTables;

namespace BusinessRules.Employee
{
    /// <summary>
    /// Employee Holiday
    /// </summary>
    public class clsEmployeeHolidays : clsBusinessBase
    {
        #region Constructors

        /// <summary>
        /// Starts from a blank row so the setters work before Insert. IsPersisted keeps its default
        /// of true here even though nothing is stored yet.
        /// </summary>
        public clsEmployeeHolidays()
        {
            try
            {
                DataRow = new clsEmployeeHolidaysRow();
            }
            catch (ApplicationException ex)
            {

                throw ex;
            }
        }

        public clsEmployeeHolidays(long InEmployeeId, DateTime startDate)
        {
            try
            {
                // Like the id constructor, this one clears IsPersisted when no row
                // matches.
                DataRow = this.LoadDataRow(InEmployeeId, startDate);
                if (DataRow == null)
                {
                    IsPersisted = false;
                }
            }
            catch (ApplicationException ex)
            {

                throw ex;
            }
        }

        public clsEmployeeHolidays(long InId)
        {
            try
            {
                DataRow = this.LoadDataRow(InId);
                if (DataRow == null)
                {
                    IsPersisted = false;
                }
            }
            catch (ApplicationException ex)
            {
                throw ex;
            }
        }
        #endregion


        #region Methods

        #region Data Persistence

        /// <summary>
        /// Loads data row from database
        /// </summary>
        /// <param name="InId"></param>
        /// <returns>Employee Holiday</returns>
        private clsEmployeeHolidaysRow LoadDataRow(long InId)
        {
            clsBaseDB InContext = null;

            try
            {
                InContext = new clsBaseDB();
                // The filter is text built from the long; for example, InId 42 gives "Id=42". A
                // null result here is what makes the constructor clear IsPersisted.
                return InContext.EmployeeHolidays.GetRow("Id=" + InId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (InContext != null)
                {
                    InContext.Close();
                    InContext.Dispose();
                }
            }

        }

        private clsEmployeeHolidaysRow LoadDataRow(long InId, DateTime startDate)
        {
            clsBaseDB InContext = null;
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // ODBC uses positional "?" markers, so these entries must stay in the order CalrinixID
            // then StartDate.
            parameters.Add("elasid", InId);
            parameters.Add("StartDate", startDate);
            
            try
            {
                InContext = new clsBaseDB();
                OdbcCommand cmd = InContext.CreateCompatibleSelectCommand("SELECT * FROM " + "employeeattendance"
                    + " WHERE CalrinixID = ? AND StartDate = ?",
                    parameters);

                // When several rows match, only rows[0] is kept, which is the first row the query
                // returns. When none match, control falls through to the final return null.
                DataAccess.Employee.clsEmployeeHolidaysRow[] rows = InContext.EmployeeHolidays.GetAsArray(cmd);
                if (rows != null && rows.Length > 0)
                    return rows[0];
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // A return inside try still runs this block first, so the context is closed before
                // the row reaches the caller.
                if (InContext != null)
                {
                    InContext.Close();
                    InContext.Dispose();
                }
            }
            return null;

        }

        /// <summary>
        /// Persist Employee Holiday to the database
        /// </summary>
        public void Update(bool IsNew)
        {
            clsBaseDB InContext = null;

            try
            {
                InContext = new clsBaseDB();
                clsEmployeeHolidaysRow row;
                // The caller's flag picks Insert or Update; IsPersisted is not consulted. Neither
                // branch changes IsPersisted afterwards, so an object loaded as missing stays
                // marked unpersisted even after a successful insert.
                if (IsNew)
                {
                    row = InContext.EmployeeHolidays.Insert(DataRow);
                }
                else
                {
                    row = InContext.EmployeeHolidays.Update(DataRow);
                }
                // A null row from the data layer becomes an ApplicationException whose message is
                // "clsEmployeeHolidays.Update". DataRow is replaced only on success, so a failed
                // save leaves the in-memory values as they were.
                if (row == null)
                    throw new ApplicationException(GetType().Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
                DataRow = row;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (InContext != null)
                {
                    InContext.Close();
                    InContext.Dispose();
                }
            }
        }
        /// <summary>
        /// Remove Employee Holiday from the database
        /// </summary>
        public void Delete()
        {
            clsBaseDB InContext = null;

            try
            {
                InContext = new clsBaseDB();
                // Deletes by the current Id. With no row loaded, Id reads 0, so the filter becomes
                // "Id=0".
                if (!InContext.EmployeeHolidays.Delete("Id=" + Id))
                    throw new ApplicationException(GetType().Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (InContext != null)
                {
                    InContext.Close();
                    InContext.Dispose();
                }
            }
        }
        #endregion

        #endregion

        #region Attributes

        /// <summary>
        /// Gets or sets the _IsPersisted, which defines if class exists in database
        /// </summary>
        public bool IsPersisted
        {
            get { return _IsPersisted; }
            set { _IsPersisted = value; }
        }
        /// <summary>
        /// Only the two loading constructors set this to false; nothing here sets it back to true.
        /// </summary>
        private bool _IsPersisted = true;

        /// <summary>
        /// Gets or sets the DataRow
        /// </summary>
        private clsEmployeeHolidaysRow _DataRow;
        private clsEmployeeHolidaysRow DataRow
        {
            get
            {
                if (_DataRow != null)
                    return _DataRow;
                else
                    return null;
            }
            set { _DataRow = value; }
        }
        public long Id
        {
            get
            {
                // With no row, the getter returns 0 instead of throwing. The setter writes
                // straight into DataRow, so it needs a row.
                if (DataRow != null && !Convert.IsDBNull(DataRow.Id))
                    return DataRow.Id;
                else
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
        /// Gets or sets the Employee
        /// </summary>
        public clsEmployee Employee
        {
            get
            {
                // Each read builds a new clsEmployee from Empid, so two reads give two separate
                // objects. The setter keeps only value.Id, so a null value throws
                // NullReferenceException.
                if (DataRow != null && !Convert.IsDBNull(DataRow.Empid))
                    return new clsEmployee(DataRow.Empid);
                else
                    return null;
            }
            set { DataRow.Empid = value.Id; }
        }
        /// <summary>
        /// Gets or sets the ValidHolidayYear
        /// </summary>
        public clsValidHolidayYear ValidHolidayYear
        {
            get
            {
                // Both parts of the key, Profile and YearNo, must be present before a year is
                // built. The setter stores value.Profile.Keyfield as Profile, so both value and
                // its Profile must be non-null.
                if (DataRow != null && DataRow.Profile != null && DataRow.YearNo != null)
                    return new clsValidHolidayYear(DataRow.Profile, DataRow.YearNo);
                else
                    return null;
            }
            set 
            {
                DataRow.Profile = value.Profile.Keyfield ;
                DataRow.YearNo = value.YearNo ;
            }
        }
        /// <summary>
        /// Gets or sets the StartDate
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                // DateNothing marks a missing date in both directions. With no row the getter
                // returns it, and assigning it sets IsStartDateNull on the row instead of storing
                // a date.
                if (DataRow != null && DataRow.StartDate != DateNothing)
                    return DataRow.StartDate;
                else
                    return DateNothing;
            }
            set
            {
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
        /// Gets or sets the EndDate
        /// </summary>
        public DateTime EndDate
        {
            get
            {
                if (DataRow != null && DataRow.EndDate != DateNothing)
                    return DataRow.EndDate;
                else
                    return DateNothing;
            }
            set
            {
                // Follows the same rule as StartDate: assigning DateNothing sets IsEndDateNull
                // rather than writing a date.
                if (value == DateNothing)
                {
                    DataRow.IsEndDateNull = true;
                }
                else
                {
                    DataRow.EndDate = value;
                }
            }
        }
        /// <summary>
        /// Gets or sets the Taken
        /// </summary>
        public double Taken
        {
            get
            {
                if (DataRow != null && !Convert.IsDBNull(DataRow.Taken))
                    return DataRow.Taken;
                else
                    return 0;
            }
            set
            {
                if (!Convert.IsDBNull(value))
                    DataRow.Taken = value;
                else
                    DataRow.Taken = 0;
            }
        }
        /// <summary>
        /// Gets or sets the CategoryID
        /// </summary>
        public long CategoryID
        {
            get
            {
                // CategoryID and ReasonID follow the Id pattern: they read 0 when there is no row,
                // and their setters need one.
                if (DataRow != null && !Convert.IsDBNull(DataRow.CategoryID))
                    return DataRow.CategoryID;
                else
                    return 0;
            }
            set
            {
                if (!Convert.IsDBNull(value))
                    DataRow.CategoryID = value;
                else
                    DataRow.CategoryID = 0;
            }
        }
        /// <summary>
        /// Gets or sets the ReasonID
        /// </summary>
        public long ReasonID
        {
            get
            {
                if (DataRow != null && !Convert.IsDBNull(DataRow.ReasonID))
                    return DataRow.ReasonID;
                else
                    return 0;
            }
            set
            {
                if (!Convert.IsDBNull(value))
                    DataRow.ReasonID = value;
                else
                    DataRow.ReasonID = 0;
            }
        }
        /// <summary>
        /// Gets or sets the NAR
        /// </summary>
        public string Nar
        {
            get
            {
                // A missing row or a null Nar reads as an empty string, so callers never get null
                // here.
                if (DataRow != null && DataRow.Nar != null)
                    return DataRow.Nar;
                else
                    return String.Empty;
            }
            set { DataRow.Nar = value; }
        }
        /// <summary>
        /// Gets or sets the RequestID
        /// </summary>
        public long RequestID
        {
            get
            {
                // Zero and negative values read as 0; for example, a stored -1 gives 0. The setter
                // stores whatever it is given.
                if (DataRow != null && DataRow.RequestID > 0)
                    return DataRow.RequestID;
                else
                    return 0;
            }
            set { DataRow.RequestID = value; }
        }
        #endregion

    }
}
