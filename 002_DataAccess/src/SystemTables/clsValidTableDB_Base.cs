/*
 * Provides read, insert, update, delete and paging operations over a single Keyfield column, in a
 * table whose name each call supplies. Reads build a select through the shared clsBaseDB and pass
 * the reader to MapRecords or MapRecordsToDataTable, which apply a startIndex/length window and
 * return a total only when the count is passed in as 0. The shorter overloads only fill in
 * defaults. Writes bracket-quote the table name with QuoteIdentifier and bind the key as a
 * parameter. They then read the row back through GetRow, using a filter whose literal
 * EscapeSqlString has escaped.
 */
using System;
using System.Data;
using System.Collections;

using DataAccess.Common;

namespace DataAccess.SystemTables
{
	public abstract class clsValidTableDB_Base 
	{
		/// <summary>
		/// The DataTable column and MapRow use this casing. The SQL text, GetOrdinal and
		/// AddParameter use the lower-case literal keyfield instead.
		/// </summary>
		public const string KeyfieldColumnName = "Keyfield";
	
		private clsBaseDB _db;

		public clsValidTableDB_Base(clsBaseDB db)
		{
			_db = db;
		}

		protected clsBaseDB Database 
		{
			get
			{
				return _db;
			}
		}

		/// <summary>
		/// InTableName goes to CreateGetCommand as given. Returns the first match or null, reading
		/// at most one row because length is 1 and no total is requested.
		/// </summary>
		public clsValidTableRow GetRow(string InTableName, string whereSql)
		{
			int totalRecordCount = -1;
			clsValidTableRow[] recs = GetAsArray(InTableName, false, 0, string.Empty, whereSql, null, 0, 1, ref totalRecordCount);

			if (recs.Length > 0)
				return recs[0];
			else
				return null;
		}

		public clsValidTableRow GetRow(string InTableName, bool distinct, int top, string select, string whereSql)
		{
			int totalRecordCount = -1;
			clsValidTableRow[] recs = GetAsArray(InTableName, distinct, top, select, whereSql, null, 0, 1, ref totalRecordCount);

			if (recs.Length > 0)
				return recs[0];
			else
				return null;
		}
	
		public clsValidTableRow[] GetAsArray(string InTableName, string whereSql, string orderBySql)
		{
			int totalRecordCount = -1;
			return GetAsArray(InTableName, false, 0, string.Empty, whereSql, orderBySql, 0, int.MaxValue, ref totalRecordCount);
		}

		public clsValidTableRow[] GetAsArray(string InTableName, bool distinct, int top, string select, string whereSql, string orderBySql)
		{
			int totalRecordCount = -1;
			return GetAsArray(InTableName, distinct, top, select, whereSql, orderBySql, 0, int.MaxValue, ref totalRecordCount);
		}

		/// <summary>
		/// Rows startIndex+1 through startIndex+length are mapped, and totalRecordCount is filled
		/// in only when it is passed in as 0.
		/// </summary>
		public virtual clsValidTableRow[] GetAsArray(string InTableName, bool distinct, int top, string select, 
			string whereSql, string orderBySql, int startIndex, int length, ref int totalRecordCount)
		{
			using (IDataReader reader = _db.ExecuteReader(_db.CreateGetCommand(InTableName, distinct, top, 
				select, whereSql, orderBySql)))
			{
				return MapRecords(reader, startIndex, length, ref totalRecordCount);
			}		
		}
		public DataTable GetAsDataTable(string InTableName, string whereSql, string orderBySql)
		{
			int totalRecordCount = -1;
			return GetAsDataTable(InTableName, false, 0, string.Empty, whereSql, orderBySql, 0, int.MaxValue, ref totalRecordCount);
		}	

		public DataTable GetAsDataTable(string InTableName, bool distinct, int top, string select, string whereSql, 
			string orderBySql)
		{
			int totalRecordCount = -1;
			return GetAsDataTable(InTableName, distinct, top, select, whereSql, orderBySql, 0, int.MaxValue, ref totalRecordCount);
		}	

		public virtual DataTable GetAsDataTable(string InTableName, bool distinct, int top, string select, string whereSql, 
			string orderBySql, int startIndex, int length, ref int totalRecordCount)
		{			
			using (IDataReader reader = _db.ExecuteReader(_db.CreateGetCommand(InTableName, distinct, top, 
				select, whereSql, orderBySql)))
			{
				return MapRecordsToDataTable(reader, startIndex, length, ref totalRecordCount);
			}
		}
	
