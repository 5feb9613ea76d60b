/*
 * Wraps one attendance-day record, identified by attendance type, parent id and date, and exposes
 * its columns as properties that fall back to defaults when the row or a column is missing. An
 * instance either starts with a new empty row or loads one by key. Callers then set properties and
 * call Update, passing IsNew themselves, because Update does not read IsPersisted. Deletes and
 * lookups build filter strings from the key values and open their own database object for each
 * call. Static helpers pass a request id and type straight to the attendance-days data class.
 */
using System;
using System.Data;
using System.Reflection;
using DataAccess.Common;
using DataAccess.Employee;
using BusinessRules.Common;

namespace BusinessRules.Employee
{
    /// <summary>
    /// Summary description for clsAttendanceDays.
    /// </summary>
    public class clsAttendanceDays : clsBusinessBase
    {
        //the internal data row holder
        clsAttendanceDaysRow _DataRow;
        //attribute holds whether the attendance day is persisted in (database)
        private bool _IsPersisted = true;

        /// <summary>
        /// The getter yields _DataRow or null either way. The setter only reassigns when a
        /// different reference is given. Property getters check for a missing row, but setters
        /// dereference it directly, so they need a row to be present.
        /// </summary>
        private clsAttendanceDaysRow DataRow
        {
            get 
            {
                if (_DataRow != null)
                    return _DataRow;
                return null;
            }
            set
            {
                if (value != _DataRow)
                    _DataRow = value;
            }
        }
        
        public clsAttendanceDayType AttendanceDayType
        {
            get 
            { 
                // A new clsAttendanceDayType is built from the stored integer on every read. It is
                // null when there is no row or the column is DBNull.
                if (DataRow != null && !Convert.IsDBNull(DataRow.AttendanceType))
                    return new clsAttendanceDayType((int)DataRow.AttendanceType);
                else
                    return null;
            }
            set
            {
                DataRow.AttendanceType = value.ValueAttendanceDayType;
            }
        }
            
        public long ParentId
        {
            get 
            {
                if (DataRow != null && !Convert.IsDBNull(DataRow.ParentID))
                    return DataRow.ParentID;
                else return 0;
            }
            set 
            {
                // value is a long, so Convert.IsDBNull(value) is false and the given value is
                // stored unchanged.
                if (!Convert.IsDBNull(value))
                    DataRow.ParentID = value;
                else
                    DataRow.ParentID = 0;
            }
        }

        public DateTime Date
        {
            get 
            {
                // DateNothing, the base-class sentinel, comes back both when there is no row and
                // when the row holds that sentinel.
                if (DataRow != null && DataRow.Date != DateNothing) 
                    return DataRow.Date;
            
                return DateNothing; 
            }
            set { DataRow.Date = value; }
        }

        public double Duration
        {
            get
            {
                if (DataRow != null && !Convert.IsDBNull(DataRow.Duration))
                    return DataRow.Duration;
                else return 0.0;
            }
            set { if(!Convert.IsDBNull(value)) DataRow.Duration = value; else DataRow.Duration = 0; }
        }

        public string DayOfWeek
        {
            get
            {
                // For a set date this gives the English enum name, e.g. "Monday". When Date is
                // DateNothing it gives an empty string.
                DateTime temp = Date;
                if (temp != DateNothing)
                    return temp.DayOfWeek.ToString();
                return "";
            }
        }        public bool IsPersisted
        {
            get
            {
                // It is true by default and is set to false only by the key constructor when no
                // matching row is found. Callers may also change it.
                return _IsPersisted;
            }
            set
            {
                _IsPersisted = value;
            }
        }
        #region Constructors

        /// <summary>
		/// Default constructor, creates new attendance days data table row
		/// </summary>
		public clsAttendanceDays():base()
        {            _IsPersisted = true;            try
            {                //create new object instance
                // A fresh row is used for the Update(true) insert path.
                _DataRow = new clsAttendanceDaysRow();
            }
            catch (ApplicationException e)
            {
                throw(e);
            }
        }


        /// <summary>
		/// Constructor gets data row from attendance days data table
		/// </summary>
        public clsAttendanceDays(short InAttendanceType, long InParentId, string InDate)
        {
            try
            {
                // If no row matches, DataRow stays null. The getters then return their defaults,
                // and the object is marked as not persisted.
                _DataRow = LoadDataRow(InAttendanceType, InParentId, InDate);
                if (_DataRow == null) _IsPersisted = false;
            }
            catch (ApplicationException e)
            {
                throw(e);
            }
        }
        #endregion

        #region Methods

