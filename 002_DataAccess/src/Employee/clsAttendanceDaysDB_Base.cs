/*
 * Reads and writes rows of the AttendanceDays table through one clsBaseDB, turning reader rows
 * into clsAttendanceDaysRow arrays or DataTables. Every read overload funnels into the two virtual
 * Get methods. These build a select with CreateGetCommand and hand the open reader to a pager,
 * MapRecords or MapRecordsToDataTable, which skips, keeps and optionally counts rows. Writes bind
 * values through AddParameter, which picks the DbType from the column name. Insert and Update then
 * re-read the affected row by its AttendanceType, ParentID and Date. The clsBaseDB passed to the
 * constructor is the only state, and every command is created and run through it.
 */
using System;
using System.Data;
using System.Collections;
using SystemSettings;
using DataAccess.Common;

namespace DataAccess.Employee
{

    /// <summary>
    /// Abstract base for the AttendanceDays table. Its virtual members let a derived class change
    /// querying, mapping or parameter binding.
    /// </summary>
    public abstract class clsAttendanceDaysDB_Base
    {
        /// <summary>
        ///  Column name AttendanceType
        /// </summary>
        public const string AttendanceTypeColumnName = "AttendanceType";

        /// <summary>
        ///  Column name ParentID
        /// </summary>
        public const string ParentIDColumnName = "ParentID";

        /// <summary>
        ///  Column name Date
        /// </summary>
        public const string DateColumnName = "Date";

        /// <summary>
        ///  Column name Duration
        /// </summary>
        public const string DurationColumnName = "Duration";

        /// <summary>
        ///  Column name AMorPM
        /// </summary>
        public const string AMorPMColumnName = "AMorPM";

        /// <summary>
        ///  Table name
        /// </summary>
        public const string _TableName = "AttendanceDays";

        /// <summary>
        /// Set once by the constructor. Every command, reader and parameter in this class comes
        /// from this object.
        /// </summary>
        private clsBaseDB _db;

        public clsAttendanceDaysDB_Base(clsBaseDB db)
        {
            _db = db;
        }

        /// <summary>
        /// Lets derived classes reach the same clsBaseDB to build their own commands.
        /// </summary>
        protected clsBaseDB Database
        {
            get { return _db; }
        }

        /// <summary>
        /// Asks the pager for one row (startIndex 0, length 1) with totalRecordCount -1. The pager
        /// can therefore stop after the first match instead of counting the rest, and null means
        /// nothing matched.
        /// </summary>
        public clsAttendanceDaysRow GetRow(string whereSql)
        {
            int totalRecordCount = -1;
            clsAttendanceDaysRow[] results = this.GetAsArray(false, 0, string.Empty, whereSql, null, 0, 1, ref totalRecordCount);
            if (results.Length > 0)
                return results[0];
            else
                return null;
        }

        /// <summary>
        /// Same single-row read, but the caller can also pass DISTINCT, TOP and a custom select
        /// list. The select list must still return every column that MapRecords looks up by name.
        /// </summary>
        public clsAttendanceDaysRow GetRow(bool distinct, int top, string select, string whereSql)
        {
            int totalRecordCount = -1;
            clsAttendanceDaysRow[] results = this.GetAsArray(distinct, top, select, whereSql, null, 0, 1, ref totalRecordCount);
            if (results.Length > 0)
                return results[0];
            else
                return null;
        }

        /// <summary>
        /// Reads every matching row: length is int.MaxValue and no total count is asked for.
        /// </summary>
        public clsAttendanceDaysRow[] GetAsArray(string whereSql, string orderBySql)
        {
            int totalRecordCount = -1;
            return this.GetAsArray(false, 0, string.Empty, whereSql, orderBySql, 0, int.MaxValue, ref totalRecordCount);
        }

        public clsAttendanceDaysRow[] GetAsArray(bool distinct, int top, string select, string whereSql, string orderBySql)
        {
            int totalRecordCount = -1;
            return this.GetAsArray(distinct, top, select, whereSql, orderBySql, 0, int.MaxValue, ref totalRecordCount);
        }

