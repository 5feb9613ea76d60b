/*
 * Reads, writes and deletes rows of the SelfServiceIProfile table, turning each row into a
 * clsIProfileRow with eleven fields or into a DataTable with matching columns. Every GetRow,
 * GetAsArray and GetAsDataTable call ends in one of the two virtual overloads, which build a
 * select command through the shared clsBaseDB, open a reader and pass it to MapRecords or
 * MapRecordsToDataTable for paging and mapping. The shorter overloads only fill in defaults.
 * Insert and Update build parameterised statements whose placeholders and values both come from
 * the column-name constants via AddParameter, then read the row back. The clsBaseDB instance given
 * to the constructor serves every command.
 */
using System;
using System.Data;
using System.Collections;

using DataAccess.Common;

namespace DataAccess.IProfile
{
	/// <summary>
	/// Subclasses reach the shared clsBaseDB through Database and can override the virtual read,
	/// write, mapping and parameter members.
	/// </summary>
	public abstract class clsIProfileDB_Base 
	{
		/// <summary>
		/// Each constant serves three roles: the name given to CreateSqlParameterName, the key
		/// AddParameter switches on, and the column looked up by GetOrdinal, MapRow and
		/// CreateDataTable. Renaming one therefore changes all of these together.
		/// </summary>
		public const string IdColumnName = "Id";
		public const string ProfileTypeIdColumnName = "ProfileTypeId";
		public const string PageColumnName = "Page";
		public const string AllowDirectUpdateColumnName = "AllowDirectUpdate";
		public const string AllowRequestColumnName = "AllowRequest";
		public const string AllowDeleteColumnName = "AllowDelete";
		public const string AllowPersonalUpdateColumnName = "AllowPersonalUpdate";
		public const string AllowEmergencyUpdateColumnName = "AllowEmergencyUpdate";
		public const string AllowContactsUpdateColumnName = "AllowContactsUpdate";
		public const string AllowAbsencesUpdateColumnName = "AllowAbsencesUpdate";
		public const string AllowHolidaysUpdateColumnName = "AllowHolidaysUpdate";
		/// <summary>
		/// Only the query and delete paths use this constant. Insert and Update write the table
		/// name as a literal inside their SQL text, so changing it here leaves them on the old
		/// name.
		/// </summary>
		public const string _TableName = "SelfServiceIProfile";
	
		private clsBaseDB _db;

		public clsIProfileDB_Base(clsBaseDB db)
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
		/// Returns the first row matching whereSql, or null when none match. It passes length 1 and
		/// a count of -1, so MapRecords stops after mapping that one row instead of draining the
		/// reader.
		/// </summary>
		public clsIProfileRow GetRow(string whereSql)
		{
			int totalRecordCount = -1;
			clsIProfileRow[] recs = GetAsArray(false, 0, string.Empty, whereSql, null, 0, 1, ref totalRecordCount);

			if (recs.Length > 0)
				return recs[0];
			else
				return null;
		}

		/// <summary>
		/// Forwards distinct, top and a custom select list. That list must still include every
		/// mapped column, because MapRecords looks each one up with GetOrdinal before reading.
		/// </summary>
		public clsIProfileRow GetRow(bool distinct, int top, string select, string whereSql)
		{
			int totalRecordCount = -1;
			clsIProfileRow[] recs = GetAsArray(distinct, top, select, whereSql, null, 0, 1, ref totalRecordCount);

			if (recs.Length > 0)
				return recs[0];
			else
				return null;
		}
	
		/// <summary>
		/// Passes no DISTINCT, top 0 and an empty select string to CreateGetCommand. Paging runs
		/// from row 0 through int.MaxValue, so no fetched row is skipped or cut.
		/// </summary>
		public clsIProfileRow[] GetAsArray(string whereSql, string orderBySql)
		{
			int totalRecordCount = -1;
			return GetAsArray(false, 0, string.Empty, whereSql, orderBySql, 0, int.MaxValue, ref totalRecordCount);
		}

