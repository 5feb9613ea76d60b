/*
 * Reads and writes the SelfServiceEmailSettings table, which holds SMTP connection details and the
 * subject and body texts for request and authoriser emails. Every read builds a SELECT through the
 * shared clsBaseDB, then MapRecords or MapRecordsToDataTable walks the reader, skipping and
 * cutting rows for paging and optionally counting the total. Insert and Update send hand-written
 * SQL pinned to id 1 with typed parameters from AddParameter, then return the first row of the
 * table as their result. The column-name constants are shared by the SQL text, the parameter
 * names, the reader lookups and the DataTable schema, so all of them must stay in step.
 */
using System;
using System.Collections;
using System.Data;
using DataAccess.Common;

namespace DataAccess.EmailSettings
{
	/// <summary>
	/// Abstract base whose full-form query, mapping and parameter methods are virtual, so a derived
	/// class can replace them while keeping the overloads that funnel into them.
	/// </summary>
	public abstract class clsEmailSettingsDB_Base
	{
		public const string SMTPServerColumnName = "SMTPServer";
		public const string SMTPPortColumnName = "SMTPPort";
		public const string SubjectRequestColumnName = "SubjectRequest";
		public const string BodyHolidayRequestColumnName = "BodyHolidayRequest";
		public const string SubjectAuthoriserColumnName = "SubjectAuthoriser";
		/// <summary>
		/// Holds the text "SMTPUsername" and is used everywhere for the SMTPUsername column and its
		/// parameter; the BodyAuthoriser column is always addressed by the literal
		/// "BodyAuthoriser".
		/// </summary>
		public const string BodyAuthoriserColumnName = "SMTPUsername";
		/// <summary>
		/// Column and parameter name for the SMTP password, matched as a case label in AddParameter
		/// like the other constants.
		/// </summary>
		public const string SMTPPassword = "SMTPPassword";
		/// <summary>
		/// Passed to CreateGetCommand and CreateDeleteCommand; Insert and Update spell the table
		/// name directly in their SQL text.
		/// </summary>
		public const string _TableName = "SelfServiceEmailSettings";

		/// <summary>
		/// Supplied once by the constructor and used for every command, reader and parameter this
		/// class creates.
		/// </summary>
		private clsBaseDB _db;

		public clsEmailSettingsDB_Base(clsBaseDB db)
		{
			_db = db;
		}

		protected clsBaseDB Database
		{
			get
			{ return _db;}
		}

		public clsEmailSettingsRow GetRow(string whereSql)
		{
			int totalRecordCount = -1;
			// Start 0 and length 1 keep only the first row, and the count of -1 lets MapRecords
			// stop reading right after it; null is returned when nothing matches.
			clsEmailSettingsRow[] rows = GetAsArray(false, 0, string.Empty, whereSql, null, 0, 1, ref totalRecordCount);
			if(rows.Length>0)
			{
				return rows[0];
			}
			return null;
		}
		
		public clsEmailSettingsRow GetRow(bool distinct, int top, string select, string whereSql)
		{
			int totalRecordCount = -1;
			// A custom select list must still return all eight named columns, because MapRecords
			// looks up each of them by name before reading.
			clsEmailSettingsRow[] rows = GetAsArray(distinct, top, select, whereSql, null, 0, 1, ref totalRecordCount);
			if(rows.Length>0)
			{
				return rows[0];
			}
			return null;
		}
		
		public clsEmailSettingsRow[] GetAsArray(string whereSql,string orderBySql)
		{
			int totalRecordCount = -1;
			// A length of int.MaxValue means no cap, so every matching row is mapped; the count of
			// -1 means no total is reported.
			return GetAsArray(false, 0, string.Empty, whereSql, orderBySql, 0, int.MaxValue, ref totalRecordCount);
		}

		public clsEmailSettingsRow[] GetAsArray(bool distinct, int top, string select, string whereSql,string orderBySql)
		{
			int totalRecordCount = -1;
			return GetAsArray(distinct, top, select, whereSql, orderBySql, 0, int.MaxValue, ref totalRecordCount);
		}

        /// <summary>
        /// The reader is disposed by the using block as soon as mapping ends, so the returned array
        /// is detached from the connection.
        /// </summary>
        public virtual clsEmailSettingsRow[] GetAsArray(bool distinct, int top, string select, string whereSql, string orderBySql, int startIndex, int length, ref int totalRecordCount)
		{
			clsEmailSettingsRow[] _result;
			// Building sql SELECT Statement
			using(IDataReader reader = _db.ExecuteReader(_db.CreateGetCommand(_TableName, distinct, top, select, whereSql, orderBySql)))
			{
				_result = MapRecords(reader, startIndex, length, ref totalRecordCount);
			}
			return _result;
		}

