using System;
using System.Data;
using System.Collections;
using DataAccess.Common;

namespace DataAccess.Location
{
	/// <summary>
	/// Abstract base class for reading and writing valid location records.
	/// </summary>
	public abstract class clsValidLocationDB_Base
	{
		#region Public Constants

		/// <summary>Database column name constant.</summary>
		public const string LocCodeColumnName = "typeid"; 
		/// <summary>Database column name constant.</summary>
		public const string LocDescColumnName = "name"; 
		/// <summary>Database column name constant.</summary>
		public const string InUseColumnName = "InUse";

		/// <summary>Database table name constant.</summary>
		public const string _TableName = "dataoption"; 
		/// <summary>The rows read: the location options of dataoption (type 12, DataOptionType.LOCATION), each one's
		/// id under the code column name the callers filter and key on (typeid).</summary>
		private const string SelectSource = "(SELECT [id] AS [typeid], [name], [inUse] FROM [dataOption] WHERE [dataOption].[typeID] = 12) AS [location]";

		
		#endregion

		private clsBaseDB _db;

		/// <summary>The default constructor.</summary>
		/// <param name="db">A Database object that will be used to communicate with the database.</param>
		public clsValidLocationDB_Base(clsBaseDB db)
		{
			_db = db;
		}

		/// <summary>Returns the database object.</summary>
		protected clsBaseDB Database
		{
			get
			{
				return _db;
			}
		}

		#region Standard Select Methods

		/// <summary>Standard select functionality, returns first record only.</summary>
		/// <param name="whereSql">SQL conditional statement.</param>
		/// <returns>Row</returns>
		public clsValidLocationRow GetRow(string whereSql)
		{
			int totalRecordCount = -1;
			// Fetching only one record, with no count, lets the reader stop after the first
			// matching row. The result is null when nothing matches.
			clsValidLocationRow[] ret = GetAsArray(false, 0, string.Empty, whereSql, null, 0, 1, ref totalRecordCount);
			if (ret.Length > 0)
				return ret[0];
			return null;
		} // End of GetRow()


		/// <summary>Extended select functionality, returns first record only.</summary>
		/// <param name="distinct">Distinct values only.</param>
		/// <param name="top">Specifies the top N values, optional, set to '0' to ignore.</param>
		/// <param name="select">Comma delimited columns to select.</param>
		/// <param name="whereSql">SQL conditional statement.</param>
		/// <returns>Row</returns>
		public clsValidLocationRow GetRow(bool distinct, int top, string select, string whereSql)
		{
			int totalRecordCount = -1;
			clsValidLocationRow[] ret = GetAsArray(distinct, top, select, whereSql, null, 0, 1, ref totalRecordCount);
			if (ret.Length > 0)
				return ret[0];
			return null;
		} // End of GetRow()


		/// <summary>Standard select functionality, returns all records, ordered by supplied SQL statement.</summary>
		/// <param name="whereSql">SQL conditional statement.</param>
		/// <param name="orderBySql">SQL order by statement.</param>
		/// <returns>Row[]</returns>
		public clsValidLocationRow[] GetAsArray(string whereSql, string orderBySql)
		{
			int totalRecordCount = -1;
			// Int32.MaxValue as length means no upper bound, and -1 means no total count, so every
			// row is read once.
			return GetAsArray(false, 0, string.Empty, whereSql, orderBySql, 0, Int32.MaxValue, ref totalRecordCount);
		} // End of GetAsArray()


		/// <summary>Extended select functionality, returns all records, ordered by supplied SQL statement.</summary>
		/// <param name="distinct">Distinct values only.</param>
		/// <param name="top">Specifies the top N values, optional, set to '0' to ignore.</param>
		/// <param name="select">Comma delimited columns to select.</param>
		/// <param name="whereSql">SQL conditional statement.</param>
		/// <param name="orderBySql">SQL order by statement.</param>
		/// <returns>Row[]</returns>
		public clsValidLocationRow[] GetAsArray(bool distinct, int top, string select, string whereSql, string orderBySql)
		{
			int totalRecordCount = -1;
			return GetAsArray(distinct, top, select, whereSql, orderBySql, 0, Int32.MaxValue, ref totalRecordCount);
		} // End of GetAsArray()