		public clsIProfileRow[] GetAsArray(bool distinct, int top, string select, string whereSql, string orderBySql)
		{
			int totalRecordCount = -1;
			return GetAsArray(distinct, top, select, whereSql, orderBySql, 0, int.MaxValue, ref totalRecordCount);
		}

		/// <summary>
		/// Opens a reader for the built select and disposes it once MapRecords has paged and mapped
		/// the rows. MapRecords describes how startIndex, length and totalRecordCount interact.
		/// </summary>
		public virtual clsIProfileRow[] GetAsArray(bool distinct, int top, string select, 
			string whereSql, string orderBySql, int startIndex, int length, ref int totalRecordCount)
		{
			using (IDataReader reader = _db.ExecuteReader(_db.CreateGetCommand(_TableName, distinct, top, 
				select, whereSql, orderBySql)))
			{
				return MapRecords(reader, startIndex, length, ref totalRecordCount);
			}		
		}
		/// <summary>
		/// Uses the same defaults as GetAsArray(whereSql, orderBySql), but returns the rows in a
		/// DataTable whose schema comes from CreateDataTable.
		/// </summary>
		public DataTable GetAsDataTable(string whereSql, string orderBySql)
		{
			int totalRecordCount = -1;
			return GetAsDataTable(false, 0, string.Empty, whereSql, orderBySql, 0, int.MaxValue, ref totalRecordCount);
		}	

		public DataTable GetAsDataTable(bool distinct, int top, string select, string whereSql, 
			string orderBySql)
		{
			int totalRecordCount = -1;
			return GetAsDataTable(distinct, top, select, whereSql, orderBySql, 0, int.MaxValue, ref totalRecordCount);
		}	

		/// <summary>
		/// Works like the array form, but rows are copied into the table by position. The reader's
		/// column order must therefore match the column order CreateDataTable defines.
		/// </summary>
		public virtual DataTable GetAsDataTable(bool distinct, int top, string select, string whereSql, 
			string orderBySql, int startIndex, int length, ref int totalRecordCount)
		{			
			using (IDataReader reader = _db.ExecuteReader(_db.CreateGetCommand(_TableName, distinct, top, 
				select, whereSql, orderBySql)))
			{
				return MapRecordsToDataTable(reader, startIndex, length, ref totalRecordCount);
			}
		}
	
