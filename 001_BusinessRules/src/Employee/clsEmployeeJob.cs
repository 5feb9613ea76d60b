/*
 * Holds one employee job row and exposes its columns as typed properties, turning stored ids and
 * codes into clsEmployee, clsValidDepartment and clsValidLocation objects on each read, and
 * DateNothing into a null column on each write. The constructors either start a blank row or build
 * a WHERE string and load one row through EmployeeJob.GetRow. When no row is found, IsPersisted is
 * set to false. Update writes the held row back and swaps in the row the data layer returns.
 * Delete removes rows by employee and start date. Each data method opens its own clsBaseDB and
 * closes it in finally.
 */
using System;
using System.Text;
using System.Data;

using DataAccess.Employee;
using DataAccess.Common;

using SystemSettings;
using BusinessRules.Department;
using BusinessRules.Location;

namespace BusinessRules.Employee
{
    public class clsEmployeeJob : BusinessRules.Common.clsBusinessBase
    {
        /// <summary>
        /// Starts true. Only the loading constructors clear it, when GetRow finds nothing, so a
        /// blank job from the parameterless constructor also reads true until a caller sets it.
        /// </summary>
        private bool _IsPersisted = true;
        private DataAccess.Employee.clsEmployeeJobRow _DataRow;

        #region Properties