		public DataTable GetAsDataTable(string whereSql,string orderBySql)
		{
			int totalRecordCount = -1;
			return GetAsDataTable(false, 0, string.Empty, whereSql, orderBySql, 0, int.MaxValue, ref totalRecordCount);
		}

		public DataTable GetAsDataTable(bool distinct, int top, string select, string whereSql,string orderBySql)
		{
			int totalRecordCount = -1;
			return GetAsDataTable(distinct, top, select, whereSql, orderBySql, 0, int.MaxValue, ref totalRecordCount);
		}

        public virtual DataTable GetAsDataTable(bool distinct, int top, string select, string whereSql, string orderBySql, int startIndex, int length, ref int totalRecordCount)
		{
			DataTable _result;
			// Building sql SELECT Statement
			using(IDataReader reader = _db.ExecuteReader(_db.CreateGetCommand(_TableName, distinct, top, select, whereSql, orderBySql)))
			{
				// Same query path as GetAsArray, but rows are copied by position into the schema
				// from CreateDataTable instead of being mapped by name.
				_result = MapRecordsToDataTable(reader, startIndex, length, ref totalRecordCount);
			}
			return _result;
		}

		public virtual clsEmailSettingsRow Insert(clsEmailSettingsRow value)
		{
			clsEmailSettingsRow _result;
			// Obtaining a valid sql insert statement from the BaseDB instance.
			string _sql = "INSERT INTO [SelfServiceEmailSettings] ([id], [SMTPServer], [SMTPPort], [SubjectRequest], [BodyHolidayRequest], [SubjectAuthoriser], [BodyAuthoriser], [SMTPUsername], [SMTPPassword]) VALUES (1, " + _db.CreateSqlParameterName(clsEmailSettingsDB_Base.SMTPServerColumnName) + ", " + _db.CreateSqlParameterName(clsEmailSettingsDB_Base.SMTPPortColumnName) + ", " + _db.CreateSqlParameterName(clsEmailSettingsDB_Base.SubjectRequestColumnName) + ", " + _db.CreateSqlParameterName(clsEmailSettingsDB_Base.BodyHolidayRequestColumnName) + ", " + _db.CreateSqlParameterName(clsEmailSettingsDB_Base.SubjectAuthoriserColumnName) + ", " + _db.CreateSqlParameterName("BodyAuthoriser") + ", " + _db.CreateSqlParameterName(clsEmailSettingsDB_Base.BodyAuthoriserColumnName) + ", " + _db.CreateSqlParameterName(clsEmailSettingsDB_Base.SMTPPassword) + ")";
			IDbCommand cmd = _db.CreateCommand(_sql);

			this.AddParameter(cmd, SMTPServerColumnName, value.SMTPServer);
			this.AddParameter(cmd, SMTPPortColumnName, value.SMTPPort);
			this.AddParameter(cmd, SubjectRequestColumnName, value.SubjectRequest);
			this.AddParameter(cmd, BodyHolidayRequestColumnName, value.BodyHolidayRequest);
			this.AddParameter(cmd, SubjectAuthoriserColumnName, value.SubjectAuthoriser);
			this.AddParameter(cmd, "BodyAuthoriser", value.BodyAuthoriser);
			this.AddParameter(cmd, BodyAuthoriserColumnName, value.SMTPUsername);
			this.AddParameter(cmd, SMTPPassword, value.SMTPPassword);

			try
			{
				cmd.ExecuteNonQuery();
				// The new row is read back as the first row of an unfiltered, unordered top-1
				// query; indexing [0] throws if the table comes back empty.
				_result = this.GetAsArray(false, 1, string.Empty, string.Empty, string.Empty)[0];
			}
			catch(ApplicationException appE)
			{
				throw appE;
			}
			return _result;
		}