        /// <summary>
        /// Writes the row and then returns it, read back with top 1 by the Id that was
        /// written. If that read yields no rows, indexing [0] throws
        /// IndexOutOfRangeException.
        /// </summary>
        public virtual clsIProfileRow Insert(clsIProfileRow value)
		{
            IDbCommand cmd;

			try
			{
				// The column list and the placeholder list appear in the same order. The Id comes
				// from the caller rather than from the database.
				cmd = _db.CreateCommand("INSERT INTO [SelfServiceIProfile] ([Id], [ProfileTypeId], [Page], [AllowDirectUpdate], [AllowRequest], [AllowDelete],[AllowPersonalUpdate],[AllowEmergencyUpdate],[AllowContactsUpdate],[AllowAbsencesUpdate],[AllowHolidaysUpdate]) VALUES (" + _db.CreateSqlParameterName(IdColumnName) + ", " + _db.CreateSqlParameterName(ProfileTypeIdColumnName) + ", " + _db.CreateSqlParameterName(PageColumnName) + ", " + _db.CreateSqlParameterName(AllowDirectUpdateColumnName) + ", " + _db.CreateSqlParameterName(AllowRequestColumnName) + ", " + _db.CreateSqlParameterName(AllowDeleteColumnName) + ", " + _db.CreateSqlParameterName(AllowPersonalUpdateColumnName) + ", " + _db.CreateSqlParameterName(AllowEmergencyUpdateColumnName) + ", " + _db.CreateSqlParameterName(AllowContactsUpdateColumnName) + ", " + _db.CreateSqlParameterName(AllowAbsencesUpdateColumnName) + ", " + _db.CreateSqlParameterName(AllowHolidaysUpdateColumnName) + ")");
				
				AddParameter(cmd, IdColumnName, value.Id);
				// The cast to object gives both branches of the conditional a common type.
				// DBNull.Value is sent when the row flags ProfileTypeId as null.
				AddParameter(cmd, ProfileTypeIdColumnName, value.IsProfileTypeIdNull?System.DBNull.Value:(object)value.ProfileTypeId);
				AddParameter(cmd, PageColumnName, value.Page);
				AddParameter(cmd, AllowDirectUpdateColumnName, value.AllowDirectUpdate);
				AddParameter(cmd, AllowRequestColumnName, value.AllowRequest);
				AddParameter(cmd, AllowDeleteColumnName, value.AllowDelete);
				AddParameter(cmd, AllowPersonalUpdateColumnName, value.AllowPersonalUpdate);
				AddParameter(cmd, AllowEmergencyUpdateColumnName, value.AllowEmergencyUpdate);
				AddParameter(cmd, AllowContactsUpdateColumnName, value.AllowContactsUpdate);
				AddParameter(cmd, AllowAbsencesUpdateColumnName, value.AllowAbsencesUpdate);
				AddParameter(cmd, AllowHolidaysUpdateColumnName, value.AllowHolidaysUpdate);
				cmd.ExecuteNonQuery();

				// The read-back binds Id as a parameter rather than concatenating it.
				// MapRecords(getCmd) disposes its reader before the row is returned.
				IDbCommand getCmd = _db.CreateGetCommand(_TableName, false, 1, string.Empty, "[Id]=" + _db.CreateSqlParameterName(IdColumnName), null);
				AddParameter(getCmd, IdColumnName, value.Id);
				return MapRecords(getCmd)[0];
			}
			catch(ApplicationException exp)
			{
				throw exp;
			}
		}

        /// <summary>
        /// Overwrites every column except Id for the row whose Id equals value.Id, then re-reads
        /// that row with GetRow. If no row has that Id, the update changes nothing and the method
        /// returns null.
        /// </summary>
        public virtual clsIProfileRow Update(clsIProfileRow value)
		{
            IDbCommand cmd;

			try
			{
				cmd = _db.CreateCommand("UPDATE [SelfServiceIProfile] SET [ProfileTypeId]=" + _db.CreateSqlParameterName(ProfileTypeIdColumnName) + ", [Page]=" + _db.CreateSqlParameterName(PageColumnName) + ", [AllowDirectUpdate]=" + _db.CreateSqlParameterName(AllowDirectUpdateColumnName) + ", [AllowRequest]=" + _db.CreateSqlParameterName(AllowRequestColumnName) + ", [AllowDelete]=" + _db.CreateSqlParameterName(AllowDeleteColumnName) + ", [AllowPersonalUpdate]=" + _db.CreateSqlParameterName(AllowPersonalUpdateColumnName) + ", [AllowEmergencyUpdate]=" + _db.CreateSqlParameterName(AllowEmergencyUpdateColumnName) + ", [AllowContactsUpdate]=" + _db.CreateSqlParameterName(AllowContactsUpdateColumnName) + ", [AllowAbsencesUpdate]=" + _db.CreateSqlParameterName(AllowAbsencesUpdateColumnName) + ", [AllowHolidaysUpdate]=" + _db.CreateSqlParameterName(AllowHolidaysUpdateColumnName) + " WHERE [Id]=" + _db.CreateSqlParameterName(IdColumnName));
				
				AddParameter(cmd, ProfileTypeIdColumnName, value.IsProfileTypeIdNull?System.DBNull.Value:(object)value.ProfileTypeId);
				AddParameter(cmd, PageColumnName, value.Page);
				AddParameter(cmd, AllowDirectUpdateColumnName, value.AllowDirectUpdate);
				AddParameter(cmd, AllowRequestColumnName, value.AllowRequest);
				AddParameter(cmd, AllowDeleteColumnName, value.AllowDelete);
				AddParameter(cmd, AllowPersonalUpdateColumnName, value.AllowPersonalUpdate);
				AddParameter(cmd, AllowEmergencyUpdateColumnName, value.AllowEmergencyUpdate);
				AddParameter(cmd, AllowContactsUpdateColumnName, value.AllowContactsUpdate);
				AddParameter(cmd, AllowAbsencesUpdateColumnName, value.AllowAbsencesUpdate);
				AddParameter(cmd, AllowHolidaysUpdateColumnName, value.AllowHolidaysUpdate);
				// Id is added last, matching its placeholder in the WHERE clause, which comes
				// after all the SET placeholders.
				AddParameter(cmd, IdColumnName, value.Id);
				cmd.ExecuteNonQuery();

				// Id is an int, so concatenating it yields a plain filter such as Id=42.
				return GetRow("Id=" + value.Id);
			}
			catch(ApplicationException exp)
			{
				throw exp;
			}
		}
	