        /// <summary>
        /// totalRecordCount works as an in/out flag. Pass 0 to get the number of rows the query
        /// returned; any other value comes back as -1.
        /// </summary>
        public virtual clsAttendanceDaysRow[] GetAsArray(bool distinct, int top, string select, string whereSql, string orderBySql,
            int startIndex, int length, ref int totalRecordCount)
        {
            IDbCommand cmd = _db.CreateGetCommand(_TableName, distinct, top, select, whereSql, orderBySql);
            // The reader is disposed when the block ends. This is safe because MapRecords has
            // already copied every kept row into the array it returns.
            using (IDataReader reader = _db.ExecuteReader(cmd))
            {
                return MapRecords(reader, startIndex, length, ref totalRecordCount);
            }
        }

        public DataTable GetAsDataTable(string whereSql, string orderBySql)
        {
            int totalRecordCount = -1;
            return this.GetAsDataTable(false, 0, string.Empty, whereSql, orderBySql, 0, int.MaxValue, ref totalRecordCount);
        }

        public DataTable GetAsDataTable(bool distinct, int top, string select, string whereSql, string orderBySql)
        {
            int totalRecordCount = -1;
            return this.GetAsDataTable(distinct, top, select, whereSql, orderBySql, 0, int.MaxValue, ref totalRecordCount);
        }

        /// <summary>
        /// Same query path as GetAsArray, but rows are copied by position into the typed table from
        /// CreateDataTable. The reader's columns must come back in that table's column order.
        /// </summary>
        public virtual DataTable GetAsDataTable(bool distinct, int top, string select, string whereSql, string orderBySql, int startIndex, int length, ref int totalRecordCount)
        {
            IDbCommand cmd = _db.CreateGetCommand(_TableName, distinct, top, select, whereSql, orderBySql);
            using (IDataReader dataReader = _db.ExecuteReader(cmd))
            {
                return MapRecordsToDataTable(dataReader, startIndex, length, ref totalRecordCount);
            }
        }

        /// <summary>
        /// Writes all five columns as parameters, then returns the row as read back from the
        /// database rather than the object passed in.
        /// </summary>
        public virtual clsAttendanceDaysRow Insert(clsAttendanceDaysRow value)
        {
            string sqlInsert = "INSERT INTO [AttendanceDays] ([AttendanceType], [ParentID], [Date], [Duration]" +
                ",[AMorPM]" +
                ") VALUES ("
                 + _db.CreateSqlParameterName(AttendanceTypeColumnName) + ", "
                 + _db.CreateSqlParameterName(ParentIDColumnName) + ", "
                 + _db.CreateSqlParameterName(DateColumnName) + ", "
                 + _db.CreateSqlParameterName(DurationColumnName) 
                 + ", " + _db.CreateSqlParameterName(AMorPMColumnName) 
                 + ")" ;

            // Parameter names come from CreateSqlParameterName on the same column names that
            // AddParameter receives, so the placeholders and the bound parameters match.
            IDbCommand cmdInsert = _db.CreateCommand(sqlInsert);
            AddParameter(cmdInsert, AttendanceTypeColumnName, value.AttendanceType);
            AddParameter(cmdInsert, ParentIDColumnName, value.ParentID);
            AddParameter(cmdInsert, DateColumnName, value.Date);
            AddParameter(cmdInsert, DurationColumnName, value.Duration);
            AddParameter(cmdInsert, AMorPMColumnName, value.AMorPM);
            cmdInsert.ExecuteNonQuery();

            // Re-reads by AttendanceType, ParentID and Date, the same three columns Update uses as
            // its key. The date is formatted by clsTools.ConvertDate and wrapped in
            // clsAppConfig.DateTimeSqlCharacter so it can sit inside the SQL text.
            return this.GetRow("AttendanceType=" + value.AttendanceType + " AND ParentID=" + value.ParentID + " AND Date=" +
                clsAppConfig.DateTimeSqlCharacter + clsTools.ConvertDate(value.Date) + clsAppConfig.DateTimeSqlCharacter);
        }