		/// <summary>Extended select functionality, returns all records, ordered by supplied SQL statement.</summary>
		/// <param name="distinct">Distinct values only.</param>
		/// <param name="top">Specifies the top N values, optional, set to '0' to ignore.</param>
		/// <param name="select">Comma delimited columns to select.</param>
		/// <param name="whereSql">SQL conditional statement.</param>
		/// <param name="orderBySql">SQL order by statement.</param>
		/// <param name="startIndex">The zero-based record number to start with.</param>
		/// <param name="length">The number of records to retrieve.</param>
		/// <param name="totalRecordCount">The total records available from the database.</param>
		/// <returns>Row[]</returns>
		public virtual clsValidLocationRow[] GetAsArray(bool distinct, int top, string select, string whereSql, string orderBySql, 
			int startIndex, int length, ref int totalRecordCount)
		{
			using (IDataReader reader = _db.ExecuteReader(_db.CreateGetCommand(SelectSource, distinct, top, select, whereSql, orderBySql)))
				return MapRecords(reader, startIndex, length, ref totalRecordCount);
		} // End of GetAsArray()
		

		/// <summary>Standard select functionality, returns all records, ordered by supplied SQL statement.</summary>
		/// <param name="whereSql">SQL conditional statement.</param>
		/// <param name="orderBySql">SQL order by statement.</param>
		/// <returns>DataTable</returns>
		public DataTable GetAsDataTable(string whereSql, string orderBySql)
		{
			int totalRecordCount = -1;
			return GetAsDataTable(false, 0, string.Empty, whereSql, orderBySql, 0, Int32.MaxValue, ref totalRecordCount);
		} // End of GetAsDataTable()


		/// <summary>Extended select functionality, returns all records, ordered by supplied SQL statement.</summary>
		/// <param name="distinct">Distinct values only.</param>
		/// <param name="top">Specifies the top N values, optional, set to '0' to ignore.</param>
		/// <param name="select">Comma delimited columns to select.</param>
		/// <param name="whereSql">SQL conditional statement.</param>
		/// <param name="orderBySql">SQL order by statement.</param>
		/// <returns>DataTable</returns>
		public DataTable GetAsDataTable(bool distinct, int top, string select, string whereSql, string orderBySql)
		{
			int totalRecordCount = -1;
			return GetAsDataTable(distinct, top, select, whereSql, orderBySql, 0, Int32.MaxValue, ref totalRecordCount);
		} // End of GetAsDataTable()


		/// <summary>Extended select functionality, returns all records, ordered by supplied SQL statement.</summary>
		/// <param name="distinct">Distinct values only.</param>
		/// <param name="top">Specifies the top N values, optional, set to '0' to ignore.</param>
		/// <param name="select">Comma delimited columns to select.</param>
		/// <param name="whereSql">SQL conditional statement.</param>
		/// <param name="orderBySql">SQL order by statement.</param>
		/// <param name="startIndex">The zero-based record number to start with.</param>
		/// <param name="length">The number of records to retrieve.</param>
		/// <param name="totalRecordCount">The total records available from the database.</param>
		/// <returns>DataTable</returns>
		public virtual DataTable GetAsDataTable(bool distinct, int top, string select, string whereSql, string orderBySql, 
			int startIndex, int length, ref int totalRecordCount)
		{
			using (IDataReader reader = _db.ExecuteReader(_db.CreateGetCommand(SelectSource, distinct, top, select, whereSql, orderBySql)))
				return MapRecordsToDataTable(reader, startIndex, length, ref totalRecordCount);
		} // End of GetAsDataTable()

		#endregion