		/// <summary>
		/// Passes whereSql unchanged to CreateDeleteCommand and turns any exception into false.
		/// True means the command ran, not that any row matched.
		/// </summary>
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
		/// Handles already-built commands such as Insert's read-back: it opens the reader, maps
		/// every row and disposes the reader.
		/// </summary>
		protected clsIProfileRow[] MapRecords(IDbCommand command)
		{
			using (IDataReader reader = _db.ExecuteReader(command))
			{
				return MapRecords(reader);
			}
		}

		/// <summary>
		/// Maps all rows; a count of -1 means no total is requested.
		/// </summary>
		protected clsIProfileRow[] MapRecords(IDataReader reader)
		{
			int totalRecordCount = -1;
			return MapRecords(reader, 0, int.MaxValue, ref totalRecordCount);
		}

		/// <summary>
		/// Paging starts recordsLoaded at -startIndex and adds one per row read; only rows where it
		/// lands in 1..length are mapped. For startIndex 2 and length 3 over ten rows, rows 1 and 2
		/// give -1 and 0 and are skipped, while rows 3 to 5 give 1 to 3 and are mapped. Passing
		/// totalRecordCount as 0 requests a total: the loop reads to the end (recordsLoaded reaches
		/// 8) and reports 8 + 2 = 10. Any other value lets the loop stop after the last wanted row
		/// and comes back as -1.
		/// </summary>
		protected virtual clsIProfileRow[] MapRecords(IDataReader reader, int startIndex, int length, 
			ref int totalRecordCount)
		{
			// Negative arguments throw before any row is read from the reader.
			if (0 > startIndex)
			{
				throw new ArgumentOutOfRangeException("startIndex", startIndex, "StartIndex cannot be less than zero.");
			}

			if (0 > length)
			{
				throw new ArgumentOutOfRangeException("length", length, "Length cannot be less than zero.");
			}

			// Ordinals are resolved once, up front. A select list that omits any mapped column
			// fails here, before any row is read.
			int idColumn = reader.GetOrdinal(IdColumnName);
			int profileTypeIdColumn = reader.GetOrdinal(ProfileTypeIdColumnName);
			int pageColumn = reader.GetOrdinal(PageColumnName);
			int allowDirectUpdateColumn = reader.GetOrdinal(AllowDirectUpdateColumnName);
			int allowRequestColumn = reader.GetOrdinal(AllowRequestColumnName);
			int allowDeleteColumn = reader.GetOrdinal(AllowDeleteColumnName);
			int allowPersonalUpdateColumn = reader.GetOrdinal(AllowPersonalUpdateColumnName);
			int allowEmergencyUpdateColumn = reader.GetOrdinal(AllowEmergencyUpdateColumnName);
			int allowContactsUpdateColumn = reader.GetOrdinal(AllowContactsUpdateColumnName);
			int allowAbsencesUpdateColumn = reader.GetOrdinal(AllowAbsencesUpdateColumnName);
			int allowHolidaysUpdateColumn = reader.GetOrdinal(AllowHolidaysUpdateColumnName);

			ArrayList recordList = new ArrayList();
			int recordsLoaded = -startIndex;
			
			while (reader.Read())
			{
				recordsLoaded++;

				// With length 0 this test is never true, so the whole reader is read and an empty
				// array is returned.
				if (recordsLoaded > 0 && recordsLoaded <= length)
				{
					clsIProfileRow record = new clsIProfileRow();
					recordList.Add(record);

					// Id and the first three Allow flags are converted without a DBNull check, so
					// those columns are expected to hold values. The other fields keep the new
					// record's defaults when their column is null.
					record.Id = Convert.ToInt32(reader.GetValue(idColumn));
			
					if (!reader.IsDBNull(profileTypeIdColumn))
						record.ProfileTypeId = Convert.ToInt32(reader.GetValue(profileTypeIdColumn));
			
					if (!reader.IsDBNull(pageColumn))
						record.Page = Convert.ToString(reader.GetValue(pageColumn));
			
					record.AllowDirectUpdate = Convert.ToBoolean(reader.GetValue(allowDirectUpdateColumn));
			
					record.AllowRequest = Convert.ToBoolean(reader.GetValue(allowRequestColumn));
			
					record.AllowDelete = Convert.ToBoolean(reader.GetValue(allowDeleteColumn));
			
					if (!reader.IsDBNull(allowPersonalUpdateColumn))
						record.AllowPersonalUpdate = Convert.ToBoolean(reader.GetValue(allowPersonalUpdateColumn));
			
					if (!reader.IsDBNull(allowEmergencyUpdateColumn))
						record.AllowEmergencyUpdate = Convert.ToBoolean(reader.GetValue(allowEmergencyUpdateColumn));
			
					if (!reader.IsDBNull(allowContactsUpdateColumn))
						record.AllowContactsUpdate = Convert.ToBoolean(reader.GetValue(allowContactsUpdateColumn));
			
					if (!reader.IsDBNull(allowAbsencesUpdateColumn))
						record.AllowAbsencesUpdate = Convert.ToBoolean(reader.GetValue(allowAbsencesUpdateColumn));
			
					if (!reader.IsDBNull(allowHolidaysUpdateColumn))
						record.AllowHolidaysUpdate = Convert.ToBoolean(reader.GetValue(allowHolidaysUpdateColumn));

					// Stops early only when no total was requested; otherwise the loop keeps
					// reading just to count rows.
					if (recordsLoaded == length && 0 != totalRecordCount) break;
				}
			}


			// Only a caller that passed 0 gets a count. Such a caller never breaks early, so
			// recordsLoaded + startIndex equals every row the reader produced.
			totalRecordCount = 0 == totalRecordCount ? recordsLoaded + startIndex : -1;
			
			// An empty list gives an empty array, which GetRow treats as no match.
			return (clsIProfileRow[]) recordList.ToArray(typeof(clsIProfileRow));
		}
		/// <summary>
		/// Reads every row of the command's result into a new table and disposes the reader.
		/// </summary>
		protected DataTable MapRecordsToDataTable(IDbCommand command)
		{
			using (IDataReader reader = _db.ExecuteReader(command))
			{
				return MapRecordsToDataTable(reader);
			}
		}		
		