		public virtual clsEmailSettingsRow Update(clsEmailSettingsRow value)
		{ 
			// Obtaining a valid sql update statement from the BaseDB instance.
			string _sql = "UPDATE [SelfServiceEmailSettings] SET [SMTPPort]=" + _db.CreateSqlParameterName(clsEmailSettingsDB_Base.SMTPPortColumnName) + ", [SubjectRequest]=" + _db.CreateSqlParameterName(clsEmailSettingsDB_Base.SubjectRequestColumnName) + ", [BodyHolidayRequest]=" + _db.CreateSqlParameterName(clsEmailSettingsDB_Base.BodyHolidayRequestColumnName) + ", [SubjectAuthoriser]=" + _db.CreateSqlParameterName(clsEmailSettingsDB_Base.SubjectAuthoriserColumnName) + ", [BodyAuthoriser]=" + _db.CreateSqlParameterName("BodyAuthoriser") + ", [SMTPServer]=" + _db.CreateSqlParameterName(clsEmailSettingsDB_Base.SMTPServerColumnName) + ", [SMTPUsername]=" + _db.CreateSqlParameterName(clsEmailSettingsDB_Base.BodyAuthoriserColumnName) + ", [SMTPPassword]=" + _db.CreateSqlParameterName(clsEmailSettingsDB_Base.SMTPPassword) + " WHERE [id]=1";
			IDbCommand cmd = _db.CreateCommand(_sql);

			this.AddParameter(cmd, SMTPPortColumnName, value.SMTPPort);
			this.AddParameter(cmd, SubjectRequestColumnName, value.SubjectRequest);
			this.AddParameter(cmd, BodyHolidayRequestColumnName, value.BodyHolidayRequest);
			this.AddParameter(cmd, SubjectAuthoriserColumnName, value.SubjectAuthoriser);
			this.AddParameter(cmd, "BodyAuthoriser", value.BodyAuthoriser);
			this.AddParameter(cmd, SMTPServerColumnName, value.SMTPServer);
			this.AddParameter(cmd, BodyAuthoriserColumnName, value.SMTPUsername);
			this.AddParameter(cmd, SMTPPassword, value.SMTPPassword);
			cmd.ExecuteNonQuery();

			// The result is whatever row a top-1 query returns first, not a lookup by id; it
			// throws if no row exists.
			return GetAsArray(false, 1, string.Empty, string.Empty, string.Empty)[0];
		}

		public bool Delete(string whereSql)
		{
			// Creating sql delete instruction.
			bool result;
			try
			{
				// Any failure, including bad whereSql, is caught and turned into false, so callers
				// cannot tell which error happened.
				_db.CreateDeleteCommand(whereSql, _TableName).ExecuteNonQuery();
				result = true;
			}
			catch
			{
				result = false;
			}
			return result;
		}

		protected clsEmailSettingsRow[] MapRecords(IDbCommand command)
		{
			using (IDataReader reader = _db.ExecuteReader(command))
			{
				return MapRecords(reader);
			}
		}
		
        protected clsEmailSettingsRow[] MapRecords(IDataReader reader)
		{
			int totalRecordCount = -1;
			return MapRecords(reader, 0, int.MaxValue, ref totalRecordCount);
		}