		/// <summary>Stadard insert functionality, inserts a record using a generated insert SQL statement.</summary>
		/// <param name="value">A Row object containing the values to insert.</param>
		/// <returns>An updated Row object.</returns>
		public virtual clsValidLocationRow Insert(clsValidLocationRow value)
		{
			try
			{
				value.LocCode = Convert.ToString(_db.GetNextId("dataOption"));
                string sql = "INSERT INTO [dataOption] ([id], [typeID], [name], [inUse], [canDelete]) VALUES (";
				sql += _db.CreateSqlParameterName("LocCode") + ", 12, ";
				sql += _db.CreateSqlParameterName("LocDesc") + ", ";
				sql += _db.CreateSqlParameterName(InUseColumnName) + ", 1)";
				
				// Parameters are added in the same order as their placeholders appear in the SQL.
				// This matters where a provider binds parameters by position instead of by name.
				IDbCommand cmd = _db.CreateCommand(sql);
				AddParameter(cmd, "LocCode", value.LocCode);
				AddParameter(cmd, "LocDesc", value.LocDesc);
				AddParameter(cmd, InUseColumnName, value.InUse);
				cmd.ExecuteNonQuery();

				// Return the new values
                return GetRow("typeid='" + EscapeSqlValue(value.LocCode) + "'");
			}
			catch(System.ApplicationException errorException)
			{
				throw errorException;
			}
		} // End of Insert()
				
		
		
		/// <summary>Standard update functionality, updates a record using a generated update SQL statement.</summary>
		/// <param name="value">A Row object containing the values to update.</param>
		/// <returns>An updated Row object.</returns>
		public virtual clsValidLocationRow Update(clsValidLocationRow value)
		{
			try
			{
                string sql = "UPDATE [dataOption] SET [name]=" + _db.CreateSqlParameterName("LocDesc") + ", ";
				sql += "[" + InUseColumnName + "]=" + _db.CreateSqlParameterName(InUseColumnName);
				sql += " WHERE [id]=" + _db.CreateSqlParameterName("LocCode");

				// Here the order is LocDesc, InUse, then LocCode, matching the SET list followed by
				// the WHERE clause. Reordering either list alone would bind values to the wrong
				// columns for providers that bind by position.
				IDbCommand cmd = _db.CreateCommand(sql);
				AddParameter(cmd, "LocDesc", value.LocDesc);
				AddParameter(cmd, InUseColumnName, value.InUse);
				AddParameter(cmd, "LocCode", value.LocCode);
				cmd.ExecuteNonQuery();

				// Return the new values
                return GetRow("typeid='" + EscapeSqlValue(value.LocCode) + "'");
			}
			catch(System.ApplicationException errorException)
			{
				throw errorException;
			}
		} // End of Update()

		
		/// <summary>Standard delete functionality, deletes a record using a generated delete SQL statement.</summary>
		/// <param name="whereSql">SQL conditional statement.</param>
		/// <returns>Status</returns>
		public bool Delete(string whereSql)
		{
            try
            {
                // Any exception from building or running the delete is swallowed. Callers only see
                // false and get no detail, and true does not mean that any row matched.
                _db.CreateDeleteCommand("[id] IN (SELECT [typeid] FROM " + SelectSource + " WHERE " + whereSql + ")", "[dataOption]").ExecuteNonQuery();
                return true;

            }
            catch 
            {
                return false;

            }
		} // End of Delete()


		
		///<summary>Maps the records returned by a command to Row objects.</summary>
		///<param name="command">A IDbCommand that returns records.</param>
		///<returns>A Row[]</returns>
		protected clsValidLocationRow[] MapRecords(IDbCommand command)
		{			
			using (IDataReader reader = _db.ExecuteReader(command))
				return MapRecords(reader);
		} // End of MapRecords()
		
		
		///<summary>Maps a data reader row to a Row object.</summary>
		///<param name="reader">A IDataReader that is pointing to a data row.</param>
		///<remarks>
		/// It is the responsibility of the calling object to Open and Close
		/// the reader as required.
		///</remarks>
		///<returns>A Row[]</returns>
		protected clsValidLocationRow[] MapRecords(IDataReader reader)
		{
			int totalRecordCount = -1;
			return MapRecords(reader, 0, Int32.MaxValue, ref totalRecordCount);
		} // End of MapRecords()
		