		protected DataTable MapRecordsToDataTable(IDataReader reader)
		{
			// Starts the count at 0, so the overload below reads the whole reader and computes a
			// total that is then discarded.
			int totalRecordCount = 0;
			return MapRecordsToDataTable(reader, 0, int.MaxValue, ref totalRecordCount);
		}

		/// <summary>
		/// Uses the same startIndex/length window and totalRecordCount convention as MapRecords,
		/// but copies raw values instead of converting each field.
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
			// BeginLoadData suspends notifications, index maintenance and constraint checks until
			// EndLoadData runs after the loop. Constraints such as the unique Id are enforced
			// again at that point.
			resultTable.BeginLoadData();

			// One buffer, sized to the reader's field count, is reused for every row; its values
			// are applied to the table's columns by position.
			object[] values = new object[fieldCount];

			while (reader.Read())
			{
				recordsLoaded++;
				
				if (recordsLoaded > 0 && recordsLoaded <= length)
				{
					reader.GetValues(values);
					
					// Passing true accepts changes, so the loaded rows are left in the Unchanged
					// state.
					resultTable.LoadDataRow(values, true);

					if (recordsLoaded == length && 0 != totalRecordCount) break;
				}				
			}

			resultTable.EndLoadData();

			totalRecordCount = 0 == totalRecordCount ? recordsLoaded + startIndex : -1;