        /// <summary>
        /// Only Duration and AMorPM change. AttendanceType, ParentID and Date select the row, so a
        /// row whose key fields differ is not touched, and GetRow then returns null if no such row
        /// exists.
        /// </summary>
        public virtual clsAttendanceDaysRow Update(clsAttendanceDaysRow value)
        {
            string sqlUpdate = "UPDATE [AttendanceDays] SET [Duration]=" + _db.CreateSqlParameterName(DurationColumnName) +
                ", [AMorPM]=" + _db.CreateSqlParameterName(AMorPMColumnName) +
                 " WHERE [AttendanceType]=" + _db.CreateSqlParameterName(AttendanceTypeColumnName) +
            " AND [ParentID]=" + _db.CreateSqlParameterName(ParentIDColumnName) +
            " AND [Date]=" + _db.CreateSqlParameterName(DateColumnName);
            IDbCommand cmdUpdate = _db.CreateCommand(sqlUpdate);
            AddParameter(cmdUpdate, DurationColumnName, value.Duration);
            AddParameter(cmdUpdate, AMorPMColumnName, value.AMorPM);
            AddParameter(cmdUpdate, AttendanceTypeColumnName, value.AttendanceType);
            AddParameter(cmdUpdate, ParentIDColumnName, value.ParentID);
            AddParameter(cmdUpdate, DateColumnName, value.Date);
            cmdUpdate.ExecuteNonQuery();

            return this.GetRow("AttendanceType=" + value.AttendanceType + " AND ParentID=" + value.ParentID + " AND Date=" +
               clsAppConfig.DateTimeSqlCharacter + clsTools.ConvertDate(value.Date) + clsAppConfig.DateTimeSqlCharacter);
        }