		///<summary>Maps a data reader row to a Row object.</summary>
		///<param name="reader">A IDataReader that is pointing to a data row.</param>
		///<remarks>
		/// It is the responsibility of the calling object to Open and Close
		/// the reader as required.
		///</remarks>
		///<returns>A Row[]</returns>
		protected virtual clsValidLocationRow[] MapRecords(IDataReader reader, int startIndex, int length, ref int totalRecordCount)
		{
			if (startIndex < 0)
				throw(new ArgumentOutOfRangeException("startIndex", startIndex, "StartIndex cannot be less than zero."));
			if (length < 0)
				throw(new ArgumentOutOfRangeException("length", length, "Length cannot be less than zero."));

			// Ordinals are looked up once before the loop so each row reads by index rather than
			// by name. All three columns must be in the result set, or GetOrdinal throws; a
			// narrowed select list has to keep them.
			int LocCodeColumn = reader.GetOrdinal(LocCodeColumnName);
			int LocDescColumn = reader.GetOrdinal(LocDescColumnName);
			int InUseColumn = reader.GetOrdinal(InUseColumnName);
			
			ArrayList recordList = new ArrayList();
			// pos counts rows read minus startIndex, so rows are kept only while pos runs
			// 1..length. For example, with startIndex 10 and length 5, pos starts at -10 and
			// reader rows 11 to 15 (pos 1 to 5) are kept.
			int pos = 0 - startIndex; // we need to offset the list pos by the startIndex value
			while (reader.Read())
			{
				pos++;
				// Rows before startIndex are still read and thrown away, so paging cost grows with
				// startIndex.
				if (pos > 0 && pos <= length)
				{
					clsValidLocationRow record = new clsValidLocationRow();
					recordList.Add(record);

					if (!reader.IsDBNull(LocCodeColumn))
						record.LocCode = Convert.ToString(reader.GetValue(LocCodeColumn));
					if (!reader.IsDBNull(LocDescColumn))
						record.LocDesc = Convert.ToString(reader.GetValue(LocDescColumn));
					// InUse has no DBNull check, so the column must never be null here;
					// Convert.ToBoolean throws on DBNull.
					record.InUse = Convert.ToBoolean(reader.GetValue(InUseColumn));
					
					// If we are past the required length and we don't need a record count 
					// then we'll break the loop - this will increase performance for large datasets.
					if (pos == length && totalRecordCount != 0)
						break;
				}
			}

			// Determine total record count
			totalRecordCount = (totalRecordCount == 0 ? pos + startIndex : -1);

			return (clsValidLocationRow[])recordList.ToArray(typeof(clsValidLocationRow));
		} // End of MapRecords()



		///<summary>Maps the records returned by a command to a DataTable.</summary>
		///<param name="command">A IDbCommand that returns records.</param>
		///<returns>A DataTable</returns>
		protected DataTable MapRecordsToDataTable(IDbCommand command)
		{
			using (IDataReader reader = _db.ExecuteReader(command))
				return MapRecordsToDataTable(reader);
		} // End of MapRecordsToDataTable()


		///<summary>Maps a data reader row to a DataTable.</summary>
		///<param name="reader">A IDataReader that is pointing to a data row.</param>
		///<remarks>
		/// It is the responsibility of the calling object to Open and Close
		/// the reader as required.
		///</remarks>
		///<returns>A DataTable</returns>
		protected DataTable MapRecordsToDataTable(IDataReader reader)
		{
			// Here 0 requests a total count, but the count is discarded because this overload
			// returns only the table.
			int totalRecordCount = 0;
			return MapRecordsToDataTable(reader, 0, Int32.MaxValue, ref totalRecordCount);
		} // End of MapRecordsToDataTable()
		

		///<summary>Maps a data reader row to a DataTable.</summary>
		///<param name="reader">A IDataReader that is pointing to a data row.</param>
		///<remarks>
		/// It is the responsibility of the calling object to Open and Close
		/// the reader as required.
		///</remarks>
		///<returns>A DataTable</returns>
		protected virtual DataTable MapRecordsToDataTable(IDataReader reader, int startIndex, 
			int length, ref int totalRecordCount)
		{
			if (startIndex < 0)
				throw(new ArgumentOutOfRangeException("startIndex", startIndex, "StartIndex cannot be less than zero."));
			if (length < 0)
				throw(new ArgumentOutOfRangeException("length", length, "Length cannot be less than zero."));

			int fieldCount = reader.FieldCount;
			int pos = 0 - startIndex; // we need to offset the list pos by the startIndex value
			// LoadDataRow maps values by position, so the table takes the columns read from
			// dataoption (the pages ask for typeid, name and InUse).
			DataTable table = new DataTable(_TableName);
			for (int i = 0; i < fieldCount; i++)
				table.Columns.Add(reader.GetName(i), reader.GetFieldType(i));
			// BeginLoadData suspends constraint checks and index upkeep while rows load.
			// EndLoadData then re-checks them and throws if a loaded row breaks one.
			table.BeginLoadData();
			object[] values = new object[fieldCount];
			while (reader.Read())
			{
				pos++;
				if (pos > 0 && pos <= length)
				{
					reader.GetValues(values);
					// Passing true accepts the changes, so loaded rows are Unchanged rather than
					// Added.
					table.LoadDataRow(values, true);

					// If we are past the required length and we don't need a record count 
					// then we'll break the loop - this will increase performance for large datasets.
					if (pos == length && totalRecordCount != 0)
						break;
				}
			}
			table.EndLoadData();
			
			// Determine total record count
			totalRecordCount = (totalRecordCount == 0 ? pos + startIndex : -1);

			return table;
		} // End of MapRecordsToDataTable()
				

