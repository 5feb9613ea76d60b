namespace DataAccess.Employee
{
    using System;
    using System.Collections;
    using System.Data;
    using SystemSettings;

    /// <summary>
    /// This class is a generated base class for accessing
    /// records in the EmployeeJob table.
    /// </summary>
    public abstract class clsEmployeeJobDB_Base
    {
        public const string IdColumnName = "Id";
        public const string EmpidColumnName = "calrinixID";
        public const string DatefromColumnName = "startDate";
        public const string DatetoColumnName = "endDate";
        public const string PositionColumnName = "jobID";
        public const string NotesColumnName = "notes";
        public const string ChangereasonColumnName = "reasonID";
        public const string HoursPerWeekColumnName = "normalHours";
        public const string DepartmentColumnName = "departmentID";
        public const string LocationColumnName = "locationID";

        public const string ReportsToColumnName = "ReportsTo";

        public const string _TableName = "EmployeeJob";

        /// <summary>
        /// Create a new instance of this class.
        /// </summary>
        /// <param name="db">The database to be accessed.</param>
        public clsEmployeeJobDB_Base(Common.clsBaseDB db)
        {
            _db = db;
        }

        /// <summary>
        /// The database accessed by this class.
        /// </summary>
        protected Common.clsBaseDB Database
        {
            get{ return _db; }
        }
			
        /// <summary>
        /// Retrieves a record as a strongly typed <see cref="clsEmployeeJobRow"/> object.
        /// </summary>
        /// <param name="whereSql">A SQL WHERE clause used to query for records.</param>
        /// <returns>A <see cref="clsEmployeeJobRow"/> object.</returns>
        public clsEmployeeJobRow GetRow(string whereSql)
        {   int ignored = -1;
            clsEmployeeJobRow[] rows = GetAsArray(false, 0, string.Empty, whereSql, null, 0, 1, ref ignored);
            if(rows.Length > 0)
                return rows[0];
            else
                return null;
        }
        /// <summary>
        /// Retrieves a record as a strongly typed <see cref="clsEmployeeJobRow"/> object.
        /// </summary>
        /// <param name="distinct">Whether to apply the DISTINCT keyword.</param>
        /// <param name="top">Select up to this many rows
        /// <note>A value of 0 returns all rows permitted by the other parameters.</note></param>
        /// <param name="select">An explicit SELECT clause (e.g.
        /// "col1,col2,[col 3],count(*) as foo" or "*" to select all columns). A
        /// value of null selects the columns corresponding to the property names
        /// of this class.</param>
        /// <param name="whereSql">A SQL WHERE clause used to query for records.</param>
        /// <returns>A <see cref="clsEmployeeJobRow"/> object.</returns>
        public clsEmployeeJobRow GetRow(bool distinct, int top, string select, string whereSql)
        {   int ignored = -1;
            clsEmployeeJobRow[] rows = GetAsArray(distinct, top, select, whereSql, null, 0, 1, ref ignored);
            if(rows.Length > 0)
                return rows[0];
            else
                return null;
        }
        /// <summary>
        /// Retrieves records as an array of strongly typed <see cref="clsEmployeeJobRow"/> objects.
        /// </summary>
        /// <param name="whereSql">A SQL WHERE clause used to query for records.</param>
        /// <param name="orderBySql">A SQL ORDER BY clause used to order records.</param>
        /// <returns>An array of <see cref="clsEmployeeJobRow"/> objects.</returns>
        public clsEmployeeJobRow[] GetAsArray(string whereSql, string orderBySql)
        {   int ignored = -1;
            return GetAsArray(false, 0, string.Empty, whereSql, orderBySql, 0, int.MaxValue, ref ignored);
        }

        /// <summary>
        /// Retrieves records as an array of strongly typed <see cref="clsEmployeeJobRow"/> objects.
        /// </summary>
        /// <param name="distinct">Whether to apply the DISTINCT keyword.</param>
        /// <param name="top">Select up to this many rows
        /// <note>A value of 0 returns all rows permitted by the other parameters.</note></param>
        /// <param name="select">An explicit SELECT clause (e.g.
        /// "col1,col2,[col 3],count(*) as foo" or "*" to select all columns). A
        /// value of null selects the columns corresponding to the property names
        /// of this class.</param>
        /// <param name="whereSql">A SQL WHERE clause used to query for records.</param>
        /// <param name="orderBySql">A SQL ORDER BY clause used to order records.</param>
        /// <returns>An array of <see cref="clsEmployeeJobRow"/> objects.</returns>
        public clsEmployeeJobRow[] GetAsArray(bool distinct, int top, string select, string whereSql, string orderBySql)
        {   int ignored = -1;
            return GetAsArray(distinct, top, select, whereSql, orderBySql, 0, int.MaxValue, ref ignored);
        }
        /// <summary>
        /// Retrieves records as an array of strongly typed <see cref="clsEmployeeJobRow"/> objects.
        /// </summary>
        /// <param name="distinct">Whether to apply the DISTINCT keyword.</param>
        /// <param name="top">Select up to this many rows
        /// <note>A value of 0 returns all rows permitted by the other parameters.</note></param>
        /// <param name="select">An explicit SELECT clause (e.g.
        /// "col1,col2,[col 3],count(*) as foo" or "*" to select all columns). A
        /// value of null selects the columns corresponding to the property names
        /// of this class.</param>
        /// <param name="whereSql">A SQL WHERE clause used to query for records.</param>
        /// <param name="orderBySql">A SQL ORDER BY clause used to order records.</param>
        /// <param name="startIndex">A zero-based record index to start retrieving records from.</param>
        /// <param name="length">The number of records to retrieve starting from startIndex
        /// (or int.MaxValue to retrieve all)</param>
        /// <returns>An array of <see cref="clsEmployeeJobRow"/> objects.</returns>
        /// <param name="totalRecordCount">After execution, will contain
        /// the total number of records that exist, which may be larger than the
        /// number actually returned if length is less than this quantity, or -1 if Top was specified.
        /// Callers who intend to pass non-zero to this argument (indicating they want the total record
        /// count calculated) should initialize it to -1 and then verify that the returned value is not
        /// -1 before using it.</param>
        /// <remarks>Pass int.MaxValue to the length parameter to retrieve all records remaining.</remarks>
        public virtual clsEmployeeJobRow[] GetAsArray(bool distinct, int top, string select, string whereSql, 
            string orderBySql, int startIndex, int length, ref int totalRecordCount)
        {
            using(IDataReader reader = _db.ExecuteReader(_db.CreateGetCommand(_TableName, distinct, top, select, whereSql, orderBySql)))
            {
                return MapRecords(reader, startIndex, length, ref totalRecordCount);
            }
        }
        /// <summary>
        /// Retrieves records as a <see cref="DataTable" /> object.
        /// </summary>
        /// <param name="whereSql">A SQL WHERE clause used to query for records.</param>
        /// <param name="orderBySql">A SQL ORDER BY clause used to order records.</param>
        /// <returns>A <see cref="DataTable"/> object.</returns>
        public DataTable GetAsDataTable(string whereSql, string orderBySql)
        {
            int ignored = -1;
            return GetAsDataTable(false, 0, string.Empty, whereSql, orderBySql, 0, int.MaxValue, ref ignored);
        }

        /// <summary>
        /// Retrieves records as a strongly typed <see cref="DataTable" /> object.
        /// </summary>
        /// <param name="distinct">Whether to apply the DISTINCT keyword.</param>
        /// <param name="top">Select up to this many rows
        /// <note>A value of 0 returns all rows permitted by the other parameters.</note></param>
        /// <param name="select">An explicit SELECT clause (e.g.
        /// "col1,col2,[col 3],count(*) as foo" or "*" to select all columns). A
        /// value of null selects the columns corresponding to the property names
        /// of this class.</param>
        /// <param name="whereSql">A SQL WHERE clause used to query for records.</param>
        /// <param name="orderBySql">A SQL ORDER BY clause used to order records.</param>
        /// <returns>A <see cref="DataTable"/> object.</returns>
        public DataTable GetAsDataTable(bool distinct, int top, string select, string whereSql, string orderBySql)
        {
            int ignored = -1;
            return GetAsDataTable(distinct, top, select, whereSql, orderBySql, 0, int.MaxValue, ref ignored);
        }
        /// <summary>
        /// Retrieves records as a strongly typed <see cref="DataTable" /> object.
        /// </summary>
        /// <param name="distinct">Whether to apply the DISTINCT keyword.</param>
        /// <param name="top">Select up to this many rows
        /// <note>A value of 0 returns all rows permitted by the other parameters.</note></param>
        /// <param name="select">An explicit SELECT clause (e.g.
        /// "col1,col2,[col 3],count(*) as foo" or "*" to select all columns). A
        /// value of null selects the columns corresponding to the property names
        /// of this class.</param>
        /// <param name="whereSql">A SQL WHERE clause used to query for records.</param>
        /// <param name="orderBySql">A SQL ORDER BY clause used to order records.</param>
        /// <param name="startIndex">A zero-based record index to start retrieving records from.</param>
        /// <param name="length">The number of records to retrieve starting from startIndex
        /// (or int.MaxValue to retrieve all)</param>
        /// <returns>A <see cref="DataTable"/> object.</returns>
        /// <param name="totalRecordCount">After execution, will contain
        /// the total number of records that exist, which may be larger than the
        /// number actually returned if length is less than this quantity, or -1 if Top was specified.
        /// Callers who intend to pass non-zero to this argument (indicating they want the total record
        /// count calculated) should initialize it to -1 and then verify that the returned value is not
        /// -1 before using it.</param>
        /// <remarks>Pass int.MaxValue to the length parameter to retrieve all records remaining.</remarks>
        public virtual DataTable GetAsDataTable(bool distinct, int top, string select, string whereSql, 
            string orderBySql, int startIndex, int length, ref int totalRecordCount)
        {
            using(IDataReader reader = _db.ExecuteReader(_db.CreateGetCommand(_TableName, distinct, top, select,
                whereSql, orderBySql)))
            {
                return MapRecordsToDataTable(reader, startIndex, length, ref totalRecordCount);
            }
        }

        /// <summary>
        /// Inserts the specified <see cref="clsEmployeeJobRow"/> into the database.
        /// </summary>
        /// <param name="value">The row to insert.</param>
        /// <returns>The inserted <see cref="clsEmployeeJobRow"/> object.</returns>
        public virtual clsEmployeeJobRow Insert(clsEmployeeJobRow value)
        {
            try
            {
                long id;
                clsEmployeeJobRow createdEmployeeJob = new clsEmployeeJobRow();
                if(GetAsArray(false,1,string.Empty,string.Empty,"Id DESC").Length == 0)
                {
                    id = 1;
                }
                else
                {
                    createdEmployeeJob = GetAsArray(false,1,string.Empty,string.Empty,"Id DESC")[0];
                    id = createdEmployeeJob.Id + 1;
                }
            
                string sql = "INSERT INTO [" + _TableName + "] (" + 
                    "[id], " + 
                    "[calrinixID], " + 
                    "[startDate], " + 
                    "[endDate], " + 
                    "[jobID], " + 
                    "[notes], " + 
                    "[reasonID], " + 
                    "[normalHours], " + 
                    "[departmentID], " + 
                    "[locationID], " + 
                    "[ReportsTo]) VALUES (" + 
                    _db.CreateSqlParameterName(IdColumnName) + ", " + 
                    _db.CreateSqlParameterName("Empid") + ", " + 
                    _db.CreateSqlParameterName("Datefrom") + ", " + 
                    _db.CreateSqlParameterName("Dateto") + ", " + 
                    _db.CreateSqlParameterName("Position") + ", " + 
                    _db.CreateSqlParameterName("Notes") + ", " + 
                    _db.CreateSqlParameterName("Changereason") + ", " + 
                    _db.CreateSqlParameterName("HoursPerWeek") + ", " + 
                    _db.CreateSqlParameterName("Department") + ", " + 
                    _db.CreateSqlParameterName("Location") + ", " + 
                    _db.CreateSqlParameterName(ReportsToColumnName) + ")";
                IDbCommand cmd = _db.CreateCommand(sql);

                AddParameter(cmd, IdColumnName, id);
                AddParameter(cmd, "Empid", value.Empid);
                AddParameter(cmd, "Datefrom", value.IsDatefromNull ? DBNull.Value : (object)value.Datefrom);
                AddParameter(cmd, "Dateto", value.IsDatetoNull ? DBNull.Value : (object)value.Dateto);
                AddParameter(cmd, "Position", value.Position);
                AddParameter(cmd, "Notes", value.Notes);
                AddParameter(cmd, "Changereason", value.Changereason);
                AddParameter(cmd, "HoursPerWeek", value.IsHoursPerWeekNull ? DBNull.Value : (object)value.HoursPerWeek);
                AddParameter(cmd, "Department", value.Department);
                AddParameter(cmd, "Location", value.Location);
                AddParameter(cmd, ReportsToColumnName, value.ReportsTo);

                cmd.ExecuteNonQuery();

                return this.GetRow("calrinixID=" + value.Empid + " AND startDate=" 
                    + clsAppConfig.DateTimeSqlCharacter + clsTools.ConvertDate(value.Datefrom) + clsAppConfig.DateTimeSqlCharacter );
            }
            catch(ApplicationException e)
            {
                throw e;
            }
        }
		
        /// <summary>
        /// Updates the specified <see cref="clsEmployeeJobRow"/> in the database.
        /// </summary>
        /// <param name="value">The row to update.</param>
        /// <returns>The updated <see cref="clsEmployeeJobRow"/> object.</returns>
        public virtual clsEmployeeJobRow Update(clsEmployeeJobRow value)
        {
            try
            {
                string sql = "UPDATE [" + _TableName + "] SET " + 
                    "[calrinixID]=" + _db.CreateSqlParameterName("Empid") + ", " +
                    "[startDate]=" + _db.CreateSqlParameterName("Datefrom") + ", " +
                    "[endDate]=" + _db.CreateSqlParameterName("Dateto") + ", " +
                    "[jobID]=" + _db.CreateSqlParameterName("Position") + ", " +
                    "[notes]=" + _db.CreateSqlParameterName("Notes") + ", " +
                    "[reasonID]=" + _db.CreateSqlParameterName("Changereason") + ", " +
                    "[normalHours]=" + _db.CreateSqlParameterName("HoursPerWeek") + ", " +
                    "[departmentID]=" + _db.CreateSqlParameterName("Department") + ", " +
                    "[locationID]=" + _db.CreateSqlParameterName("Location") + ", " +
                    "[ReportsTo]=" + _db.CreateSqlParameterName(ReportsToColumnName) + " WHERE [id]=" + _db.CreateSqlParameterName(IdColumnName);
                IDbCommand cmd = _db.CreateCommand(sql);

                AddParameter(cmd, "Empid", value.Empid);
                AddParameter(cmd, "Datefrom", value.IsDatefromNull ? DBNull.Value : (object)value.Datefrom);
                AddParameter(cmd, "Dateto", value.IsDatetoNull ? DBNull.Value : (object)value.Dateto);
                AddParameter(cmd, "Position", value.Position);
                AddParameter(cmd, "Notes", value.Notes);
                AddParameter(cmd, "Changereason", value.Changereason);
                AddParameter(cmd, "HoursPerWeek", value.IsHoursPerWeekNull ? DBNull.Value : (object)value.HoursPerWeek);
                AddParameter(cmd, "Department", value.Department);
                AddParameter(cmd, "Location", value.Location);
                AddParameter(cmd, ReportsToColumnName, value.ReportsTo);
                AddParameter(cmd, IdColumnName, value.Id);

                cmd.ExecuteNonQuery();

                return this.GetRow("calrinixID=" + value.Empid + " AND startDate=" 
                    + clsAppConfig.DateTimeSqlCharacter + clsTools.ConvertDate(value.Datefrom) + clsAppConfig.DateTimeSqlCharacter );
            }
            catch(ApplicationException e)
            {
                throw e;
            }
        }
		
        /// <summary>
        /// Runs a delete command for the records matching the given WHERE clause.
        /// </summary>
        /// <param name="whereSql">A SQL WHERE clause used to select the records to delete.</param>
        /// <returns>true if the delete command ran, false if it failed.</returns>
        public bool Delete(string whereSql)
        {
			try
			{
				_db.CreateDeleteCommand(whereSql, _TableName).ExecuteNonQuery();
				return true;
			}
			catch
			{
				return false;
			}
        }

        /// <summary>
        /// Maps a data reader row to a <see cref="clsEmployeeJobRow" /> object.
        /// </summary>
        /// <param name="command">A database command that returns query results to map.</param>
        /// <returns>A <see cref="clsEmployeeJobRow" /> array with the mapped data.</returns>
        protected clsEmployeeJobRow[] MapRecords(IDbCommand command)
        {
            using (IDataReader reader = _db.ExecuteReader(command))
            {
                return MapRecords(reader);
            }
        }

        /// <summary>
        /// Maps a data reader row to a <see cref="clsEmployeeJobRow" /> object.
        /// </summary>
        /// <param name="reader">The IDataReader returned from the database.</param>
        /// <returns>A <see cref="clsEmployeeJobRow" /> array with the mapped data.</returns>
        /// <remarks>The reader is not closed by this method</remarks>
        protected clsEmployeeJobRow[] MapRecords(IDataReader reader)
        {
            int ignored = -1;
            return MapRecords(reader, 0, int.MaxValue, ref ignored);
        }

        /// <summary>
        /// Maps a data reader row to a <see cref="clsEmployeeJobRow" />.
        /// </summary>
        /// <param name="reader">The IDataReader returned from the database.</param>
        /// <param name="startIndex">The inclusive, zero-based record index where mapping should begin.</param>
        /// <param name="length">The number of records to return, or int.MaxValue for all remaining records.</param>
        /// <param name="totalRecordCount">After execution, will contain
        /// the total number of records that exist, which may be larger than the
        /// number actually returned if length is less than this quantity, or -1 if Top was specified.
        /// Callers who intend to pass non-zero to this argument (indicating they want the total record
        /// count calculated) should initialize it to -1 and then verify that the returned value is not
        /// -1 before using it.</param>
        /// <returns>A <see cref="clsEmployeeJobRow"/> array with the mapped data.</returns>
        /// <remarks>The reader is not closed by this method.  The caller must close it.</remarks>
        protected virtual clsEmployeeJobRow[] MapRecords(IDataReader reader, int startIndex, int length,
            ref int totalRecordCount)
        {
            if(startIndex < 0)
                throw new ArgumentOutOfRangeException("startIndex", startIndex, "StartIndex cannot be less than zero.");
            if(length < 0)
                throw new ArgumentOutOfRangeException("length", length, "Length cannot be less than zero.");
            
            int idColumn = reader.GetOrdinal("id");
            int empidColumn = reader.GetOrdinal(EmpidColumnName);
            int datefromColumn = reader.GetOrdinal("startdate");
            int datetoColumn = reader.GetOrdinal(DatetoColumnName);
            int positionColumn = reader.GetOrdinal(PositionColumnName);
            int notesColumn = reader.GetOrdinal(NotesColumnName);
            int changereasonColumn = reader.GetOrdinal(ChangereasonColumnName);
            int hoursperweekColumn = reader.GetOrdinal(HoursPerWeekColumnName);
            int departmentColumn = reader.GetOrdinal(DepartmentColumnName);
            int locationColumn = reader.GetOrdinal(LocationColumnName);
            int reportstoColumn = reader.GetOrdinal(ReportsToColumnName);

            ArrayList recordList = new ArrayList();
            int currentIndex = -startIndex;
            while(reader.Read())
            {
                ++currentIndex;
                if(currentIndex > 0 && currentIndex <= length)
                {
                    clsEmployeeJobRow row = new clsEmployeeJobRow();
                    recordList.Add(row);

                    if (!reader.IsDBNull(idColumn))
                        row.Id= Convert.ToInt32(reader.GetValue(idColumn));
                    if (!reader.IsDBNull(empidColumn))
                        row.Empid = Convert.ToInt32(reader.GetValue(empidColumn));
                    if (!reader.IsDBNull(datefromColumn))
                        row.Datefrom = Convert.ToDateTime(reader.GetValue(datefromColumn));
                    if (!reader.IsDBNull(datetoColumn))
                        row.Dateto = Convert.ToDateTime(reader.GetValue(datetoColumn));
                    if (!reader.IsDBNull(positionColumn))
                        row.Position = Convert.ToString(reader.GetValue(positionColumn));
                    if (!reader.IsDBNull(notesColumn))
                        row.Notes = Convert.ToString(reader.GetValue(notesColumn));
                    if (!reader.IsDBNull(changereasonColumn))
                        row.Changereason = Convert.ToString(reader.GetValue(changereasonColumn));
                    if (!reader.IsDBNull(hoursperweekColumn))
                        row.HoursPerWeek = Convert.ToDouble(reader.GetValue(hoursperweekColumn));
                    if (!reader.IsDBNull(departmentColumn))
                        row.Department = Convert.ToString(reader.GetValue(departmentColumn));
                    if (!reader.IsDBNull(locationColumn))
                        row.Location = Convert.ToString(reader.GetValue(locationColumn));
                    row.ReportsTo = Convert.ToInt32(reader.GetValue(reportstoColumn));

                    if(currentIndex == length && totalRecordCount != 0)
                        break;
                }
            }

            totalRecordCount = totalRecordCount == 0 ? currentIndex + startIndex : -1;
            return (clsEmployeeJobRow[]) recordList.ToArray(typeof(clsEmployeeJobRow));
        }

        /// <summary>
        /// Maps a data reader row to a <see cref="DataTable" />.
        /// </summary>
        /// <param name="command">A database command that returns query results to map.</param>
        /// <returns>A <see cref="DataTable" /> with the mapped data.</returns>
        protected DataTable MapRecordsToDataTable(IDbCommand command)
        {
            using (IDataReader reader = _db.ExecuteReader(command))
            {
                return MapRecordsToDataTable(reader);
            }
        }

        /// <summary>
        /// Maps a data reader row to a <see cref="DataTable" />.
        /// </summary>
        /// <param name="reader">The IDataReader returned from the database.</param>
        /// <returns>A <see cref="DataTable" /> with the mapped data.</returns>
        /// <remarks>The reader is not closed by this method</remarks>
        protected DataTable MapRecordsToDataTable(IDataReader reader)
        {
            int ignored = 0;
            return MapRecordsToDataTable(reader, 0, int.MaxValue, ref ignored);
        }
        
        /// <summary>
        /// Maps a data reader row to a <see cref="DataTable" />.
        /// </summary>
        /// <param name="reader">The IDataReader returned from the database.</param>
        /// <param name="startIndex">The inclusive, zero-based record index where mapping should begin.</param>
        /// <param name="length">The number of records to return, or int.MaxValue for all remaining records.</param>
        /// <param name="totalRecordCount">After execution, will contain
        /// the total number of records that exist, which may be larger than the
        /// number actually returned if length is less than this quantity, or -1 if Top was specified.
        /// Callers who intend to pass non-zero to this argument (indicating they want the total record
        /// count calculated) should initialize it to -1 and then verify that the returned value is not
        /// -1 before using it.</param>
        /// <returns>A <see cref="DataTable" /> with the mapped data.</returns>
        /// <remarks>The reader is not closed by this method.  The caller must close it.</remarks>
        protected virtual DataTable MapRecordsToDataTable(IDataReader reader, int startIndex, int length,
            ref int totalRecordCount)
        {
            if(startIndex < 0)
                throw new ArgumentOutOfRangeException("startIndex", startIndex, "StartIndex cannot be less than zero.");
            if(length < 0)
                throw new ArgumentOutOfRangeException("length", length, "Length cannot be less than zero.");
			
            int fieldCount = reader.FieldCount;
		
            int currentIndex = -startIndex;
            DataTable dataTable = CreateDataTable();
            dataTable.BeginLoadData();
            object[] values = new object[fieldCount];
            while(reader.Read())
            {
                ++currentIndex;
                if(currentIndex > 0 && currentIndex <= length)
                {
                    reader.GetValues(values);
                    dataTable.LoadDataRow(values, true);

                    if(currentIndex == length && totalRecordCount != 0)
                        break;
                }
            }
            dataTable.EndLoadData();

            totalRecordCount = totalRecordCount == 0 ? currentIndex + startIndex : -1;
            return dataTable;
        }

        /// <summary>
        /// Maps a <see cref="DataRow" /> to a <see cref="clsEmployeeJobRow" />.
        /// </summary>
        /// <param name="row">A DataRow to map.</param>
        /// <returns>A <see cref="clsEmployeeJobRow" /> with the mapped data.</returns>
        protected virtual clsEmployeeJobRow MapRow(DataRow row)
        {
            clsEmployeeJobRow mappedObject = new clsEmployeeJobRow();
            DataTable dataTable = row.Table;
            
            DataColumn dataColumn;

            dataColumn = dataTable.Columns[IdColumnName];
            if(!row.IsNull(dataColumn))
                mappedObject.Id = (int)row[dataColumn];
            dataColumn = dataTable.Columns["Empid"];
            if(!row.IsNull(dataColumn))
                mappedObject.Empid = (int)row[dataColumn];
            dataColumn = dataTable.Columns["Datefrom"];
            if(!row.IsNull(dataColumn))
                mappedObject.Datefrom = (DateTime)row[dataColumn];
            dataColumn = dataTable.Columns["Dateto"];
            if(!row.IsNull(dataColumn))
                mappedObject.Dateto = (DateTime)row[dataColumn];
            dataColumn = dataTable.Columns["Position"];
            if(!row.IsNull(dataColumn))
                mappedObject.Position = (string)row[dataColumn];
            dataColumn = dataTable.Columns["Notes"];
            if(!row.IsNull(dataColumn))
                mappedObject.Notes = (string)row[dataColumn];
            dataColumn = dataTable.Columns["Changereason"];
            if(!row.IsNull(dataColumn))
                mappedObject.Changereason = (string)row[dataColumn];
            dataColumn = dataTable.Columns["SalaryBand"];
            if(!row.IsNull(dataColumn))
                mappedObject.SalaryBand = (string)row[dataColumn];
            dataColumn = dataTable.Columns["Shift"];
            if(!row.IsNull(dataColumn))
                mappedObject.Shift = (string)row[dataColumn];
            dataColumn = dataTable.Columns["HoursPerWeek"];
            if(!row.IsNull(dataColumn))
                mappedObject.HoursPerWeek = (double)row[dataColumn];
            dataColumn = dataTable.Columns["Department"];
            if(!row.IsNull(dataColumn))
                mappedObject.Department = (string)row[dataColumn];
            dataColumn = dataTable.Columns["Location"];
            if(!row.IsNull(dataColumn))
                mappedObject.Location = (string)row[dataColumn];
            dataColumn = dataTable.Columns[ReportsToColumnName];
            if(!row.IsNull(dataColumn))
                mappedObject.ReportsTo = (int)row[dataColumn];
            dataColumn = dataTable.Columns["UserDefChar1"];
            if(!row.IsNull(dataColumn))
                mappedObject.UserDefChar1 = (string)row[dataColumn];
            dataColumn = dataTable.Columns["UserDefChar2"];
            if(!row.IsNull(dataColumn))
                mappedObject.UserDefChar2 = (string)row[dataColumn];
            dataColumn = dataTable.Columns["UserDefChar3"];
            if(!row.IsNull(dataColumn))
                mappedObject.UserDefChar3 = (string)row[dataColumn];
            dataColumn = dataTable.Columns["UserDefChar4"];
            if(!row.IsNull(dataColumn))
                mappedObject.UserDefChar4 = (string)row[dataColumn];
            dataColumn = dataTable.Columns["UserDefChar5"];
            if(!row.IsNull(dataColumn))
                mappedObject.UserDefChar5 = (string)row[dataColumn];
            dataColumn = dataTable.Columns["UserDefChar6"];
            if(!row.IsNull(dataColumn))
                mappedObject.UserDefChar6 = (string)row[dataColumn];
            dataColumn = dataTable.Columns["UserDefChar7"];
            if(!row.IsNull(dataColumn))
                mappedObject.UserDefChar7 = (string)row[dataColumn];
            dataColumn = dataTable.Columns["UserDefChar8"];
            if(!row.IsNull(dataColumn))
                mappedObject.UserDefChar8 = (string)row[dataColumn];
            dataColumn = dataTable.Columns["UserDefChar9"];
            if(!row.IsNull(dataColumn))
                mappedObject.UserDefChar9 = (string)row[dataColumn];
            dataColumn = dataTable.Columns["UserDefChar10"];
            if(!row.IsNull(dataColumn))
                mappedObject.UserDefChar10 = (string)row[dataColumn];

            dataColumn = dataTable.Columns["UserDefNumber1"];
            if(!row.IsNull(dataColumn))
                mappedObject.UserDefNumber1 = (double)row[dataColumn];
            dataColumn = dataTable.Columns["UserDefNumber2"];
            if(!row.IsNull(dataColumn))
                mappedObject.UserDefNumber2 = (double)row[dataColumn];
            dataColumn = dataTable.Columns["UserDefNumber3"];
            if(!row.IsNull(dataColumn))
                mappedObject.UserDefNumber3 = (double)row[dataColumn];
            dataColumn = dataTable.Columns["UserDefNumber4"];
            if(!row.IsNull(dataColumn))
                mappedObject.UserDefNumber4 = (double)row[dataColumn];
            dataColumn = dataTable.Columns["UserDefNumber5"];
            if(!row.IsNull(dataColumn))
                mappedObject.UserDefNumber5 = (double)row[dataColumn];
            dataColumn = dataTable.Columns["FTEValue"];
            if(!row.IsNull(dataColumn))
                mappedObject.FTEValue = (double)row[dataColumn];
            dataColumn = dataTable.Columns["Division"];
            if(!row.IsNull(dataColumn))
                mappedObject.Division = (string)row[dataColumn];
            return mappedObject;
        }

        /// <summary>
        /// Creates and returns an empty, typed <see cref="DataTable" />.
        /// </summary>
        /// <returns>A <see cref="DataTable" />.</returns>
        protected virtual DataTable CreateDataTable()
        {
            DataTable dataTable = new DataTable();
            dataTable.TableName = _TableName;

            DataColumn dataColumn; // For setting constraints
            dataColumn = dataTable.Columns.Add(IdColumnName, typeof(int));
            dataColumn.Caption = "id";
            dataColumn = dataTable.Columns.Add("CalrinixID", typeof(int));
            dataColumn.Caption = "empid";
            dataColumn.AllowDBNull = false;
            dataColumn = dataTable.Columns.Add("Datefrom", typeof(DateTime));
            dataColumn.Caption = "datefrom";
            dataColumn = dataTable.Columns.Add("Dateto", typeof(DateTime));
            dataColumn.Caption = "dateto";
            dataColumn = dataTable.Columns.Add("JobID", typeof(int));
            dataColumn.Caption = "position";
            dataColumn = dataTable.Columns.Add("Changereason", typeof(string));
            dataColumn.Caption = "changereason";
            dataColumn = dataTable.Columns.Add("Notes", typeof(string));
            dataColumn.Caption = NotesColumnName;
            dataColumn = dataTable.Columns.Add("HoursPerWeek", typeof(double));
            dataColumn = dataTable.Columns.Add("SalaryBand", typeof(string));
            dataColumn.MaxLength = 50;
            dataColumn = dataTable.Columns.Add("Shift", typeof(string));
            dataColumn.MaxLength = 50;
            dataColumn.MaxLength = 50;
            dataColumn = dataTable.Columns.Add(ReportsToColumnName, typeof(int));
            dataColumn.AllowDBNull=false;
            dataColumn = dataTable.Columns.Add("DepartmentID", typeof(string));
            dataColumn = dataTable.Columns.Add("LocationID", typeof(int));
            dataColumn = dataTable.Columns.Add("UserDefChar1", typeof(string));
            dataColumn.MaxLength = 255;
            dataColumn = dataTable.Columns.Add("UserDefChar2", typeof(string));
            dataColumn.MaxLength = 255;
            dataColumn = dataTable.Columns.Add("UserDefChar3", typeof(string));
            dataColumn.MaxLength = 255;
            dataColumn = dataTable.Columns.Add("UserDefChar4", typeof(string));
            dataColumn.MaxLength = 255;
            dataColumn = dataTable.Columns.Add("UserDefChar5", typeof(string));
            dataColumn.MaxLength = 255;
            dataColumn = dataTable.Columns.Add("UserDefChar6", typeof(string));
            dataColumn.MaxLength = 255;
            dataColumn = dataTable.Columns.Add("UserDefChar7", typeof(string));
            dataColumn.MaxLength = 255;
            dataColumn = dataTable.Columns.Add("UserDefChar8", typeof(string));
            dataColumn.MaxLength = 255;
            dataColumn = dataTable.Columns.Add("UserDefChar9", typeof(string));
            dataColumn.MaxLength = 255;
            dataColumn = dataTable.Columns.Add("UserDefChar10", typeof(string));
            dataColumn.MaxLength = 255;
            dataColumn = dataTable.Columns.Add("UserDefNumber1", typeof(double));
            dataColumn = dataTable.Columns.Add("UserDefNumber2", typeof(double));
            dataColumn = dataTable.Columns.Add("UserDefNumber3", typeof(double));
            dataColumn = dataTable.Columns.Add("UserDefNumber4", typeof(double));
            dataColumn = dataTable.Columns.Add("UserDefNumber5", typeof(double));
            dataColumn = dataTable.Columns.Add("FTEValue", typeof(double));
            dataColumn = dataTable.Columns.Add("Division", typeof(string));
            return dataTable;
        }

        /// <summary>
        /// Adds a new parameter to an <see cref="IDbCommand" />.
        /// </summary>
        /// <param name="cmd">The IDbCommand to add the IDataParameter to.</param>
        /// <param name="paramName">The name of the Sql parameter to add.</param>
        /// <param name="value">The value to be assigned to the IDataParameter.</param>
        /// <returns>A new IDataParameter.</returns>
        protected virtual IDbDataParameter AddParameter(IDbCommand cmd, string paramName, 
            object value)
        {
			IDbDataParameter param;
			DateTime temp;		// Used to strip milliseconds from values

			switch(paramName)
			{ // Specify the correct data type for each parameter name
				case IdColumnName:
					param = _db.AddParameter(cmd, paramName, DbType.Int32, value);
					break;
				case "Empid":
					param = _db.AddParameter(cmd, paramName, DbType.Int32, value);
					break;
				case "Datefrom":
					if (value != null && !Convert.IsDBNull(value))
					{ // Strip milliseconds: SQL Server can't handle them
						temp = (DateTime) value;
						value = temp.AddMilliseconds( -temp.Millisecond );
					}
					param = _db.AddParameter(cmd, paramName, DbType.DateTime, value);
					break;
				case "Dateto":
					if (value != null && !Convert.IsDBNull(value))
					{ // Strip milliseconds: SQL Server can't handle them
						temp = (DateTime) value;
						value = temp.AddMilliseconds( -temp.Millisecond );
					}
					param = _db.AddParameter(cmd, paramName, DbType.DateTime, value);
					break;
				case "Position":
					param = _db.AddParameter(cmd, paramName, DbType.String, value);
					break;
				case "Notes":
					param = _db.AddParameter(cmd, paramName, DbType.String, value);
					break;
				case "Changereason":
					param = _db.AddParameter(cmd, paramName, DbType.String, value);
					break;
				case "SalaryBand":
					param = _db.AddParameter(cmd, paramName, DbType.String, value);
					break;
				case "Shift":
					param = _db.AddParameter(cmd, paramName, DbType.String, value);
					break;
				case "HoursPerWeek":
					param = _db.AddParameter(cmd, paramName, DbType.Double, value);
					break;
				case "Department":
					param = _db.AddParameter(cmd, paramName, DbType.String, value);
					break;
				case "Location":
					param = _db.AddParameter(cmd, paramName, DbType.String, value);
					break;
				case ReportsToColumnName:
					param = _db.AddParameter(cmd, paramName, DbType.Int32, value);
					break;
				case "UserDefChar1":
					param = _db.AddParameter(cmd, paramName, DbType.String, value);
					break;
				case "UserDefChar2":
					param = _db.AddParameter(cmd, paramName, DbType.String, value);
					break;
				case "UserDefChar3":
					param = _db.AddParameter(cmd, paramName, DbType.String, value);
					break;
				case "UserDefChar4":
					param = _db.AddParameter(cmd, paramName, DbType.String, value);
					break;
				case "UserDefChar5":
					param = _db.AddParameter(cmd, paramName, DbType.String, value);
					break;
				case "UserDefChar6":
					param = _db.AddParameter(cmd, paramName, DbType.String, value);
					break;
				case "UserDefChar7":
					param = _db.AddParameter(cmd, paramName, DbType.String, value);
					break;
				case "UserDefChar8":
					param = _db.AddParameter(cmd, paramName, DbType.String, value);
					break;
				case "UserDefChar9":
					param = _db.AddParameter(cmd, paramName, DbType.String, value);
					break;
				case "UserDefChar10":
					param = _db.AddParameter(cmd, paramName, DbType.String, value);
					break;
				case "UserDefNumber1":
					param = _db.AddParameter(cmd, paramName, DbType.Double, value);
					break;
				case "UserDefNumber2":
					param = _db.AddParameter(cmd, paramName, DbType.Double, value);
					break;
				case "UserDefNumber3":
					param = _db.AddParameter(cmd, paramName, DbType.Double, value);
					break;
				case "UserDefNumber4":
					param = _db.AddParameter(cmd, paramName, DbType.Double, value);
					break;
				case "UserDefNumber5":
					param = _db.AddParameter(cmd, paramName, DbType.Double, value);
					break;
				case "FTEValue":
					param = _db.AddParameter(cmd, paramName, DbType.Double, value);
					break;
				case "Division":
					param = _db.AddParameter(cmd, paramName, DbType.String, value);
					break;
				default:
					throw new ArgumentException( "Unknown parameter name (" + paramName + ")." );
			}
			
			return param;
        }
        
        private Common.clsBaseDB _db;
    }
}