			return resultTable;
		}

		/// <summary>
		/// Turns one DataRow from a table shaped like CreateDataTable into a clsIProfileRow,
		/// skipping null cells so those fields keep their defaults. The direct casts require each
		/// cell to hold exactly an int, string or bool, so a table with other column names or types
		/// fails here.
		/// </summary>
		protected virtual clsIProfileRow MapRow(DataRow row)
		{
			clsIProfileRow mappedObject = new clsIProfileRow();
			DataTable dataTable = row.Table;
			DataColumn dataColumn;
                
			dataColumn = dataTable.Columns[IdColumnName];
			if (!row.IsNull(dataColumn))
				mappedObject.Id = (int) row[dataColumn];
			dataColumn = dataTable.Columns[ProfileTypeIdColumnName];
			if (!row.IsNull(dataColumn))
				mappedObject.ProfileTypeId = (int) row[dataColumn];
			dataColumn = dataTable.Columns[PageColumnName];
			if (!row.IsNull(dataColumn))
				mappedObject.Page = (string) row[dataColumn];
			dataColumn = dataTable.Columns[AllowDirectUpdateColumnName];
			if (!row.IsNull(dataColumn))
				mappedObject.AllowDirectUpdate = (bool) row[dataColumn];
			dataColumn = dataTable.Columns[AllowRequestColumnName];
			if (!row.IsNull(dataColumn))
				mappedObject.AllowRequest = (bool) row[dataColumn];
			dataColumn = dataTable.Columns[AllowDeleteColumnName];
			if (!row.IsNull(dataColumn))
				mappedObject.AllowDelete = (bool) row[dataColumn];
			dataColumn = dataTable.Columns[AllowPersonalUpdateColumnName];
			if (!row.IsNull(dataColumn))
				mappedObject.AllowPersonalUpdate = (bool) row[dataColumn];
			dataColumn = dataTable.Columns[AllowEmergencyUpdateColumnName];
			if (!row.IsNull(dataColumn))
				mappedObject.AllowEmergencyUpdate = (bool) row[dataColumn];
			dataColumn = dataTable.Columns[AllowContactsUpdateColumnName];
			if (!row.IsNull(dataColumn))
				mappedObject.AllowContactsUpdate = (bool) row[dataColumn];
			dataColumn = dataTable.Columns[AllowAbsencesUpdateColumnName];
			if (!row.IsNull(dataColumn))
				mappedObject.AllowAbsencesUpdate = (bool) row[dataColumn];
			dataColumn = dataTable.Columns[AllowHolidaysUpdateColumnName];
			if (!row.IsNull(dataColumn))
				mappedObject.AllowHolidaysUpdate = (bool) row[dataColumn];

			return mappedObject;
		}