        /// <summary>
        /// Binds the key as a parameter for the INSERT, then re-reads it by embedding the escaped
        /// key in a filter, returning null if that read finds nothing. A null Keyfield makes
        /// EscapeSqlString return null, so the filter becomes Keyfield=''.
        /// </summary>
        public clsValidTableRow Insert(string InTableName, clsValidTableRow value)
		{
            IDbCommand cmd;

			try
			{
				cmd = _db.CreateCommand("INSERT INTO " + QuoteIdentifier(InTableName) + " ([keyfield]) VALUES (" + _db.CreateSqlParameterName("keyfield") + ")");
				
				// The name must be the lower-case keyfield, the only spelling AddParameter
				// accepts.
				AddParameter(cmd, "keyfield", value.Keyfield);
				cmd.ExecuteNonQuery();

				return GetRow(InTableName, "Keyfield='" + EscapeSqlString(value.Keyfield) + "'");
			}
			catch(ApplicationException exp)
			{
				throw exp;
			}
		}

        /// <summary>
        /// Rows whose keyfield equals InNewValue, written as an escaped literal, are set to
        /// value.Keyfield through the parameter. The returned row is re-read by value.Keyfield, and
        /// the result is null if none is found.
        /// </summary>
        public virtual clsValidTableRow Update(string InTableName, clsValidTableRow value, string InNewValue)
		{
            IDbCommand cmd;

			try
			{
				cmd = _db.CreateCommand("UPDATE " + QuoteIdentifier(InTableName) + " SET [keyfield]=" + _db.CreateSqlParameterName("keyfield") + " WHERE [keyfield]='" + EscapeSqlString(InNewValue) + "'");
				
				AddParameter(cmd, "keyfield", value.Keyfield);
				cmd.ExecuteNonQuery();

				return GetRow(InTableName, "Keyfield='" + EscapeSqlString(value.Keyfield) + "'");
			}
			catch(ApplicationException exp)
			{
				throw exp;
			}
		}
	
		/// <summary>
		/// whereSql and the table name go to CreateDeleteCommand unchanged, and any exception
		/// becomes false.
		/// </summary>
		public bool Delete(string InTableName, string whereSql)
		{
			try
			{
				_db.CreateDeleteCommand(whereSql, InTableName).ExecuteNonQuery();
				return true;
			}
			catch
			{
				return false;
			}
		}
	
		protected clsValidTableRow[] MapRecords(IDbCommand command)
		{
			using (IDataReader reader = _db.ExecuteReader(command))
			{
				return MapRecords(reader);
			}
		}

		protected clsValidTableRow[] MapRecords(IDataReader reader)
		{
			int totalRecordCount = -1;
			return MapRecords(reader, 0, int.MaxValue, ref totalRecordCount);
		}

		/// <summary>
		/// Maps one field per row; a null keyfield leaves the record's Keyfield at its default. For
		/// startIndex 1 and length 2 over four rows, rows 2 and 3 are mapped. With totalRecordCount
		/// passed as 0, the loop reads on and reports 3 + 1 = 4.
		/// </summary>
		protected virtual clsValidTableRow[] MapRecords(IDataReader reader, int startIndex, int length, 
			ref int totalRecordCount)
		{
			if (0 > startIndex)
			{
				throw new ArgumentOutOfRangeException("startIndex", startIndex, "StartIndex cannot be less than zero.");
			}

			if (0 > length)
			{
				throw new ArgumentOutOfRangeException("length", length, "Length cannot be less than zero.");
			}

			int keyfieldColumn = reader.GetOrdinal("keyfield");

			ArrayList recordList = new ArrayList();
			int recordsLoaded = -startIndex;
			
			while (reader.Read())
			{
				recordsLoaded++;

				if (recordsLoaded > 0 && recordsLoaded <= length)
				{
					clsValidTableRow record = new clsValidTableRow();
					recordList.Add(record);

					if (!reader.IsDBNull(keyfieldColumn))
						record.Keyfield = Convert.ToString(reader.GetValue(keyfieldColumn));

					// Stops after the last wanted row unless a total was requested.
					if (recordsLoaded == length && 0 != totalRecordCount) break;
				}
			}


			totalRecordCount = 0 == totalRecordCount ? recordsLoaded + startIndex : -1;
			
			return (clsValidTableRow[]) recordList.ToArray(typeof(clsValidTableRow));
		}
		protected DataTable MapRecordsToDataTable(IDbCommand command)
		{
			using (IDataReader reader = _db.ExecuteReader(command))
			{
				return MapRecordsToDataTable(reader);
			}
		}		
		