		///<summary>Maps a DataRow to a Row object.</summary>
		protected virtual clsValidLocationRow MapRow(DataRow row)
		{
			clsValidLocationRow mappedObject = new clsValidLocationRow();
			DataTable dataTable = row.Table;
			DataColumn column;  

			// LocCode -> LocCode
			column = dataTable.Columns["LocCode"];
			// Columns are looked up by name here, so this expects a table shaped like
			// CreateDataTable's. A missing column makes IsNull throw.
			if (!row.IsNull(column))
				mappedObject.LocCode = (string)row[column];

			// LocDesc -> LocDesc
			column = dataTable.Columns["LocDesc"];
			if (!row.IsNull(column))
				mappedObject.LocDesc = (string)row[column];

			// InUse -> InUse
			column = dataTable.Columns["InUse"];
			if (!row.IsNull(column))
				mappedObject.InUse = (bool)row[column];
			
			return mappedObject;
		} // End of MapRow()

		
		///<summary>Creates and initialises the DataTable structure.</summary>
		///<returns>A DataTable object.</returns>
		protected virtual DataTable CreateDataTable()
		{
			DataTable dataTable = new DataTable();
            dataTable.TableName = "validLocation";

			DataColumn column; 

			// LocCode
			column = dataTable.Columns.Add("LocCode", typeof(string));
			// A string longer than 50 characters in this column makes the load throw.
			column.MaxLength = 50;
			// LocDesc
			column = dataTable.Columns.Add("LocDesc", typeof(string)); 
			column.MaxLength = 50;
			// InUse
			column = dataTable.Columns.Add("InUse", typeof(bool));
			// A null InUse value fails when EndLoadData re-checks constraints.
			column.AllowDBNull = false;
            column = dataTable.Columns.Add("Colour", typeof(int));
 
			return dataTable;
		} // End of CreateDataTable()


		///<summary>Adds a typed parameter to a database command object.</summary>
		///<param name="cmd">The command to add the parameter to.</param>
		///<param name="paramName">The name of the parameter.</param>
		///<param name="value">An System.Object value.</param>
		///<returns>An IDbDataParameter object.</returns>
		protected virtual IDbDataParameter AddParameter(IDbCommand cmd, string paramName, object value)
		{
			// The parameter name picks the DbType. A name that is not listed throws
			// ArgumentException, so any new column must be added here too.
			switch(paramName)
			{
				case "LocCode":
					return _db.AddParameter(cmd, paramName, DbType.String, value);
				case "LocDesc":
					return _db.AddParameter(cmd, paramName, DbType.String, value);
				// Using the constant as a case label only works because InUseColumnName is const.
				case InUseColumnName:
					return _db.AddParameter(cmd, paramName, DbType.Boolean, value);
                case "Colour":
                    return _db.AddParameter(cmd, paramName, DbType.Int32, value);
				default:
					throw(new ArgumentException("Unknown parameter name (" + paramName + ")."));
			}
		} // End of AddParameter()

		#region "Utility Functions"

		///<summary>Escapes a value for use inside a quoted SQL string literal.</summary>
		private static string EscapeSqlValue(string value)
		{
			// Null passes through unchanged.
			return value == null ? null : value.Replace("'", "''");
		} // End of EscapeSqlValue()

		#endregion
	}
}
