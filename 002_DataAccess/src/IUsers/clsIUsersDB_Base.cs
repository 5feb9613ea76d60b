/*
 * Provides typed read, insert, update and delete access to the SelfServiceIUsers table through the
 * clsBaseDB instance given to the constructor. Every read ends in one of two virtual overloads.
 * Each builds a SELECT with CreateGetCommand, opens a reader and hands it either to MapRecords,
 * which returns a clsIUsersRow array, or to MapRecordsToDataTable, which returns a table shaped by
 * CreateDataTable. The shorter overloads only fill in defaults, and both mappers share one paging
 * scheme driven by startIndex, length and the ref totalRecordCount flag. Insert and Update build
 * parameterized SQL from CreateSqlParameterName placeholders and bind values through AddParameter,
 * which picks the DbType by column name. They then read the stored row back so the caller gets
 * what the database holds.
 */
using System;
using System.Collections;
using System.Data;

using DataAccess.Common;

namespace DataAccess.IUsers
	{
	/// <summary>
	/// This is an abstract class specifies all methods of a workspace-independent accessor for SelfServiceIUsers.
	/// </summary>
	public abstract class clsIUsersDB_Base
		{
		///<summary>The name of the Id column.</summary>
		public const string IdColumnName = "Id";

		///<summary>The name of the Username column.</summary>
		public const string UsernameColumnName = "Username";

		///<summary>The name of the Password column.</summary>
		public const string PasswordColumnName = "Password";

		///<summary>The name of the Expires column.</summary>
		public const string ExpiresColumnName = "Expires";

		///<summary>The name of the CreateDate column.</summary>
		public const string CreateDateColumnName = "CreateDate";

		///<summary>The name of the SecurityLevel column.</summary>
		public const string SecurityLevelColumnName = "SecurityLevel";

		///<summary>The name of the AccountDisabled column.</summary>
		public const string AccountDisabledColumnName = "AccountDisabled";

		///<summary>The name of the ProfileId column.</summary>
		public const string ProfileIdColumnName = "ProfileId";

		///<summary>The name of the SeeDirectReport column.</summary>
		public const string SeeDirectReportColumnName = "SeeDirectReport";

		///<summary>The name of the SeeAllSubordinates column.</summary>
		public const string SeeAllSubordinatesColumnName = "SeeAllSubordinates";

		///<summary>The name of the SeeAllEmployees column.</summary>
		public const string SeeAllEmployeesColumnName = "SeeAllEmployees";

		///<summary>The name of the AllowManagerToModifyRequests column.</summary>
		public const string AllowManagerToModifyRequestsColumnName = "AllowManagerToModifyRequests";

		///<summary>The name of the TimeSheetAccess column.</summary>
		public const string TimeSheetAccessColumnName = "TimeSheetAccess";

		///<summary>The name of the EmployeeId column.</summary>
		public const string EmployeeIdColumnName = "EmployeeId";

		/// <summary>The name of the table in the underlying data store that corresponds to this DataAccess class.</summary>
		public const string _TableName = "SelfServiceIUsers";

		/// <summary>
		/// Data-store helper used by every query, command and parameter call in this class; it is
		/// assigned only in the constructor.
		/// </summary>
		private DataAccess.Common.clsBaseDB _db;

		/// <summary>Creates a new <see cref="DataAccess.IUsers.clsIUsersDB_Base"/> instance.</summary>
		public clsIUsersDB_Base(DataAccess.Common.clsBaseDB db)
			{
			// No null check is made here, so a null db shows up only when the first command is
			// built and the call on _db throws.
			_db = db;
			}

		/// <summary><see cref="DataAccess.Common.clsBaseDB"/> object for this <see cref="DataAccess.IUsers.clsIUsersDB_Base"/>.</summary>
		protected DataAccess.Common.clsBaseDB Database
			{
			// Exposes the same clsBaseDB to subclasses so their own commands go through the helper
			// used here.
			get
				{
				return _db;
				}
			}

		/// <summary>Get a row that matches all the supplied arguments.</summary>
		public clsIUsersRow GetRow(string whereSql)
			{
			// startIndex 0 and length 1 with a non-zero totalRecordCount make MapRecords stop
			// after the first matching row instead of reading the rest of the result; an empty
			// result gives null.
			int totalRecordCount = -1;
			clsIUsersRow[] rows = GetAsArray(false, 0, string.Empty, whereSql, null, 0, 1, ref totalRecordCount);
			return rows.Length == 0 ? null : rows[0];
			}
		/// <summary>Get a row that matches all the supplied arguments.</summary>
		public clsIUsersRow GetRow(bool distinct, int top, string select, string whereSql)
			{
			// Same single-row read with caller-chosen DISTINCT, TOP and select list; no ORDER BY
			// is passed, so when several rows match, the database decides which comes first. The
			// select list must still contain every column MapRecords looks up.
			int totalRecordCount = -1;
			clsIUsersRow[] rows = GetAsArray(distinct, top, select, whereSql, null, 0, 1, ref totalRecordCount);
			return rows.Length == 0 ? null : rows[0];
			}

		/// <summary>Gets records from the database.</summary>
		/// <returns>An array of <see cref="clsIUsersRow"/> objects.</returns>
		public clsIUsersRow[] GetAsArray(string whereSql, string orderBySql)
			{
			// length int.MaxValue means no upper bound and totalRecordCount -1 means no total is
			// counted, so every matching row is mapped.
			int totalRecordCount = -1;
			return GetAsArray(false, 0, string.Empty, whereSql, orderBySql, 0, int.MaxValue, ref totalRecordCount);
			}
		/// <summary>Gets records from the database.</summary>
		/// <returns>An array of <see cref="clsIUsersRow"/> objects.</returns>
		public clsIUsersRow[] GetAsArray(bool distinct, int top, string select, string whereSql, string orderBySql)
			{
			// Same defaults as above, with caller-chosen DISTINCT, TOP and select list.
			int totalRecordCount = -1;
			return GetAsArray(distinct, top, select, whereSql, orderBySql, 0, int.MaxValue, ref totalRecordCount);
			}
		/// <summary>Gets records from the database.</summary>
		/// <returns>An array of <see cref="clsIUsersRow"/> objects.</returns>
		public virtual clsIUsersRow[] GetAsArray(
			bool distinct, int top, string select,
			string whereSql, string orderBySql, int startIndex, int length,
			ref int totalRecordCount)
			{
			// The reader is disposed when the using block ends, after MapRecords has copied every
			// wanted row into objects, so the returned array does not depend on the open reader.
			using (IDataReader reader = _db.ExecuteReader(_db.CreateGetCommand(_TableName, distinct, top, select, whereSql, orderBySql)))
				{
				return MapRecords(reader, startIndex, length, ref totalRecordCount);
				}
			}

		/// <summary>Gets records from the database.</summary>
		/// <returns>A <see cref="System.Data.DataTable"/> object.</returns>
		public DataTable GetAsDataTable(string whereSql, string orderBySql)
			{
			// Passes -1, so the mapper stops at the page end and does not count rows.
			int totalRecordCount = -1;
			return GetAsDataTable(false, 0, string.Empty, whereSql, orderBySql, 0, int.MaxValue, ref totalRecordCount);
			}
		/// <summary>Gets records from the database.</summary>
		/// <returns>A <see cref="System.Data.DataTable"/> object.</returns>
		public DataTable GetAsDataTable(bool distinct, int top, string select, string whereSql, string orderBySql)
			{
			int totalRecordCount = -1;
			return GetAsDataTable(distinct, top, select, whereSql, orderBySql, 0, int.MaxValue, ref totalRecordCount);
			}
		/// <summary>Gets records from the database.</summary>
		/// <returns>A <see cref="System.Data.DataTable"/> object.</returns>
		public virtual DataTable GetAsDataTable(
			bool distinct, int top, string select,
			string whereSql, string orderBySql,
			int startIndex, int length,
			ref int totalRecordCount)
			{
			// Reader fields are copied by position into the table from CreateDataTable, so a
			// custom select list must keep that table's column order and count.
			using (IDataReader reader = _db.ExecuteReader(_db.CreateGetCommand(_TableName, distinct, top, select, whereSql, orderBySql)))
				{
				return MapRecordsToDataTable(reader, startIndex, length, ref totalRecordCount);
				}
			}

		/// <summary>Inserts a record into the database based on the supplied <see cref="clsIUsersRow"/> object.</summary>
		public virtual clsIUsersRow Insert(clsIUsersRow value)
			{
			try
				{
				// Id is written explicitly along with every other column, so the caller must
				// supply the Id. Each placeholder comes from CreateSqlParameterName with the same
				// column name later passed to AddParameter, which is how values meet their slots.
				string query = "INSERT INTO [SelfServiceIUsers] ([Id], [Username], [Password], [Expires], [CreateDate], [SecurityLevel], [AccountDisabled], [ProfileId], [SeeDirectReport], [SeeAllSubordinates], [SeeAllEmployees], [AllowManagerToModifyRequests], [TimeSheetAccess], [EmployeeId]) VALUES (" + _db.CreateSqlParameterName(IdColumnName) + ", " + _db.CreateSqlParameterName(UsernameColumnName) + ", " + _db.CreateSqlParameterName(PasswordColumnName) + ", " + _db.CreateSqlParameterName(ExpiresColumnName) + ", " + _db.CreateSqlParameterName(CreateDateColumnName) + ", " + _db.CreateSqlParameterName(SecurityLevelColumnName) + ", " + _db.CreateSqlParameterName(AccountDisabledColumnName) + ", " + _db.CreateSqlParameterName(ProfileIdColumnName) + ", " + _db.CreateSqlParameterName(SeeDirectReportColumnName) + ", " + _db.CreateSqlParameterName(SeeAllSubordinatesColumnName) + ", " + _db.CreateSqlParameterName(SeeAllEmployeesColumnName) + ", " + _db.CreateSqlParameterName(AllowManagerToModifyRequestsColumnName) + ", " + _db.CreateSqlParameterName(TimeSheetAccessColumnName) + ", " + _db.CreateSqlParameterName(EmployeeIdColumnName) + ")";
				IDbCommand cmd = _db.CreateCommand(query);
				AddParameter(cmd, IdColumnName, value.Id);
				AddParameter(cmd, UsernameColumnName, value.Username);
				AddParameter(cmd, PasswordColumnName, value.Password);
				// Nullable columns bind DBNull when the row's matching Is...Null flag is set and
				// the boxed value otherwise; Username, Password, AccountDisabled and the access
				// flags are bound as they are.
				AddParameter(cmd, ExpiresColumnName, value.IsExpiresNull ? DBNull.Value : (object)value.Expires);
				AddParameter(cmd, CreateDateColumnName, value.IsCreateDateNull ? DBNull.Value : (object)value.CreateDate);
				AddParameter(cmd, SecurityLevelColumnName, value.IsSecurityLevelNull ? DBNull.Value : (object)value.SecurityLevel);
				AddParameter(cmd, AccountDisabledColumnName, value.AccountDisabled);
				AddParameter(cmd, ProfileIdColumnName, value.IsProfileIdNull ? DBNull.Value : (object)value.ProfileId);
				AddParameter(cmd, SeeDirectReportColumnName, value.SeeDirectReport);
				AddParameter(cmd, SeeAllSubordinatesColumnName, value.SeeAllSubordinates);
				AddParameter(cmd, SeeAllEmployeesColumnName, value.SeeAllEmployees);
				AddParameter(cmd, AllowManagerToModifyRequestsColumnName, value.AllowManagerToModifyRequests);
				AddParameter(cmd, TimeSheetAccessColumnName, value.TimeSheetAccess);
				AddParameter(cmd, EmployeeIdColumnName, value.IsEmployeeIdNull ? DBNull.Value : (object)value.EmployeeId);
				cmd.ExecuteNonQuery();
				// After the insert, the row is fetched back by Id with TOP 1 through a fresh
				// parameterized command, so values the database itself assigned appear in the
				// returned object; null is returned if nothing with that Id can be read.
				IDbCommand getCmd = _db.CreateGetCommand(_TableName, false, 1, string.Empty, "[Id]=" + _db.CreateSqlParameterName(IdColumnName), null);
				AddParameter(getCmd, IdColumnName, value.Id);
				clsIUsersRow[] newRows = MapRecords(getCmd);
				return newRows.Length > 0 ? newRows[0] : null;
				}
			catch (ApplicationException e)
				{
				throw e;
				}
			}
		/// <summary>Updates a record in the database based on the supplied <see cref="clsIUsersRow"/> object.</summary>
		public virtual clsIUsersRow Update(clsIUsersRow value)
			{
			try
				{
				// Every column except Id is overwritten, so a row object whose nullable fields are
				// flagged null clears those columns to NULL; Id only selects the record in the
				// WHERE clause.
				string query = "UPDATE [SelfServiceIUsers] SET [Username]=" + _db.CreateSqlParameterName(UsernameColumnName) + ", [Password]=" + _db.CreateSqlParameterName(PasswordColumnName) + ", [Expires]=" + _db.CreateSqlParameterName(ExpiresColumnName) + ", [CreateDate]=" + _db.CreateSqlParameterName(CreateDateColumnName) + ", [SecurityLevel]=" + _db.CreateSqlParameterName(SecurityLevelColumnName) + ", [AccountDisabled]=" + _db.CreateSqlParameterName(AccountDisabledColumnName) + ", [ProfileId]=" + _db.CreateSqlParameterName(ProfileIdColumnName) + ", [SeeDirectReport]=" + _db.CreateSqlParameterName(SeeDirectReportColumnName) + ", [SeeAllSubordinates]=" + _db.CreateSqlParameterName(SeeAllSubordinatesColumnName) + ", [SeeAllEmployees]=" + _db.CreateSqlParameterName(SeeAllEmployeesColumnName) + ", [AllowManagerToModifyRequests]=" + _db.CreateSqlParameterName(AllowManagerToModifyRequestsColumnName) + ", [TimeSheetAccess]=" + _db.CreateSqlParameterName(TimeSheetAccessColumnName) + ", [EmployeeId]=" + _db.CreateSqlParameterName(EmployeeIdColumnName) + " WHERE [Id]=" + _db.CreateSqlParameterName(IdColumnName);
				IDbCommand cmd = _db.CreateCommand(query);
				AddParameter(cmd, UsernameColumnName, value.Username);
				AddParameter(cmd, PasswordColumnName, value.Password);
				AddParameter(cmd, ExpiresColumnName, value.IsExpiresNull ? DBNull.Value : (object)value.Expires);
				AddParameter(cmd, CreateDateColumnName, value.IsCreateDateNull ? DBNull.Value : (object)value.CreateDate);
				AddParameter(cmd, SecurityLevelColumnName, value.IsSecurityLevelNull ? DBNull.Value : (object)value.SecurityLevel);
				AddParameter(cmd, AccountDisabledColumnName, value.AccountDisabled);
				AddParameter(cmd, ProfileIdColumnName, value.IsProfileIdNull ? DBNull.Value : (object)value.ProfileId);
				AddParameter(cmd, SeeDirectReportColumnName, value.SeeDirectReport);
				AddParameter(cmd, SeeAllSubordinatesColumnName, value.SeeAllSubordinates);
				AddParameter(cmd, SeeAllEmployeesColumnName, value.SeeAllEmployees);
				AddParameter(cmd, AllowManagerToModifyRequestsColumnName, value.AllowManagerToModifyRequests);
				AddParameter(cmd, TimeSheetAccessColumnName, value.TimeSheetAccess);
				AddParameter(cmd, EmployeeIdColumnName, value.IsEmployeeIdNull ? DBNull.Value : (object)value.EmployeeId);
				// Id is bound last, matching its place after the SET list in the SQL text, so a
				// provider that binds by position still lines up.
				AddParameter(cmd, IdColumnName, value.Id);
				cmd.ExecuteNonQuery();
				// The updated row is re-read with a where clause built from the integer Id; if no
				// record had that Id, the UPDATE changes nothing and null is returned.
				return GetRow("Id=" + value.Id);
				}
			catch (ApplicationException e)
				{
				throw e;
				}
			}

		/// <summary>Deletes records from the database based on the supplied arguments.</summary>
		public bool Delete(string whereSql)
			{
			// whereSql is passed straight to CreateDeleteCommand; the result is true whenever the
			// command runs without throwing, whatever number of rows was removed, including none.
			_db.CreateDeleteCommand(whereSql, _TableName).ExecuteNonQuery();
			return true;
			}

		/// <summary>Maps all records in the supplied <see cref="System.Data.IDbCommand"/> to an array of <see cref="clsIUsersRow"/> objects</summary>
		protected clsIUsersRow[] MapRecords(System.Data.IDbCommand command)
			{
			// Used by Insert to read back the new row; the reader is disposed once all rows are
			// mapped.
			using (IDataReader reader = _db.ExecuteReader(command))
				{
				return MapRecords(reader);
				}
			}
		/// <summary>Maps all records in the supplied <see cref="System.Data.IDataReader"/> to an array of <see cref="clsIUsersRow"/> objects.</summary>
		protected clsIUsersRow[] MapRecords(System.Data.IDataReader reader)
			{
			// Starting totalRecordCount at -1 tells the mapper not to count, so it only maps.
			int totalRecordCount = -1;
			return MapRecords(reader, 0, int.MaxValue, ref totalRecordCount);
			}
		/// <summary>Maps a range of records in the supplied <see cref="System.Data.IDataReader"/> to an array of <see cref="clsIUsersRow"/> objects.</summary>
		protected virtual clsIUsersRow[] MapRecords(
			System.Data.IDataReader reader, int startIndex, int length, ref int totalRecordCount)
			{
			// Negative bounds are rejected before any row is read, leaving the reader position
			// untouched.
			if (0 > startIndex)
				throw new ArgumentOutOfRangeException("startIndex", startIndex, "StartIndex cannot be less than zero.");
			if (0 > length)
				throw new ArgumentOutOfRangeException("length", length, "Length cannot be less than zero.");
			// Ordinals are resolved once, before the loop, so each row reads by index; a reader
			// lacking any of these 14 columns makes GetOrdinal fail before any row is mapped.
			int Id_col = reader.GetOrdinal(IdColumnName);
			int Username_col = reader.GetOrdinal(UsernameColumnName);
			int Password_col = reader.GetOrdinal(PasswordColumnName);
			int Expires_col = reader.GetOrdinal(ExpiresColumnName);
			int CreateDate_col = reader.GetOrdinal(CreateDateColumnName);
			int SecurityLevel_col = reader.GetOrdinal(SecurityLevelColumnName);
			int AccountDisabled_col = reader.GetOrdinal(AccountDisabledColumnName);
			int ProfileId_col = reader.GetOrdinal(ProfileIdColumnName);
			int SeeDirectReport_col = reader.GetOrdinal(SeeDirectReportColumnName);
			int SeeAllSubordinates_col = reader.GetOrdinal(SeeAllSubordinatesColumnName);
			int SeeAllEmployees_col = reader.GetOrdinal(SeeAllEmployeesColumnName);
			int AllowManagerToModifyRequests_col = reader.GetOrdinal(AllowManagerToModifyRequestsColumnName);
			int TimeSheetAccess_col = reader.GetOrdinal(TimeSheetAccessColumnName);
			int EmployeeId_col = reader.GetOrdinal(EmployeeIdColumnName);
			clsIUsersRow c;
			System.Collections.ArrayList result = new System.Collections.ArrayList();
			// i numbers rows relative to the page start and is 1 on the row at startIndex.
			// Example: startIndex 2, length 3 skips the rows where i is -1 and 0, maps those where
			// i is 1, 2 and 3, then stops.
			int i = -startIndex;
			while (reader.Read())
				{
				i++;
				if (i > 0 && i <= length)
					{
					// The object is added to the list before its fields are set; the list holds
					// the same reference, so it sees the finished values.
					c = new clsIUsersRow();
					result.Add(c);
					// Id and the six Boolean columns are read without an IsDBNull check, so they
					// must be non-null in the result, since Convert.ToInt32 and Convert.ToBoolean
					// throw on DBNull.
					c.Id = Convert.ToInt32(reader.GetValue(Id_col));
					// Nullable columns are assigned only when present, so a DBNull leaves the
					// property as a new clsIUsersRow has it.
					if (!reader.IsDBNull(Username_col))
						c.Username = Convert.ToString(reader.GetValue(Username_col));
					if (!reader.IsDBNull(Password_col))
						c.Password = Convert.ToString(reader.GetValue(Password_col));
					if (!reader.IsDBNull(Expires_col))
						c.Expires = Convert.ToInt32(reader.GetValue(Expires_col));
					if (!reader.IsDBNull(CreateDate_col))
						c.CreateDate = Convert.ToDateTime(reader.GetValue(CreateDate_col));
					if (!reader.IsDBNull(SecurityLevel_col))
						c.SecurityLevel = Convert.ToInt32(reader.GetValue(SecurityLevel_col));
					c.AccountDisabled = Convert.ToBoolean(reader.GetValue(AccountDisabled_col));
					if (!reader.IsDBNull(ProfileId_col))
						c.ProfileId = Convert.ToInt32(reader.GetValue(ProfileId_col));
					c.SeeDirectReport = Convert.ToBoolean(reader.GetValue(SeeDirectReport_col));
					c.SeeAllSubordinates = Convert.ToBoolean(reader.GetValue(SeeAllSubordinates_col));
					c.SeeAllEmployees = Convert.ToBoolean(reader.GetValue(SeeAllEmployees_col));
					c.AllowManagerToModifyRequests = Convert.ToBoolean(reader.GetValue(AllowManagerToModifyRequests_col));
					c.TimeSheetAccess = Convert.ToBoolean(reader.GetValue(TimeSheetAccess_col));
					if (!reader.IsDBNull(EmployeeId_col))
						c.EmployeeId = Convert.ToInt32(reader.GetValue(EmployeeId_col));

					// The early exit happens only when totalRecordCount is non-zero; with 0 the
					// loop reads to the end so the full count is known. Example: 10 rows,
					// startIndex 2, length 3 and a count of 0 map three rows, end with i at 8 and
					// report 10.
					if (totalRecordCount != 0 && i == length)
						break;
					}
				}
			// totalRecordCount becomes the number of rows read (i plus startIndex) only when it
			// came in as 0; any other input leaves it at -1. With length 0 nothing is mapped, and
			// because the break sits inside the mapped branch, the whole reader is still read.
			totalRecordCount = (totalRecordCount == 0) ? (i + startIndex) : -1;
			// ToArray with the element type yields a typed array, which is empty when no row fell
			// inside the range.
			return (clsIUsersRow[])result.ToArray(typeof(clsIUsersRow));
			}

		/// <summary>Maps all records in the supplied <see cref="System.Data.IDbCommand"/> to a <see cref="System.Data.DataTable"/> object.</summary>
		protected DataTable MapRecordsToDataTable(System.Data.IDbCommand command)
			{
			// The reader is disposed after the table is filled, so the returned DataTable stands
			// alone.
			using (IDataReader reader = _db.ExecuteReader(command))
				{
				return MapRecordsToDataTable(reader);
				}
			}
		/// <summary>Maps all records in the supplied <see cref="System.Data.IDataReader"/> to a <see cref="System.Data.DataTable"/> object.</summary>
		protected DataTable MapRecordsToDataTable(System.Data.IDataReader reader)
			{
			// Unlike MapRecords(reader), this starts totalRecordCount at 0, so the whole result is
			// read and counted, though the count stays local.
			int totalRecordCount = 0;
			return MapRecordsToDataTable(reader, 0, int.MaxValue, ref totalRecordCount);
			}
		/// <summary>Maps a range of records in the supplied <see cref="System.Data.IDataReader"/> to a <see cref="System.Data.DataTable"/> object.</summary>
		protected virtual DataTable MapRecordsToDataTable(
			System.Data.IDataReader reader, int startIndex, int length, ref int totalRecordCount)
			{
			if (0 > startIndex)
				throw new ArgumentOutOfRangeException("startIndex", startIndex, "StartIndex cannot be less than zero.");
			if (0 > length)
				throw new ArgumentOutOfRangeException("length", length, "Length cannot be less than zero.");

			// values is sized from the reader rather than the table, and LoadDataRow fills table
			// columns by position.
			int fieldCount = reader.FieldCount;
			int i = -startIndex;
			DataTable dt = CreateDataTable();
			// BeginLoadData suspends notifications, index maintenance and constraint checks while
			// rows load; EndLoadData restores them and checks constraints then.
			dt.BeginLoadData();
			object[] values = new object[fieldCount];
			while (reader.Read())
				{
				i++;
				if (i > 0 && i <= length)
					{
					reader.GetValues(values);
					// Passing true accepts the changes, so loaded rows are in the Unchanged state
					// rather than Added.
					dt.LoadDataRow(values, true);
					if (totalRecordCount != 0 && i == length)
						break;
					}
				}
			dt.EndLoadData();
			// Same count rule as MapRecords: the total is set only when the caller passed 0, and
			// otherwise -1.
			totalRecordCount = (totalRecordCount == 0) ? (i + startIndex) : -1;
			return dt;
			}

		/// <summary>Maps an <see cref="System.Data.DataRow"/> to a <see cref="clsIUsersRow"/> object.</summary>
		protected virtual clsIUsersRow MapRow(DataRow row)
			{
			// Unlike MapRecords, this uses direct casts, so each value must already have the exact
			// CLR type (int, string, DateTime, bool), or an InvalidCastException is thrown; every
			// column, Id included, is null-checked.
			clsIUsersRow mappedObject = new clsIUsersRow();
			DataTable dt = row.Table;
			DataColumn dc;
			// Columns are found by name on the row's own table, so column order does not matter
			// here.
			dc = dt.Columns[IdColumnName];
			if (!row.IsNull(dc))
				mappedObject.Id = (int)row[dc];
			dc = dt.Columns[UsernameColumnName];
			if (!row.IsNull(dc))
				mappedObject.Username = (string)row[dc];
			dc = dt.Columns[PasswordColumnName];
			if (!row.IsNull(dc))
				mappedObject.Password = (string)row[dc];
			dc = dt.Columns[ExpiresColumnName];
			if (!row.IsNull(dc))
				mappedObject.Expires = (int)row[dc];
			dc = dt.Columns[CreateDateColumnName];
			if (!row.IsNull(dc))
				mappedObject.CreateDate = (DateTime)row[dc];
			dc = dt.Columns[SecurityLevelColumnName];
			if (!row.IsNull(dc))
				mappedObject.SecurityLevel = (int)row[dc];
			dc = dt.Columns[AccountDisabledColumnName];
			if (!row.IsNull(dc))
				mappedObject.AccountDisabled = (bool)row[dc];
			dc = dt.Columns[ProfileIdColumnName];
			if (!row.IsNull(dc))
				mappedObject.ProfileId = (int)row[dc];
			dc = dt.Columns[SeeDirectReportColumnName];
			if (!row.IsNull(dc))
				mappedObject.SeeDirectReport = (bool)row[dc];
			dc = dt.Columns[SeeAllSubordinatesColumnName];
			if (!row.IsNull(dc))
				mappedObject.SeeAllSubordinates = (bool)row[dc];
			dc = dt.Columns[SeeAllEmployeesColumnName];
			if (!row.IsNull(dc))
				mappedObject.SeeAllEmployees = (bool)row[dc];
			dc = dt.Columns[AllowManagerToModifyRequestsColumnName];
			if (!row.IsNull(dc))
				mappedObject.AllowManagerToModifyRequests = (bool)row[dc];
			dc = dt.Columns[TimeSheetAccessColumnName];
			if (!row.IsNull(dc))
				mappedObject.TimeSheetAccess = (bool)row[dc];
			dc = dt.Columns[EmployeeIdColumnName];
			if (!row.IsNull(dc))
				mappedObject.EmployeeId = (int)row[dc];
			return mappedObject;
			}

		/// <summary>Creates a <see cref="System.Data.DataTable"/> object with target table's schema.</summary>
		protected virtual DataTable CreateDataTable()
			{
			// Schema used by MapRecordsToDataTable; the column order here must match the reader's
			// field order because rows are loaded by position.
			DataTable dataTable = new DataTable();
			dataTable.TableName = _TableName;

			DataColumn dataColumn;
			// Id is non-null, unique, auto-increment and read-only in this in-memory table only;
			// the settings do not change the database.
			dataColumn = dataTable.Columns.Add(IdColumnName, typeof(Int32));
			dataColumn.AllowDBNull = false;
			dataColumn.AutoIncrement = true;
			dataColumn.ReadOnly = true;
			dataColumn.Unique = true;

			dataColumn = dataTable.Columns.Add(UsernameColumnName, typeof(String));
			// Username and Password are limited to 50 characters in this table.
			dataColumn.MaxLength = 50;
			dataColumn = dataTable.Columns.Add(PasswordColumnName, typeof(String));
			dataColumn.MaxLength = 50;
			dataColumn = dataTable.Columns.Add(ExpiresColumnName, typeof(Int32));
			dataColumn = dataTable.Columns.Add(CreateDateColumnName, typeof(System.DateTime));
			dataColumn = dataTable.Columns.Add(SecurityLevelColumnName, typeof(Int32));
			dataColumn = dataTable.Columns.Add(AccountDisabledColumnName, typeof(Boolean));
		// AllowDBNull true, which is also the default for the other columns added here, lets NULL
		// Boolean values load into the table.
		dataColumn.AllowDBNull = true;
			dataColumn = dataTable.Columns.Add(ProfileIdColumnName, typeof(Int32));
			dataColumn = dataTable.Columns.Add(SeeDirectReportColumnName, typeof(Boolean));
		dataColumn.AllowDBNull = true;
			dataColumn = dataTable.Columns.Add(SeeAllSubordinatesColumnName, typeof(Boolean));
		dataColumn.AllowDBNull = true;
			dataColumn = dataTable.Columns.Add(SeeAllEmployeesColumnName, typeof(Boolean));
		dataColumn.AllowDBNull = true;
			dataColumn = dataTable.Columns.Add(AllowManagerToModifyRequestsColumnName, typeof(Boolean));
		dataColumn.AllowDBNull = true;
			dataColumn = dataTable.Columns.Add(TimeSheetAccessColumnName, typeof(Boolean));
		dataColumn.AllowDBNull = true;
			dataColumn = dataTable.Columns.Add(EmployeeIdColumnName, typeof(Int32));

			return dataTable;
			}

		/// <summary>Utility method that adds a named <see cref="IDbDataParameter"/> to the supplied <see cref="IDbCommand"/> and sets its value to the supplied value.</summary>
		protected virtual IDbDataParameter AddParameter(IDbCommand cmd, string paramName, object value)
			{
			IDbDataParameter param;
			// Each known column name maps to its DbType here; any other name throws
			// ArgumentException, so a new column needs a case here as well as a placeholder in the
			// SQL.
			switch (paramName)
				{
				// paramName is both the case key and the name passed unchanged to
				// _db.AddParameter.
				case IdColumnName: param = _db.AddParameter(cmd, paramName, System.Data.DbType.Int32, value); break;
				case UsernameColumnName: param = _db.AddParameter(cmd, paramName, System.Data.DbType.String, value); break;
				case PasswordColumnName: param = _db.AddParameter(cmd, paramName, System.Data.DbType.String, value); break;
				case ExpiresColumnName: param = _db.AddParameter(cmd, paramName, System.Data.DbType.Int32, value); break;
				case CreateDateColumnName: param = _db.AddParameter(cmd, paramName, System.Data.DbType.DateTime, value); break;
				case SecurityLevelColumnName: param = _db.AddParameter(cmd, paramName, System.Data.DbType.Int32, value); break;
				case AccountDisabledColumnName: param = _db.AddParameter(cmd, paramName, System.Data.DbType.Boolean, value); break;
				case ProfileIdColumnName: param = _db.AddParameter(cmd, paramName, System.Data.DbType.Int32, value); break;
				case SeeDirectReportColumnName: param = _db.AddParameter(cmd, paramName, System.Data.DbType.Boolean, value); break;
				case SeeAllSubordinatesColumnName: param = _db.AddParameter(cmd, paramName, System.Data.DbType.Boolean, value); break;
				case SeeAllEmployeesColumnName: param = _db.AddParameter(cmd, paramName, System.Data.DbType.Boolean, value); break;
				case AllowManagerToModifyRequestsColumnName: param = _db.AddParameter(cmd, paramName, System.Data.DbType.Boolean, value); break;
				case TimeSheetAccessColumnName: param = _db.AddParameter(cmd, paramName, System.Data.DbType.Boolean, value); break;
				case EmployeeIdColumnName: param = _db.AddParameter(cmd, paramName, System.Data.DbType.Int32, value); break;
				default: throw new ArgumentException("Unknown parameter name (" + paramName + ").");
				}
			return param;
			}
		} // class
	}