		/// <summary>
		/// Reads all rows. Starting the count at 0 makes the overload below compute a total, which
		/// is then discarded.
		/// </summary>
		protected DataTable MapRecordsToDataTable(IDataReader reader)
		{
			int totalRecordCount = 0;
			return MapRecordsToDataTable(reader, 0, int.MaxValue, ref totalRecordCount);
		}

		/// <summary>
		/// Copies each row's values by position into the one-column table from CreateDataTable, so
		/// the reader is expected to return keyfield as its first column.
		/// </summary>
		protected virtual DataTable MapRecordsToDataTable(IDataReader reader, int startIndex, int length, 
			ref int totalRecordCount)
		{			
			if (0 > startIndex)
			{
				throw new ArgumentOutOfRangeException("startIndex", startIndex, "StartIndex cannot be less than zero.");
			}

			if (0 > length)
			{
				throw new ArgumentOutOfRangeException("length", length, "Length cannot be less than zero.");
			}

			int fieldCount = reader.FieldCount;
			int recordsLoaded = -startIndex;			

			DataTable resultTable = CreateDataTable();
			resultTable.BeginLoadData();

			object[] values = new object[fieldCount];

			while (reader.Read())
			{
				recordsLoaded++;
				
				if (recordsLoaded > 0 && recordsLoaded <= length)
				{
					reader.GetValues(values);
					
					resultTable.LoadDataRow(values, true);

					if (recordsLoaded == length && 0 != totalRecordCount) break;
				}				
			}

			resultTable.EndLoadData();

			totalRecordCount = 0 == totalRecordCount ? recordsLoaded + startIndex : -1;

			return resultTable;
		}

		/// <summary>
		/// The direct cast requires the Keyfield cell to be a string; a null cell leaves the
		/// default.
		/// </summary>
		protected virtual clsValidTableRow MapRow(DataRow row)
		{
			clsValidTableRow mappedObject = new clsValidTableRow();
			DataTable dataTable = row.Table;
			DataColumn dataColumn;
                
			dataColumn = dataTable.Columns[KeyfieldColumnName];
			if (!row.IsNull(dataColumn))
				mappedObject.Keyfield = (string) row[dataColumn];

			return mappedObject;
		}

		/// <summary>
		/// Defines one String column named Keyfield, captioned keyfield, limited to 50 characters.
		/// The table name is fixed whichever table was queried.
		/// </summary>
		protected virtual DataTable CreateDataTable()
		{
			DataTable resultTable = new DataTable();
			resultTable.TableName = "validTable";

			DataColumn dataColumn;
						
			dataColumn = resultTable.Columns.Add(KeyfieldColumnName, typeof(String));
			dataColumn.Caption = "keyfield";
			dataColumn.MaxLength = 50;
			
			return resultTable;
		}

		/// <summary>
		/// Accepts only the exact string keyfield, bound as DbType.String. KeyfieldColumnName, with
		/// its capital K, would throw ArgumentException.
		/// </summary>
		protected virtual IDbDataParameter AddParameter(IDbCommand cmd, string paramName, object value)
		{
			switch(paramName)
			{	
		        case "keyfield":
			        return _db.AddParameter(cmd, paramName, DbType.String, value);
        			
				default:
					throw new ArgumentException("Unknown parameter name (" + paramName + ").");
			}
		}

		/// <summary>
		/// Doubles each single quote so the value can sit inside a quoted SQL literal, turning it's
		/// into it''s. Null stays null.
		/// </summary>
		private static string EscapeSqlString(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Wraps the name in square brackets and doubles any closing bracket: a]b becomes [a]]b],
		/// and null becomes [].
		/// </summary>
		private static string QuoteIdentifier(string name)
		{
			return "[" + (name == null ? string.Empty : name.Replace("]", "]]")) + "]";
		}

	}
}