        /// <summary>
        /// Any exception from building or running the delete is caught and reported as false, so
        /// callers learn only success or failure. Deleting zero rows still returns true.
        /// </summary>
        public bool Delete(string whereSql)
        {
            try
            {
                IDbCommand cmdDelete = _db.CreateDeleteCommand(whereSql, _TableName);
                cmdDelete.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Runs the command and maps every row. The reader is disposed before the array is
        /// returned.
        /// </summary>
        protected clsAttendanceDaysRow[] MapRecords(IDbCommand command)
        {
            using (IDataReader reader = _db.ExecuteReader(command))
            {
                return MapRecords(reader);
            }
        }		
		
        protected clsAttendanceDaysRow[] MapRecords(IDataReader reader)
        {	
            int totalRecordCount = -1;
            return MapRecords(reader, 0, int.MaxValue, ref totalRecordCount);
        }

        /// <summary>
        /// Paging works by counting rows. count starts at -startIndex, and a row is kept only when
        /// count is in 1..length. Example: startIndex 2, length 3 skips rows 1–2 (count -1, 0) and
        /// keeps rows 3–5 (count 1–3).
        /// </summary>
        protected virtual clsAttendanceDaysRow[] MapRecords(IDataReader reader, int startIndex, int length, ref int totalRecordCount)
        {
            if (startIndex < 0)
                throw new ArgumentOutOfRangeException("startIndex", startIndex, "StartIndex cannot be less than zero.");
            if (length < 0)
                throw new ArgumentOutOfRangeException("length", length, "Length cannot be less than zero.");

            // Looks up the ordinals once by name, so a select list without any of these five
            // columns throws here.
            int iAttendanceType = reader.GetOrdinal(AttendanceTypeColumnName);
            int iParentID = reader.GetOrdinal(ParentIDColumnName);
            int iDate = reader.GetOrdinal(DateColumnName);
            int iDuration = reader.GetOrdinal(DurationColumnName);
            int iAMorPM = reader.GetOrdinal(AMorPMColumnName);
            ArrayList results = new ArrayList();
            int count = -startIndex;
            while (reader.Read())
            {
                count++;
                if (count > 0 && count <= length)
                {
                    clsAttendanceDaysRow c = new clsAttendanceDaysRow();
                    results.Add(c);
                    // The four key and duration columns are converted without a null check, so a
                    // NULL in any of them throws. AMorPM is the only column allowed to be NULL and
                    // then stays at the row's default.
                    c.AttendanceType = Convert.ToInt16(reader.GetValue(iAttendanceType));
                    c.ParentID = Convert.ToInt32(reader.GetValue(iParentID));
                    c.Date = Convert.ToDateTime(reader.GetValue(iDate));
                    c.Duration = Convert.ToDouble(reader.GetValue(iDuration));
                    if (!reader.IsDBNull(iAMorPM))
                    {
                        c.AMorPM = Convert.ToString(reader.GetValue(iAMorPM));
                    }

                    // Stops reading once the page is full, unless the caller passed
                    // totalRecordCount 0 and needs the remaining rows counted.
                    if (count == length && totalRecordCount != 0)
                    {
                        break;
                    }
                }
            }
            
            // If counting was asked for, the reader was read to the end, so count + startIndex is
            // the total. In the example with 10 rows, count ends at 8 and the total is 8 + 2 = 10.
            // Otherwise the value is set to -1.
            totalRecordCount = totalRecordCount == 0 ? count + startIndex : -1;

            return (clsAttendanceDaysRow[])results.ToArray(typeof(clsAttendanceDaysRow));
        }
        
        protected DataTable MapRecordsToDataTable(IDbCommand command)
        {
            using (IDataReader reader = _db.ExecuteReader(command))
            {
                return MapRecordsToDataTable(reader);
            }
        }

        /// <summary>
        /// Starts with totalRecordCount 0, so every row is read and counted. With length
        /// int.MaxValue the page never fills early anyway.
        /// </summary>
        protected DataTable MapRecordsToDataTable(IDataReader reader)
        {
            int totalRecordCount = 0;
            return MapRecordsToDataTable(reader, 0, int.MaxValue, ref totalRecordCount);
        }

        /// <summary>
        /// Uses the same skip-and-take counting as MapRecords. Rows are loaded positionally from
        /// GetValues, so the reader's column count and order must fit CreateDataTable.
        /// </summary>
        protected virtual DataTable MapRecordsToDataTable(IDataReader reader, int startIndex, int length, ref int totalRecordCount)
        {
            if (startIndex < 0)
                throw new ArgumentOutOfRangeException("startIndex", startIndex, "StartIndex cannot be less than zero.");
            if (length < 0)
                throw new ArgumentOutOfRangeException("length", length, "Length cannot be less than zero.");

            int fieldCount = reader.FieldCount;
            int count = -startIndex;
            DataTable results = CreateDataTable();
            // BeginLoadData suspends notifications, index upkeep and constraints during the bulk
            // load. EndLoadData below restores them, and it is there that NOT NULL violations
            // would surface.
            results.BeginLoadData();
            object[] values = new object[fieldCount];

            while (reader.Read())
            {
                count++;
                if (count > 0 && count <= length)
                {
                    reader.GetValues(values);
                    // Passing true to LoadDataRow accepts each row as unchanged, so the table
                    // starts with no pending changes.
                    results.LoadDataRow(values, true);

                    if (count == length && totalRecordCount != 0)
                    {
                        break;
                    }
                }
            }

            results.EndLoadData();
            totalRecordCount = totalRecordCount == 0 ? count + startIndex : -1;
            return results;
        }

        /// <summary>
        /// Casts directly, so each DataTable column must already hold exactly Int16, Int32,
        /// DateTime, Double or String, as CreateDataTable defines. Null columns are skipped and
        /// keep clsAttendanceDaysRow's defaults.
        /// </summary>
        protected virtual clsAttendanceDaysRow MapRow(DataRow row)
        {
            clsAttendanceDaysRow mappedObject = new clsAttendanceDaysRow();
            DataTable dataTable = row.Table;
            DataColumn dataColumn;

            dataColumn = dataTable.Columns[AttendanceTypeColumnName];
            if (!row.IsNull(dataColumn))
                mappedObject.AttendanceType = (System.Int16)row[dataColumn];

            dataColumn = dataTable.Columns[ParentIDColumnName];
            if (!row.IsNull(dataColumn))
                mappedObject.ParentID = (System.Int32)row[dataColumn];

            dataColumn = dataTable.Columns[DateColumnName];
            if (!row.IsNull(dataColumn))
                mappedObject.Date = (System.DateTime)row[dataColumn];

            dataColumn = dataTable.Columns[DurationColumnName];
            if (!row.IsNull(dataColumn))
                mappedObject.Duration = (System.Double)row[dataColumn];

            dataColumn = dataTable.Columns[AMorPMColumnName];
            if (!row.IsNull(dataColumn))
                mappedObject.AMorPM = (System.String)row[dataColumn];

            return mappedObject;
        }

        /// <summary>
        /// Defines the typed schema, named after the table, that MapRecordsToDataTable fills.
        /// Column order here is the order loaded rows are matched against.
        /// </summary>
        protected virtual DataTable CreateDataTable()
        {
            DataTable results = new DataTable();
            results.TableName = _TableName;
            DataColumn column;

            column = results.Columns.Add(AttendanceTypeColumnName, typeof(System.Int16));
            column.AllowDBNull = false;

            column = results.Columns.Add(ParentIDColumnName, typeof(System.Int32));
            column.AllowDBNull = false;

            column = results.Columns.Add(DateColumnName, typeof(System.DateTime));
            column.AllowDBNull = false;

            column = results.Columns.Add(DurationColumnName, typeof(System.Double));
            column.AllowDBNull = false;

            // AMorPM is the one column left nullable, matching the IsDBNull check in MapRecords.
            column = results.Columns.Add(AMorPMColumnName, typeof(System.String));

            return results;
        }

        /// <summary>
        /// Maps each known column name to its DbType before handing the value to
        /// clsBaseDB.AddParameter. Any other name throws ArgumentException, so new columns must be
        /// added here as well.
        /// </summary>
        protected virtual IDbDataParameter AddParameter(IDbCommand cmd, string paramName, object value)
        {
            IDbDataParameter param;
            switch (paramName)
            {
                case "AttendanceType":
                    param = _db.AddParameter(cmd, paramName, DbType.Int16, value);
                    break;
                case "ParentID":
                    param = _db.AddParameter(cmd, paramName, DbType.Int32, value);
                    break;
                case "Date":
                    // Drops the millisecond part before binding. For example, 10:15:30.250 becomes
                    // 10:15:30.000. Null and DBNull are passed through unchanged.
                    if (value != null && value != DBNull.Value)
                    {
                        DateTime date = (DateTime)value;
                        value = date.AddMilliseconds(-date.Millisecond);
                    }
                    param = _db.AddParameter(cmd, paramName, DbType.DateTime, value);
                    break;
                case "Duration":
                    param = _db.AddParameter(cmd, paramName, DbType.Double, value);
                    break;
                case "AMorPM":
                    param = _db.AddParameter(cmd, paramName, DbType.String, value);
                    break;
                default:
                    throw new ArgumentException("Unknown parameter name (" + paramName + ").");
            }
            return param;
        }
        /// <summary>
        /// Returns all days for one ParentID and type, ordered by Date. Every row is read, and the
        /// result is shaped by CreateDataTable.
        /// </summary>
        public DataTable GetAttendanceDays(long requestId, short type)
        {
            const string sql = @"SELECT [AttendanceType], [ParentID], [Date],[Duration],[AMorPM] 
				FROM	[AttendanceDays]
				WHERE	[ParentId]=@ParentID
				AND		[AttendanceType]=@AttendanceType
				ORDER BY	[Date]";
            IDbCommand cmd = _db.CreateCommand(sql);

            AddParameter(cmd, "ParentID", requestId);
            AddParameter(cmd, "AttendanceType", type);
            // Runs the command and maps every row into a DataTable. The reader is disposed before
            // the table is returned.
            return MapRecordsToDataTable(cmd);
        }
        /// <summary>
        /// Deletes every day row for the given ParentID and type in one statement. Unlike Delete,
        /// it catches nothing, so failures reach the caller.
        /// </summary>
        public void ClearAttendanceDays(long requestId, int attendanceType)
        {
            const string sql = @"DELETE
				FROM	[AttendanceDays]
				WHERE	[ParentId]=@ParentID
				AND		[AttendanceType] = @AttendanceType
				";
            IDbCommand cmd = _db.CreateCommand(sql);

            AddParameter(cmd, "ParentID", requestId);
            AddParameter(cmd, "AttendanceType", attendanceType);
            cmd.ExecuteNonQuery();
        }
    }
}