        /// <summary>
		/// Update the data dow for the current attendance type,parentid
		/// </summary>
        public void Update(bool IsNew)
        {
          clsBaseDB oDB = new clsBaseDB();
          // The transaction opens before the try. Any failure below rolls it back and rethrows,
          // and finally always closes and disposes the connection.
          oDB.BeginTransaction();
          try
          {           
              clsAttendanceDaysRow oUpdatdedRow;

              // IsNew chooses between Insert and Update. The row returned by the data layer
              // replaces DataRow, so later reads see that returned row.
              if (IsNew)
                  oUpdatdedRow = oDB.AttendanceDays.Insert(DataRow);
              else
                  oUpdatdedRow = oDB.AttendanceDays.Update(DataRow);
              // A null result counts as failure. The message is the class and method name, e.g.
              // "clsAttendanceDays.Update".
              if (oUpdatdedRow == null)
                  throw new ApplicationException(GetType().Name + "." + MethodBase.GetCurrentMethod().Name);

              DataRow = oUpdatdedRow;
              oDB.CommitTransaction();
          }
          catch (Exception e)
          {
              oDB.RollbackTransaction();
              throw (e);
          }
          finally
          {
              if (oDB != null)
              {
                  oDB.Close();
                  oDB.Dispose();
              }
          }
        }

        /// <summary>
		/// This method delete's all the days of the specified request
		/// </summary>
        public void Delete(short InAttendanceType, long InParentId)
        {
            clsBaseDB oDB = new clsBaseDB();
            try
            {
                // This removes every day for the type and parent pair, using a filter such as
                // "AttendanceType=1 AND ParentID=42". A false result raises an exception.
                if (!oDB.AttendanceDays.Delete("AttendanceType=" + InAttendanceType + " AND ParentID=" + InParentId))
                    throw new ApplicationException(GetType().Name + "." + MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception e) { throw e; }
            finally
            {
                if (oDB != null) { oDB.Close(); oDB.Dispose(); }
            }
        }

        public void Delete()
        {
            clsBaseDB oDB = new clsBaseDB();
            try
            {
                // Only this object's own day is deleted. The filter reads AttendanceDayType, so a
                // type must be set, and the date goes through ConvertDate with
                // DateTimeSqlCharacter on both sides.
                if (!oDB.AttendanceDays.Delete("AttendanceType=" + AttendanceDayType.ValueAttendanceDayType + " AND ParentID=" + ParentId + " AND Date=" + SystemSettings.clsAppConfig.DateTimeSqlCharacter + 
                                                    SystemSettings.clsTools.ConvertDate(Convert.ToDateTime(Date)) + SystemSettings.clsAppConfig.DateTimeSqlCharacter))
                    throw new ApplicationException(GetType().Name + "." + MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception e) { throw e; }
            finally
            {
                if (oDB != null) { oDB.Close(); oDB.Dispose(); }
            }
        }
        #endregion

		//##### Tools #####
		//This function loads a data row from attendance days
        private clsAttendanceDaysRow LoadDataRow(short InAttendanceType, long InParentId, string InDate)
        {
            clsBaseDB oDB = new clsBaseDB();
            try
            {
                // InDate is parsed by Convert.ToDateTime using the current culture. An unparsable
                // string throws, and that exception is rethrown after finally closes the
                // connection.
                return oDB.AttendanceDays.GetRow("" + "AttendanceType=" + InAttendanceType + " AND ParentID=" + InParentId + " AND " +
                              "Date=" + SystemSettings.clsAppConfig.DateTimeSqlCharacter + 
                              SystemSettings.clsTools.ConvertDate(Convert.ToDateTime(InDate)) + SystemSettings.clsAppConfig.DateTimeSqlCharacter);
            }
            catch (Exception e) { throw e; }
            finally
            {
                if (oDB != null) { oDB.Close(); oDB.Dispose(); }
            }
        }
        
        public static DataTable GetAttendanceDays(long requestId, clsAttendanceDayType.Values type)
        {
            clsAttendanceDaysDB oDB = new clsAttendanceDaysDB();
            // The enum value is cast to short before it reaches the data class.
            return oDB.GetAttendanceDays(requestId, (short)type);
        }

        public static void ClearAttendanceDays(long requestId, clsAttendanceDayType.Values type)
        {
            clsAttendanceDaysDB oDB = new clsAttendanceDaysDB();
            // Clearing is delegated with the same request id and short-cast type used by
            // GetAttendanceDays.
            oDB.ClearAttendanceDays(requestId, (short)type);
        }
    }
}