        /// <summary>
        /// Pages through the reader: with startIndex 2 and length 3, i runs -1, 0, 1, 2, 3, so the
        /// third to fifth rows are kept. Passing totalRecordCount as 0 asks for a full count; any
        /// other value lets the loop stop early.
        /// </summary>
        protected virtual clsEmailSettingsRow[] MapRecords(IDataReader reader, int startIndex, int length, ref int totalRecordCount)
		{
			// Sanity Check
			// If the startIndex specified is less than zero, return an error.
			if(0 > startIndex)
			{
				throw new ArgumentOutOfRangeException("startIndex", (object) startIndex, "StartIndex cannot be less than zero.");
			}
			// If the length specified is less than zero, return an error.
			if(0 > length)
			{
				throw new ArgumentOutOfRangeException("length", (object) length, "Length cannot be less than zero.");
			}
			
			// Ordinals are resolved once before the loop; GetOrdinal throws if a column is missing
			// from the result set.
			int indexSMTPServer = reader.GetOrdinal(SMTPServerColumnName);
			int indexSMTPPort = reader.GetOrdinal(SMTPPortColumnName);
			int indexSubjectRequest = reader.GetOrdinal(SubjectRequestColumnName);
			int indexBodyHolidayRequest = reader.GetOrdinal(BodyHolidayRequestColumnName);
			int indexSubjectAuthoriser = reader.GetOrdinal(SubjectAuthoriserColumnName);
			int indexBodyAuthoriser = reader.GetOrdinal("BodyAuthoriser");
			int indexSMTPUsername = reader.GetOrdinal(BodyAuthoriserColumnName);
			int indexSMTPPassword = reader.GetOrdinal(SMTPPassword);
			ArrayList rowArrayList = new ArrayList();
			// The counter starts negative so the first startIndex rows leave it at zero or below
			// and are skipped without being mapped.
			int i = -startIndex;
			while(reader.Read())
			{
				i++;
				if(i > 0)
				{
					if(i <= length)
					{
						clsEmailSettingsRow row = new clsEmailSettingsRow();
						rowArrayList.Add(row);

						// A database null leaves the property at its default, and non-null values
						// of any type are turned into strings.
						if(!reader.IsDBNull(indexSMTPServer))
							row.SMTPServer = Convert.ToString(reader.GetValue(indexSMTPServer));
						if(!reader.IsDBNull(indexSMTPPort))
							row.SMTPPort = Convert.ToString(reader.GetValue(indexSMTPPort));
						if(!reader.IsDBNull(indexSubjectRequest))
							row.SubjectRequest = Convert.ToString(reader.GetValue(indexSubjectRequest));
						if(!reader.IsDBNull(indexBodyHolidayRequest))
							row.BodyHolidayRequest = Convert.ToString(reader.GetValue(indexBodyHolidayRequest));
						if(!reader.IsDBNull(indexSubjectAuthoriser))
							row.SubjectAuthoriser = Convert.ToString(reader.GetValue(indexSubjectAuthoriser));
						if(!reader.IsDBNull(indexBodyAuthoriser))
							row.BodyAuthoriser = Convert.ToString(reader.GetValue(indexBodyAuthoriser));
						if(!reader.IsDBNull(indexSMTPUsername))
							row.SMTPUsername = Convert.ToString(reader.GetValue(indexSMTPUsername));
						if(!reader.IsDBNull(indexSMTPPassword))
							row.SMTPPassword = Convert.ToString(reader.GetValue(indexSMTPPassword));
							
						// if we are done, then get out.
						if(i == length && totalRecordCount != 0)
						{
							break;
						}
					}
				}
			}
			if(totalRecordCount == 0)
			{
				// After a full read, i + startIndex is the number of rows seen; with 7 rows and
				// startIndex 2, i ends at 5, giving 7. Otherwise the caller gets -1, meaning no
				// count.
				totalRecordCount = i + startIndex;
			}
			else
			{
				totalRecordCount = -1;
			}
			return (clsEmailSettingsRow[])rowArrayList.ToArray(typeof(clsEmailSettingsRow));
		}

		protected DataTable MapRecordsToDataTable(IDbCommand command)
		{
			using (IDataReader reader = _db.ExecuteReader(command))
			{
				return MapRecordsToDataTable(reader);
			}
		}
		
        protected DataTable MapRecordsToDataTable(IDataReader reader)
		{
			// Starting from 0 requests a full count, unlike the array overloads, which start from
			// -1.
			int totalRecordCount = 0;
			return MapRecordsToDataTable(reader, 0, int.MaxValue, ref totalRecordCount);
		}

        protected virtual DataTable MapRecordsToDataTable(IDataReader reader, int startIndex, int length, ref int totalRecordCount)
		{
			// Sanity Check
			// If the startIndex specified is less than zero, return an error.
			if(0 > startIndex)
			{
				throw new ArgumentOutOfRangeException("startIndex", (object) startIndex, "StartIndex cannot be less than zero.");
			}
			// If the length specified is less than zero, return an error.
			if(0 > length)
			{
				throw new ArgumentOutOfRangeException("length", (object) length, "Length cannot be less than zero.");
			}
			
			int fieldCount = reader.FieldCount;
			int i = -startIndex;
			DataTable table = CreateDataTable();
			table.BeginLoadData();
			// One buffer is reused for every row, because LoadDataRow copies the values into a new
			// table row.
			object[] values = new object[fieldCount];
			while(reader.Read())
			{
				i++;
				if(i > 0)
				{
					if(i <= length)
					{
						reader.GetValues(values);
						// Values go into the table by position, so the reader's column order must
						// match the column order built by CreateDataTable; true accepts each row
						// so it is not marked as added.
						table.LoadDataRow(values, true);
							
						// if we are done, then get out.
						if(i == length && totalRecordCount != 0)
						{
							break;
						}
					}
				}
			}
			// Ends the bulk load started with BeginLoadData, which re-enables the notifications,
			// index upkeep and constraint checks that were paused during loading.
			table.EndLoadData();
			if(totalRecordCount == 0)
			{
				totalRecordCount = i + startIndex;
			}
			else
			{
				totalRecordCount = -1;
			}
			return table;
		}
		