        /// <summary>
        /// Getters check this for null and fall back to null, DateNothing or an empty string.
        /// Setters write through it with no check, so they throw on a job whose load found no row.
        /// </summary>
        private DataAccess.Employee.clsEmployeeJobRow DataRow
        {
            get
            {
                if (_DataRow != null)
                {
                    return _DataRow;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                _DataRow = value;
            }
        }

        /// <summary>
        /// A new clsEmployee is built from Empid on every read. A DBNull Empid gives null.
        /// </summary>
        public clsEmployee Employee
        {
            get
            {
                if (DataRow != null && ! Convert.IsDBNull(DataRow.Empid))
                {
                    return new clsEmployee(DataRow.Empid);
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // Writes value.Id into DataRow.Empid. A null value or a missing row throws
                // here.
                DataRow.Empid = value.Id;
            }
        }

        public DateTime DateFrom
        {
            get
            {
                // A stored Datefrom equal to DateNothing reads the same as a missing row.
                if (DataRow != null && DataRow.Datefrom != DateNothing)
                {
                    return DataRow.Datefrom;
                }
                else
                {
                    return DateNothing;
                }
            }
            set
            {
                // Assigning DateNothing marks the column null instead of storing the sentinel
                // itself.
                if (value == DateNothing)
                {
                    DataRow.IsDatefromNull = true;
                }
                else
                {
                    DataRow.Datefrom = value;
                }
            }
        }

        public DateTime DateTo
        {
            get
            {
                if (DataRow != null && DataRow.Dateto != DateNothing)
                {
                    return DataRow.Dateto;
                }
                else
                {
                    return DateNothing;
                }
            }
            set
            {
                if (value == DateNothing)
                {
                    DataRow.IsDatetoNull = true;
                }
                else
                {
                    DataRow.Dateto = value;
                }
            }
        }

        public clsValidDepartment Department
        {
            get
            {
                // A null code and an empty code both give null, so callers cannot tell them apart.
                if (DataRow != null && DataRow.Department != null && DataRow.Department != string.Empty)
                {
                    return new clsValidDepartment(DataRow.Department);
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // Only DeptCode is stored, and a null value throws.
                DataRow.Department = value.DeptCode;
            }
        }

        public clsValidLocation Location
        {
            get
            {
                if (DataRow != null && DataRow.Location != null && DataRow.Location != string.Empty)
                {
                    return new clsValidLocation(DataRow.Location);
                }
                else
                {
                    return null;
                }
            }
            set
            {
                DataRow.Location = value.LocCode;
            }
        }

        public clsEmployee Manager
        {
            get
            {
                // Built from ReportsTo on every read, in the same way as Employee.
                if (DataRow != null && ! Convert.IsDBNull(DataRow.ReportsTo))
                {
                    return new clsEmployee(DataRow.ReportsTo);
                }
                else
                {
                    return null;
                }
            }
            set
            {
                DataRow.ReportsTo = value.Id;
            }
        }     
  
        public string Position
        {
            get
            {
                // Never returns null: a missing row or a null column gives an empty string.
                if (DataRow != null && DataRow.Position != null)
                {
                    return DataRow.Position;
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                DataRow.Position = value;
            }
        }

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

        #endregion

        #region Constructors

        /// <summary>
        /// Gives an empty row for a new job that is then saved with Update(true).
        /// </summary>
        public clsEmployeeJob()
        {
            try
            {
                _DataRow = new DataAccess.Employee.clsEmployeeJobRow();
            }
            catch (ApplicationException appEx)
            {
                throw appEx;
            }
        }

        /// <summary>
        /// Loads the employee's open job, meaning the row whose end date is null.
        /// </summary>
        public clsEmployeeJob(long InEmployeeId)
        {
            try
            {
                _DataRow = this.LoadDataRow(InEmployeeId);
                if (_DataRow == null)
                {
                    _IsPersisted = false;
                }
            }
            catch (ApplicationException appEx)
            {
                throw appEx;
            }
        }

        /// <summary>
        /// An empty InDateFrom filters on Id only, "0" matches a null start date, and any other
        /// value must parse as a date.
        /// </summary>
        public clsEmployeeJob(long InEmployeeId, string InDateFrom)
        {
            try
            {
                _DataRow = this.LoadDataRow(InEmployeeId, InDateFrom);
                if (_DataRow == null)
                {
                    _IsPersisted = false;
                }
            }
            catch (ApplicationException appEx)
            {
                throw appEx;
            }
        }

        /// <summary>
        /// An empty InDateFrom drops the start filter. InDateTo "0" matches an open job, and any
        /// other value must match the end date exactly.
        /// </summary>
        public clsEmployeeJob(long InEmployeeId, string InDateFrom, string InDateTo)
        {
            try
            {
                _DataRow = this.LoadDataRow(InEmployeeId, InDateFrom, InDateTo);
                if (_DataRow == null)
                {
                    _IsPersisted = false;
                }
            }
            catch (ApplicationException appEx)
            {
                throw appEx;
            }
        }

        #endregion

        #region dB

        /// <summary>
        /// For example, InEmployeeId 42 gives "calrinixID=42 AND endDate IS NULL ".
        /// </summary>
        private DataAccess.Employee.clsEmployeeJobRow LoadDataRow(long InEmployeeId)
        {
            clsBaseDB vDb = new clsBaseDB();
            StringBuilder vSqlWhere = new StringBuilder();

            try
            {
                // Filters on calrinixID, while the other two overloads filter on Id. An employee with
                // several open rows is resolved by whatever GetRow does.
                vSqlWhere.Append("calrinixID=" + InEmployeeId);
                vSqlWhere.Append(" AND ");
                vSqlWhere.Append("endDate IS NULL ");

                return vDb.EmployeeJob.GetRow(vSqlWhere.ToString());
            }
            catch (Exception appEx)
            {
                throw appEx;
            }
            finally
            {
                // Runs on both success and failure, so the connection is always closed and
                // disposed.
                if (vDb != null)
                {
                    vDb.Close();
                    vDb.Dispose();
                }
            }
        }

        private DataAccess.Employee.clsEmployeeJobRow LoadDataRow(long InEmployeeId, string InDateFrom)
        {
            clsBaseDB vDb = new clsBaseDB();
            StringBuilder vSqlWhere = new StringBuilder();

            try
            {
                // For example, 42 with "0" gives "Id=42 AND startDate IS NULL ", and 42 with ""
                // gives just "Id=42".
                vSqlWhere.Append("Id=" + InEmployeeId);
                if (InDateFrom != string.Empty)
                {
                    vSqlWhere.Append(" AND ");

                    if (InDateFrom == "0")
                    {
                        vSqlWhere.Append("startDate IS NULL ");
                    }
                    else
                    {
                        // The date goes through clsTools.ConvertDate and is wrapped in
                        // clsAppConfig.DateTimeSqlCharacter. A string that Convert.ToDateTime
                        // cannot parse throws FormatException.
                        vSqlWhere.Append("startDate=" + SystemSettings.clsAppConfig.DateTimeSqlCharacter + clsTools.ConvertDate(Convert.ToDateTime(InDateFrom)) + SystemSettings.clsAppConfig.DateTimeSqlCharacter + " ");
                    }
                }

                return vDb.EmployeeJob.GetRow(vSqlWhere.ToString());
            }
            catch (Exception appEx)
            {
                throw appEx;
            }
            finally
            {
                if (vDb != null)
                {
                    vDb.Close();
                    vDb.Dispose();
                }
            }
        }

        private DataAccess.Employee.clsEmployeeJobRow LoadDataRow(long InEmployeeId, string InDateFrom, string InDateTo)
        {
            clsBaseDB vDb = new clsBaseDB();
            StringBuilder vSqlWhere = new StringBuilder();

            try
            {
                // The trailing " AND " is always safe here because an end-date clause always
                // follows.
                vSqlWhere.Append("Id=" + InEmployeeId + " AND ");

                if (InDateFrom != string.Empty)
                {
                    vSqlWhere.Append("startDate=" + SystemSettings.clsAppConfig.DateTimeSqlCharacter + clsTools.ConvertDate(Convert.ToDateTime(InDateFrom)) + SystemSettings.clsAppConfig.DateTimeSqlCharacter + " AND ");
                }

                // For example, 42 with "" and "0" gives "Id=42 AND endDate IS NULL ".
                if (InDateTo == "0")
                {
                    vSqlWhere.Append("endDate IS NULL ");
                }
                else
                {
                    vSqlWhere.Append("endDate=" + SystemSettings.clsAppConfig.DateTimeSqlCharacter + clsTools.ConvertDate(Convert.ToDateTime(InDateTo)) + SystemSettings.clsAppConfig.DateTimeSqlCharacter + " ");
                }

                return vDb.EmployeeJob.GetRow(vSqlWhere.ToString());
            }
            catch (Exception appEx)
            {
                throw appEx;
            }
            finally
            {
                if (vDb != null)
                {
                    vDb.Close();
                    vDb.Dispose();
                }
            }
        }

        /// <summary>
        /// The caller picks insert or update through IsNew; IsPersisted is not consulted.
        /// </summary>
        public void Update(bool IsNew)
        {
            clsBaseDB vDb = new clsBaseDB();

            try
            {
                DataAccess.Employee.clsEmployeeJobRow vNewRow;

                if (IsNew)
                {
                    vNewRow = vDb.EmployeeJob.Insert(this.DataRow);
                }
                else
                {
                    vNewRow = vDb.EmployeeJob.Update(this.DataRow);
                }

                // A null result throws an ApplicationException whose message is the class and
                // method name. DataRow is replaced only on success, so after a failure it still
                // holds the unsaved values.
                if (vNewRow == null)
                {
                    throw new ApplicationException(this.GetType().Name + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
                }

                // Taking the returned row picks up any values the data layer set during the write.
                DataRow = vNewRow;
            }
            catch (Exception appEx)
            {
                throw appEx;
            }
            finally
            {
                if (vDb != null)
                {
                    vDb.Close();
                    vDb.Dispose();
                }
            }
        }

        public void Delete()
        {
            clsBaseDB vDb = new clsBaseDB();

            try
            {
                // Builds the start-date clause the same way as LoadDataRow: DateNothing becomes
                // "startDate IS NULL".
                string vStartFilter = (this.DateFrom == DateNothing) ? "startDate IS NULL" : "startDate=" + SystemSettings.clsAppConfig.DateTimeSqlCharacter + clsTools.ConvertDate(Convert.ToDateTime(this.DateFrom)) + SystemSettings.clsAppConfig.DateTimeSqlCharacter;
                // The employee key comes from this.Employee.EmployeeId, which loads a clsEmployee,
                // so a job with no Empid throws here. A false result from Delete raises an
                // ApplicationException.
                if (! vDb.EmployeeJob.Delete("calrinixID=" + this.Employee.EmployeeId + " AND " + vStartFilter))
                {
                    throw new ApplicationException(this.GetType().Name + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
                }
            }
            catch (Exception appEx)
            {
                throw appEx;
            }
            finally
            {
                if (vDb != null)
                {
                    vDb.Close();
                    vDb.Dispose();
                }
            }
        }

        #endregion

    }

}// end of namespace