		/// <summary>
		/// Builds the schema that MapRecordsToDataTable fills. Id is a non-null, unique, read-only
		/// auto-increment Int32, Page holds at most 50 characters, and every other column accepts
		/// nulls.
		/// </summary>
		protected virtual DataTable CreateDataTable()
		{
			DataTable resultTable = new DataTable();
			resultTable.TableName = "IProfile";

			DataColumn dataColumn;
						
			dataColumn = resultTable.Columns.Add(IdColumnName, typeof(Int32));
			dataColumn.AllowDBNull = false;			
			dataColumn.AutoIncrement = true;
			dataColumn.ReadOnly = true;
			dataColumn.Unique = true;
			dataColumn = resultTable.Columns.Add(ProfileTypeIdColumnName, typeof(Int32));
			dataColumn.AllowDBNull = true;			
			dataColumn = resultTable.Columns.Add(PageColumnName, typeof(String));
			dataColumn.MaxLength = 50;
			dataColumn = resultTable.Columns.Add(AllowDirectUpdateColumnName, typeof(Boolean));
			dataColumn.AllowDBNull = true;			
			dataColumn = resultTable.Columns.Add(AllowRequestColumnName, typeof(Boolean));
			dataColumn.AllowDBNull = true;			
			dataColumn = resultTable.Columns.Add(AllowDeleteColumnName, typeof(Boolean));
			dataColumn.AllowDBNull = true;			
			dataColumn = resultTable.Columns.Add(AllowPersonalUpdateColumnName, typeof(Boolean));
			dataColumn.AllowDBNull = true;			
			dataColumn = resultTable.Columns.Add(AllowEmergencyUpdateColumnName, typeof(Boolean));
			dataColumn.AllowDBNull = true;			
			dataColumn = resultTable.Columns.Add(AllowContactsUpdateColumnName, typeof(Boolean));
			dataColumn.AllowDBNull = true;			
			dataColumn = resultTable.Columns.Add(AllowAbsencesUpdateColumnName, typeof(Boolean));
			dataColumn.AllowDBNull = true;			
			dataColumn = resultTable.Columns.Add(AllowHolidaysUpdateColumnName, typeof(Boolean));
			dataColumn.AllowDBNull = true;			
			
			return resultTable;
		}

		/// <summary>
		/// Maps a column-name constant to its DbType (Int32 for the two ids, String for Page,
		/// Boolean for every flag) and delegates to clsBaseDB.AddParameter. Any other name throws
		/// ArgumentException, including the same name in different casing, because string cases
		/// match exactly.
		/// </summary>
		protected virtual IDbDataParameter AddParameter(IDbCommand cmd, string paramName, object value)
		{
			IDbDataParameter param;
			switch(paramName)
			{	
		        case IdColumnName:
			        param = _db.AddParameter(cmd, paramName, DbType.Int32, value);
        			break;
        
		        case ProfileTypeIdColumnName:
			        param = _db.AddParameter(cmd, paramName, DbType.Int32, value);
        			break;
        
		        case PageColumnName:
			        param = _db.AddParameter(cmd, paramName, DbType.String, value);
        			break;
        
		        case AllowDirectUpdateColumnName:
			        param = _db.AddParameter(cmd, paramName, DbType.Boolean, value);
        			break;
        
		        case AllowRequestColumnName:
			        param = _db.AddParameter(cmd, paramName, DbType.Boolean, value);
        			break;
        
		        case AllowDeleteColumnName:
			        param = _db.AddParameter(cmd, paramName, DbType.Boolean, value);
        			break;
        
		        case AllowPersonalUpdateColumnName:
			        param = _db.AddParameter(cmd, paramName, DbType.Boolean, value);
        			break;
        
		        case AllowEmergencyUpdateColumnName:
			        param = _db.AddParameter(cmd, paramName, DbType.Boolean, value);
        			break;
        
		        case AllowContactsUpdateColumnName:
			        param = _db.AddParameter(cmd, paramName, DbType.Boolean, value);
        			break;
        
		        case AllowAbsencesUpdateColumnName:
			        param = _db.AddParameter(cmd, paramName, DbType.Boolean, value);
        			break;
        
		        case AllowHolidaysUpdateColumnName:
			        param = _db.AddParameter(cmd, paramName, DbType.Boolean, value);
        			break;
        
				default:
					throw new ArgumentException("Unknown parameter name (" + paramName + ").");
			}

			return param;
		}

	}
}