        /// <summary>
        /// Unlike MapRecords, this casts each non-null value straight to string, so the DataRow
        /// must hold string values in these named columns.
        /// </summary>
        protected virtual clsEmailSettingsRow MapRow(DataRow row)
		{
			clsEmailSettingsRow mappedObject = new clsEmailSettingsRow();
			DataTable dataTable = row.Table;
			DataColumn dataColumn;
			dataColumn = dataTable.Columns[SMTPServerColumnName];
			if(!row.IsNull(dataColumn))
				mappedObject.SMTPServer = (string)row[dataColumn];
			dataColumn = dataTable.Columns[SMTPPortColumnName];
			if(!row.IsNull(dataColumn))
				mappedObject.SMTPPort = (string)row[dataColumn];
			dataColumn = dataTable.Columns[SubjectRequestColumnName];
			if(!row.IsNull(dataColumn))
				mappedObject.SubjectRequest = (string)row[dataColumn];
			dataColumn = dataTable.Columns[BodyHolidayRequestColumnName];
			if(!row.IsNull(dataColumn))
				mappedObject.BodyHolidayRequest = (string)row[dataColumn];
			dataColumn = dataTable.Columns[SubjectAuthoriserColumnName];
			if(!row.IsNull(dataColumn))
				mappedObject.SubjectAuthoriser = (string)row[dataColumn];
			dataColumn = dataTable.Columns["BodyAuthoriser"];
			if(!row.IsNull(dataColumn))
				mappedObject.BodyAuthoriser = (string)row[dataColumn];
			dataColumn = dataTable.Columns[BodyAuthoriserColumnName];
			if(!row.IsNull(dataColumn))
				mappedObject.SMTPUsername = (string)row[dataColumn];
			dataColumn = dataTable.Columns[SMTPPassword];
			if(!row.IsNull(dataColumn))
				mappedObject.SMTPPassword = (string)row[dataColumn];
			return mappedObject;
		}

		/// <summary>
		/// The column order here is the positional layout that MapRecordsToDataTable fills from the
		/// reader, and MaxLength limits each string column, for example 10 characters for SMTPPort.
		/// </summary>
		protected virtual DataTable CreateDataTable()
		{
			DataTable dataTable = new DataTable();
			dataTable.TableName = "EmailSettings";
			DataColumn dataColumn;
			dataColumn = dataTable.Columns.Add(SMTPServerColumnName, typeof(string));
			dataColumn.MaxLength = 50;
			dataColumn = dataTable.Columns.Add(SMTPPortColumnName, typeof(string));
			dataColumn.MaxLength = 10;
			dataColumn = dataTable.Columns.Add(SubjectRequestColumnName, typeof(string));
			dataColumn.MaxLength = 255;
			dataColumn = dataTable.Columns.Add(BodyHolidayRequestColumnName, typeof(string));
			dataColumn.MaxLength = 255;
			dataColumn = dataTable.Columns.Add(SubjectAuthoriserColumnName, typeof(string));
			dataColumn.MaxLength = 255;
			dataColumn = dataTable.Columns.Add("BodyAuthoriser", typeof(string));
			dataColumn.MaxLength = 255;
			dataColumn = dataTable.Columns.Add(BodyAuthoriserColumnName, typeof(string));
			dataColumn.MaxLength = 50;
			dataColumn = dataTable.Columns.Add(SMTPPassword, typeof(string));
			dataColumn.MaxLength = 50;

			return dataTable;
		}

		protected virtual IDbDataParameter AddParameter(IDbCommand cmd, string paramName, object value)
		{
			IDbDataParameter param;
			// Only the eight known names are accepted and every one is bound as DbType.String,
			// SMTPPort included; any other name throws ArgumentException before a parameter is
			// added.
			switch(paramName)
			{
				case SMTPServerColumnName :
					param = _db.AddParameter(cmd, paramName, DbType.String, value);
					break;
				case SMTPPortColumnName :
					param = _db.AddParameter(cmd, paramName, DbType.String, value);
					break;
				case SubjectRequestColumnName :
					param = _db.AddParameter(cmd, paramName, DbType.String, value);
					break;
				case BodyHolidayRequestColumnName :
					param = _db.AddParameter(cmd, paramName, DbType.String, value);
					break;
				case SubjectAuthoriserColumnName :
					param = _db.AddParameter(cmd, paramName, DbType.String, value);
					break;
				case "BodyAuthoriser" :
					param = _db.AddParameter(cmd, paramName, DbType.String, value);
					break;
				case BodyAuthoriserColumnName :
					param = _db.AddParameter(cmd, paramName, DbType.String, value);
					break;
				case SMTPPassword :
					param = _db.AddParameter(cmd, paramName, DbType.String, value);
					break;
				default :
					throw(new ArgumentException("Unknown parameter name (" + paramName + ")."));
			}
			return param;
		}
	}
}
